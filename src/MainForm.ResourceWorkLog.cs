/*
 * Builds the resource work logs for the selected resource, or for all resources when none is
 * selected. ShowResourceWorkLog picks the Task Log or the Day Log from the selected details tab
 * and reads the period from that log's own tab control. Both logs walk the task tree from the root
 * list through its subID and nextID links. Each takes the work items that start in the half-open
 * period [begin, end) and whose task or own resource list names the resource. It adds completions
 * and completed to-dos of the tasks that use the resource. The by-task log nests nodes like the
 * tasks and drops empty branches; the by-date log leaves placement to the
 * AddXxxToWorkLogTreeByDate helpers.
 */
using System;
using System.Collections;

namespace TaskTrackAnalyst {
	public partial class MainForm : System.Windows.Forms.Form {
		private void ShowResourceWorkLog()
		{
			if(resourceDetailsTabControl.SelectedTab.Key == "Task Log") {
				overviewWorkTabControl.Tabs["List by Task"].Selected = true; // bit awkward - constant set in main
				allContactDetailsTabControl.Tabs["Task Log"].Selected = true; // bit awkward - constant set in main

				resourcesTaskLogTree.Nodes.Clear();

				DateTime begin = SelectedPeriodBegin(resourcesTaskLogTabControl);
				DateTime end = SelectedPeriodEnd(resourcesTaskLogTabControl);

				// The tree stays hidden while it is cleared and filled, and it is shown again once
				// the nodes are in place.
				resourcesTaskLogTree.Visible = false;
				// Zero is the value a press on empty space sets, and it gives the unfiltered log.
				if(selectedResourceId > 0) {
					PopulateWorkLogTreeByTaskUsingResource(selectedResourceId, resourcesTaskLogTree.Nodes, begin, end);
				}
				else {
					PopulateWorkLogTreeByTask(resourcesTaskLogTree.Nodes, begin, end);
				}
				resourcesTaskLogTree.Visible = true;
				EnsureTreetopVisible(resourcesTaskLogTree);
			}
			if(resourceDetailsTabControl.SelectedTab.Key == "Day Log") {
				overviewWorkTabControl.Tabs["List by Date"].Selected = true; // bit awkward - constant set in main
				allContactDetailsTabControl.Tabs["Day Log"].Selected = true; // bit awkward - constant set in main

				resourcesDayLogTree.Nodes.Clear();

				DateTime begin = SelectedPeriodBegin(resourcesDayLogTabControl);
				DateTime end = SelectedPeriodEnd(resourcesDayLogTabControl);

				resourcesDayLogTree.Visible = false;
				if(selectedResourceId > 0) {
					PopulateWorkLogTreeByDateUsingResource(selectedResourceId, resourcesDayLogTree, begin, end);
				}
				else {
					PopulateWorkLogTreeByDate(resourcesDayLogTree, begin, end);
				}
				resourcesDayLogTree.Visible = true;
			}
		}

		/// <summary>
		/// Looks up the task by id and leaves the rest to the overload, which answers false for a
		/// null task.
		/// </summary>
		private bool TaskUsingResource(int tid, int rid)
		{
			Task t = (Task) taskdb.tables[TASK][tid];
			return TaskUsingResource(t, rid);
		}

		/// <summary>
		/// A task uses the resource when it is assigned to it or when its resource list names it.
		/// That list is a chain of ListItems linked through nextID, and it is followed until a
		/// lookup gives null.
		/// </summary>
		private bool TaskUsingResource(Task t, int rid)
		{
			if(t == null) return false;
			if(t.assignToId == rid) {
				return true;
			}
			ListItem i = (ListItem) taskdb.tables[LISTITEM][t.firstResourceListId];
			while(i != null) {
				if(i.refID == rid) {
					return true;
				}
				i = (ListItem) taskdb.tables[LISTITEM][i.nextID];
			}
			return false;
		}

