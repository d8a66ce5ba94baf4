/*
 * Supplies the main form's period boundaries, the id-linked editing of taskdb tree tables, and the
 * contact tree's populate, select, edit and delete handlers. Period helpers work from selectedDay
 * or DateTime.Now, with weeks starting on Monday. The selected-day, week and month ends are the
 * last millisecond of the period, while the day, week and month ranges built from DateTime.Now end
 * on the next period's first instant. Tree records are linked by id through parentID, subID (first
 * child), prevID and nextID, with 0 meaning none and FirstRoot/LastRoot kept per table;
 * drag-and-drop moves detach a record and then re-attach it. Contacts live in taskdb.Contacts
 * keyed by id and appear in allContactsTree with the id string as node key, which the handlers use
 * to map nodes back, and deletion runs through BeforeDelete (check use, confirm, remember nodes)
 * and then AfterDelete (remove and save).
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds the print heading for the period shown by tab control c by switching on its
        /// selected tab key; a key outside the six listed leaves the empty string. The Week case
        /// shows Monday through Sunday dates taken from the week helpers below.
        /// </summary>
        string PrintWorkLogTitle(UltraTabControl c)
		{
			string s = "";
			
			if (c.SelectedTab.Key == "Day")
			{
				s = selectedDay.Date.ToLongDateString();
			}
			if (c.SelectedTab.Key == "Week")
			{
				s = "Week of " + SelectedWeekBegin().ToLongDateString() + " - " +
					SelectedWeekEnd().ToLongDateString();
			}
			if (c.SelectedTab.Key == "Month")
			{
				s = MonthNameOf(selectedDay) + ", " + selectedDay.Year;
			}
			if (c.SelectedTab.Key == "Future")
			{
                s = "Future of " + selectedDay.ToLongDateString() + ", " + selectedDay.ToLongTimeString();
			}
            if (c.SelectedTab.Key == "Past")
            {
                s = "Past of " + selectedDay.ToLongDateString() + ", " + selectedDay.ToLongTimeString();
            }
			if (c.SelectedTab.Key == "All")
			{
				s = "All";
			}
			return s;
		}

		// Code that implements methods to find filter tab based on its filterId given
		// No support for nested filter tabs.
		FilterTab FindFilterTabWithFilterId(int id)
		{
			// Linear scan over every FilterTab in taskdb.FilterTabs; the first one whose filterId
			// matches is returned, and null when none does, so enumeration order decides the
			// result if two share an id.
			ICollection keys = taskdb.FilterTabs.Keys;
			foreach(int key in keys)
			{
				FilterTab ft = (FilterTab) taskdb.FilterTabs[key];
				if (ft.filterId == id)
					return ft;
			}
			return null;
		}

		DateTime SelectedDayBegin()
		{
			return selectedDay.Date;
		}

		DateTime SelectedDayEnd()
		{
			// Midnight of selectedDay minus 1 ms, then plus a day, gives the last millisecond of
			// that day, e.g. 5 May 00:00 → 4 May 23:59:59.999 → 5 May 23:59:59.999, so this end is
			// inclusive.
			TimeSpan ts = new TimeSpan(0, 0, 0, 0, 1);
			DateTime r = selectedDay.Date.Subtract(ts);
			return r.AddDays(1);
		}

		DateTime SelectedWeekBegin()
		{
			// Weeks run Monday to Sunday: DayOfWeek numbers Sunday as 0, so it is moved to 7 and
			// the date goes back dayofweek-1 days. Wednesday (3) steps back 2 days; Sunday (7)
			// steps back 6 to the Monday before.
			int dayofweek = (int) selectedDay.DayOfWeek;
			if (dayofweek == 0) // Sunday
				dayofweek = 7;
			TimeSpan ts = new TimeSpan(dayofweek-1, 0, 0, 0, 0);
			DateTime r = selectedDay.Date.Subtract(ts);
			return r;
		}

		DateTime SelectedWeekEnd()
		{
			// Monday midnight minus 1 ms plus 7 days lands on Sunday 23:59:59.999 of the same
			// week.
			DateTime sday = SelectedWeekBegin();
			TimeSpan ts = new TimeSpan(0, 0, 0, 0, 1);
			DateTime r = sday.Subtract(ts);
			return r.AddDays(7);
		}

		DateTime SelectedMonthBegin()
		{
			// Stepping back Day-1 whole days from midnight reaches the 1st: the 17th steps back 16
			// days.
			int day = selectedDay.Day - 1;
			TimeSpan ts = new TimeSpan(day, 0, 0, 0, 0);
			DateTime r = selectedDay.Date.Subtract(ts);
			return r;
		}
 
		// Last millisceond of the month
		DateTime SelectedMonthEnd()
		{
			DateTime sdaym = SelectedMonthBegin();
			// AddMonths on the 1st absorbs month lengths before 1 ms is taken off, e.g. 1 Feb → 1
			// Mar → last millisecond of 28 or 29 Feb.
			DateTime nm = sdaym.AddMonths(1);
			TimeSpan ts = new TimeSpan(0, 0, 0, 0, 1);
			DateTime r = nm.Subtract(ts);
			return r;
		}

		DateTime TodayBegin()
		{
			return DateTime.Now.Date;
		}

		DateTime TodayEnd()
		{
			// Unlike SelectedDayEnd, this end is exclusive: it is the next midnight, not the last
			// millisecond of today. The day, week and month ranges built from DateTime.Now below
			// follow the same pattern.
			return TodayBegin().AddDays(1);
		}

		DateTime ThisWeekBegin()
		{
			// Same Monday-based rule as SelectedWeekBegin, applied to the current date; the result
			// is midnight because the subtraction starts from now.Date.
			DateTime now = DateTime.Now;
			int dayofweek = (int) now.DayOfWeek;
			if (dayofweek == 0) // Sunday
				dayofweek = 7;
			TimeSpan ts = new TimeSpan(dayofweek-1, 0, 0, 0, 0);
			DateTime r = now.Date.Subtract(ts);
			return r;
		}

		string MonthNameOf(DateTime date)
		{
			string r = "";
			// Fixed English month names, independent of the current culture; a DateTime month is
			// always 1 to 12, so one of the cases always matches.
			switch (date.Month)
			{
				case 1:  r = "January"; break;
				case 2:  r = "February"; break;
				case 3:  r = "March"; break;
				case 4:  r = "April"; break;
				case 5:  r = "May"; break;
				case 6:  r = "June"; break;
				case 7:  r = "July"; break;
				case 8:  r = "August"; break;
				case 9:  r = "September"; break;
				case 10: r = "October"; break;
				case 11: r = "November"; break;
				case 12: r = "December"; break;
			}
			return r;
		}

		DateTime ThisWeekEnd()
		{
			// First millisecond of Monday
			// Plus 7 days

			return ThisWeekBegin().AddDays(7);
		}

		DateTime ThisMonthBegin()
		{
			DateTime now = DateTime.Now;
			// Same Day-1 step-back as SelectedMonthBegin, applied to the current date.
			int day = now.Day - 1;
			TimeSpan ts = new TimeSpan(day, 0, 0, 0, 0);
			DateTime r = now.Date.Subtract(ts);
			return r;
		}
 
		DateTime ThisMonthEnd()
		{
			DateTime monthbegin = ThisMonthBegin();
			return monthbegin.AddMonths(1);
		}
 
		DateTime YesterdayBegin()
		{
			// Yesterday spans from the previous midnight up to today's midnight, which
			// YesterdayEnd returns.
			DateTime now = DateTime.Now.Date;
			TimeSpan ts = new TimeSpan(1, 0, 0, 0, 0);
			DateTime r = now.Subtract(ts);
			return r;
		}

		DateTime YesterdayEnd()
		{
			return DateTime.Now.Date;
		}

		DateTime FutureBegin()
		{
			// Future and Past split at the current instant, each open on the far side with
			// DateTime.MaxValue or MinValue, so Past ends at the instant Future begins.
			return DateTime.Now;
		}

		DateTime FutureEnd()
		{
			return DateTime.MaxValue;
		}

		DateTime PastBegin()
		{
			return DateTime.MinValue;
		}
 
		DateTime PastEnd()
		{
			return DateTime.Now;
		}

		DateTime TomorrowBegin()
		{
			DateTime now = DateTime.Now.Date, r;
			r = now.AddDays(1);
			return r;
		}

		DateTime TomorrowEnd()
		{
			// Tomorrow runs from the next midnight to the one after.
			return TomorrowBegin().AddDays(1);
		}
		 
		DateTime LastWeekBegin()
		{
			DateTime now = DateTime.Now.Date;
			int dayofweek = (int) now.DayOfWeek;
			if (dayofweek == 0) // Sunday
				dayofweek = 7;
			// Monday of the previous week: dayofweek-1 days reach this Monday and 7 more reach the
			// one before, so on a Wednesday (3) the date goes 9 days back.
			TimeSpan ts = new TimeSpan(dayofweek+7-1, 0, 0, 0, 0);
			DateTime r = now.Date.Subtract(ts);
			return r;
		}

		DateTime LastWeekEnd()
		{
			// First millisecond of Monday
			// Plus 7 days

			return LastWeekBegin().AddDays(7);
		}

		DateTime LastMonthBegin()
		{
			DateTime thismonthbegin = ThisMonthBegin();
			// One second before this month's 1st is the last second of the previous month;
			// stepping back its Day-1 days from its midnight gives that month's 1st. On 1 March:
			// 28 Feb 23:59:59 in a non-leap year → back 27 days → 1 Feb; in January the year rolls
			// back to December as well.
			TimeSpan ts = new TimeSpan(0, 0, 0, 1, 0);
			DateTime lastmonthend = thismonthbegin.Subtract(ts);
			int day = lastmonthend.Day - 1;
			TimeSpan ts2 = new TimeSpan(day, 0, 0, 0, 0);
			DateTime r = lastmonthend.Date.Subtract(ts2);
			return r;
		}
 
		DateTime LastMonthEnd()
		{
			// The previous month ends exclusively where this month begins.
			return ThisMonthBegin();
		}

		DateTime NextWeekBegin()
		{
			// Next week is this week shifted by 7 days and next month is shifted by AddMonths(1),
			// so each end equals the following period's start.
			return ThisWeekBegin().AddDays(7);
		}

		DateTime NextWeekEnd()
		{
			// First millisecond of Monday
			// Plus 7 days

			return NextWeekBegin().AddDays(7);
		}

		DateTime NextMonthBegin()
		{
			return ThisMonthBegin().AddMonths(1);
		}
 
		DateTime NextMonthEnd()
		{
			return NextMonthBegin().AddMonths(1);
		}

		DateTime AllBegin()
		{
			return DateTime.MinValue;
		}

		DateTime AllEnd()
		{
			return DateTime.MaxValue;
		}

		void EnsureTreetopVisible(UltraTree tree)
		{
			// Scrolls the tree so its first root node is at the top; an empty tree is left alone.
			if (tree.Nodes.Count > 0)
			{
				tree.TopNode = tree.Nodes[0];
			}
		}
 
		/// <summary>
		/// Appends t as the last child of parentTreeNode and marks the parent expanded. t must not
		/// be linked elsewhere when this runs, since its old neighbours are not updated here.
		/// </summary>
		void AttachTreeNodeAsChild(TreeNode t, TreeNode parentTreeNode)
		{
			parentTreeNode.expanded = true;

			TreeNode previoustn = null;
			int siblingid = parentTreeNode.subID;
			// Walks from the first child along nextID until the id is 0; previoustn ends as the
			// last child, or stays null when the parent has no children yet.
			while (siblingid > 0)
			{
				previoustn = (TreeNode) taskdb.tables[t.tableID][siblingid];
				siblingid = previoustn.nextID;
			}

			if (previoustn != null)
			{
				// this task is not the first sub-task
				previoustn.nextID = t.ID;
				t.prevID = previoustn.ID;
			}
			else
			{
				t.prevID = 0;
			}
			t.nextID = 0;
			t.parentID = parentTreeNode.ID;
			// Only the first child is recorded on the parent, so an appended child changes subID
			// only when the list was empty.
			if (parentTreeNode.subID == 0)
				parentTreeNode.subID = t.ID;
		}

		/// <summary>
		/// Inserts t as the first child of parentTreeNode, in front of any existing children, and
		/// marks the parent expanded.
		/// </summary>
		void AttachTreeNodeAsChildInFront(TreeNode t, TreeNode parentTreeNode)
		{
			parentTreeNode.expanded = true;

			t.parentID = parentTreeNode.ID;
			t.prevID = 0;
			// The old next link goes; a first child, if any, becomes the next one below.
			t.nextID = 0;
			if (parentTreeNode.subID > 0)
			{
				TreeNode firstChildTreeNode = 
					(TreeNode) taskdb.tables[t.tableID][parentTreeNode.subID];
				// The old first child now points back to t and follows it.
				if (firstChildTreeNode != null)
				{
					firstChildTreeNode.prevID = t.ID;
					t.nextID = firstChildTreeNode.ID;
				}
			}
			parentTreeNode.subID = t.ID;
		}

		/// <summary>
		/// Places t just before `before` under the same parent. With a predecessor, t is spliced
		/// between them; otherwise t becomes the new head, either the parent's subID or FirstRoot
		/// of the table for a root. LastRoot is not changed because before stays after t.
		/// </summary>
		void AttachTreeNodeBeforeTreeNode(TreeNode t, TreeNode before)
		{
			t.parentID = before.parentID;

			if (before.prevID > 0)
			{
				TreeNode prevTreeNode = 
					(TreeNode) taskdb.tables[t.tableID][before.prevID];
				prevTreeNode.nextID = t.ID;
				t.prevID = prevTreeNode.ID;
			}
			else
			{
				t.prevID = 0;

				if (t.parentID > 0)
				{
					TreeNode parentTreeNode = 
						(TreeNode) taskdb.tables[t.tableID][t.parentID];
					parentTreeNode.subID = t.ID;
				}
				else
				{
					(taskdb.FirstRoot[t.tableID]) = t.ID;
				}
			}
			t.nextID = before.ID;
			before.prevID = t.ID;
		}

		void AttachTreeNodeAfterTreeNode(TreeNode t, TreeNode afterTreeNode)
		{
			t.parentID = afterTreeNode.parentID;

			// If afterTreeNode had a successor, t is spliced in front of it; otherwise t becomes
			// the last sibling, and for a root list LastRoot moves to t. The parent keeps its
			// subID, since t cannot be first.
			if (afterTreeNode.nextID > 0)
			{
				TreeNode nextTreeNode = 
					(TreeNode) taskdb.tables[t.tableID][afterTreeNode.nextID];
				nextTreeNode.prevID = t.ID;
				t.nextID = nextTreeNode.ID;
			}
			else
			{
				t.nextID = 0;
				if (t.parentID == 0)
				{
					taskdb.LastRoot[t.tableID] = t.ID;
				}
			}
			t.prevID = afterTreeNode.ID;
			afterTreeNode.nextID = t.ID;
		}

		/// <summary>
		/// Gives the new record t the next id of its table, puts it in the table and links it:
		/// as the last child of parent, else right after sibling, else at the end of the roots.
		/// </summary>
		void AddTreeNode(TreeNode t, TreeNode sibling, TreeNode parent)
		{
			// The table's counter is raised before use, so t gets this table's MaxId+1 as its id.
			taskdb.MaxId[t.tableID]++;
			t.ID = taskdb.MaxId[t.tableID];
			// last is the record at LastRoot, read before t is stored; when that lookup yields
			// null and no parent or sibling is given, t becomes both first and last root.
			TreeNode last = (TreeNode) taskdb.tables[t.tableID][taskdb.LastRoot[t.tableID]];
			taskdb.tables[t.tableID].Add(t.ID, t);
			// A parent wins over a sibling; with neither, t goes after the last root.
			if (parent != null)
			{
				AttachTreeNodeAsChild(t, parent);
			}
			else if (sibling != null || last != null)
			{
				AttachTreeNodeAfterTreeNode(t, sibling != null ? sibling : last);
			}
			else
			{
				taskdb.FirstRoot[t.tableID] = t.ID;
				taskdb.LastRoot[t.tableID] = t.ID;
			}
		}

		/// <summary>
		/// Selects the node of the record with this id in the tree and opens its name for editing.
		/// </summary>
		void EditNewTreeNode(UltraTree tree, int id)
		{
			// Tree node keys are the record id as a string; if no node has that key nothing
			// happens.
			UltraTreeNode node = tree.GetNodeByKey(id.ToString());
			if (node != null)
			{
				node.Selected = true;
				tree.ActiveNode = node;
				node.BeginEdit();
			}
		}

		/// <summary>
		/// Unlinks t and patches whatever pointed at it: the previous sibling's nextID, or else the
		/// parent's subID or FirstRoot; and the next sibling's prevID, or LastRoot for a last root.
		/// t's own parentID, prevID, nextID and subID are left as they were, so its children stay
		/// attached and move with it, and the Attach methods overwrite t's links.
		/// </summary>
		void DetachTreeNode(TreeNode t)
		{
			if (t.prevID > 0)
			{
				TreeNode prevTreeNode = 
					(TreeNode) taskdb.tables[t.tableID][t.prevID];
				prevTreeNode.nextID = t.nextID;
			}
			else
			{
				// This is the first one in the list of children
				if (t.parentID > 0)
				{
					TreeNode parentTreeNode = 
						(TreeNode) taskdb.tables[t.tableID][t.parentID];
					parentTreeNode.subID = t.nextID;
				}
				else
				{
					// This is first one to be at the root of the database
					taskdb.FirstRoot[t.tableID] = t.nextID;
					if (taskdb.FirstRoot[t.tableID] == 0)
					{
						// Last one to be at the root of the database
						taskdb.LastRoot[t.tableID] = 0;
					}
				}
			}
			if (t.nextID > 0)
			{
				TreeNode nextTreeNode = 
					(TreeNode) taskdb.tables[t.tableID][t.nextID];
				nextTreeNode.prevID = t.prevID;
			}
			else
			{
				// This is the last one at the root of the database
				if (t.parentID == 0)
				{
					taskdb.LastRoot[t.tableID] = t.prevID;
				}
			}
		}

		void RemoveTreeNode(TreeNode t)
		{
			// DetachTreeNode runs before the removal so the neighbours no longer point at t once
			// its entry is gone from the table.
			DetachTreeNode(t);
			taskdb.tables[t.tableID].Remove(t.ID);
			t = null;
		}
 
		void DragDropTreeNodeOnTreeNode(TreeNode t, TreeNode parent)
		{
			// When a task is dragged and dropped on a task 
			// it becomes the last subtask of that task
			if (t.parentID != parent.ID) // not already parent
			{
				DetachTreeNode(t);
				AttachTreeNodeAsChild(t, parent);
			}
		}

		void DragDropTreeNodeAfterTreeNode(TreeNode t, TreeNode after)
		{
			// Detaching first matters: the attach reads after.nextID, which must already skip t,
			// e.g. when t was the node right after `after`; otherwise t would be linked to itself.
			DetachTreeNode(t);
			AttachTreeNodeAfterTreeNode(t, after);
		}

		void DragDropTreeNodeBeforeTreeNode(TreeNode t, TreeNode before)
		{
			// Dropping a node before itself moves it out one level: it is detached and re-attached
			// right after its former parent, as that parent's sibling.
			if (t == before) // back to where you belong?
			{
				// A root has no parent to move out after: it stays where it is.
				if (t.parentID == 0)
					return;
				DetachTreeNode(t);
				TreeNode after = 
					(TreeNode) taskdb.tables[t.tableID][t.parentID];
				AttachTreeNodeAfterTreeNode(t, after);
			}
			else
			{
				// Same detach-then-attach order as the after case, so before.prevID no longer
				// refers to t when it is read.
				DetachTreeNode(t);
				AttachTreeNodeBeforeTreeNode(t, before);
			}
		}

		// Code that implements modifications to task, work item and contact list

		void AddContact(UltraTree tree)
		{
			// Contact ids come from their own counter, MaxContactId, separate from the table
			// counters used by AddTreeNode.
			taskdb.MaxContactId++;
			Contact newcontact = new Contact();
			newcontact.ID = taskdb.MaxContactId;
			// The placeholder name appears in a new node opened for editing; in allContactsTree,
			// allContactsTree_AfterNodeChanged then copies the edited text into fileAs and saves.
			newcontact.fileAs = "Enter Contact Name";
			newcontact.creationTime = DateTime.Now;
			// New contacts sync with Outlook only when outlookPresent is set.
			newcontact.syncWithOutlook = outlookPresent;
			taskdb.Contacts.Add(newcontact.ID, newcontact);

			this.allContactDetailsTabControl.Tabs["Details"].Selected = true;

			UltraTreeNode newcontacttreenode = tree.Nodes.Add(
				newcontact.ID.ToString(),
				newcontact.fileAs);
			newcontacttreenode.BeginEdit();
		}

		void PopulateContactTree(UltraTree tree)
		{
			// Rebuilds the tree from scratch with one root node per contact, in taskdb.Contacts
			// enumeration order. The node key is the contact id as a string and the Tag is the
			// Contact, while c.treenode points back at the node, so later handlers can go either
			// way.
			tree.Nodes.Clear();

			ICollection cs = taskdb.Contacts.Keys;
			foreach (int key in cs)
			{
				Contact c = (Contact) taskdb.Contacts[key];
                String s = c.fileAs;
                UltraTreeNode ctn = tree.Nodes.Add(c.ID.ToString(), s);
                // Highlighted contacts get a yellow background, and contacts synced with Outlook
                // get an extra left image.
                if (c.highlighted)
                    ctn.Override.NodeAppearance.BackColor = Color.Yellow;
                if (c.syncWithOutlook)
                    ctn.LeftImages.Add(86);
				ctn.Tag = c;
				c.treenode = ctn;
			}
		}

		void PopulateSelectedContactsTree()
		{
            // Always fills allContactsTree, listing only highlighted contacts with the same key,
            // Tag and image scheme as PopulateContactTree.
            UltraTree tree = allContactsTree;
			tree.Nodes.Clear();

			ICollection cs = taskdb.Contacts.Keys;
			foreach (int key in cs)
			{
				Contact c = (Contact) taskdb.Contacts[key];
				if (c.highlighted)
				{
                    String s = c.fileAs;
                    UltraTreeNode ctn = tree.Nodes.Add(c.ID.ToString(), s);
                    ctn.Override.NodeAppearance.BackColor = Color.Yellow;
                    if (c.syncWithOutlook)
                        ctn.LeftImages.Add(86);
                    ctn.Tag = c;
					c.treenode = ctn;
				}
			}
		}

		// Populate the contact tree according to the selected contacts tab

		void PopulateAllContactTrees()
		{
			// The contacts sub-tab key decides which list is rebuilt; a key other than the three
			// listed leaves the tree as it was.
			if (contactsTabControl.SelectedTab.Key == "All")
			{
				PopulateContactTree(allContactsTree);
			}
			if (contactsTabControl.SelectedTab.Key == "Highlighted")
			{
				PopulateSelectedContactsTree();
			}
			if (contactsTabControl.SelectedTab.Key == "Active")
			{
				PopulateActiveContactsTree();
			}

            // The status line shows the total contact count next to the number of nodes the tree
            // now holds, and it is updated only while the Contacts main tab is shown.
            if (this.mainTabControl.SelectedTab.Key == "Contacts")
			{
                this.ultraStatusBar1.Panels["Status"].Text = taskdb.Contacts.Count + " contacts, " +
					allContactsTree.GetNodeCount(true) + " in view";
			}
		}

		/// <summary>
		/// Same rebuild as the overload above, without the status update, then reselects and
		/// scrolls to the node with the given key so that contact stays in view; a missing key
		/// selects nothing.
		/// </summary>
		void PopulateAllContactTrees(string key)
		{
			if (contactsTabControl.SelectedTab.Key == "All")
			{
				PopulateContactTree(allContactsTree);
			}
			if (contactsTabControl.SelectedTab.Key == "Highlighted")
			{
				PopulateSelectedContactsTree();
			}
			if (contactsTabControl.SelectedTab.Key == "Active")
			{
				PopulateActiveContactsTree();
			}

			UltraTreeNode utn = allContactsTree.GetNodeByKey(key);
			if (utn != null)
			{
				utn.Selected = true;
				allContactsTree.ActiveNode = utn;
				utn.BringIntoView();
			}
		}

		private void allContactsTree_BeforeSelect(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			// An enabled accept button means the details panel holds unapplied edits. With
			// prompting on, the user is asked; ticking the dialog's checkbox turns prompting off
			// and stores the answer in autoSaveContact, which later selections then apply without
			// asking, and a declined prompt leaves without saving.
			if (allContactsAcceptButton.Enabled)
			{
				if (promptAutoSaveContact)
				{
					ConfirmDialog cfd = new ConfirmDialog();
					cfd.label1.Text = "Contact details have changed.";
					cfd.label2.Text = "Do you want to save the changes?";
					cfd.checkBox1.Checked = false;

					if (cfd.ShowDialog() == DialogResult.OK)
					{
						if (cfd.checkBox1.Checked)
						{
							promptAutoSaveContact = false;
							autoSaveContact = true;
						}
						ProcessContactDetailsAcceptButton();
					}
					else
					{
						if (cfd.checkBox1.Checked)
						{
							promptAutoSaveContact = false;
							autoSaveContact = false;
						}

						return;
					}
				}
				else if (autoSaveContact)
				{
					ProcessContactDetailsAcceptButton();
				}
			}
		}

		private void allContactsTree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			// Only the first of the new selections drives the details view.
			if (e.NewSelections.Count > 0)
			{
                UltraTreeNode tn = e.NewSelections[0];
				allContactsTree.ActiveNode = tn;
                Contact c = GetContactFromTreeKey(tn.Key);
				ShowAllContactDetails(c.ID);

				// The calendar is cleared and refilled with this contact's work log only when the
				// contact calendar option is on.
				if (selectedContactCalendarViewOption)
				{
					workItemCalendarInfo.Appointments.Clear();
					PopulateWorklogCalendarOfContact(c.ID, workItemCalendarInfo);
				}
				this.ultraStatusBar1.Panels["Details"].Text = "Contact: " + c.fileAs;
				// The details panel is editable only when okayToRun is set; resetting the Details
				// tab appearance undoes the strikeout set when a click lands on empty space.
				this.contactDetailsPanel.Enabled = okayToRun;
				this.allContactDetailsTabControl.Tabs["Details"].Appearance.Reset();
			}
		}

		private void allContactsTree_SelectionDragStart(object sender, EventArgs e)
		{
			// Drags the whole selected-node collection as a Move, and only when okayToRun is set.
			if (okayToRun)
			{
				this.allContactsTree.DoDragDrop(this.allContactsTree.SelectedNodes, DragDropEffects.Move);
			}
		}

		private void allContactsTree_MouseDown(object sender, MouseEventArgs e)
		{
            // Hit-tests the click point; selectedTree records this tree as the one last clicked.
            UltraTreeNode tn = allContactsTree.GetNodeFromPoint(new Point(e.X, e.Y));
			selectedTree = allContactsTree;
			if (tn != null)
			{
				tn.Selected = true;

				// Show context menu only when right clicked with mouse
				if (e.Button == MouseButtons.Right)
				{
					// Right-click on a contact enables the per-contact items and disables the
					// list-level print; the Sync item is enabled only with okayToRun and Outlook
					// present, and its caption offers the opposite of the contact's current
					// syncWithOutlook state.
					this.ultraToolbarsManager1.Tools["Toggle Highlighting This Contact"].SharedProps.Enabled = okayToRun;
					this.ultraToolbarsManager1.Tools["Print This Contact's Details"].SharedProps.Enabled = okayToRun;
					this.ultraToolbarsManager1.Tools["Print Contact List"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["Toggle Highlighting This Contact"].SharedProps.Enabled = okayToRun;

					// Node keys are contact ids, so the key converts back to the Contacts lookup
					// key.
					Contact c = (Contact) taskdb.Contacts[Convert.ToInt32(tn.Key)];
					if (c != null)
					{
						this.ultraToolbarsManager1.Tools["Sync with Outlook"].SharedProps.Enabled = okayToRun & outlookPresent;
						if (c.syncWithOutlook)
						{
							this.ultraToolbarsManager1.Tools["Sync with Outlook"].SharedProps.Caption = "Do Not Sync with Outlook";
						}
						else
						{
							this.ultraToolbarsManager1.Tools["Sync with Outlook"].SharedProps.Caption = "Sync with Outlook";
						}
					}
					else
					{
						this.ultraToolbarsManager1.Tools["Sync with Outlook"].SharedProps.Enabled = false;
					}
				}
			}
			else
			{
				allContactsTree.SelectedNodes.Clear();
				this.ultraStatusBar1.Panels["Details"].Text = "";

				// Show context menu only when right clicked with mouse
				if (e.Button == MouseButtons.Right)
				{
					// Right-click on empty space only sets up the list-level menu and returns,
					// leaving the details as they were.
					this.ultraToolbarsManager1.Tools["Toggle Highlighting This Contact"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["Print This Contact's Details"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["Print Contact List"].SharedProps.Enabled = okayToRun;
					this.ultraToolbarsManager1.Tools["Toggle Highlighting This Contact"].SharedProps.Enabled = false;

					this.ultraToolbarsManager1.Tools["Sync with Outlook"].SharedProps.Enabled = false;
					return;
				}

				// Hide all contact details
				ShowAllContactDetails(0);
				// With no contact selected, the panel is disabled and the Details tab struck out
				// until allContactsTree_AfterSelect resets it.
				this.contactDetailsPanel.Enabled = false;
				this.allContactDetailsTabControl.Tabs["Details"].Appearance.FontData.Strikeout = Infragistics.Win.DefaultableBoolean.True;

				// Only the log tab on view is refilled, for the period picked on its own tab
				// control; the tree is hidden while it fills and shown again after.
				if(this.allContactDetailsTabControl.SelectedTab.Key == "Task Log")
				{
					contactsTaskLogTree.Nodes.Clear();
					DateTime dbegin = this.SelectedPeriodBegin(contactsTaskLogTabControl);
					DateTime dend = this.SelectedPeriodEnd(contactsTaskLogTabControl);
					contactsTaskLogTree.Visible = false;
					PopulateWorkLogTreeByTask(contactsTaskLogTree.Nodes, dbegin, dend);
					EnsureTreetopVisible(contactsTaskLogTree);
					contactsTaskLogTree.Visible = true;
				}
				else if(this.allContactDetailsTabControl.SelectedTab.Key == "Day Log")
				{
					contactsDayLogTree.Nodes.Clear();
					DateTime dbegin = this.SelectedPeriodBegin(contactsDayLogTabControl);
					DateTime dend = this.SelectedPeriodEnd(contactsDayLogTabControl);
					contactsDayLogTree.Visible = false;
					PopulateWorkLogTreeByDate(contactsDayLogTree, dbegin, dend);
					contactsDayLogTree.Visible = true;
				}
				if (selectedContactCalendarViewOption)
				{
					workItemCalendarInfo.Appointments.Clear();
				}
			}
		}

		private void allContactsTree_AfterNodeChanged(object sender, NodeEventArgs e)
		{
			donotselect = false;

            // Runs after an in-place label edit: the new text becomes both fileAs and fullname.
            Contact c = GetContactFromTreeKey(e.TreeNode.Key);
			c.fileAs = e.TreeNode.Text;
			c.fullname = c.fileAs;

			ShowAllContactDetails(c.ID);

			// The list is rebuilt and the edited node reselected by key; the contacts are saved
			// before the status count is refreshed.
			PopulateAllContactTrees(e.TreeNode.Key);
			SetActiveContactTreeNode(allContactsTree, e.TreeNode.Key);

            SaveContacts();
            this.ultraStatusBar1.Panels["Status"].Text = taskdb.Contacts.Count + " contacts, " +
                allContactsTree.GetNodeCount(true) + " in view";
        }

		/// <summary>
		/// Reports whether any task, any of its work items, or any filter refers to c. The task
		/// table is walked depth-first without recursion: first child if any, else next sibling,
		/// else climb through parents until one has a next sibling. With roots A (children A1, A2)
		/// and B the order is A, A1, A2, B, and the walk ends when a climb reaches a root with no
		/// next sibling.
		/// </summary>
		bool ContactInUse(Contact c)
		{
			// Is this contact in use ??

			if (taskdb.tables[TASK][taskdb.FirstRoot[TASK]] != null)
			{
				TreeNode t = (TreeNode) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
				while (t != null)
				{
					// Task's assigned to

					if (ContactInTask(c, (Task) t))
						return true;

					// Work items form their own chain from firstWorkItemId through nextWorkItemId;
					// the loop ends when the lookup yields null.
					if (((Task) t).firstWorkItemId > 0)
					{
						WorkItem workItem = 
							(WorkItem) taskdb.WorkItems[((Task) t).firstWorkItemId];
						while (workItem != null)
						{
							// work period's contact
					
							if (ContactInWorkItem(c, workItem))
								return true;

							workItem = (WorkItem) 
								taskdb.WorkItems[workItem.nextWorkItemId];
						}
					}
					if (t.subID > 0)
					{
						t = (TreeNode) taskdb.tables[TASK][t.subID];
					}
					else if (t.nextID > 0)
					{
						t = (TreeNode) taskdb.tables[TASK][t.nextID];
					}
					else if (t.parentID > 0)
					{
						// Climbing stops at the first ancestor that has a next sibling; if it
						// reaches a root without one, t becomes null and the walk is over.
						while (t.parentID > 0)
						{
							t = (TreeNode) taskdb.tables[TASK][t.parentID];

							if (t.nextID > 0)
								break;
						}
						if (t.nextID > 0)
						{
							t = (TreeNode) taskdb.tables[TASK][t.nextID];
						}
						else
						{
							t = null;
						}
					}
					else
					{
						t = null;
					}
				}
			}

			// Is contact contained in any of the filters ??
			
			if (ContactUsedInFilters(c))
				return true;

			return false;
		}

		/// <summary>
		/// Searches the filter subtree under f, children first through the subID/nextID chain,
		/// recursing into nested filters. f itself counts only as a condition node (isFilter false)
		/// of type Contact whose val equals c's id.
		/// </summary>
		bool ContactUsedInFilter(Contact c, Filter f)
		{
			// If filter contains another filter, go down that one

			if (f.subID > 0)
			{
				Filter f2 = (Filter) 
					taskdb.tables[FILTER][f.subID];
				while (f2 != null)
				{
					if (ContactUsedInFilter(c, f2))
						return true;
					f2 = (Filter) 
						taskdb.tables[FILTER][f2.nextID];
				}
			}

			// A filter node, not a condition
			if (f.isFilter)
				return false;
			// No a contact node
			if (f.type != Filter.FilterType.Contact)
				return false;
			if (f.val == c.ID)
				return true;
			return false;
		}

		bool ContactUsedInFilters
			(Contact c)
		{	
			// Walks the root filters along nextID and stops at the first one that uses c; the loop
			// ends when the lookup of nextID yields null.
			Filter f = 
				(Filter) taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]];
			while (f != null)
			{
				if (ContactUsedInFilter(c, f))
					return true;
				f = (Filter) 	taskdb.tables[FILTER][f.nextID];
			}
 
            return false;
		}

        private void allContactsTree_BeforeDelete(object sender, BeforeNodesDeletedEventArgs e)
        {
			// Cancelled by default. Deletion proceeds only after the checks below or the user's
			// confirmation. Each selected contact in use is marked for the purge, and one of them
			// decides the confirmation; every node in e.Nodes is removed afterwards.
			e.Cancel = true;

			// Without okayToRun the deletion stays cancelled.
			if (!okayToRun)
				return;

			// c starts as the first selected contact and is replaced by each in-use one met, so it
			// ends as the last in-use contact in selection order, or the first selected when none
			// is in use; the prompt therefore appears whenever any selected contact is in use.
			Contact c = (Contact) taskdb.Contacts[Convert.ToInt32(e.Nodes[0].Key)];
			foreach (UltraTreeNode n in e.Nodes)
			{
				Contact sel = (Contact) taskdb.Contacts[Convert.ToInt32(n.Key)];
				sel.inUse = ContactInUse(sel);
				if (sel.inUse)
					c = sel;
			}

			// Only allow deletion if contact is not in use

			if (c != null)
			{
				if (ContactInUse(c))
				{
					c.inUse = true;
					ConfirmDialog cfd = new ConfirmDialog();
					cfd.checkBox1.Visible = false;
					cfd.label1.Text = "Contact to be deleted is in use by some tasks or work periods";
					cfd.label2.Text = "Do you want to continue?";
					if (cfd.ShowDialog() == DialogResult.OK)
					{
						// nodestodelete carries the nodes to allContactsTree_AfterDelete, which
						// removes the contacts themselves; if the user declines, e.Cancel stays
						// true and nothing is deleted.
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
			// Turns off the tree's own delete prompt, so the dialog above is the only one shown.
			e.DisplayPromptMsg = false;
        }

        private void allContactsTree_AfterDelete(object sender, System.EventArgs e)
        {
			// Relies on nodestodelete set in allContactsTree_BeforeDelete; keys are contact ids,
			// and each contact goes through RemoveContact before the count is refreshed and the
			// contacts saved.
			foreach (UltraTreeNode tn in nodestodelete)
			{
				int contactId = Convert.ToInt32(tn.Key);

				Contact c = (Contact) taskdb.Contacts[contactId];

				RemoveContact(c);
			}

            this.ultraStatusBar1.Panels["Status"].Text = taskdb.Contacts.Count + " contacts, " +
                allContactsTree.GetNodeCount(true) + " in view";
			SaveContacts();
        }

		/// <summary>
		/// Walks every task in the same depth-first order as ContactInUse and removes c's id from
		/// each task and work item that lists it; unlike ContactInUse it always visits the whole
		/// tree, and it does not touch filters.
		/// </summary>
		void PurgeContactFromAllTasks(Contact c)
		{
			if (taskdb.tables[TASK][taskdb.FirstRoot[TASK]] != null)
			{
				TreeNode t = (TreeNode) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
				while (t != null)
				{
					// Is this task assigned to the person ?
					if (ContactInTask(c, (Task) t))
					{
						// remove this person
						RemoveContactFromTask((Task) t, c.ID);
					}
					if (((Task) t).firstWorkItemId > 0)
					{
						WorkItem workItem = 
							(WorkItem) taskdb.WorkItems[((Task) t).firstWorkItemId];
						while (workItem != null)
						{
							if (ContactInWorkItem(c, workItem))
							{
								// remove this person
								RemoveContactFromWorkItem(workItem, c.ID);
							} 
							workItem = (WorkItem) 
								taskdb.WorkItems[workItem.nextWorkItemId];
						}
					}
					if (t.subID > 0)
					{
						t = (TreeNode) taskdb.tables[TASK][t.subID];
					}
					else if (t.nextID > 0)
					{
						t = (TreeNode) taskdb.tables[TASK][t.nextID];
					}
					else if (t.parentID > 0)
					{
						// Same parent climb as in ContactInUse: it stops at the first ancestor
						// with a next sibling, otherwise the walk ends.
						while (t.parentID > 0)
						{
							t = (TreeNode) taskdb.tables[TASK][t.parentID];
							if (t.nextID > 0)
								break;
						}
						if (t.nextID > 0)
						{
							t = (TreeNode) taskdb.tables[TASK][t.nextID];
						}
						else
						{
							t = null;
						}
					}
					else
					{
						t = null;
					}
				}
			}
		}
 
	}
}
