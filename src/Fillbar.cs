/*
 * Animates a UISprite fill from a start amount to an end amount that may span several whole bars,
 * where each whole unit is one complete fill that wraps back to the start. Callers set the start,
 * the end and optionally a callback, then call doFill. Update advances the amount each frame,
 * fires the callback when a whole number is crossed, and plays the attached AudioSource only while
 * filling.
 */
using System;
using UnityEngine;

public class Fillbar : MonoBehaviour
{
    public enum Type { Speed, Duration };
    public UISprite bar;
    public Type type;
    public float speed = 1.0f;
    public float duration = 1.0f;
    public bool fillToEmpty = true;
    /// <summary>
    /// Invoked once per frame in which the amount reaches the next whole number.
    /// </summary>
    Action onFill;
    float startAmount;
    float endAmount;
    float currentAmout;
    float displayAmount;
    bool filling;

    void Start()
    {

    }

    void Update()
    {
        if (filling)
        {
            // The next whole number strictly above the current amount: 1.4 gives 2, and exactly
            // 1.0 gives 2 rather than 1.
            float nextWhole = Mathf.Ceil(currentAmout);
            if (nextWhole == currentAmout)
            {
                nextWhole++;
            }
            currentAmout += speed * Time.deltaTime;
            // Clamping to the end means a fill ending exactly on a whole number still reaches it
            // and fires the callback. If the end is not above the current amount, the first frame
            // clamps to the end and stops.
            if (currentAmout >= endAmount)
            {
                currentAmout = endAmount;
                filling = false;
            }
            // Only one callback fires per frame, even if a large step passes several whole
            // numbers.
            bool fullyFilled = currentAmout >= nextWhole;
            updateBar();
            if (onFill != null && fullyFilled)
            {
                onFill();
            }
            if (audio != null && !audio.isPlaying)
            {
                audio.Play();
            }
        }
        else
        {
            if (audio != null && audio.isPlaying)
            {
                audio.Stop();
            }
        }
    }

    void updateBar()
    {
        // The fraction within the current bar: 2.3 shows 0.3.
        float disp = Mathf.Repeat(currentAmout, 1f);
        if (currentAmout == 0)
        {
            disp = 0f;
        }
        else if (currentAmout == Mathf.Floor(currentAmout))
        {
            disp = fillToEmpty ? 0f : 1f;
        }
        displayAmount = disp;
        bar.fillAmount = displayAmount;
    }

    public void setOnFill(Action callback)
    {
        onFill = callback;
    }

    /// <summary>
    /// Moves the bar to the start immediately, without animating.
    /// </summary>
    public void setStart(float start)
    {
        startAmount = start;
        currentAmout = start;
        updateBar();
    }

    public void setEnd(float end)
    {
        endAmount = end;
    }

    public void doFill()
    {
        if (type == Fillbar.Type.Duration)
        {
            // In Duration mode the speed is derived from the span: filling 0 to 3 over 1.5 seconds
            // gives a speed of 2 per second. The start and end must already be set.
            speed = (endAmount - startAmount) / duration;
        }
        filling = true;
    }

    public void stopFill()
    {
        filling = false;
    }

    public float getFillAmount()
    {
        return currentAmout;
    }
}