		/// <summary>
		/// If the task is marked complete itself, only its own completeDate counts. Otherwise its
		/// completeness comes from above, and each ancestor is checked. Example: an unmarked
		/// subtask under a parent that uses the resource and was completed inside [begin, end)
		/// gives true.
		/// </summary>
		private bool TaskCompleteWithinUsingResource(Task t, int rid, DateTime begin, DateTime end)
		{
			if(!TaskIsComplete(t)) {
				return false;
			}
			if(t.complete) {
				if(TaskUsingResource(t.ID, rid) && t.completeDate >= begin && t.completeDate < end) {
					return true;
				}
				return false;
			}

			Task t2 = (Task) taskdb.tables[TASK][t.parentID];
			while(t2 != null) {
				if(t2.complete && TaskUsingResource(t2.ID, rid) && t2.completeDate >= begin && t2.completeDate < end) {
					return true;
				}
				t2 = (Task) taskdb.tables[TASK][t2.parentID];
			}
			return false;
		}

		/// <summary>
		/// Each root task in the nextID chain gets its own top-level node, which is kept only if
		/// something was found for it. The two zero TimeSpans are passed by value, so nothing a
		/// call does to them comes back here.
		/// </summary>
		private void PopulateWorkLogTreeByTaskUsingResource(int rid, Infragistics.Win.UltraWinTree.TreeNodesCollection nodes, DateTime begin, DateTime end)
		{
			int tid = taskdb.FirstRoot[TASK];
			TimeSpan totaltodos = new TimeSpan(0);
			TimeSpan totalitems = new TimeSpan(0);
			while(tid > 0) {
				PopulateWorkLogTreeByTaskUsingResource(rid, nodes, tid, begin, end, totalitems, totaltodos);
				Task t = (Task) taskdb.tables[TASK][tid];
				tid = t.nextID;
			}
		}

