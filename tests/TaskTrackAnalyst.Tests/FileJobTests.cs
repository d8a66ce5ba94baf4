/*
 * Runs the program's file jobs end to end on .tta files in fresh temp folders and checks both the
 * data in memory and what lands on disk. Helpers add records through the program's own methods,
 * read the task count straight from a saved file, and read whether the Undo and Redo tools are
 * enabled. The round-trip test uses reflection to give every public field of every record a value
 * of its own, then saves, starts New, opens the file and compares field by field. Each test runs
 * inside Program.Run and answers file dialogs ahead of time with AnswerFile or Answer.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	/// <summary>New, Save As, Save, Open, reopen at start, save on exit, autosave, undo and redo of a .tta file.</summary>
	public class FileJobTests
	{
		/// <summary>
		/// Indexes into db.tables by kind of record; Records also reads tables 2 and 8 by bare
		/// number.
		/// </summary>
		const int TASK = 0, CATEGORY = 1, STATUS = 3, RESOURCE = 4, FILTER = 5;

		static string NewPath(string name)
		{
			// Every call gets a folder of its own under a new GUID, so a name such as plan.tta
			// never meets a file from another test.
			string dir = Path.Combine(Path.GetTempPath(), "tta-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, name);
		}

		static TaskDatabase Db(Program p)
		{
			return p.Get<TaskDatabase>("taskdb");
		}

		static void AddTask(Program p)
		{
			// Each call adds one task at the root, so the tests count tasks by how often it is
			// called.
			p.Call("AddNewRootTask", p.Get<UltraTree>("taskTree1"));
		}

		/// <summary>The task count of the header of a saved file.</summary>
		static int TasksIn(string path)
		{
			using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
			{
				// The task count is the 32-bit integer that follows the file's first 12 bytes.
				r.ReadBytes(12);
				return r.ReadInt32();
			}
		}

		static bool UndoOn(Program p, string key)
		{
			// Undo and Redo are judged only by whether their toolbar tools are enabled.
			return p.Get<UltraToolbarsManager>("ultraToolbarsManager1").Tools[key].SharedProps.Enabled;
		}

		[Fact]
		public void NewStartsAnEmptyFileWithTheTwoSystemStatuses()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				AddTask(p);
				p.Call("AddRootCategory", p.Get<UltraTree>("categoryTree1"));
				p.Call("AddDailyTodo", Db(p).tables[TASK][1], DateTime.Today);
				p.Get<UltraTextEditor>("diaryTextEditor").Text = "met Ann";

				// New replaces the database; the only things left are the two statuses every file
				// starts with, under ids 1 and 2.
				p.Tool("New");

				TaskDatabase db = Db(p);
				Assert.Equal(0, db.tables[TASK].Count + db.tables[CATEGORY].Count + db.TodoItems.Count + db.WorkItems.Count + db.Contacts.Count);
				Assert.Equal(new[] { "Running", "Complete" }, new[] { ((Status)db.tables[STATUS][1]).name, ((Status)db.tables[STATUS][2]).name });
				Assert.Equal(2, db.tables[STATUS].Count);
				Assert.Equal(0, p.Get<UltraTree>("taskTree1").Nodes.Count);
				Assert.Equal(0, p.Get<UltraTree>("categoryTree1").Nodes.Count);
				Assert.Equal(0, p.Get<UltraTree>("todoTree1").Nodes.Count);
				Assert.Equal(0, p.Get<UltraCalendarInfo>("workItemCalendarInfo").Appointments.Count);
				Assert.Equal("", p.Get<UltraTextEditor>("diaryTextEditor").Text);
				Assert.EndsWith(" - Untitled", p.Form.Text);
				// The edits before New are still unsaved: closing asks for a name, cancelled here.
				Program.Answer<Form>(d => d.CancelButton.PerformClick());
				p.Close();
			});
		}

		[Fact]
		public void SaveAsThenSaveWritesTheFileAndNamesIt()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				AddTask(p);
				string path = NewPath("plan.tta");

				// The path is queued as the answer to the save dialog the tool will open.
				Program.AnswerFile(path);
				p.Tool("SaveAs");
				Assert.Equal(1, TasksIn(path));
				Assert.Equal("Unregistered, 14 days left - Task Track Analyst - plan.tta", p.Form.Text);
				// Saving As records the path under lastopen in the user's app data registry key.
				Assert.Equal(path, Application.UserAppDataRegistry.GetValue("lastopen"));

				AddTask(p);
				p.Tool("Save");
				Assert.Equal(2, TasksIn(path));
				// A Save clears NeedToSave, so closing has nothing to ask.
				Assert.False(p.Get<bool>("NeedToSave"));
				p.Close();
			});
		}

		/// <summary>
		/// Fields that Fill leaves alone and AssertSame skips, because the file does not hold them.
		/// </summary>
		static readonly string[] NotInFile = { "inUse", "nextPrintOffset", "syncId", "state", "IsRecurring", "IsRecurringRoot", "recurrencePatternId", "firstVarianceId" };
		/// <summary>
		/// Int fields that may take free values; any other int field keeps its value, since it may
		/// link records.
		/// </summary>
		static readonly string[] FreeInts = { "imageIndex", "num", "val", "reminderMinutes", "contactGroupAsCompanyId", "firstChangeHistoryId", "lastChangeHistoryId" };
		/// <summary>
		/// One counter shared by all calls, so neighbouring fields and records get different
		/// values.
		/// </summary>
		static int seed = 100;

		/// <summary>
		/// Gives each field of a record that is no link between records a value of its own, so
		/// that a field read into another one shows.
		/// </summary>
		static void Fill(object record, params string[] keep)
		{
			foreach (FieldInfo f in record.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type t = f.FieldType;
				// The counter rises even for skipped fields, so the values given depend on each
				// field's place.
				seed++;
				if (Array.IndexOf(keep, f.Name) >= 0 || Array.IndexOf(NotInFile, f.Name) >= 0)
					continue;
				// With seed at 107, a string field named x gets x107, a double gets 107.25, a
				// Color gets red 107, and an enum gets 1 + 107 % 3 = 3; TimeSpan, Font and int[]
				// fields keep their values.
				if (t == typeof(string)) f.SetValue(record, f.Name + seed);
				else if (t == typeof(bool)) f.SetValue(record, seed % 2 == 0);
				else if (t == typeof(double)) f.SetValue(record, seed + 0.25);
				else if (t == typeof(DateTime)) f.SetValue(record, new DateTime(2026, 3, 1).AddMinutes(seed * 7));
				else if (t == typeof(Color)) f.SetValue(record, Color.FromArgb(255, seed % 256, 7, 9));
				else if (t.IsEnum) f.SetValue(record, Enum.ToObject(t, 1 + seed % 3));
				else if (t == typeof(int) && Array.IndexOf(FreeInts, f.Name) >= 0) f.SetValue(record, seed);
			}
		}

		/// <summary>Each field the file holds is the same in the record read back.</summary>
		static void AssertSame(object saved, object loaded)
		{
			Assert.NotNull(loaded);
			foreach (FieldInfo f in saved.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type t = f.FieldType;
				object a = f.GetValue(saved), b = f.GetValue(loaded);
				// Only value types, strings, Font and int[] are compared; TimeSpan fields and
				// other reference types are skipped.
				if (Array.IndexOf(NotInFile, f.Name) >= 0 || t == typeof(TimeSpan) || !(t.IsValueType || t == typeof(string) || t == typeof(Font) || t == typeof(int[])))
					continue;
				// A Color is compared by its ARGB value, a Font by name, size and style, and an
				// int[] by its joined items, since the record read back holds new objects.
				if (a is Color) { a = ((Color)a).ToArgb(); b = ((Color)b).ToArgb(); }
				else if (a is Font) { a = ((Font)a).Name + ((Font)a).Size + ((Font)a).Style; b = ((Font)b).Name + ((Font)b).Size + ((Font)b).Style; }
				else if (a is int[]) { a = string.Join(",", (int[])a); b = string.Join(",", (int[])b); }
				Assert.True(Equals(a, b), saved.GetType().Name + "." + f.Name + ": saved " + a + ", read " + b);
			}
		}

		/// <summary>Every kind of record a file holds.</summary>
		static IDictionary[] Records(TaskDatabase db)
		{
			// The order is the same for both databases, so the nth dictionary of one is compared
			// with the nth of the other.
			return new IDictionary[] { db.tables[CATEGORY], db.TodoLists, db.TodoItems, db.DailyNotes, db.Contacts, db.Notes, db.tables[FILTER],
				db.FilterTabs, db.tables[2], db.tables[STATUS], db.tables[RESOURCE], db.tables[8], db.tables[TASK], db.WorkItems };
		}

		static void AssertAllSame(IDictionary saved, IDictionary loaded)
		{
			// Each kind must hold at least one record, so a table the test failed to fill cannot
			// pass by being empty.
			Assert.NotEmpty(saved);
			Assert.Equal(saved.Count, loaded.Count);
			foreach (DictionaryEntry e in saved)
				AssertSame(e.Value, loaded[e.Key]);
		}

		[Fact]
		public void OpenReadsBackEveryRecordOfASavedFile()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				TaskDatabase db = Db(p);
				// One record of each kind is made through the program, so every dictionary in
				// Records has something to compare.
				p.Call("AddRootCategory", p.Get<UltraTree>("categoryTree1"));
				p.Call("AddRootPriority", p.Get<UltraTree>("priorityTree1"));
				p.Call("AddRootStatus", p.Get<UltraTree>("statusTree1"));
				p.Call("AddRootResource", p.Get<UltraTree>("resourceTree1"));
				p.Call("AddContact", p.Get<UltraTree>("allContactsTree"));
				p.Call("AddRootFilter", p.Get<UltraTree>("filtersTree1"));
				AddTask(p);
				Task task = (Task)db.tables[TASK][1];
				p.Call("AddContactToTask", task, 1);
				p.Call("AddResourceToTask", task, 1);
				p.Call("AddDailyTodo", task, DateTime.Today);
				UltraDayView day = p.Get<UltraDayView>("ultraDayView1");
				p.Call("AddScheduledWorkItem", day.GetTimeSlotFromTime(DateTime.Today.AddHours(9)), "1");
				UltraTextEditor diary = p.Get<UltraTextEditor>("diaryTextEditor");
				diary.Text = "met Ann";
				p.Call("diaryTextEditor_Leave", diary, EventArgs.Empty);
				// Queued before the tool because the chooser opens during it; picking the first
				// node and accepting makes the filter tab.
				Program.Answer<ChooseTaskDetailsForm>(d => { d.tree.ActiveNode = d.tree.Nodes[0]; d.AcceptButton.PerformClick(); });
				p.Tool("Add Filter Tab");
				// Nothing in the program makes a note record: it is put in as a file would hold it.
				db.MaxNoteId++;
				db.Notes.Add(db.MaxNoteId, new Notes { noteId = db.MaxNoteId });
				foreach (IDictionary table in Records(db))
					foreach (object record in table.Values)
						Fill(record, "date", "desc", "running", "hasrun");
				task.desc = "Write report";
				((Category)db.tables[CATEGORY][1]).useFont = true;
				((Category)db.tables[CATEGORY][1]).font = new Font(FontFamily.GenericSansSerif, 9.5f, FontStyle.Bold | FontStyle.Underline);
				// A field of the database itself is set too, for AssertSame on the two databases
				// to check.
				db.lastOutlookSyncTime = new DateTime(2026, 5, 6, 7, 8, 9);
				string path = NewPath("all.tta");
				Program.AnswerFile(path);
				p.Tool("SaveAs");
				// New before Open makes sure the data compared afterwards comes from the file and
				// not from memory.
				p.Tool("New");

				Program.AnswerFile(path);
				p.Tool("Open");

				TaskDatabase read = Db(p);
				Assert.NotSame(db, read);
				AssertSame(db, read);
				for (int n = 0; n < Records(db).Length; n++)
					AssertAllSame(Records(db)[n], Records(read)[n]);
				Assert.Equal("Write report", p.Get<UltraTree>("taskTree1").Nodes[0].Text);
				Assert.Equal(1, p.Get<UltraCalendarInfo>("workItemCalendarInfo").Appointments.Count);
				Assert.Equal(((Filter)read.tables[FILTER][1]).name, p.Get<UltraTabControl>("overviewTaskTabControl").Tabs["1"].Text);
				Assert.EndsWith(" - all.tta", p.Form.Text);
				p.Close();
			});
		}

		[Fact]
		public void OpenShowsNothingLeftFromTheFileShownBefore()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				string empty = NewPath("empty.tta");
				Program.AnswerFile(empty);
				p.Tool("SaveAs");
				p.Tool("New");
				p.Call("AddRootCategory", p.Get<UltraTree>("categoryTree1"));
				UltraTextEditor diary = p.Get<UltraTextEditor>("diaryTextEditor");
				diary.Text = "met Ann";
				p.Call("diaryTextEditor_Leave", diary, EventArgs.Empty);
				AddTask(p);
				p.Call("AddDailyTodo", Db(p).tables[TASK][1], DateTime.Today);
				p.Call("AddScheduledWorkItem", p.Get<UltraDayView>("ultraDayView1").GetTimeSlotFromTime(DateTime.Today.AddHours(9)), "1");
				string full = NewPath("full.tta");
				Program.AnswerFile(full);
				p.Tool("SaveAs");

				// The to-do list and the work log in view show the opened file's.
				UltraTree todo = p.Get<UltraTree>("todoTree1"), log = p.Get<UltraTree>("workTree1");
				// The work log is on screen while files change, so the checks show that Open
				// replaces its nodes rather than keeping the previous file's.
				Sched.SelectTab(p, "overviewWorkTabControl", "List by Task");
				Program.AnswerFile(empty);
				p.Tool("Open");
				Assert.Equal(0, log.Nodes.Count);
				Program.AnswerFile(full);
				p.Tool("Open");
				// The one scheduled half-hour period shows under the default task name.
				Assert.StartsWith("New Task (0:30:00", log.Nodes[0].Text);
				Sched.SelectTab(p, "overviewWorkTabControl", "Todo");
				Program.AnswerFile(empty);
				p.Tool("Open");
				// Equal counts with and without descendants mean no root node has children, so no
				// to-do item is shown; the full file adds exactly one.
				Assert.Equal(todo.Nodes.Count, todo.GetNodeCount(true));
				Program.AnswerFile(full);
				p.Tool("Open");
				Assert.Equal(todo.Nodes.Count + 1, todo.GetNodeCount(true));

				Program.AnswerFile(empty);
				p.Tool("Open");
				Assert.Equal("", diary.Text);
				// After the empty file opens, the calendar look holds no day look for today.
				Assert.Null(p.Get<UltraCalendarLook>("ultraCalendarLook1").GetDayLook(DateTime.Today, false));
				Assert.Equal(0, p.Get<UltraTree>("categoryTree1").Nodes.Count);
				// The diary losing focus stores nothing in the opened file.
				p.Call("diaryTextEditor_Leave", diary, EventArgs.Empty);
				Assert.Empty(Db(p).DailyNotes);
				p.Close();
			});
		}

		[Fact]
		public void StartOpensTheLastFileAgainOrANewOneWhenItIsGone()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				AddTask(p);
				string path = NewPath("last.tta");
				Program.AnswerFile(path);
				p.Tool("SaveAs");
				p.Close();

				// Started again without NewUser, the program reopens the file saved last.
				p = Program.Start();
				Assert.Single(Db(p).tables[TASK]);
				Assert.Equal(1, p.Get<UltraTree>("taskTree1").Nodes.Count);
				Assert.EndsWith(" - last.tta", p.Form.Text);
				p.Close();

				// With that file gone, Start falls back to a new untitled database holding only
				// the two statuses.
				File.Delete(path);
				p = Program.Start();
				Assert.Empty(Db(p).tables[TASK]);
				Assert.Equal(2, Db(p).tables[STATUS].Count);
				Assert.EndsWith(" - Untitled", p.Form.Text);
				p.Close();
			});
		}

		[Fact]
		public void ClosingSavesUnsavedChangesAndTheTimerSavesANamedFile()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				AddTask(p);
				string path = NewPath("closed.tta");
				// Never named: closing asks for a name.
				Program.AnswerFile(path);
				p.Close();
				Assert.Equal(1, TasksIn(path));

				p = Program.Start();
				AddTask(p);
				Stopwatch clock = Stopwatch.StartNew();
				// Polls for up to five seconds for the timer's save, running DoEvents so queued
				// messages and ticks get through.
				while (TasksIn(path) < 2 && clock.ElapsedMilliseconds < 5000)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				Assert.Equal(2, TasksIn(path));
				Assert.False(p.Get<bool>("NeedToSave"));

				AddTask(p);
				// The third task is saved on closing with no dialog, since the file now has a
				// name.
				p.Close();
				Assert.Equal(3, TasksIn(path));
			});
		}

		[Fact]
		public void UndoBringsBackTheFileBeforeTheLastSaveAndRedoForward()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				AddTask(p);
				string path = NewPath("steps.tta");
				Program.AnswerFile(path);
				p.Tool("SaveAs");
				// Just after the first Save As there is no earlier copy to undo to.
				Assert.False(UndoOn(p, "Undo"));
				AddTask(p);
				p.Call("AddDailyTodo", Db(p).tables[TASK][2], DateTime.Today);
				Sched.SelectTab(p, "overviewWorkTabControl", "Todo");
				p.Tool("Save");

				// Undo restores memory and file as of the previous save: one task, no to-do shown,
				// and one task on disk.
				p.Tool("Undo");
				Assert.Single(Db(p).tables[TASK]);
				UltraTree todo = p.Get<UltraTree>("todoTree1");
				Assert.Equal(todo.Nodes.Count, todo.GetNodeCount(true));
				Assert.Equal(1, TasksIn(path));
				// Undo turns off once the oldest copy is reached.
				Assert.False(UndoOn(p, "Undo"));

				// Redo moves forward to the later save in memory and on disk; then only Undo stays
				// on.
				p.Tool("Redo");
				Assert.Equal(2, Db(p).tables[TASK].Count);
				Assert.Equal(2, TasksIn(path));
				Assert.False(UndoOn(p, "Redo"));
				Assert.True(UndoOn(p, "Undo"));
				p.Close();
			});
		}

		[Fact]
		public void UndoCopiesOfOneFileAreNotOfferedForAnother()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				string other = NewPath("other.tta");
				Program.AnswerFile(other);
				p.Tool("SaveAs");
				p.Tool("New");
				AddTask(p);
				string path = NewPath("first.tta");
				Program.AnswerFile(path);
				p.Tool("SaveAs");
				AddTask(p);
				p.Tool("Save");
				// The second save of first.tta leaves a copy to go back to.
				Assert.True(UndoOn(p, "Undo"));

				// Open: the copies of the file shown before are not the other file's.
				Program.AnswerFile(other);
				p.Tool("Open");
				Assert.False(UndoOn(p, "Undo"));

				// Save As to a name not used before: no copy to go back to.
				AddTask(p);
				p.Tool("Save");
				Assert.True(UndoOn(p, "Undo"));
				Program.AnswerFile(NewPath("third.tta"));
				p.Tool("SaveAs");
				Assert.False(UndoOn(p, "Undo"));

				// New: nothing to undo.
				AddTask(p);
				p.Tool("Save");
				p.Tool("New");
				Assert.False(UndoOn(p, "Undo"));
				p.Close();
			});
		}
	}
}
