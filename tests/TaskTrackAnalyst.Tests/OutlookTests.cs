/*
 * Checks Outlook import and Outlook Sync against an XML store file whose path the program finds
 * through an environment variable. Store writes the items under one root element; StartWithOutlook
 * makes the Office registry key exist while the program starts; Run ticks the kinds in the options
 * dialog and fires a tool; InStore reads a field back out of the store. Each test seeds the store,
 * starts the program, runs import or sync, and compares the database, the trees and the store
 * file. Items are matched throughout by subject, note body, or contact FileAs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Microsoft.Win32;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	/// <summary>Import from and sync with Outlook, on the stand-in's store file.</summary>
	public class OutlookTests
	{
		/// <summary>
		/// The key under HKEY_LOCAL_MACHINE whose presence when the program starts turns the Import
		/// and Outlook Sync tools on. The last test shows them disabled without it.
		/// </summary>
		const string Office = @"Software\Microsoft\Office";

		/// <summary>A store file of these items in a temp folder, named for the stand-in.</summary>
		static string Store(string items)
		{
			// A fresh folder per call, so a saved .tta file can sit beside the store and both are
			// unique to the test.
			string dir = Path.Combine(Path.GetTempPath(), "outlook-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, "store.xml");
			File.WriteAllText(path, "<OutlookStore>" + items + "</OutlookStore>");
			// The variable is process-wide, so a later Store call points the program at the new
			// file.
			Environment.SetEnvironmentVariable("OUTLOOK_STANDIN_STORE", path);
			return path;
		}

		/// <summary>Starts the program on a machine with Outlook: the Office key is there while it loads.</summary>
		static Program StartWithOutlook()
		{
			Program.NewUser();
			// Remembers whether the key already existed, so the finally block removes only a key
			// this method created. Writing under HKEY_LOCAL_MACHINE needs administrator rights.
			bool had = Registry.LocalMachine.OpenSubKey(Office) != null;
			Registry.LocalMachine.CreateSubKey(Office).Close();
			try
			{
				// The finally block runs after Start returns, so the key exists only while the
				// program loads. The tools stay enabled afterwards.
				return Program.Start();
			}
			finally
			{
				if (!had)
					Registry.LocalMachine.DeleteSubKeyTree(Office, false);
			}
		}

		/// <summary>Import or Outlook Sync with these kinds ticked in the options dialog, then OK.</summary>
		static void Run(Program p, string tool, bool contacts, bool tasks, bool notes, bool calendar)
		{
			// Queued before the tool so the dialog is answered as soon as it opens.
			Program.Answer<ImportOutlookOptionsDialog>(d =>
			{
				d.ContactsCheckbox.Checked = contacts;
				d.TasksCheckbox.Checked = tasks;
				d.NotesCheckbox.Checked = notes;
				d.CalendarCheckbox.Checked = calendar;
				d.AcceptButton.PerformClick();
			});
			p.Tool(tool);
		}

		/// <summary>The sorted values of one field of the store's items of one kind.</summary>
		static string InStore(string path, string kind, string field)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			List<string> values = new List<string>();
			foreach (XmlElement item in doc.DocumentElement.SelectNodes(kind))
				values.Add(item[field].InnerText.Split('\r', '\n')[0]);
			values.Sort();
			return string.Join("; ", values);
		}

		static Task TaskNamed(Program p, string desc)
		{
			// tables[0] holds the tasks. This returns the first task with that description, or
			// null when there is none.
			foreach (Task t in p.Get<TaskDatabase>("taskdb").tables[0].Values)
				if (t.desc == desc)
					return t;
			return null;
		}

		static WorkItem FirstWork(Program p, Task t)
		{
			return (WorkItem)p.Get<TaskDatabase>("taskdb").WorkItems[t.firstWorkItemId];
		}

		static void ShowTab(Program p, string key)
		{
			p.Get<UltraTabControl>("mainTabControl").SelectedTab = p.Get<UltraTabControl>("mainTabControl").Tabs[key];
			Application.DoEvents();
		}

		[Fact]
		public void ImportTakesTheKindsTickedInTheOptionsDialog()
		{
			Program.Run(() =>
			{
				// One contact, two tasks (one of them complete), a note with a two-line body, and
				// an appointment.
				Store("<ContactItem><FileAs>Lee, Ann</FileAs><FullName>Ann Lee</FullName><Email1Address>ann@example.org</Email1Address></ContactItem>" +
					"<TaskItem><Subject>Call Bob</Subject><DueDate>2026-12-20T00:00:00</DueDate><Body>about the fence</Body></TaskItem>" +
					"<TaskItem><Subject>Pay rent</Subject><Complete>true</Complete><LastModificationTime>2026-03-02T10:00:00</LastModificationTime></TaskItem>" +
					"<NoteItem><Body>Shopping list\nmilk, eggs</Body></NoteItem>" +
					"<AppointmentItem><Subject>Dentist</Subject><Start>2026-03-04T09:00:00</Start><End>2026-03-04T10:30:00</End><Body>bring card</Body></AppointmentItem>");
				Program p = StartWithOutlook();
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");

				// Notes are left unticked, so the note must not come in.
				Run(p, "Import", true, true, false, true);
				Contact ann = (Contact)db.Contacts[1];
				// An imported contact is marked to sync with Outlook.
				Assert.Equal(new object[] { 1, "Lee, Ann", "Ann Lee", "ann@example.org", true }, new object[] { db.Contacts.Count, ann.fileAs, ann.fullname, ann.email, ann.syncWithOutlook });
				Task bob = TaskNamed(p, "Call Bob");
				// The task body becomes notes, and the task gets an Outlook id and a node in the
				// task tree.
				Assert.Equal(new object[] { true, new DateTime(2026, 12, 20), "about the fence", SyncOutlookAsType.Task, false }, new object[] { bob.hasDueDate, bob.dueDate, bob.notes, bob.syncOutlookAs, bob.complete });
				Assert.NotEmpty(bob.outlookId);
				Assert.NotNull(p.Get<UltraTree>("taskTree1").GetNodeByKey(bob.ID.ToString()));
				// A task done in Outlook comes dated by that change.
				Task rent = TaskNamed(p, "Pay rent");
				// The completion date is taken from the item's LastModificationTime.
				Assert.Equal(new object[] { true, new DateTime(2026, 3, 2, 10, 0, 0) }, new object[] { rent.complete, rent.completeDate });
				Task dentist = TaskNamed(p, "Dentist");
				// An appointment becomes a task with a work item. Start, end and body map onto it,
				// and the calendar appointment is tagged with that work item's id.
				WorkItem visit = FirstWork(p, dentist);
				Assert.Equal(new object[] { SyncOutlookAsType.Calendar, new DateTime(2026, 3, 4, 9, 0, 0), new DateTime(2026, 3, 4, 10, 30, 0), "bring card" },
					new object[] { dentist.syncOutlookAs, visit.start, visit.end, visit.notes });
				Appointment apt = p.Get<UltraCalendarInfo>("workItemCalendarInfo").Appointments[0];
				Assert.Equal(new object[] { visit.workitemId, visit.start, visit.end }, new object[] { apt.Tag, apt.StartDateTime, apt.EndDateTime });
				Assert.Null(TaskNamed(p, "Shopping list"));
				// Three tasks: the two task items and the appointment.
				Assert.Equal(3, db.tables[0].Count);

				// A second import with only notes ticked adds just the note, whose first line
				// becomes the description and the rest its notes. The earlier items are not added
				// twice.
				Run(p, "Import", false, false, true, false);
				Task note = TaskNamed(p, "Shopping list");
				Assert.Equal(new object[] { "milk, eggs", SyncOutlookAsType.Note, 4, 1 }, new object[] { note.notes, note.syncOutlookAs, db.tables[0].Count, db.Contacts.Count });
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void OutlookSyncCarriesNewChangedAndDeletedItemsBothWays()
		{
			Program.Run(() =>
			{
				string store = Store("<ContactItem><FileAs>Ann</FileAs></ContactItem><ContactItem><FileAs>Abe</FileAs></ContactItem>" +
					"<TaskItem><Subject>Call Bob</Subject></TaskItem><TaskItem><Subject>Write memo</Subject></TaskItem><TaskItem><Subject>Old errand</Subject></TaskItem>" +
					"<NoteItem><Body>Shopping list</Body></NoteItem>" +
					"<AppointmentItem><Subject>Dentist</Subject><Start>2026-03-04T09:00:00</Start><End>2026-03-04T10:00:00</End></AppointmentItem>");
				Program p = StartWithOutlook();
				// The database is saved beside the store before syncing, so it can be reopened at
				// the end to read back the sync time.
				string file = Path.Combine(Path.GetDirectoryName(store), "work.tta");
				Program.AnswerFile(file);
				p.Tool("SaveAs");
				Run(p, "Outlook Sync", true, true, true, true);
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				// The first sync brings in both contacts and five tasks: three task items, the
				// note and the appointment.
				Assert.Equal(new object[] { 2, 5 }, new object[] { db.Contacts.Count, db.tables[0].Count });
				Task errand = TaskNamed(p, "Old errand");
				// Leaves a short gap between the sync and the local edits that follow.
				Thread.Sleep(20);

				// Here: a new task synced as Task, a renamed one, a new contact, both old contacts deleted.
				Task mine = Gesture.NewTask(p, null, "AddNewTask", "Local task");
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", mine.treenode, "Sync As Task");
				Gesture.Rename(p, "taskTree1", "taskTree1_AfterNodeChanged", TaskNamed(p, "Write memo").treenode, "Write memo now");
				ShowTab(p, "Contacts");
				UltraTree contacts = p.Get<UltraTree>("allContactsTree");
				foreach (string key in new[] { "1", "2" })
				{
					Gesture.Press(p, "allContactsTree", "allContactsTree_MouseDown", contacts.GetNodeByKey(key), MouseButtons.Left);
					Gesture.Key(contacts, Keys.Delete);
				}
				Gesture.Menu(p, "allContactsTree", "allContactsTree_MouseDown", null, "Add Contact");
				Gesture.Rename(p, "allContactsTree", "allContactsTree_AfterNodeChanged", contacts.Nodes[0], "Carl");
				ShowTab(p, "Tasks");

				// In Outlook: a changed task, a deleted task, a deleted note, a moved appointment, a new task.
				XmlDocument doc = new XmlDocument();
				doc.Load(store);
				// The two edited items get the current time as their LastModificationTime, which
				// is after the last sync.
				string now = DateTime.Now.ToString("o");
				foreach (XmlElement item in doc.DocumentElement.ChildNodes)
				{
					string subject = item["Subject"] != null ? item["Subject"].InnerText : "";
					if (subject == "Call Bob" || subject == "Dentist")
						item["LastModificationTime"].InnerText = now;
					if (subject == "Call Bob")
						item["Subject"].InnerText = "Call Bob today";
					if (subject == "Dentist")
					{
						item["Start"].InnerText = "2026-03-04T11:00:00";
						item["End"].InnerText = "2026-03-04T12:30:00";
					}
				}
				// Removes the Old errand task and every note from the store.
				foreach (XmlNode gone in doc.DocumentElement.SelectNodes("TaskItem[Subject='Old errand'] | NoteItem"))
					doc.DocumentElement.RemoveChild(gone);
				XmlElement added = doc.CreateElement("TaskItem");
				added.InnerXml = "<Subject>From Outlook</Subject>";
				doc.DocumentElement.AppendChild(added);
				doc.Save(store);

				// Notes are left out of this sync: the note deleted in Outlook stays here.
				Run(p, "Outlook Sync", true, true, false, true);
				// The store now holds only the new local contact, since both imported contacts
				// were deleted here. The task items are the renamed one, the one added in the
				// store, the local task and the task renamed here.
				Assert.Equal("Carl", InStore(store, "ContactItem", "FileAs"));
				Assert.Equal("Call Bob today; From Outlook; Local task; Write memo now", InStore(store, "TaskItem", "Subject"));
				Assert.Equal(new object[] { 1, "Carl" }, new object[] { db.Contacts.Count, ((Contact)db.Contacts[db.MaxContactId]).fileAs });
				Assert.NotNull(TaskNamed(p, "Call Bob today"));
				// Old errand, deleted in the store, is removed from the database.
				Assert.Null(db.tables[0][errand.ID]);
				Assert.Equal(SyncOutlookAsType.Task, TaskNamed(p, "From Outlook").syncOutlookAs);
				Assert.NotNull(TaskNamed(p, "Shopping list"));
				WorkItem visit = FirstWork(p, TaskNamed(p, "Dentist"));
				// The moved appointment updates both the work item and its calendar appointment.
				Assert.Equal(new object[] { new DateTime(2026, 3, 4, 11, 0, 0), new DateTime(2026, 3, 4, 12, 30, 0), visit.end },
					new object[] { visit.start, visit.end, visit.apt.EndDateTime });

				// The time of the sync is saved with the file.
				DateTime synced = db.lastOutlookSyncTime;
				Assert.True(synced > DateTime.Now.AddMinutes(-1));
				Program.AnswerFile(file);
				p.Tool("Open");
				Assert.Equal(synced, p.Get<TaskDatabase>("taskdb").lastOutlookSyncTime);
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void PerItemChoicesDecideWhatTheSyncCarries()
		{
			Program.Run(() =>
			{
				// Starts from an empty store, so everything in it afterwards was carried out from
				// the program.
				string store = Store("");
				Program p = StartWithOutlook();
				Task asTask = Gesture.NewTask(p, null, "AddNewTask", "As task");
				Task asNote = Gesture.NewTask(p, asTask.treenode, "AddNewTask", "As note");
				Task asCalendar = Gesture.NewTask(p, asNote.treenode, "AddNewTask", "As calendar");
				Task notSynced = Gesture.NewTask(p, asCalendar.treenode, "AddNewTask", "Not synced");
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", asTask.treenode, "Sync As Task");
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", asNote.treenode, "Sync As Note");
				// Starting and stopping a work period gives the task a work item before it is
				// synced as a calendar entry.
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", asCalendar.treenode, "Start a new work period");
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", asCalendar.treenode, "Stop this work period");
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", asCalendar.treenode, "Sync As Calendar");
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", notSynced.treenode, "Sync As Task");
				// Do Not Sync overrides the earlier Sync As Task, so this task must not reach the
				// store.
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", notSynced.treenode, "Do Not Sync");

				ShowTab(p, "Contacts");
				UltraTree contacts = p.Get<UltraTree>("allContactsTree");
				UltraToolbarsManager tools = p.Get<UltraToolbarsManager>("ultraToolbarsManager1");
				// Each new contact is found by MaxContactId, because its key is the highest
				// contact id.
				foreach (string name in new[] { "Kept", "Private" })
				{
					Gesture.Menu(p, "allContactsTree", "allContactsTree_MouseDown", null, "Add Contact");
					UltraTreeNode added = contacts.GetNodeByKey(p.Get<TaskDatabase>("taskdb").MaxContactId.ToString());
					Gesture.Rename(p, "allContactsTree", "allContactsTree_AfterNodeChanged", added, name);
				}
				// New contacts start out synced, so this turns syncing off for contact 2. The
				// right-click caption then offers "Sync with Outlook" for contact 2 and "Do Not
				// Sync with Outlook" for contact 1.
				Gesture.Menu(p, "allContactsTree", "allContactsTree_MouseDown", contacts.GetNodeByKey("2"), "Sync with Outlook");
				Gesture.Press(p, "allContactsTree", "allContactsTree_MouseDown", contacts.GetNodeByKey("2"), MouseButtons.Right);
				Assert.Equal("Sync with Outlook", tools.Tools["Sync with Outlook"].SharedProps.Caption);
				Gesture.Press(p, "allContactsTree", "allContactsTree_MouseDown", contacts.GetNodeByKey("1"), MouseButtons.Right);
				Assert.Equal("Do Not Sync with Outlook", tools.Tools["Sync with Outlook"].SharedProps.Caption);
				ShowTab(p, "Tasks");

				// Each task goes out as the kind chosen for it, and only the contact still marked
				// is exported.
				Run(p, "Outlook Sync", true, true, true, true);
				Assert.Equal("As task", InStore(store, "TaskItem", "Subject"));
				Assert.Equal("As note", InStore(store, "NoteItem", "Body"));
				Assert.Equal("As calendar", InStore(store, "AppointmentItem", "Subject"));
				Assert.Equal("Kept", InStore(store, "ContactItem", "FileAs"));

				// A task synced as Task, then as Note, is carried as a note and stays here.
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", asTask.treenode, "Sync As Note");
				Run(p, "Outlook Sync", true, true, true, true);
				Assert.Equal("As note; As task", InStore(store, "NoteItem", "Body"));
				Assert.Equal("", InStore(store, "TaskItem", "Subject"));
				Assert.Same(asTask, TaskNamed(p, "As task"));
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void WithoutTheOfficeKeyImportAndSyncAreDisabled()
		{
			Program.Run(() =>
			{
				// The store has an item, but the Office key is absent, which is asserted before
				// the program starts.
				Store("<TaskItem><Subject>Call Bob</Subject></TaskItem>");
				Program.NewUser();
				Assert.Null(Registry.LocalMachine.OpenSubKey(Office));
				Program p = Program.Start();
				UltraToolbarsManager tools = p.Get<UltraToolbarsManager>("ultraToolbarsManager1");
				Assert.False(tools.Tools["Import"].SharedProps.Enabled);
				Assert.False(tools.Tools["Outlook Sync"].SharedProps.Enabled);
				// Closes the program directly instead of through Gesture.Quit.
				p.Close();
			});
		}
	}
}
