using UnityEngine;

/**
* Causes reward events, i.e. give us score or coins. This usually used for featured asteroids.
*/
public class RewardAction : MonoBehaviour, ITriggerable 
{
    /**
    * How much score to award the player.
    */
    public int scoreValue;

    /**
    * How many coins to award the player.
    */
    public int coinValue = 1;

    // Use this for initialization
    void Start() {}
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {
        GameState.addScore(scoreValue);
        GameState.addCoins(coinValue);

        // clean up after ourselves, we can't be recovered.
        ObjectPool.Destroy(gameObject);
    }
}
