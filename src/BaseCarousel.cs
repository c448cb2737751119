/*
 * Abstract contract for stepping through panels and testing whether the first or last panel is
 * reached.
 */
using UnityEngine;


public abstract class BaseCarousel : MonoBehaviour
{
    public abstract void nextPanel();

    public abstract void previousPanel();

    public abstract bool atStart();

    public abstract bool atEnd();
}
