/*
 * How a job type measures a flight. Job and Achievement look a type up by its type string (the
 * "type" of their table row) and add its progress in the current flight to what the player has
 * stored. A type that can auto-complete finishes its active jobs at the next check whatever their
 * progress.
 */
public interface IJob
{
	string getTypeString();
	float getGameProgress();
	bool canAutoComplete();
}
