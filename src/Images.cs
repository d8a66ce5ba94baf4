namespace CommonFormStuffCS
{
	/// <summary>
	/// Indexes into MainForm's imageList1 of the pictures that the work logs name, the same
	/// indexes that the other views use for them as numbers.
	/// </summary>
	public class Images
	{
		public const int IM_TIMER_LIGHT = 0;
		public const int IM_TIMER_ZERO = 5;
		public const int BILLABLE = 7;
		public const int TASK_GREEN_CHECK = 12;
		public const int TASK_GRAY_CHECK = 13;
		public const int TASK_GREEN_CHECK_RIGHT = 12;
		public const int TASK_GRAY_CHECK_RIGHT = 13;
	}
}
