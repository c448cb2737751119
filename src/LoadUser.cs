/*
 * Loading step that logs the current user in when doLogin is set, also resetting them if
 * resetOnLoad is set. It then waits for login before filling the player's jobs and building the
 * social user.
 */
using UnityEngine;
using P31RestKit;

public class LoadUser : LoadTask
{
    private bool started = false;
	public static bool doLogin = false;
    public static bool resetOnLoad = false;

    public override void process()
    {
        // Login starts only on the first call, and later calls just poll for completion.
        if (!started)
        {
			if(doLogin) 
			{ 
				Debug.Log("Logging In");
				User.getCurrent().logIn();
				
				if(resetOnLoad)
				{
					Debug.Log("Resetting Player");
					User.getCurrent().reset();
				}
			}
            
            
            started = true;
        }
        
		complete = !doLogin || User.getCurrent().isLoggedIn();
        
        if (complete)
        {
            Player player = Player.getCurrent();
            if (Tutorials.isIntroComplete(player))
            {
                Job.playerFillJobs(player);       
            }
            SocialUser.buildCurrent();          
        }
    }
}
