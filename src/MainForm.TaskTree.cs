/*
 * Event handlers on the main form that keep the task tree, the day view and the toolbar context
 * menu in step with the task database `taskdb`. A right-click on a day-view appointment sets which
 * work-period menu tools are enabled, from the running, complete and has-run flags of the work
 * item and its task, with `okayToRun` as the common gate. Task deletion takes two events:
 * BeforeDelete confirms and stores the nodes in `nodestodelete`, then AfterDelete removes those
 * tasks and saves. New tasks come from NewTask and are shown by EditNewTask. The drag-drop
 * handlers relink each dragged task in the data and move its existing node to match.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Microsoft.Win32;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinPrintPreviewDialog;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        private void ultraDayView_MouseDown(object sender, MouseEventArgs e)
		{
			// `dayviewselected` is set on every press, whatever the button. `a` is null when the
			// press is not on an appointment.
			UltraDayView udv = sender as UltraDayView;
			dayviewselected = true;
			Appointment a;
			Point p = new Point(e.X, e.Y);
			a = udv.GetAppointmentFromPoint(p);
			if (e.Button == MouseButtons.Left)
			{
				if (a != null)
				{
					// An appointment's Tag holds its work item id as a boxed int. That id is the
					// key into `taskdb.WorkItems`.
					int wiid = (int)a.Tag;
					WorkItem wi = (WorkItem)taskdb.WorkItems[wiid];
					DisplayContactResourceUsageInWorkItem(wi);
				}
				else
				{
					// A left click on empty day-view space clears the details panel and puts the
					// status panel back to "Ready".
					ultraStatusBar1.Panels["Details"].Text = "";
					ultraStatusBar1.Panels["Status"].Text = "Ready";
				}
			}
			if (e.Button == MouseButtons.Right)
			{
				if (a != null)
				{
					int wiid = (int)a.Tag;
					WorkItem wi = (WorkItem)taskdb.WorkItems[wiid];
					Task t = (Task)taskdb.tables[TASK][wi.taskId];
					if (wi != null && t != null)
					{
						// When the work item or its task is running, every start tool is off. Stop
						// stays enabled only when this work item is the one running and the task
						// is not complete. Example: the task runs through another work item and
						// `wi.running` is false, so Stop is off while the two "Finish" tools
						// follow `okayToRun`.
						if (wi.running || t.running)
						{
							ultraToolbarsManager1.Tools["Start scheduled work period now"].SharedProps.Enabled = false;
							ultraToolbarsManager1.Tools["Resume this work period"].SharedProps.Enabled = false;
							ultraToolbarsManager1.Tools["Start as Scheduled and Continue Running"].SharedProps.Enabled = false;
							ultraToolbarsManager1.Tools["Start new work period of same task"].SharedProps.Enabled = false;
							if (t.complete)
							{
								ultraToolbarsManager1.Tools["Stop this work period"].SharedProps.Enabled = false;
							}
							else
							{
								ultraToolbarsManager1.Tools["Stop this work period"].SharedProps.Enabled = okayToRun;
							}
							if (wi.running == false)
							{
								ultraToolbarsManager1.Tools["Finish work period as scheduled"].SharedProps.Enabled = okayToRun;
								ultraToolbarsManager1.Tools["Start work period as scheduled, finish Now"].SharedProps.Enabled = okayToRun;
								ultraToolbarsManager1.Tools["Stop this work period"].SharedProps.Enabled = false;
							}
							else
							{
								ultraToolbarsManager1.Tools["Finish work period as scheduled"].SharedProps.Enabled = false;
								ultraToolbarsManager1.Tools["Start work period as scheduled, finish Now"].SharedProps.Enabled = false;
							}
						}
						else
						{
							if (t.running)
							{
								ultraToolbarsManager1.Tools["Start scheduled work period now"].SharedProps.Enabled = false;
								ultraToolbarsManager1.Tools["Resume this work period"].SharedProps.Enabled = false;
								ultraToolbarsManager1.Tools["Start work period as scheduled, finish Now"].SharedProps.Enabled = false;
								ultraToolbarsManager1.Tools["Start new work period of same task"].SharedProps.Enabled = false;
							}
							else
							{
								// In this branch neither the item nor the task is running. A new
								// period of the same task is offered only when this period has
								// already run and the task is not complete.
								if (t.complete == true)
								{
									ultraToolbarsManager1.Tools["Start new work period of same task"].SharedProps.Enabled = false;
								}
								else
								{
									if (wi.hasrun) ultraToolbarsManager1.Tools["Start new work period of same task"].SharedProps.Enabled = okayToRun;
									else ultraToolbarsManager1.Tools["Start new work period of same task"].SharedProps.Enabled = false;
								}
							}
							// Starting a scheduled period now is only for a period that has never
							// run, on a task that is not complete.
							if (t.complete || wi.hasrun)
							{
								ultraToolbarsManager1.Tools["Start scheduled work period now"].SharedProps.Enabled = false;
							}
							else
							{
								ultraToolbarsManager1.Tools["Start scheduled work period now"].SharedProps.Enabled = okayToRun;
							}
							if (t.complete || wi.hasrun)
							{
								ultraToolbarsManager1.Tools["Start work period as scheduled, finish Now"].SharedProps.Enabled = false;
								ultraToolbarsManager1.Tools["Start as Scheduled and Continue Running"].SharedProps.Enabled = false;
							}
							else
							{
								// A start time later than now rules out both "as scheduled" tools,
								// because the scheduled start has not come yet.
								if (wi.start > DateTime.Now)
								{
									ultraToolbarsManager1.Tools["Start work period as scheduled, finish Now"].SharedProps.Enabled = false;
									ultraToolbarsManager1.Tools["Start as Scheduled and Continue Running"].SharedProps.Enabled = false;
								}
								else
								{
									ultraToolbarsManager1.Tools["Start work period as scheduled, finish Now"].SharedProps.Enabled = okayToRun;
									ultraToolbarsManager1.Tools["Start as Scheduled and Continue Running"].SharedProps.Enabled = okayToRun;
								}
							}
							// Resume needs a period that has already run, on a task that is not
							// complete.
							if (wi.hasrun == true && t.complete == false)
							{
								if (t.running)
								{
									ultraToolbarsManager1.Tools["Resume this work period"].SharedProps.Enabled = false;
								}
								else
								{
									ultraToolbarsManager1.Tools["Resume this work period"].SharedProps.Enabled = okayToRun;
								}
							}
							else
							{
								ultraToolbarsManager1.Tools["Resume this work period"].SharedProps.Enabled = false;
							}
							// Nothing is running on this path, so Stop is always disabled here.
							ultraToolbarsManager1.Tools["Stop this work period"].SharedProps.Enabled = false;
							// "Finish work period as scheduled" is offered only when the scheduled
							// end has passed, the period never ran and the task is not complete.
							// Example: end 09:00, now 10:00, hasrun false, task open gives Enabled
							// = okayToRun.
							if (wi.end < DateTime.Now)
							{
								if (wi.hasrun)
								{
									ultraToolbarsManager1.Tools["Finish work period as scheduled"].SharedProps.Enabled = false;
								}
								else
								{
									if (t.complete)
									{
										ultraToolbarsManager1.Tools["Finish work period as scheduled"].SharedProps.Enabled = false;
									}
									else
									{
										ultraToolbarsManager1.Tools["Finish work period as scheduled"].SharedProps.Enabled = okayToRun;
									}
								}
							}
							else
							{
								ultraToolbarsManager1.Tools["Finish work period as scheduled"].SharedProps.Enabled = false;
							}
						}
						ultraToolbarsManager1.Tools["Go to associated task details"].SharedProps.Enabled = okayToRun;
						// A first list id above zero means at least one contact is linked to the
						// period. The resource check below follows the same rule.
						if (wi.firstContactListId > 0)
						{
							ultraToolbarsManager1.Tools["Remove contact from work period"].SharedProps.Enabled = okayToRun;
						}
						else
						{
							ultraToolbarsManager1.Tools["Remove contact from work period"].SharedProps.Enabled = false;
						}
						if (wi.firstResourceListId > 0)
						{
							ultraToolbarsManager1.Tools["Remove resource from work period"].SharedProps.Enabled = okayToRun;
						}
						else
						{
							ultraToolbarsManager1.Tools["Remove resource from work period"].SharedProps.Enabled = false;
						}

						// An `anchorTaskId` of 0 means no anchor is set. Reparenting is offered
						// only when the anchor task exists, is not already this period's task, and
						// the two tasks are not both running.
						if (anchorTaskId == 0)
						{
							ultraToolbarsManager1.Tools["Reparent Work Period to Anchor Task"].SharedProps.Enabled = false;
						}
						else
						{
							Task anchorTask = (Task)taskdb.tables[TASK][anchorTaskId];
							if (anchorTask == null)
							{
								ultraToolbarsManager1.Tools["Reparent Work Period to Anchor Task"].SharedProps.Enabled = false;
							}
							else
							{
								if (wi.taskId != anchorTaskId)
								{
									if (t.running && anchorTask.running)
									{
										ultraToolbarsManager1.Tools["Reparent Work Period to Anchor Task"].SharedProps.Enabled = false;
									}
									else
									{
										ultraToolbarsManager1.Tools["Reparent Work Period to Anchor Task"].SharedProps.Enabled = okayToRun;
									}
								}
								else
								{
									ultraToolbarsManager1.Tools["Reparent Work Period to Anchor Task"].SharedProps.Enabled = false;
								}
							}
						}
					}
					// After the menu state is set, the work item's task becomes the selected task
					// and its node is selected in `taskTree1`. The appointment is kept in
					// `selectedappointment` for the menu commands.
					selectedTaskId = t.ID;
					selectedappointment = a;
					selectedTree = taskTree1;
					taskTree1.SelectedNodes.Clear();
					UltraTreeNode node = taskTree1.GetNodeByKey(wi.taskId.ToString());
					if (node != null)
						node.Selected = true;

					return;
				}
				else
				{
					// A right click on empty space turns off every work-period tool. This includes
					// "Re-parent under Ad-Hoc tasks", which the appointment branch above leaves
					// unchanged.
					ultraToolbarsManager1.Tools["Start scheduled work period now"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Resume this work period"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Stop this work period"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Start work period as scheduled, finish Now"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Start as Scheduled and Continue Running"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Start new work period of same task"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Finish work period as scheduled"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Go to associated task details"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Remove contact from work period"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Remove resource from work period"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Re-parent under Ad-Hoc tasks"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["Reparent Work Period to Anchor Task"].SharedProps.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Gives focus to the control under the pointer. The handler does nothing while
		/// `donotselect` is true, and AfterNodeChanged clears that flag.
		/// </summary>
		private void MouseEnterAutoSelect(object sender, EventArgs e)
		{
			if (donotselect == true)
			{
				return;
			}
			Control c = sender as Control;
			c.Select();
		}

		private void overviewTaskTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// The handler does nothing until `ready` is set. The tree is hidden while it is
			// cleared and rebuilt, and shown again at the end.
			if (ready == false) return;
			taskTree1.Visible = false;
			taskTree1.Nodes.Clear();
			// The tab key picks the filter passed to PopulateTree: "Highlighted" passes -1,
			// "Active" passes -2, and any other key must parse as an int and is passed as is.
			if (overviewTaskTabControl.SelectedTab.Key == "Highlighted")
			{
				PopulateTree(taskTree1.Nodes, taskdb.FirstRoot[TASK], -1);
			}
            else if (overviewTaskTabControl.SelectedTab.Key == "Active")
            {
                PopulateTree(taskTree1.Nodes, taskdb.FirstRoot[TASK], -2);
            }
			else
			{
				if (taskdb != null) PopulateTree(taskTree1.Nodes, taskdb.FirstRoot[TASK], Convert.ToInt32(overviewTaskTabControl.SelectedTab.Key));
			}

			// The previously selected task stays selected if it passes the new filter. Otherwise
			// the selection is cleared to 0, the details pane is emptied, the "Task Details" tab
			// is struck out, and the work list in the current work tab is rebuilt for the selected
			// period.
			UltraTreeNode node = taskTree1.GetNodeByKey(selectedTaskId.ToString());
			if (node != null)
			{
				node.Selected = true;
				node.BringIntoView();
				ultraStatusBar1.Panels["Status"].Text = node.Nodes.Count + " sub-tasks";
			}
			else
			{
				selectedTaskId = 0;
				ultraStatusBar1.Panels["Status"].Text = taskTree1.Nodes.Count + " root tasks, " + taskTree1.GetNodeCount(true) + " in view";
				ultraStatusBar1.Panels["Details"].Text = "";
				ShowTaskDetails(0);
				overviewWorkTabControl.Tabs["Task Details"].Appearance.FontData.Strikeout = DefaultableBoolean.True;
				if(overviewWorkTabControl.SelectedTab.Key == "List by Task")
				{
					workTree1.Nodes.Clear();
					DateTime begin = SelectedPeriodBegin(overviewWorkListTabControl);
					DateTime end = SelectedPeriodEnd(overviewWorkListTabControl);
					workTree1.Visible = false;
					PopulateWorkLogTreeByTask(workTree1.Nodes, begin, end);
					workTree1.Visible = true;
					EnsureTreetopVisible(workTree1);
				}
				else
					if(overviewWorkTabControl.SelectedTab.Key == "List by Date")
					{
						workTree2.Nodes.Clear();
						DateTime begin = SelectedPeriodBegin(overviewWorkListByDateTabControl);
						DateTime end = SelectedPeriodEnd(overviewWorkListByDateTabControl);
						workTree2.Visible = false;
						PopulateWorkLogTreeByDate(workTree2, begin, end);
						workTree2.Visible = true;
					}

			}
			taskTree1.Visible = true;
		}

		private void taskTree1_AfterExpand(object sender, NodeEventArgs e)
		{
			// Expanded state is stored on the task and saved, but not while `donotfire` is set.
			// AfterCollapse below saves without checking that flag.
			if (donotfire == true) return;
			UltraTreeNode node = e.TreeNode;
			int id = Convert.ToInt32(node.Key);
			Task t = (Task)taskdb.tables[TASK][id];
			t.expanded = true;
			SaveTasks();
		}

		private void taskTree_BeforeDelete(object sender, BeforeNodesDeletedEventArgs e)
		{
			// Used by trees other than `taskTree1`. Whether or not the delete is cancelled, the
			// nodes are recorded for an AfterDelete handler and the built-in prompt is turned off.
			if (okayToRun == false)
			{
				e.Cancel = true;
			}
			nodestodelete = e.Nodes;
			e.DisplayPromptMsg = false;
		}

		private bool TaskTreeInUse(Task t)
		{
			Task subt;

			if (t.subID > 0)
			{
				subt = (Task)taskdb.tables[TASK][t.subID];
				while (subt != null)
				{
					if (TaskTreeInUse(subt)) return true;
					subt = (Task)taskdb.tables[TASK][subt.nextID];
				}
			}
			if (t.firstWorkItemId > 0)
			{
				return true;
			}
			ICollection todos = taskdb.TodoItems.Keys;
			foreach (int k in todos)
			{
				TodoItem ti = (TodoItem)taskdb.TodoItems[k];
				if (ti.taskId == t.ID)
				{
					return true;
				}				
			}
			return false;
		}
		private void taskTree1_BeforeDelete(object sender, BeforeNodesDeletedEventArgs e)
		{
			// The delete is cancelled first, so that returning early or declining the dialog
			// leaves the tree unchanged. Only the paths below set `Cancel` back to false.
			e.Cancel = true;
			if (okayToRun == false) return;
			// Every selected node is checked for usage, and one in use, if any, decides the
			// confirmation. Every node in e.Nodes is removed in AfterDelete.
			Task t = (Task)taskdb.tables[TASK][Convert.ToInt32(e.Nodes[0].Key)];
			// `t` starts as the first node's task and is replaced by each selected task that is in
			// use. Example: with A unused and B in use, `t` becomes B and the dialog appears. If
			// neither is in use, `t` stays A and the delete goes ahead without asking.
			foreach (UltraTreeNode n in e.Nodes)
			{
				Task sel = (Task)taskdb.tables[TASK][Convert.ToInt32(n.Key)];
				if (TaskTreeInUse(sel))
					t = sel;
			}
			if (t != null)
			{
				if (TaskTreeInUse(t))
				{
					ConfirmDialog cd = new ConfirmDialog();
					cd.checkBox1.Visible = false;
					cd.label1.Text = "Selected task and/or its sub-tasks contain work periods and/or daily todo items.";
					cd.label2.Text = "Do you want to continue?";
					DialogResult result = cd.ShowDialog();
					if (result == DialogResult.OK)
					{
						nodestodelete = e.Nodes;
						e.Cancel = false;
					}
				}
				else
				{
					nodestodelete = e.Nodes;
					e.Cancel = false;
				}
			}
            e.DisplayPromptMsg = false;
		}

		private void taskTree1_AfterDelete(object sender, EventArgs e)
		{
			// This runs after BeforeDelete has allowed the removal. Each recorded key is looked up
			// again, because removing a parent can already have removed the tasks under it.
			foreach (UltraTreeNode node in nodestodelete)
			{
				string key = node.Key;
				Task t = (Task)taskdb.tables[TASK][Convert.ToInt32(key)];
				// A sub-task selected with its parent has already gone with it.
				if (t != null)
					RemoveTask(t);
			}
			SaveTasks();
			SaveWorkItems();
			SaveTodos();

			PopulateDailyTodoList(todoTree1, todoTabControl);
		}

		private void taskTree1_AfterCollapse(object sender, NodeEventArgs e)
		{
			UltraTreeNode node = e.TreeNode;
			int id = Convert.ToInt32(node.Key);
			Task t = (Task)taskdb.tables[TASK][id];
			t.expanded = false;
			SaveTasks();
		}

		private void taskTree1_AfterNodeChanged(object sender, NodeEventArgs e)
		{
			// Runs after a node's label has been edited. It clears `donotselect`, and for
			// `taskTree1` it also clears `donotfire`, then copies the label into the task's
			// description and stamps the modification time.
			donotselect = false;
			UltraTree dt = sender as UltraTree;
			if (dt == taskTree1)
			{
				donotfire = false;
				Task t = GetTaskFromTreeKey(e.TreeNode.Key);
				t.desc = e.TreeNode.Text;
				t.lastModTime = DateTime.Now;
				ShowTaskDetails(t.ID);
				ShowTaskWorkLog(t.ID);
				ShowTaskHistory(t.ID);
				// Every task tree is rebuilt around the edited key, the node is made active again,
				// and the change is saved.
				PopulateAllTaskTrees(e.TreeNode.Key);
				SetActiveTaskTreeNode(dt, e.TreeNode.Key);
				SaveTasks();
			}

		}

		private void SetActiveTaskTreeNode(UltraTree tree, string key)
		{
			// Does nothing when the key is not in the tree, for example when the current filter
			// hides that task.
			UltraTreeNode node = tree.GetNodeByKey(key);
			if (node != null)
			{
				node.Selected = true;
				tree.ActiveNode = node;
			}
		}

		/// <summary>
		/// A new task with the next id and the given name, linked as AddTreeNode links it: after
		/// sibling, as the last child of parent, or at the end of the roots.
		/// </summary>
		private Task NewTask(string desc, Task sibling, Task parent)
		{
			Task t = new Task();
			t.tableID = TASK;
			t.desc = desc;
			t.notes = "";
			t.creationTime = DateTime.Now;
			// Both timestamps come from a single read of the clock, so a new task's creation and
			// last-modified times are equal.
			t.lastModTime = t.creationTime;
			AddTreeNode(t, sibling, parent);
			return t;
		}

		/// <summary>
		/// Shows a new task selected in the task trees, with the "All" tab shown first when the
		/// selected tab's filter hides it, and opens its name for editing.
		/// </summary>
		private void EditNewTask(UltraTree tree, Task t)
		{
			// Trees are rebuilt and saved before the lookup, because the new task's node exists
			// only after repopulation.
			PopulateAllTaskTrees(t.ID.ToString());
			SaveTasks();

			UltraTreeNode node = tree.GetNodeByKey(t.ID.ToString());
			// A null node means the selected tab's filter hides the new task. Tab "0" is selected
			// and the node is looked up again before editing starts.
			if (node == null)
			{
				overviewTaskTabControl.Tabs["0"].Selected = true;
				SetActiveTaskTreeNode(tree, t.ID.ToString());
				node = tree.GetNodeByKey(t.ID.ToString());
			}
			if (node != null)
			{
				node.BringIntoView();
				node.BeginEdit();
			}
		}

		/// <summary>
		/// Adds a task at the end of the root list, selects it and opens its name for editing.
		/// </summary>
		private void AddNewRootTask(UltraTree tree)
		{
			if (okayToRun == false) return;
			EditNewTask(tree, NewTask("New Task", null, null));
		}

		/// <summary>
		/// Adds a task right after the keyed task, under the same parent and in its category,
		/// selects it and opens its name for editing.
		/// </summary>
		private void AddNewTask(UltraTree tree, string siblingKey)
		{
			if (okayToRun == false) return;
			Task sibling = GetTaskFromTreeKey(siblingKey);
			Task t = NewTask("New Task", sibling, null);
			// The category is copied before EditNewTask, because EditNewTask is the call that
			// saves and rebuilds the trees.
			t.categoryId = sibling.categoryId;
			EditNewTask(tree, t);
		}

		/// <summary>
		/// Adds a task as the last sub-task of the keyed task, in its category, selects it and
		/// opens its name for editing. The parent is expanded to show it.
		/// </summary>
		private void AddNewSubTask(UltraTree tree, string parentKey)
		{
			if (okayToRun == false) return;
			Task parent = GetTaskFromTreeKey(parentKey);
			Task t = NewTask("New Task", null, parent);
			t.categoryId = parent.categoryId;
			EditNewTask(tree, t);
		}

		/// <summary>
		/// Moves the keyed task, with its sub-tasks, to the end of the "Ad-Hoc Tasks" task (the
		/// task that ChildOfAdhocTask looks for by name), which is made as a root task if there is
		/// none. The moved tasks take its category, as on a drop.
		/// </summary>
		private void ReparentToAdhocTasks(string key)
		{
			if (okayToRun == false) return;
			Task t = GetTaskFromTreeKey(key);

			// The ad-hoc task is found by its name, so a task with that name is used as the target
			// wherever it sits.
			Task adhoc = FindTaskWithName("Ad-Hoc Tasks");
			if (adhoc == null)
			{
				adhoc = NewTask("Ad-Hoc Tasks", null, null);
			}

			// The ad-hoc task itself, or one of its ancestors, cannot go under it.
			if (t.ID == adhoc.ID || IsParentTreeNodeOf(t, adhoc)) return;

			// The task is relinked in the data first. Its category is changed only when it differs
			// from the ad-hoc task's, and then the trees are rebuilt with the moved task's key and
			// saved.
			DragDropTreeNodeOnTreeNode(t, adhoc);
			if (t.categoryId != adhoc.categoryId)
			{
				ChangeTaskTreeCategory(t, adhoc.categoryId);
			}

			PopulateAllTaskTrees(key);
			SaveTasks();
		}

		private void taskTree1_SelectionDragStart(object sender, EventArgs e)
		{
			if (okayToRun == false) return;
			// The selected-nodes collection itself is the drag data. The drop handlers read it
			// back by the type SelectedNodesCollection.
			taskTree1.DoDragDrop(taskTree1.SelectedNodes, DragDropEffects.Move);
		}

		private void todoTree_SelectionDragStart(object sender, EventArgs e)
		{
			if (okayToRun == false) return;
			UltraTree dt = sender as UltraTree;
			// Only the first selected node is checked. When that node has a Tag, no drag starts.
			if (dt.SelectedNodes[0].Tag == null)
			{
				dt.DoDragDrop(dt.SelectedNodes, DragDropEffects.Move);
			}
		}
		private void contactsTree1_SelectionDragStart(object sender, EventArgs e)
		{
			if (okayToRun == false) return;
			allContactsTree.DoDragDrop(allContactsTree.SelectedNodes, DragDropEffects.Move);
		}

		private void contactsTree2_SelectionDragStart(object sender, EventArgs e)
		{
			if (okayToRun == false) return;
			contactsTree2.DoDragDrop(contactsTree2.SelectedNodes, DragDropEffects.Move);
		}

		private void resourceTree2_SelectionDragStart(object sender, EventArgs e)
		{
			if (okayToRun == false) return;
			resourceTree2.DoDragDrop(resourceTree2.SelectedNodes, DragDropEffects.Move);
		}

		private void taskTree1_DragDrop(object sender, DragEventArgs e)
		{
			SelectedNodesCollection list = null;
		    // The drop target and position come from the draw filter's highlight state, not from
		    // the event arguments. The filter's highlight is cleared once the drop has been
		    // handled.
		    UltraTreeNode dropNode = UltraTree_DropHightLight_DrawFilter.DropHightLightNode;
			list = (SelectedNodesCollection)e.Data.GetData(typeof(SelectedNodesCollection));
			// The nodes are handled from a copy sorted by tree position, so the dragged tasks are
			// processed in their on-screen order.
			list = list.Clone() as SelectedNodesCollection;
			list.SortByPosition();
			Task dragtask = null;
            switch (UltraTree_DropHightLight_DrawFilter.DropLinePosition)
			{
				case DropLinePositionEnum.OnNode:
					for (int i = 0; i <= list.Count - 1; i++)
                    {
						UltraTreeNode dragNode = list[i];
                        // A drop on a node expands it. Each dragged task is relinked as its child
                        // in the data, and the existing node is appended to the target's children
                        // to match.
                        dropNode.Expanded = true;
						dragtask = GetTaskFromTreeKey(dragNode.Key);
						Task droptask = GetTaskFromTreeKey(dropNode.Key);
						if (dragtask.ID != droptask.ID) DragDropTreeNodeOnTreeNode(dragtask, droptask);
						dragtask.treenode.Reposition(droptask.treenode.Nodes);
						SetTreenodeCompleteState(dragtask);
					}
					break;
				case DropLinePositionEnum.BelowNode:
					for (int i = 0; i <= list.Count - 1; i++)
					{
						UltraTreeNode dragNode = list[i];
						dragtask = GetTaskFromTreeKey(dragNode.Key);
						Task droptask = GetTaskFromTreeKey(dropNode.Key);
						// Each task is relinked after the drop task in the data, then its node is
						// repositioned right after the drop node. The complete-state display is
						// refreshed for the moved node.
						DragDropTreeNodeAfterTreeNode(dragtask, droptask);
						dragtask.treenode.Reposition(droptask.treenode, NodePosition.AfterNode);
						SetTreenodeCompleteState(dragtask);
					}
					break;
				case DropLinePositionEnum.AboveNode:
					for (int i = 0; i <= list.Count - 1; i++)
					{
						UltraTreeNode dragNode = list[i];
						dragtask = GetTaskFromTreeKey(dragNode.Key);
						Task droptask = GetTaskFromTreeKey(dropNode.Key);
						DragDropTreeNodeBeforeTreeNode(dragtask, droptask);
						dragtask.treenode.Reposition(droptask.treenode, NodePosition.BeforeNode);
						SetTreenodeCompleteState(dragtask);
					}
					break;
			}
			UltraTree_DropHightLight_DrawFilter.ClearDropHighlight();
			// Only the node positions change here, with no rebuild. The tasks are saved and the
			// last dragged task's node is selected.
			SaveTasks();
			dragtask.treenode.Selected = true;
			return;
		}

		private void taskTree2_DragDrop(object sender, DragEventArgs e)
		{
			SelectedNodesCollection list = null;
		    UltraTreeNode dropNode = UltraTree_DropHightLight_DrawFilter2.DropHightLightNode;
			list = (SelectedNodesCollection)e.Data.GetData(typeof(SelectedNodesCollection));
			list = list.Clone() as SelectedNodesCollection;
			list.SortByPosition();
			Task dragtask = null;
		    switch (UltraTree_DropHightLight_DrawFilter2.DropLinePosition)
			{
				case DropLinePositionEnum.OnNode:
					for (int i = 0; i <= list.Count - 1; i++)
					{
						UltraTreeNode dragnode = list[i];
                        dropNode.Expanded = true;
						dragtask = GetTaskFromTreeKey(dragnode.Key);
						Task droptask = GetTaskFromTreeKey(dropNode.Key);
						if (dragtask.ID != droptask.ID) DragDropTreeNodeOnTreeNode(dragtask, droptask);
						dragtask.treenode.Reposition(droptask.treenode.Nodes);
						// Unlike `taskTree1`, a drop here also changes category: a drop on a node
						// takes the drop task's category for the dragged task and its sub-tasks.
						ChangeTaskTreeCategory(dragtask, droptask.categoryId);
						SetTaskTreeAppearance(dragtask);
					}
					break;
				case DropLinePositionEnum.BelowNode:
					for (int i = 0; i <= list.Count - 1; i++)
					{
						UltraTreeNode dragnode = list[i];
						dragtask = GetTaskFromTreeKey(dragnode.Key);
						Task droptask = GetTaskFromTreeKey(dropNode.Key);
						DragDropTreeNodeAfterTreeNode(dragtask, droptask);
						dragtask.treenode.Reposition(droptask.treenode, NodePosition.AfterNode);
						// A drop above or below takes the category of the drop task's parent. When
						// the drop task is a root (`parentID` 0), the category is left as it is.
						if (droptask.parentID > 0)
						{
							Task t = (Task)taskdb.tables[TASK][droptask.parentID];
							ChangeTaskTreeCategory(dragtask, t.categoryId);
						}
						SetTaskTreeAppearance(dragtask);
					}
					break;
				case DropLinePositionEnum.AboveNode:
					for (int i = 0; i <= list.Count - 1; i++)
					{
						UltraTreeNode dragnode = list[i];
						dragtask = GetTaskFromTreeKey(dragnode.Key);
						Task droptask = GetTaskFromTreeKey(dropNode.Key);
						DragDropTreeNodeBeforeTreeNode(dragtask, droptask);
						dragtask.treenode.Reposition(droptask.treenode, NodePosition.BeforeNode);
						if (droptask.parentID > 0)
						{
							Task t = (Task)taskdb.tables[TASK][droptask.parentID];
							ChangeTaskTreeCategory(dragtask, t.categoryId);
						}
						SetTaskTreeAppearance(dragtask);
					}
					break;
			}
			// The last dragged task is checked against its actual parent after all moves. For a
			// root task the lookup gives null and nothing changes. Then every task tree is
			// rebuilt.
			Task t2 = (Task)taskdb.tables[TASK][dragtask.parentID];
			if(t2!=null && dragtask.categoryId != t2.categoryId) ChangeTaskTreeCategory(dragtask, t2.categoryId);
			UltraTree_DropHightLight_DrawFilter2.ClearDropHighlight();
			PopulateAllTaskTrees();
			return;
		}
	}

}
