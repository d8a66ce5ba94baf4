/*
 * Drives the Filters page and the task tab strip through simulated gestures to check how filters
 * are built, edited, shown on filter tabs and deleted. Each test runs inside Program.Run with a
 * fresh user, starts the program, works it only through handlers and tools, and quits. Filters are
 * made from the context menu and filled by calling the filters tree's DragOver and DragDrop
 * handlers directly, with nodes dragged from the category, priority, status, resource, contact and
 * filter trees. Any dialog answer, such as Yes() or Program.Answer, must be queued before the
 * gesture that opens that dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	/// <summary>Filters built on the Filters page, filter tabs on the task tree, and what deletes do to them.</summary>
	public class FilterTests
	{
		/// <summary>
		/// Indexes into db.tables and db.MaxId. The FILTER table holds both filters and their
		/// conditions; a condition is a Filter whose isFilter is false.
		/// </summary>
		const int CATEGORY = 1, PRIORITY = 2, STATUS = 3, RESOURCE = 4, FILTER = 5;

		/// <summary>
		/// Reads the named field anew on every call, so after Open it returns whatever the program
		/// holds at that moment.
		/// </summary>
		static TaskDatabase Db(Program p)
		{
			return p.Get<TaskDatabase>("taskdb");
		}

		static UltraTree Filters(Program p)
		{
			return p.Get<UltraTree>("filtersTree1");
		}

		static void ShowTab(Program p, string control, string key)
		{
			UltraTabControl tabs = p.Get<UltraTabControl>(control);
			tabs.SelectedTab = tabs.Tabs[key];
			// Lets the tab change's handlers and layout run before the caller reads node bounds or
			// tree contents.
			Application.DoEvents();
		}

		/// <summary>"Add Filter" on the empty filters tree, then the name typed in place.</summary>
		static Filter NewFilter(Program p, string name)
		{
			ShowTab(p, "mainTabControl", "Filters");
			Gesture.Menu(p, "filtersTree1", "filtersTree1_MouseDown", null, "Add Filter");
			// Takes the filter with the highest id as the one just added, so this depends on Add
			// Filter using the next MaxId.
			Filter f = (Filter)Db(p).tables[FILTER][Db(p).MaxId[FILTER]];
			// The rename goes through the AfterNodeChanged handler, which writes the typed text
			// back to the Filter.
			Gesture.Rename(p, "filtersTree1", "filtersTree_AfterNodeChanged", Filters(p).GetNodeByKey(f.ID.ToString()), name);
			return f;
		}

		/// <summary>
		/// On the source tab of the Filters page, a press on the node of the tree (the last one when
		/// none is given), then a drag of it onto the filter's node in the filters tree: DragOver, and
		/// DragDrop when it is taken.
		/// </summary>
		static DragDropEffects DragIn(Program p, string tab, string tree, Filter target, int index = -1)
		{
			ShowTab(p, "mainTabControl", "Filters");
			ShowTab(p, "categoryTabControl", tab);
			UltraTree source = p.Get<UltraTree>(tree);
			source.SelectedNodes.Clear();
			// The press selects the node, and SelectedNodes is what the DataObject carries. With
			// index -1 the last node is taken, which is the one most recently added to that tree.
			Gesture.Press(p, tree, tree + "_MouseDown", source.Nodes[index < 0 ? source.Nodes.Count - 1 : index], MouseButtons.Left);
			UltraTreeNode node = Filters(p).GetNodeByKey(target.ID.ToString());
			// The point is 4 pixels in from the target node's left edge and halfway down it.
			// DragEventArgs carries screen coordinates, so the point is converted from the tree's
			// client coordinates.
			Point at = Filters(p).PointToScreen(new Point(node.Bounds.X + 4, node.Bounds.Y + node.Bounds.Height / 2));
			// Key state 1 is the left mouse button. Move is the only allowed effect, and the
			// effect starts at None, so it stays None unless DragOver accepts the drop.
			DragEventArgs e = new DragEventArgs(new DataObject(source.SelectedNodes), 1, at.X, at.Y, DragDropEffects.Move, DragDropEffects.None);
			p.Call("filtersTree1_DragOver", Filters(p), e);
			// Drop only when DragOver accepted, as Windows itself does. The returned effect lets a
			// test assert that a drop was refused.
			if (e.Effect == DragDropEffects.Move)
				p.Call("filtersTree1_DragDrop", Filters(p), e);
			Application.DoEvents();
			return e.Effect;
		}

		/// <summary>A filter with a condition from each of the five trees above the filters tree.</summary>
		static Filter FilterOfFive(Program p)
		{
			// Adds one element to each of these trees so the drag below has a last node to take.
			// The status tree is not given one here because its last existing node is dragged.
			p.Call("AddRootCategory", p.Get<UltraTree>("categoryTree1"));
			p.Call("AddRootPriority", p.Get<UltraTree>("priorityTree1"));
			p.Call("AddRootResource", p.Get<UltraTree>("resourceTree1"));
			p.Call("AddContact", p.Get<UltraTree>("allContactsTree"));
			Filter f = NewFilter(p, "Work");
			// Each pair names the tab on the Filters page and the tree on it. Resources and
			// contacts come from resourceTree2 and contactsTree2 there, not from the trees they
			// were added to.
			foreach (string[] source in new[] { new[] { "Category", "categoryTree1" }, new[] { "Priority", "priorityTree1" },
				new[] { "Status", "statusTree1" }, new[] { "Resource", "resourceTree2" }, new[] { "Contact", "contactsTree2" } })
				Assert.Equal(DragDropEffects.Move, DragIn(p, source[0], source[1], f));
			return f;
		}

		static string Shown(TreeNodesCollection nodes)
		{
			// Each text is followed by "; ". For example, one node gives "Work; " and an empty
			// collection gives "".
			string s = "";
			for (int i = 0; i < nodes.Count; i++)
				s += nodes[i].Text + "; ";
			return s;
		}

		/// <summary>Answers the tree's own "Delete ...?" message box with Yes.</summary>
		static void Yes()
		{
			// Matches the button by its text with the & mnemonic marker removed, and clicks it
			// when the box appears.
			Program.Answer<Form>(d =>
			{
				foreach (Control c in d.Controls)
					if (c is Button && c.Text.Replace("&", "") == "Yes")
						((Button)c).PerformClick();
			});
		}

		/// <summary>A right click on a tab of the task tab strip (the tab under the mouse is remembered).</summary>
		static void PressTab(Program p, string key)
		{
			UltraTabControl tabs = p.Get<UltraTabControl>("overviewTaskTabControl");
			// The handler works from mouse coordinates, so this scans the top 40 pixels in 2-pixel
			// steps for a point over the wanted tab. The test fails if no such point is found.
			for (int y = 0; y < 40; y += 2)
				for (int x = 0; x < tabs.Width; x += 2)
					if (tabs.TabFromPoint(new Point(x, y)) == tabs.Tabs[key])
					{
						p.Call("overviewTaskTabControl_MouseDown", tabs, new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
						return;
					}
			Assert.True(false, "no tab " + key);
		}

		static void AddFilterTab(Program p, Filter f)
		{
			// Right-clicks the first tab, then the tool opens ChooseTaskDetailsForm. The queued
			// answer picks the filter by its ID key and accepts.
			PressTab(p, "0");
			Program.Answer<ChooseTaskDetailsForm>(d =>
			{
				d.tree.ActiveNode = d.tree.GetNodeByKey(f.ID.ToString());
				d.AcceptButton.PerformClick();
			});
			p.Tool("Add Filter Tab");
		}

		[Fact]
		public void BuildFilterFromDraggedElementsSetOperatorsRenameAndDelete()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				TaskDatabase db = Db(p);
				// Builds one filter named Work with five conditions, one from each source tree.
				Filter f = FilterOfFive(p);

				Category cat = (Category)db.tables[CATEGORY][1];
				Contact contact = (Contact)db.Contacts[1];
				// The condition texts in the order they were dragged. Status shows Complete, the
				// last node of the status tree.
				string expected = "Category = " + cat.name + "; Priority = " + ((Priority)db.tables[PRIORITY][1]).name +
					"; Status = Complete; Resource = " + ((Resource)db.tables[RESOURCE][1]).name + "; Contact = " + contact.fileAs + "; ";
				Assert.Equal("Work; ", Shown(Filters(p).Nodes));
				Assert.Equal(expected, Shown(Filters(p).Nodes[0].Nodes));
				// f.subID points at the first condition. Its val holds the category's ID.
				Filter byCategory = (Filter)db.tables[FILTER][f.subID];
				Assert.Equal(new object[] { false, Filter.FilterType.Category, cat.ID }, new object[] { byCategory.isFilter, byCategory.type, byCategory.val });

				string key = byCategory.ID.ToString();
				// "includes" changes the text to INCLUDES and "NOT" adds a NOT OF prefix. Greater
				// and Equal then only change op, while applyNOT stays true.
				Gesture.Menu(p, "filtersTree1", "filtersTree1_MouseDown", Filters(p).GetNodeByKey(key), "includes");
				Assert.Equal("Category INCLUDES " + cat.name, Filters(p).GetNodeByKey(key).Text);
				Gesture.Menu(p, "filtersTree1", "filtersTree1_MouseDown", Filters(p).GetNodeByKey(key), "NOT");
				Assert.Equal("NOT OF Category INCLUDES " + cat.name, Filters(p).GetNodeByKey(key).Text);
				Gesture.Menu(p, "filtersTree1", "filtersTree1_MouseDown", Filters(p).GetNodeByKey(key), "Greater");
				Assert.Equal(Filter.FilterOp.GREATER, byCategory.op);
				Gesture.Menu(p, "filtersTree1", "filtersTree1_MouseDown", Filters(p).GetNodeByKey(key), "Equal");
				Assert.Equal(new object[] { Filter.FilterOp.EQUAL, true }, new object[] { byCategory.op, byCategory.applyNOT });

				// Renaming a condition node sets that condition's name.
				Gesture.Rename(p, "filtersTree1", "filtersTree_AfterNodeChanged", Filters(p).GetNodeByKey(key), "office only");
				Assert.Equal("office only", byCategory.name);

				// The Delete key takes a condition, then the filter with all of its conditions.
				Gesture.Press(p, "filtersTree1", "filtersTree1_MouseDown", Filters(p).GetNodeByKey(key), MouseButtons.Left);
				// Queued before the Delete key so the confirmation box is answered Yes.
				Yes();
				Gesture.Key(Filters(p), Keys.Delete);
				// The deleted condition's slot in the table is null, and four conditions remain
				// under Work.
				Assert.Null(db.tables[FILTER][byCategory.ID]);
				Assert.Equal(4, Filters(p).Nodes[0].Nodes.Count);
				Gesture.Press(p, "filtersTree1", "filtersTree1_MouseDown", Filters(p).Nodes[0], MouseButtons.Left);
				Yes();
				Gesture.Key(Filters(p), Keys.Delete);
				// Deleting the filter also takes all its remaining conditions, so the table is
				// empty and filtersTree2 has nothing left to show.
				Assert.Equal(0, db.tables[FILTER].Count);
				Assert.Equal(0, Filters(p).Nodes.Count + p.Get<UltraTree>("filtersTree2").Nodes.Count);
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void FilterTabShowsOnlyPassingTasksAndRemoveKeepsFixedTabs()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				Task report = Gesture.NewTask(p, null, "AddNewTask", "Report");
				Gesture.NewTask(p, report.treenode, "AddNewTask", "Garden");
				p.Call("AddRootCategory", p.Get<UltraTree>("categoryTree1"));
				// The category is set on the Task object directly, so only Report meets Category =
				// that category.
				report.categoryId = 1;
				Filter f = NewFilter(p, "Work");
				DragIn(p, "Category", "categoryTree1", f);
				ShowTab(p, "mainTabControl", "Tasks");
				UltraTabControl tabs = p.Get<UltraTabControl>("overviewTaskTabControl");
				UltraTree tree = p.Get<UltraTree>("taskTree1");

				AddFilterTab(p, f);
				Assert.Equal("Work", tabs.Tabs[f.ID.ToString()].Text);
				ShowTab(p, "overviewTaskTabControl", f.ID.ToString());
				// The filter tab's task tree holds only the task that passes the filter.
				Assert.Equal("Report; ", Shown(tree.Nodes));

				// The Active tab is fixed, so removing it does nothing. Four tabs remain: three
				// fixed tabs and the filter tab.
				PressTab(p, "Active");
				p.Tool("Remove Filter Tab");
				Assert.Equal(4, tabs.Tabs.Count);
				PressTab(p, f.ID.ToString());
				p.Tool("Remove Filter Tab");
				// Removing the filter tab empties FilterTabs and moves the selection to tab "0",
				// which lists every task again.
				Assert.Equal(3, tabs.Tabs.Count);
				Assert.Equal(0, Db(p).FilterTabs.Count);
				Assert.Equal("0", tabs.SelectedTab.Key);
				Assert.Equal("Report; Garden; ", Shown(tree.Nodes));

				// Resource EXCLUDES passes the tasks without that resource.
				p.Call("AddRootResource", p.Get<UltraTree>("resourceTree1"));
				// Resource 1 is given to Report only.
				p.Call("AddResourceToTask", report, 1);
				Filter g = NewFilter(p, "No laptop");
				DragIn(p, "Resource", "resourceTree2", g);
				// g.subID is the key of the dragged resource condition, and "excludes" switches it
				// to EXCLUDES.
				Gesture.Menu(p, "filtersTree1", "filtersTree1_MouseDown", Filters(p).GetNodeByKey(g.subID.ToString()), "excludes");
				ShowTab(p, "mainTabControl", "Tasks");
				AddFilterTab(p, g);
				ShowTab(p, "overviewTaskTabControl", g.ID.ToString());
				Assert.Equal("Garden; ", Shown(tree.Nodes));
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void DeletingAnElementAFilterUsesTakesItOutOfTheFilter()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				// Added before the filter is built, so this new status is the last status node and
				// the one the filter uses.
				p.Call("AddRootStatus", p.Get<UltraTree>("statusTree1"));
				TaskDatabase db = Db(p);
				Status waiting = (Status)db.tables[STATUS][db.MaxId[STATUS]];
				Filter f = FilterOfFive(p);
				Assert.Contains("Status = " + waiting.name, Shown(Filters(p).Nodes[0].Nodes));

				// Each element but the contact is first moved under a new one, which is deleted: the
				// element goes with it.
				foreach (string[] gone in new[] { new[] { "Filters", "Category", "categoryTree1", "Category" }, new[] { "Filters", "Priority", "priorityTree1", "Priority" },
					new[] { "Filters", "Status", "statusTree1", "Status" }, new[] { "Resources", null, "resourceTree1", "Resource" }, new[] { "Contacts", null, "allContactsTree", null } })
				{
					ShowTab(p, "mainTabControl", gone[0]);
					if (gone[1] != null)
						ShowTab(p, "categoryTabControl", gone[1]);
					UltraTree tree = p.Get<UltraTree>(gone[2]);
					if (gone[3] != null)
					{
						// Adds a new element, selects the one the filter uses (now second from
						// last), and drags it onto the new one so it becomes a child of it.
						p.Call("AddRoot" + gone[3], tree);
						tree.Nodes[tree.Nodes.Count - 2].Selected = true;
						Gesture.Drag(p, gone[2], gone[2], tree.Nodes[tree.Nodes.Count - 1], tree.Nodes[0].Bounds.Height / 2);
					}
					// Deletes the new parent, or for contacts the last contact itself.
					// Confirm(true) answers the confirmation box.
					Gesture.Press(p, gone[2], gone[2] + "_MouseDown", tree.Nodes[tree.Nodes.Count - 1], MouseButtons.Left);
					Gesture.Confirm(true);
					Gesture.Key(tree, Keys.Delete);
				}
				// With subID 0 the filter has no conditions left, and only the filter itself stays
				// in the table.
				Assert.Equal(0, f.subID);
				Assert.Equal(1, db.tables[FILTER].Count);
				ShowTab(p, "mainTabControl", "Filters");
				Assert.Equal(0, Filters(p).Nodes[0].Nodes.Count);
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void LoopingDropsAreRefusedAndADeletedFilterTakesItsTabWithIt()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				TaskDatabase db = Db(p);
				Filter a = NewFilter(p, "A");
				Filter b = NewFilter(p, "B");
				// B asks A; then A may not ask B, nor B itself, as that evaluation would never end.
				Assert.Equal(DragDropEffects.Move, DragIn(p, "Filter", "filtersTree2", b, 0));
				Assert.Equal(new object[] { Filter.FilterType.Filter, a.ID }, new object[] { ((Filter)db.tables[FILTER][b.subID]).type, ((Filter)db.tables[FILTER][b.subID]).val });
				// Dropping B onto A would make each filter ask the other, and dropping B onto B
				// would make it ask itself. Both are refused, so A keeps no conditions.
				Assert.Equal(DragDropEffects.None, DragIn(p, "Filter", "filtersTree2", a, 1));
				Assert.Equal(DragDropEffects.None, DragIn(p, "Filter", "filtersTree2", b, 1));
				Assert.Equal(0, a.subID);

				ShowTab(p, "mainTabControl", "Tasks");
				AddFilterTab(p, a);
				ShowTab(p, "overviewTaskTabControl", a.ID.ToString());
				ShowTab(p, "mainTabControl", "Filters");
				// Deleting A also removes its tab from the task tab strip, leaving the three fixed
				// tabs and no FilterTabs.
				Gesture.Press(p, "filtersTree1", "filtersTree1_MouseDown", Filters(p).GetNodeByKey(a.ID.ToString()), MouseButtons.Left);
				Yes();
				Gesture.Key(Filters(p), Keys.Delete);
				UltraTabControl tabs = p.Get<UltraTabControl>("overviewTaskTabControl");
				Assert.Equal(3, tabs.Tabs.Count);
				Assert.Equal(0, db.FilterTabs.Count);

				// Saved and opened again, the file reads back whole.
				string path = Path.Combine(Path.GetTempPath(), "tta-" + Guid.NewGuid().ToString("N") + ".tta");
				// Each file dialog's answer is queued before the tool that opens it.
				Program.AnswerFile(path);
				p.Tool("SaveAs");
				Program.AnswerFile(path);
				p.Tool("Open");
				// Only B comes back as a filter, and no filter tab is restored.
				Assert.Equal("B; ", Shown(Filters(p).Nodes));
				Assert.Equal(3, tabs.Tabs.Count);

				// In read-only mode the Delete key leaves the filters as they are.
				p.Set("okayToRun", false);
				Gesture.Press(p, "filtersTree1", "filtersTree1_MouseDown", Filters(p).Nodes[0], MouseButtons.Left);
				Gesture.Key(Filters(p), Keys.Delete);
				// B and its one condition are both still in the table after Delete is pressed.
				Assert.Equal(2, Db(p).tables[FILTER].Count);
				Gesture.Quit(p);
				File.Delete(path);
			});
		}
	}
}
