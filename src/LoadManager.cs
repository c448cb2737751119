/*
 * Runs the boot's load tasks one after another. Each update processes the current task; once it
 * reports complete, the next update moves on to the following one. The whole load is complete
 * when every task is.
 */
using System.Collections.Generic;

public class LoadManager
{
	private List<LoadTask> tasks = new List<LoadTask>();
	private int current = 0;

	public void addTask(LoadTask task)
	{
		tasks.Add(task);
	}

	public void update()
	{
		if (current < tasks.Count)
		{
			tasks[current].process();
			if (tasks[current].isComplete())
			{
				current++;
			}
		}
	}

	public bool isComplete()
	{
		return current >= tasks.Count;
	}
}
