/*
 * Holds one cargo crate as a child in the HUD and eases it each frame toward the slot's origin,
 * identity rotation and unit scale. CargoHolder sets the crate, calls updatePosition every frame,
 * and on a sale calls doSell before emptySlot destroys the crate. For example, a crate 3 units
 * away arrives in 0.25 s at 12 units per second. A scale starting at zero reaches one in about
 * 1.73 s, because MoveTowards measures vector length.
 */
using UnityEngine;

public class CargoInventorySlot : MonoBehaviour
{
    const float TRANSLATION_SPEED = 12;
    const float ROTATION_SPEED = 220;
    const float SCALE_SPEED = 1;

    CargoCrate crate;

    public FlyUpBurst burst;

    public FlyUp creditsFlyup;
    public FlyUp premiumFlyup;

    /// <summary>
    /// Requires a crate to be set.
    /// </summary>
    public void updatePosition()
    {
        crate.transform.localPosition = Vector3.MoveTowards(crate.transform.localPosition, Vector3.zero, TRANSLATION_SPEED * Time.deltaTime);
        crate.transform.localRotation = Quaternion.RotateTowards(crate.transform.localRotation, Quaternion.identity, ROTATION_SPEED * Time.deltaTime);
        crate.transform.localScale = Vector3.MoveTowards(crate.transform.localScale, Vector3.one, SCALE_SPEED * Time.deltaTime);
    }

    /// <summary>
    /// The effect is spawned only if the crate has a sellEffect. It is parented to the slot's
    /// parent, so it stays after the crate is destroyed, and it starts at the crate's world pose
    /// carrying the crate's value.
    /// </summary>
    public void doSell()
    {
        if (crate.sellEffect != null)
        {
            CargoSellEffect effect = Instantiate(crate.sellEffect) as CargoSellEffect;

            effect.transform.parent = transform.parent;
            effect.transform.position = crate.transform.position;
            effect.transform.rotation = crate.transform.rotation;
            effect.addContent(crate.getValue());
        }
    }

    public void setCrate(CargoCrate newCrate)
    {
        crate = newCrate;
        // The crate is parented to the slot, so updatePosition's targets are relative to the slot.
        newCrate.transform.parent = transform;
        newCrate.setLayer("HUD");
    }

    public CargoCrate getCrate()
    {
        return crate;
    }

    public void emptySlot()
    {
        Destroy(crate.gameObject);
    }
}
