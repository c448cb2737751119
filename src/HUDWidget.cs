/*
 * Temporary HUD widget that moves under HUDWidgetHolder.instance in Start and destroys itself once
 * it has lived longer than showFor seconds, which is 1.5 by default. The holder's instance must
 * already be set.
 */
using UnityEngine;

public class HUDWidget : MonoBehaviour {

    public float showFor = 1.5f;

    float life;

    public bool autoPosition = true;

	// Use this for initialization
	void Start () {
        transform.parent = HUDWidgetHolder.instance.transform;
        transform.localScale = Vector3.one;

        if (autoPosition)
        {
            transform.localPosition = Vector3.zero;
        }
    }

    // Update is called once per frame
    void Update()
    {
        life += Time.deltaTime;

        if (life > showFor)
        {
            Destroy(gameObject);
        }
    }
}
