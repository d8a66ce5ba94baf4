/*
 * Drives the Resources and Contacts pages of a started Program through simulated menus, clicks,
 * drags and key presses, then checks both the trees on screen and the records in TaskDatabase.
 * AddResource and NewContact create a record through a tree's context menu and rename its node in
 * place. Tab switches pages and pumps messages so a page has refreshed before anything is
 * asserted. Shown flattens the top two tree levels into one string, which lets a single assertion
 * check both membership and order. Each test runs in Program.Run on a fresh user and ends with
 * Gesture.Quit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	/// <summary>The Resources and Contacts pages.</summary>
	public class ResourceContactTests
	{
		/// <summary>
		/// Opens the context menu on node on (null means the empty area of the tree) and picks
		/// tool, then renames the node that became active. It returns the node found again by key
		/// rather than the renamed object; the tests likewise re-fetch nodes by key before each
		/// use.
		/// </summary>
		static UltraTreeNode AddResource(Program p, UltraTreeNode on, string tool, string name)
		{
			UltraTree tree = p.Get<UltraTree>("resourceTree1");
			Gesture.Menu(p, "resourceTree1", "resourceTree1_MouseDown", on, tool);
			// The menu tool leaves the new resource's node active, and that is the only way the
			// new node is found here.
			UltraTreeNode node = tree.ActiveNode;
			Gesture.Rename(p, "resourceTree1", "resourceTree_AfterNodeChanged", node, name);
			return tree.GetNodeByKey(node.Key);
		}

		/// <summary>
		/// DoEvents lets pending messages run, so the handlers that fill the newly selected page
		/// have finished before the caller asserts.
		/// </summary>
		static void Tab(Program p, string control, string key)
		{
			p.Get<UltraTabControl>(control).Tabs[key].Selected = true;
			Application.DoEvents();
		}

		/// <summary>
		/// Lists root nodes in order, each followed straight away by its direct children, separated
		/// by single spaces; deeper levels are ignored. Roots A and B, with C under A, give "A C
		/// B". An empty tree gives "".
		/// </summary>
		static string Shown(UltraTree tree)
		{
			string s = "";
			for (int i = 0; i < tree.Nodes.Count; i++)
			{
				s += tree.Nodes[i].Text + " ";
				for (int j = 0; j < tree.Nodes[i].Nodes.Count; j++)
					s += tree.Nodes[i].Nodes[j].Text + " ";
			}
			return s.Trim();
		}

		[Fact]
		public void ResourceAddSubRenameDragHighlightAndTabs()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				Tab(p, "mainTabControl", "Resources");
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				UltraTree tree = p.Get<UltraTree>("resourceTree1");
				UltraTreeNode rob = AddResource(p, null, "Add Resource", "Rob");
				UltraTreeNode van = AddResource(p, rob, "Add Sub-Resource", "Van");
				// Add Resource from the menu of an existing node still makes a new root, not a
				// child, as the expected "Rob Van Kim" shows.
				UltraTreeNode kim = AddResource(p, tree.GetNodeByKey(rob.Key), "Add Resource", "Kim");
				// A resource node's key is its record id, so it indexes the RESOURCE table
				// directly; the table number is read from the program.
				Resource rVan = (Resource)db.tables[p.Get<int>("RESOURCE")][Convert.ToInt32(van.Key)];
				Assert.Equal("Van", rVan.name);
				Assert.Equal("Rob Van Kim", Shown(tree));

				// The drag moves the selected nodes, so the node being moved is selected first.
				tree.GetNodeByKey(van.Key).Selected = true;
				// Dropping at half the target's height lands on the node itself, so the moved node
				// becomes its child, not its sibling.
				Gesture.Drag(p, "resourceTree1", "resourceTree1", tree.GetNodeByKey(kim.Key), tree.GetNodeByKey(kim.Key).Bounds.Height / 2);
				Assert.Equal(Convert.ToInt32(kim.Key), rVan.parentID);
				Assert.Equal("Rob Kim Van", Shown(tree));

				// The highlight shows at once; the Highlighted tab keeps Kim and what is under Kim.
				Gesture.Menu(p, "resourceTree1", "resourceTree1_MouseDown", tree.GetNodeByKey(kim.Key), "Toggle Highlighting This Resource");
				// The yellow back color is set on the node's own override, straight after the menu
				// tool runs.
				Assert.Equal(Color.Yellow, tree.GetNodeByKey(kim.Key).Override.NodeAppearance.BackColor);
				Tab(p, "resourcesTabControl", "Highlighted");
				Assert.Equal("Kim Van", Shown(tree));

				// Rob becomes active with a task assigned to him that is worked on today.
				Task t = Gesture.NewTask(p, null, "AddNewTask", "Report");
				// The assignment is written to the record directly, before the work period is
				// started.
				t.assignToId = Convert.ToInt32(rob.Key);
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", t.treenode, "Start a new work period");
				Tab(p, "mainTabControl", "Resources");
				Tab(p, "resourcesTabControl", "Active");
				Assert.Equal("Rob", Shown(tree));
				// The All tab lists every resource again, in the order the drag left.
				Tab(p, "resourcesTabControl", "All");
				Assert.Equal("Rob Kim Van", Shown(tree));
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void ResourceShowsItsTasksAndWorkThenDeleteInUse()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				// Each task is created under the previous one's node, which gives a chain; Other
				// is never linked to a resource and must stay out of the log.
				Task assigned = Gesture.NewTask(p, null, "AddNewTask", "Assigned");
				Task listed = Gesture.NewTask(p, assigned.treenode, "AddNewTask", "Listed");
				Task worked = Gesture.NewTask(p, listed.treenode, "AddNewTask", "Worked");
				Gesture.NewTask(p, worked.treenode, "AddNewTask", "Other");
				Tab(p, "mainTabControl", "Resources");
				UltraTree tree = p.Get<UltraTree>("resourceTree1");
				UltraTreeNode rob = AddResource(p, null, "Add Resource", "Rob");
				UltraTreeNode van = AddResource(p, rob, "Add Sub-Resource", "Van");
				int robId = Convert.ToInt32(rob.Key), vanId = Convert.ToInt32(van.Key);
				Resource rRob = (Resource)db.tables[p.Get<int>("RESOURCE")][robId];
				Resource rVan = (Resource)db.tables[p.Get<int>("RESOURCE")][vanId];
				// Each linked task gets a work period. The work item of the third task is needed
				// for the lookup through firstWorkItemId.
				foreach (Task t in new[] { assigned, listed, worked })
					Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", t.treenode, "Start a new work period");
				// Three separate links are made: a direct assignment, an entry in a task's
				// resource list, and a resource attached to a work item. The deletion below must
				// clear all three.
				assigned.assignToId = robId;
				p.Call("AddResourceToTask", listed, vanId);
				WorkItem w = (WorkItem)db.WorkItems[worked.firstWorkItemId];
				p.Call("AddResourceToWorkItem", rRob, w);

				// Rob's task log lists the tasks that use him, and their work.
				Tab(p, "mainTabControl", "Resources");
				Tab(p, "resourceDetailsTabControl", "Task Log");
				Tab(p, "resourcesTaskLogTabControl", "All");
				// A left press on the resource's node selects it, fills the Task Log tree and sets
				// the status bar's Details panel.
				Gesture.Press(p, "resourceTree1", "resourceTree1_MouseDown", tree.GetNodeByKey(rob.Key), MouseButtons.Left);
				UltraTree log = p.Get<UltraTree>("resourcesTaskLogTree");
				string shown = Shown(log);
				Assert.Contains("Assigned", shown);
				Assert.Contains("Worked", shown);
				Assert.DoesNotContain("Other", shown);
				Assert.Equal("Resource: Rob", p.Get<Infragistics.Win.UltraWinStatusBar.UltraStatusBar>("ultraStatusBar1").Panels["Details"].Text);

				// Deleting Rob, with Van under him, asks; then no task or work period refers to them.
				// Kim, unused, is selected first: Rob in use still decides. Van, selected after Rob,
				// goes with him.
				UltraTreeNode kim = AddResource(p, null, "Add Resource", "Kim");
				// The order of selection is part of the test: an unused resource first, then one
				// in use, then its sub-resource.
				Gesture.Select(tree, tree.GetNodeByKey(kim.Key), tree.GetNodeByKey(rob.Key), tree.GetNodeByKey(van.Key));
				// The answer is armed before the key press, so the prompt that the delete raises
				// is answered Yes.
				Gesture.Confirm(true);
				Gesture.Key(tree, Keys.Delete);
				// All three links read 0 afterwards. An empty RESOURCE table and an empty tree
				// show that the unused resource was deleted as well.
				Assert.Equal(0, assigned.assignToId);
				Assert.Equal(0, listed.firstResourceListId);
				Assert.Equal(0, w.firstResourceListId);
				Assert.Equal(0, db.tables[p.Get<int>("RESOURCE")].Count);
				Assert.Equal(0, tree.Nodes.Count);
				Gesture.Quit(p);
			});
		}

		/// <summary>
		/// Adds a contact from the empty-area menu of the Contacts tree. The new contact is taken
		/// to be the one with the highest id, and both the node key and the Contacts lookup rely on
		/// that.
		/// </summary>
		static Contact NewContact(Program p, string name)
		{
			Tab(p, "mainTabControl", "Contacts");
			UltraTree tree = p.Get<UltraTree>("allContactsTree");
			Gesture.Menu(p, "allContactsTree", "allContactsTree_MouseDown", null, "Add Contact");
			TaskDatabase db = p.Get<TaskDatabase>("taskdb");
			Gesture.Rename(p, "allContactsTree", "allContactsTree_AfterNodeChanged", tree.GetNodeByKey(db.MaxContactId.ToString()), name);
			return (Contact)db.Contacts[db.MaxContactId];
		}

		[Fact]
		public void ContactAddRenameAndEditDetailsWithAcceptCancelReadOnly()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				Contact c = NewContact(p, "Smith, Ann");
				// Renaming the node writes the file-as name, not the full name.
				Assert.Equal("Smith, Ann", c.fileAs);
				UltraTree tree = p.Get<UltraTree>("allContactsTree");
				Gesture.Press(p, "allContactsTree", "allContactsTree_MouseDown", tree.GetNodeByKey(c.ID.ToString()), MouseButtons.Left);
				Assert.Equal("Smith, Ann", p.Get<Control>("allContactsFileAs").Text);

				string[] fields = { "FullName", "FileAs", "JobTitle", "Company", "OfficeNumber", "MobileNumber", "HomeNumber",
					"FaxNumber", "Email", "OfficeAddress", "HomeAddress", "Notes" };
				// Each edit box is named "allContacts" plus the field name. Each one gets a
				// distinct value, so a field copied into the wrong member would show up after
				// Accept.
				foreach (string f in fields)
					p.Get<Control>("allContacts" + f).Text = f + "!";
				p.Get<Button>("allContactsAcceptButton").PerformClick();
				Assert.Equal(new[] { "FullName!", "FileAs!", "JobTitle!", "Company!", "OfficeNumber!", "MobileNumber!", "HomeNumber!",
					"FaxNumber!", "Email!", "OfficeAddress!", "HomeAddress!", "Notes!" },
					new[] { c.fullname, c.fileAs, c.jobTitle, c.company, c.officeNumber, c.mobileNumber, c.homeNumber,
					c.faxNumber, c.email, c.officeAddress, c.homeAddress, c.notes });
				// The tree node shows the file-as value, so Accept renames the node as well.
				Assert.Equal("FileAs!", tree.GetNodeByKey(c.ID.ToString()).Text);

				p.Get<Control>("allContactsCompany").Text = "Other";
				// Cancel reloads the box from the record, which still holds the accepted value, so
				// the unaccepted edit is lost.
				p.Get<Button>("allContactsCancelButton").PerformClick();
				Assert.Equal("Company!", p.Get<Control>("allContactsCompany").Text);
				Assert.Equal("Company!", c.company);

				// Ticking read-only disables every edit box in the list; clearing the tick enables
				// them again.
				p.Get<CheckBox>("allContactsReadOnlyCheck").Checked = true;
				foreach (string f in fields)
					Assert.False(p.Get<Control>("allContacts" + f).Enabled, f);
				p.Get<CheckBox>("allContactsReadOnlyCheck").Checked = false;
				Assert.True(p.Get<Control>("allContactsNotes").Enabled);
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void ContactHighlightTabsDeleteInUseAndDeleteAll()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				Contact ann = NewContact(p, "Ann");
				Contact bob = NewContact(p, "Bob");
				Contact cy = NewContact(p, "Cy");
				UltraTree tree = p.Get<UltraTree>("allContactsTree");

				Gesture.Menu(p, "allContactsTree", "allContactsTree_MouseDown", tree.GetNodeByKey(bob.ID.ToString()), "Toggle Highlighting This Contact");
				Assert.True(bob.highlighted);
				// Highlighting sets both the contact's flag and its node's yellow back color.
				Assert.Equal(Color.Yellow, tree.GetNodeByKey(bob.ID.ToString()).Override.NodeAppearance.BackColor);
				Tab(p, "contactsTabControl", "Highlighted");
				Assert.Equal("Bob", Shown(tree));

				// With no contact selected, the tool changes nothing.
				Gesture.Press(p, "allContactsTree", "allContactsTree_MouseDown", null, MouseButtons.Left);
				p.Tool("Toggle Highlighting This Contact");
				Assert.True(bob.highlighted);

				// Ann works on a task today: she is active. Deleting her asks, then the task and its
				// work period no longer list her.
				Task t = Gesture.NewTask(p, null, "AddNewTask", "Report");
				// The contact is linked both to the task's contact list and to the task's work
				// item, which puts her on the Active tab.
				p.Call("AddContactToTask", t, ann.ID);
				Gesture.Menu(p, "taskTree1", "taskTree1_MouseDown", t.treenode, "Start a new work period");
				WorkItem w = (WorkItem)p.Get<TaskDatabase>("taskdb").WorkItems[t.firstWorkItemId];
				p.Call("AddContactToWorkItem", ann, w);
				Tab(p, "mainTabControl", "Contacts");
				Tab(p, "contactsTabControl", "Active");
				Assert.Equal("Ann", Shown(tree));
				Tab(p, "contactsTabControl", "All");
				Assert.Equal("Ann Bob Cy", Shown(tree));

				// Dee, unused, is selected first: Ann in use still decides.
				Contact dee = NewContact(p, "Dee");
				// The press makes the contact in use the active node; Select then selects the
				// unused contact first.
				Gesture.Press(p, "allContactsTree", "allContactsTree_MouseDown", tree.GetNodeByKey(ann.ID.ToString()), MouseButtons.Left);
				Gesture.Select(tree, tree.GetNodeByKey(dee.ID.ToString()), tree.GetNodeByKey(ann.ID.ToString()));
				Gesture.Confirm(true);
				Gesture.Key(tree, Keys.Delete);
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				// The deleted id's slot in Contacts reads back as null.
				Assert.Null(db.Contacts[ann.ID]);
				Assert.Equal(0, t.firstContactListId);
				Assert.Equal(0, w.firstContactListId);
				// The unused contact went too: only the two untouched contacts remain.
				Assert.Equal("Bob Cy", Shown(tree));

				// With the menu opened on the empty area, Delete All Contacts empties both the
				// database collection and the tree.
				Gesture.Menu(p, "allContactsTree", "allContactsTree_MouseDown", null, "Delete All Contacts");
				Assert.Equal(0, db.Contacts.Count);
				Assert.Equal(0, tree.Nodes.Count);
				Gesture.Quit(p);
			});
		}
	}
}
