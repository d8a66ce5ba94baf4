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

				// The tree is hidden while it fills and shown again afterwards.
				resourcesTaskLogTree.Visible = false;
				// selectedResourceId 0 shows the log of every task instead of one resource's.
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

		private bool TaskUsingResource(int tid, int rid)
		{
			Task t = (Task) taskdb.tables[TASK][tid];
			return TaskUsingResource(t, rid);
		}

		/// <summary>
		/// Same test as ResourceInTask, but by ID and giving false for a null task.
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

		private bool TaskCompleteWithinUsingResource(Task t, int rid, DateTime begin, DateTime end)
		{
			// A task counts as complete when it or an ancestor is complete; the date range and the
			// resource are checked on whichever one carries the completeDate.
			if(!TaskIsComplete(t)) {
				return false;
			}
			if(t.complete) {
				// The range is half-open: begin is included, end is not.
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

		private void PopulateWorkLogTreeByTaskUsingResource(int rid, Infragistics.Win.UltraWinTree.TreeNodesCollection nodes, DateTime begin, DateTime end)
		{
			int tid = taskdb.FirstRoot[TASK];
			TimeSpan totaltodos = new TimeSpan(0);
			TimeSpan totalitems = new TimeSpan(0);
			while(tid > 0) {
				// totalitems and totaltodos are TimeSpan structs passed by value, so whatever the
				// callee adds is not seen here.
				PopulateWorkLogTreeByTaskUsingResource(rid, nodes, tid, begin, end, totalitems, totaltodos);
				Task t = (Task) taskdb.tables[TASK][tid];
				tid = t.nextID;
			}
		}

		private void AddCompleteTodoItemToWorkLogTreeByDateUsingResource(Infragistics.Win.UltraWinTree.UltraTree tree, DateTime day, TodoItem item, int rid)
		{
			// this function should not be called unless item is complete
			// implicitly this time is in the date range

			Task t = (Task) taskdb.tables[TASK][item.taskId]; // possibilty here that parenttree not found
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

		private void PopulateWorkLogTreeByDateUsingResource(int rid, Infragistics.Win.UltraWinTree.UltraTree tree, int taskId, DateTime begin, DateTime end)
		{
			Task t = (Task) taskdb.tables[TASK][taskId];
			if(t == null) return;

			WorkItem w;
			if(t.firstWorkItemId > 0) {
				w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
				while(w != null) {
					if(TaskUsingResource(t.ID, rid) || WorkItemUsingResource(w, rid)) {
						// Only the start of a work period has to fall in [begin, end).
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
				PopulateTodoItemsToWorkLogTreeByDateUsingResource(rid, tree, tid, begin, end);
				Task t = (Task) taskdb.tables[TASK][tid];
				tid = t.nextID;
			}

			if(tree.Nodes.Count > 0) {
				tree.TopNode = tree.Nodes[0];
			}
		}

		private void PopulateTodoItemsToWorkLogTreeByDateUsingResource(int rid, Infragistics.Win.UltraWinTree.UltraTree tree, int tid, DateTime begin, DateTime end)
		{
			if(begin == DateTime.MinValue || end == DateTime.MaxValue) {
				ICollection days = taskdb.TodoLists.Keys;
				foreach(DateTime day in days) {
					if(day >= begin.Date && day < end) {
						TodoList tl = (TodoList) taskdb.TodoLists[day];
						if(tl != null && tl.firstTodoItemId > 0) {
							TodoItem i = (TodoItem) taskdb.TodoItems[tl.firstTodoItemId];
							// The walk stops at the first item belonging to another task, so only
							// a leading run of items for tid is seen.
							while(i != null && i.taskId == tid) {
								Task t = (Task) taskdb.tables[TASK][i.taskId];
								if(TaskUsingResource(t.ID, rid)) {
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
				for(DateTime day = begin.Date; day < end; day = day.AddDays(1)) {
					TodoList tl = (TodoList) taskdb.TodoLists[day];
					if(tl != null && tl.firstTodoItemId > 0) {
						TodoItem i = (TodoItem) taskdb.TodoItems[tl.firstTodoItemId];
						while(i != null && i.taskId == tid) {
							Task t = (Task) taskdb.tables[TASK][i.taskId];
							if(TaskUsingResource(t.ID, rid)) {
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
			// Ignored until the form is ready, so a tab change during setup does not fill the
			// tree.
			if(ready == false) return;

			PopulateMainResourceTree();
		}
	}
}
