using UnityEngine;

public class HUDFPS : MonoBehaviour {
    public float updateInterval = 0.5f;
    private float accum;
    private int frames;
    private float timeleft;

    public UILabel text;

    // Use this for initialization
    void Start()
    {
        timeleft = updateInterval;
    }

    // Update is called once per frame
    void Update()
    {
        timeleft -= Time.deltaTime;
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            // display two fractional digits (f2 format)
            float fps = accum / frames;
            string format = System.String.Format("{0:F2} FPS", fps);

            text.text = format;

            if (fps < 10)
                text.color = Color.red;
            else
                if (fps < 30)
                    text.color = Color.yellow;
                else
                    text.color = Color.green;
            timeleft = updateInterval;
            accum = 0.0F;
            frames = 0;
        }
    }
}
