/*
 * Shows objects tied to speed thresholds as game speed rises. Outside preflight, object i turns on
 * once speed reaches speeds[i], and turning one on hides the one before it. With ascending
 * thresholds, only the highest reached stays visible.
 */
using UnityEngine;
using System.Linq;

public class SpeedToggle : MonoBehaviour
{

    public GameObject[] objects;
    public float[] speeds;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Extra entries in the longer array are ignored.
        int length = Mathf.Min(objects.Length, speeds.Length);
        GameObject lastObj = null;
        for (int i = 0; i < length; i++)
        {
            bool selected = !GameState.preflight && speeds[i] <= GameState.speed;
            if (selected && lastObj != null)
            {
                lastObj.SetActive(false);
            }
            objects[i].SetActive(selected);
            lastObj = objects[i];
        }
    }

    void FlightStart()
    {

    }
}
