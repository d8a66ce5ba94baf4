/*
 * Round-trips a Task and then a Contact through one in-memory stream with SaveToFile and
 * LoadFromFile at format version 2. It checks that every field comes back equal and that the two
 * loads together use exactly the bytes written.
 */
using System;
using System.Drawing;
using System.IO;
using TaskTrackAnalyst;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	public class RecordFileTests
	{
		[Fact]
		public void TaskWrittenBySaveToFileReadsBackWhole()
		{
			// Each field gets its own distinct value, so a field that is skipped, swapped or
			// misread by the loader shows up as a mismatch below.
			Task saved = new Task();
			saved.ID = 7; saved.parentID = 3; saved.subID = 9; saved.expanded = true;
			saved.desc = "Write report"; saved.notes = "two pages";
			saved.categoryId = 2; saved.statusId = 4; saved.priorityId = 5; saved.assignToId = 6;
			saved.dueDate = new DateTime(2026, 12, 24, 17, 0, 0);
			saved.hasDueDate = true;
			saved.billingRate = 42.5;
			saved.lastWorkItemId = 11;
			saved.complete = true;
			saved.highlightColor = Color.FromArgb(255, 10, 20, 30);
			saved.syncOutlookAs = SyncOutlookAsType.Calendar;
			saved.outlookId = "OL-1";
			saved.hideCompletedSubtasks = true;
			Contact contact = new Contact();
			contact.ID = 4; contact.fullname = "Ann Lee"; contact.email = "ann@example.org"; contact.syncWithOutlook = true;

			// Both records share one writer, so the contact's bytes begin where the task's end and
			// must be read back in the same order.
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			saved.SaveToFile(writer, 2);
			contact.SaveToFile(writer, 2);
			// Writing left the stream at its end; without rewinding, the first load would hit end
			// of stream.
			stream.Position = 0;
			BinaryReader reader = new BinaryReader(stream);
			Task loaded = new Task();
			loaded.LoadFromFile(reader, 2);
			Contact loadedContact = new Contact();
			loadedContact.LoadFromFile(reader, 2);

			// Position equal to Length shows the two loads read exactly the bytes written, no
			// fewer and no more.
			Assert.Equal(stream.Length, stream.Position);
			// The colors are compared as ARGB integers so only the channel values count. The
			// history field, never set here, is expected back as an empty string.
			Assert.Equal(new object[] { 7, 3, 9, true, "Write report", "two pages", 2, 4, 5, 6, saved.dueDate, true, 42.5, 11, true, saved.highlightColor.ToArgb(), SyncOutlookAsType.Calendar, "OL-1", true, "" },
				new object[] { loaded.ID, loaded.parentID, loaded.subID, loaded.expanded, loaded.desc, loaded.notes, loaded.categoryId, loaded.statusId, loaded.priorityId, loaded.assignToId, loaded.dueDate, loaded.hasDueDate, loaded.billingRate, loaded.lastWorkItemId, loaded.complete, loaded.highlightColor.ToArgb(), loaded.syncOutlookAs, loaded.outlookId, loaded.hideCompletedSubtasks, loaded.history });
			Assert.Equal(new object[] { 4, "Ann Lee", "ann@example.org", true }, new object[] { loadedContact.ID, loadedContact.fullname, loadedContact.email, loadedContact.syncWithOutlook });
		}
	}
}
