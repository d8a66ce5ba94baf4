/*
 * Handles dragging resources within resourceTree1, keeps matching tabs selected across the
 * resource, overview and contact views, and builds the filtered task tree. A drag starts from the
 * selected resource nodes. DragOver asks the drop-highlight draw filter to mark a valid target and
 * refuses the others. DragDrop reads that filter's node and line position to move the resources,
 * then rebuilds and saves all resource trees. Filter records in taskdb are linked through subID
 * and nextID and evaluated recursively against each task. PopulateTree walks task sibling chains
 * the same way, adds a node per task, drops nodes that neither pass the filter nor keep a child,
 * and styles the rest while donotfire stays set.
 */
#define TROUBLESHOOTINGx

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Microsoft.Win32;
using Microsoft.Office.Interop.Outlook;

namespace TaskTrackAnalyst
{
    public partial class MainForm : Form
    {
		private void resourceTree1_DragDrop(object sender, DragEventArgs e)
		{
			UltraTreeNode t;
			SelectedNodesCollection coll;
			// The target comes from the draw filter's highlight rather than from the drop point,
			// so it is the node DragOver last marked.
			UltraTreeNode dn = resourceTree1_DropHightLight_DrawFilter.DropHightLightNode;

			// Must clone coll, since it may be cleared in the middle of the processing when new tree is added.
			coll = (SelectedNodesCollection) e.Data.GetData(typeof(SelectedNodesCollection));
			coll = coll.Clone() as SelectedNodesCollection;

			// Sorting by tree position hands the nodes to the move helpers in their on-screen
			// order rather than the order they were selected in.
			coll.SortByPosition();

			int i;
			switch ( resourceTree1_DropHightLight_DrawFilter.DropLinePosition )
			{
				// Dropping on a node expands the target and passes each dragged resource with the
				// target to DragDropTreeNodeOnTreeNode, skipping a resource whose ID equals the
				// target's.
				case DropLinePositionEnum.OnNode :
                    for (i = 0; i <= coll.Count - 1; i++)
					{
						t = coll[i];
                        dn.Expanded = true;

                        Resource sr = GetResourceFromTreeKey(t.Key);
						Resource dr = GetResourceFromTreeKey(dn.Key);
						if (sr.ID != dr.ID)
						{
 							DragDropTreeNodeOnTreeNode(sr, dr);
						}
					}
					break;
				// Below and above drops pass every dragged resource to the positional helpers,
				// relative to the same target, with no ID comparison.
				case DropLinePositionEnum.BelowNode :
                    for (i = 0; i <= coll.Count - 1; i++)
					{
						t = coll[i];

						Resource sr = GetResourceFromTreeKey(t.Key);
						Resource dr = GetResourceFromTreeKey(dn.Key);
						{
							DragDropTreeNodeAfterTreeNode(sr, dr);
						}
					}
					break;
				case DropLinePositionEnum.AboveNode :
                    for (i = 0; i <= coll.Count - 1; i++)
					{
						t = coll[i];

						Resource sr = GetResourceFromTreeKey(t.Key);
						Resource dr = GetResourceFromTreeKey(dn.Key);
						{
							DragDropTreeNodeBeforeTreeNode(sr, dr);
						}
					}
					break;
			}

			// After all moves, the highlight is cleared, every resource tree is rebuilt from the
			// data, and the resources are saved.
			resourceTree1_DropHightLight_DrawFilter.ClearDropHighlight();
			PopulateAllResourceTrees();
			SaveResources();
		}

		private void resourceTree1_SelectionDragStart(object sender, EventArgs e)
		{
			// okayToRun gates the drag, so while it is false a drag gesture starts nothing; the
			// data passed is the live SelectedNodes collection, which DragDrop clones.
			if (okayToRun)
			{
				resourceTree1.DoDragDrop(resourceTree1.SelectedNodes, System.Windows.Forms.DragDropEffects.Move);
			}
		}

