/*
 * Holds a block of scheduled or worked time: start and end, an optional task link, contact and
 * resource list ends, a reminder, an action command, notes and Outlook sync data. SaveToFile and
 * LoadFromFile move the fields through a binary stream in one fixed order. desc is present only
 * when taskId is 0, and the sync fields only when ver is 2 or more. Both calls must use the same
 * ver, or the reader falls out of step with the stream.
 */
using System;
using System.IO;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinSchedule;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TaskTrackAnalyst
{	
	[Serializable]
	public class WorkItem
	{
		public int workitemId;
		public int taskId;

		public string desc;

		public int nextWorkItemId;
		public int prevWorkItemId;

		public bool running = false;
		public bool complete = false;
		public bool hasrun = false;

		public DateTime start;
		public DateTime end;

		public int firstContactListId;
		public int lastContactListId;

		// resource list
		public int firstResourceListId;
		public int lastResourceListId;

		public bool hasReminder;
		public int reminderMinutes;

		public bool hasAction;
		public string actionCommand;
		public string actionParams;

		public string notes;

		// transient state
		[NonSerialized]
		public Appointment apt; // apt, if this is associated with an appointment in the schedules control.

		[NonSerialized]
		public UltraTreeNode treenode;

		public DateTime creationTime;
		public DateTime lastModTime;
		public string outlookId;

		[NonSerialized]
		public long syncId;

		/// <summary>
		/// These four recurrence fields are not written by SaveToFile, so a load leaves them as
		/// they were: false or 0 on a new WorkItem.
		/// </summary>
		public bool IsRecurring;
		public bool IsRecurringRoot;
		public int recurrencePatternId;
		public int firstVarianceId;

		public void SaveToFile(BinaryWriter writer, int ver)
		{
			writer.Write(workitemId);
			writer.Write(taskId); // always the taskid, either 0 if not task associated, or the actual task associated.
			// When a task is linked, desc is skipped. For example, taskId 12 writes 12 and goes
			// straight on to nextWorkItemId. When taskId is 0, desc must be non-null.
			if (taskId == 0) // no task associated with this work item. It is separate, has unique desc.
			{
				writer.Write(desc);
			}
			writer.Write(nextWorkItemId);
			writer.Write(prevWorkItemId);

			// Start and end are stored as raw ticks, so their DateTimeKind is lost on reload.
			writer.Write(start.Ticks);
			writer.Write(end.Ticks);

			writer.Write(firstContactListId);
			writer.Write(lastContactListId);
			writer.Write(firstResourceListId);
			writer.Write(lastResourceListId);

			writer.Write(running);
			writer.Write(complete);
			writer.Write(hasrun);

			writer.Write(hasReminder);
			writer.Write(reminderMinutes);

			writer.Write(hasAction);
			
			// Null action strings and notes are stored as empty strings, because
			// BinaryWriter.Write(string) throws on null. LoadFromFile therefore never returns null
			// for them.
			if (actionCommand == null)
			{
				actionCommand = "";
			}
			writer.Write(actionCommand);
			
			if (actionParams == null)
			{
				actionParams = "";
			}
			writer.Write(actionParams);

			if (notes == null)
			{
				notes = "";
			}
			writer.Write(notes);

			// The sync fields are written only from version 2 on; LoadFromFile applies the same
			// check.
			if (ver >= 2)
			{
				writer.Write(creationTime.Ticks);
				writer.Write(lastModTime.Ticks);
				if (outlookId == null)
				{
					outlookId = "";
				}
				writer.Write(outlookId);
			}
		}

		/// <summary>
		/// Reads the fields in the order SaveToFile writes them; desc is there only when taskId is 0.
		/// </summary>
		public void LoadFromFile(BinaryReader reader, int ver)
		{
			workitemId = reader.ReadInt32();
			taskId = reader.ReadInt32();
			// This tests the taskId that was just read, as the write side did, to know whether a
			// desc string follows in the stream.
			if (taskId == 0)
			{
				desc = reader.ReadString();
			}
			nextWorkItemId = reader.ReadInt32();
			prevWorkItemId = reader.ReadInt32();

			start = new DateTime(reader.ReadInt64());
			end = new DateTime(reader.ReadInt64());

			firstContactListId = reader.ReadInt32();
			lastContactListId = reader.ReadInt32();
			firstResourceListId = reader.ReadInt32();
			lastResourceListId = reader.ReadInt32();

			running = reader.ReadBoolean();
			complete = reader.ReadBoolean();
			hasrun = reader.ReadBoolean();

			hasReminder = reader.ReadBoolean();
			reminderMinutes = reader.ReadInt32();

			hasAction = reader.ReadBoolean();
			actionCommand = reader.ReadString();
			actionParams = reader.ReadString();
			notes = reader.ReadString();

			if (ver >= 2)
			{
				creationTime = new DateTime(reader.ReadInt64());
				lastModTime = new DateTime(reader.ReadInt64());
				outlookId = reader.ReadString();
			}
		}
	}
}
