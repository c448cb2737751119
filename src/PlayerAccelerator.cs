/*
 * Speed source for the player's path: zero during preflight, game or tutorial speed plus boost
 * while alive, and after death a linear slowdown to zero.
 */
using UnityEngine;
public class PlayerAccelerator : Accelerator
{
	public float playerAccelleration = 8f;

	/// <summary>
	/// Kept between frames so the slowdown starts from the last live speed; for example, 20 at
	/// acceleration 8 reaches zero after 2.5 seconds.
	/// </summary>
	private float speed;

	public override float getSpeed()
	{
		float result = 0f;
		if (!GameState.preflight)
		{
			if (GameState.alive)
			{
				if (TutorialModeAction.tutorialSpeed)
				{
					this.speed = TutorialModeAction.tutorialSpeedAmount + GameState.speedBoost;
				}
				else
				{
					this.speed = GameState.speed + GameState.speedBoost;
				}
			}
			else
			{
				this.speed = Mathf.MoveTowards(this.speed, 0f, this.playerAccelleration * Time.deltaTime);
			}
			result = this.speed;
		}
		return result;
	}
}
