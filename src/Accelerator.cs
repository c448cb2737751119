/*
 * Base for components that supply a speed value, which PathFollower reads every frame in place of
 * its own speed field.
 */
using UnityEngine;
public abstract class Accelerator : MonoBehaviour
{
	public abstract float getSpeed();
}
