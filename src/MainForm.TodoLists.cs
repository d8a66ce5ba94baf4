/*
 * Handles mouse and check events for the task tree and the three daily to-do trees, keeping task
 * and to-do completion, node appearance, context-menu tool states and the status bar in step with
 * taskdb. Records are linked by ids: children through subID then nextID, ancestors through
 * parentID, work items through firstWorkItemId and nextWorkItemId, and to-do items through
 * firstTodoItemId and nextTodoItemId. Each walk stops when a lookup yields null. The donotfire
 * flag is raised while code sets a node's CheckedState, so the AfterCheck handlers ignore those
 * changes. After a check changes completion, the handler repaints the affected subtree, refreshes
 * the open work or to-do view and saves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Outlook = Microsoft.Office.Interop.Outlook;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Marks taskTree1 as the active selection. A right-click on a node sets up the "Tasks"
		/// menu from the task's running state and the anchor task. A click on empty space clears
		/// the selection and shows either the root-level menu or an unfiltered work log.
		/// </summary>
		private void taskTree1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UltraTreeNode node = this.taskTree1.GetNodeFromPoint(e.X, e.Y);

			this.selectedTree = this.taskTree1;
			this.dayviewselected = false;
			this.selectedTabControl = this.overviewTaskTabControl;

			if (node != null)
			{
				node.Selected = true;

				if (e.Button == MouseButtons.Right)
				{
					this.ultraToolbarsManager1.SetContextMenuUltra(this.taskTree1, "Tasks");
					// The node key is the task id, so a non-numeric key makes Convert.ToInt32
					// throw.
					Task task = (Task)taskdb.tables[TASK][Convert.ToInt32(node.Key)];
					if (task != null)
					{
						// Start and Stop are offered one at a time, by running state, and both
						// also need okayToRun.
						if (task.running)
						{
							ultraToolbarsManager1.Tools["Start a new work period"].SharedProps.Enabled = false;
							ultraToolbarsManager1.Tools["Stop this work period"].SharedProps.Enabled = this.okayToRun;
						}
						else
						{
							ultraToolbarsManager1.Tools["Start a new work period"].SharedProps.Enabled = this.okayToRun;
							ultraToolbarsManager1.Tools["Stop this work period"].SharedProps.Enabled = false;
						}
					
						// The caption is reset on each click because the same tool may have been
						// relabelled "Un-Mark" for an earlier task.
						ultraToolbarsManager1.Tools["Mark Anchor Task"].SharedProps.Caption = "Mark Anchor Task";
						ultraToolbarsManager1.Tools["Mark Anchor Task"].SharedProps.Enabled = this.okayToRun;
						ultraToolbarsManager1.Tools["Absorb into Anchor Task"].SharedProps.Enabled = false;
						// An anchorTaskId of zero or less means no anchor is marked, so Absorb
						// stays disabled.
						if (this.anchorTaskId > 0)
						{
							if (this.anchorTaskId == task.ID)
							{
								ultraToolbarsManager1.Tools["Mark Anchor Task"].SharedProps.Caption = "Un-Mark Anchor Task";
							}
							else
							{
								Task anchorTask = (Task)taskdb.tables[TASK][this.anchorTaskId];

								// Absorb is blocked only when both tasks are running; for example,
								// a stopped task with a running anchor enables it.
								if (!task.running || !anchorTask.running)
									ultraToolbarsManager1.Tools["Absorb into Anchor Task"].SharedProps.Enabled = this.okayToRun;
							}
						}
						ultraToolbarsManager1.Tools["Sync with Outlook"].SharedProps.Enabled = this.okayToRun && this.outlookPresent;
					}
				}
			}
			else
			{
				this.taskTree1.SelectedNodes.Clear();

				ultraStatusBar1.Panels["Details"].Text = "";

				if (e.Button == MouseButtons.Right)
				{
					// The unselected-task tools act on the root level, not on the last selected task.
					this.selectedTaskId = 0;
					this.ultraToolbarsManager1.SetContextMenuUltra(this.taskTree1, "PopupMenuTool2");
				}
				else
				{
					// A left-click on empty space leaves no task selected. The details panel is
					// disabled, its tab is struck through, and the open work list is rebuilt for
					// all tasks over the period chosen on that list's own tab control.
					this.selectedTaskId = 0;
					this.taskDetailsPanel.Enabled = false;
                    this.overviewWorkTabControl.Tabs["Task Details"].Appearance.FontData.Strikeout = DefaultableBoolean.True;

                    if (this.overviewWorkTabControl.SelectedTab.Key == "List by Task")
					{
						this.workTree1.Nodes.Clear();
						DateTime beginPeriod = SelectedPeriodBegin(this.overviewWorkListTabControl);

						DateTime endPeriod = SelectedPeriodEnd(this.overviewWorkListTabControl);

						// Hiding the tree while it is refilled keeps it from redrawing for each
						// added node.
						this.workTree1.Visible = false;
						PopulateWorkLogTreeByTask(this.workTree1.Nodes, beginPeriod, endPeriod);
						this.workTree1.Visible = true;
						this.EnsureTreetopVisible(this.workTree1);

					}
					else if (this.overviewWorkTabControl.SelectedTab.Key == "List by Date")
					{
						this.workTree2.Nodes.Clear();
						DateTime beginPeriod = this.SelectedPeriodBegin(this.overviewWorkListByDateTabControl);

						DateTime endPeriod = this.SelectedPeriodEnd(this.overviewWorkListByDateTabControl);

						this.workTree2.Visible = false;
						PopulateWorkLogTreeByDate(this.workTree2, beginPeriod, endPeriod);
						this.workTree2.Visible = true;
					}
					if (this.selectedTaskCalendarViewOption)
						this.workItemCalendarInfo.Appointments.Clear();
				}
				ultraStatusBar1.Panels["Status"].Text = this.taskTree1.Nodes.Count.ToString() + " root tasks, " +
					this.taskTree1.GetNodeCount(true).ToString() + " in view";
			}
		}

		/// <summary>
		/// Recursively repaints the task's node and every work item in chain order. For a complete
		/// task it clears running on its work items, and it repaints any appointment linked to a
		/// work item. It then repeats for each child through subID and the nextID siblings. Running
		/// is only ever cleared here, so unchecking a task does not restart work items.
		/// </summary>
		private void ReflectTaskComplete(Task t)
		{
			UltraTreeNode node = t.treenode;

			this.SetTreenodeAppearanceFromTask(node, t);

			// A firstWorkItemId of zero means the task has no work items.
			if (t.firstWorkItemId > 0)
			{
				WorkItem wi = (WorkItem)this.taskdb.WorkItems[t.firstWorkItemId];
				while (wi != null)
				{
					if (wi.running && t.complete)
					{
						wi.running = false;
					}
					Appointment apt = wi.apt;
					if (apt != null)
						SetAppointmentAppearanceFromWorkItem(apt, wi);
					wi = (WorkItem)this.taskdb.WorkItems[wi.nextWorkItemId];
				}
			}

			Task child = (Task)this.taskdb.tables[TASK][t.subID];

			while (child != null)
			{
				this.ReflectTaskComplete(child);

				child = (Task)this.taskdb.tables[TASK][child.nextID];
			}
		}

		/// <summary>
		/// Applies a checkbox change on taskTree1 to the task and then propagates it through
		/// ReflectTaskComplete, the open views and the save.
		/// </summary>
		private void taskTree1_AfterCheck(object sender, NodeEventArgs e)
		{
			int tkey;
			UltraTreeNode node;

			if (donotfire)
				return;

			 Task t = this.GetTaskFromTreeKey(e.TreeNode.Key);

			 if (t == null)
				return;

			t.lastModTime = DateTime.Now;
			node = t.treenode;
			node.Selected = true;

			if (node.CheckedState == CheckState.Unchecked)
			{
				this.statusButton.Enabled = true;
					tkey = tempTask.statusId;
				Status s = (Status)taskdb.tables[STATUS][tkey];
				if (s == null)
				{
					this.statusLabel.Text = "";
				}
				else
				{
					this.statusLabel.Text = s.name;
				}
				// Unchecking clears completion on the nearest complete task, starting with this
				// task. For example, unchecking task 7, which is not complete, under complete task
				// 3 moves t to 3 and marks 3 incomplete, so the reflect step below repaints 3 and
				// its subtree, including 7.
				while (t != null && !t.complete)
				{
					tkey = t.parentID;
					t = (Task)this.taskdb.tables[TASK][tkey];
				}
				if (t != null)
				{
					t.complete = false;
					this.completeDate.Text = "";
				}
			}
			else
			{
				// A running task is stopped before it is marked complete, so no work period stays
				// open on a finished task.
				if (t.running)
					this.StopRunningTask(t);
				t.complete = true;
				t.completeDate = DateTime.Now;
				this.statusButton.Enabled = false;
				this.statusLabel.Text = "Complete";
				this.completeDate.Text = t.completeDate.ToLongDateString() + " " + t.completeDate.ToLongTimeString();
			}

			this.ReflectTaskComplete(t);

			// Only the work view on the selected tab is refreshed, and it is filtered to the
			// selected task when there is one.
			if (this.overviewWorkTabControl.SelectedTab.Key == "Todo")
			{
				this.PopulateDailyTodoList(this.todoTree1, this.todoTabControl);
			}
			if (this.overviewWorkTabControl.SelectedTab.Key == "List by Task")
			{
				if (this.selectedTaskId == 0)
					this.ShowTaskWorkLog();
				else
					this.ShowTaskWorkLog(this.selectedTaskId);
			}
			if (this.overviewWorkTabControl.SelectedTab.Key == "List by Date")
			{
				if (this.selectedTaskId == 0)
					this.ShowTaskWorkLog();
				else
					this.ShowTaskWorkLog(this.selectedTaskId);
			}

			// A full repopulate is needed only when completed tasks are hidden, globally or by the
			// parent's hideCompletedSubtasks, because the node must then disappear. Otherwise the
			// repaint above is enough.
			bool parentHideCompleted = false;

			Task pt = (Task)this.taskdb.tables[TASK][t.parentID];

			if (pt != null)
				parentHideCompleted = pt.hideCompletedSubtasks;

			this.SaveTasks();

			if ((this.showCompletedTasks == false) || parentHideCompleted)
				PopulateAllTaskTrees();
	}

		/// <summary>
		/// To-do trees belong to no overview tab control, so selectedTabControl is cleared.
		/// </summary>
		private void todoTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UltraTree tree = sender as UltraTree;
			UltraTreeNode node = tree.GetNodeFromPoint(e.X, e.Y);
			this.selectedTree = tree;
			this.dayviewselected = false;
			this.selectedTabControl = null;
		}

		/// <summary>
		/// Unchecking reopens the item and the nearest complete task up its chain, then rebuilds
		/// whichever of the three to-do trees sent the event. Checking marks only the to-do item
		/// complete, never its task.
		/// </summary>
		private void todoTree_AfterCheck(object sender, NodeEventArgs e)
		{
			if (donotfire)
				return;

			UltraTree tree = sender as UltraTree;
			TodoItem	todoItem = (TodoItem)taskdb.TodoItems[Convert.ToInt32(e.TreeNode.Key)];

			if (todoItem == null)
				return;

			UltraTreeNode node = tree.GetNodeByKey(todoItem.todoItemId.ToString());
			node.Selected = true;

			if (node.CheckedState == CheckState.Unchecked)
			{
				todoItem.complete = false;

				Task t = (Task)taskdb.tables[TASK][todoItem.taskId];

				while (t != null && !t.complete)
				{
					t = (Task)taskdb.tables[TASK][t.parentID];
				}
				if (t != null)
				{
					t.complete = false;
					this.ReflectTaskComplete(t);
					if (tree == this.todoTree1)
						this.PopulateDailyTodoList(tree, this.todoTabControl);
					if (tree == this.todoTree2)
						this.PopulateDailyTodoList(tree, this.todoTabControl2);
					if (tree == this.todoTree3)
						this.PopulateDailyTodoList(tree, this.todoTabControl3);
				}
			}
			else
			{
				todoItem.complete = true;
				todoItem.completeDate = DateTime.Now;
			}

			this.SetTreenodeAppearanceFromTodoItem(node, todoItem);
			this.SaveTodos();
		}


		/// <summary>
		/// Rebuilds a to-do node's look from scratch: category, yellow highlight, strikeout when
		/// the item or its task is complete, then the priority and status images.
		/// </summary>
		private void SetTreenodeAppearanceFromTodoItem(UltraTreeNode node, TodoItem item)
		{
			node.Override.NodeAppearance.Reset();
			node.LeftImages.Clear();

			Task task = this.GetTaskFromTaskId(item.taskId);

			this.SetCategoryAppearance(node, task.categoryId);

			if (task.highlighted)
				node.Override.NodeAppearance.BackColor = Color.Yellow;

			donotfire = true;

			if (this.TaskIsComplete(task) || item.complete)
			{
				node.Override.NodeAppearance.FontData.Strikeout = DefaultableBoolean.True;
				// Checked means the item itself is done. Indeterminate means only its task is
				// complete, and image 5 below marks the same case.
				if (item.complete)
					node.CheckedState = CheckState.Checked;
				else
					node.CheckedState = CheckState.Indeterminate;
			}
			else
			{
				node.CheckedState = CheckState.Unchecked;
			}
			donotfire = false;

			if (this.TaskIsComplete(task) && !item.complete)
				node.LeftImages.Add(5);

			// An image index of zero or less means no image applies.
			int x = this.PriorityImageOfTask(task);
			if (x > 0)
				node.LeftImages.Add(x);

			x = this.StatusImageOfTask(task);
			if (x > 0)
				node.LeftImages.Add(x);
		}

		/// <summary>
		/// Adds one child node per to-do item on the day's list, keyed by the item id and labelled
		/// with the task description. The list is looked up by date at midnight, so the time of day
		/// in d is ignored.
		/// </summary>
		private void PopulateDailyTodoList(UltraTreeNode node, DateTime d)
		{
			TodoList todoList = (TodoList)taskdb.TodoLists[new DateTime(d.Year, d.Month, d.Day)];

			if (todoList == null)
				return;

			node.Expanded = true;

			TodoItem todoItem = (TodoItem)taskdb.TodoItems[todoList.firstTodoItemId];

			while (todoItem != null)
			{
				Task task = this.GetTaskFromTaskId(todoItem.taskId);

				if (task != null)
				{
					UltraTreeNode tn = node.Nodes.Add(todoItem.todoItemId.ToString(), task.desc);
					// A null Tag marks item nodes, while day header nodes carry their DateTime in
					// Tag.
					tn.Tag = null;
					this.SetTreenodeAppearanceFromTodoItem(tn, todoItem);
				}
				else
				{
					// An item whose task no longer exists is deleted and saved unless standalone
					// items are allowed. In that case it is kept but gets no node.
					if (!allowStandaloneTodo)
					{
						// The next id is read before deletion so the walk can continue past the
						// removed item.
						TodoItem tm = todoItem;
						todoItem = (TodoItem)taskdb.TodoItems[todoItem.nextTodoItemId];
						this.DeleteTodoItem(tm);
						this.SaveTodos();
						continue;
					}
				}
				todoItem = (TodoItem)taskdb.TodoItems[todoItem.nextTodoItemId];
			}
		}

		/// <summary>
		/// Builds one bold header node per day, from the period start inclusive to the period end
		/// exclusive, then fills each with that day's items. For example, a start of Monday 00:00
		/// and an end seven days later gives seven day nodes.
		/// </summary>
		private void PopulateDailyTodoList(UltraTree tree, UltraTabControl tabControl)
		{
			tree.Nodes.Clear();

			DateTime beginPeriod = this.SelectedPeriodBegin(tabControl);

			DateTime endPeriod = this.SelectedPeriodEnd(tabControl);

			DateTime runningDate = beginPeriod;

			while (runningDate < endPeriod)
			{
				UltraTreeNode tn = tree.Nodes.Add(runningDate.ToShortDateString() + " " + runningDate.DayOfWeek.ToString());
				// Today is shown in red only when runningDate is exactly midnight of today.
				if (runningDate == DateTime.Today)
					tn.Override.NodeAppearance.ForeColor = Color.Red;
				tn.Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Header;
				tn.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
				tn.Tag = runningDate;

				this.PopulateDailyTodoList(tn, runningDate);

				runningDate = runningDate.AddDays(1.0);
			}
		}

		/// <summary>
		/// Stores the clicked date in selectedDay, then rebuilds the to-do tree paired with
		/// whichever of the three month views was clicked.
		/// </summary>
		private void todoMonthSelect_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UltraMonthViewMulti multi = sender as UltraMonthViewMulti;
			Day d = multi.GetDayFromPoint(e.X, e.Y);
			if (d != null)
			{
				this.selectedDay = d.Date;
				if (multi == this.todoMonthSelect)
					this.PopulateDailyTodoList(this.todoTree1, this.todoTabControl);
				if (multi == this.contactTodoMonthSelect)
					this.PopulateDailyTodoList(this.todoTree2, this.todoTabControl2);
				if (multi == this.resourceTodoMonthSelect)
					this.PopulateDailyTodoList(this.todoTree3, this.todoTabControl3);
			}
		}

		/// <summary>
		/// Returns true only when a strict ancestor is the task named "Ad-Hoc Tasks", so that task
		/// itself returns false. An unknown id or no such named task also gives false.
		/// </summary>
		private bool ChildOfAdhocTask(int tid)
		{
			Task t = (Task)taskdb.tables[TASK][tid];

			if (t == null)
				return false;

			Task at = this.FindTaskWithName("Ad-Hoc Tasks");

			if (at == null)
				return false;

			Task pt = (Task)taskdb.tables[TASK][t.parentID];

			while (pt != null)
			{
				if (pt.ID == at.ID)
					return true;

				pt = (Task)taskdb.tables[TASK][pt.parentID];
			}

			return false;
		}

		/// <summary>
		/// Writes the work item's task description to the Details panel and a "C: …/R: …" summary
		/// to the Status panel. Contacts come from the work item list, then the task list.
		/// Resources start with the starred assigned resource, then the work item list, then the
		/// task list.
		/// </summary>
		private void DisplayContactResourceUsageInWorkItem(WorkItem w)
		{
			Task t = (Task)taskdb.tables[TASK][w.taskId];

			this.ultraStatusBar1.Panels["Details"].Text = t.desc;

			string s = "C: ";
			if ((w.firstContactListId == 0) && (t.firstContactListId == 0))
				s += "(none)";
			else
			{
				if (w.firstContactListId > 0 )
				{
					ListItem li = (ListItem)taskdb.tables[LISTITEM][w.firstContactListId];
					while (li != null)
					{
						Contact c = (Contact)taskdb.Contacts[li.refID];
						s += c.fileAs;
						// The separator after the last work-item contact is added only when task
						// contacts follow.
						if ((li.nextID > 0) || (t.firstContactListId > 0))
							s += ", ";
							
						li = (ListItem)taskdb.tables[LISTITEM][li.nextID];
					}
				}
				if (t.firstContactListId > 0)
				{
					ListItem li = (ListItem)taskdb.tables[LISTITEM][t.firstContactListId];
					while (li != null)
					{
						Contact c = (Contact)taskdb.Contacts[li.refID];
						s += c.fileAs;
						if (li.nextID > 0)
							s += ", ";

						li = (ListItem)taskdb.tables[LISTITEM][li.nextID];
					}
				}
			}
			s += "/R: ";
			if ((t.assignToId == 0) && (w.firstResourceListId == 0) && (t.firstResourceListId == 0))
				s += "(none)";
			else
			{
				if (t.assignToId > 0)
				{
					Resource r = (Resource)taskdb.tables[RESOURCE][t.assignToId];

					if (r != null)
					{
						s += "*" + r.name;
					}
				}

				if (w.firstResourceListId > 0)
				{
					if (t.assignToId > 0)
						s += ", ";

					ListItem li = (ListItem)taskdb.tables[LISTITEM][w.firstResourceListId];
					while (li != null)
					{
						Resource r = (Resource)taskdb.tables[RESOURCE][li.refID];
						s += r.name;
						if ((li.nextID > 0) || (t.firstResourceListId > 0))
							s += ", ";
							
						li = (ListItem)taskdb.tables[LISTITEM][li.nextID];
					}
				}
				// For example, with assigned resource X, no work-item resources and task resources
				// Y then Z, the text becomes "*X, Y, Z".
				if (t.firstResourceListId > 0)
				{
					// Without work-item resources, the assigned resource needs its separator here.
					if (t.assignToId > 0 && w.firstResourceListId == 0)
						s += ", ";
					ListItem li = (ListItem)taskdb.tables[LISTITEM][t.firstResourceListId];
					while (li != null)
					{
						Resource r = (Resource)taskdb.tables[RESOURCE][li.refID];
						s += r.name;
						if (li.nextID > 0)
							s += ", ";

						li = (ListItem)taskdb.tables[LISTITEM][li.nextID];
					}
				}
			}
			this.ultraStatusBar1.Panels["Status"].Text = s;
		}
	}
}