		private void resourceTree1_DragOver(object sender, DragEventArgs e)
		{
			//Retrieve the tree node from the drop location and if there is not, exit sub.
			Point pt = resourceTree1.PointToClient(new Point(e.X, e.Y));
			// DragEventArgs gives screen coordinates, and GetNodeFromPoint needs client
			// coordinates, hence the PointToClient call above.
			UltraTreeNode dropTargTn = resourceTree1.GetNodeFromPoint(pt);


			// Each refusal sets the effect to None and clears the highlight, so no stale target
			// stays marked.
			if (dropTargTn == null)
			{
				e.Effect = DragDropEffects.None;
				resourceTree1_DropHightLight_DrawFilter.ClearDropHighlight();
				return;
			}

			// The tree key holds the resource ID as a decimal string. A drop onto the selected
			// resource itself is refused, and this check uses selectedResourceId rather than the
			// drag data.
			if (Convert.ToInt32(dropTargTn.Key) == selectedResourceId)
			{
				e.Effect = DragDropEffects.None;
				resourceTree1_DropHightLight_DrawFilter.ClearDropHighlight();
				return;
			}

			Resource sr = (Resource) taskdb.tables[RESOURCE][selectedResourceId];
			Resource dr = (Resource) taskdb.tables[RESOURCE][Convert.ToInt32(dropTargTn.Key)];

			// The selected resource is the first argument and the hovered target the second, and a
			// true result refuses the drop.
			if (IsParentTreeNodeOf (sr, dr))
			{
				e.Effect = DragDropEffects.None;
				resourceTree1_DropHightLight_DrawFilter.ClearDropHighlight();
				return;
			}

			// pt goes to the filter along with the node so it can place the drop line, whose
			// position DragDrop later reads.
			resourceTree1_DropHightLight_DrawFilter.SetDropHighlightNode(dropTargTn, pt);
			e.Effect = DragDropEffects.Move;
		}

		private void resourceTree1_DragLeave(object sender, EventArgs e)
		{
			resourceTree1_DropHightLight_DrawFilter.ClearDropHighlight();		
		}

		private void resourceTree1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			// Escape cancels the drag, and the highlight is cleared here because the cancelled
			// drag ends without a drop.
			if (e.EscapePressed)
			{
				e.Action = DragAction.Cancel;
				resourceTree1_DropHightLight_DrawFilter.ClearDropHighlight();
			}
		}

		private void resourceTree1_DropHightLight_DrawFilter_Invalidate(object sender, EventArgs e)
		{
			// The filter raises this event when its highlight changes, and repainting the tree
			// shows the new drop line.
			resourceTree1.Invalidate();
		}

		private void resourceTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
		{
			// Edge sensitivity is a third of the node height with integer division, so a 20-pixel
			// node gives 6.
			resourceTree1_DropHightLight_DrawFilter.EdgeSensitivity = e.Node.Bounds.Height/3;
		}

		private void resourceDetailsTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// Nothing runs while ready is false, so tab changes made then neither sync other
			// controls nor refresh views.
			if (!ready)
				return;

			if (resourceDetailsTabControl.SelectedTab.Key=="Schedule")
			{
				overviewWorkTabControl.Tabs["Schedule"].Selected = true;
				allContactDetailsTabControl.Tabs["Schedule"].Selected = true;
			}
			if (resourceDetailsTabControl.SelectedTab.Key=="Todo")
			{
				PopulateDailyTodoList(todoTree3, todoTabControl3);

				overviewWorkTabControl.Tabs["Todo"].Selected = true;
				allContactDetailsTabControl.Tabs["Todo"].Selected = true;
			}
			if (resourceDetailsTabControl.SelectedTab.Key=="Diary")
			{
				// The diary editor takes mouse capture and focus before its text for selectedDay
				// is loaded.
				diaryTextEditor3.Capture = true;
				diaryTextEditor3.Select();
				DisplayDiary (diaryTextEditor3, selectedDay);

				overviewWorkTabControl.Tabs["Diary"].Selected = true;
				allContactDetailsTabControl.Tabs["Diary"].Selected = true;
			}

