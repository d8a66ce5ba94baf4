namespace TaskTrackAnalyst
{
	// This class is created to make it easier to have a list of currently running tasks.
	public class RunningTask 
	{
		/// <summary>
		/// Refers to the WorkItem by its ID, not by an object reference.
		/// </summary>
		public int WorkItemId; // Pointer to the actual running workitem, which is associated with running task.
	}
}
