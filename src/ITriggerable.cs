/*
 * Something that a scripted event sets off along the path: an action, a path follower.
 */
public interface ITriggerable
{
	void Trigger();
}
