/*
 * Fires pooled projectiles from an energy budget and regenerates energy once the cooldown ends.
 * Holding the trigger starts a warmup, after which each Update tries Fire. A shot needs shooting
 * enabled, the ship not disabled, the cooldown expired and enough energy. It spends energy, sets
 * the cooldown from GameState, and takes a projectile from a pool chosen by damage, or the super
 * pool under the extra-damage bonus. Recharge speeds up the longer no shot is fired.
 */
using UnityEngine;

public class Weapon : MonoBehaviour
{

    public float warmupTime = 0.3f;
    public float energyCost = 1f;
    public float energyRechargeRate = 2f;
    public float rechargeDelta = 1.1f;
    public float maxFiringAngle = 30f;

    private float rechargeRate;
    private float cd = 0;
    private float warmup = 0;
    private PooledObject superProjectilePool;

    public AudioClip fireSound, superFireSound;

    public GameObject firingTarget;

    public Projectile[] projectiles;
    public float[] projectileLevels;
    public Projectile projectile, superProjectile;

    public static bool shootingEnabled = true;

    private bool disabled = false;
    private bool reacharging = false;
    private bool triggerHeld = false;

    // Use this for initialization
    void Start()
    {
        string shipType = Player.getCurrent().getSelectedShip();
        Spaceship ship = Spaceship.get(shipType);
        rechargeRate = energyRechargeRate;
        cd = 0;

        superProjectilePool = superProjectile.GetComponent<PooledObject>();
    }

    // Update is called once per frame
    void Update()
    {
        if (cd > 0)
        {
            cd -= Time.deltaTime;
        }

        // Warmup counts down only while the trigger is held.
        if(warmup > 0 && triggerHeld)
        {
            warmup -= Time.deltaTime;
        }

        if (warmup <= 0 && triggerHeld)
        {
            // After warmup, Fire is tried every frame, so canShoot and the cooldown set the fire
            // rate.
            Fire();
        }

        reacharging = cd <= 0;
        if (reacharging)
        {
            GameState.regenEnergy(rechargeRate * GameState.weaponRechargeRate * Time.deltaTime);
            // The rate grows linearly while recharging; e.g. base 2 and delta 1.1 reach 4.2 after
            // 2 s, and doShot resets it.
            rechargeRate += rechargeDelta * Time.deltaTime;
        }

        if (GameState.isBonusActive(Powerup.Type.EnergyRecharge))
        {
            GameState.regenEnergy(GameState.maxEnergy);
        }
    }

    void Fire()
    {
        if (canShoot())
        {
            GameState.spendEnergy(energyCost);

            doShot();
            cd = GameState.weaponCooldown;
            reacharging = false;

            // Warns once energy covers fewer than two shots.
            if (GameState.energy < 2 * energyCost)
            {
                WarningText.showMessage(Loc.t("hud_low_energy"));
            }
        }
    }

    public void singleShot()
    {
        Fire();
    }

    public void holdTrigger()
    {
        // Repeated holds do not reset a warmup already running.
        if (!triggerHeld)
        {
            warmup = warmupTime;
            triggerHeld = true;
        }          
    }

    public void releaseTrigger()
    {
        // Releasing resets the warmup, so the next hold waits again.
        warmup = warmupTime;
        triggerHeld = false;
    }  

    void doShot()
    {
        Projectile newProjectile;

        //from pooling
        if(GameState.isBonusActive(Powerup.Type.ExtraDamage))
        {
            newProjectile = superProjectilePool.GetFromPool().GetComponent<Projectile>();
            newProjectile.damage = GameState.damage * GameState.bonusDamageAmout;

            GameAudio.playEffect(superFireSound);
        }
        else
        {
            PooledObject pool = getProjectile(GameState.damage).GetComponent<PooledObject>();
            newProjectile = pool.GetFromPool().GetComponent<Projectile>();
            newProjectile.damage = GameState.damage;

            GameAudio.playEffect(fireSound);
        }


        //position
        newProjectile.transform.position = transform.position;

        //direction
        Quaternion aimQ = transform.rotation;
        Quaternion trackQ = Quaternion.LookRotation(firingTarget.transform.position - transform.position); 
        // The shot turns from the weapon's facing toward firingTarget by at most maxFiringAngle
        // degrees.
        newProjectile.transform.rotation = Quaternion.RotateTowards(aimQ, trackQ, maxFiringAngle);

        rechargeRate = energyRechargeRate; // restart the timer for speeding up energy recharge

    }

    /// <summary>
    /// Returns the first projectile whose level exceeds damage, or the last one if none does. E.g.
    /// with levels {5,10}, damage 7 picks projectiles[1] and damage 12 also ends on it. An empty
    /// array returns null.
    /// </summary>
    private Projectile getProjectile(float damage)
    {
        Projectile shot = null;
        for (int i = 0; i < projectiles.Length; i++)
        {
            shot = projectiles[i];
            if(projectileLevels[i] > damage)
            {
                break;
            }
        }
        return shot;
    }

    bool canShoot()
    {
        return shootingEnabled && !disabled && cd <= 0 && energyCost <= GameState.energy;
    }

    void ShipDisabled()
    {
        disabled = true;
    }

    void ShipRestored()
    {
        disabled = false;
    }
}
