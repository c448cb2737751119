/*
 * Shows queued progress toasts one at a time. show adds a toast to the queue. displayNext fills
 * the labels and plays the tweens forward for toasterTime. hide then plays them in reverse and
 * waits `interval` before the next toast. Once the queue is empty, the countdown stays at or below
 * zero and Update idles until show is called again. With the defaults, each toast stays up 3 s
 * followed by a 0.5 s gap.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ProgressToaster : MonoBehaviour
{
    private static ProgressToaster instance;

    public float interval = 0.5f;
    public float toasterTime = 3f;

    public UILabel messageText;
    public UILabel progressText;
    public UISprite iconSprite;

    public UISprite bar;
    public GridProgressBar stars;

    public UITweener[] tweens;

    float timeToNext;
    bool showing;

    Queue<ToasterEvent> toasts;

    // Use this for initialization
    void Awake()
    {
        // Set in Awake so other components can use showProgressToast during their own Start.
        instance = this;

        toasts = new Queue<ToasterEvent>();

    }

    void Start()
    {
        foreach (UITweener tween in tweens)
        {
            // Playing in reverse at start leaves the toaster hidden.
            tween.PlayReverse();
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (timeToNext > 0)
        {
            timeToNext -= Time.deltaTime;

            if (timeToNext <= 0)
            {
                if (showing)
                {
                    hide();
                }
                else
                {
                    displayNext();
                }

            }
        }
    }

    public void show(string icon, string msg, string progressMsg, float progress, int stars)
    {
        ToasterEvent toast = new ToasterEvent();
        toast.icon = icon;
        toast.progressMsg = progressMsg;
        toast.textMsg = msg;
        toast.stars = stars;

        toast.progress = progress;

        toasts.Enqueue(toast);

        // showing is false during the gap after hide, so a toast added then is shown at once
        // instead of waiting out the gap.
        if (!showing)
            displayNext();

        Debug.Log("Adding Toaster: " + icon);
    }

    public void displayNext()
    {
        if (toasts.Count > 0)
        {
            ToasterEvent toast = toasts.Dequeue();
            messageText.text = toast.textMsg;

            progressText.text = toast.progressMsg;


            iconSprite.spriteName = toast.icon;
            stars.setProgress(toast.stars);


            bar.fillAmount = Mathf.Clamp(toast.progress, 0, 1);

            timeToNext = toasterTime;

            showing = true;

            foreach (UITweener tween in tweens)
            {
                tween.PlayForward();
            }
        }
    }

    public void hide()
    {
        showing = false;

        foreach (UITweener tween in tweens)
        {
            tween.PlayReverse();
        }

        timeToNext = interval;
    }

    public static void showProgressToast(string icon, string msg, int amount, int total, int stars)
    {
        string progText;

        // A finished job shows the completion text. Otherwise it shows amount and total
        // abbreviated through abreviateNumber with a limit of 999. Casting to float keeps the fill
        // fractional, so 3 of 10 gives 0.3.
        if (amount >= total)
        {
            progText = Loc.t("toaster_complete");
        }
        else
        {
            progText = Loc.t("toaster_progress", "AMOUNT", DataUtils.abreviateNumber(amount, 999), "TOTAL", DataUtils.abreviateNumber(total, 999));
        }

        instance.show(icon, msg, progText, (float)amount / total, stars);
    }

    private class ToasterEvent
    {
        public string textMsg;
        public string progressMsg;
        public string icon;

        public float progress;
        public int stars;
    }

}
