using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
        #region Private Events
        /// <summary>
        /// Moves every dragged task relative to the highlighted node, using the drop-line position
        /// that filter 3 recorded during the drag. After the moves, each moved task takes its new
        /// parent's category, and then all task trees are rebuilt from the data.
        /// </summary>
        private void taskTree3_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode loopNode;
            // The dragged nodes arrive as the SelectedNodesCollection carried in the drag data.
            // The code clones it before sorting, so the sort runs on its own copy and not on the
            // object inside the drag data.
            Infragistics.Win.UltraWinTree.SelectedNodesCollection nodes = (Infragistics.Win.UltraWinTree.SelectedNodesCollection)e.Data.GetData(typeof(Infragistics.Win.UltraWinTree.SelectedNodesCollection));
            nodes = nodes.Clone() as Infragistics.Win.UltraWinTree.SelectedNodesCollection;
            nodes.SortByPosition();


            // The drop target is the node that the draw filter highlighted during DragOver, not a
            // node found from the drop point.
            Infragistics.Win.UltraWinTree.UltraTreeNode node = UltraTree_DropHightLight_DrawFilter3.DropHightLightNode;

            int i;
			Task td = null;

            switch (UltraTree_DropHightLight_DrawFilter3.DropLinePosition)
            {
                case DropLinePositionEnum.OnNode:
                    for (i = 0; i <= nodes.Count - 1; i++)
                    {
                        loopNode = nodes[i];
                        // Expanding the target shows its new children once the trees are
                        // repopulated.
                        node.Expanded = true;
                        td = GetTaskFromTreeKey(loopNode.Key);
						Task tn = GetTaskFromTreeKey(node.Key);
						// A task dropped onto itself is skipped, so it cannot become its own
						// child.
						if (td.ID != tn.ID)
						{
							DragDropTreeNodeOnTreeNode(
								td,
								GetTaskFromTreeKey(node.Key)
								);
						}
					}
                    break;
                case DropLinePositionEnum.BelowNode:
                    for (i = 0; i <= nodes.Count - 1; i++)
                    {
                        loopNode = nodes[i];
                        td = GetTaskFromTreeKey(loopNode.Key);
						Task tn = GetTaskFromTreeKey(node.Key);
						DragDropTreeNodeAfterTreeNode(
                            td,
							tn
                            );
                    }
                    break;
                case DropLinePositionEnum.AboveNode:
                    for (i = 0; i <= nodes.Count - 1; i++)
                    {
                        loopNode = nodes[i];
                        td = GetTaskFromTreeKey(loopNode.Key);
						Task tn = GetTaskFromTreeKey(node.Key);
						DragDropTreeNodeBeforeTreeNode(
                            td,
							tn
                            );
                    }
                    break;
            }
			// After the switch, each moved task's category is brought in line with its new
			// parent's. A task whose parent lookup returns null keeps its category.
			for (i = 0; i <= nodes.Count - 1; i++)
			{
				td = GetTaskFromTreeKey(nodes[i].Key);
				Task tparent = (Task)taskdb.tables[TASK][td.parentID];
				if (tparent != null && td.categoryId != tparent.categoryId)
				{
					ChangeTaskTreeCategory(td, tparent.categoryId);
				}
			}

            // The highlight is cleared before the trees are rebuilt, so no stale drop line remains
            // on the new nodes.
            UltraTree_DropHightLight_DrawFilter3.ClearDropHighlight();
            PopulateAllTaskTrees();
        }

        /// <summary>
        /// Follows the same path as taskTree3_DragDrop but reads draw filter 4. It has no self-drop
        /// check and does not bring categories in line with the new parent.
        /// </summary>
        private void contactsTree1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode loopNode;
            Infragistics.Win.UltraWinTree.SelectedNodesCollection nodes = (Infragistics.Win.UltraWinTree.SelectedNodesCollection)e.Data.GetData(typeof(Infragistics.Win.UltraWinTree.SelectedNodesCollection));
            nodes = nodes.Clone() as Infragistics.Win.UltraWinTree.SelectedNodesCollection;
            nodes.SortByPosition();


            Infragistics.Win.UltraWinTree.UltraTreeNode node = UltraTree_DropHightLight_DrawFilter4.DropHightLightNode;

            int i;

            switch (UltraTree_DropHightLight_DrawFilter4.DropLinePosition)
            {
                case DropLinePositionEnum.OnNode:
                    for (i = 0; i <= nodes.Count - 1; i++)
                    {
                        loopNode = nodes[i];
                        node.Expanded = true;
                        Task td = GetTaskFromTreeKey(loopNode.Key);
                        Task tn = GetTaskFromTreeKey(node.Key);
                        DragDropTreeNodeOnTreeNode(
                            td,
                            tn
                            );
                    }
                    break;
                case DropLinePositionEnum.BelowNode:
                    for (i = 0; i <= nodes.Count - 1; i++)
                    {
                        loopNode = nodes[i];
                        Task td = GetTaskFromTreeKey(loopNode.Key);
                        Task tn = GetTaskFromTreeKey(node.Key);
                        DragDropTreeNodeAfterTreeNode(
                            td,
                            tn
                            );
                    }
                    break;
                case DropLinePositionEnum.AboveNode:
                    for (i = 0; i <= nodes.Count - 1; i++)
                    {
                        loopNode = nodes[i];
                        Task td = GetTaskFromTreeKey(loopNode.Key);
                        Task tn = GetTaskFromTreeKey(node.Key);
                        DragDropTreeNodeBeforeTreeNode(
                            td,
                            tn
                            );
                    }
                    break;
            }

            UltraTree_DropHightLight_DrawFilter4.ClearDropHighlight();
            PopulateAllTaskTrees();
        }

        /// <summary>
        /// Serves all three to-do trees, telling them apart by sender. A drag from another tree
        /// creates one new to-do per dragged task. A drag within the same tree relinks existing
        /// items into the list for selectedDay, which the last DragOver set.
        /// </summary>
        private void todoTree_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;

            Infragistics.Win.UltraWinTree.UltraTreeNode loopNode;
            Infragistics.Win.UltraWinTree.SelectedNodesCollection nodes = (Infragistics.Win.UltraWinTree.SelectedNodesCollection)e.Data.GetData(typeof(Infragistics.Win.UltraWinTree.SelectedNodesCollection));
            nodes = nodes.Clone() as Infragistics.Win.UltraWinTree.SelectedNodesCollection;
            nodes.SortByPosition();

            // Each to-do tree keeps its own draw filter, so the drop position is read from the
            // sender's filter rather than from a named field.
            UltraTree_DropHightLight_DrawFilter_Class dhl_filter = tree.DrawFilter as UltraTree_DropHightLight_DrawFilter_Class;

            Infragistics.Win.UltraWinTree.UltraTreeNode node = dhl_filter.DropHightLightNode;

            int i;

            for (i = 0; i <= nodes.Count - 1; i++)
            {
                loopNode = nodes[i];
                TodoItem td = null;
                // selectedTree is the tree the drag started in. If it differs from this tree, the
                // dragged nodes are tasks and get new to-do items. Otherwise they are to-do items
                // and get moved.
                if (selectedTree != tree)
                {
                    Task tt = GetTaskFromTreeKey(loopNode.Key);
                    td = AddDailyTodo(tt, selectedDay);
                    // A null result means selectedDay already has a to-do for this task. The drop
                    // stops here, and the tree is refreshed and saved as it stands.
                    if (td == null)
                    {
                        dhl_filter.ClearDropHighlight();
                        if (tree == todoTree1)
                        {
                            PopulateDailyTodoList(tree, todoTabControl);
                        }
                        if (tree == todoTree2)
                        {
                            PopulateDailyTodoList(tree, todoTabControl2);
                        }
                        if (tree == todoTree3)
                        {
                            PopulateDailyTodoList(tree, todoTabControl3);
                        }
                        // The to-dos made earlier in this drop are kept.
                        SaveTodos();
                        return;
                    }
                }
                // From here on td is an existing item. A new item from another tree skips the
                // relinking below, because it is already appended to the target list.
                TodoList list;
                if (td == null)
                {
                    td = GetTodoItemFromTodoTreeKey(loopNode.Key);
                    // list is the item's current day list, which it must be unlinked from before
                    // it is linked anywhere else.
                    list = (TodoList)taskdb.TodoLists[td.date];
                    // An item stays on its own day when the target day already has a to-do for
                    // its task, as a new to-do is refused there.
                    TodoList dlist = (TodoList)taskdb.TodoLists[selectedDay.Date];
                    TodoItem same = dlist == null ? null : (TodoItem)taskdb.TodoItems[dlist.firstTodoItemId];
                    while (same != null && same.taskId != td.taskId)
                        same = (TodoItem)taskdb.TodoItems[same.nextTodoItemId];
                    if (same != null && same != td)
                        continue;
                    // An item dropped beside itself stays linked where it is.
                    if (loopNode != node)
                        DetachTodoItem(list, td);
                }

                // set target list
                TodoList tlist = (TodoList)taskdb.TodoLists[selectedDay.Date];
                // An empty list is created for a day with no list yet, so the attach and append
                // calls below always have a list to update.
                if (tlist == null)
                {
                    tlist = new TodoList();
                    tlist.firstTodoItemId = 0;
                    tlist.lastTodoItemId = 0;
                    tlist.date = selectedDay.Date;
                    taskdb.TodoLists.Add(selectedDay.Date, tlist);
                }

                TodoItem ttd = null;
                // node is the filter's highlighted node. It is null when the pointer was over
                // empty space at the last DragOver.
                if (node != null)
                {
                    if (node.Tag == null)
                    {
                        ttd = GetTodoItemFromTodoTreeKey(node.Key);
                    }
                    else
                    {
                        TodoItem ttd2 = null;
                        if (dhl_filter.DropLinePosition == DropLinePositionEnum.OnNode)
                        {
                            // A drop onto a day header appends the item at the end of that day. A
                            // new item from another tree is already in that list, so the call
                            // finds its task there and returns without a change.
                            AddDailyTodo(td, selectedDay);
                        }
                        else if (dhl_filter.DropLinePosition == DropLinePositionEnum.BelowNode)
                        {
                            // A drop below a day header puts the item at the front of that day's
                            // list. If the list is empty, it becomes the only entry.
                            td.date = selectedDay.Date;
                            if (tlist.firstTodoItemId > 0)
                            {
                                ttd2 = (TodoItem)taskdb.TodoItems[tlist.firstTodoItemId];
                                AttachTodoItemBefore(tlist, td, ttd2);
                            }
                            else
                            {
                                AddDailyTodo(td, selectedDay);
                            }
                        }
                        else if (dhl_filter.DropLinePosition == DropLinePositionEnum.AboveNode)
                        {
                            // Above a header, DragOver set selectedDay to the day of the previous
                            // visible node. The item is therefore appended after the last entry of
                            // that earlier day.
                            td.date = selectedDay.Date;
                            if (tlist.lastTodoItemId > 0)
                            {
                                ttd2 = (TodoItem)taskdb.TodoItems[tlist.lastTodoItemId];
                                AttachTodoItemAfter(tlist, td, ttd2);
                            }
                            else
                            {
                                AddDailyTodo(td, selectedDay);
                            }
                        }
                    }
                }
                else
                {
                    // On an empty area the item goes to the end of selectedDay's list (see
                    // DragOver).
                    AddDailyTodo(td, selectedDay);
                }
                if (ttd != null)
                {
                    // Beside an item of another day, the item moves to that day.
                    td.date = selectedDay.Date;
                    if (dhl_filter.DropLinePosition == DropLinePositionEnum.BelowNode)
                    {
                        // td equals ttd only when an item is dropped beside itself. It was never
                        // detached, so relinking it here would corrupt its own links.
                        if (td != ttd)
                        {
                            AttachTodoItemAfter(tlist, td, ttd);
                        }
                    }
                    else if (dhl_filter.DropLinePosition == DropLinePositionEnum.AboveNode)
                    {
                        if (td != ttd)
                        {
                            AttachTodoItemBefore(tlist, td, ttd);
                        }
                    }
                }
            }

            // After all dragged nodes are handled, only the sender's tree is refreshed, using its
            // matching tab control, and all to-dos are saved.
            dhl_filter.ClearDropHighlight();
            if (tree == todoTree1)
            {
                PopulateDailyTodoList(tree, todoTabControl);
            }
            if (tree == todoTree2)
            {
                PopulateDailyTodoList(tree, todoTabControl2);
            }
            if (tree == todoTree3)
            {
                PopulateDailyTodoList(tree, todoTabControl3);
            }
            SaveTodos();
        }

        /// <summary>
        /// Walks up from child's parent through taskdb.tables and returns true if any ancestor has
        /// parent's ID. The child itself is not compared. For example, with A(1) above B(2) above
        /// C(3), a call with A and C checks B, then finds A with ID 1 and returns true. A null
        /// argument also returns true, which the caller treats as a refusal.
        /// </summary>
        private bool IsParentTreeNodeOf(TreeNode parent, TreeNode child)
        {
            if (parent == null || child == null)
                return true;

            // Each step looks up the parent row in the node's own table. The walk ends when a
            // lookup returns null at the root.
            TreeNode loopNode = (TreeNode)taskdb.tables[child.tableID][child.parentID];
            while (loopNode != null)
            {
                if (loopNode.ID == parent.ID)
                    return true;

                loopNode = (TreeNode)taskdb.tables[loopNode.tableID][loopNode.parentID];
            }
            return false;
        }

        /// <summary>
        /// Refuses the drop over empty space, over the task with ID selectedTaskId, or over any
        /// node below that task. Moving a task into its own subtree would create a cycle. Node keys
        /// are read as integer task IDs.
        /// </summary>
        private void taskTree1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode nodeOver;
            Point p = taskTree1.PointToClient(new Point(e.X, e.Y));
            nodeOver = taskTree1.GetNodeFromPoint(p);

            if (nodeOver == null)
            {
                e.Effect = DragDropEffects.None;
                UltraTree_DropHightLight_DrawFilter.ClearDropHighlight();
                return;
            }
            else if (Convert.ToInt32(nodeOver.Key) == selectedTaskId)
            {
                e.Effect = DragDropEffects.None;
                UltraTree_DropHightLight_DrawFilter.ClearDropHighlight();
                return;
            }
            Task tparent = (Task)taskdb.tables[TASK][selectedTaskId];
            Task tchild = (Task)taskdb.tables[TASK][Convert.ToInt32(nodeOver.Key)];
            // The argument order matters. The check asks whether the task in selectedTaskId is an
            // ancestor of the hovered task, not the reverse.
            if (IsParentTreeNodeOf(tparent, tchild))
            {
                e.Effect = DragDropEffects.None;
                UltraTree_DropHightLight_DrawFilter.ClearDropHighlight();
                return;
            }
            UltraTree_DropHightLight_DrawFilter.SetDropHighlightNode(nodeOver, p);

            e.Effect = DragDropEffects.Move;

        }

        /// <summary>
        /// Sets the drag effect and picks selectedDay from the hovered node, then shows that day in
        /// the calendar. DragDrop later reads both selectedDay and the filter's drop-line position.
        /// </summary>
        private void todoTree_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;
            // Drops are accepted only from taskTree1 or from one of the three to-do trees.
            if (selectedTree != taskTree1 && selectedTree != todoTree1 && selectedTree != todoTree2 && selectedTree != todoTree3)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            Infragistics.Win.UltraWinTree.UltraTreeNode nodeOver;

            Point p = tree.PointToClient(new Point(e.X, e.Y));
            nodeOver = tree.GetNodeFromPoint(p);

            UltraTree_DropHightLight_DrawFilter_Class dhl_filter = tree.DrawFilter as UltraTree_DropHightLight_DrawFilter_Class;

            // Over empty space the drop is allowed and selectedDay keeps the value from the last
            // hovered node, so DragDrop appends the item to that day.
            if (nodeOver == null)
            {
                e.Effect = DragDropEffects.Move;
                dhl_filter.ClearDropHighlight();
                return;
            }
            else
                dhl_filter.SetDropHighlightNode(nodeOver, p);

            switch (dhl_filter.DropLinePosition)
            {
                case DropLinePositionEnum.OnNode:
                    // Dropping onto an item node is refused. Dropping onto a day header is
                    // allowed, and that header's date becomes the target.
                    if (nodeOver.Tag == null)
                    {
                        e.Effect = DragDropEffects.None;
                        Infragistics.Win.UltraWinTree.UltraTreeNode nodeOverParent = nodeOver.Parent;
                        selectedDay = (DateTime)nodeOverParent.Tag;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                        selectedDay = (DateTime)nodeOver.Tag;
                    }
                    break;
                case DropLinePositionEnum.AboveNode:
                    // Above and below drops reorder items, so they are allowed only for drags
                    // within this same tree.
                    if (selectedTree != tree)
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    // Above an item node the target is that item's own day. Above a header the
                    // target is the day that visually precedes it, either the previous header or
                    // the header that owns the previous item.
                    if (nodeOver.Tag == null)
                    {
                        Infragistics.Win.UltraWinTree.UltraTreeNode prevNode = nodeOver.Parent;
                        selectedDay = (DateTime)prevNode.Tag;
                    }
                    else
                    {
                        Infragistics.Win.UltraWinTree.UltraTreeNode prevNode = nodeOver.PrevVisibleNode;
                        if (prevNode != null)
                        {
                            if (prevNode.Tag == null)
                            {
                                selectedDay = (DateTime)prevNode.Parent.Tag;
                            }
                            else
                            {
                                selectedDay = (DateTime)prevNode.Tag;
                            }
                        }
                        else
                        {
                            // The first header has nothing above it. The drop is refused there,
                            // and selectedDay stays on that header's day.
                            selectedDay = (DateTime)nodeOver.Tag;
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    break;
                case DropLinePositionEnum.BelowNode:
                    if (selectedTree != tree)
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    // Below a node the target is always that node's own day, whether the node is a
                    // header or an item under it.
                    if (nodeOver.Tag == null)
                    {
                        Infragistics.Win.UltraWinTree.UltraTreeNode nodeOverParent = nodeOver.Parent;
                        selectedDay = (DateTime)nodeOverParent.Tag;
                    }
                    else
                    {
                        selectedDay = (DateTime)nodeOver.Tag;
                    }
                    break;
            }
            // The second argument to GetDay is true, and the day found becomes both the active day
            // and the only selected range in the calendar.
            Infragistics.Win.UltraWinSchedule.Day d = this.workItemCalendarInfo.GetDay(selectedDay, true);
            this.workItemCalendarInfo.ActiveDay = d;
            this.workItemCalendarInfo.SelectedDateRanges.Clear();
            this.workItemCalendarInfo.SelectedDateRanges.Add(d);
        }


        /// <summary>
        /// Removes the drop line when the pointer leaves the tree without dropping.
        /// </summary>
        private void taskTree1_DragLeave(object sender, System.EventArgs e)
        {
            UltraTree_DropHightLight_DrawFilter.ClearDropHighlight();

        }

        private void taskTree2_DragLeave(object sender, System.EventArgs e)
        {
            UltraTree_DropHightLight_DrawFilter2.ClearDropHighlight();

        }

        private void contactsTree1_DragLeave(object sender, System.EventArgs e)
        {
            UltraTree_DropHightLight_DrawFilter4.ClearDropHighlight();

        }

        private void todoTree_DragLeave(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;

            UltraTree_DropHightLight_DrawFilter_Class dhl_filter = tree.DrawFilter as UltraTree_DropHightLight_DrawFilter_Class;
            dhl_filter.ClearDropHighlight();
        }

        /// <summary>
        /// Escape cancels the drag and clears the highlight. Other keys and buttons leave the drag
        /// running.
        /// </summary>
        private void taskTree1_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
                UltraTree_DropHightLight_DrawFilter.ClearDropHighlight();
            }
        }

        private void taskTree2_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
                UltraTree_DropHightLight_DrawFilter2.ClearDropHighlight();
            }
        }

        private void contactsTree1_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
                UltraTree_DropHightLight_DrawFilter4.ClearDropHighlight();
            }
        }

        /// <summary>
        /// Finds the filter through the sender, so one handler serves every to-do tree.
        /// </summary>
        private void todoTree_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
                Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;
                UltraTree_DropHightLight_DrawFilter_Class dhl_filter = tree.DrawFilter as UltraTree_DropHightLight_DrawFilter_Class;
                dhl_filter.ClearDropHighlight();
            }
        }

        /// <summary>
        /// Repaints taskTree1 so that changes to the drop highlight show at once.
        /// </summary>
        private void UltraTree_DropHightLight_DrawFilter_Invalidate(object sender, System.EventArgs e)
        {
            this.taskTree1.Invalidate();
        }

        /// <summary>
        /// Filters 5 to 7 repaint to-do trees 1 to 3 in the same order.
        /// </summary>
        private void UltraTree_DropHightLight_DrawFilter5_Invalidate(object sender, System.EventArgs e)
        {
            this.todoTree1.Invalidate();
        }
        private void UltraTree_DropHightLight_DrawFilter6_Invalidate(object sender, System.EventArgs e)
        {
            this.todoTree2.Invalidate();
        }
        private void UltraTree_DropHightLight_DrawFilter7_Invalidate(object sender, System.EventArgs e)
        {
            this.todoTree3.Invalidate();
        }

        #region EdgeSensitivity RowDrag event handlers
        /// <summary>
        /// Sets the edge sensitivity to a third of the hovered node's height, using integer
        /// division. For example, a node 20 pixels tall gives 6.
        /// </summary>
        private void UltraTree_DropHightLight_DrawFilter_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
        {
            this.UltraTree_DropHightLight_DrawFilter.EdgeSensitivity = e.Node.Bounds.Height / 3;
        }

        private void UltraTree_DropHightLight_DrawFilter2_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
        {
            this.UltraTree_DropHightLight_DrawFilter2.EdgeSensitivity = e.Node.Bounds.Height / 3;
        }

        private void UltraTree_DropHightLight_DrawFilter3_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
        {
            this.UltraTree_DropHightLight_DrawFilter3.EdgeSensitivity = e.Node.Bounds.Height / 3;
        }

        private void UltraTree_DropHightLight_DrawFilter4_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
        {
            this.UltraTree_DropHightLight_DrawFilter4.EdgeSensitivity = e.Node.Bounds.Height / 3;
        }

        private void UltraTree_DropHightLight_DrawFilter5_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
        {
            this.UltraTree_DropHightLight_DrawFilter5.EdgeSensitivity = e.Node.Bounds.Height / 3;
        }

        private void UltraTree_DropHightLight_DrawFilter6_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
        {
            this.UltraTree_DropHightLight_DrawFilter6.EdgeSensitivity = e.Node.Bounds.Height / 3;
        }

        private void UltraTree_DropHightLight_DrawFilter7_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
        {
            this.UltraTree_DropHightLight_DrawFilter7.EdgeSensitivity = e.Node.Bounds.Height / 3;
        }
        #endregion
        #endregion

        #region Daily Todo operations within todoTree

        /// <summary>
        /// Unlinks item from the doubly linked list, updating neighbours or the list's first and
        /// last IDs. Zero means no neighbour. The item's own prev and next IDs are left unchanged,
        /// and the attach methods overwrite them. A day whose list becomes empty loses its
        /// calendar underline.
        /// </summary>
        private void DetachTodoItem(TodoList list, TodoItem item)
        {
            // Example: for the chain 4, 7, 9, detaching 7 sets 4's next to 9 and 9's prev to 4.
            // Detaching the only item sets both the first and last IDs to 0.
            if (item.prevTodoItemId > 0)
            {
                TodoItem prevTodoItem = (TodoItem)taskdb.TodoItems[item.prevTodoItemId];
                prevTodoItem.nextTodoItemId = item.nextTodoItemId;
            }
            else
            {
                list.firstTodoItemId = item.nextTodoItemId;
            }
            if (item.nextTodoItemId > 0)
            {
                TodoItem nextTodoItem = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
                nextTodoItem.prevTodoItemId = item.prevTodoItemId;
            }
            else
            {
                list.lastTodoItemId = item.prevTodoItemId;
            }
            if (list.firstTodoItemId == 0)
            {
                Infragistics.Win.UltraWinSchedule.DayLook dl = this.todoMonthSelect.CalendarLook.GetDayLook(list.date, true);
                dl.Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Links item directly after the anchor called after, setting up to four links. item must
        /// already be unlinked. Its date is not changed here, so callers set it themselves. The
        /// list's first ID never changes, because after stays ahead of item.
        /// </summary>
        private void AttachTodoItemAfter(TodoList list, TodoItem item, TodoItem after)
        {
            if (after.nextTodoItemId > 0)
            {
                TodoItem nextTodoItem = (TodoItem)taskdb.TodoItems[after.nextTodoItemId];
                nextTodoItem.prevTodoItemId = item.todoItemId;
                // Example: inserting 5 after 3 in the chain 3, 8 makes 3's next 5, 5's prev 3, 5's
                // next 8 and 8's prev 5.
                item.nextTodoItemId = nextTodoItem.todoItemId;
                item.prevTodoItemId = after.todoItemId;
                after.nextTodoItemId = item.todoItemId;
            }
            else
            {
                // When the anchor is the tail, item becomes the new tail.
                item.nextTodoItemId = 0;
                item.prevTodoItemId = after.todoItemId;
                after.nextTodoItemId = item.todoItemId;
                list.lastTodoItemId = item.todoItemId;
            }
        }

        /// <summary>
        /// The mirror of AttachTodoItemAfter. It links item directly before the anchor called
        /// before, and item becomes the new head when the anchor had no predecessor.
        /// </summary>
        private void AttachTodoItemBefore(TodoList list, TodoItem item, TodoItem before)
        {
            if (before.prevTodoItemId > 0)
            {
                TodoItem prevTodoItem = (TodoItem)taskdb.TodoItems[before.prevTodoItemId];
                prevTodoItem.nextTodoItemId = item.todoItemId;
                item.prevTodoItemId = prevTodoItem.todoItemId;
                item.nextTodoItemId = before.todoItemId;
                before.prevTodoItemId = item.todoItemId;
            }
            else
            {
                item.prevTodoItemId = 0;
                item.nextTodoItemId = before.todoItemId;
                before.prevTodoItemId = item.todoItemId;
                list.firstTodoItemId = item.todoItemId;
            }
        }

        private TodoItem GetTodoItemFromTodoTreeKey(string key)
        {
            return (TodoItem)taskdb.TodoItems[Convert.ToInt32(key)];
        }
        /// <summary>
        /// Creates a to-do for task t on day and appends it to that day's list, creating the list
        /// if needed. It returns null, and creates nothing, if the day already holds an item for
        /// the task. Callers use that null to detect duplicates.
        /// </summary>
        private TodoItem AddDailyTodo(Task t, DateTime day)
        {
            TodoList list = (TodoList)taskdb.TodoLists[day.Date];
            if (list == null)
            {
                list = new TodoList();
                list.firstTodoItemId = 0;
                list.lastTodoItemId = 0;
                list.date = day.Date;

                taskdb.TodoLists.Add(day.Date, list);
            }
            else
            {
                TodoItem td = (TodoItem)taskdb.TodoItems[list.firstTodoItemId];
                // The walk ends when an ID lookup returns null, as happens at the zero after the
                // tail.
                while (td != null)
                {
                    if (td.date == day.Date && td.taskId == t.ID)
                    {
                        return null;
                    }
                    td = (TodoItem)taskdb.TodoItems[td.nextTodoItemId];
                }
			 }

            TodoItem x = new TodoItem();
            // IDs come from a counter in taskdb that only goes up. For example, if MaxTodoItemId
            // is 41, the new item gets 42 and the counter becomes 42.
            taskdb.MaxTodoItemId++;
            x.todoItemId = taskdb.MaxTodoItemId;
            x.taskId = t.ID;
            x.date = day.Date;
			 taskdb.TodoItems.Add(x.todoItemId, x);
            x.nextTodoItemId = 0;
            // An empty list takes x as its first item. Otherwise x is chained after the current
            // tail. In both cases x becomes the new tail.
            if (list.firstTodoItemId == 0)
            {
                list.firstTodoItemId = x.todoItemId;
                x.prevTodoItemId = 0;
            }
            else
            {
                TodoItem td = (TodoItem)taskdb.TodoItems[list.lastTodoItemId];
                x.prevTodoItemId = td.todoItemId;
                td.nextTodoItemId = x.todoItemId;
            }
            list.lastTodoItemId = x.todoItemId;

			Infragistics.Win.UltraWinSchedule.DayLook dl = this.todoMonthSelect.CalendarLook.GetDayLook(list.date, true);
			dl.Appearance.FontData.Underline =Infragistics.Win.DefaultableBoolean.True;

            return x;
        }

        /// <summary>
        /// Moves an existing item to the end of day's list. A new list holds only this item and
        /// returns immediately. If the day already has the same task, it returns without linking
        /// the item. Either way the day has a to-do, so it is underlined.
        /// </summary>
        private void AddDailyTodo(TodoItem td, DateTime day)
        {
            // The date and the underline are set before the duplicate check, so they stay changed
            // even when the method returns without linking the item.
            td.date = day.Date;
            Infragistics.Win.UltraWinSchedule.DayLook dl = this.todoMonthSelect.CalendarLook.GetDayLook(day.Date, true);
            dl.Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
            TodoList list = (TodoList)taskdb.TodoLists[day.Date];
            if (list == null)
            {
                list = new TodoList();
                list.firstTodoItemId = td.todoItemId;
                list.lastTodoItemId = td.todoItemId;
                list.date = day.Date;
                td.prevTodoItemId = 0;
                td.nextTodoItemId = 0;

                taskdb.TodoLists.Add(day.Date, list);
                return;
            }
            else
            {
                // The walk also finds td itself if it is still linked in this list. In that case
                // the method returns and leaves it where it is.
                TodoItem t = (TodoItem)taskdb.TodoItems[list.firstTodoItemId];
                while (t != null)
                {
                    if (t.date == day.Date && t.taskId == td.taskId)
                    {
                        return;
                    }
                    t = (TodoItem)taskdb.TodoItems[t.nextTodoItemId];
                }
            }
            // td is appended as the new tail. Its old links are overwritten here, so it must
            // already be detached from any other list.
            td.nextTodoItemId = 0;
            if (list.firstTodoItemId == 0)
            {
                list.firstTodoItemId = td.todoItemId;
                td.prevTodoItemId = 0;
            }
            else
            {
                TodoItem t = (TodoItem)taskdb.TodoItems[list.lastTodoItemId];
                td.prevTodoItemId = t.todoItemId;
                t.nextTodoItemId = td.todoItemId;
            }
            list.lastTodoItemId = td.todoItemId;
        }
        #endregion

        #region TodoTree events and Delete operation
        private void todoTree_BeforeDelete(object sender, Infragistics.Win.UltraWinTree.BeforeNodesDeletedEventArgs e)
        {
            if (e.Nodes[0].Tag == null)
            {
                nodestodelete = e.Nodes;
                e.DisplayPromptMsg = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void DeleteTodoItem(TodoItem item)
        {
            TodoList list = (TodoList)taskdb.TodoLists[item.date.Date];

            DetachTodoItem(list, item);
            taskdb.TodoItems.Remove(item.todoItemId);

            // When the list is now empty, the day's underline in the month calendar is turned off.
            if (list.firstTodoItemId == 0)
            {
                Infragistics.Win.UltraWinSchedule.DayLook dl = this.todoMonthSelect.CalendarLook.GetDayLook(list.date, true);
                dl.Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.False;
            }
        }

        private void todoTree_AfterDelete(object sender, System.EventArgs e)
        {
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in nodestodelete)
            {
                TodoItem item = GetTodoItemFromTodoTreeKey(node.Key);
                DeleteTodoItem(item);
            }
            SaveTodos();
        }
        #endregion

        #region TabControl SelectedTabChanged of todoTree
        private void todoTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // ready is false until the form allows the to-do trees to be filled. Until then tab
            // changes do nothing.
            if (ready == false)
                return;
            PopulateDailyTodoList(todoTree1, todoTabControl);
            if (todoTabControl.SelectedTab.Key == "Day")
            {
                todoTabControl2.Tabs["Day"].Selected = true;
                todoTabControl3.Tabs["Day"].Selected = true;
            }
            if (todoTabControl.SelectedTab.Key == "Week")
            {
                todoTabControl2.Tabs["Week"].Selected = true;
                todoTabControl3.Tabs["Week"].Selected = true;
            }
            if (todoTabControl.SelectedTab.Key == "Month")
            {
                todoTabControl2.Tabs["Month"].Selected = true;
                todoTabControl3.Tabs["Month"].Selected = true;
            }

        }

        private void todoTabControl2_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (ready == false)
                return;
            PopulateDailyTodoList(todoTree2, todoTabControl2);
            if (todoTabControl2.SelectedTab.Key == "Day")
            {
                todoTabControl.Tabs["Day"].Selected = true;
                todoTabControl3.Tabs["Day"].Selected = true;
            }
            if (todoTabControl2.SelectedTab.Key == "Week")
            {
                todoTabControl.Tabs["Week"].Selected = true;
                todoTabControl3.Tabs["Week"].Selected = true;
            }
            if (todoTabControl2.SelectedTab.Key == "Month")
            {
                todoTabControl.Tabs["Month"].Selected = true;
                todoTabControl3.Tabs["Month"].Selected = true;
            }
        }
        #endregion

    }
}
