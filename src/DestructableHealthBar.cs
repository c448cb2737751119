/*
 * Draws a pooled health bar over a Destructable. Each frame it fills the bar with health over max
 * health and places it at the target's screen position, raised by heightOffset along the camera's
 * up vector and mapped from viewport to UI space. SetTarget assigns the target. Once the target is
 * null, for example after Relinquish clears it, the next update returns the object to ObjectPool.
 */
using UnityEngine;

public class DestructableHealthBar : MonoBehaviour
{

    protected Destructable target;

    public UISprite healthBar;
    public float heightOffset = 1;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        doUpdate();
    }

    public virtual void doUpdate()
    {
        if (target != null)
        {
            healthBar.fillAmount = target.getHealth() / target.getMaxHealth();

            Camera cam = GameSceneController.find().player.gameCamera.theCamera;
            Vector3 offset = heightOffset * cam.transform.up;
            Vector3 viewportPos = UIUtils.ViewportToUISpace(cam.WorldToViewportPoint(target.transform.position + offset));

            transform.localPosition = viewportPos;
        }
        else
        {
            ObjectPool.Destroy(gameObject);
        }
    }

    public virtual void SetTarget(Destructable t)
    {
        target = t;
    }

    void Restart()
    {
        Debug.Log("RESET HEALTH BAR");

        // Restart reparents the bar under the HUD widget holder and resets it to unit scale.
        transform.parent = HUDWidgetHolder.instance.transform;
        transform.localScale = Vector3.one;
    }

    void Relinquish()
    {
        target = null;
    }
}
