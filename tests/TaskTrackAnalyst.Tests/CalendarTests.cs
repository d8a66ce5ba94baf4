/*
 * Drives the main form through the handlers, menu tools and mouse points a user would reach, to
 * check that a task dropped on the day view becomes a work period and that appointments and work
 * periods stay in step. The Sched helpers start the program on a named temp file and add tasks,
 * contacts and resources through their tree menus. They find screen points by scanning the day
 * view and month picker, then hand built drag, mouse and tab events straight to the program's
 * handlers. Each test runs inside Program.Run, builds its records with these helpers before
 * dropping or clicking on them, and ends with Close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace TaskTrackAnalyst.Tests
{
	/// <summary>The user's steps that the schedule, to-do, log and print tests share.</summary>
	static class Sched
	{
		/// <summary>Starts as a new user whose work goes to a file of its own (so closing asks nothing).</summary>
		public static Program Start(string file)
		{
			Program.NewUser();
			Program p = Program.Start();
			// Any file left by an earlier run under the same temp name is removed before the name
			// is set, so the program starts on a path with no file behind it.
			File.Delete(file);
			p.Set("filename", file);
			return p;
		}

		/// <summary>Adds a root task from the task tree's menu and names it in place.</summary>
		public static Task NewTask(Program p, string name)
		{
			UltraTree tree = p.Get<UltraTree>("taskTree1");
			p.Set("selectedTree", tree);
			// The tool acts on the selected tree and task id, and 0 here means no task is
			// selected, which gives a root task.
			p.Set("selectedTaskId", 0);
			p.Tool("AddNewTask");
			TaskDatabase db = p.Get<TaskDatabase>("taskdb");
			// The new record is looked up under MaxId[0], the highest task id, so this relies on
			// the tool giving the new task that id.
			Task t = (Task)db.tables[0][db.MaxId[0]];
			Rename(p, "taskTree1", "taskTree1_AfterNodeChanged", t.ID.ToString(), name);
			// The new task becomes the selected one because the task-menu tools used later, such
			// as Start a new work period, act on selectedTaskId.
			p.Set("selectedTaskId", t.ID);
			return t;
		}

		/// <summary>Types a name into the node being edited: the tree's AfterLabelEdit.</summary>
		public static void Rename(Program p, string tree, string handler, string key, string name)
		{
			UltraTree t = p.Get<UltraTree>(tree);
			UltraTreeNode node = t.GetNodeByKey(key);
			// Any in-place edit still open on the node is ended first, so the text set next is
			// what the handler sees.
			node.EndEdit(true);
			node.Text = name;
			// The handler is named by the caller and gets the renamed node, so the program copies
			// the new text to its record; a task's name later shows as its appointment's subject.
			p.Call(handler, t, new NodeEventArgs(node));
			// Lets messages posted by the handler run before the caller goes on.
			Application.DoEvents();
		}

		/// <summary>Adds a contact from the contact list's menu and names it.</summary>
		public static Contact NewContact(Program p, string name)
		{
			UltraTree tree = p.Get<UltraTree>("allContactsTree");
			p.Set("selectedTree", tree);
			p.Tool("Add Contact");
			TaskDatabase db = p.Get<TaskDatabase>("taskdb");
			Rename(p, "allContactsTree", "allContactsTree_AfterNodeChanged", db.MaxContactId.ToString(), name);
			// The node is selected because Drop later builds its data from the tree's
			// SelectedNodes, so a later drop carries this contact.
			tree.GetNodeByKey(db.MaxContactId.ToString()).Selected = true;
			return (Contact)db.Contacts[db.MaxContactId];
		}

		/// <summary>Adds a root resource from the resource tree's menu and names it.</summary>
		public static Resource NewResource(Program p, string name)
		{
			UltraTree tree = p.Get<UltraTree>("resourceTree1");
			p.Set("selectedTree", tree);
			// With no resource selected, the Add tool makes a root resource rather than a child of
			// a selected one.
			tree.SelectedNodes.Clear();
			p.Tool("Add Resource");
			TaskDatabase db = p.Get<TaskDatabase>("taskdb");
			Rename(p, "resourceTree1", "resourceTree_AfterNodeChanged", db.MaxId[4].ToString(), name);
			// Selected for the same reason as a new contact: later drops take the tree's selected
			// nodes.
			tree.GetNodeByKey(db.MaxId[4].ToString()).Selected = true;
			return (Resource)db.tables[4][db.MaxId[4]];
		}

		/// <summary>Scrolls the day view to a time and gives the point in its slot.</summary>
		public static Point SlotPoint(UltraDayView view, DateTime time)
		{
			// The slot holding the time is scrolled into view first, so the scan below can find it
			// within the control's height.
			view.EnsureTimeSlotVisible(view.GetTimeSlotFromTime(time).Index, true);
			// Probes the middle column pixel by pixel at y + 2 and returns the first point whose
			// slot starts at exactly that time of day; 14:00 matches the slot starting at 14:00,
			// while 14:10 matches no slot and throws.
			for (int y = 0; y < view.Height; y++)
			{
				Point at = new Point(view.Width / 2, y + 2);
				TimeSlot slot = view.GetTimeSlotFromPoint(at);
				if (slot != null && slot.StartTime.TimeOfDay == time.TimeOfDay)
					return at;
			}
			throw new Exception("no slot at " + time);
		}

		/// <summary>The point of an appointment in the day view, scrolled into sight.</summary>
		public static Point AppointmentPoint(UltraDayView view, Appointment a)
		{
			// The start is rounded down to a half-hour slot start, since SlotPoint only matches
			// slot starts: a 9:47 start gives 587 / 30 * 30 = 570 minutes, so 9:30 is scrolled
			// into view.
			SlotPoint(view, a.StartDateTime.Date.AddMinutes((int)a.StartDateTime.TimeOfDay.TotalMinutes / 30 * 30));
			// Scans every row and every fourth column for the first point that hits this
			// appointment, so it is found only if one of the probed columns lies over it.
			for (int y = 0; y < view.Height; y++)
				for (int x = 0; x < view.Width; x += 4)
					if (view.GetAppointmentFromPoint(new Point(x, y)) == a)
						return new Point(x, y);
			throw new Exception("appointment not shown");
		}

		/// <summary>A drop of the selected nodes of a tree at a point of a control.</summary>
		public static DragEventArgs Drop(Control target, Point at, UltraTree from)
		{
			// DragEventArgs carries screen coordinates, so the client point is turned into screen
			// ones.
			Point screen = target.PointToScreen(at);
			// The data is the tree's SelectedNodes collection; Move is both the allowed and the
			// chosen effect, and a key state of 0 means no key or button is held.
			return new DragEventArgs(new DataObject(from.SelectedNodes), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
		}

		/// <summary>Drags the selected task (or other node) of a tree onto the day view at a time.</summary>
		public static WorkItem Schedule(Program p, string tree, DateTime at)
		{
			UltraTree from = p.Get<UltraTree>(tree);
			p.Set("selectedTree", from);
			UltraDayView view = p.Get<UltraDayView>("ultraDayView1");
			// The drop point is the slot's point, not an appointment's, so the handler makes a new
			// work period there.
			p.Call("ultraDayView_DragDrop", view, Drop(view, SlotPoint(view, at), from));
			TaskDatabase db = p.Get<TaskDatabase>("taskdb");
			// The new work period is read under MaxWorkItemId, so this relies on the drop making
			// one record with the highest id.
			return (WorkItem)db.WorkItems[db.MaxWorkItemId];
		}

		/// <summary>Right-clicks an appointment, which opens the WorkItem menu, then clicks a tool of it.</summary>
		public static void AppointmentMenu(Program p, Appointment a, string tool)
		{
			UltraDayView view = p.Get<UltraDayView>("ultraDayView1");
			Point at = AppointmentPoint(view, a);
			// A right-button MouseDown at the appointment's point opens the WorkItem menu for it,
			// so the tool clicked next acts on this appointment.
			p.Call("ultraDayView_MouseDown", view, new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0));
			p.Tool(tool);
		}

		/// <summary>A left click on a day of a month picker, as the control takes it.</summary>
		public static void PickDay(Program p, string monthView, DateTime day)
		{
			UltraMonthViewMulti view = p.Get<UltraMonthViewMulti>(monthView);
			// Scans column by column for the first pixel whose Day has the wanted date, and throws
			// if no month of the control shows that day.
			for (int x = 0; x < view.Width; x++)
				for (int y = 0; y < view.Height; y++)
				{
					Day d = view.GetDayFromPoint(x, y);
					if (d != null && d.Date == day.Date)
					{
						// OnMouseDown is protected, so it is reached through reflection; invoking
						// the base method info still runs the month view's override, as a real
						// click would.
						typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
							.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
						Application.DoEvents();
						return;
					}
				}
			throw new Exception(day + " not in " + monthView);
		}

		/// <summary>A click on a tab.</summary>
		public static void SelectTab(Program p, string tabControl, string key)
		{
			// Selecting the tab by key is what a click does; DoEvents lets the work the selection
			// starts finish before the test checks.
			p.Get<UltraTabControl>(tabControl).Tabs[key].Selected = true;
			Application.DoEvents();
		}
	}

	public class CalendarTests
	{
		[Fact]
		public void TaskDroppedOnDayViewTimeBecomesScheduledWorkPeriod()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "hD-drop.tta"));
				Task t = Sched.NewTask(p, "Write report");

				WorkItem w = Sched.Schedule(p, "taskTree1", DateTime.Today.AddHours(14));

				Assert.Equal(t.ID, w.taskId);
				// The task's firstWorkItemId points at its first work period, so the first drop
				// sets it.
				Assert.Equal(w.workitemId, t.firstWorkItemId);
				Assert.Equal(new[] { DateTime.Today.AddHours(14), DateTime.Today.AddHours(14.5) }, new[] { w.start, w.end });
				UltraDayView view = p.Get<UltraDayView>("ultraDayView1");
				// The appointment found at the 14:00 slot must be the very object the work period
				// holds, so the view and the work period share one appointment.
				Assert.Same(w.apt, view.GetAppointmentFromPoint(Sched.SlotPoint(view, w.start)));
				Assert.Equal("Write report", w.apt.Subject);
				Assert.False(w.running);
				p.Close();
			});
		}

		[Fact]
		public void StartAndStopWorkPeriodFromTaskMenuRunsTheTimer()
		{
			Program.Run(() =>
			{
				string file = Path.Combine(Path.GetTempPath(), "hD-timer.tta");
				Program p = Sched.Start(file);
				Task t = Sched.NewTask(p, "Call Bob");
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				// The file is removed after the task is added, so File.Exists below can only come
				// from the timer tick saving it.
				File.Delete(file);

				p.Tool("Start a new work period");
				WorkItem w = (WorkItem)db.WorkItems[t.firstWorkItemId];
				// tables[10] has a key for a work period only while it runs; stopping removes it,
				// as checked below.
				Assert.True(w.running && t.running && db.tables[10].ContainsKey(w.workitemId));
				// A tick of the main timer a minute on: the clock, the period and the totals grow,
				// and the change is saved to the file.
				w.start = w.start.AddMinutes(-1);
				// With the start, the last run time and the last save time all a minute back, this
				// one tick sees a minute gone and a save due.
				p.Set("lastTimerRunTime", DateTime.Now.AddMinutes(-1));
				p.Set("lastSaveTime", DateTime.Now.AddMinutes(-1));
				TimeSpan before = t.workedThisTask;
				// Called with a null sender and null args, so the handler uses neither.
				p.Call("mainTimer_Elapsed", null, null);
				Assert.Equal(p.Call("CurrentTime", DateTime.Now), p.Get<UltraStatusBar>("ultraStatusBar1").Panels["Current Time"].Text);
				// While running, the subject puts the elapsed time in brackets before the task
				// name; the seconds digit is left open because the tick can land a few seconds
				// past the minute.
				Assert.StartsWith("(0:01:0", w.apt.Subject);
				Assert.EndsWith(") Call Bob", w.apt.Subject);
				// The 59 to 62 second range allows for the time the tick itself takes.
				Assert.InRange(t.workedThisTask - before, TimeSpan.FromSeconds(59), TimeSpan.FromSeconds(62));
				Assert.True(w.apt.EndDateTime >= DateTime.Now.AddSeconds(-2));
				Assert.True(File.Exists(file));

				p.Tool("Stop this work period");
				Assert.False(w.running || t.running || db.tables[10].ContainsKey(w.workitemId));
				// Stopping sets the end to the moment of the click, and the subject loses its time
				// prefix.
				Assert.InRange(w.end, DateTime.Now.AddSeconds(-5), DateTime.Now);
				Assert.Equal(w.end, w.apt.EndDateTime);
				Assert.Equal("Call Bob", w.apt.Subject);
				p.Close();
			});
		}

		[Fact]
		public void WorkItemMenuOfAppointmentStartsResumesStopsAndFinishesPeriods()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "hD-menu.tta"));
				Task t = Sched.NewTask(p, "Plan");
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				WorkItem w = Sched.Schedule(p, "taskTree1", DateTime.Today.AddHours(9));

				// Starting now moves the period to the current time while keeping its scheduled
				// half-hour length, as the next two checks show.
				Sched.AppointmentMenu(p, w.apt, "Start scheduled work period now");
				Assert.True(w.running && w.hasrun && t.running);
				Assert.InRange(w.start, DateTime.Now.AddSeconds(-5), DateTime.Now);
				Assert.Equal(TimeSpan.FromMinutes(30), w.end - w.start);
				Sched.AppointmentMenu(p, w.apt, "Stop this work period");
				Assert.False(w.running || t.running);
				// Resume runs the same WorkItem again, putting its id back into tables[10].
				Sched.AppointmentMenu(p, w.apt, "Resume this work period");
				Assert.True(w.running && db.tables[10].ContainsKey(w.workitemId));
				Sched.AppointmentMenu(p, w.apt, "Stop this work period");
				Sched.AppointmentMenu(p, w.apt, "Start new work period of same task");
				// The new period of the same task is read under the highest work item id, and it
				// must be a different record from the first.
				WorkItem again = (WorkItem)db.WorkItems[db.MaxWorkItemId];
				Assert.True(again != w && again.running && again.taskId == t.ID);
				Sched.AppointmentMenu(p, again.apt, "Stop this work period");

				// Periods scheduled yesterday, started as scheduled or finished as scheduled.
				DateTime yesterday = DateTime.Today.AddDays(-1);
				p.Set("selectedDay", yesterday);
				// The view is switched to yesterday before scheduling, because SlotPoint compares
				// only the time of day and a drop lands on the day shown.
				p.Call("ShowSelectedDaySchedule");
				WorkItem finishNow = Sched.Schedule(p, "taskTree1", yesterday.AddHours(10));
				// Finishing now keeps the scheduled start and ends the period at the moment of the
				// click.
				Sched.AppointmentMenu(p, finishNow.apt, "Start work period as scheduled, finish Now");
				Assert.True(finishNow.hasrun && !finishNow.running && finishNow.start == yesterday.AddHours(10));
				Assert.InRange(finishNow.end, DateTime.Now.AddSeconds(-5), DateTime.Now);
				WorkItem keepRunning = Sched.Schedule(p, "taskTree1", yesterday.AddHours(11));
				Sched.AppointmentMenu(p, keepRunning.apt, "Start as Scheduled and Continue Running");
				Assert.True(keepRunning.running && t.running && keepRunning.start == yesterday.AddHours(11));
				Sched.AppointmentMenu(p, keepRunning.apt, "Stop this work period");
				WorkItem asScheduled = Sched.Schedule(p, "taskTree1", yesterday.AddHours(12));
				// Finishing as scheduled keeps both the dropped start and the half-hour end.
				Sched.AppointmentMenu(p, asScheduled.apt, "Finish work period as scheduled");
				Assert.True(asScheduled.hasrun && !asScheduled.running);
				Assert.Equal(new[] { yesterday.AddHours(12), yesterday.AddHours(12.5) }, new[] { asScheduled.start, asScheduled.end });

				// The task tree's selection is cleared so the checks below show that the menu tool
				// itself selects the task's node.
				p.Get<UltraTree>("taskTree1").SelectedNodes.Clear();
				Sched.AppointmentMenu(p, asScheduled.apt, "Go to associated task details");
				Assert.Equal("Task Details", p.Get<UltraTabControl>("overviewWorkTabControl").SelectedTab.Key);
				Assert.Equal(t.ID.ToString(), p.Get<UltraTree>("taskTree1").SelectedNodes[0].Key);
				p.Close();
			});
		}

		[Fact]
		public void MovedResizedAndDeletedAppointmentsChangeTheirWorkPeriods()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "hD-edit.tta"));
				Task t = Sched.NewTask(p, "Sort mail");
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				UltraDayView view = p.Get<UltraDayView>("ultraDayView1");
				// Eleven periods, one an hour from 8:00 to 18:00, each appointment's Tag holding
				// its work item id, as the casts below read it.
				Appointment[] all = new Appointment[11];
				for (int i = 0; i < all.Length; i++)
					all[i] = Sched.Schedule(p, "taskTree1", DateTime.Today.AddHours(8 + i)).apt;
				WorkItem first = (WorkItem)db.WorkItems[(int)all[0].Tag];
				WorkItem second = (WorkItem)db.WorkItems[(int)all[1].Tag];

				// The control moves an appointment before raising AfterAppointmentsMoved, so the
				// test shifts it itself and then calls the handler: 8:00 to 8:30 becomes 7:30 to
				// 8:00 in the work period.
				all[0].StartDateTime = all[0].StartDateTime.AddMinutes(-30);
				all[0].EndDateTime = all[0].EndDateTime.AddMinutes(-30);
				p.Call("ultraDayView_AfterAppointmentsMoved", view, new AfterAppointmentsMovedEventArgs(new[] { all[0] }));
				Assert.Equal(new[] { DateTime.Today.AddHours(7.5), DateTime.Today.AddHours(8) }, new[] { first.start, first.end });
				// The second period, 9:00 to 9:30, ends an hour later after the resize, so its end
				// becomes 10:30.
				all[1].EndDateTime = all[1].EndDateTime.AddHours(1);
				p.Call("ultraDayView_AfterAppointmentResized", view, new AppointmentEventArgs(all[1]));
				Assert.Equal(DateTime.Today.AddHours(10.5), second.end);

				// All eleven selected and deleted with the Delete key: no prompt, all work periods go.
				BeforeAppointmentsDeletedEventArgs before = new BeforeAppointmentsDeletedEventArgs(all);
				// The Before handler must neither cancel nor ask; the test then removes the
				// appointments as the control would and calls the After handler.
				p.Call("ultraDayView_BeforeAppointmentsDeleted", view, before);
				Assert.False(before.Cancel || before.DisplayPromptMsg);
				UltraCalendarInfo info = p.Get<UltraCalendarInfo>("workItemCalendarInfo");
				foreach (Appointment a in all)
					info.Appointments.Remove(a);
				p.Call("ultraDayView_AfterAppointmentsDeleted", view, EventArgs.Empty);
				Assert.Equal(0, db.WorkItems.Count);
				// With no work period left, the task's first work item id falls back to 0.
				Assert.Equal(0, t.firstWorkItemId);
				p.Close();
			});
		}

		[Fact]
		public void AppointmentDialogEditsAreKeptInTheWorkPeriod()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "hD-dialog.tta"));
				Task t = Sched.NewTask(p, "Review");
				WorkItem w = Sched.Schedule(p, "taskTree1", DateTime.Today.AddHours(15));
				UltraCalendarInfo info = p.Get<UltraCalendarInfo>("workItemCalendarInfo");
				w.notes = "first draft";

				// A double-click on the appointment opens the dialog; the user changes the end, the
				// subject and the description and presses OK.
				DisplayAppointmentDialogEventArgs open = new DisplayAppointmentDialogEventArgs(w.apt, true);
				// Opening the dialog copies the work period's notes into the appointment's
				// Description.
				p.Call("workItemCalendarInfo_BeforeDisplayAppointmentDialog", info, open);
				Assert.Equal("first draft", w.apt.Description);
				w.apt.EndDateTime = DateTime.Today.AddHours(16);
				w.apt.Subject = "Other";
				w.apt.Description = "read chapter 2";
				// Closing the dialog copies the end and description back into the work period but
				// sets the subject back to the task name, so a subject typed in the dialog is not
				// kept.
				p.Call("workItemCalendarInfo_AfterCloseAppointmentDialog", info, new AppointmentEventArgs(w.apt));
				Assert.Equal(new object[] { DateTime.Today.AddHours(16), "read chapter 2", "Review" }, new object[] { w.end, w.notes, w.apt.Subject });

				// A double-click on free time makes an appointment with no work period: it does not stay.
				Appointment made = info.Appointments.Add(DateTime.Today.AddHours(18), DateTime.Today.AddHours(19), "Lunch");
				p.Call("workItemCalendarInfo_BeforeDisplayAppointmentDialog", info, new DisplayAppointmentDialogEventArgs(made, false));
				p.Call("workItemCalendarInfo_AfterCloseAppointmentDialog", info, new AppointmentEventArgs(made));
				Assert.Equal(1, info.Appointments.Count);
				p.Close();
			});
		}

		[Fact]
		public void ContactAndResourceDroppedOnAppointmentJoinItsWorkPeriod()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "hD-people.tta"));
				Contact ann = Sched.NewContact(p, "Ann Lee");
				Resource van = Sched.NewResource(p, "Van");
				Sched.SelectTab(p, "mainTabControl", "Tasks");
				Task t = Sched.NewTask(p, "Move office");
				WorkItem w = Sched.Schedule(p, "taskTree1", DateTime.Today.AddHours(10));
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				UltraDayView view = p.Get<UltraDayView>("ultraDayView1");

				p.Set("selectedTree", p.Get<UltraTree>("allContactsTree"));
				// The drop point lies on the appointment, so the dropped contact joins that work
				// period instead of scheduling a new one, and the status bar names what was added.
				p.Call("ultraDayView_DragDrop", view, Sched.Drop(view, Sched.AppointmentPoint(view, w.apt), p.Get<UltraTree>("allContactsTree")));
				Assert.Equal("Ann Lee added", p.Get<UltraStatusBar>("ultraStatusBar1").Panels["Details"].Text);
				p.Set("selectedTree", p.Get<UltraTree>("resourceTree1"));
				p.Call("ultraDayView_DragDrop", view, Sched.Drop(view, Sched.AppointmentPoint(view, w.apt), p.Get<UltraTree>("resourceTree1")));
				// The work period's first contact and first resource list ids point at ListItem
				// records in tables[8], whose refID is the contact's or resource's id.
				Assert.Equal(ann.ID, ((ListItem)db.tables[8][w.firstContactListId]).refID);
				Assert.Equal(van.ID, ((ListItem)db.tables[8][w.firstResourceListId]).refID);

				// The WorkItem menu takes them off again, each picked in the chooser.
				Program.Answer<ChooseTaskDetailsForm>(d => { d.tree.ActiveNode = d.tree.Nodes[0]; d.AcceptButton.PerformClick(); });
				Sched.AppointmentMenu(p, w.apt, "Remove contact from work period");
				Program.Answer<ChooseTaskDetailsForm>(d => { d.tree.ActiveNode = d.tree.Nodes[0]; d.AcceptButton.PerformClick(); });
				Sched.AppointmentMenu(p, w.apt, "Remove resource from work period");
				// With the only contact and resource taken off, both list heads go back to 0.
				Assert.Equal(new[] { 0, 0 }, new[] { w.firstContactListId, w.firstResourceListId });
				p.Close();
			});
		}

		[Fact]
		public void CalendarViewsStayInStepAndShowTheChosenDayAndOwner()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "hD-views.tta"));
				Contact ann = Sched.NewContact(p, "Ann Lee");
				Resource van = Sched.NewResource(p, "Van");
				// The resource tree's AfterSelect is raised by hand for the selection NewResource
				// made, as a user's click would raise it.
				p.Call("resourceTree1_AfterSelect", p.Get<UltraTree>("resourceTree1"), new SelectEventArgs(p.Get<UltraTree>("resourceTree1").SelectedNodes));
				Sched.SelectTab(p, "mainTabControl", "Tasks");
				Task a = Sched.NewTask(p, "Alpha");
				WorkItem wa = Sched.Schedule(p, "taskTree1", DateTime.Today.AddHours(9));
				Task b = Sched.NewTask(p, "Beta");
				WorkItem wb = Sched.Schedule(p, "taskTree1", DateTime.Today.AddHours(10));
				UltraDayView view = p.Get<UltraDayView>("ultraDayView1");
				// The contact and the resource are dropped only on Beta's period, so the owner
				// filters below can tell the two periods apart.
				foreach (string tree in new[] { "allContactsTree", "resourceTree1" })
				{
					p.Set("selectedTree", p.Get<UltraTree>(tree));
					p.Call("ultraDayView_DragDrop", view, Sched.Drop(view, Sched.AppointmentPoint(view, wb.apt), p.Get<UltraTree>(tree)));
				}
				UltraCalendarInfo info = p.Get<UltraCalendarInfo>("workItemCalendarInfo");

				// Picking a view on any one of these three tab controls must switch all three to
				// the same key.
				string[] tabs = { "scheduleTabControl", "ultraTabControl3", "ultraTabControl5" };
				foreach (string[] pick in new[] { new[] { "scheduleTabControl", "Week" }, new[] { "ultraTabControl5", "Month" }, new[] { "ultraTabControl3", "Day" } })
				{
					Sched.SelectTab(p, pick[0], pick[1]);
					foreach (string tab in tabs)
						Assert.Equal(pick[1], p.Get<UltraTabControl>(tab).SelectedTab.Key);
				}

				// Three days ahead before the 20th and three back from it on, so the day always
				// falls in the current month; on the 25th it is the 22nd.
				DateTime day = DateTime.Today.AddDays(DateTime.Today.Day < 20 ? 3 : -3);
				Sched.PickDay(p, "scheduleMonthSelect", day);
				Assert.Equal(new[] { day, day }, new[] { p.Get<DateTime>("selectedDay"), info.ActiveDay.Date });
				p.Tool("Today");
				Assert.Equal(new[] { DateTime.Today, DateTime.Today }, new[] { p.Get<DateTime>("selectedDay"), info.ActiveDay.Date });

				Func<int[]> shown = () =>
				{
					System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
					foreach (Appointment apt in info.Appointments)
						ids.Add((int)apt.Tag);
					ids.Sort();
					return ids.ToArray();
				};
				p.Set("selectedTaskId", a.ID);
				// Each Only tool toggles: the first click shows just the chosen owner's periods,
				// and a second click shows all periods again.
				p.Tool("Task Only");
				Assert.Equal(new[] { wa.workitemId }, shown());
				p.Tool("Task Only");
				Assert.Equal(new[] { wa.workitemId, wb.workitemId }, shown());
				foreach (string only in new[] { "Contact Only", "Resource Only" })
				{
					p.Tool(only);
					Assert.Equal(new[] { wb.workitemId }, shown());
					p.Tool(only);
					Assert.Equal(new[] { wa.workitemId, wb.workitemId }, shown());
				}
				p.Close();
			});
		}
	}
}
