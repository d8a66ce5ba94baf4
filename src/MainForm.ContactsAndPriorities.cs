/*
 * Manages the contact and priority records kept in taskdb and keeps the form's trees, detail
 * panels and linked tab controls in step with them. Removing a contact first purges its task and
 * filter references when it is marked in use, then saves contacts, and also tasks and work items
 * if a purge ran. The contact and priority detail panels share one cycle: showing a record loads
 * its fields and disables Accept and Cancel, any edit enables both, and Accept writes the fields
 * back and saves. Priorities and filters are linked trees in taskdb.tables, walked through subID
 * (first child), nextID (next sibling) and parentID, and a lookup that returns null ends a chain.
 * Deleting priorities spans two handlers: the before-delete handler checks use and asks for
 * confirmation, and the after-delete handler removes the records it queued in nodestodelete.
 */
namespace TaskTrackAnalyst {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.Data;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinStatusBar;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinSchedule;
	
	public partial class MainForm : System.Windows.Forms.Form {
		/// <summary>
		/// Recurses depth-first through the child filters before testing this one, so a whole
		/// subtree is purged. Only a condition with isFilter false, of type Contact and whose val
		/// equals the contact's ID, is removed through RemoveFilter.
		/// </summary>
		private void PurgeContactFromFilter(Contact c, Filter f)
		{
			if (f.subID > 0) {
				Filter sub = (Filter)taskdb.tables[FILTER][f.subID];
				while (sub != null) {
					PurgeContactFromFilter(c, sub);
					sub = (Filter)taskdb.tables[FILTER][sub.nextID];
				}
			}
			if (f.isFilter) return;
			if (f.type != Filter.FilterType.Contact) return;
			if (f.val == c.ID) {
				RemoveFilter(f);
			}
		}

