using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	/// <summary>The mouse and key gestures on the program's trees, as the user makes them.</summary>
	static class Gesture
	{
		/// <summary>A press on the node (or on empty space below the nodes): the tree's MouseDown handler.</summary>
		public static void Press(Program p, string tree, string handler, UltraTreeNode node, MouseButtons button)
		{
			UltraTree t = p.Get<UltraTree>(tree);
			Point at = node == null ? new Point(5, t.ClientSize.Height - 5)
				: new Point(node.Bounds.X + 2, node.Bounds.Y + node.Bounds.Height / 2);
			p.Call(handler, t, new MouseEventArgs(button, 1, at.X, at.Y, 0));
			Application.DoEvents();
		}

		/// <summary>A right click on the node (or empty space), then the menu tool with this key, which must be on the menu that opens.</summary>
		public static void Menu(Program p, string tree, string handler, UltraTreeNode node, string tool)
		{
			Press(p, tree, handler, node, MouseButtons.Right);
			ContextMenuStrip menu = p.Get<UltraTree>(tree).ContextMenuStrip;
			menu.Show(p.Get<UltraTree>(tree), Point.Empty);
			bool shown = OnMenu(menu.Items, tool);
			menu.Close();
			Assert.True(shown, tool + " is not on the menu");
			p.Tool(tool);
		}

		static bool OnMenu(ToolStripItemCollection items, string tool)
		{
			foreach (ToolStripItem item in items)
			{
				ToolStripMenuItem sub = item as ToolStripMenuItem;
				if ((item.Tag is ToolBase && ((ToolBase)item.Tag).Key == tool) || (sub != null && OnMenu(sub.DropDownItems, tool)))
					return true;
			}
			return false;
		}

		/// <summary>A click on the first node, then Ctrl-clicks on the others: all are selected, in this order.</summary>
		public static void Select(UltraTree tree, params UltraTreeNode[] nodes)
		{
			typeof(UltraTree).GetMethod("SelectNodes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { nodes });
			Application.DoEvents();
		}

		/// <summary>A key pressed in the control (the tree's Delete key, ...).</summary>
		public static void Key(Control c, Keys key)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(c, new object[] { new KeyEventArgs(key) });
			Application.DoEvents();
		}

		/// <summary>Types a new name into the node being renamed in place.</summary>
		public static void Rename(Program p, string tree, string handler, UltraTreeNode node, string name)
		{
			node.EndEdit(true);
			node.Text = name;
			p.Call(handler, p.Get<UltraTree>(tree), new NodeEventArgs(node));
			Application.DoEvents();
		}

		/// <summary>
		/// Drags the tree's selection to y pixels below the top of the target node and drops it there:
		/// the tree's DragOver and DragDrop handlers, with screen coordinates as Windows Forms gives.
		/// </summary>
		public static void Drag(Program p, string tree, string prefix, UltraTreeNode target, int y)
		{
			UltraTree t = p.Get<UltraTree>(tree);
			Point screen = t.PointToScreen(new Point(target.Bounds.X + 4, target.Bounds.Y + y));
			DataObject data = new DataObject(t.SelectedNodes);
			DragEventArgs e = new DragEventArgs(data, 1, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.None);
			p.Call(prefix + "_DragOver", t, e);
			Assert.Equal(DragDropEffects.Move, e.Effect);
			p.Call(prefix + "_DragDrop", t, e);
			Application.DoEvents();
		}

		/// <summary>Answers the next ConfirmDialog with Yes or No, ticking its box first if asked.</summary>
		public static void Confirm(bool yes, bool remember = false)
		{
			Program.Answer<ConfirmDialog>(d =>
			{
				d.checkBox1.Checked = remember;
				((Button)(yes ? d.AcceptButton : d.CancelButton)).PerformClick();
			});
		}

		/// <summary>Closes the window; the Save As dialog it opens for the unsaved edits is cancelled.</summary>
		public static void Quit(Program p)
		{
			Program.Answer<Form>(d =>
			{
				if (d.CancelButton != null) d.CancelButton.PerformClick();
				else d.Close();
			});
			p.Close();
		}

		public static Task NewTask(Program p, UltraTreeNode beside, string tool, string name)
		{
			Menu(p, "taskTree1", "taskTree1_MouseDown", beside, tool);
			TaskDatabase db = p.Get<TaskDatabase>("taskdb");
			Task t = (Task)db.tables[0][db.MaxId[0]];
			Rename(p, "taskTree1", "taskTree1_AfterNodeChanged", t.treenode, name);
			return t;
		}
	}

	public class TaskTreeTests
	{
		static string Names(TaskDatabase db, int first)
		{
			string s = "";
			for (Task t = (Task)db.tables[0][first]; t != null; t = (Task)db.tables[0][t.nextID])
				s += t.desc + " ";
			return s.Trim();
		}

		static string Shown(TreeNodesCollection nodes)
		{
			string s = "";
			for (int i = 0; i < nodes.Count; i++)
				s += nodes[i].Text + " ";
			return s.Trim();
		}

		[Fact]
		public void AddTaskSubTaskRenameAndDeleteWithConfirm()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				UltraTree tree = p.Get<UltraTree>("taskTree1");
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");

				Task a = Gesture.NewTask(p, null, "AddNewTask", "Alpha");
				Task b = Gesture.NewTask(p, a.treenode, "AddNewSubTask", "Beta");
				Task c = Gesture.NewTask(p, b.treenode, "AddNewTask", "Gamma");
				Assert.Equal("Alpha", Shown(tree.Nodes));
				Assert.Equal("Beta Gamma", Shown(tree.GetNodeByKey(a.ID.ToString()).Nodes));
				Assert.Equal(a.ID, c.parentID);
				Assert.Equal("Beta Gamma", Names(db, a.subID));

				// A sub-task with a work period makes the delete ask first; "No" keeps all.
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", b.treenode, "Start a new work period");
				tree.GetNodeByKey(a.ID.ToString()).Selected = true;
				Gesture.Confirm(false);
				Gesture.Key(tree, Keys.Delete);
				Assert.Equal(3, db.tables[0].Count);
				Assert.NotNull(tree.GetNodeByKey(b.ID.ToString()));

				// Beta, selected with Alpha, goes with it.
				Gesture.Select(tree, tree.GetNodeByKey(a.ID.ToString()), tree.GetNodeByKey(b.ID.ToString()));
				Gesture.Confirm(true);
				Gesture.Key(tree, Keys.Delete);
				Assert.Equal(0, db.tables[0].Count);
				Assert.Equal(0, db.WorkItems.Count);
				Assert.Equal(0, tree.Nodes.Count);
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void DragTaskUnderAndBesideAnother()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				UltraTree tree = p.Get<UltraTree>("taskTree1");
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				Task a = Gesture.NewTask(p, null, "AddNewTask", "A");
				Task b = Gesture.NewTask(p, a.treenode, "AddNewTask", "B");
				Task c = Gesture.NewTask(p, b.treenode, "AddNewTask", "C");

				// C dropped in the middle of A becomes its last sub-task.
				c.treenode.Selected = true;
				Gesture.Drag(p, "taskTree1", "taskTree1", a.treenode, a.treenode.Bounds.Height / 2);
				Assert.Equal(a.ID, c.parentID);
				Assert.Equal("A B", Shown(tree.Nodes));
				Assert.Equal("C", Shown(a.treenode.Nodes));

				// Dropped on B's upper edge, C goes back to the root, above B.
				c.treenode.Selected = true;
				Gesture.Drag(p, "taskTree1", "taskTree1", b.treenode, 0);
				Assert.Equal(0, c.parentID);
				Assert.Equal("A C B", Names(db, db.FirstRoot[0]));
				Assert.Equal("A C B", Shown(tree.Nodes));
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void SortTasksByNamesDueDatesAndPriorities()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				UltraTree tree = p.Get<UltraTree>("taskTree1");
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				Task c = Gesture.NewTask(p, null, "AddNewTask", "Charlie");
				Task a = Gesture.NewTask(p, c.treenode, "AddNewTask", "Alpha");
				Task b = Gesture.NewTask(p, a.treenode, "AddNewTask", "Bravo");
				b.hasDueDate = true; b.dueDate = DateTime.Today;
				c.hasDueDate = true; c.dueDate = DateTime.Today.AddDays(3);

				// Bravo stays selected: the empty-space menu sorts the root tasks all the same.
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", null, "Sort Tasks by Task Names");
				Assert.Equal("Alpha Bravo Charlie", Names(db, db.FirstRoot[0]));
				Assert.Equal("Alpha Bravo Charlie", Shown(tree.Nodes));

				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", null, "Sort Tasks by Due Dates");
				Assert.Equal("Bravo Charlie Alpha", Shown(tree.Nodes));

				UltraTree priorities = p.Get<UltraTree>("priorityTree1");
				p.Call("AddRootPriority", priorities);
				p.Call("AddRootPriority", priorities);
				a.priorityId = 1; b.priorityId = 2;
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", null, "Sort Tasks by Priorities");
				Assert.Equal("Alpha Bravo Charlie", Shown(tree.Nodes));

				// On a task, the menu sorts its sub-tasks.
				Task y = Gesture.NewTask(p, a.treenode, "AddNewSubTask", "Yankee");
				Gesture.NewTask(p, y.treenode, "AddNewTask", "Xray");
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", a.treenode, "Sort Tasks by Task Names");
				Assert.Equal("Xray Yankee", Names(db, a.subID));
				Assert.Equal("Xray Yankee", Shown(a.treenode.Nodes));
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void CompleteByCheckBoxAndToolThenHideCompleted()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				UltraTree tree = p.Get<UltraTree>("taskTree1");
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				int running = p.Get<int>("RUNNINGTASK");
				Task a = Gesture.NewTask(p, null, "AddNewTask", "A");
				Task b = Gesture.NewTask(p, a.treenode, "AddNewSubTask", "B");
				Task c = Gesture.NewTask(p, b.treenode, "AddNewTask", "C");
				Task d = Gesture.NewTask(p, a.treenode, "AddNewTask", "D");

				// The check box completes B: its date is set and its running work period stops.
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", b.treenode, "Start a new work period");
				WorkItem wb = (WorkItem)db.WorkItems[b.firstWorkItemId];
				Assert.True(wb.running);
				tree.GetNodeByKey(b.ID.ToString()).CheckedState = CheckState.Checked;
				Application.DoEvents();
				Assert.True(b.complete && !b.running && !wb.running);
				Assert.True(b.completeDate > DateTime.Now.AddMinutes(-1));
				Assert.Equal(0, db.tables[running].Count);

				// "Complete Task" does the same for C.
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", c.treenode, "Start a new work period");
				WorkItem wc = (WorkItem)db.WorkItems[c.firstWorkItemId];
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", c.treenode, "Complete Task");
				Assert.True(c.complete && !c.running && !wc.running);
				Assert.True(c.completeDate > DateTime.Now.AddMinutes(-1));
				Assert.Equal(0, db.tables[running].Count);
				Assert.Equal(CheckState.Checked, tree.GetNodeByKey(c.ID.ToString()).CheckedState);

				// A's completed sub-tasks are hidden, then every completed task.
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", a.treenode, "Hide Completed Sub-Tasks");
				Assert.Equal("", Shown(tree.GetNodeByKey(a.ID.ToString()).Nodes));
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", a.treenode, "Hide Completed Sub-Tasks");
				Assert.Equal("B C", Shown(tree.GetNodeByKey(a.ID.ToString()).Nodes));
				tree.GetNodeByKey(d.ID.ToString()).CheckedState = CheckState.Checked;
				p.Tool("Hide Completed Tasks");
				Assert.Equal("A", Shown(tree.Nodes));
				Assert.Equal("", Shown(tree.GetNodeByKey(a.ID.ToString()).Nodes));
				p.Tool("Hide Completed Tasks");
				Assert.Equal("A D", Shown(tree.Nodes));
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void AbsorbIntoAnchorTaskAndHighlight()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				UltraTree tree = p.Get<UltraTree>("taskTree1");
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				Task anchor = Gesture.NewTask(p, null, "AddNewTask", "Anchor");
				Task other = Gesture.NewTask(p, anchor.treenode, "AddNewTask", "Other");
				Task sub = Gesture.NewTask(p, other.treenode, "AddNewSubTask", "Sub");
				other.notes = "other notes";
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", other.treenode, "Start a new work period");
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", other.treenode, "Stop this work period");
				WorkItem w = (WorkItem)db.WorkItems[other.firstWorkItemId];

				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", anchor.treenode, "Mark Anchor Task");
				Assert.Equal(anchor.ID, p.Get<int>("anchorTaskId"));
				Gesture.Press(p, "taskTree1", "taskTree1_MouseDown", other.treenode, MouseButtons.Right);
				Assert.True(p.Get<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>("ultraToolbarsManager1")
					.Tools["Absorb into Anchor Task"].SharedProps.Enabled);
				p.Tool("Absorb into Anchor Task");

				Assert.Null(db.tables[0][other.ID]);
				Assert.Equal(anchor.ID, w.taskId);
				Assert.Equal(anchor.ID, sub.parentID);
				Assert.Contains("other notes", anchor.notes);
				Assert.Equal("Anchor", Shown(tree.Nodes));
				Assert.Equal("Sub", Shown(tree.GetNodeByKey(anchor.ID.ToString()).Nodes));

				// "Add Task to Selection" toggles the highlight: the task shows on the Highlighted tab.
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", sub.treenode, "Add Task to Selection");
				Assert.True(sub.highlighted);
				p.Get<Infragistics.Win.UltraWinTabControl.UltraTabControl>("overviewTaskTabControl").Tabs[1].Selected = true;
				Application.DoEvents();
				Assert.NotNull(tree.GetNodeByKey(sub.ID.ToString()));
				Assert.Equal(Color.Yellow, tree.GetNodeByKey(sub.ID.ToString()).Override.NodeAppearance.BackColor);
				Gesture.Quit(p);
			});
		}
	}
}