			// The resource work log is refreshed after every tab change, whichever tab was chosen.
			ShowResourceWorkLog ();
		}

		private void resourcesDayLogTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			if (!ready)
				return;

			if (resourceDetailsTabControl.SelectedTab.Key=="Todo")
			{
				PopulateDailyTodoList(todoTree3, todoTabControl3);
			}
			if (resourceDetailsTabControl.SelectedTab.Key=="Diary")
			{
				diaryTextEditor3.Capture = true;
				diaryTextEditor3.Select();
				DisplayDiary (diaryTextEditor3, selectedDay);
			}

			if (resourcesDayLogTabControl.SelectedTab.Key=="Day")
			{
				overviewWorkListByDateTabControl.Tabs["Day"].Selected = true;
				contactsDayLogTabControl.Tabs["Day"].Selected = true;
			}
			if (resourcesDayLogTabControl.SelectedTab.Key=="Week")
			{
				overviewWorkListByDateTabControl.Tabs["Week"].Selected = true;
				contactsDayLogTabControl.Tabs["Week"].Selected = true;
			}
			if (resourcesDayLogTabControl.SelectedTab.Key=="Month")
			{
				overviewWorkListByDateTabControl.Tabs["Month"].Selected = true;
				contactsDayLogTabControl.Tabs["Month"].Selected = true;
			}
			if (resourcesDayLogTabControl.SelectedTab.Key=="Future")
			{
				overviewWorkListByDateTabControl.Tabs["Future"].Selected = true;
				contactsDayLogTabControl.Tabs["Future"].Selected = true;
			}
			if (resourcesDayLogTabControl.SelectedTab.Key=="Past")
			{
				overviewWorkListByDateTabControl.Tabs["Past"].Selected = true;
				contactsDayLogTabControl.Tabs["Past"].Selected = true;
			}
			if (resourcesDayLogTabControl.SelectedTab.Key=="All")
			{
				overviewWorkListByDateTabControl.Tabs["All"].Selected = true;
				contactsDayLogTabControl.Tabs["All"].Selected = true;
			}

			ShowResourceWorkLog ();
		}

		private void resourcesTaskLogTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			if (!ready)
				return;

			if (resourceDetailsTabControl.SelectedTab.Key=="Todo")
			{
				PopulateDailyTodoList(todoTree3, todoTabControl3);
			}
			if (resourceDetailsTabControl.SelectedTab.Key=="Diary")
			{
				diaryTextEditor3.Capture = true;
				diaryTextEditor3.Select();
				DisplayDiary (diaryTextEditor3, selectedDay);
			}
			// In this handler the work log is refreshed before the task-log period tabs of the
			// other controls are synced.
			ShowResourceWorkLog ();

			if (resourcesTaskLogTabControl.SelectedTab.Key=="Day")
			{
				overviewWorkListTabControl.Tabs["Day"].Selected = true;
				contactsTaskLogTabControl.Tabs["Day"].Selected = true;
			}
			if (resourcesTaskLogTabControl.SelectedTab.Key=="Week")
			{
				overviewWorkListTabControl.Tabs["Week"].Selected = true;
				contactsTaskLogTabControl.Tabs["Week"].Selected = true;
			}
			if (resourcesTaskLogTabControl.SelectedTab.Key=="Month")
			{
				overviewWorkListTabControl.Tabs["Month"].Selected = true;
				contactsTaskLogTabControl.Tabs["Month"].Selected = true;
			}
			if (resourcesTaskLogTabControl.SelectedTab.Key=="Future")
			{
				overviewWorkListTabControl.Tabs["Future"].Selected = true;
				contactsTaskLogTabControl.Tabs["Future"].Selected = true;
			}
			if (resourcesTaskLogTabControl.SelectedTab.Key=="Past")
			{
				overviewWorkListTabControl.Tabs["Past"].Selected = true;
				contactsTaskLogTabControl.Tabs["Past"].Selected = true;
			}
			if (resourcesTaskLogTabControl.SelectedTab.Key=="All")
			{
				overviewWorkListTabControl.Tabs["All"].Selected = true;
				contactsTaskLogTabControl.Tabs["All"].Selected = true;
			}

		}

		/// <summary>
		/// Walks up through parentID until it finds a task marked complete or the table returns
		/// null, so a subtask of a complete task counts as complete. Example: A is complete and its
		/// child B and grandchild C are not; for C the walk checks C, then B, then A, and returns
		/// true.
		/// </summary>
		private bool TaskIsComplete(Task t)
		{
			if (t == null)
				return false;

			// Hierarchy is complete if:
			// task or any of its antecendents is complete

			Task current = t;
			while (current != null)
			{
				if (current.complete)
					return true;
				current = (Task) taskdb.tables[TASK][current.parentID];
			}
			return false;
		}

		/// <summary>
		/// Uses the same upward walk and returns the completeDate of the task or its nearest
		/// complete ancestor. DateTime.MinValue means none is complete, which is also the result
		/// for a null task.
		/// </summary>
		private DateTime TaskCompletionDate(Task t)
		{
			Task current = t;
			while (current != null)
			{
				if (current.complete)
					return current.completeDate;
				
				current = (Task) taskdb.tables[TASK][current.parentID];
			}
			return DateTime.MinValue;
		}

		/// <summary>
		/// donotfire is set while the check state changes, so the tree's check events do not treat
		/// this as a user edit. It is then put back as it was: a tree rebuild keeps it set.
		/// </summary>
		private void SetTreenodeCompleteState(Task t)
		{
			bool wasSet = donotfire;
			donotfire = true;
			// The node comes from t.treenode, so it must already be set, as PopulateTree does
			// before styling.
			UltraTreeNode tn = t.treenode;
			
			// There are three outcomes. A task whose own flag is set is Checked and no longer
			// running; one complete only through an ancestor is Indeterminate; any other task is
			// Unchecked without strikeout.
			if (TaskIsComplete(t))
			{
				// This task is complete or is a sub task of a complete parent
				// Task tree displays complete tasks with a strike out line.
				tn.Override.NodeAppearance.FontData.Strikeout = DefaultableBoolean.True;

				// If this task is complete, then show it with a check box.
				// Otherwise leave it unchecked but show it with the strikeout

				if (t.complete)
				{
					t.running = false;
					tn.CheckedState = CheckState.Checked;
				}
				else
				{
					tn.CheckedState = CheckState.Indeterminate;
				}

				tn.Override.NodeAppearance.FontData.Strikeout = DefaultableBoolean.True;
			}
			else
			{
				// This task is not complete, nor is any parent task; 
				// so show it as a regular task
				tn.CheckedState = CheckState.Unchecked;
				tn.Override.NodeAppearance.FontData.Strikeout = DefaultableBoolean.False;
			}

			donotfire = wasSet;
		}

		private void SetTreenodeAppearanceFromTask(UltraTreeNode treenode, Task t)
		{
			if (treenode == null || t == null)
				return;

			// Resetting the appearance and clearing the images first lets this run repeatedly on
			// the same node without piling up icons or keeping old colours.
			treenode.Override.NodeAppearance.Reset();
			treenode.LeftImages.Clear();

			// Category styling comes first, so later settings such as the yellow highlight
			// overwrite whatever the category set for the same property.
			SetCategoryAppearance (treenode, t.categoryId);	
	
			if (t.highlighted)
			{
				treenode.Override.NodeAppearance.BackColor = System.Drawing.Color.Yellow;
			}

			// SetTreenodeCompleteState can clear t.running, so a task with its own complete flag
			// gets no running image below.
			SetTreenodeCompleteState(t);

			if (t.running)
			{
				// A running task that is complete only through an ancestor gets image 6 instead of
				// the timer image.
				if (TaskIsComplete(t) &&
					!t.complete
					)
					treenode.LeftImages.Add(6);
				else
					treenode.LeftImages.Add(CommonFormStuffCS.Images.IM_TIMER_LIGHT);
			}

			// Left Image - 4
			int pi = PriorityImageOfTask(t);
			// Left images are added in the order these checks run, and a priority or status image
			// index of zero or less adds nothing.
			if (pi > 0)
				treenode.LeftImages.Add(pi);


			// Left Image - 3
			int si = StatusImageOfTask(t);
			if (si > 0)
				treenode.LeftImages.Add(si);


			// Left Image - 2
			// Billable Item information icon ( $ )
			if (t.isBillable)
				treenode.LeftImages.Add(CommonFormStuffCS.Images.BILLABLE);


			// Left Image - 1
			// Warning: DueDate icon is very crucial.  We want to make sure it shows.
			if (t.hasDueDate && t.dueDate.Date == DateTime.Today)
				treenode.LeftImages.Add(4);


			// The due-date checks compare dates only. Together with the today check above, exactly
			// one of images 4, 8 and 9 applies when the due date is today, any earlier day or
			// tomorrow, and later dates add none.
			if (t.hasDueDate && t.dueDate.Date < DateTime.Today)
				treenode.LeftImages.Add(8);


            if (t.hasDueDate && t.dueDate.Date == DateTime.Today.AddDays(1).Date)
                treenode.LeftImages.Add(9);


			if (t.notes!=null && t.notes.Length > 0)
				treenode.LeftImages.Add(84);


			if (t.hideCompletedSubtasks)
				treenode.LeftImages.Add(19);


			// syncOutlookAs holds a single value, so at most one of images 87, 89 and 88 is added.
			if (t.syncOutlookAs == SyncOutlookAsType.Calendar)
				treenode.LeftImages.Add(87);

			if (t.syncOutlookAs == SyncOutlookAsType.Task)
				treenode.LeftImages.Add(89);

			if (t.syncOutlookAs == SyncOutlookAsType.Note)
				treenode.LeftImages.Add(88);
		}

		private void SetTaskTreeAppearance(Task t)
		{
			if (t == null)
				return;

			// Styles this task's node, then recurses through its subtasks: subID gives the first
			// child and nextID each next sibling. A task without a node passes a null node, which
			// the styling method ignores, but its children are still visited.
			SetTreenodeAppearanceFromTask(t.treenode, t);

			if (t.subID > 0)
			{
				Task subt = (Task) taskdb.tables[TASK][t.subID];
				while (subt != null)
				{
					SetTaskTreeAppearance(subt);
					subt = (Task) taskdb.tables[TASK][subt.nextID];
				}
			}
		}

		private bool TaskIsActive(Task t)
		{
			// Follows the task's work items through nextWorkItemId. The task is active if any item
			// starts today, at any hour, or later than now. Example: items from yesterday and next
			// week make it active, while items only on past days do not.
			WorkItem work = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
			while (work!=null)
			{
				if (work.start.Date == DateTime.Today)
					return true;
				else if (work.start > DateTime.Now)
					return true;
				work = (WorkItem) taskdb.WorkItems[work.nextWorkItemId];
			}
			return false;
		}

		/// <summary>
		/// Compares id with val using the operator. Any operator not listed, such as INCLUDES,
		/// leaves b true.
		/// </summary>
		private bool EvaluateCondition (int id, Filter.FilterOp op, int val)
		{
			bool b = true;

			switch (op)
			{
				case Filter.FilterOp.EQUAL :
					b = (id == val);
					break;
				case Filter.FilterOp.GREATER :
					b = (id > val);
					break;
				case Filter.FilterOp.GREATER_EQUAL :
					b = (id >= val);
					break;
				case Filter.FilterOp.NOT_EQUAL :
					b = (id != val);
					break;
				case Filter.FilterOp.SMALLER :
					b = (id < val);
					break;
				case Filter.FilterOp.SMALLER_EQUAL :
					b = (id <= val);
					break;
			}

			return b;
		}

		/// <summary>
		/// Walks the ListItem chain starting at id and matches refID against val. For EXCLUDES,
		/// true means no match was found.
		/// </summary>
		private bool EvaluateIsInCondition (int id, Filter.FilterOp op, int val)
		{
			ListItem item = (ListItem) taskdb.tables[LISTITEM][id];
			while (item!=null)
			{
				// Every op other than EXCLUDES is treated as includes. If the lookup for id gives
				// null, the chain is empty, so EXCLUDES returns true and every other op returns
				// false.
				if (item.refID == val)
					return op != Filter.FilterOp.EXCLUDES;
				item = (ListItem) taskdb.tables[LISTITEM][item.nextID];
			}

			return op == Filter.FilterOp.EXCLUDES;
		}

		/// <summary>
		/// Matches when the task's category or any ancestor category equals targetId. A zero for
		/// either returns false whatever the op. Example: target 3 and task category 7 whose parent
		/// is 3 gives true for INCLUDES and false for EXCLUDES.
		/// </summary>
		private bool EvaluateCategoryIsInCondition (Filter.FilterOp op, int targetId, int id)
		{
			if (id == 0 || targetId == 0)
				return false;

			if (id == targetId)
				return op == Filter.FilterOp.INCLUDES;

			// id must name an existing category here, and the walk starts at its parent because id
			// itself was compared above.
			Category c = (Category) taskdb.tables[CATEGORY][id];
			c = (Category) taskdb.tables[CATEGORY][c.parentID];

			while (c != null)
			{
				if (c.ID == targetId)
					return op == Filter.FilterOp.INCLUDES;

				c = (Category) taskdb.tables[CATEGORY][c.parentID];
			}

			return op != Filter.FilterOp.INCLUDES;
		}

		private bool EvaluateRunningStatus (Task t, Filter.FilterOp op)
		{
			bool b = false;

			// Only EQUAL and INCLUDES report the running flag, and any other op returns false.
			if (op == Filter.FilterOp.EQUAL)
				b = t.running;

			if (op == Filter.FilterOp.INCLUDES)
				b = t.running;

			return b;
		}

		private bool EvaluateCompleteStatus (Task t, Filter.FilterOp op)
		{
			bool b = false;

			// Completion here includes completion inherited from an ancestor, through
			// TaskIsComplete.
			if (op == Filter.FilterOp.EQUAL)
				b = TaskIsComplete(t);

			if (op == Filter.FilterOp.INCLUDES)
				b = TaskIsComplete(t);

			return b;
		}

		private bool EvaluateFilterConditionAgainstTask (Task t, Filter f)
		{
			if (f == null)
				return false;

			// Group records, marked by isFilter, return false here; TaskAllowedByFilter does not
			// call this for them.
			if (f.isFilter)
				return false;

			bool b = true;

			switch (f.type)
			{
				case Filter.FilterType.Category :
					if (f.op == Filter.FilterOp.INCLUDES ||
					    f.op == Filter.FilterOp.EXCLUDES)
						b = EvaluateCategoryIsInCondition(f.op, f.val, t.categoryId);
					else
						b = EvaluateCondition (t.categoryId, f.op, f.val);
					break;
				case Filter.FilterType.Contact :
					b = EvaluateIsInCondition (t.firstContactListId, f.op, f.val);
					break;
				// A Filter-type condition names another filter record in val and evaluates it in
				// full, so rules can nest.
				case Filter.FilterType.Filter :
					b = TaskAllowedByFilter (t, f.val);
					break;
				case Filter.FilterType.Priority :
					b = EvaluateCondition (t.priorityId, f.op, f.val);
					break;
				case Filter.FilterType.Resource :
					b = EvaluateIsInCondition (t.firstResourceListId, f.op, f.val);
					break;
				case Filter.FilterType.Status :
					// Status value 1 tests the running flag and 2 tests completion, while other
					// values are compared against statusId.
					if (f.val == 1 || f.val == 2)
					{
						if (f.val == 1)
							b = EvaluateRunningStatus (t, f.op);
						if (f.val == 2)
							b = EvaluateCompleteStatus (t, f.op);
					}
					else
						b = EvaluateCondition (t.statusId, f.op, f.val);
					break;
			}

			// applyNOT inverts the result after the type-specific test, so for example EXCLUDES
			// combined with NOT behaves like INCLUDES.
			if (f.applyNOT)
				b = !b;

			return b;
		}

		/// <summary>
		/// Starts from the record's own condition, or true for a group, then folds in its children
		/// along subID and nextID: the first child is ANDed and each later child is ORed. Example:
		/// a group with children A, B and C gives A || B || C, and a condition X with children A
		/// and B gives (X &amp;&amp; A) || B. A filter ID with no record returns false.
		/// </summary>
		private bool TaskAllowedByFilter (Task t, int filterid)
		{
			if (t == null)
				return false;

			Filter f = (Filter) taskdb.tables[FILTER][filterid];
			if (f == null)
				return false;

			bool b = true;

			if (!f.isFilter)
				b = EvaluateFilterConditionAgainstTask (t, f);

			// If subID finds no record, the result is just the filter's own condition.
			Filter f2 = (Filter) taskdb.tables[FILTER][f.subID];

			bool first = true;

			while (f2 != null)
			{
				if (first)
				{
					first = false;
					b &= TaskAllowedByFilter (t, f2.ID);
				}
				else
				{
					b |= TaskAllowedByFilter (t, f2.ID);
				}

				f2 = (Filter) taskdb.tables[FILTER][f2.nextID];
			}

			return b;
		}

		/// <summary>
		/// Rebuilds nodes from the sibling chain starting at id and returns whether any node was
		/// kept at this level. The filter value picks the rule: -2 means active work items, -1 a
		/// highlighted task or parent, 0 everything, and a positive value a filter record ID. Other
		/// negative values match nothing, so only ancestors of kept nodes remain.
		/// </summary>
		private bool PopulateTree(TreeNodesCollection nodes, int id, int filter)
		{
			// Clearing first lets the same collection be refilled on each rebuild.
			nodes.Clear();
			Task t = (Task) taskdb.tables[TASK][id];
			bool atreechild = false;

			while (t != null)
			{
				// can we show this task?

				bool show = false;

				if (filter == -2)		// active filter
				{
					show = TaskIsActive (t);
				}
				
				Task parent = null;

				if (filter == -1)		// highlighted filter
				{
					// show the task if highlighted
					if (t.parentID > 0)
					{
						// A parentID above zero must exist, and the parent found here is reused
						// below for hideCompletedSubtasks.
						parent = (Task) taskdb.tables[TASK][t.parentID];
						if (parent.highlighted)
							show = true;
					}

					if (!show)
						show = t.highlighted;
				}

				if (filter == 0)		// show all
				{
					show = true;
				}

				if (filter > 0)
				{
					show = TaskAllowedByFilter (t, filter);
				}

				bool hidecompletedtasks = false;

				// forceToShowAllTasks turns off the hiding of complete tasks. Otherwise they hide
				// when the parent asks for it or when showCompletedTasks is off.
				if (!forceToShowAllTasks)
				{
					// see if task should be hidden because it is complete
					if (parent==null)
						parent = (Task) taskdb.tables[TASK][t.parentID];
					if (parent != null)
						hidecompletedtasks = parent.hideCompletedSubtasks;

					hidecompletedtasks = hidecompletedtasks || !showCompletedTasks;
				}

				// add the task to the treeview

				UltraTreeNode tn = nodes.Add(t.ID.ToString(), t.desc);
				tn.Tag = t;
				t.treenode = tn;

				bool addTreeChild = false;		// assume no children

				// add children

				if (t.subID > 0)
				{
					// A true result from the children keeps this node even if it fails the filter,
					// so matching tasks stay under their ancestors.
					addTreeChild = PopulateTree (tn.Nodes, t.subID, filter);
				}

				// A complete task that is being hidden drops its children's claim, so the whole
				// subtree goes when the node is removed.
				if (TaskIsComplete(t))
				{
					if (hidecompletedtasks)
						addTreeChild = false;
				}

				// Example: a parent fails the filter but one child passes, so addTreeChild is true
				// and the parent is kept and styled.
				if (!addTreeChild)
				{
					if (!show ||
						(TaskIsComplete(t) && 
						hidecompletedtasks!=false)
						)
					{
						tn.Remove();
						t.treenode = null;

						// The next sibling is fetched before continue because the loop's own
						// advance step is skipped.
						t = (Task) taskdb.tables[TASK][t.nextID];
						continue;
					}
				}
				
				// Any kept node at this level makes the return value true.
				atreechild = true;

				// remember if node is expanded
				tn.Expanded = t.expanded;

				// set up treenode appearance

				SetTreenodeAppearanceFromTask(tn,t);

				t = (Task) taskdb.tables[TASK][t.nextID];
			}

			return atreechild;
		}

		private void PopulateAllTaskTrees()
		{
			// donotfire stays set while the nodes are rebuilt, and the tree stays hidden until
			// population finishes.
			donotfire = true;
			taskTree1.Visible = false;

			// The selected tab key picks the filter: Highlighted gives -1 and Active gives -2. Any
			// other key must parse as an integer filter ID, with 0 meaning show all.
			if (overviewTaskTabControl.SelectedTab.Key=="Highlighted")
			{
				PopulateTree(taskTree1.Nodes, taskdb.FirstRoot[TASK], -1);
			}
			else if (overviewTaskTabControl.SelectedTab.Key=="Active")
			{
				PopulateTree(taskTree1.Nodes, taskdb.FirstRoot[TASK], -2);
			}
			else
				PopulateTree(taskTree1.Nodes, taskdb.FirstRoot[TASK], Convert.ToInt32(overviewTaskTabControl.SelectedTab.Key));

			taskTree1.Visible = true; 

			donotfire = false;

			// The anchor image is added after PopulateTree has styled the nodes, so this rebuild's
			// reset does not clear it.
			if (anchorTaskId > 0)
			{
				UltraTreeNode anchorNode = taskTree1.GetNodeByKey (anchorTaskId.ToString());
				if (anchorNode != null)
					anchorNode.LeftImages.Add(77);
			}

			if (mainTabControl.SelectedTab.Key == "Tasks")
			{
				// Count covers root nodes only, while GetNodeCount(true) includes nested ones.
				// Example: 3 roots with 5 children gives "3 root tasks, 8 in view".
				ultraStatusBar1.Panels["Status"].Text = taskTree1.Nodes.Count + " root tasks, " +
					taskTree1.GetNodeCount (true)+ " in view";
			}
		}

		private void PopulateAllTaskTrees(string key)
		{
			PopulateAllTaskTrees();

			// After the rebuild, the node with the given key is selected, activated and scrolled
			// into view, if the filter kept it.
			UltraTreeNode tn = taskTree1.GetNodeByKey (key);
			if (tn != null)
			{
				tn.Selected = true;
				taskTree1.ActiveNode = tn;
				tn.BringIntoView();
			}
		}

		private void ShowTaskWorkLog()
		{
			// Only the work view whose tab is selected is rebuilt, for the period chosen on its
			// own period tab control. EnsureTreetopVisible is called for the by-task tree only.
			if (overviewWorkTabControl.SelectedTab.Key == "List by Task")
			{
				workTree1.Nodes.Clear();
				DateTime from = SelectedPeriodBegin (overviewWorkListTabControl);				
				DateTime to = SelectedPeriodEnd (overviewWorkListTabControl);

				workTree1.Visible = false;
				PopulateWorkLogTreeByTask (workTree1.Nodes, from, to);
				workTree1.Visible = true;
				EnsureTreetopVisible (workTree1);
			}

			if (overviewWorkTabControl.SelectedTab.Key == "List by Date")
			{
				workTree2.Nodes.Clear();
				DateTime from = SelectedPeriodBegin (overviewWorkListByDateTabControl);				
				DateTime to = SelectedPeriodEnd (overviewWorkListByDateTabControl);

                workTree2.Visible = false;
                PopulateWorkLogTreeByDate(workTree2, from, to);
                workTree2.Visible = true;
			}
		}
	}
}
