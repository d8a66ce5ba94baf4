using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	/// <summary>Categories, priorities and statuses on the Filters page.</summary>
	public class CategoryTests
	{
		/// <summary>Adds an item from the tree's menu on the node (or empty space) and names it.</summary>
		static UltraTreeNode Add(Program p, string tree, string mouseDown, string rename, UltraTreeNode on, string tool, string name)
		{
			UltraTree t = p.Get<UltraTree>(tree);
			Gesture.Menu(p, tree, mouseDown, on, tool);
			UltraTreeNode node = t.ActiveNode;
			Gesture.Rename(p, tree, rename, node, name);
			return t.GetNodeByKey(node.Key);
		}

		/// <summary>Answers the next colour dialog with OK, as a user who keeps the colour it offers.</summary>
		static void AnswerColorOk()
		{
			Program.Answer<Form>(d =>
			{
				List<Control> all = new List<Control> { d };
				for (int i = 0; i < all.Count; i++)
					foreach (Control c in all[i].Controls)
						all.Add(c);
				foreach (Control c in all)
					if (c is Button && c.Text == "OK") { ((Button)c).PerformClick(); return; }
			});
		}

		static void Pick(Program p, string button, Color color)
		{
			p.Get<ColorDialog>("colorDialog1").Color = color;
			AnswerColorOk();
			p.Get<Button>(button).PerformClick();
			Application.DoEvents();
		}

		/// <summary>The Filters page with one of its tabs (Category, Priority, Status), as the user opens it.</summary>
		static void Page(Program p, string tab)
		{
			p.Get<UltraTabControl>("mainTabControl").Tabs["Filters"].Selected = true;
			p.Get<UltraTabControl>("categoryTabControl").Tabs[tab].Selected = true;
			Application.DoEvents();
		}

		static void ShowTasks(Program p)
		{
			p.Get<UltraTabControl>("mainTabControl").Tabs["Filters"].Selected = true;
			p.Get<UltraTabControl>("mainTabControl").Tabs["Tasks"].Selected = true;
			Application.DoEvents();
		}

		[Fact]
		public void CategoryAddSubRenameDragAndDeleteInUse()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				int CAT = p.Get<int>("CATEGORY");
				string md = "categoryTree1_MouseDown", rn = "categoryTree1_AfterNodeChanged";
				UltraTree tree = p.Get<UltraTree>("categoryTree1");
				UltraTreeNode work = Add(p, "categoryTree1", md, rn, null, "Add Category", "Work");
				UltraTreeNode meet = Add(p, "categoryTree1", md, rn, work, "Add Sub-Category", "Meetings");
				UltraTreeNode home = Add(p, "categoryTree1", md, rn, tree.GetNodeByKey(work.Key), "Add Category", "Home");
				Category cMeet = (Category)db.tables[CAT][Convert.ToInt32(meet.Key)];
				Category cWork = (Category)db.tables[CAT][Convert.ToInt32(work.Key)];
				Assert.Equal("Meetings", cMeet.name);
				Assert.Equal(cWork.ID, cMeet.parentID);
				Assert.Equal("Work Home", tree.Nodes[0].Text + " " + tree.Nodes[1].Text);

				// Meetings dragged onto Home moves under it.
				tree.GetNodeByKey(meet.Key).Selected = true;
				Gesture.Drag(p, "categoryTree1", "categoryTree1", tree.GetNodeByKey(home.Key), tree.GetNodeByKey(home.Key).Bounds.Height / 2);
				Assert.Equal(Convert.ToInt32(home.Key), cMeet.parentID);
				Assert.Equal("Meetings", tree.GetNodeByKey(home.Key).Nodes[0].Text);

				// Home and Work selected together and dropped on Work's upper edge: Work, a root
				// dropped before itself, stays; Home goes before it.
				Gesture.Select(tree, tree.GetNodeByKey(home.Key), tree.GetNodeByKey(work.Key));
				Gesture.Drag(p, "categoryTree1", "categoryTree1", tree.GetNodeByKey(work.Key), 0);
				Assert.Equal("Home Work", tree.Nodes[0].Text + " " + tree.Nodes[1].Text);
				Assert.Equal(Convert.ToInt32(home.Key), db.FirstRoot[CAT]);

				// Deleting Home, whose sub-category a task uses, asks, then clears the task's category.
				// Meetings, selected with Home, goes with it.
				Task t = Gesture.NewTask(p, null, "AddNewTask", "Standup");
				t.categoryId = cMeet.ID;
				Gesture.Select(tree, tree.GetNodeByKey(home.Key), tree.GetNodeByKey(meet.Key));
				Gesture.Confirm(true);
				Gesture.Key(tree, Keys.Delete);
				Assert.Equal(0, t.categoryId);
				Assert.Null(db.tables[CAT][cMeet.ID]);
				Assert.Equal(1, tree.Nodes.Count);

				// An unused category selected first, with Work in use after it: the delete asks
				// ("No" keeps both), and the task loses Work too.
				UltraTreeNode spare = Add(p, "categoryTree1", md, rn, null, "Add Category", "Spare");
				t.categoryId = cWork.ID;
				Gesture.Select(tree, tree.GetNodeByKey(spare.Key), tree.GetNodeByKey(work.Key));
				Gesture.Confirm(false);
				Gesture.Key(tree, Keys.Delete);
				Assert.Equal(2, tree.Nodes.Count);
				Gesture.Confirm(true);
				Gesture.Key(tree, Keys.Delete);
				Assert.Equal(0, t.categoryId);
				Assert.Equal(0, tree.Nodes.Count);
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void CategoryLooksWithPreviewAcceptAndCancelShowOnTasks()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				UltraTreeNode work = Add(p, "categoryTree1", "categoryTree1_MouseDown", "categoryTree1_AfterNodeChanged", null, "Add Category", "Work");
				Category cat = (Category)db.tables[p.Get<int>("CATEGORY")][Convert.ToInt32(work.Key)];
				Task t = Gesture.NewTask(p, null, "AddNewTask", "Report");
				t.categoryId = cat.ID;
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", t.treenode, "Start a new work period");

				Page(p, "Category");
				p.Get<UltraTree>("categoryTree1").GetNodeByKey(work.Key).Selected = true;
				Label preview = p.Get<Label>("categoryPreviewLabel");
				Pick(p, "categoryColorButton", Color.Red);
				Pick(p, "categoryBackgroundButton", Color.Yellow);
				Assert.Equal(Color.Red, preview.ForeColor);
				Assert.Equal(Color.Yellow, preview.BackColor);
				p.Get<Button>("categoryCancelButton").PerformClick();
				Assert.Equal(cat.color, preview.ForeColor);
				Assert.NotEqual(Color.Red, cat.color);

				Pick(p, "categoryColorButton", Color.Red);
				Pick(p, "categoryBackgroundButton", Color.Yellow);
				p.Get<Button>("categoryAcceptButton").PerformClick();
				// Nothing is pending after Accept, so the next selection doesn't ask.
				Assert.False(p.Get<Button>("categoryAcceptButton").Enabled || p.Get<Button>("categoryCancelButton").Enabled);
				Assert.Equal(Color.Red, cat.color);
				Assert.Equal(Color.Yellow, cat.backcolor);

				ShowTasks(p);
				UltraTreeNode node = p.Get<UltraTree>("taskTree1").GetNodeByKey(t.ID.ToString());
				Assert.Equal(Color.Red, node.Override.NodeAppearance.ForeColor);
				Assert.Equal(Color.Yellow, node.Override.NodeAppearance.BackColor);
				WorkItem w = (WorkItem)db.WorkItems[t.firstWorkItemId];
				Assert.Equal(Color.Red, w.apt.Appearance.ForeColor);
				Assert.Equal(Color.Yellow, w.apt.Appearance.BackColor);
				Gesture.Quit(p);
			});
		}

		/// <summary>
		/// The priority and status trees are alike: add, sub-item, rename, drag, an image picked in
		/// the details panel shown on the task's node (or not), and delete in use.
		/// </summary>
		static void ImageJobs(Program p, string kind, int table, Func<Task, int> idOf, Action<Task, int> setId)
		{
			string tree = kind + "Tree1", md = kind + "Tree1_MouseDown", rn = kind + "Tree_AfterNodeChanged";
			string Kind = char.ToUpper(kind[0]) + kind.Substring(1);
			TaskDatabase db = p.Get<TaskDatabase>("taskdb");
			UltraTree t = p.Get<UltraTree>(tree);
			Page(p, Kind);
			UltraTreeNode high = Add(p, tree, md, rn, null, "Add " + Kind, "High");
			UltraTreeNode urgent = Add(p, tree, md, rn, t.GetNodeByKey(high.Key), "Add Sub-" + Kind, "Urgent");
			UltraTreeNode low = Add(p, tree, md, rn, t.GetNodeByKey(high.Key), "Add " + Kind, "Low");
			TreeNode item = (TreeNode)db.tables[table][Convert.ToInt32(urgent.Key)];
			Assert.Equal(Convert.ToInt32(high.Key), item.parentID);

			t.GetNodeByKey(urgent.Key).Selected = true;
			Gesture.Drag(p, tree, kind + "Tree1", t.GetNodeByKey(low.Key), t.GetNodeByKey(low.Key).Bounds.Height / 2);
			Assert.Equal(Convert.ToInt32(low.Key), item.parentID);

			// An image picked for High is stored, and shows on the node of a task of that priority.
			Task task = Gesture.NewTask(p, null, "AddNewTask", "Report");
			setId(task, Convert.ToInt32(high.Key));
			Page(p, Kind);
			t.GetNodeByKey(high.Key).Selected = true;
			p.Get<CheckBox>(kind + "ShowImageCheckbox").Checked = true;
			UltraButton pick = p.Get<UltraButton>(kind == "priority" ? "priorityImageButton34" : "statusImageButton40");
			int image = Convert.ToInt32(pick.Appearance.Key);
			pick.PerformClick();
			p.Get<Button>(kind + "AcceptButton").PerformClick();
			ShowTasks(p);
			Assert.Contains((object)image, Images(p, task));
			Page(p, Kind);
			t.GetNodeByKey(high.Key).Selected = true;
			p.Get<CheckBox>(kind + "ShowImageCheckbox").Checked = false;
			p.Get<Button>(kind + "AcceptButton").PerformClick();
			ShowTasks(p);
			Assert.DoesNotContain((object)image, Images(p, task));

			// The image picked for High and cancelled is not Low's when Low shows its image.
			Page(p, Kind);
			t.GetNodeByKey(high.Key).Selected = true;
			pick.PerformClick();
			p.Get<Button>(kind + "CancelButton").PerformClick();
			t.GetNodeByKey(low.Key).Selected = true;
			p.Get<CheckBox>(kind + "ShowImageCheckbox").Checked = true;
			p.Get<Button>(kind + "AcceptButton").PerformClick();
			Assert.NotEqual((object)image, t.GetNodeByKey(low.Key).LeftImages[0]);

			// Low, whose sub-item the task uses, is deleted after asking: the task loses it. The
			// sub-item, selected with Low, goes with it.
			setId(task, Convert.ToInt32(urgent.Key));
			Page(p, Kind);
			Gesture.Select(t, t.GetNodeByKey(low.Key), t.GetNodeByKey(urgent.Key));
			Gesture.Confirm(true);
			Gesture.Key(t, Keys.Delete);
			Assert.Equal(0, idOf(task));
			Assert.Null(db.tables[table][Convert.ToInt32(urgent.Key)]);
			Assert.Null(t.GetNodeByKey(low.Key));

			// An unused item selected first, with High in use after it: the delete asks ("No"
			// keeps both), and the task loses High too.
			UltraTreeNode spare = Add(p, tree, md, rn, null, "Add " + Kind, "Spare");
			setId(task, Convert.ToInt32(high.Key));
			Gesture.Select(t, t.GetNodeByKey(spare.Key), t.GetNodeByKey(high.Key));
			Gesture.Confirm(false);
			Gesture.Key(t, Keys.Delete);
			Assert.NotNull(t.GetNodeByKey(spare.Key));
			Gesture.Confirm(true);
			Gesture.Key(t, Keys.Delete);
			Assert.Equal(0, idOf(task));
			Assert.Null(db.tables[table][Convert.ToInt32(high.Key)]);
		}

		static List<object> Images(Program p, Task task)
		{
			UltraTreeNode node = p.Get<UltraTree>("taskTree1").GetNodeByKey(task.ID.ToString());
			List<object> list = new List<object>();
			for (int i = 0; i < node.LeftImages.Count; i++)
				list.Add(node.LeftImages[i]);
			return list;
		}

		[Fact]
		public void PriorityAddSubRenameDragImageAndDeleteInUse()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				ImageJobs(p, "priority", p.Get<int>("PRIORITY"), t => t.priorityId, (t, id) => t.priorityId = id);
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void StatusAddSubRenameDragImageAndDeleteInUse()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				// The new file's own statuses, Running and Complete, come first.
				Page(p, "Status");
				Assert.Equal(2, p.Get<UltraTree>("statusTree1").Nodes.Count);
				ImageJobs(p, "status", p.Get<int>("STATUS"), t => t.statusId, (t, id) => t.statusId = id);

				// With the built-in Complete among the selected, nothing is deleted.
				UltraTree tree = p.Get<UltraTree>("statusTree1");
				UltraTreeNode idle = Add(p, "statusTree1", "statusTree1_MouseDown", "statusTree_AfterNodeChanged", null, "Add Status", "Idle");
				Gesture.Select(tree, tree.GetNodeByKey(idle.Key), tree.GetNodeByKey("2"));
				Gesture.Key(tree, Keys.Delete);
				Assert.Equal(3, p.Get<TaskDatabase>("taskdb").tables[p.Get<int>("STATUS")].Count);
				Gesture.Quit(p);
			});
		}
	}
}