		/// <summary>
		/// Walks each root filter, with its subtree, and rebuilds the filter trees once at the end
		/// rather than after every removal.
		/// </summary>
		private void PurgeContactFromAllFilters(Contact c)
		{
			Filter f = (Filter)taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]];
			while (f != null) {
				PurgeContactFromFilter(c, f);
				f = (Filter)taskdb.tables[FILTER][f.nextID];
			}
			PopulateAllFiltersTrees();
		}

		/// <summary>
		/// The purge runs only when inUse is already set, so callers must set it beforehand, as
		/// DeleteAllContacts does. selectedAllContactId is reset to 0 so the detail panel and the
		/// work log no longer point at the removed ID.
		/// </summary>
		private void RemoveContact(Contact c)
		{
			bool used = false;

			if (c.inUse) {
				PurgeContactFromAllTasks(c);
				PurgeContactFromAllFilters(c);
				used = true;
			}

			taskdb.Contacts.Remove(c.ID);
			selectedAllContactId = 0;
			SaveContacts();
			if (used) {
				SaveTasks();
				SaveWorkItems();
			}
		}

		/// <summary>
		/// The keys are copied into an array first because RemoveContact removes entries from
		/// taskdb.Contacts, and enumerating the live key collection while it changes would fail.
		/// Each RemoveContact call saves on its own, so deleting 3 contacts calls SaveContacts,
		/// SaveTasks and SaveWorkItems 3 times each.
		/// </summary>
		private void DeleteAllContacts()
		{
			int count = taskdb.Contacts.Count;
			int[] idlist = new int[count+1];
			int n = 0;

			ICollection keyCol = taskdb.Contacts.Keys;
			foreach (int z in keyCol) idlist[n++] = z;
			
			for (n=0; n<count; ++n) {
				Contact c = (Contact)taskdb.Contacts[idlist[n]];
				// Setting inUse forces the task and filter purge for every contact without testing
				// whether it is referenced.
				c.inUse = true;
				RemoveContact(c);
			}
		}

		private void SetActiveContactTreeNode(UltraTree tree, string key)
		{
			// The key must belong to an existing node in this tree; the node is selected and also
			// made active.
			UltraTreeNode node = tree.GetNodeByKey(key);
			node.Selected = true;
			tree.ActiveNode = node;
		}

		private Contact GetContactFromTreeKey(string strkey)
		{
			// Tree node keys are contact IDs written as decimal strings; a non-numeric key makes
			// Convert.ToInt32 throw FormatException.
			int iKey = Convert.ToInt32(strkey);
			return (Contact)taskdb.Contacts[iKey];
		}

		/// <summary>
		/// An ID with no contact, such as 0 after a removal, clears all twelve fields. Accept and
		/// Cancel are disabled after every Text assignment, so the panel starts with no pending
		/// edit.
		/// </summary>
		private void ShowAllContactGeneralDetails(int id)
		{
			Contact c = (Contact)taskdb.Contacts[id];
			if (c == null) {
				allContactsFullName.Text = "";
				allContactsFileAs.Text = "";
				allContactsJobTitle.Text = "";
				allContactsCompany.Text = "";
				allContactsOfficeNumber.Text = "";
				allContactsHomeNumber.Text = "";
				allContactsMobileNumber.Text = "";
				allContactsFaxNumber.Text = "";
				allContactsEmail.Text = "";
				allContactsOfficeAddress.Text = "";
				allContactsHomeAddress.Text = "";
				allContactsNotes.Text = "";
			}
			else {
				allContactsFullName.Text = c.fullname;
				allContactsFileAs.Text = c.fileAs;
				allContactsJobTitle.Text = c.jobTitle;
				allContactsCompany.Text = c.company;
				allContactsOfficeNumber.Text = c.officeNumber;
				allContactsHomeNumber.Text = c.homeNumber;
				allContactsMobileNumber.Text = c.mobileNumber;
				allContactsFaxNumber.Text = c.faxNumber;
				allContactsEmail.Text = c.email;
				allContactsOfficeAddress.Text = c.officeAddress;
				allContactsHomeAddress.Text = c.homeAddress;
				allContactsNotes.Text = c.notes;
			}
			allContactsCancelButton.Enabled = false;
			allContactsAcceptButton.Enabled = false;
		}

		private void ShowAllContactDetails(int id)
		{
			Contact c = (Contact)taskdb.Contacts[id];

			// The ID is stored before the refresh so that ShowContactWorkLog restricts the log to
			// this contact.
			selectedAllContactId = id;

			ShowAllContactGeneralDetails(id);
			ShowContactWorkLog();
		}

		private void allContactDetailsTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// The ready guard skips the tab events raised while the form is still being set up.
			// The overview and resource tab controls are moved to the same tab so all three views
			// stay in step.
			if (!ready) return;
			if (allContactDetailsTabControl.SelectedTab.Key == "Schedule") {
				overviewWorkTabControl.Tabs["Schedule"].Selected = true;
				resourceDetailsTabControl.Tabs["Schedule"].Selected = true;
			}
			
			ShowContactWorkLog();

			if (allContactDetailsTabControl.SelectedTab.Key == "Todo") {
				PopulateDailyTodoList(todoTree2, todoTabControl2);
				overviewWorkTabControl.Tabs["Todo"].Selected = true;
				resourceDetailsTabControl.Tabs["Todo"].Selected = true;
			}

			if (allContactDetailsTabControl.SelectedTab.Key == "Diary") {
				// For the Diary tab the editor takes the mouse capture and the focus before
				// selectedDay's entry is loaded into it.
				diaryTextEditor2.Capture = true;
				diaryTextEditor2.Select();
				DisplayDiary(diaryTextEditor2, selectedDay);
				overviewWorkTabControl.Tabs["Diary"].Selected = true;
				resourceDetailsTabControl.Tabs["Diary"].Selected = true;
			}
		}

		private void contactsTaskLogTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// Mirrors the chosen period (Day, Week, Month, Future, Past or All) to the overview
			// and resource task-log tabs, then rebuilds the log so the new period applies. Any
			// other key changes no tab but still refreshes the log.
			if (!ready) return;
			if (contactsTaskLogTabControl.SelectedTab.Key == "Day") {
				overviewWorkListTabControl.Tabs["Day"].Selected = true;
				resourcesTaskLogTabControl.Tabs["Day"].Selected = true;
			}
			if (contactsTaskLogTabControl.SelectedTab.Key == "Week") {
				overviewWorkListTabControl.Tabs["Week"].Selected = true;
				resourcesTaskLogTabControl.Tabs["Week"].Selected = true;
			}
			if (contactsTaskLogTabControl.SelectedTab.Key == "Month") {
				overviewWorkListTabControl.Tabs["Month"].Selected = true;
				resourcesTaskLogTabControl.Tabs["Month"].Selected = true;
			}
			if (contactsTaskLogTabControl.SelectedTab.Key == "Future") {
				overviewWorkListTabControl.Tabs["Future"].Selected = true;
				resourcesTaskLogTabControl.Tabs["Future"].Selected = true;
			}
			if (contactsTaskLogTabControl.SelectedTab.Key == "Past") {
				overviewWorkListTabControl.Tabs["Past"].Selected = true;
				resourcesTaskLogTabControl.Tabs["Past"].Selected = true;
			}
			if (contactsTaskLogTabControl.SelectedTab.Key == "All") {
				overviewWorkListTabControl.Tabs["All"].Selected = true;
				resourcesTaskLogTabControl.Tabs["All"].Selected = true;
			}
			ShowContactWorkLog();
		}

		private void contactsDayLogTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// The refresh comes before the mirroring here; ShowContactWorkLog reads
			// contactsDayLogTabControl directly, so this order does not change which period it
			// shows.
			if (!ready) return;
			ShowContactWorkLog();
			if (contactsDayLogTabControl.SelectedTab.Key == "Day") {
				resourcesDayLogTabControl.Tabs["Day"].Selected = true;
				overviewWorkListByDateTabControl.Tabs["Day"].Selected = true;
			}
			if (contactsDayLogTabControl.SelectedTab.Key == "Week") {
				resourcesDayLogTabControl.Tabs["Week"].Selected = true;
				overviewWorkListByDateTabControl.Tabs["Week"].Selected = true;
			}
			if (contactsDayLogTabControl.SelectedTab.Key == "Month") {
				resourcesDayLogTabControl.Tabs["Month"].Selected = true;
				overviewWorkListByDateTabControl.Tabs["Month"].Selected = true;
			}
			if (contactsDayLogTabControl.SelectedTab.Key == "Future") {
				resourcesDayLogTabControl.Tabs["Future"].Selected = true;
				overviewWorkListByDateTabControl.Tabs["Future"].Selected = true;
			}
			if (contactsDayLogTabControl.SelectedTab.Key == "Past") {
				resourcesDayLogTabControl.Tabs["Past"].Selected = true;
				overviewWorkListByDateTabControl.Tabs["Past"].Selected = true;
			}
			if (contactsDayLogTabControl.SelectedTab.Key == "All") {
				resourcesDayLogTabControl.Tabs["All"].Selected = true;
				overviewWorkListByDateTabControl.Tabs["All"].Selected = true;
			}
		}

		/// <summary>
		/// Acts only when the Task Log or Day Log tab is selected; other tabs leave the trees as
		/// they are. The period bounds come from the matching period tab control, and a
		/// selectedAllContactId of 0 lists work for all contacts instead of one.
		/// </summary>
		private void ShowContactWorkLog()
		{
			if (allContactDetailsTabControl.SelectedTab.Key == "Task Log") {
				overviewWorkTabControl.Tabs["List by Task"].Selected = true;
				resourceDetailsTabControl.Tabs["Task Log"].Selected = true;
				contactsTaskLogTree.Nodes.Clear();
				DateTime start, end;

				start = SelectedPeriodBegin(contactsTaskLogTabControl);
				end = SelectedPeriodEnd(contactsTaskLogTabControl);

				// The tree is hidden while it is being filled and shown again afterwards.
				contactsTaskLogTree.Visible = false;
				if (selectedAllContactId > 0)
					PopulateWorkLogTreeByTaskUsingContact(selectedAllContactId, contactsTaskLogTree.Nodes, start, end);
				else PopulateWorkLogTreeByTask(contactsTaskLogTree.Nodes, start, end);
				contactsTaskLogTree.Visible = true;
				// Only the task log tree is scrolled back to its top after a rebuild.
				EnsureTreetopVisible(contactsTaskLogTree);
			}

			if (allContactDetailsTabControl.SelectedTab.Key == "Day Log") {
				overviewWorkTabControl.Tabs["List by Date"].Selected = true;
				resourceDetailsTabControl.Tabs["Day Log"].Selected = true;
				contactsDayLogTree.Nodes.Clear();
				DateTime start, end;

				start = SelectedPeriodBegin(contactsDayLogTabControl);
				end = SelectedPeriodEnd(contactsDayLogTabControl);

				contactsDayLogTree.Visible = false;
				if (selectedAllContactId > 0)
					PopulateWorkLogTreeByDateUsingContact(selectedAllContactId,
						contactsDayLogTree, start, end);
				else PopulateWorkLogTreeByDate(contactsDayLogTree, start, end);
				contactsDayLogTree.Visible = true;
			}
		}

		private void ProcessContactDetailsAcceptButton()
		{
			// With no contact selected, nothing is written.
			if (selectedAllContactId == 0) return;

			Contact c = (Contact)taskdb.Contacts[selectedAllContactId];
			c.fullname = allContactsFullName.Text;
			c.fileAs = allContactsFileAs.Text;
			c.jobTitle = allContactsJobTitle.Text;
			c.company = allContactsCompany.Text;
			c.officeNumber = allContactsOfficeNumber.Text;
			c.mobileNumber = allContactsMobileNumber.Text;
			c.homeNumber = allContactsHomeNumber.Text;
			c.faxNumber = allContactsFaxNumber.Text;
			c.email = allContactsEmail.Text;
			c.officeAddress = allContactsOfficeAddress.Text;
			c.homeAddress = allContactsHomeAddress.Text;
			c.notes = allContactsNotes.Text;
			// The modification time is stamped with local time, after the twelve fields are copied
			// from the form.
			c.lastModTime = DateTime.Now;
			
			allContactsCancelButton.Enabled = false;
			allContactsAcceptButton.Enabled = false;

			// The tree shows contacts by fileAs, so the node label is updated in place; a contact
			// with no node gets no label update.
			if (c.treenode != null) c.treenode.Text = c.fileAs;

			dbChanged = true;
			SaveContacts();
		}

		private void allContactsAcceptButton_Click(object sender, EventArgs e)
		{
			ProcessContactDetailsAcceptButton();
		}

		private void allContactsCancelButton_Click(object sender, EventArgs e)
		{
			// Reloads the stored record over the form, which discards unsaved edits.
			ShowAllContactGeneralDetails(selectedAllContactId);
			allContactsCancelButton.Enabled = false;
			allContactsAcceptButton.Enabled = false;
		}

		private void allContactsReadOnlyCheck_CheckedChanged(object sender, EventArgs e)
		{
			// A checked read-only box disables all twelve edit fields, and unchecking it enables
			// them again.
			bool b = !allContactsReadOnlyCheck.Checked;
			allContactsFullName.Enabled = b;
			allContactsFileAs.Enabled = b;
			allContactsJobTitle.Enabled = b;
			allContactsCompany.Enabled = b;
			allContactsOfficeNumber.Enabled = b;
			allContactsMobileNumber.Enabled = b;
			allContactsHomeNumber.Enabled = b;
			allContactsFaxNumber.Enabled = b;
			allContactsEmail.Enabled = b;
			allContactsHomeAddress.Enabled = b;
			allContactsOfficeAddress.Enabled = b;
			allContactsNotes.Enabled = b;
		}

		private void allContactDetails_TextChanged(object sender, EventArgs e)
		{
			// Any edit marks the panel as having pending changes by enabling Accept and Cancel.
			allContactsCancelButton.Enabled = true;
			allContactsAcceptButton.Enabled = true;
		}

		private void allContactsFullNameButton_Click(object sender, EventArgs e)
		{
			// Treated the same as a text edit: it marks the panel as having pending changes.
			allContactsCancelButton.Enabled = true;
			allContactsAcceptButton.Enabled = true;
		}

		private void allContactsCompanyButton_Click(object sender, EventArgs e)
		{
			allContactsCancelButton.Enabled = true;
			allContactsAcceptButton.Enabled = true;
		}

		private void allContactsOfficeAddressButton_Click(object sender, EventArgs e)
		{
			allContactsCancelButton.Enabled = true;
			allContactsAcceptButton.Enabled = true;
		}

		private void allContactsHomeAddressButton_Click(object sender, EventArgs e)
		{
			allContactsCancelButton.Enabled = true;
			allContactsAcceptButton.Enabled = true;
		}

		private void priorityTree_AfterNodeChanged(object sender, NodeEventArgs e)
		{
			// The rebuild clears and recreates every node, so e.TreeNode is no longer in the tree;
			// the new node is found again by the same key and reselected.
			donotselect = false;
			Priority p = GetPriorityFromTreeKey(e.TreeNode.Key);
			p.name = e.TreeNode.Text;
			PopulateAllPriorityTrees();
			UltraTreeNode node = priorityTree1.GetNodeByKey(e.TreeNode.Key);
			node.Selected = true;
			SavePriority();
		}

		private Priority GetPriorityFromTreeKey(string strkey)
		{
			// Priority node keys are priority IDs as decimal strings, written by
			// PopulatePriorityTree.
			int iKey = Convert.ToInt32(strkey);
			return (Priority)taskdb.tables[PRIORITY][iKey];
		}

		/// <summary>
		/// Adds a node for each priority in the sibling chain that starts at id and recurses into
		/// each child chain. In debug mode the label is prefixed with the ID, so ID 7 named "High"
		/// shows "7: High". Each priority keeps its node in treenode so Accept can update the label
		/// without a rebuild.
		/// </summary>
		private void PopulatePriorityTree(TreeNodesCollection Nodes, int id)
		{
			Nodes.Clear();
			UltraTreeNode node;
			string s;
			Priority p = (Priority)taskdb.tables[PRIORITY][id];
			while (p != null) {
				if (debug) s = p.ID.ToString() + ": " + p.name;
				else s = p.name;
				node = Nodes.Add(p.ID.ToString(), s);
				if (p.showImage) node.LeftImages.Add(p.imageIndex);
				node.Expanded = p.expanded;
				node.Tag = p;
				p.treenode = node;
				if (p.subID > 0) PopulatePriorityTree(node.Nodes, p.subID);
				p = (Priority)taskdb.tables[PRIORITY][p.nextID];
			}
		}

		private void PopulateAllPriorityTrees()
		{
			PopulatePriorityTree(priorityTree1.Nodes, taskdb.FirstRoot[PRIORITY]);
		}

		/// <summary>
		/// Adds a priority right after the keyed one, then opens its name for editing.
		/// </summary>
		private void AddPriority(UltraTree tree, string key)
		{
			if (!okayToRun) return;
			Priority p = new Priority();
			p.name = "New Priority";
			AddTreeNode(p, GetPriorityFromTreeKey(key), null);

			// The tree is rebuilt before EditNewTreeNode so that a node keyed by the new
			// priority's ID exists to be edited.
			PopulateAllPriorityTrees();
			SavePriority();
			EditNewTreeNode(tree, p.ID);
		}

		/// <summary>
		/// Adds a priority as the last child of the keyed one, then opens its name for editing.
		/// </summary>
		private void AddSubPriority(UltraTree tree, string key)
		{
			if (!okayToRun) return;
			Priority p = new Priority();
			p.name = "New Priority";
			AddTreeNode(p, null, GetPriorityFromTreeKey(key));

			PopulateAllPriorityTrees();
			SavePriority();
			EditNewTreeNode(tree, p.ID);
		}

		/// <summary>
		/// Adds a priority at the end of the root list, then opens its name for editing.
		/// </summary>
		private void AddRootPriority(UltraTree tree)
		{
			if (!okayToRun) return;
			Priority p = new Priority();
			p.name = "New Priority";
			AddTreeNode(p, null, null);

			PopulateAllPriorityTrees();
			SavePriority();
			EditNewTreeNode(tree, p.ID);
		}

		private void priorityTree1_MouseDown(object sender, MouseEventArgs e)
		{
			// A click on a node selects it and enables the details panel and Add Sub-Priority. A
			// click on empty space resets selectedPriorityId to 0, clears the selection and
			// disables both; selectedTree is set in either case.
			UltraTreeNode node = priorityTree1.GetNodeFromPoint(new Point(e.X, e.Y));
			selectedTree = priorityTree1;
			if (node != null) {
				Priority f = GetPriorityFromTreeKey(node.Key);
				node.Selected = true;
				priorityDetailsPanel.Enabled = true;
				ultraToolbarsManager1.Tools["Add Sub-Priority"].SharedProps.Enabled = true;
			}
			else {
				selectedPriorityId = 0;
				priorityDetailsPanel.Enabled = false;
				priorityTree1.SelectedNodes.Clear();
				ultraToolbarsManager1.Tools["Add Sub-Priority"].SharedProps.Enabled = false;
			}
		}

		/// <summary>
		/// A priority counts as used when any descendant is used, when any task at any depth has
		/// its ID as priorityId, or when any filter condition names it. Each descendant repeats the
		/// full task scan, so a priority with 3 sub-priorities may scan the tasks 4 times.
		/// </summary>
		private bool PriorityInUse(Priority p)
		{
			Priority sub;

			if (p.subID > 0) {
				sub = (Priority)taskdb.tables[PRIORITY][p.subID];
				while (sub != null) {
					if (PriorityInUse(sub)) return true;
					sub = (Priority)taskdb.tables[PRIORITY][sub.nextID];
				}
			}

			// Pre-order walk without recursion: go to the first child, else to the next sibling,
			// else climb the parents until one has a next sibling. For root A with one child B and
			// a sibling C, the order is A, B, then up to A and across to C.
			Task t = (Task)taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
			while (t != null) {
				if (t.priorityId == p.ID)
					return true;
				if (t.subID > 0)
					t = (Task)taskdb.tables[TASK][t.subID];
				else if (t.nextID > 0)
					t = (Task)taskdb.tables[TASK][t.nextID];
				else if (t.parentID > 0) {
					// Climbs until an ancestor with a next sibling is found; reaching a root with
					// none ends the walk.
					while (t.parentID > 0) {
						t = (Task)taskdb.tables[TASK][t.parentID];
						if (t.nextID > 0) break;
					}
					if (t.nextID > 0) t = (Task)taskdb.tables[TASK][t.nextID];
					else t = null;
				}
				else
					t = null;
			}

			if (PriorityUsedInFilters(p)) return true;
			return false;
		}

		/// <summary>
		/// Same shape as the contact purge: child filters are checked first, then a Priority
		/// condition matches only when its val equals the priority's ID.
		/// </summary>
		private bool PriorityUsedInFilter(Priority c, Filter f)
		{
			Filter sub;
			if (f.subID > 0) {
				sub = (Filter)taskdb.tables[FILTER][f.subID];
				while (sub != null) {
					if (PriorityUsedInFilter(c, sub)) return true;
					sub = (Filter)taskdb.tables[FILTER][sub.nextID];
				}
			}
			if (f.isFilter) return false;
			if (f.type != Filter.FilterType.Priority) return false;
			if (f.val == c.ID) return true;
			return false;
		}

		private bool PriorityUsedInFilters(Priority c)
		{
			Filter f = (Filter)taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]];
			while (f != null) {
				if (PriorityUsedInFilter(c, f)) return true;
				f = (Filter)taskdb.tables[FILTER][f.nextID];
			}
			return false;
		}

		private void priorityTree1_BeforeDelete(object sender, BeforeNodesDeletedEventArgs e)
		{
			// Cancel is set first so every early exit blocks the delete; only the branches that
			// fill nodestodelete allow it.
			e.Cancel = true;
			
			if (!okayToRun) return;

			string key = e.Nodes[0].Key;
			Priority p = (Priority)taskdb.tables[PRIORITY][Convert.ToInt32(key)];
			// Each selected priority in use is marked for the purge, and one of them decides the
			// confirmation.
			foreach (UltraTreeNode node in e.Nodes) {
				Priority s = (Priority)taskdb.tables[PRIORITY][Convert.ToInt32(node.Key)];
				s.inUse = PriorityInUse(s);
				if (s.inUse) p = s;
			}
			// p is the first node's priority unless a selected one is in use. Selecting unused X
			// and used Y leaves p as Y and shows the dialog; with none in use the delete goes
			// ahead without a prompt.
			if (p != null) {
				if (PriorityInUse(p)) {
					p.inUse = true;
					ConfirmDialog dlg = new ConfirmDialog();
					dlg.checkBox1.Visible = false;
					dlg.label1.Text = "Selected priority and/or its sub-priorities is in use by some tasks or filters";
					dlg.label2.Text = "Do you want to continue?";
					if (dlg.ShowDialog() == DialogResult.OK) {
						nodestodelete = e.Nodes; e.Cancel = false;
					}
				}
				else {
					p.inUse = false;
					nodestodelete = e.Nodes; e.Cancel = false;
				}
			}
			// Turns off the tree's own delete prompt, since the decision has already been made
			// here.
			e.DisplayPromptMsg = false;
		}

		private void priorityTree1_AfterDelete(object sender, EventArgs e)
		{
			// Relies on nodestodelete being set by the before-delete handler for this same delete.
			foreach (UltraTreeNode node in nodestodelete) {
				string key = node.Key;
				Priority p = (Priority)taskdb.tables[PRIORITY][Convert.ToInt32(key)];
				// A sub-priority selected with its parent has already gone with it.
				if (p != null)
					RemovePriority(p);
			}
			PopulateAllPriorityTrees();
		}

		private void ShowPriorityDetails(int pid)
		{
			Priority p = (Priority)taskdb.tables[PRIORITY][pid];
			// An unknown ID, such as 0, leaves the panel as it is.
			if (p == null) return;
			priorityName.Text = p.name;
			priorityShowImageCheckbox.Checked = p.showImage;
			if (p.showImage) {
				priorityImagePreview.Visible = true;
				priorityImagePreview.Appearance.Image = p.imageIndex;
				// The image index is kept as a string key, for example 3 becomes "3", which Accept
				// parses back.
				priorityImagePreview.Appearance.Key = p.imageIndex.ToString();
			}
			else {
				priorityImagePreview.Visible = false;
				// Hidden, the preview still holds this priority's own image, not one picked for
				// another priority.
				priorityImagePreview.Appearance.Image = p.imageIndex;
				priorityImagePreview.Appearance.Key = p.imageIndex.ToString();
			}
			priorityImagePanel.Enabled = true;
			priorityCancelButton.Enabled = false;
			priorityAcceptButton.Enabled = false;
		}

		private void priorityTree1_BeforeSelect(object sender, BeforeSelectEventArgs e)
		{
			// An enabled Accept button means pending edits, which are handled before the selection
			// moves and while selectedPriorityId still names the edited priority. OK saves; a
			// ticked box makes that choice permanent, so OK with the tick always saves and Cancel
			// with the tick never saves, neither asking again. With both flags false the edits are
			// dropped when the next record loads.
			if (priorityAcceptButton.Enabled) {
				if (promptAutoSavePriority) {
					ConfirmDialog dlg = new ConfirmDialog();
					dlg.label1.Text = "Priority details have changed.";
					dlg.label2.Text = "Do you want to save the changes?";
					dlg.checkBox1.Checked = false;
					if (dlg.ShowDialog() == DialogResult.OK) {
						if (dlg.checkBox1.Checked) {
							promptAutoSavePriority = false;
							autoSavePriority = true;
						}
						ProcessPriorityDetailsAcceptButton();
					}
					else {
						if (dlg.checkBox1.Checked) {
							promptAutoSavePriority = false;
							autoSavePriority = false;
						}
					}
				}
				else if (autoSavePriority) {
					ProcessPriorityDetailsAcceptButton();
				}
			}
		}

		private void priorityTree1_AfterSelect(object sender, SelectEventArgs e)
		{
			// Only the first newly selected node is used. selectedPriorityId is set after the
			// details are shown, and the panel stays disabled unless okayToRun.
			if (e.NewSelections.Count > 0) {
				UltraTreeNode node = e.NewSelections[0];
				priorityTree1.ActiveNode = node;
				Priority p = GetPriorityFromTreeKey(node.Key);
				ShowPriorityDetails(p.ID);
				ultraStatusBar1.Panels["Details"].Text = "Priority: " + p.name;
				priorityDetailsPanel.Enabled = okayToRun;
				selectedPriorityId = p.ID;
			}
		}

		private int GetImagelistIndex(Image img)
		{
			return 0;
		}

		private void ProcessPriorityDetailsAcceptButton()
		{
			Priority p = (Priority)taskdb.tables[PRIORITY][selectedPriorityId];
			// With no priority at selectedPriorityId, nothing is written.
			if (p == null) return;
			p.name = priorityName.Text;
			p.showImage = priorityShowImageCheckbox.Checked;
			if (p.showImage) {
				// An empty preview key keeps the previous index; turning showImage off resets the
				// index to 0.
				if (priorityImagePreview.Appearance.Key.Length > 0)
					p.imageIndex = Convert.ToInt32(priorityImagePreview.Appearance.Key);
			}
			else p.imageIndex = 0;

			// Updates the existing node through the treenode reference set by PopulatePriorityTree
			// instead of rebuilding the tree.
			UltraTreeNode node = p.treenode;
			node.Text = p.name;
			node.LeftImages.Clear();
			if (p.showImage) node.LeftImages.Add(p.imageIndex);

			priorityCancelButton.Enabled = false;
			priorityAcceptButton.Enabled = false;

			filtersChanged = true;

			SavePriority();
		}

		private void priorityAcceptButton_Click(object sender, EventArgs e)
		{
			ProcessPriorityDetailsAcceptButton();
		}

		private void priorityCancelButton_Click(object sender, EventArgs e)
		{
			// Reloads the stored priority over the form, which discards unsaved edits.
			ShowPriorityDetails(selectedPriorityId);
			priorityCancelButton.Enabled = false;
			priorityAcceptButton.Enabled = false;
		}

	}
}
