/*
 * Runs a queue of loading tasks through a LoadManager and then hands off to a menu scene or
 * straight into a flight. Start builds the queue and Update pumps it each frame until it
 * completes. When loading finishes, the object destroys itself and the current user is persisted.
 * loadScene and loadFlight set the static destination and reload the loading scene.
 */
using UnityEngine;

public class GameLoad : MonoBehaviour
{
    private LoadManager load;
    /// <summary>
    /// Static, so it survives scene reloads: the one-time tasks are queued only on the first load
    /// of the session.
    /// </summary>
    private static bool initialized = false;
    private static string loadSceneName = "MainMenu";
    /// <summary>
    /// Chooses whether loading ends by starting a flight directly or by opening loadSceneName as a
    /// menu.
    /// </summary>
    private static bool straightToFlight = false;

    void Start()
    {
        load = new LoadManager();
        if (!initialized)
        {
            load.addTask(new LoadTracking());
            load.addTask(new LoadGameData());
            load.addTask(new LoadUser());
			load.addTask(new LoadFacebook());
            load.addTask(new LoadPlatform());
            load.addTask(new LoadStore());
			load.addTask(new LoadTime());
			initialized = true;
        }
        // Flight loading is queued on every pass, not only the first.
        load.addTask(new LoadFlight());
        
        if (!straightToFlight)
        {
            load.addTask(new LoadMenu(loadSceneName));
        }
    }

    void Update()
    {
        load.update();
        if (load.isComplete())
        {
            if (straightToFlight)
            {
                // Game state is reset before the scene controller starts the flight.
                GameState.reset();
                GameSceneController.find().doStart();
            }
            Destroy(gameObject);
            User.getCurrent().persist();
        }
    }

    public static void loadScene(string sceneName)
    {
        loadSceneName = sceneName;
        straightToFlight = false;
        Application.LoadLevel("GameLoad");
    }

    public static void loadFlight()
    {
        straightToFlight = true;
        Application.LoadLevel("GameLoad");
    }
}
