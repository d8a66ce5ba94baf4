/*
 * Builds a fixed work log through the UI and checks how its log trees list it. LogData creates
 * tasks, work periods, done to-dos, a contact and a resource on chosen days. Outline then turns
 * any tree into a key string such as "T1[W3 Z4]", and Day builds the key of a date node. The tests
 * compare these outlines for each period tab of the task, date, contact and resource logs, then
 * follow the log tree's menu into the schedule and task details.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	/// <summary>
	/// A log to read: Alpha with sub-task Beta, and Gamma. On a Wednesday D some 40 days back: Alpha
	/// 9:00 and Beta 10:00, with done to-dos of Alpha and Beta; on D+1 Beta 10:00 and a done
	/// to-do; tomorrow Gamma 11:00; Gamma completed now. Ann is on Beta's period of D, the
	/// resource Van on Beta's period of D+1.
	/// </summary>
	class LogData
	{
		/// <summary>
		/// P is the running program; D is the Wednesday the log's oldest entries fall on.
		/// </summary>
		public Program P;
		public DateTime D;
		public Task Alpha, Beta, Gamma;
		public WorkItem W1, W2, W3, W4;
		/// <summary>
		/// Ids of the done to-dos: Alpha on D, Beta on D, Beta on D+1.
		/// </summary>
		public int ZaD, ZbD, ZbD1;
		public Contact Ann;
		public Resource Van;

		public LogData(string file)
		{
			P = Sched.Start(Path.Combine(Path.GetTempPath(), file));
			D = DateTime.Today.AddDays(-40);
			// Moves D to the Wednesday of its Sunday-based week: DayOfWeek 6 (Saturday) adds -3, 0
			// (Sunday) adds 3.
			D = D.AddDays(3 - (int)D.DayOfWeek);
			// Past the 27th, D steps back a week so D+1 is at most the 28th and in the same month,
			// which the Month tab expects.
			if (D.Day > 27)
				D = D.AddDays(-7);
			Ann = Sched.NewContact(P, "Ann Lee");
			Van = Sched.NewResource(P, "Van");
			Sched.SelectTab(P, "mainTabControl", "Tasks");
			Alpha = Sched.NewTask(P, "Alpha");
			P.Tool("AddNewSubTask");
			TaskDatabase db = P.Get<TaskDatabase>("taskdb");
			// The sub-task just added has the highest id in tables[0].
			Beta = (Task)db.tables[0][db.MaxId[0]];
			Sched.Rename(P, "taskTree1", "taskTree1_AfterNodeChanged", Beta.ID.ToString(), "Beta");
			Gamma = Sched.NewTask(P, "Gamma");

			W1 = On(Alpha, D.AddHours(9));
			W2 = On(Beta, D.AddHours(10));
			W3 = On(Beta, D.AddDays(1).AddHours(10));
			W4 = On(Gamma, DateTime.Today.AddDays(1).AddHours(11));
			// The first node of the contact tree is dropped on W2's appointment, and the resource
			// tree's on W3's.
			Put("allContactsTree", W2);
			Put("resourceTree1", W3);

			Sched.SelectTab(P, "overviewWorkTabControl", "Todo");
			Sched.SelectTab(P, "todoTabControl", "Week");
			P.Set("selectedDay", D);
			P.Call("ShowSelectedDaySchedule");
			ZaD = Todo(Alpha, D);
			ZbD = Todo(Beta, D);
			ZbD1 = Todo(Beta, D.AddDays(1));
			// Ticking Gamma's node completes it today, so it shows under today's node in the date
			// log.
			P.Get<UltraTree>("taskTree1").GetNodeByKey(Gamma.ID.ToString()).CheckedState = CheckState.Checked;
			P.Set("selectedTaskId", 0);
		}

		WorkItem On(Task t, DateTime at)
		{
			// The task is selected and its day shown before Sched.Schedule creates the period at
			// the given time.
			P.Get<UltraTree>("taskTree1").GetNodeByKey(t.ID.ToString()).Selected = true;
			P.Set("selectedDay", at.Date);
			P.Call("ShowSelectedDaySchedule");
			return Sched.Schedule(P, "taskTree1", at);
		}

		void Put(string tree, WorkItem w)
		{
			UltraDayView view = P.Get<UltraDayView>("ultraDayView1");
			P.Set("selectedDay", w.start.Date);
			P.Call("ShowSelectedDaySchedule");
			P.Get<UltraTree>(tree).Nodes[0].Selected = true;
			P.Set("selectedTree", P.Get<UltraTree>(tree));
			// The drop lands on the appointment's point, with the tree passed as the drag source.
			P.Call("ultraDayView_DragDrop", view, Sched.Drop(view, Sched.AppointmentPoint(view, w.apt), P.Get<UltraTree>(tree)));
		}

		/// <summary>Drops the task on the day in the to-do list and ticks the to-do done.</summary>
		int Todo(Task t, DateTime day)
		{
			UltraTree todo = P.Get<UltraTree>("todoTree1");
			UltraTreeNode header = null;
			// Takes the last header whose Tag equals the day; with none, header stays null and
			// Bounds throws.
			for (int i = 0; i < todo.Nodes.Count; i++)
				if ((DateTime)todo.Nodes[i].Tag == day)
					header = todo.Nodes[i];
			Rectangle b = header.Bounds;
			// A point 5 px inside the header's left edge, halfway down.
			Point at = new Point(b.Left + 5, b.Top + b.Height / 2);
			P.Get<UltraTree>("taskTree1").GetNodeByKey(t.ID.ToString()).Selected = true;
			P.Set("selectedTree", P.Get<UltraTree>("taskTree1"));
			// DragOver runs before DragDrop with the same drop arguments, as a real drag would.
			P.Call("todoTree_DragOver", todo, Sched.Drop(todo, at, P.Get<UltraTree>("taskTree1")));
			P.Call("todoTree_DragDrop", todo, Sched.Drop(todo, at, P.Get<UltraTree>("taskTree1")));
			TaskDatabase db = P.Get<TaskDatabase>("taskdb");
			// The new to-do has the highest to-do id; checking its node marks it done.
			todo.GetNodeByKey(db.MaxTodoItemId.ToString()).CheckedState = CheckState.Checked;
			return db.MaxTodoItemId;
		}

		/// <summary>The keys of a log tree, children in brackets.</summary>
		public static string Outline(TreeNodesCollection nodes)
		{
			StringBuilder s = new StringBuilder();
			for (int i = 0; i < nodes.Count; i++)
			{
				if (i > 0)
					s.Append(' ');
				s.Append(nodes[i].Key);
				if (nodes[i].Nodes.Count > 0)
					s.Append('[').Append(Outline(nodes[i].Nodes)).Append(']');
			}
			return s.ToString();
		}

		public string Day(DateTime d)
		{
			// The invariant culture keeps date keys month-first under any user culture, such as
			// the en-GB used below.
			return "D" + d.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public class WorkLogTests
	{
		[Fact]
		public void TaskLogAndDayLogListEachPeriodOnceForDayWeekMonthFuturePastAndAll()
		{
			Program.Run(() =>
			{
				LogData l = new LogData("hD-log.tta");
				Program p = l.P;
				string beta = "T" + l.Beta.ID + "[W" + l.W2.workitemId + " Z" + l.ZbD + "]";
				string betaAll = "T" + l.Beta.ID + "[W" + l.W2.workitemId + " W" + l.W3.workitemId + " Z" + l.ZbD + " Z" + l.ZbD1 + "]";
				// Alpha's bracket is left open because Beta is its child; the expected strings
				// close it after Beta.
				string alpha = "T" + l.Alpha.ID + "[W" + l.W1.workitemId + " Z" + l.ZaD + " ";
				string gamma = "T" + l.Gamma.ID;
				string w4 = "W" + l.W4.workitemId;
				string dayD = l.Day(l.D) + "[W" + l.W1.workitemId + " W" + l.W2.workitemId + " Z" + l.ZaD + " Z" + l.ZbD + "]";
				string dayD1 = l.Day(l.D.AddDays(1)) + "[W" + l.W3.workitemId + " Z" + l.ZbD1 + "]";
				// Gamma shows under today only as the completed task, with no period under it.
				string today = l.Day(DateTime.Today) + "[" + gamma + "]";
				string tomorrow = l.Day(DateTime.Today.AddDays(1)) + "[" + w4 + "]";
				string[][] expected =
				{
					new[] { "Day", alpha + beta + "]", dayD },
					new[] { "Week", alpha + betaAll + "]", dayD + " " + dayD1 },
					new[] { "Month", alpha + betaAll + "]", dayD + " " + dayD1 },
					new[] { "Future", gamma + "[" + w4 + "]", tomorrow },
					new[] { "Past", alpha + betaAll + "] " + gamma, dayD + " " + dayD1 + " " + today },
					new[] { "All", alpha + betaAll + "] " + gamma + "[" + w4 + "]", dayD + " " + dayD1 + " " + today + " " + tomorrow },
				};
				p.Set("selectedDay", l.D);
				foreach (string[] period in expected)
				{
					Sched.SelectTab(p, "overviewWorkTabControl", "List by Task");
					Sched.SelectTab(p, "overviewWorkListTabControl", period[0]);
					Assert.Equal(period[1], LogData.Outline(p.Get<UltraTree>("workTree1").Nodes));
					Sched.SelectTab(p, "overviewWorkTabControl", "List by Date");
					Sched.SelectTab(p, "overviewWorkListByDateTabControl", period[0]);
					Assert.Equal(period[2], LogData.Outline(p.Get<UltraTree>("workTree2").Nodes));
					if (period[0] == "Day")
					{
						// The task node's text gives a total with its parts: 0:30:00 + 0:30:00
						// makes 1:00:00.
						Assert.Equal("Alpha (1:00:00 = 0:30:00 + 0:30:00)", p.Get<UltraTree>("workTree1").Nodes[0].Text);
						// Substring(1) drops the "D" of the key, leaving just the date.
						Assert.Equal(l.Day(l.D).Substring(1) + " (1:00:00)", p.Get<UltraTree>("workTree2").Nodes[0].Text);
					}
				}
				p.Close();
			});
		}

		[Fact]
		public void ContactAndResourceLogsListTheirOwnPeriods()
		{
			Program.Run(() =>
			{
				LogData l = new LogData("hD-peoplelog.tta");
				Program p = l.P;
				string[] logs = { "contactsTaskLogTree", "contactsDayLogTree", "resourcesTaskLogTree", "resourcesDayLogTree" };
				string w2 = "W" + l.W2.workitemId, w3 = "W" + l.W3.workitemId;
				string[] all = { "T" + l.Alpha.ID + "[T" + l.Beta.ID + "[" + w2 + "]]", l.Day(l.D) + "[" + w2 + "]",
					"T" + l.Alpha.ID + "[T" + l.Beta.ID + "[" + w3 + "]]", l.Day(l.D.AddDays(1)) + "[" + w3 + "]" };
				// The selected day is D+1, so on the Day tab the contact logs, whose period W2 is
				// on D, are empty, while the resource logs show W3.
				p.Set("selectedDay", l.D.AddDays(1));
				Sched.SelectTab(p, "mainTabControl", "Contacts");
				p.Set("selectedAllContactId", l.Ann.ID);
				p.Set("selectedResourceId", l.Van.ID);
				foreach (string period in new[] { "All", "Day" })
					for (int i = 0; i < logs.Length; i++)
					{
						// Resources tabs live on another main tab; after the last resource log the
						// Contacts tab is selected again for the next period.
						if (i == 2)
							Sched.SelectTab(p, "mainTabControl", "Resources");
						Sched.SelectTab(p, i < 2 ? "allContactDetailsTabControl" : "resourceDetailsTabControl", i % 2 == 0 ? "Task Log" : "Day Log");
						Sched.SelectTab(p, new[] { "contactsTaskLogTabControl", "contactsDayLogTabControl", "resourcesTaskLogTabControl", "resourcesDayLogTabControl" }[i], period);
						Assert.Equal(period == "All" || i > 1 ? all[i] : "", LogData.Outline(p.Get<UltraTree>(logs[i]).Nodes));
						if (i == 3)
							Sched.SelectTab(p, "mainTabControl", "Contacts");
					}

				// Ann and Van on Alpha and Beta themselves: the day logs show each done to-do once,
				// Beta's of D too, which follows Alpha's in that day's list.
				foreach (Task t in new[] { l.Alpha, l.Beta })
				{
					// With Ann and Van on the tasks themselves, their day logs also take in W1 and
					// the done to-dos.
					p.Call("AddContactToTask", t, l.Ann.ID);
					p.Call("AddResourceToTask", t, l.Van.ID);
				}
				string days = l.Day(l.D) + "[W" + l.W1.workitemId + " " + w2 + " Z" + l.ZaD + " Z" + l.ZbD + "] " + l.Day(l.D.AddDays(1)) + "[" + w3 + " Z" + l.ZbD1 + "]";
				Sched.SelectTab(p, "contactsDayLogTabControl", "All");
				Assert.Equal(days, LogData.Outline(p.Get<UltraTree>("contactsDayLogTree").Nodes));
				Sched.SelectTab(p, "mainTabControl", "Resources");
				Sched.SelectTab(p, "resourcesDayLogTabControl", "Week");
				Sched.SelectTab(p, "resourcesDayLogTabControl", "All");
				Assert.Equal(days, LogData.Outline(p.Get<UltraTree>("resourcesDayLogTree").Nodes));
				p.Close();
			});
		}

		/// <summary>A right-click on a node of a log tree, which opens its menu.</summary>
		static void RightClick(Program p, string tree, string key)
		{
			UltraTree t = p.Get<UltraTree>(tree);
			UltraTreeNode node = t.GetNodeByKey(key);
			// Ancestors are expanded so the node is laid out and its Bounds is usable.
			for (UltraTreeNode n = node.Parent; n != null; n = n.Parent)
				n.Expanded = true;
			Application.DoEvents();
			Rectangle b = node.Bounds;
			// The right-click lands 5 px inside the node's left edge, halfway down.
			p.Call("workLogTree_MouseDown", t, new MouseEventArgs(MouseButtons.Right, 1, b.Left + 5, b.Top + b.Height / 2, 0));
		}

		[Fact]
		public void LogMenuGoesToTaskDetailsWorkPeriodAndDayInSchedule()
		{
			Program.Run(() =>
			{
				// A user whose dates read day first: the day nodes keep their order and their day.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
				LogData l = new LogData("hD-goto.tta");
				Program p = l.P;
				UltraCalendarInfo info = p.Get<UltraCalendarInfo>("workItemCalendarInfo");
				Sched.SelectTab(p, "overviewWorkTabControl", "List by Task");
				Sched.SelectTab(p, "overviewWorkListTabControl", "All");

				RightClick(p, "workTree1", "W" + l.W1.workitemId);
				p.Tool("Go to Work Period in Schedule");
				Assert.Equal("Schedule", p.Get<UltraTabControl>("overviewWorkTabControl").SelectedTab.Key);
				Assert.Equal("Day", p.Get<UltraTabControl>("scheduleTabControl").SelectedTab.Key);
				// Both the program's selected day and the calendar's active day must be D.
				Assert.Equal(new[] { l.D, l.D }, new[] { p.Get<DateTime>("selectedDay"), info.ActiveDay.Date });
				Assert.Same(l.W1.apt, info.SelectedAppointments[0]);

				Sched.SelectTab(p, "overviewWorkTabControl", "List by Date");
				Sched.SelectTab(p, "overviewWorkListByDateTabControl", "All");
				// D's node comes first, ahead of D+1.
				Assert.Equal(l.Day(l.D), p.Get<UltraTree>("workTree2").Nodes[0].Key);
				RightClick(p, "workTree2", l.Day(l.D.AddDays(1)));
				p.Tool("Go to Selected Day in Schedule");
				Assert.Equal("Schedule", p.Get<UltraTabControl>("overviewWorkTabControl").SelectedTab.Key);
				Assert.Equal(new[] { l.D.AddDays(1), l.D.AddDays(1) }, new[] { p.Get<DateTime>("selectedDay"), info.ActiveDay.Date });

				Sched.SelectTab(p, "overviewWorkTabControl", "List by Task");
				// Right-clicking Beta's done to-do of D leads to Beta's details, so Beta's node is
				// selected.
				RightClick(p, "workTree1", "Z" + l.ZbD);
				p.Tool("Go to associated task details");
				Assert.Equal("Task Details", p.Get<UltraTabControl>("overviewWorkTabControl").SelectedTab.Key);
				Assert.Equal(l.Beta.ID.ToString(), p.Get<UltraTree>("taskTree1").SelectedNodes[0].Key);
				p.Close();
			});
		}
	}
}