		/// <summary>
		/// The Task Log of one resource: the tasks with the work items, completion and completed
		/// to-dos that concern the resource in the period, as the Day Log picks them. totalitems
		/// and totaltodos are handed on to the subtasks as they come.
		/// </summary>
		private bool PopulateWorkLogTreeByTaskUsingResource(int rid, Infragistics.Win.UltraWinTree.TreeNodesCollection nodes, int tid, DateTime begin, DateTime end, TimeSpan totalitems, TimeSpan totaltodos)
		{
			Task t = (Task) taskdb.tables[TASK][tid];
			if(t == null) return false;

			// The totals are counted again from the work items shown for this resource and period.
			ResetTaskTimes(t);

			// The node is added before it is known whether it has content, and it is removed at
			// the end when nothing was found.
			Infragistics.Win.UltraWinTree.UltraTreeNode node = nodes.Add("T" + t.ID, t.desc);
			bool foundany = false;

			WorkItem w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
			while(w != null) {
				// When the task uses the resource, every work item of the task in the period is
				// shown. Otherwise only the items whose own list names the resource are shown.
				// Only the start time is tested against the period.
				if(TaskUsingResource(t.ID, rid) || WorkItemUsingResource(w, rid)) {
					if(w.start >= begin && w.start < end) {
						AddWorkItemToWorkLogTreeByTask(node, w, t);
						foundany = true;
					}
				}
				w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
			}
			if(TaskCompleteWithinUsingResource(t, rid, begin, end)) {
				foundany = true;
			}
			// Completed to-dos count only for a task that uses the resource, one node each, keyed
			// by the to-do's own id. The days are sorted, because the to-do lists are kept in a
			// Hashtable.
			if(TaskUsingResource(t.ID, rid)) {
				ArrayList days = new ArrayList(taskdb.TodoLists.Keys);
				days.Sort();
				foreach(DateTime day in days) {
					// Comparing with begin.Date keeps the first day even when begin is later in
					// that day. A day equal to end is excluded.
					if(day < begin.Date || day >= end) continue;
					TodoItem i = (TodoItem) taskdb.TodoItems[((TodoList) taskdb.TodoLists[day]).firstTodoItemId];
					while(i != null) {
						// A to-do of a complete task is shown even if the to-do is not ticked
						// itself, and it gets the gray check instead of the green one.
						if(i.taskId == t.ID && (TaskIsComplete(t) || i.complete)) {
							Infragistics.Win.UltraWinTree.UltraTreeNode todoitemNode = node.Nodes.Add("Z" + i.todoItemId, DateToString(day) + ": " + TimeToLongString(TodoCompletionDate(i)) + NEWLINE + i.notes);
							if(i.complete) {
								todoitemNode.LeftImages.Add(CommonFormStuffCS.Images.TASK_GREEN_CHECK_RIGHT);
							}
							else {
								todoitemNode.LeftImages.Add(CommonFormStuffCS.Images.TASK_GRAY_CHECK_RIGHT);
							}
							foundany = true;
						}
						i = (TodoItem) taskdb.TodoItems[i.nextTodoItemId];
					}
				}
			}
			// Subtasks are always visited, even when the parent does not use the resource.
			Task s = (Task) taskdb.tables[TASK][t.subID];
			while(s != null) {
				if(PopulateWorkLogTreeByTaskUsingResource(rid, node.Nodes, s.ID, begin, end, totalitems, totaltodos)) {
					foundany = true;
				}
				// The child's totals are added after its call has reset and recounted them, so the
				// parent's subtask time holds the whole subtree.
				t.workedSubTasks += s.workedThisTask + s.workedSubTasks;
				s = (Task) taskdb.tables[TASK][s.nextID];
			}

			// A task with nothing for the resource in the period, neither itself nor below, is
			// left out.
			if(!foundany) {
				node.Remove();
				return false;
			}
			// The same text the timer writes while a work period runs: "desc (total = own + subtasks)".
			node.Text = t.desc + " (" + strTimeSpan(t.workedThisTask + t.workedSubTasks) + " = " + strTimeSpan(t.workedThisTask) + " + " + strTimeSpan(t.workedSubTasks) + ")";
			if(TaskIsComplete(t)) {
				if(t.complete) {
					node.LeftImages.Add(CommonFormStuffCS.Images.TASK_GREEN_CHECK);
				}
				else {
					node.LeftImages.Add(CommonFormStuffCS.Images.TASK_GRAY_CHECK);
				}
			}
			node.Expanded = t.expanded;
			return true;
		}

		private void AddCompleteTodoItemToWorkLogTreeByDateUsingResource(Infragistics.Win.UltraWinTree.UltraTree tree, DateTime day, TodoItem item, int rid)
		{
			// this function should not be called unless item is complete
			// implicitly this time is in the date range

			Task t = (Task) taskdb.tables[TASK][item.taskId]; // possibilty here that parenttree not found
			// A to-do whose task cannot be found is skipped.
			if(t != null && TaskUsingResource(t.ID, rid)) {
				AddCompleteTodoItemToWorkLogTreeByDate(tree, day, item);
			}
		}

		private void AddCompleteTaskToWorkLogTreeByDateUsingResource(Infragistics.Win.UltraWinTree.UltraTree tree, Task t, int rid)
		{
			if(TaskUsingResource(t.ID, rid)) {
				AddCompleteTaskToWorkLogTreeByDate(tree, t);
			}
		}

