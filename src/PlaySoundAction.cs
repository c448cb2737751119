using UnityEngine;

/**
* Simple event to play a sound at this point on the path.
*/
public class PlaySoundAction : MonoBehaviour, ITriggerable 
{
    /**
    * The sound clip to play.
    */
    public AudioClip soundClip;
    
    // Use this for initialization
    void Start() {}
    
    // Update is called once per frame
    void Update() {}

    /**
    * Trigger this action.
    */
    public void Trigger()
    {   
        if (GlobalState.audioEnabled)
        {
            GameAudio.playEffect(this.soundClip);
        }
    }
}
