using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	public class TodoDiaryTests
	{
		/// <summary>Drags the selected nodes of a tree onto a node of a to-do tree: on it, or above/below it (-1/+1).</summary>
		static void DropOnTodo(Program p, string todoTree, UltraTreeNode node, int where, string from)
		{
			UltraTree tree = p.Get<UltraTree>(todoTree);
			Rectangle b = node.Bounds;
			// The point is 5 pixels in from the left. Its height is 1 pixel under the top for
			// above, 2 pixels over the bottom for below, or the middle for on. Bounds with top 100
			// and height 20 give y = 101, 118 or 110.
			Point at = new Point(b.Left + 5, where < 0 ? b.Top + 1 : where > 0 ? b.Bottom - 2 : b.Top + b.Height / 2);
			// The drag handlers take the source tree from selectedTree, so it is set before both
			// calls.
			p.Set("selectedTree", p.Get<UltraTree>(from));
			p.Call("todoTree_DragOver", tree, Sched.Drop(tree, at, p.Get<UltraTree>(from)));
			p.Call("todoTree_DragDrop", tree, Sched.Drop(tree, at, p.Get<UltraTree>(from)));
		}

		/// <summary>
		/// The root nodes of the to-do tree are day headers whose Tag holds the date. A day that
		/// the current view does not show throws an exception.
		/// </summary>
		static UltraTreeNode DayNode(Program p, DateTime day)
		{
			TreeNodesCollection nodes = p.Get<UltraTree>("todoTree1").Nodes;
			for (int i = 0; i < nodes.Count; i++)
				if ((DateTime)nodes[i].Tag == day)
					return nodes[i];
			throw new Exception("no header for " + day);
		}

		/// <summary>The tasks of a day's to-do list, in its order.</summary>
		static string[] TodosOf(Program p, DateTime day)
		{
			TaskDatabase db = p.Get<TaskDatabase>("taskdb");
			List<string> names = new List<string>();
			// A day with no list gives an empty array. Items are followed through nextTodoItemId
			// until a lookup gives null, and each name is the desc of its task in tables[0].
			TodoList list = (TodoList)db.TodoLists[day];
			TodoItem item = list == null ? null : (TodoItem)db.TodoItems[list.firstTodoItemId];
			for (; item != null; item = (TodoItem)db.TodoItems[item.nextTodoItemId])
				names.Add(((Task)db.tables[0][item.taskId]).desc);
			return names.ToArray();
		}

		static void Select(Program p, string tree, string key)
		{
			p.Get<UltraTree>(tree).GetNodeByKey(key).Selected = true;
		}

		[Fact]
		public void TasksDroppedOnTodoListAreReorderedTickedAndDeleted()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "hD-todo.tta"));
				Task[] tasks = { Sched.NewTask(p, "Alpha"), Sched.NewTask(p, "Beta"), Sched.NewTask(p, "Gamma") };
				Sched.SelectTab(p, "overviewWorkTabControl", "Todo");
				Sched.SelectTab(p, "todoTabControl", "Month");
				// other is the previous day, or the next day when today is the first of the month,
				// so both days stay in the same month view.
				DateTime day = DateTime.Today, other = day.AddDays(day.Day > 1 ? -1 : 1);
				foreach (Task t in tasks)
				{
					Select(p, "taskTree1", t.ID.ToString());
					DropOnTodo(p, "todoTree1", DayNode(p, day), 0, "taskTree1");
				}
				// This repeats the drop of the last selected task, Gamma. The list still has three
				// items, so a task already on a day is not added again.
				DropOnTodo(p, "todoTree1", DayNode(p, day), 0, "taskTree1");
				Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, TodosOf(p, day));
				Assert.Equal(3, DayNode(p, day).Nodes.Count);
				UltraCalendarLook look = p.Get<UltraCalendarLook>("ultraCalendarLook1");
				// A day that has to-dos is shown underlined in the calendar look.
				Assert.Equal(DefaultableBoolean.True, look.GetDayLook(day, true).Appearance.FontData.Underline);
				Select(p, "taskTree1", tasks[0].ID.ToString());
				DropOnTodo(p, "todoTree1", DayNode(p, other), 0, "taskTree1");

				// Gamma dragged above Alpha; Beta dropped beside itself; Gamma then below Alpha of the other day.
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				p.Call("todoTree_MouseDown", p.Get<UltraTree>("todoTree1"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				// Nodes[2] is Gamma; it is dropped just above the first item.
				Select(p, "todoTree1", DayNode(p, day).Nodes[2].Key);
				DropOnTodo(p, "todoTree1", DayNode(p, day).Nodes[0], -1, "todoTree1");
				Assert.Equal(new[] { "Gamma", "Alpha", "Beta" }, TodosOf(p, day));
				// Beta, now last, is dropped just below itself, and the order stays the same.
				Select(p, "todoTree1", DayNode(p, day).Nodes[2].Key);
				DropOnTodo(p, "todoTree1", DayNode(p, day).Nodes[2], 1, "todoTree1");
				Assert.Equal(new[] { "Gamma", "Alpha", "Beta" }, TodosOf(p, day));
				// The item is captured before the move so that its date can be checked after it
				// moves to the other day.
				TodoItem gamma = (TodoItem)db.TodoItems[Convert.ToInt32(DayNode(p, day).Nodes[0].Key)];
				Select(p, "todoTree1", DayNode(p, day).Nodes[0].Key);
				DropOnTodo(p, "todoTree1", DayNode(p, other).Nodes[0], 1, "todoTree1");
				Assert.Equal(new[] { "Alpha", "Gamma" }, TodosOf(p, other));
				Assert.Equal(other, gamma.date);

				// The other day's Alpha onto the empty third day's header, then Gamma, its last to-do,
				// below it: the underlines follow the to-dos.
				DateTime third = day.AddDays(day.Day > 2 ? -2 : 2);
				Select(p, "todoTree1", DayNode(p, other).Nodes[0].Key);
				DropOnTodo(p, "todoTree1", DayNode(p, third), 0, "todoTree1");
				Select(p, "todoTree1", DayNode(p, other).Nodes[0].Key);
				// Once Alpha has moved, Gamma is the other day's first node, and it goes below
				// Alpha on the third day.
				DropOnTodo(p, "todoTree1", DayNode(p, third).Nodes[0], 1, "todoTree1");
				Assert.Equal(new[] { "Alpha", "Gamma" }, TodosOf(p, third));
				Assert.Equal(DefaultableBoolean.True, look.GetDayLook(third, true).Appearance.FontData.Underline);
				// Its last to-do has gone, so the other day loses its underline.
				Assert.Equal(DefaultableBoolean.False, look.GetDayLook(other, true).Appearance.FontData.Underline);

				// The day's Alpha onto the third day's header, which has an Alpha: it stays. In the
				// day view, Beta dropped on the empty area below the list goes to the end of its day.
				Select(p, "todoTree1", DayNode(p, day).Nodes[0].Key);
				DropOnTodo(p, "todoTree1", DayNode(p, third), 0, "todoTree1");
				Assert.Equal(new[] { "Alpha", "Beta" }, TodosOf(p, day));
				Assert.Equal(new[] { "Alpha", "Gamma" }, TodosOf(p, third));
				// The Day view shows selectedDay, so it is set before the tab is switched.
				p.Set("selectedDay", day);
				Sched.SelectTab(p, "todoTabControl", "Day");
				UltraTree list = p.Get<UltraTree>("todoTree1");
				Select(p, "todoTree1", DayNode(p, day).Nodes[1].Key);
				// A point 5 pixels above the bottom of the client area is below the last item.
				// Beta is already last, so the order stays the same.
				Point below = new Point(5, list.ClientSize.Height - 5);
				p.Call("todoTree_DragOver", list, Sched.Drop(list, below, list));
				p.Call("todoTree_DragDrop", list, Sched.Drop(list, below, list));
				Assert.Equal(new[] { "Alpha", "Beta" }, TodosOf(p, day));

				// Alpha ticked done; Beta deleted with the Delete key, which is saved.
				UltraTreeNode alpha = DayNode(p, day).Nodes[0];
				alpha.CheckedState = CheckState.Checked;
				Assert.True(((TodoItem)db.TodoItems[Convert.ToInt32(alpha.Key)]).complete);
				p.Call("Save");
				// NeedToSave is cleared after this save. Beta can then be missing from the
				// reopened file only if the deletion itself saved.
				p.Set("NeedToSave", false);
				UltraTreeNode doomed = DayNode(p, day).Nodes[1];
				UltraTree todo = p.Get<UltraTree>("todoTree1");
				// The handlers are called around a manual Remove in the order the tree uses for a
				// delete. BeforeDelete must neither cancel nor show its prompt.
				BeforeNodesDeletedEventArgs delete = new BeforeNodesDeletedEventArgs(new[] { doomed });
				p.Call("todoTree_BeforeDelete", todo, delete);
				Assert.False(delete.Cancel || delete.DisplayPromptMsg);
				doomed.Remove();
				p.Call("todoTree_AfterDelete", todo, EventArgs.Empty);
				p.Close();

				// Starting again loads from the saved file, so these checks read what was written,
				// not what was in memory.
				p = Program.Start();
				Assert.Equal(new[] { "Alpha" }, TodosOf(p, day));
				Assert.Equal(new[] { "Alpha", "Gamma" }, TodosOf(p, third));
				db = p.Get<TaskDatabase>("taskdb");
				Assert.True(((TodoItem)db.TodoItems[((TodoList)db.TodoLists[day]).firstTodoItemId]).complete);
				p.Close();
			});
		}

		[Fact]
		public void TodoViewsShowDayWeekOrMonthAndUnfinishedTodosMoveToTheNewDay()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "hD-midnight.tta"));
				Task[] tasks = { Sched.NewTask(p, "Alpha"), Sched.NewTask(p, "Beta"), Sched.NewTask(p, "Gamma") };
				Sched.SelectTab(p, "overviewWorkTabControl", "Todo");
				DateTime yesterday = DateTime.Today.AddDays(-1);
				Sched.PickDay(p, "todoMonthSelect", yesterday);
				// Each view is paired with the number of day headers it should show: 1 for Day,
				// the days in yesterday's month for Month (31 for a 31-day month), and 7 for Week.
				// Both of the other tab controls must follow the chosen view.
				foreach (string[] view in new[] { new[] { "Day", "1" }, new[] { "Month", DateTime.DaysInMonth(yesterday.Year, yesterday.Month).ToString() }, new[] { "Week", "7" } })
				{
					Sched.SelectTab(p, "todoTabControl", view[0]);
					Assert.Equal(view[1], p.Get<UltraTree>("todoTree1").Nodes.Count.ToString());
					Assert.Equal(view[0], p.Get<UltraTabControl>("todoTabControl2").SelectedTab.Key);
					Assert.Equal(view[0], p.Get<UltraTabControl>("todoTabControl3").SelectedTab.Key);
				}
				foreach (Task t in tasks)
				{
					Select(p, "taskTree1", t.ID.ToString());
					DropOnTodo(p, "todoTree1", DayNode(p, yesterday), 0, "taskTree1");
				}
				// Beta, the second item, is ticked done, so only Alpha and Gamma are unfinished.
				DayNode(p, yesterday).Nodes[1].CheckedState = CheckState.Checked;

				// The first tick of the timer after midnight.
				p.Set("lastTimerRunTime", yesterday.AddHours(23.99));
				p.Call("mainTimer_Elapsed", null, null);
				// The finished item stays on yesterday's list, and the unfinished items move to
				// today in their order.
				Assert.Equal(new[] { "Beta" }, TodosOf(p, yesterday));
				Assert.Equal(new[] { "Alpha", "Gamma" }, TodosOf(p, DateTime.Today));
				p.Close();
			});
		}

		[Fact]
		public void DiaryNoteIsKeptForItsDayMarkedAndCleared()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "hD-diary.tta"));
				Task t = Sched.NewTask(p, "Alpha");
				Sched.SelectTab(p, "overviewWorkTabControl", "Todo");
				DateTime day = DateTime.Today;
				// The drop gives the day a to-do, so its underline can be checked once the note is
				// cleared.
				DropOnTodo(p, "todoTree1", DayNode(p, day), 0, "taskTree1");
				Sched.SelectTab(p, "overviewWorkTabControl", "Diary");
				UltraTextEditor editor = p.Get<UltraTextEditor>("diaryTextEditor");
				editor.Text = "Met Ann about the report";
				// The note is stored when the editor loses focus, so the Leave handler is called
				// directly.
				p.Call("diaryTextEditor_Leave", editor, EventArgs.Empty);
				DayLook look = p.Get<UltraCalendarLook>("ultraCalendarLook1").GetDayLook(day, true);
				// A day with a diary note is shown green and italic.
				Assert.Equal(Color.Green, look.Appearance.ForeColor);
				Assert.Equal(DefaultableBoolean.True, look.Appearance.FontData.Italic);

				// other is two days ahead, or two days back from the 20th on, so it stays in the
				// same month.
				DateTime other = day.AddDays(day.Day < 20 ? 2 : -2);
				Sched.PickDay(p, "diaryMonthSelect", other);
				Assert.Equal("", editor.Text);
				Sched.PickDay(p, "diaryMonthSelect", day);
				Assert.Equal("Met Ann about the report", editor.Text);

				editor.Text = "";
				p.Call("diaryTextEditor_Leave", editor, EventArgs.Empty);
				// Clearing the text keeps the day's record but leaves its note empty; the green
				// and italic marks go.
				Assert.Equal("", ((DailyNote)p.Get<TaskDatabase>("taskdb").DailyNotes[day]).note);
				Assert.NotEqual(Color.Green, look.Appearance.ForeColor);
				Assert.NotEqual(DefaultableBoolean.True, look.Appearance.FontData.Italic);
				// The day keeps its to-do mark.
				Assert.Equal(DefaultableBoolean.True, look.Appearance.FontData.Underline);
				p.Close();
			});
		}

		[Fact]
		public void TasksDroppedOnADayOfTheTodoMonthPickerGoOnThatDaysList()
		{
			Program.Run(() =>
			{
				Program p = Sched.Start(Path.Combine(Path.GetTempPath(), "todo-picker.tta"));
				Task alpha = Sched.NewTask(p, "Alpha"), beta = Sched.NewTask(p, "Beta");
				UltraMonthViewMulti picker = p.Get<UltraMonthViewMulti>("todoMonthSelect");
				// The target day is three days ahead, or three days back from the 20th on, so it
				// stays in the current month.
				DateTime day = DateTime.Today.AddDays(DateTime.Today.Day < 20 ? 3 : -3);
				Point at = Point.Empty;
				// The picker is scanned pixel by pixel for the first point whose day is the target
				// day. at stays empty if no such point is found.
				for (int x = 0; x < picker.Width && at.IsEmpty; x++)
					for (int y = 0; y < picker.Height && at.IsEmpty; y++)
						if (picker.GetDayFromPoint(x, y) != null && picker.GetDayFromPoint(x, y).Date == day)
							at = new Point(x, y);
				// OnDragOver and OnDragDrop are protected members of Control, so they are invoked
				// through reflection to raise the picker's own drag events.
				System.Reflection.MethodInfo dragOver = typeof(Control).GetMethod("OnDragOver", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				System.Reflection.MethodInfo dragDrop = typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				p.Set("selectedTree", p.Get<UltraTree>("taskTree1"));

				// the picker takes the drag; the drop puts the task on that day's list, once
				foreach (Task t in new[] { alpha, beta, beta })
				{
					Select(p, "taskTree1", t.ID.ToString());
					DragEventArgs drag = Sched.Drop(picker, at, p.Get<UltraTree>("taskTree1"));
					dragOver.Invoke(picker, new object[] { drag });
					Assert.Equal(DragDropEffects.Move, drag.Effect);
					dragDrop.Invoke(picker, new object[] { drag });
				}
				Assert.Equal(new[] { "Alpha", "Beta" }, TodosOf(p, day));
				// A drop on the picker marks the file as needing to be saved.
				Assert.True(p.Get<bool>("NeedToSave"));
				p.Close();
			});
		}
	}
}
