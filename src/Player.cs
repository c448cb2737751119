using System;
using System.Collections.Generic;
using UnityEngine;

public class Player
{
	public static Player getCurrent() { throw new NotImplementedException(); }
	public bool checkUnlock(string key) { throw new NotImplementedException(); }
	public void setUnlock(string key, bool value) { }
	public int getCounter(string key) { throw new NotImplementedException(); }
	public void setCounter(string key, int value) { }
	public int getDailyCounter(string key) { throw new NotImplementedException(); }
	public void setDailyCounter(string key, int value) { }
	public int getCredits() { throw new NotImplementedException(); }
	public void setCredits(int amount) { }
	public int getPremium() { throw new NotImplementedException(); }
	public void setPremium(int amount) { }
	public string[] getActiveJobs() { throw new NotImplementedException(); }
	public bool hasActiveJob(string jobId) { throw new NotImplementedException(); }
	public void addActiveJob(string jobId) { }
	public void replaceJob(string oldJobId, string newJobId) { }
	public bool isObjectiveComplete(string key) { throw new NotImplementedException(); }
	public void completeObjective(string key) { }
	public float getObjectiveProgress(string key) { throw new NotImplementedException(); }
	public void setObjectiveProgress(string key, float progress) { }
	public string[] getCrew(int maxCount) { throw new NotImplementedException(); }
	public void addCrew(string crewId, int slot) { }
	public string getSelectedShip() { throw new NotImplementedException(); }
	public DateTime getTimeStamp(string key, DateTime defaultValue) { throw new NotImplementedException(); }
	public void setTimeStamp(string key, DateTime time) { }
	public DateTime getLastFlightTime() { throw new NotImplementedException(); }
	public void markLastFlightTime() { }
	public void resetWeeklyHighScore() { }
	public void clearWeeklyHighScore() { }
	public int getLastWeekHighScore() { throw new NotImplementedException(); }
	public int getThisWeekHighScore() { throw new NotImplementedException(); }
	public void setThisWeekHighScore(int score) { }
	public int getHighScore() { throw new NotImplementedException(); }
	public void setHighScore(int score) { }
	public int getFarthestDistance() { throw new NotImplementedException(); }
	public void setFarthestDistance(int distance) { }
	public void addDistance(float distance) { }
	public string nextTutorial() { throw new NotImplementedException(); }
	public void addTutorial(string tutorial) { }
	public void removeTutorial(string tutorial) { }
	public void setCurrentZone(string backdropId) { }
}
