/*
 * Routes each toolbar tool click to an action chosen by the tool's key string. A chain of keys
 * such as file, undo, registration, printing, view toggles and filter tabs is tried first,
 * whatever has focus. Any other key is then read against whichever tree is held in selectedTree,
 * so one key can act differently per tree. The handler reads and updates shared form state:
 * selectedTree, selectedTaskId, selectedappointment, selectedDay, treeToPrint, anchorTaskId and
 * the calendar view flags. Print actions set a header, point the shared preview dialog at a
 * document and show it modally.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Printing;


namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Key tests are exact, case-sensitive string comparisons. Keys in the first chain win
		/// before any tree check, so a tree-specific tool must not reuse one of those keys.
		/// </summary>
		private void	ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			if ( e.Tool.Key == "New" )
			{
				StartNew();
			}
			else
			if ( e.Tool.Key == "Open" )
			{
				LoadFromDisk();
			}
			else
			if ( e.Tool.Key == "Save" )
			{
				SaveToDisk();
			}
			else
			if ( e.Tool.Key == "SaveAs" )
			{
				SaveAsToDisk();
			}
			else
			if ( e.Tool.Key == "Import" )
			{
				ImportFromOutlook();
			}
			else
			if ( e.Tool.Key == "Outlook Sync" )
			{
				OutlookSync();
			}
			else
			if ( e.Tool.Key == "Undo" )
			{
				Undo();
			}
			else
			if ( e.Tool.Key == "Redo" )
			{
				Redo();
			}
			else
			if ( e.Tool.Key == "About ..." )
			{
				// The dialog text and the register button depend on the registration state read
				// before the dialog opens.
				HelpAboutDlg		d = new HelpAboutDlg();

				if ( bRegistered )
				{
					d.registerLabel.Text = "Registered to\r\n\r\n" + username + "\r\n\r\nThank You!";
					d.registerButton.Visible = false;
				}
				else
				{
					// After the trial the count is zero or below; no day is left then.
					d.registerLabel.Text = "Unregistered.\r\n\r\n" + Math.Max( trialDaysRemaining, 0 ) + " days left";
					d.registerButton.Visible = true;
				}

				d.ShowDialog();

				// Registration is read again after the modal dialog closes, because the dialog
				// offers a register button that may have changed it.
				bRegistered = CheckRegistration();

				if ( bRegistered )
				{
					okayToRun = true;

					// A failed registry read is swallowed, so username keeps its previous value.
					try
					{
						username = (string)Application.UserAppDataRegistry.GetValue("User Name");
					}
					catch ( Exception )
					{
					}

					UnSetRestrictedMode();

					SetProgramTitle();
				}
				else
				{
					// While unregistered, the trial count is refreshed and decides okayToRun. For
					// example, a count of 0 or below turns running off, and 1 keeps it on.
					trialDaysRemaining = GetTrialDaysRemaining();

					if ( trialDaysRemaining > 0 )
						okayToRun = true;
					else
						okayToRun = false;
				}
			}
			else
			if ( e.Tool.Key == "Today" )
			{
				SelectToday();
			}
			else
			if ( e.Tool.Key == "Print Diary" )
			{
				// The diary is looked up by the selected day. With no note for that day the click
				// does nothing.
				DailyNote		dailyNote = (DailyNote)taskdb.DailyNotes[selectedDay];

				if ( dailyNote == null )
					return;

				// The record's print offset and the page counter in Page.Tag are both zeroed
				// before each preview, as in the contact and task detail cases below.
				dailyNote.nextPrintOffset = 0;

				ultraPrintDocument2.Header.TextCenter = "Diary of " + selectedDay.ToLongDateString();
				// The Appearance.Tag string is the one setting besides the header that differs
				// between the three uses of ultraPrintDocument2: diary, contact details and task
				// details.
				ultraPrintDocument2.Appearance.Tag = "Diary";
				ultraPrintPreviewDialog1.Document = ultraPrintDocument2;

				ultraPrintDocument2.Page.Tag = 0;	// current page number

				ultraPrintPreviewDialog1.ShowDialog();
				// After the modal preview closes, the dialog is pointed back at
				// ultraPrintDocument1. The schedule previews below leave their own document
				// assigned, and every later preview sets Document again before showing.
				ultraPrintPreviewDialog1.Document = ultraPrintDocument1;
			}
			else
			if ( e.Tool.Key == "Print This Day" )
			{
				ultraSchedulePrintDocument1.Header.TextCenter = selectedDay.ToLongDateString();
				// The day, week and month previews share ultraSchedulePrintDocument1 and differ
				// only in header text and PrintStyle.
				ultraSchedulePrintDocument1.PrintStyle = SchedulePrintStyle.Daily;
				ultraPrintPreviewDialog1.Document = ultraSchedulePrintDocument1;
				ultraPrintPreviewDialog1.ShowDialog();
			}
			else
			if ( e.Tool.Key == "Print This Week" )
			{
				// The week header joins the long date of the selected week's first day and its
				// last day with " - ".
				string		headerText = SelectedWeekBegin().ToLongDateString();
				headerText += " - ";
				headerText += SelectedWeekEnd().ToLongDateString();

				ultraSchedulePrintDocument1.Header.TextCenter = headerText;
				ultraSchedulePrintDocument1.PrintStyle = SchedulePrintStyle.Weekly;
				ultraPrintPreviewDialog1.Document = ultraSchedulePrintDocument1;
				ultraPrintPreviewDialog1.ShowDialog();
			}
			else
			if ( e.Tool.Key == "Print This Month" )
			{
				// The month header is the month name of the selected day, a comma, then the year.
				ultraSchedulePrintDocument1.Header.TextCenter = MonthNameOf(selectedDay) + ", " + selectedDay.Year;
				ultraSchedulePrintDocument1.PrintStyle = SchedulePrintStyle.Monthly;
				ultraPrintPreviewDialog1.Document = ultraSchedulePrintDocument1;
				ultraPrintPreviewDialog1.ShowDialog();
			}
			else
			if ( e.Tool.Key == "Print Contact List" )
			{
				// treeToPrint is set before every preview of ultraPrintDocument1, to the tree
				// whose nodes that preview is for.
				treeToPrint = selectedTree;

				ultraPrintDocument1.Header.TextCenter = "Contact List";
				ultraPrintPreviewDialog1.Document = ultraPrintDocument1;
				ultraPrintPreviewDialog1.ShowDialog();
			}
			else
			if ( e.Tool.Key == "Print This Contact's Details" )
			{
				// The contact is found by selectedAllContactId. Without a match, no preview is
				// shown.
				Contact			contact = (Contact)taskdb.Contacts[selectedAllContactId];

				if ( contact == null )
					return;

				contact.nextPrintOffset = 0;

				ultraPrintDocument2.Header.TextCenter = "Contact Details";
				ultraPrintDocument2.Appearance.Tag = "Contact Details";
				ultraPrintPreviewDialog1.Document = ultraPrintDocument2;

				ultraPrintDocument2.Page.Tag = 0;	// current page number

				ultraPrintPreviewDialog1.ShowDialog();
				ultraPrintPreviewDialog1.Document = ultraPrintDocument1;
			}
			else
			if ( e.Tool.Key == "Print Task Details" )
			{
				// The task comes from the task table by selectedTaskId. Without a match, nothing
				// is printed.
				Task		task = (Task)taskdb.tables[TASK][selectedTaskId];

				if ( task == null )
					return;

				task.nextPrintOffset = 0;

				ultraPrintDocument2.Header.TextCenter = "Task Details";
				ultraPrintDocument2.Appearance.Tag = "Task Details";
				ultraPrintPreviewDialog1.Document = ultraPrintDocument2;

				ultraPrintDocument2.Page.Tag = 0;	// current page number

				ultraPrintPreviewDialog1.ShowDialog();
				ultraPrintPreviewDialog1.Document = ultraPrintDocument1;
			}
			else
			if ( e.Tool.Key == "Hide Completed Tasks" )
			{
				// The tooltip names what the next click will do: "Hide" while completed tasks are
				// shown, "Show" while they are hidden. The task trees are then rebuilt to apply
				// the flag.
				showCompletedTasks = !showCompletedTasks;

				if ( showCompletedTasks )
					ultraToolbarsManager1.Tools["Hide Completed Tasks"].SharedProps.ToolTipText = "Hide Completed Tasks";
				else
					ultraToolbarsManager1.Tools["Hide Completed Tasks"].SharedProps.ToolTipText = "Show Completed Tasks";

				PopulateAllTaskTrees();
			}
			else
			if ( e.Tool.Key == "Show only selected task's calendar" )
			{
				// This toggles only the flag and the caption. The calendar is not refilled here,
				// unlike the "Task Only" key below.
				selectedTaskCalendarViewOption = !selectedTaskCalendarViewOption;

				if ( selectedTaskCalendarViewOption )
					ultraToolbarsManager1.Tools["Show only selected task's calendar"].SharedProps.Caption = "Show all tasks' calendar";
				else
					ultraToolbarsManager1.Tools["Show only selected task's calendar"].SharedProps.Caption = "Show only selected task's calendar";
			}
			else
			if ( e.Tool.Key == "Task Only" )
			{
				// Flips the same flag as "Show only selected task's calendar" and sets that tool's
				// caption, so both tools stay in step.
				selectedTaskCalendarViewOption = !selectedTaskCalendarViewOption;

				if ( selectedTaskCalendarViewOption )
				{
					this.ultraStatusBar1.Panels["Status"].Text = "Task Only";
					ultraToolbarsManager1.Tools["Show only selected task's calendar"].SharedProps.Caption = "Show all tasks' calendar";

					// With no task selected (id 0 or below), the flag turns on but the calendar
					// keeps its current appointments.
					if ( selectedTaskId > 0 )
					{
						workItemCalendarInfo.Appointments.Clear();
						// The MinValue to MaxValue range loads the task's work periods over all
						// dates.
						PopulateWorkLogCalendar(selectedTaskId, workItemCalendarInfo, DateTime.MinValue, DateTime.MaxValue);
					}
				}
				else
				{
					this.ultraStatusBar1.Panels["Status"].Text = "Ready";
					ultraToolbarsManager1.Tools["Show only selected task's calendar"].SharedProps.Caption = "Show only selected task's calendar";
					// Refilling with every task's work can be slow, so a wait cursor is shown
					// until the fill returns.
					this.Cursor = Cursors.WaitCursor;
					workItemCalendarInfo.Appointments.Clear();
					PopulateWorkLogCalendar(workItemCalendarInfo, DateTime.MinValue, DateTime.MaxValue);
					this.Cursor = Cursors.Default;
				}
			}
			else
			if ( e.Tool.Key == "Contact Only" )
			{
				// Same pattern as "Task Only", keyed on selectedAllContactId. Turning it off
				// refills the calendar with all work items.
				selectedContactCalendarViewOption = !selectedContactCalendarViewOption;

				if ( selectedContactCalendarViewOption )
				{
					this.ultraStatusBar1.Panels["Status"].Text = "Contact Only";

					if ( selectedAllContactId > 0 )
					{
						workItemCalendarInfo.Appointments.Clear();
						PopulateWorklogCalendarOfContact(selectedAllContactId, workItemCalendarInfo);
					}
				}
				else
				{
					this.ultraStatusBar1.Panels["Status"].Text = "Ready";
					this.Cursor = Cursors.WaitCursor;
					workItemCalendarInfo.Appointments.Clear();
					PopulateWorkLogCalendar(workItemCalendarInfo, DateTime.MinValue, DateTime.MaxValue);
					this.Cursor = Cursors.Default;
				}
			}
			else
			if ( e.Tool.Key == "Resource Only" )
			{
				// Same pattern again, keyed on selectedResourceId.
				selectedResourceCalendarViewOption = !selectedResourceCalendarViewOption;

				if ( selectedResourceCalendarViewOption )
				{
					this.ultraStatusBar1.Panels["Status"].Text = "Resource Only";

					if ( selectedResourceId > 0 )
					{
						workItemCalendarInfo.Appointments.Clear();
						PopulateWorklogCalendarOfResource(selectedResourceId, workItemCalendarInfo);
					}
				}
				else
				{
					this.ultraStatusBar1.Panels["Status"].Text = "Ready";
					this.Cursor = Cursors.WaitCursor;
					workItemCalendarInfo.Appointments.Clear();
					PopulateWorkLogCalendar(workItemCalendarInfo, DateTime.MinValue, DateTime.MaxValue);
					this.Cursor = Cursors.Default;
				}
			}
			else
			if ( e.Tool.Key == "Add Filter Tab" )
			{
				// The chooser form is reused, so ReInit runs before its title, sort order and tree
				// are set for filter picking.
				chooseTaskDetailsForm.ReInit();

				chooseTaskDetailsForm.Text						= "Choose Filter";
				chooseTaskDetailsForm.tree.Override.Sort		= Infragistics.Win.UltraWinTree.SortType.Descending;
				PopulateRootFilterTree(chooseTaskDetailsForm.tree.Nodes, taskdb.FirstRoot[FILTER]);

				chooseTaskDetailsForm.ShowDialog();

				// A filter counts as picked only when the dialog reports a positive result and a
				// positive selected id. Cancel or an empty pick adds nothing.
				if ( chooseTaskDetailsForm.result > 0 && chooseTaskDetailsForm.selectedId > 0 )
				{
					FilterTab			newFilterTab = new FilterTab();

					// Tab ids come from a running maximum. For example, MaxFilterTabId 4 becomes
					// 5, and 5 is the new tab's ID and its key in FilterTabs.
					taskdb.MaxFilterTabId++;
					newFilterTab.ID = taskdb.MaxFilterTabId;
					newFilterTab.tabControl = 1;
					newFilterTab.filterId = chooseTaskDetailsForm.selectedId;

					taskdb.FilterTabs.Add(newFilterTab.ID, newFilterTab);

					Filter			filter = (Filter)taskdb.tables[FILTER][newFilterTab.filterId];

					// The tab key is the filter id as text, not the FilterTab ID. Removal parses
					// this key back into a filter id to find the FilterTab.
					overviewTaskTabControl.Tabs.Add(newFilterTab.filterId.ToString(), filter.name);

					SaveFilters();
				}
			}
			else
			if ( e.Tool.Key == "Remove Filter Tab" )
			{
				if ( selectedTab != null )
				{
					// Keys "0", "Highlighted" and "Active" are the fixed tabs and cannot be
					// removed. Every other key is a filter id set when the tab was added.
					if ( selectedTab.Key == "0" )
						return;

					if ( selectedTab.Key == "Highlighted" )
						return;

					if ( selectedTab.Key == "Active" )
						return;

					int				filterId = Convert.ToInt32(selectedTab.Key);
					FilterTab		filterTab = FindFilterTabWithFilterId(filterId);

					taskdb.FilterTabs.Remove(filterTab.ID);
					// The count is lowered together with removing the entry, so it stays in step
					// with the FilterTabs collection.
					taskdb.TotalFilterTabs--;
					// Selection moves to the first tab before the removal, so the tab being
					// removed is no longer the selected one when it goes.
					overviewTaskTabControl.SelectedTab = overviewTaskTabControl.Tabs[0];
					overviewTaskTabControl.Tabs.Remove(selectedTab);

					SaveFilterTabs();
				}
			}
			else
			if ( selectedTree == allContactsTree )
			{
				// These checks are separate ifs, not else-if, but each key matches only one of
				// them. The contact tools use SelectedNodes[0], so they act only on a selected
				// node that is a contact.
				if ( e.Tool.Key == "Add Contact" )
				{
					AddContact(allContactsTree);
				}
				// The tree is rebuilt and the contacts saved even when the key matches no contact.
				if ( e.Tool.Key == "Toggle Highlighting This Contact" && selectedTree.SelectedNodes.Count > 0 )
				{
					Contact		contact = GetContactFromTreeKey(selectedTree.SelectedNodes[0].Key);

					if ( contact != null )
						contact.highlighted = !contact.highlighted;

					PopulateAllContactTrees();
					SaveContacts();
				}
				if ( e.Tool.Key == "Sync with Outlook" && selectedTree.SelectedNodes.Count > 0 )
				{
					Contact		contact = GetContactFromTreeKey(selectedTree.SelectedNodes[0].Key);

					if ( contact != null )
						contact.syncWithOutlook = !contact.syncWithOutlook;

					PopulateAllContactTrees();
					SaveContacts();
				}
				// DeleteAllContacts acts on all contacts whatever node is selected; the trees are
				// then rebuilt to drop them.
				if ( e.Tool.Key == "Delete All Contacts" )
				{
					DeleteAllContacts();
					PopulateAllContactTrees();
				}
			}
			else
			if ( selectedTree == priorityTree1 )
			{
				// With a node selected, both keys pass its key to the add routine. With none
				// selected, any tool click that reaches this branch adds a root priority, whatever
				// its key.
				if ( selectedTree.SelectedNodes.Count > 0 )
				{
					Infragistics.Win.UltraWinTree.UltraTreeNode		parentNode = selectedTree.SelectedNodes[0];

					if ( e.Tool.Key == "Add Priority" )
					{
						AddPriority(selectedTree, parentNode.Key);
					}
					if ( e.Tool.Key == "Add Sub-Priority" )
					{
						AddSubPriority(selectedTree, parentNode.Key);
					}
				}
				else
				{
					AddRootPriority(selectedTree);
				}
			}
			else
			if ( selectedTree == statusTree1 )
			{
				// Same rule as the priority tree: with no selected node, any key here adds a root
				// status.
				if ( selectedTree.SelectedNodes.Count > 0 )
				{
					Infragistics.Win.UltraWinTree.UltraTreeNode		parentNode = selectedTree.SelectedNodes[0];

					if ( e.Tool.Key == "Add Status" )
					{
						AddStatus(selectedTree, parentNode.Key);
					}
					if ( e.Tool.Key == "Add Sub-Status" )
					{
						AddSubStatus(selectedTree, parentNode.Key);
					}
				}
				else
				{
					AddRootStatus(selectedTree);
				}
			}
			else
			if ( selectedTree == resourceTree1 || selectedTree == resourceTree2 )
			{
				// Both resource trees share this branch. With no node selected, any key adds a
				// root resource to whichever of the two has focus.
				if ( selectedTree.SelectedNodes.Count > 0 )
				{
					Infragistics.Win.UltraWinTree.UltraTreeNode		parentNode = selectedTree.SelectedNodes[0];

					if ( e.Tool.Key == "Add Resource" )
					{
						AddResource(selectedTree, parentNode.Key);
					}
					if ( e.Tool.Key == "Add Sub-Resource" )
					{
						AddSubResource(selectedTree, parentNode.Key);
					}
					if ( e.Tool.Key == "Toggle Highlighting This Resource" )
					{
						Resource		resource = GetResourceFromTreeKey(parentNode.Key);

						if ( resource != null )
						{
							resource.highlighted = !resource.highlighted;

							// As for contacts, the trees are redrawn to show the change.
							PopulateAllResourceTrees();
							SaveResources();
						}
					}
				}
				else
				{
					AddRootResource(selectedTree);
				}
			}
			else
			if ( selectedTree == categoryTree1 )
			{
				// Same rule for categories: with no selected node, any key here adds a root
				// category.
				if ( selectedTree.SelectedNodes.Count > 0 )
				{
					Infragistics.Win.UltraWinTree.UltraTreeNode		parentNode = selectedTree.SelectedNodes[0];

					if ( e.Tool.Key == "Add Category" )
					{
						AddCategory(selectedTree, parentNode.Key);
					}
					if ( e.Tool.Key == "Add Sub-Category" )
					{
						AddSubCategory(selectedTree, parentNode.Key);
					}
				}
				else
				{
					AddRootCategory(selectedTree);
				}
			}
			else
			if ( selectedTree == todoTree1 || selectedTree == todoTree2 || selectedTree == todoTree3 )
			{
				if ( e.Tool.Key == "Print This Todo List" )
				{
					treeToPrint = selectedTree;

					ultraPrintDocument1.Header.TextCenter = "Todo List";
					ultraPrintPreviewDialog1.Document = ultraPrintDocument1;
					ultraPrintPreviewDialog1.ShowDialog();
				}
			}
			else
			if ( selectedTree == filtersTree1 )
			{
				// At most one operator key matches, and each one sets that operator on the filter
				// behind the selected node. The filter trees are rebuilt after any key, even one
				// that matched no operator.
				if ( selectedTree.SelectedNodes.Count > 0 )
				{
					Infragistics.Win.UltraWinTree.UltraTreeNode		parentNode = selectedTree.SelectedNodes[0];

					if ( e.Tool.Key == "Equal" )
					{
						SetFilterOp(Filter.FilterOp.EQUAL, parentNode.Key);
					}
					if ( e.Tool.Key == "Not Equal" )
					{
						SetFilterOp(Filter.FilterOp.NOT_EQUAL, parentNode.Key);
					}
					if ( e.Tool.Key == "Greater" )
					{
						SetFilterOp(Filter.FilterOp.GREATER, parentNode.Key);
					}
					if ( e.Tool.Key == "Greater Equal" )
					{
						SetFilterOp(Filter.FilterOp.GREATER_EQUAL, parentNode.Key);
					}
					if ( e.Tool.Key == "Smaller" )
					{
						SetFilterOp(Filter.FilterOp.SMALLER, parentNode.Key);
					}
					if ( e.Tool.Key == "Smaller Equal" )
					{
						SetFilterOp(Filter.FilterOp.SMALLER_EQUAL, parentNode.Key);
					}
					if ( e.Tool.Key == "NOT" )
					{
						SetFilterOp(Filter.FilterOp.NOT, parentNode.Key);
					}
					if ( e.Tool.Key == "includes" )
					{
						SetFilterOp(Filter.FilterOp.INCLUDES, parentNode.Key);
					}
					if ( e.Tool.Key == "excludes" )
					{
						SetFilterOp(Filter.FilterOp.EXCLUDES, parentNode.Key);
					}

					PopulateAllFiltersTrees();
				}
				else
				{
					// With no filter node selected, any key here adds a root filter.
					AddRootFilter(selectedTree);
				}
			}
			else
			if ( selectedTree == taskTree1 )
			{
				// Printing is handled before the task lookup, so it works with no task selected.
				// The header carries the caption of the active filter tab.
				if ( e.Tool.Key == "Print Tasks" )
				{
					treeToPrint = taskTree1;

					ultraPrintDocument1.Header.TextCenter = "Tasks: " + overviewTaskTabControl.SelectedTab.Text;
					ultraPrintPreviewDialog1.Document = ultraPrintDocument1;
					ultraPrintPreviewDialog1.ShowDialog();

					return;
				}

				// Every later action needs a task. A failed lookup limits the choice to adding a
				// root task or sorting from id 0, and then leaves.
				Task		task = (Task)taskdb.tables[TASK][selectedTaskId];

				if ( task == null )
				{
					if ( e.Tool.Key == "AddNewTask" )
					{
						AddNewRootTask(selectedTree);
					}
					else
					if ( e.Tool.Key == "Sort Tasks by Task Names" )
					{
						// Id 0 here stands in place of a task id, so the sort starts at the top
						// level rather than under a task, and the whole tree is rebuilt.
						SortSubTasksByNames(0);
						PopulateAllTaskTrees();
					}
					else
					if ( e.Tool.Key == "Sort Tasks by Due Dates" )
					{
						SortSubTasksByDueDates(0);
						PopulateAllTaskTrees();
					}
					else
					if ( e.Tool.Key == "Sort Tasks by Priorities" )
					{
						SortSubTasksByPriorities(0);
						PopulateAllTaskTrees();
					}

					return;
				}

				// Add and sort actions below use the key of the task's own tree node.
				Infragistics.Win.UltraWinTree.UltraTreeNode		parentNode = task.treenode;

				if ( e.Tool.Key == "Start scheduled work period now" )
				{
					// Work-period actions act on selectedappointment, the calendar selection,
					// rather than on the selected task.
					StartWorkNow(selectedappointment);
				}
				else
				if ( e.Tool.Key == "Go to associated task details" )
				{
					// Switches to the Tasks page, the "0" filter tab and Task Details, then
					// selects and scrolls to the task's node if it has one.
					if ( mainTabControl.SelectedTab.Key != "Tasks" )
						this.mainTabControl.Tabs["Tasks"].Selected = true;

					if ( overviewTaskTabControl.SelectedTab.Key != "0" )
						this.overviewTaskTabControl.Tabs["0"].Selected = true;

					this.overviewWorkTabControl.Tabs["Task Details"].Selected = true;

					if ( task.treenode != null )
					{
						task.treenode.Selected = true;
						this.taskTree1.ActiveNode = task.treenode;
						task.treenode.BringIntoView();
					}
				}
				else
				if ( e.Tool.Key == "Finish work period as scheduled" )
				{
					FinishWorkAsScheduled(selectedappointment);
				}
				else
				if ( e.Tool.Key == "AddNewTask" )
				{
					AddNewTask(selectedTree, parentNode.Key);
				}
				else
				if ( e.Tool.Key == "AddNewSubTask" )
				{
					AddNewSubTask(selectedTree, parentNode.Key);
				}
				else
				if ( e.Tool.Key == "Sort Tasks by Task Names" )
				{
					// Only this task's sub-tasks are sorted, and the rebuild is given the node
					// key. The "Hide Completed Sub-Tasks" rebuild below is given task.ID as text
					// instead.
					SortSubTasksByNames(task.ID);
					PopulateAllTaskTrees(parentNode.Key);
				}
				else
				if ( e.Tool.Key == "Sort Tasks by Due Dates" )
				{
					SortSubTasksByDueDates(task.ID);
					PopulateAllTaskTrees(parentNode.Key);
				}
				else
				if ( e.Tool.Key == "Sort Tasks by Priorities" )
				{
					SortSubTasksByPriorities(task.ID);
					PopulateAllTaskTrees(parentNode.Key);
				}
				else
				if ( e.Tool.Key == "Start a new work period" )
				{
					AddRunningTask(task);
				}
				else
				if ( e.Tool.Key == "Stop this work period" )
				{
					StopRunningTask(task);
				}
				else
				if ( e.Tool.Key == "Do Not Sync" )
				{
					// Unlike the sync choices below, this choice leaves the Outlook link and the
					// modification time unchanged.
					task.syncOutlookAs = SyncOutlookAsType.None;
					this.SetTreenodeAppearanceFromTask(task.treenode, task);
				}
				else
				if ( e.Tool.Key == "Sync As Note" )
				{
					// A link to an Outlook item of another kind would make the sync take the task
					// as deleted in Outlook; without it the task is carried there anew.
					if ( task.syncOutlookAs != SyncOutlookAsType.Note )
						task.outlookId = "";
					task.syncOutlookAs = SyncOutlookAsType.Note;
					// Each sync choice except "Do Not Sync" stamps the task with the current time
					// as well as setting the sync type.
					task.lastModTime = DateTime.Now;
					this.SetTreenodeAppearanceFromTask(task.treenode, task);
				}
				else
				if ( e.Tool.Key == "Sync As Task" )
				{
					// A link to an Outlook item of another kind would make the sync take the task
					// as deleted in Outlook; without it the task is carried there anew.
					if ( task.syncOutlookAs != SyncOutlookAsType.Task )
						task.outlookId = "";
					task.syncOutlookAs = SyncOutlookAsType.Task;
					task.lastModTime = DateTime.Now;
					this.SetTreenodeAppearanceFromTask(task.treenode, task);
				}
				else
				if ( e.Tool.Key == "Sync As Calendar" )
				{
					// This branch sets the type and time without clearing outlookId.
					task.syncOutlookAs = SyncOutlookAsType.Calendar;
					task.lastModTime = DateTime.Now;
					this.SetTreenodeAppearanceFromTask(task.treenode, task);
				}
				else
				if ( e.Tool.Key == "Mark Anchor Task" )
				{
					// Marking works as a toggle. Any earlier anchor first has its node appearance
					// rebuilt from its task. Clicking the current anchor again clears anchorTaskId
					// and adds no mark.
					if ( anchorTaskId > 0 )
					{
						Task		prevAnchorTask = (Task)taskdb.tables[TASK][anchorTaskId];

						if ( prevAnchorTask != null && prevAnchorTask.treenode != null )
							this.SetTreenodeAppearanceFromTask(prevAnchorTask.treenode, prevAnchorTask);

						if ( task.ID == anchorTaskId )
						{
							anchorTaskId = 0;
							return;
						}
					}

					// The new anchor is recorded by id and, when it has a tree node, marked with
					// an extra left image.
					anchorTaskId = task.ID;

					if ( task.treenode != null )
						task.treenode.LeftImages.Add(77);
				}
				else
				if ( e.Tool.Key == "Absorb into Anchor Task" )
				{
					AbsorbTaskIntoAnchorTask(task);
				}
				else
				if ( e.Tool.Key == "Reparent Work Period to Anchor Task" )
				{
					ReparentWorkItemToAnchor(selectedappointment);
				}
				else
				if ( e.Tool.Key == "Start work period as scheduled, finish Now" )
				{
					StartStopNowTask(selectedappointment);
				}
				else
				if ( e.Tool.Key == "Start as Scheduled and Continue Running" )
				{
					StartAndKeepRunning(selectedappointment);
				}
				else
				if ( e.Tool.Key == "Start new work period of same task" )
				{
					AddRunningTaskFromAppointment(selectedappointment);
				}
				else
				if ( e.Tool.Key == "Hide Completed Sub-Tasks" )
				{
					// This flag is stored per task. The rebuild shows or hides that task's
					// completed children.
					task.hideCompletedSubtasks = !task.hideCompletedSubtasks;

					PopulateAllTaskTrees(task.ID.ToString());
				}
				else
				if ( e.Tool.Key == "Complete Task" )
				{
					CompleteTask(task);
				}
				else
				if ( e.Tool.Key == "Resume this work period" )
				{
					ResumeTask(selectedappointment);
				}
				else
				if ( e.Tool.Key == "Add Task to Selection" )
				{
					AddTaskToSelection(task);
				}
				else
				if ( e.Tool.Key == "Re-parent under Ad-Hoc tasks" )
				{
					ReparentToAdhocTasks(parentNode.Key);
				}
				else
				if ( e.Tool.Key == "Remove contact from work period" )
				{
					if ( selectedappointment == null )
						return;

					// The appointment's Tag holds the id of its work item, which is the key into
					// WorkItems.
					Int32			workItemId = (int)selectedappointment.Tag;
					WorkItem		workItem = (WorkItem)taskdb.WorkItems[workItemId];

					PromptRemoveContactFromWorkItem(workItem);
				}
				else
				if ( e.Tool.Key == "Remove resource from work period" )
				{
					if ( selectedappointment == null )
						return;

					Int32			workItemId = (int)selectedappointment.Tag;
					WorkItem		workItem = (WorkItem)taskdb.WorkItems[workItemId];

					PromptRemoveResourceFromWorkItem(workItem);
				}
			}
			else
			if ( selectedTree == workTree1
			  || selectedTree == workTree2
			  || selectedTree == contactsTaskLogTree
			  || selectedTree == contactsDayLogTree
			  || selectedTree == resourcesTaskLogTree
			  || selectedTree == resourcesDayLogTree )
			{
				// Only one of the title tests can match, since the six trees are distinct. Each
				// log tree is paired with its own tab control, whose state PrintWorkLogTitle turns
				// into the title.
				if ( e.Tool.Key == "Print This Log" )
				{
					treeToPrint = selectedTree;

					ultraPrintPreviewDialog1.Document = ultraPrintDocument1;
					string		printTitleText = "";

					if ( treeToPrint == workTree1 )
					{
						printTitleText = "Task Log: ";
						printTitleText += PrintWorkLogTitle(overviewWorkListTabControl);
					}
					if ( treeToPrint == workTree2 )
					{
						printTitleText = "Day Log: ";
						printTitleText += PrintWorkLogTitle(overviewWorkListByDateTabControl);
					}
					if ( treeToPrint == contactsTaskLogTree )
					{
						printTitleText = "Task Log: ";
						printTitleText += PrintWorkLogTitle(contactsTaskLogTabControl);
					}
					if ( treeToPrint == contactsDayLogTree )
					{
						printTitleText = "Day Log: ";
						printTitleText += PrintWorkLogTitle(contactsDayLogTabControl);
					}
					if ( treeToPrint == resourcesTaskLogTree )
					{
						printTitleText = "Task Log: ";
						printTitleText += PrintWorkLogTitle(resourcesTaskLogTabControl);
					}
					if ( treeToPrint == resourcesDayLogTree )
					{
						printTitleText = "Day Log: ";
						printTitleText += PrintWorkLogTitle(resourcesDayLogTabControl);
					}

					ultraPrintDocument1.Header.TextCenter = printTitleText;
					ultraPrintPreviewDialog1.ShowDialog();
				}
				else
				if ( e.Tool.Key == "Go to associated task details" )
				{
					// A zero task id means no task is tied to the selected log entry, so nothing
					// happens.
					if ( selectedTaskId == 0 )
						return;

					// These switches must come before the "Tasks" test, so a click from Contacts
					// or Resources also reaches it once the page has changed.
					if ( this.mainTabControl.SelectedTab.Key == "Contacts" )
						this.mainTabControl.Tabs["Tasks"].Selected = true;

					if ( this.mainTabControl.SelectedTab.Key == "Resources" )
						this.mainTabControl.Tabs["Tasks"].Selected = true;

					if ( this.mainTabControl.SelectedTab.Key == "Tasks" )
					{
						this.overviewTaskTabControl.Tabs["0"].Selected = true;

						UltraTreeNode	taskNode = this.taskTree1.GetNodeByKey(selectedTaskId.ToString());

						// The node can be missing when the current tree filter hides the task. One
						// rebuild with forceToShowAllTasks set to true brings it in, and the flag
						// is cleared at once so later rebuilds filter normally.
						if ( taskNode == null )
						{
							// show all tasks
							this.forceToShowAllTasks = true;
							PopulateAllTaskTrees();
							taskNode = this.taskTree1.GetNodeByKey(selectedTaskId.ToString());
							this.forceToShowAllTasks = false;
						}

						taskNode.Selected = true;
						this.taskTree1.ActiveNode = taskNode;
						taskNode.BringIntoView();
						this.overviewWorkTabControl.Tabs["Task Details"].Selected = true;
					}
				}
				else
				if ( e.Tool.Key == "Go to Work Period in Schedule" )
				{
					if ( selectedWorkItemId == 0 )
						return;

					// The jump needs the work item and its calendar appointment. If either is
					// missing, nothing happens.
					WorkItem		workItem = (WorkItem)taskdb.WorkItems[selectedWorkItemId];

					if ( workItem == null )
						return;

					Appointment		apt = workItem.apt;

					if ( apt == null )
						return;

					// The schedule moves to the calendar day of the work period's start before the
					// appointment is selected.
					this.selectedDay = workItem.start.Date;

					ShowSelectedDaySchedule();

					// Other selected appointments are cleared first, so only this work period ends
					// up selected.
					workItemCalendarInfo.SelectedAppointments.Clear();
					apt.Selected = true;

					// Each main page has its own schedule tabs and day view. The view on the
					// current page is switched to Day and scrolled to the time slot holding the
					// start.
					if ( this.mainTabControl.SelectedTab.Key == "Tasks" )
					{
						this.overviewWorkTabControl.Tabs["Schedule"].Selected = true;
						this.scheduleTabControl.Tabs["Day"].Selected = true;
						TimeSlot				timeSlotObj = this.ultraDayView1.GetTimeSlotFromTime(workItem.start);
						this.ultraDayView1.EnsureTimeSlotVisible(timeSlotObj.Index, true);
					}
					if ( this.mainTabControl.SelectedTab.Key == "Contacts" )
					{
						this.allContactDetailsTabControl.Tabs["Schedule"].Selected = true;
						this.ultraTabControl3.Tabs["Day"].Selected = true;
						TimeSlot				timeSlotObj = this.ultraDayView2.GetTimeSlotFromTime(workItem.start);
						this.ultraDayView2.EnsureTimeSlotVisible(timeSlotObj.Index, true);
					}
					if ( this.mainTabControl.SelectedTab.Key == "Resources" )
					{
						this.resourceDetailsTabControl.Tabs["Schedule"].Selected = true;
						this.ultraTabControl5.Tabs["Day"].Selected = true;
						TimeSlot				timeSlotObj = this.ultraDayView3.GetTimeSlotFromTime(workItem.start);
						this.ultraDayView3.EnsureTimeSlotVisible(timeSlotObj.Index, true);
					}

					// The selected task id is cleared after the jump.
					selectedTaskId = 0;
				}
				else
				if ( e.Tool.Key == "Go to Selected Day in Schedule" )
				{
					// The day view of the current main page is made visible, then the selected
					// day's schedule is shown in it.
					if ( this.mainTabControl.SelectedTab.Key == "Tasks" )
					{
						this.overviewWorkTabControl.Tabs["Schedule"].Selected = true;
						this.scheduleTabControl.Tabs["Day"].Selected = true;
					}
					if ( this.mainTabControl.SelectedTab.Key == "Contacts" )
					{
						this.allContactDetailsTabControl.Tabs["Schedule"].Selected = true;
						this.ultraTabControl3.Tabs["Day"].Selected = true;
					}
					if ( this.mainTabControl.SelectedTab.Key == "Resources" )
					{
						this.resourceDetailsTabControl.Tabs["Schedule"].Selected = true;
						this.ultraTabControl5.Tabs["Day"].Selected = true;
					}

					ShowSelectedDaySchedule();
				}
			}
		}
	}
}