		/// <summary>
		/// The by-date counterpart finds completion with TaskCompleteWithin first and only then
		/// tests resource use. Nodes are placed by date in the helpers, so no branch is removed
		/// here.
		/// </summary>
		private void PopulateWorkLogTreeByDateUsingResource(int rid, Infragistics.Win.UltraWinTree.UltraTree tree, int taskId, DateTime begin, DateTime end)
		{
			Task t = (Task) taskdb.tables[TASK][taskId];
			if(t == null) return;

			WorkItem w;
			if(t.firstWorkItemId > 0) {
				w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
				while(w != null) {
					if(TaskUsingResource(t.ID, rid) || WorkItemUsingResource(w, rid)) {
						if(w.start >= begin && w.start < end) {
							AddWorkItemToWorkLogTreeByDate(tree, w, t);
						}
					}
					w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
				}
			}
			if(TaskCompleteWithin(t, begin, end)) {
				AddCompleteTaskToWorkLogTreeByDateUsingResource(tree, t, rid);
			}
			// Only the to-dos that belong to this task are added; subtasks add theirs in the
			// recursive calls below.
			PopulateTodoItemsToWorkLogTreeByDateUsingResource(rid, tree, taskId, begin, end);

			Task s = (Task) taskdb.tables[TASK][t.subID];
			while(s != null) {
				PopulateWorkLogTreeByDateUsingResource(rid, tree, s.ID, begin, end);
				s = (Task) taskdb.tables[TASK][s.nextID];
			}
		}

		private void PopulateWorkLogTreeByDateUsingResource(int rid, Infragistics.Win.UltraWinTree.UltraTree tree, DateTime begin, DateTime end)
		{
			int tid = taskdb.FirstRoot[TASK];
			while(tid > 0) {
				PopulateWorkLogTreeByDateUsingResource(rid, tree, tid, begin, end);
				Task t = (Task) taskdb.tables[TASK][tid];
				tid = t.nextID;
			}

			// After filling, the view scrolls back to the first node.
			if(tree.Nodes.Count > 0) {
				tree.TopNode = tree.Nodes[0];
			}
		}

		private void PopulateTodoItemsToWorkLogTreeByDateUsingResource(int rid, Infragistics.Win.UltraWinTree.UltraTree tree, int tid, DateTime begin, DateTime end)
		{
			// With an open bound, stepping one day at a time from MinValue or up to MaxValue is
			// impractical, and AddDays past MaxValue throws. So the days that have to-do lists are
			// scanned instead, in the Hashtable's order.
			if(begin == DateTime.MinValue || end == DateTime.MaxValue) {
				ICollection days = taskdb.TodoLists.Keys;
				foreach(DateTime day in days) {
					if(day >= begin.Date && day < end) {
						TodoList tl = (TodoList) taskdb.TodoLists[day];
						if(tl != null && tl.firstTodoItemId > 0) {
							TodoItem i = (TodoItem) taskdb.TodoItems[tl.firstTodoItemId];
							while(i != null) {
								Task t = (Task) taskdb.tables[TASK][i.taskId];
								// Every list is scanned for every task, and only items that point
								// at this task are taken.
								if(i.taskId == tid && TaskUsingResource(t.ID, rid)) {
									if(TaskIsComplete(t) || i.complete) {
										AddCompleteTodoItemToWorkLogTreeByDateUsingResource(tree, day, i, rid);
									}
								}
								i = (TodoItem) taskdb.TodoItems[i.nextTodoItemId];
							}
						}
					}
				}
			}
			else {
				// Each day from begin's date up to, but not including, end is looked up directly.
				// Example: begin at 09:00 on a Monday and end at 00:00 on the Wednesday gives
				// Monday and Tuesday.
				for(DateTime day = begin.Date; day < end; day = day.AddDays(1)) {
					TodoList tl = (TodoList) taskdb.TodoLists[day];
					if(tl != null && tl.firstTodoItemId > 0) {
						TodoItem i = (TodoItem) taskdb.TodoItems[tl.firstTodoItemId];
						while(i != null) {
							Task t = (Task) taskdb.tables[TASK][i.taskId];
							if(i.taskId == tid && TaskUsingResource(t.ID, rid)) {
								if(TaskIsComplete(t) || i.complete) {
									AddCompleteTodoItemToWorkLogTreeByDateUsingResource(tree, day, i, rid);
								}
							}
							i = (TodoItem) taskdb.TodoItems[i.nextTodoItemId];
						}
					}
				}
			}
		}

		private void resourcesTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			// Until ready is set, tab changes do not rebuild the tree.
			if(ready == false) return;

			PopulateMainResourceTree();
		}
	}
}
