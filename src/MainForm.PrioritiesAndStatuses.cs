using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinPrintPreviewDialog;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
            /// <summary>
            /// The preview's visibility follows the checkbox; any toggle enables both Accept and
            /// Cancel so the change can be kept or undone.
            /// </summary>
            private void priorityShowImageCheckbox_CheckedChanged(object sender, System.EventArgs e)
            {
                  priorityImagePreview.Visible = priorityShowImageCheckbox.Checked;
                  priorityCancelButton.Enabled = true;
                  priorityAcceptButton.Enabled = true;
            }

            /// <summary>
            /// The sender must be an UltraButton; with any other sender the as cast gives null and
            /// reading its Appearance throws. Both the image and its Key are copied, so the preview
            /// carries the chosen image's identity along with the picture.
            /// </summary>
            private void priorityImageButton_Click(object sender, System.EventArgs e)
            {
                  Infragistics.Win.Misc.UltraButton button = sender as UltraButton;
                  priorityImagePreview.Appearance.Image = button.Appearance.Image;
                  priorityImagePreview.Appearance.Key = button.Appearance.Key;
                  priorityCancelButton.Enabled = true;
                  priorityAcceptButton.Enabled = true;
            }

            /// <summary>
            /// Text changes made in code also raise TextChanged, so loading a name into the box
            /// enables the buttons as well unless the loader disables them afterwards.
            /// </summary>
            private void priorityName_TextChanged(object sender, System.EventArgs e)
            {
                  priorityCancelButton.Enabled = true;
                  priorityAcceptButton.Enabled = true;
            }

            /// <summary>
            /// Resets priorityId to 0 on every task whose priority is p or any priority under p,
            /// then clears p's inUse flag.
            /// </summary>
            private void PurgePriorityTreeFromAllTasks(Priority p)
            {
                  Priority sub;
                  if (p.subID > 0)
                  {
                        sub = taskdb.tables[PRIORITY][p.subID] as Priority;
                        while (sub != null)
                        {
                              // Children are purged first, so a task that points at any descendant
                              // of p is also reset. Each recursive call walks every task once, so
                              // the cost is the number of priorities in the subtree times the number
                              // of tasks.
                              PurgePriorityTreeFromAllTasks(sub);
                              sub = taskdb.tables[PRIORITY][sub.nextID] as Priority;
                        }
                  }

                  // Walks every task in preorder without recursion: first child if there is one,
                  // else next sibling, else climb through parents to the nearest one with a next
                  // sibling. The walk ends when the climb reaches a root with no next sibling.
                  Task t = taskdb.tables[TASK][taskdb.FirstRoot[TASK]] as Task;
                  while (t != null)
                  {
                        if (t.priorityId == p.ID)
                        {
                              t.priorityId = 0;
                        }
                        if (t.subID > 0)
                        {
                              t = taskdb.tables[TASK][t.subID] as Task;
                        }
                        else if (t.nextID > 0)
                        {
                              t = taskdb.tables[TASK][t.nextID] as Task;
                        }
                        else if (t.parentID > 0)
                        {
                              // Example: task 5 is the last child of 3, which is the last child of
                              // root 1, and 1 has no next sibling; the climb visits 3 and then 1,
                              // stops because 1 has parentID 0, and since 1.nextID is 0 the walk
                              // ends.
                              while (t.parentID > 0)
                              {
                                    t = taskdb.tables[TASK][t.parentID] as Task;
                                    if (t.nextID > 0)
                                          break;
                              }
                              if (t.nextID > 0)
                                    t = taskdb.tables[TASK][t.nextID] as Task;
                              else
                                    t = null;
                        }
                        else
                        {
                              t = null;
                        }
                  }

                  // Through the recursion each descendant's inUse is also cleared, so when
                  // RemovePriority later runs on those children it skips a second purge of tasks
                  // and filters.
                  p.inUse = false;
            }

            /// <summary>
            /// Child filters are handled before f itself, so a condition nested under f is checked
            /// even when f is removed here.
            /// </summary>
            private void PurgePriorityFromFilter(Priority c, Filter f)
            {
                  if (f.subID > 0)
                  {
                        Filter f1 = taskdb.tables[FILTER][f.subID] as Filter;
                        while (f1 != null)
                        {
                              PurgePriorityFromFilter(c, f1);
                              f1 = taskdb.tables[FILTER][f1.nextID] as Filter;
                        }
                  }
                  // Entries with isFilter set are never removed by this method; only their
                  // children can be.
                  if (f.isFilter) return;

                  if (f.type != Filter.FilterType.Priority)return;

                  // Only an exact ID match removes the condition; conditions naming sub-priorities
                  // are reached through the recursion in PurgePriorityFromAllFilters.
                  if (f.val == c.ID)
                  {
                        RemoveFilter(f);
                  }
            }
            /// <summary>
            /// Runs for c and for each priority under it, and every one of those calls rebuilds the
            /// filter trees; a priority with two children causes three rebuilds.
            /// </summary>
            private void PurgePriorityFromAllFilters(Priority c)
            {
                  // The sub-priorities go with c, so their conditions go too.
                  for (Priority d = taskdb.tables[PRIORITY][c.subID] as Priority; d != null; d = taskdb.tables[PRIORITY][d.nextID] as Priority)
                        PurgePriorityFromAllFilters(d);
                  // Only the root list is walked here; nested filters are reached through
                  // PurgePriorityFromFilter's recursion.
                  Filter f = taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]] as Filter;
                  while (f != null)
                  {
                        PurgePriorityFromFilter(c, f);
                        f = taskdb.tables[FILTER][f.nextID] as Filter;
                  }
                  PopulateAllFiltersTrees();
            }
            /// <summary>
            /// Deletes p and its whole subtree: the purge of tasks and filters runs first, then
            /// children are removed depth-first, then p itself, and the priority table is saved
            /// after each removal.
            /// </summary>
            private void RemovePriority(Priority p)
            {
                  // When inUse is false, tasks and filters are left untouched and only the tree
                  // records are removed.
                  if (p.inUse) 
                  {
                        PurgePriorityTreeFromAllTasks(p);
                        PurgePriorityFromAllFilters(p);
                        SaveTasks();
                  }

                  if (p.subID > 0)
                  {
                        // The child lookup uses the record's own tableID rather than the PRIORITY
                        // constant.
                        Priority sub = taskdb.tables[p.tableID][p.subID] as Priority;
                        while (sub != null)
                        {
                              RemovePriority(sub);
                              // Re-reads p.subID on each pass instead of following nextID, because
                              // the recursive RemovePriority call unlinks the child it was given.
                              // Removal keeps going until no first child is left.
                              sub = taskdb.tables[p.tableID][p.subID] as Priority;
                        }
                  }

                  // p is removed only after its children, so the subtree empties from the leaves
                  // upward.
                  RemoveTreeNode(p);
                  SavePriority();
                  // Set on every removal, whether or not anything was in use.
                  filtersChanged = true;
            }

            /// <summary>
            /// The drop line position set during DragOver chooses the move: on the node, below it
            /// or above it. Each dragged node is mapped back to its Priority by key and handed to
            /// the matching DragDropTreeNode helper.
            /// </summary>
            private void priorityTree1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
            {
                  UltraTreeNode item, dropHighlightNode;
                  SelectedNodesCollection nodes;
                  dropHighlightNode = priorityTree1_DropHightLight_DrawFilter.DropHightLightNode;

                  nodes = (SelectedNodesCollection)e.Data.GetData(typeof(SelectedNodesCollection));
                  // The data is the tree's own SelectedNodes collection; cloning gives a fixed
                  // list to iterate, and sorting puts the nodes in tree order so they are moved in
                  // the order they appear.
                  nodes = nodes.Clone() as SelectedNodesCollection;
                  nodes.SortByPosition();

                  switch (priorityTree1_DropHightLight_DrawFilter.DropLinePosition)
                  {
                        case DropLinePositionEnum.OnNode:
                              for (int i = 0; i <= nodes.Count - 1; i++)
                              {
                                    item = nodes[i];
                                    // The target is expanded on each pass, so nodes dropped onto
                                    // it are visible once the tree is rebuilt.
                                    dropHighlightNode.Expanded = true;
                                    Priority ip = GetPriorityFromTreeKey(item.Key);
                                    Priority iphn = GetPriorityFromTreeKey(dropHighlightNode.Key);
                                    // A node dropped onto itself is skipped; only the on-node case
                                    // has this check.
                                    if (ip.ID != iphn.ID)
                                          DragDropTreeNodeOnTreeNode(ip, iphn);
                              }
                              break;
                        case DropLinePositionEnum.BelowNode:
                              for (int i = 0; i <= nodes.Count - 1; i++)
                              {
                                    item = nodes[i];
                                    Priority ip = GetPriorityFromTreeKey(item.Key);
                                    Priority iphn = GetPriorityFromTreeKey(dropHighlightNode.Key);
                                    DragDropTreeNodeAfterTreeNode(ip, iphn);
                              }
                              break;

                        case DropLinePositionEnum.AboveNode:
                              for (int i = 0; i <= nodes.Count - 1; i++)
                              {
                                    item = nodes[i];
                                    Priority ip = GetPriorityFromTreeKey(item.Key);
                                    Priority iphn = GetPriorityFromTreeKey(dropHighlightNode.Key);

                                    DragDropTreeNodeBeforeTreeNode(ip, iphn);
                              }
                              break;
                  }

                  // The moves change records, not nodes, so the tree is rebuilt from taskdb before
                  // the priority table is saved.
                  priorityTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                  PopulateAllPriorityTrees();
                  SavePriority();
            }
            /// <summary>
            /// The selected nodes collection is the payload, which is the type DragDrop reads back;
            /// with okayToRun false no drag starts.
            /// </summary>
            private void priorityTree1_SelectionDragStart(object sender, System.EventArgs e)
            {
                  if (okayToRun)
                        priorityTree1.DoDragDrop(priorityTree1.SelectedNodes, DragDropEffects.Move);
            }
            /// <summary>
            /// Each rejection sets the effect to None and clears the highlight, so the cursor and
            /// the drawn drop line always agree.
            /// </summary>
            private void priorityTree1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
            {
                  UltraTreeNode item;

                  Point screenPoint = new Point(e.X, e.Y);
                  // e.X and e.Y are screen coordinates; the hit test needs the tree's client
                  // coordinates.
                  Point formPoint = priorityTree1.PointToClient(screenPoint);

                  item = priorityTree1.GetNodeFromPoint(formPoint);
                  if (item == null)
                  {
                        e.Effect = DragDropEffects.None;
                        priorityTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                        return;
                  }
                  // The node key is parsed as an ID and compared with selectedPriorityId; hovering
                  // over that priority's own node allows no drop.
                  if (Convert.ToInt32(item.Key) == selectedPriorityId)
                  {
                        e.Effect = DragDropEffects.None;
                        priorityTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                        return;
                  }
                  Priority ip = taskdb.tables[PRIORITY][selectedPriorityId] as Priority;
                  Priority ipd = taskdb.tables[PRIORITY][Convert.ToInt32(item.Key)] as Priority;
                  // The drop is refused whenever IsParentTreeNodeOf holds for the selected
                  // priority and the hovered one.
                  if (IsParentTreeNodeOf(ip, ipd))
                  {
                        e.Effect = DragDropEffects.None;
                        priorityTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                        return;
                  }

                  // The highlight is set with the client point, and DragDrop later reads the
                  // resulting DropLinePosition.
                  priorityTree1_DropHightLight_DrawFilter.SetDropHighlightNode(item, formPoint);
                  e.Effect = DragDropEffects.Move;
            }
            private void priorityTree1_DragLeave(object sender, System.EventArgs e)
            {
                  priorityTree1_DropHightLight_DrawFilter.ClearDropHighlight();
            }
            /// <summary>
            /// Only Escape cancels; in every other case the drag continues unchanged.
            /// </summary>
            private void priorityTree1_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
            {
                  if (e.EscapePressed)
                  {
                        e.Action = DragAction.Cancel;
                        priorityTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                  }
            }
            /// <summary>
            /// Repaints the tree whenever the draw filter signals that its highlight changed.
            /// </summary>
            private void priorityTree1_DropHightLight_DrawFilter_Invalidate(object sender, System.EventArgs e)
            {
                  this.priorityTree1.Invalidate();
            }
            private void priorityTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
            {
                  // Set to a third of the hovered node's height by integer division; a 20-pixel
                  // node gives 6.
                  this.priorityTree1_DropHightLight_DrawFilter.EdgeSensitivity = e.Node.Bounds.Height / 3;
            }

            /// <summary>
            /// Returns the task's priority image index only when that priority exists and has
            /// showImage set; otherwise 0. A priority with showImage false and imageIndex 4 yields
            /// 0.
            /// </summary>
            private int PriorityImageOfTask(Task t)
            {
                  // The direct cast lets a null lookup through, which is handled on the next line;
                  // any non-null object that is not a Priority would throw here.
                  Priority p = (Priority)taskdb.tables[PRIORITY][t.priorityId];
                  if(p == null) return 0;
                  if(p.showImage) return p.imageIndex;
                  return 0;
            }
            /// <summary>
            /// Same rule as the priority version: the status's imageIndex if it exists and
            /// showImage is set, otherwise 0.
            /// </summary>
            private int StatusImageOfTask(Task t)
            {
                  Status s = (Status)taskdb.tables[STATUS][t.statusId];
                  if(s == null) return 0;
                  if(s.showImage) return s.imageIndex;
                  return 0;
            }

            private void statusTree1_BeforeLabelEdit(object sender, CancelableNodeEventArgs e)
            {
                  // A cancelled edit never reaches statusTree_AfterNodeChanged, so it leaves
                  // donotselect alone.
                  if (!okayToRun)
                  {
                        e.Cancel = true;
                        return;
                  }

                  UltraTreeNode node = e.TreeNode;
                  // The protected statuses are matched by displayed text, which with debug set is
                  // prefixed with the ID, as in "1: Complete", and then does not match here.
                  if (node.Text == "Complete" || node.Text == "Running")
                  {
                        e.Cancel = true;
                        return;
                  }
                  // Stays set until statusTree_AfterNodeChanged clears it after the edit is
                  // applied.
                  donotselect = true;
            }

            /// <summary>
            /// Copies the edited label into the record, rebuilds the tree, selects the renamed node
            /// again and saves the status table.
            /// </summary>
            private void statusTree_AfterNodeChanged(object sender, NodeEventArgs e)
            {
                  donotselect = false;

                  Status status;
                  status = GetStatusFromTreeKey(e.TreeNode.Key);
                  // The label is stored as the name exactly as typed.
                  status.name = e.TreeNode.Text;
                  PopulateAllStatusTrees();
                  UltraTreeNode node;
                  // The rebuild clears the node collections, so e.TreeNode is gone; the new node
                  // is found by its unchanged key.
                  node = statusTree1.GetNodeByKey(e.TreeNode.Key);
                  node.Selected = true;
                  SaveStatus();
            }
            /// <summary>
            /// Keys are status IDs as strings; a key that is not numeric makes Convert.ToInt32
            /// throw a FormatException.
            /// </summary>
            private Status GetStatusFromTreeKey(string strkey)
            {
                  int key;
                  key = Convert.ToInt32(strkey);
                  return taskdb.tables[STATUS][key] as Status;
            }

            /// <summary>
            /// Rebuilds one level from the sibling chain starting at id, recursing for children,
            /// and ends when the nextID lookup returns no Status.
            /// </summary>
            private void PopulateStatusTree(TreeNodesCollection Nodes, int id)
            {
                  Nodes.Clear();
                  UltraTreeNode n;
                  string name;

                  Status status;
                  status = taskdb.tables[STATUS][id] as Status;
                  while (status != null)
                  {
                        if (debug)
                              name = status.ID.ToString() + ": " + status.name;
                        else
                              name = status.name;

                        // The node key is the ID string that GetStatusFromTreeKey parses back.
                        n = Nodes.Add(status.ID.ToString(), name);
                        if (status.showImage)
                        {
                              n.LeftImages.Add(status.imageIndex);
                        }
                        // Expansion is restored from the record, so a rebuild keeps what the user
                        // had opened.
                        n.Expanded = status.expanded;
                        n.Tag = status;
                        // The record keeps its current node, which lets
                        // ProcessStatusDetailsAcceptButton update the label and image in place
                        // without a rebuild.
                        status.treenode = n;

                        if (status.subID > 0)
                              PopulateStatusTree(n.Nodes, status.subID);
                        status = taskdb.tables[STATUS][status.nextID] as Status;
                  }
            }

            private void PopulateAllStatusTrees()
            {
                  // Rebuilds the whole status tree from the first root status.
                  PopulateStatusTree(statusTree1.Nodes, taskdb.FirstRoot[STATUS]);
            }

            /// <summary>
            /// Adds a status right after the keyed one, then opens its name for editing.
            /// </summary>
            private void AddStatus(UltraTree tree, string key)
            {
                  // With okayToRun false no status is created.
                  if (!okayToRun)
                        return;

                  Status s = new Status();
                  s.name = "New Status";
                  // Passing the keyed status as the second argument and null as the third places
                  // the new status after it.
                  AddTreeNode(s, GetStatusFromTreeKey(key), null);

                  PopulateAllStatusTrees();
                  SaveStatus();
                  // The tree is rebuilt first so that a node keyed by the new status's ID exists
                  // for EditNewTreeNode to open.
                  EditNewTreeNode(tree, s.ID);
            }

            /// <summary>
            /// Adds a status as the last child of the keyed one, then opens its name for editing.
            /// </summary>
            private void AddSubStatus(UltraTree tree, string key)
            {
                  if (!okayToRun)
                        return;

                  Status s = new Status();
                  s.name = "New Status";
                  // Passing null as the second argument and the keyed status as the third places
                  // the new status under it.
                  AddTreeNode(s, null, GetStatusFromTreeKey(key));

                  PopulateAllStatusTrees();
                  SaveStatus();
                  EditNewTreeNode(tree, s.ID);
            }

            /// <summary>
            /// Adds a status at the end of the root list, then opens its name for editing.
            /// </summary>
            private void AddRootStatus(UltraTree tree)
            {
                  if (!okayToRun)
                        return;

                  Status s = new Status();
                  s.name = "New Status";
                  // Two null arguments place the new status in the root list.
                  AddTreeNode(s, null, null);

                  PopulateAllStatusTrees();
                  SaveStatus();
                  EditNewTreeNode(tree, s.ID);
            }

            private void statusTree1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                  // Hit-tests the click position so the node under the pointer is selected before
                  // any menu command runs.
                  UltraTreeNode n = statusTree1.GetNodeFromPoint(new Point(e.X, e.Y));
                  // selectedTree is set on every click, even one on empty space.
                  selectedTree = statusTree1;
                  if (n != null)
                  {
                        Status c = GetStatusFromTreeKey(n.Key);
                        n.Selected = true;
                        ultraToolbarsManager1.Tools["Add Sub-Status"].SharedProps.Enabled = true;
                  }
                  else
                  {
                        statusTree1.SelectedNodes.Clear();
                        // Clicking empty space clears the selection and disables adding a
                        // sub-status, which needs a parent node.
                        ultraToolbarsManager1.Tools["Add Sub-Status"].SharedProps.Enabled = false;
                  }
            }

            /// <summary>
            /// True if any status under s is in use (checked first, depth-first), if any task has
            /// statusId equal to s.ID, or if any filter condition names s. It stops at the first
            /// hit, so the cost is largest when nothing uses the subtree.
            /// </summary>
            private bool StatusInUse(Status s)
            {
                  Status d;

                  if (s.subID > 0)
                  {
                        d = taskdb.tables[STATUS][s.subID] as Status;
                        while (d != null)
                        {
                              if (StatusInUse(d))
                                    return true;
                              d = taskdb.tables[STATUS][d.nextID] as Status;
                        }
                  }

                  // Same preorder walk over all tasks as in the purge methods.
                  Task t = taskdb.tables[TASK][taskdb.FirstRoot[TASK]] as Task;
                  while(t != null)
                  {
                        if(t.statusId == s.ID)
                              return true;

                        if(t.subID > 0)
                        {
                              t = taskdb.tables[TASK][t.subID] as Task;
                        }
                        else if(t.nextID > 0)
                        {
                              t = taskdb.tables[TASK][t.nextID] as Task;
                        }
                        else if(t.parentID > 0)
                        {
                              while(t.parentID > 0)
                              {
                                    t = taskdb.tables[TASK][t.parentID] as Task;
                                    if( t.nextID > 0)
                                          break;
                              }
                              if(t.nextID > 0)
                                    t = taskdb.tables[TASK][t.nextID] as Task;
                              else
                                    t = null;
                        }
                        else
                        {
                              t = null;
                        }

                  }
                  // Filters are checked only after no task matched.
                  if (StatusUsedInFilters(s))
                        return true;

                  return false;
            }
            /// <summary>
            /// True if f or any filter under it is a status condition whose val equals c.ID;
            /// entries with isFilter set only pass the search on to their children.
            /// </summary>
            private bool StatusUsedInFilter(Status c, Filter f)
            {
                  if (f.subID > 0)
                  {
                        Filter f1 = taskdb.tables[FILTER][f.subID] as Filter;
                        while (f1 != null)
                        {
                              if (StatusUsedInFilter(c, f1))
                                    return true;
                              f1 = taskdb.tables[FILTER][f1.nextID] as Filter;
                        }
                  }
                  if (f.isFilter) return false;

                  if (f.type != Filter.FilterType.Status) return false;

                  if (f.val == c.ID) return true;

                  return false;
            }

            private bool StatusUsedInFilters(Status c)
            {
                  // Only root filters are walked here; nested ones are reached through
                  // StatusUsedInFilter's recursion.
                  Filter f = taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]] as Filter;
                  while (f != null)
                  {
                        if (StatusUsedInFilter(c, f)) 
                              return true;

                        f = taskdb.tables[FILTER][f.nextID] as Filter;
                  }
                  return false;
            }

            private void statusTree1_BeforeDelete(object sender, BeforeNodesDeletedEventArgs e)
            {
                  // Cancel is set first, so each early return keeps the nodes.
                  e.Cancel = true;
                  if (!okayToRun)
                        return;
                  // Every selected status is looked at: a built-in one stops the delete, and each
                  // one in use is marked for the purge. One in use, if any, decides the
                  // confirmation. All of e.Nodes is recorded for deletion.
                  Status c = taskdb.tables[STATUS][Convert.ToInt32(e.Nodes[0].Key)] as Status;
                  foreach (UltraTreeNode n in e.Nodes)
                  {
                        Status s = taskdb.tables[STATUS][Convert.ToInt32(n.Key)] as Status;
                        // Statuses with IDs 1 and 2 cannot be deleted; if either is selected the
                        // handler returns with Cancel still set and nothing in the selection is
                        // deleted.
                        if (s.ID == 1 || s.ID == 2)
                              return;
                        // The result is stored on the record because RemoveStatus uses inUse to
                        // decide whether to purge tasks and filters.
                        s.inUse = StatusInUse(s);
                        if (s.inUse)
                              c = s;
                  }
                  if (c != null)
                  {
                        if (c.ID == 1 || c.ID == 2)
                        {
                              e.Cancel = true;
                              return;
                        }
                        if (StatusInUse(c))
                        {
                              c.inUse = true;
                              // The checkbox is hidden because this confirmation has no remember
                              // option.
                              ConfirmDialog d = new ConfirmDialog();
                              d.checkBox1.Visible = false;
                              d.label1.Text = "Selected status and/or its sub-status is in use by some tasks or filters";
                              d.label2.Text = "Do you want to continue?";
                              // Any result other than OK leaves Cancel set and nothing is deleted.
                              if (d.ShowDialog() == DialogResult.OK)
                              {
                                    // The confirmed collection is kept for
                                    // statusTree1_AfterDelete, which removes the records.
                                    nodestodelete = e.Nodes;
                                    e.Cancel = false;
                              }
                        }
                        else
                        {
                              c.inUse = false;
                              nodestodelete = e.Nodes;
                              e.Cancel = false;
                        }
                  }
                  // Turns off the tree's own delete prompt so the confirmation above is the only
                  // one.
                  e.DisplayPromptMsg = false;
            }

            /// <summary>
            /// Removes the record of each confirmed node, then rebuilds the tree from the updated
            /// table.
            /// </summary>
            private void statusTree1_AfterDelete(object sender, EventArgs e)
            {
                  String akey;
                  Status c;

                  foreach (UltraTreeNode n in nodestodelete)
                  {
                        akey = n.Key;
                        c = taskdb.tables[STATUS][Convert.ToInt32(akey)] as Status;
                        // A sub-status selected with its parent has already gone with it.
                        if (c != null)
                              RemoveStatus(c);
                  }
                  PopulateAllStatusTrees();
            }
            /// <summary>
            /// Resets statusId to 0 on every task whose status is s or any status under s, then
            /// clears s's inUse flag.
            /// </summary>
            private void PurgeStatusTreeFromAllTasks(Status s)
            {
                  Status sub;
                  if (s.subID > 0)
                  {
                        sub = taskdb.tables[STATUS][s.subID] as Status;
                        while (sub != null)
                        {
                              PurgeStatusTreeFromAllTasks(sub);
                              sub = taskdb.tables[STATUS][sub.nextID] as Status;
                        }
                  }

                  // Preorder walk over all tasks, the same as in StatusInUse.
                  Task t = taskdb.tables[TASK][taskdb.FirstRoot[TASK]] as Task;
                  while (t != null)
                  {
                        if (t.statusId == s.ID)
                        {
                              t.statusId = 0;
                        }
                        if (t.subID > 0)
                        {
                              t = taskdb.tables[TASK][t.subID] as Task;
                        }
                        else if (t.nextID > 0)
                        {
                              t = taskdb.tables[TASK][t.nextID] as Task;
                        }
                        else if (t.parentID > 0)
                        {
                              while (t.parentID > 0)
                              {
                                    t = taskdb.tables[TASK][t.parentID] as Task;
                                    if (t.nextID > 0)
                                          break;
                              }
                              if (t.nextID > 0)
                                    t = taskdb.tables[TASK][t.nextID] as Task;
                              else
                                    t = null;
                        }
                        else
                        {
                              t = null;
                        }
                  }

                  // Clearing the flag on s and, through the recursion, on each descendant lets the
                  // later RemoveStatus calls on the children skip a second purge.
                  s.inUse = false;
            }
            /// <summary>
            /// Child filters are purged before f; then f is removed if it is a status condition
            /// whose val is c.ID.
            /// </summary>
            private void PurgeStatusFromFilter(Status c, Filter f)
            {
                  if (f.subID > 0)
                  {
                        Filter f1 = taskdb.tables[FILTER][f.subID] as Filter;
                        while (f1 != null)
                        {
                              PurgeStatusFromFilter(c, f1);
                              f1 = taskdb.tables[FILTER][f1.nextID] as Filter;
                        }
                  }
                  // Entries with isFilter set are never removed here; only their children can be.
                  if (f.isFilter) return;

                  if (f.type != Filter.FilterType.Status) return;

                  if (f.val == c.ID)
                  {
                        RemoveFilter(f);
                  }
            }
            /// <summary>
            /// Runs for c and each status under it, rebuilding the filter trees once per call.
            /// </summary>
            private void PurgeStatusFromAllFilters(Status c)
            {
                  // The sub-statuses go with c, so their conditions go too.
                  for (Status d = taskdb.tables[STATUS][c.subID] as Status; d != null; d = taskdb.tables[STATUS][d.nextID] as Status)
                        PurgeStatusFromAllFilters(d);
                  // Only root filters are walked here; nested ones are reached through
                  // PurgeStatusFromFilter.
                  Filter f = taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]] as Filter;
                  while (f != null)
                  {
                        PurgeStatusFromFilter(c, f);
                        f = taskdb.tables[FILTER][f.nextID] as Filter;
                  }
                  PopulateAllFiltersTrees();
            }
            /// <summary>
            /// Deletes s and its whole subtree: the purge of tasks and filters runs first, then
            /// children depth-first, then s itself, and the status table is saved after each
            /// removal.
            /// </summary>
            private void RemoveStatus(Status s)
            {
                  // When inUse is false, tasks and filters are left untouched.
                  if (s.inUse)
                  {
                        PurgeStatusTreeFromAllTasks(s);
                        PurgeStatusFromAllFilters(s);
                        SaveTasks();
                  }

                  if (s.subID > 0)
                  {
                        Status sub = taskdb.tables[s.tableID][s.subID] as Status;
                        while (sub != null)
                        {
                              RemoveStatus(sub);
                              // Re-reads s.subID on each pass because RemoveStatus unlinks the
                              // child it was given. The loop stops once no first child is left.
                              sub = taskdb.tables[s.tableID][s.subID] as Status;
                        }
                  }

                  // s is unlinked only after its children are gone.
                  RemoveTreeNode(s);
                  SaveStatus();
                  filtersChanged = true;
            }

            /// <summary>
            /// Loads a status into the detail panel; an ID with no record returns before anything
            /// changes.
            /// </summary>
            private void ShowStatusDetails(int sid)
            {
                  Status c = taskdb.tables[STATUS][sid] as Status;
                  if (c == null) return;


                  statusName.Text = c.name;
                  statusShowImageCheckbox.Checked = c.showImage;
                  if (c.showImage)
                  {
                        statusImagePreview.Visible = true;
                        // The image index is also written to the Key as text;
                        // ProcessStatusDetailsAcceptButton parses it back, so imageIndex 3 becomes
                        // Key "3" and accepting keeps 3.
                        statusImagePreview.Appearance.Image = c.imageIndex;
                        statusImagePreview.Appearance.Key = c.imageIndex.ToString();
                  }
                  else
                  {
                        statusImagePreview.Visible = false;
                        // Hidden, the preview still holds this status's own image, not one picked
                        // for another status.
                        statusImagePreview.Appearance.Image = c.imageIndex;
                        statusImagePreview.Appearance.Key = c.imageIndex.ToString();
                  }
                  // The image panel stays enabled even when showImage is false, so an image can be
                  // picked after the box is ticked.
                  statusImagePanel.Enabled = true;
                  // The buttons are disabled last because setting the name and checkbox above can
                  // raise the change handlers that enable them; in that order a status that has
                  // just been shown does not count as edited.
                  statusCancelButton.Enabled = false;
                  statusAcceptButton.Enabled = false;

            }

            /// <summary>
            /// An enabled Accept button means unsaved panel edits. With prompting on, OK saves them
            /// and Cancel discards them; ticking the checkbox stops later prompts and makes the
            /// chosen answer automatic. With prompting off, autoSaveStatus decides. The new
            /// selection goes ahead in every case.
            /// </summary>
            private void statusTree1_BeforeSelect(object sender, BeforeSelectEventArgs e)
            {
                  if (statusAcceptButton.Enabled)
                  {
                        if (promptAutoSaveStatus)
                        {
                              ConfirmDialog d = new ConfirmDialog();
                              d.label1.Text = "Status details have changed.";
                              d.label2.Text = "Do you want to save the changes?";
                              d.checkBox1.Checked = false;

                              if (d.ShowDialog() == DialogResult.OK)
                              {
                                    if (d.checkBox1.Checked)
                                    {
                                          promptAutoSaveStatus = false;
                                          autoSaveStatus = true;
                                    }
                                    // selectedStatusId still names the previous status here,
                                    // because AfterSelect has not run yet, so the edits are saved
                                    // to the status they were made on.
                                    ProcessStatusDetailsAcceptButton();
                                    return;
                              }
                              else
                              {
                                    // Without the checkbox, nothing is saved or remembered; the
                                    // edits are overwritten when AfterSelect shows the new status.
                                    if (d.checkBox1.Checked)
                                    {
                                          promptAutoSaveStatus = false;
                                          autoSaveStatus = false;
                                          return;
                                    }
                              }
                        }
                        else
                        {
                              if (autoSaveStatus)
                              {
                                    ProcessStatusDetailsAcceptButton();
                              }
                        }
                  }
            }

            /// <summary>
            /// Only the first new selection is used; it becomes the active node and the status
            /// shown in the panel.
            /// </summary>
            private void statusTree1_AfterSelect(object sender, SelectEventArgs e)
            {
                  if (e.NewSelections.Count > 0)
                  {
                        UltraTreeNode n = e.NewSelections[0];
                        statusTree1.ActiveNode = n;
                        Status c = GetStatusFromTreeKey(n.Key);

                        // IDs 1 and 2 are shown but their details cannot be edited; other statuses
                        // are editable only while okayToRun is set.
                        if (c.ID == 1 || c.ID == 2)
                        {
                              statusDetailsPanel.Enabled = false;
                        }
                        else
                        {
                              statusDetailsPanel.Enabled = okayToRun;
                        }
                        ShowStatusDetails(c.ID);
                        ultraStatusBar1.Panels["Details"].Text = "Status: " + c.name;
                        // Set after the details load; Accept, Cancel and DragOver all act on this
                        // ID.
                        selectedStatusId = c.ID;
                  }
            }
            /// <summary>
            /// Copies the panel into the record, updates the record's current node in place,
            /// disables both buttons and saves.
            /// </summary>
            private void ProcessStatusDetailsAcceptButton()
            {
                  Status c = taskdb.tables[STATUS][selectedStatusId] as Status;
                  if (c == null) return;

                  c.name = statusName.Text;
                  c.showImage = statusShowImageCheckbox.Checked;
                  if (c.showImage)
                  {
                        // The key is set by ShowStatusDetails and by each image button click. While
                        // it is empty, the status keeps its current imageIndex.
                        if (statusImagePreview.Appearance.Key.Length > 0)
                              c.imageIndex = Convert.ToInt32(statusImagePreview.Appearance.Key);
                  }
                  else
                  {
                        // Turning the image off also resets imageIndex to 0, so the old choice is
                        // not kept.
                        c.imageIndex = 0;
                  }

                  // This is the node recorded by the last rebuild, so its label and image change
                  // without rebuilding the tree.
                  UltraTreeNode n = c.treenode;
                  n.Text = c.name;
                  n.LeftImages.Clear();
                  if (c.showImage)
                  {
                        n.LeftImages.Add(c.imageIndex);
                  }

                  statusCancelButton.Enabled = false;
                  statusAcceptButton.Enabled = false;
                  filtersChanged = true;
                  SaveStatus();
            }

            private void statusAcceptButton_Click(object sender, System.EventArgs e)
            {
                  ProcessStatusDetailsAcceptButton();
            }

            private void statusCancelButton_Click(object sender, System.EventArgs e)
            {
                  // Reloading the record discards the panel edits.
                  ShowStatusDetails(selectedStatusId);
                  // Repeated here because ShowStatusDetails returns early, without touching the
                  // buttons, when the ID has no record.
                  statusCancelButton.Enabled = false;
                  statusAcceptButton.Enabled = false;
            }

            private void statusShowImageCheckbox_CheckedChanged(object sender, System.EventArgs e)
            {
                  // Toggling the checkbox only shows or hides the preview; the record changes only
                  // on Accept.
                  statusImagePreview.Visible = statusShowImageCheckbox.Checked;
                  statusCancelButton.Enabled = true;
                  statusAcceptButton.Enabled = true;
            }

            private void statusImageButton_Click(object sender, System.EventArgs e)
            {
                  Infragistics.Win.Misc.UltraButton button = sender as UltraButton;
                  // The button's Key is what Accept parses as the new imageIndex.
                  statusImagePreview.Appearance.Image = button.Appearance.Image;
                  statusImagePreview.Appearance.Key = button.Appearance.Key;
                  statusCancelButton.Enabled = true;
                  statusAcceptButton.Enabled = true;
            }

            private void statusName_TextChanged(object sender, System.EventArgs e)
            {
                  // Any edit to the name, including one made in code, marks the panel as changed.
                  statusCancelButton.Enabled = true;
                  statusAcceptButton.Enabled = true;
            }

            /// <summary>
            /// Works like the priority version over status records: the drop line position chooses
            /// the move, each dragged node is mapped back to its Status by key, and the tree is
            /// rebuilt before saving.
            /// </summary>
            private void statusTree1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
            {
                  UltraTreeNode item, dropHighlightNode;
                  SelectedNodesCollection nodes;
                  dropHighlightNode = statusTree1_DropHightLight_DrawFilter.DropHightLightNode;

                  nodes = (SelectedNodesCollection)e.Data.GetData(typeof(SelectedNodesCollection));
                  // The payload is the tree's live selection; the clone is sorted into tree order
                  // and iterated.
                  nodes = nodes.Clone() as SelectedNodesCollection;
                  nodes.SortByPosition();

                  switch (statusTree1_DropHightLight_DrawFilter.DropLinePosition)
                  {
                        case DropLinePositionEnum.OnNode:
                              for (int i = 0; i <= nodes.Count - 1; i++)
                              {
                                    item = nodes[i];
                                    dropHighlightNode.Expanded = true;
                                    Status ip = GetStatusFromTreeKey(item.Key);
                                    Status iphn = GetStatusFromTreeKey(dropHighlightNode.Key);
                                    // A node dropped onto itself is skipped; the above and below
                                    // cases have no such check.
                                    if (ip.ID != iphn.ID)
                                          DragDropTreeNodeOnTreeNode(ip, iphn);
                              }
                              break;
                        case DropLinePositionEnum.BelowNode:
                              for (int i = 0; i <= nodes.Count - 1; i++)
                              {
                                    item = nodes[i];
                                    Status ip = GetStatusFromTreeKey(item.Key);
                                    Status iphn = GetStatusFromTreeKey(dropHighlightNode.Key);
                                    DragDropTreeNodeAfterTreeNode(ip, iphn);
                              }
                              break;

                        case DropLinePositionEnum.AboveNode:
                              for (int i = 0; i <= nodes.Count - 1; i++)
                              {
                                    item = nodes[i];
                                    Status ip = GetStatusFromTreeKey(item.Key);
                                    Status iphn = GetStatusFromTreeKey(dropHighlightNode.Key);
                                    DragDropTreeNodeBeforeTreeNode(ip, iphn);
                              }
                              break;
                  }

                  // The highlight is cleared before the rebuild replaces every node.
                  statusTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                  PopulateAllStatusTrees();
                  SaveStatus();
            }

            private void statusTree1_SelectionDragStart(object sender, System.EventArgs e)
            {
                  // With okayToRun false no drag starts.
                  if (okayToRun)
                        statusTree1.DoDragDrop(statusTree1.SelectedNodes, DragDropEffects.Move);
            }

            /// <summary>
            /// A node is a valid target only if it is not the selected status itself and the
            /// IsParentTreeNodeOf check fails for the selected status and it; otherwise the effect
            /// is None and the highlight is cleared.
            /// </summary>
            private void statusTree1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
            {
                  UltraTreeNode item;

                  Point screenPoint = new Point(e.X, e.Y);
                  Point formPoint = statusTree1.PointToClient(screenPoint);

                  item = statusTree1.GetNodeFromPoint(formPoint);
                  if (item == null)
                  {
                        e.Effect = DragDropEffects.None;
                        statusTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                        return;
                  }
                  // The key is parsed as an ID and compared with selectedStatusId, so hovering
                  // over that status's own node allows no drop.
                  if (Convert.ToInt32(item.Key) == selectedStatusId)
                  {
                        e.Effect = DragDropEffects.None;
                        statusTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                        return;
                  }
                  Status ip = taskdb.tables[STATUS][selectedStatusId] as Status;
                  Status ipd = taskdb.tables[STATUS][Convert.ToInt32(item.Key)] as Status;
                  if (IsParentTreeNodeOf(ip, ipd))
                  {
                        e.Effect = DragDropEffects.None;
                        statusTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                        return;
                  }

                  // The highlight is set with the client point, and DragDrop reads the resulting
                  // DropLinePosition.
                  statusTree1_DropHightLight_DrawFilter.SetDropHighlightNode(item, formPoint);
                  e.Effect = DragDropEffects.Move;
            }

            private void statusTree1_DragLeave(object sender, System.EventArgs e)
            {
                  statusTree1_DropHightLight_DrawFilter.ClearDropHighlight();
            }

            private void statusTree1_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
            {
                  if (e.EscapePressed)
                  {
                        // Escape cancels the drag and removes the drop line.
                        e.Action = DragAction.Cancel;
                        statusTree1_DropHightLight_DrawFilter.ClearDropHighlight();
                  }
            }

            private void statusTree1_DropHightLight_DrawFilter_Invalidate(object sender, System.EventArgs e)
            {
                  // Repaints the tree whenever the draw filter signals that its highlight changed.
                  this.statusTree1.Invalidate();
            }

            private void statusTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
            {
                  // A third of the node's height by integer division; an 18-pixel node gives 6.
                  this.statusTree1_DropHightLight_DrawFilter.EdgeSensitivity = e.Node.Bounds.Height / 3;
            }

            /// <summary>
            /// The key is a resource ID as text; a key that is not numeric makes Convert.ToInt32
            /// throw.
            /// </summary>
            private Resource GetResourceFromTreeKey(string strkey)
            {
                  int key;
                  key = Convert.ToInt32(strkey);
                  return taskdb.tables[RESOURCE][key] as Resource;
            }

            /// <summary>
            /// Clears donotselect, stores the label as the resource's name, rebuilds the resource
            /// trees and saves; unlike the status version it does not select the node again
            /// afterwards.
            /// </summary>
            private void resourceTree_AfterNodeChanged(object sender, NodeEventArgs e)
            {
                  donotselect = false;

                  Resource resource;
                  resource = GetResourceFromTreeKey(e.TreeNode.Key);
                  resource.name = e.TreeNode.Text;
                  PopulateAllResourceTrees();
                  SaveResources();
            }

	}
}
