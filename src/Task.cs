using System;
using System.Drawing;
using System.IO;
using Infragistics.Win.UltraWinTree;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TaskTrackAnalyst
{	
	/// <summary>
	/// Task record. Its serialized form is the TreeNode fields, then the task fields, then the
	/// version 2 extras.
	/// </summary>
	[Serializable]
	public class Task : TreeNode 
	{
		public string desc;

		public int categoryId;
		public int statusId;
		public int priorityId;
		public int assignToId;

		public DateTime dueDate;
		public DateTime startDate;
		public DateTime completeDate;
		public bool hasDueDate;
		public bool hasStartDate;
		public string notes;

		public bool isBillable;
		public bool isBilledByHour;	// Hourly Billable (True if the billing is on hourly basis, otherwise fixed)
		public double	billingRate;	// Hourly Rate if billing is on hourly basis, otherwise fixed price.
		public bool	sameRateAsParent;
		public bool	sameRateForSubtasks;

		public double durationEst;
		// For billing
		public bool	hasBillForThisTask, billIncludesSubtasks;
		public double	billAmount;

		public int firstContactListId;
		public int lastContactListId;

		// resource list
		public int firstResourceListId;
		public int lastResourceListId;

		public int firstChangeHistoryId;
		public int lastChangeHistoryId;

		public int firstWorkItemId;
		public int lastWorkItemId;

		// This is for the new recurring task code. This task is a "root" task and that you can copy from,
		// generating new actual tasks.  These root tasks are generally hidden, or at least not expanded.
		public bool recurring;

		// Set and unset from timer start and stopping methods.  MUST always be false when loaded.
		public bool running;

		// Set when completion click.  Previous state if any workitems are saved on first to 
		// be restored when unchecked.
		public bool complete;

		public bool highlighted;
		public Color highlightColor;

		public string history = "";

		[NonSerialized]
		public RecordState state;

		[NonSerialized]
		public TimeSpan workedThisTask; // actual time worked this task.
		[NonSerialized]
		public TimeSpan workedSubTasks; // actual time worked on subtask of this task.

		[NonSerialized]
		public TimeSpan schedThisTask; // workitme, not work time.
		[NonSerialized]
		public TimeSpan schedSubTasks; // workitme, not work time.

		// This is used to quickly filter printing tasks that need descendants.
		[NonSerialized]
		public int nextPrintOffset;

		public SyncOutlookAsType syncOutlookAs;
		public DateTime creationTime;
		public DateTime lastModTime;
		public string outlookId;

		[NonSerialized]
		public long syncId;

		public bool hideCompletedSubtasks; // Stop sending completed subtasks to outlook.

		/// <summary>
		/// desc, notes and history are written without a null check, so each must be non-null or
		/// BinaryWriter throws.
		/// </summary>
		public override void SaveToFile(BinaryWriter writer, int ver)
		{
			base.SaveToFile(writer, ver);
			writer.Write(desc);

			writer.Write(categoryId);
			writer.Write(statusId);
			writer.Write(priorityId);
			writer.Write(assignToId);

			// Dates are saved as raw Ticks, so DateTimeKind is not kept.
			writer.Write(dueDate.Ticks);
			writer.Write(startDate.Ticks);
			writer.Write(completeDate.Ticks);
			writer.Write(hasDueDate);
			writer.Write(hasStartDate);
			writer.Write(notes);

			// Billing fields.
			writer.Write(isBillable); 
			writer.Write(isBilledByHour);
			writer.Write(billingRate);
			writer.Write(sameRateAsParent);
			writer.Write(sameRateForSubtasks);

			writer.Write(durationEst);

			writer.Write(hasBillForThisTask);
			writer.Write(billIncludesSubtasks);
			writer.Write(billAmount);

			writer.Write(firstContactListId);
			writer.Write(lastContactListId);

			writer.Write(firstResourceListId);
			writer.Write(lastResourceListId);

			writer.Write(firstChangeHistoryId);
			writer.Write(lastChangeHistoryId);

			writer.Write(firstWorkItemId);
			writer.Write(lastWorkItemId);

			writer.Write(recurring);
			writer.Write(running);
			writer.Write(complete);

			writer.Write(highlighted);
			// The color is stored as a 32-bit ARGB value.
			writer.Write(highlightColor.ToArgb());

			writer.Write(history);

			// Fields from version 2 on. A null outlookId is saved as an empty string, and that
			// value is also left in the object.
			if (ver >= 2)
			{
				writer.Write((int)syncOutlookAs);
				writer.Write(creationTime.Ticks);
				writer.Write(lastModTime.Ticks);
				if (outlookId == null)
				{
					outlookId = "";
				}
				writer.Write(outlookId);
				writer.Write(hideCompletedSubtasks);
			}
		}

		/// <summary>
		/// Reads the fields in the order SaveToFile writes them.
		/// </summary>
		public override void LoadFromFile(BinaryReader reader, int ver)
		{
			base.LoadFromFile(reader, ver);
			desc = reader.ReadString();

			categoryId = reader.ReadInt32();
			statusId = reader.ReadInt32();
			priorityId = reader.ReadInt32();
			assignToId = reader.ReadInt32();

			dueDate = new DateTime(reader.ReadInt64());
			startDate = new DateTime(reader.ReadInt64());
			completeDate = new DateTime(reader.ReadInt64());
			hasDueDate = reader.ReadBoolean();
			hasStartDate = reader.ReadBoolean();
			notes = reader.ReadString();

			isBillable = reader.ReadBoolean();
			isBilledByHour = reader.ReadBoolean();
			billingRate = reader.ReadDouble();
			sameRateAsParent = reader.ReadBoolean();
			sameRateForSubtasks = reader.ReadBoolean();

			durationEst = reader.ReadDouble();

			hasBillForThisTask = reader.ReadBoolean();
			billIncludesSubtasks = reader.ReadBoolean();
			billAmount = reader.ReadDouble();

			firstContactListId = reader.ReadInt32();
			lastContactListId = reader.ReadInt32();

			firstResourceListId = reader.ReadInt32();
			lastResourceListId = reader.ReadInt32();

			firstChangeHistoryId = reader.ReadInt32();
			lastChangeHistoryId = reader.ReadInt32();

			firstWorkItemId = reader.ReadInt32();
			lastWorkItemId = reader.ReadInt32();

			recurring = reader.ReadBoolean();
			running = reader.ReadBoolean();
			complete = reader.ReadBoolean();

			highlighted = reader.ReadBoolean();
			highlightColor = Color.FromArgb(reader.ReadInt32());

			history = reader.ReadString();

			if (ver >= 2)
			{
				syncOutlookAs = (SyncOutlookAsType)reader.ReadInt32();
				creationTime = new DateTime(reader.ReadInt64());
				lastModTime = new DateTime(reader.ReadInt64());
				outlookId = reader.ReadString();
				hideCompletedSubtasks = reader.ReadBoolean();
			}
		}
	}

	/// <summary>
	/// Which kind of Outlook item a task is synchronised as. Saved as an int.
	/// </summary>
	public enum SyncOutlookAsType
	{
		None = 0,
		Note,
		Task,
		Calendar
	}

	/// <summary>
	/// Edit state of a record in memory; it is not saved.
	/// </summary>
	public enum RecordState
	{
	}
}
