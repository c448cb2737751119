/*
 * Jitters an object around its resting local position for a set time, then eases it back. Each
 * Update moves the offset toward a random point within amplitude, at a speed of amplitude times
 * frequency. While time remains it picks a new point on each arrival; once time runs out it heads
 * back to zero.
 */
using UnityEngine;

public class Shake : MonoBehaviour
{
    public float amplitude = 0.5f;
    public float frequency = 8f;
    private float shakeTime = 0;

    private Vector3 targetOffset;
    private Vector3 currentOffset;
    private Vector3 startPosition;
    
    // Use this for initialization
    void Start()
    {
        startPosition = transform.localPosition;
        currentOffset = targetOffset = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps running after the time ends until the offset has returned to zero.
        if (shakeTime > 0 || currentOffset != targetOffset)
        {
            currentOffset = Vector3.MoveTowards(
                currentOffset, targetOffset, amplitude * frequency * Time.deltaTime);
            transform.localPosition = startPosition + currentOffset;

            if (shakeTime > 0)
                shakeTime -= Time.deltaTime;

            if (currentOffset == targetOffset)
            {
                if (shakeTime > 0)
                {
                    buildNextTarget();
                }
                else
                {
                    targetOffset = Vector3.zero;
                }
            }
        }
    }

    void buildNextTarget()
    {
        targetOffset = amplitude * Random.insideUnitSphere;
    }

    public void doShake(float time)
    {
        // Subtracting the current offset keeps the rest position right when a shake starts
        // mid-shake; e.g. at (0,1,0) with offset (0,0.2,0) the base stays (0,0.8,0).
        startPosition = transform.localPosition - currentOffset;
        shakeTime = time;
    }
}
