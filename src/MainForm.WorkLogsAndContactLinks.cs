/*
 * Builds the work-log and contact views of the main form from the in-memory task database and
 * keeps the id-linked lists that tie contacts and resources to tasks and work periods. Every
 * structure here is a chain of ids looked up in taskdb tables. Tasks chain to siblings through
 * nextID and to their first child through subID, and work items chain through nextWorkItemId. Each
 * walk stops when a lookup returns null. The view code reads the shared selection fields
 * (selectedTaskId, selectedWorkItemId, selectedDay) and the dbChanged and ready flags. The list
 * code takes list items from, and returns them to, a free list saved in the database. The Outlook
 * entry points run the chosen sync or import steps, save, and then rebuild every task and contact
 * tree.
 */
namespace TaskTrackAnalyst
{
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO.Compression;
using Microsoft.Win32;
using System.Resources;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win;


public partial class MainForm : System.Windows.Forms.Form
{
/* Tree manipulations */
    private void workLogTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
    // The tree clicked becomes selectedTree on any button, and only a right click goes on to
    // change the selection or the toolbar tools.
    UltraTree tree = sender as UltraTree;
    selectedTree = tree;
    UltraTreeNode u = tree.GetNodeFromPoint(new Point(e.X,e.Y));
    // A right click selects the node under the pointer and turns each "Go to" tool on or off for
    // that node's kind. Each enabled tool is still gated by okayToRun.
    if ( e.Button == MouseButtons.Right) {   /* right click mouse */
        if ( u != null ) {
            u.Selected = true;
            string key = u.Key;
            // The first character of a node key gives its kind and the rest is its id. 'T' carries
            // a task id, 'Z' a to-do id (its task is taken), 'W' a work item id and 'D' a date.
            // "T42" gives task 42.
            if ( key[0] == 'T' || key[0] == 'Z' ) {//task details menu item ok for task or todo item
                selectedTaskId = Convert.ToInt32(key.Substring(1));
                // For a to-do, the id read from the key is replaced by the id of the task that
                // owns that to-do.
                if ( key[0] == 'Z' ) selectedTaskId = ((TodoItem) this.taskdb.TodoItems[selectedTaskId]).taskId;
                ultraToolbarsManager1.Tools["Go to associated task details"].SharedProps.Enabled = okayToRun;
            } else {
                ultraToolbarsManager1.Tools["Go to associated task details"].SharedProps.Enabled = false;
                // A work item's task tool is enabled only when both the work item and its task
                // still exist. This keeps selectedTaskId from pointing at a deleted task.
                if (key[0] == 'W' ) {
                    selectedWorkItemId = Convert.ToInt32(key.Substring(1));
                    WorkItem w = (WorkItem) this.taskdb.WorkItems[selectedWorkItemId];
                    if ( w != null ) {
                        Task t = (Task) this.taskdb.tables[TASK][w.taskId];
                        if ( t != null ) { // This is a work item whose task is still available
                            selectedTaskId = t.ID;
                            ultraToolbarsManager1.Tools["Go to associated task details"].SharedProps.Enabled = okayToRun;
                        }
                    }
                }
            }
            if ( key[0] == 'W' ) { // workitem selected
                // selectedWorkItemId is set again here for the schedule tool, whether or not the
                // work item's task was found above.
                selectedWorkItemId = Convert.ToInt32(key.Substring(1));
                ultraToolbarsManager1.Tools["Go to Work Period in Schedule"].SharedProps.Enabled = okayToRun;
            } else {
                ultraToolbarsManager1.Tools["Go to Work Period in Schedule"].SharedProps.Enabled = false;
            }
            if ( key[0] == 'D' ) {  // day selected
                // The text after 'D' is a MM/DD/YYYY date, read with the month-first culture.
                selectedDay = Convert.ToDateTime(key.Substring(1), cultureinfo);
                ultraToolbarsManager1.Tools["Go to Selected Day in Schedule"].SharedProps.Enabled = okayToRun;
            } else {
                ultraToolbarsManager1.Tools["Go to Selected Day in Schedule"].SharedProps.Enabled = false;
            }
        }else{
            // A right click on empty space clears the selection and disables all three tools, so
            // none of them acts on a stale id.
            tree.SelectedNodes.Clear();
            ultraToolbarsManager1.Tools["Go to associated task details"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["Go to Work Period in Schedule"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["Go to Selected Day in Schedule"].SharedProps.Enabled = false;
        }
    }
    }

/* End of tree manipulations */

// Work Log Screen

    private void PopulateWorkItemsToWorkLogCalendar(int tid,UltraCalendarInfo cal,
            DateTime begin, DateTime end)
    {
    // Adds to cal one appointment for each work item of this task whose start lies in [begin,
    // end). An item is included by its start alone. With begin at Monday 00:00 and end at Tuesday
    // 00:00, a period from Monday 23:00 to Tuesday 01:00 is shown whole, and one starting at
    // Tuesday 00:00 is not.
    Task t = (Task) this.taskdb.tables[TASK][tid];
    if ( t == null ) return;

    WorkItem work = (WorkItem) this.taskdb.WorkItems[t.firstWorkItemId];
    while ( work != null ) {
        if ( work.start >= begin && work.start < end ) {
            Appointment apt = cal.Appointments.Add(work.start,work.end,t.desc);
            // The Tag holds the work item id and work.apt points back at the appointment, so
            // either side can find the other later.
            apt.Tag = work.workitemId;
            work.apt = apt;
            this.SetAppointmentAppearanceFromWorkItem(apt,work);
        }
        work = (WorkItem) this.taskdb.WorkItems[work.nextWorkItemId];
    }
    }

    /// <summary>
    /// Fills cal depth first for a task and its whole subtree. The task's own periods go in first,
    /// then each subtask in sibling order, each through its own recursive call.
    /// </summary>
    private void PopulateWorkLogCalendar(int tid, UltraCalendarInfo cal,
            DateTime begin, DateTime end)
    {
    Task t = (Task) this.taskdb.tables[TASK][tid];
    if ( t == null) return;
    // A firstWorkItemId of 0 means the task has no work periods, so the walk over them is skipped.
    if ( t.firstWorkItemId > 0 ) {
        this.PopulateWorkItemsToWorkLogCalendar(tid,cal,begin,end);
    }
    Task st = (Task) this.taskdb.tables[TASK][t.subID];
    while ( st != null ) {
        this.PopulateWorkLogCalendar(st.ID,cal,begin,end);
        st = (Task) this.taskdb.tables[TASK][st.nextID];
    }
    }

    private void PopulateWorkLogCalendar(UltraCalendarInfo cal, DateTime begin, DateTime end)
    {
    // Clears any earlier appointments before refilling, so one call shows a fresh view.
    if ( cal != null) cal.Appointments.Clear();
    if ( this.selectedTaskCalendarViewOption ) { //show only one task
        // In single-task mode nothing is shown until a task is selected (id above 0). The selected
        // task's periods are then taken from all time.
        if ( selectedTaskId > 0 ) {
            this.PopulateWorkLogCalendar(selectedTaskId,this.workItemCalendarInfo,
                DateTime.MinValue,DateTime.MaxValue);
        }
    }else{ // show all tasks
        // In all-tasks mode the root tasks are walked in sibling order from FirstRoot, and each
        // root brings in its subtree.
        int tid = this.taskdb.FirstRoot[TASK];
        while( tid > 0) {
            this.PopulateWorkLogCalendar(tid,cal,begin,end);
            Task t = (Task) this.taskdb.tables[TASK][tid];
            tid = t.nextID;
        }
        // dbChanged is cleared only after this full rebuild. ShowTaskWorkLog reads the flag to
        // decide whether the single-task calendar needs refilling.
        this.dbChanged = false;
    }
    }

    private System.DateTime SelectedPeriodBegin(UltraTabControl c)
    {
    // Maps the selected tab's key to the start of its period. A key that matches none of the six
    // names leaves the result at the current time.
    string tabLabel = c.SelectedTab.Key;
    System.DateTime time = DateTime.Now;
    if ( tabLabel == "Day" ) {
        time = this.SelectedDayBegin();
    }
    if ( tabLabel == "Week" ) {
        time = this.SelectedWeekBegin();
    }
    if ( tabLabel == "Month" ) {
        time = this.SelectedMonthBegin();
    }
    if ( tabLabel == "Future" ) {
        time = this.FutureBegin();
    }
    if ( tabLabel == "Past" ) {
        time = this.PastBegin();
    }
    if ( tabLabel == "All" ) {
        time = this.AllBegin();
    }
    return time;
    }

    private System.DateTime SelectedPeriodEnd(UltraTabControl c)
    {
    // The end-of-period counterpart of SelectedPeriodBegin, using the same keys. An unknown key
    // again gives the current time, which makes an empty range when paired with the begin.
    string tabLabel = c.SelectedTab.Key;
    System.DateTime time = DateTime.Now;
    if ( tabLabel == "Day" ) {
        time = this.SelectedDayEnd();
    }
    if ( tabLabel == "Week" ) {
        time = this.SelectedWeekEnd();
    }
    if ( tabLabel == "Month" ) {
        time = this.SelectedMonthEnd();
    }
    if ( tabLabel == "Future" ) {
        time = this.FutureEnd();
    }
    if ( tabLabel == "Past" ) {
        time = this.PastEnd();
    }
    if ( tabLabel == "All" ) {
        time = this.AllEnd();
    }
    return time;
    }

    /// <summary>
    /// Refreshes whichever work-log view is on the selected overview tab for one task. A missing
    /// task leaves the view unchanged.
    /// </summary>
    private void ShowTaskWorkLog(int tid)
    {
    Task thisItem = (Task) this.taskdb.tables[TASK][tid];
    if ( thisItem == null ) return;

    if ( this.overviewWorkTabControl.SelectedTab.Key == "List by Task") {
        // The tree is emptied and hidden while it is filled, then shown again, so the nodes are
        // not drawn one at a time.
        this.workTree1.Nodes.Clear();
        System.DateTime begin =
            this.SelectedPeriodBegin(this.overviewWorkListTabControl);
        System.DateTime end =
            this.SelectedPeriodEnd(this.overviewWorkListTabControl);
        this.workTree1.Visible = false;
        // The period comes from the list tab control that belongs to this view. The task list and
        // the date list each keep their own period tab.
        this.PopulateWorkLogTreeByTask(this.workTree1.Nodes,tid,begin,end);
        this.workTree1.Visible = true;
        this.EnsureTreetopVisible(this.workTree1);
    }else if(this.overviewWorkTabControl.SelectedTab.Key == "List by Date") {
        this.workTree2.Nodes.Clear();
        System.DateTime begin =
            this.SelectedPeriodBegin(this.overviewWorkListByDateTabControl);
        System.DateTime end =
            this.SelectedPeriodEnd(this.overviewWorkListByDateTabControl);
        this.workTree2.Visible = false;
        this.PopulateWorkLogTreeByDate(this.workTree2,tid,begin,end);
        this.workTree2.Visible = true;
    }else{
        // The calendar is refilled only when the data changed and it is in single-task mode.
        // Otherwise the appointments already shown are kept.
        if ( this.dbChanged && this.selectedTaskCalendarViewOption ) {
            this.workItemCalendarInfo.Appointments.Clear();
            this.PopulateWorkLogCalendar(tid,this.workItemCalendarInfo,
                DateTime.MinValue,DateTime.MaxValue);
        }
    }
    }



    private void workLogListTabControl_SelectedTabChanged(object sender,
        Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
    {
    // Tab changes raised before the form sets ready do nothing, so a half-built form is never
    // filled.
    if ( ! this.ready) return;
    this.ShowTaskWorkLog(this.selectedTaskId);
    }

    private void workLogListByDateTabControl_SelectedTabChanged(object sender,
        Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
    {
    // Same guard and refresh as the task-list tab handler, for the date-list period tabs.
    if ( ! this.ready) return;
    this.ShowTaskWorkLog(this.selectedTaskId);
    }

    private void ShowTaskHistory(int tid)
    {
    Task thisItem = (Task) this.taskdb.tables[TASK][tid];
    if ( thisItem == null ) return;
    }

    /// <summary>
    /// List items are reused from the free list (a chain through nextID that starts at
    /// listItemFreeList) before a new id is taken. Free items stay in the LISTITEM table, so the
    /// chain is saved with the file.
    /// </summary>
    private ListItem GetListItem()
    {
    // A lookup with the free-list head yields null when the free list is empty, and a new item is
    // then created.
    ListItem l = (ListItem) taskdb.tables[LISTITEM][taskdb.listItemFreeList];
    if ( l != null ) {
        taskdb.listItemFreeList = l.nextID;
    } else {
        l = new ListItem();
        // New ids are one above the table's highest so far. With MaxId at 5 the new item gets id
        // 6, and MaxId becomes 6.
        l.ID = ++taskdb.MaxId[LISTITEM];
        taskdb.tables[LISTITEM].Add(l.ID,l);
    }
    // The fields are reset so that a reused item brings no links or reference from its earlier
    // use.
    l.prevID = 0;
    l.nextID = 0;
    l.refID = 0;
    l.type = 0;
    return l;
    }

    /// <summary>
    /// The item must already be unlinked from its list; it goes to the head of the free list.
    /// </summary>
    private void ReturnListItemToFreeList(ListItem l)
    {
    // Clears every field except nextID, which is then set to the old free-list head. The item is
    // pushed on the front. The free chain uses nextID only, so prevID stays 0.
    l.prevID = 0;
    l.refID = 0;
    l.type = 0;
    l.nextID = taskdb.listItemFreeList;
    taskdb.listItemFreeList = l.ID;
    }

    // The lists below are doubly linked through prevID/nextID, with the first and last ids kept
    // on the owner. refID is the id of the record listed and type the table it is in (6 for
    // contacts, RESOURCE, TASK). A first id of 0 means an empty list.

    private void AddListItem(ref int first, ref int last, int refId, int type)
    {
    // Appends to the tail without checking for duplicates. Callers that must avoid duplicates test
    // membership first.
    ListItem l = GetListItem();
    l.refID = refId;
    l.type = type;
    // For an empty list the new item becomes both first and last. If the empty list gets id 7,
    // first and last are both 7. Adding id 8 next sets item 7's nextID to 8 and item 8's prevID to
    // 7, and last becomes 8.
    if ( first == 0 ) {
        first = l.ID;
    } else {
        ListItem lastItem = (ListItem) taskdb.tables[LISTITEM][last];
        lastItem.nextID = l.ID;
        l.prevID = lastItem.ID;
    }
    last = l.ID;
    }

    private void RemoveListItem(ref int first, ref int last, int refId)
    {
    // Finds the first item whose refID matches, searching from the head. Only that one item is
    // removed, and if none matches the list is left unchanged.
    ListItem l = (ListItem) taskdb.tables[LISTITEM][first];
    while ( l != null && l.refID != refId ) {
        l = (ListItem) taskdb.tables[LISTITEM][l.nextID];
    }
    if ( l == null ) return;
    // Ids of 0 look up nothing, so a null prev marks the head and a null next marks the tail. The
    // owner's first and last ids are then moved instead. Removing 8 from 7,8,9 links 7 to 9.
    // Removing 7 makes 8 the first.
    ListItem prev = (ListItem) taskdb.tables[LISTITEM][l.prevID];
    ListItem next = (ListItem) taskdb.tables[LISTITEM][l.nextID];
    if ( prev != null ) {
        prev.nextID = l.nextID;
    } else {
        first = l.nextID;
    }
    if ( next != null ) {
        next.prevID = l.prevID;
    } else {
        last = l.prevID;
    }
    // The unlinked item goes back to the free list and can be reused by the next GetListItem.
    ReturnListItemToFreeList(l);
    }

    private void AddContactToTask(Task t, int contactId)
    {
    // Contacts on a task are listed with type 6. This differs from AddContactToWorkItem, which
    // uses the contact's own tableID.
    AddListItem(ref t.firstContactListId, ref t.lastContactListId, contactId, 6);
    }

    private void AddResourceToTask(Task t, int resourceId)
    {
    AddListItem(ref t.firstResourceListId, ref t.lastResourceListId, resourceId, RESOURCE);
    }

    private void RemoveContactFromTask(Task t, int contactId)
    {
    RemoveListItem(ref t.firstContactListId, ref t.lastContactListId, contactId);
    }

    /// <summary>
    /// ResourceInTask counts the assignee as well, so the resource is taken off both: the
    /// assignment and the resource list.
    /// </summary>
    private void RemoveResourceFromTask(Task t, int resourceId)
    {
    // An assignee equal to the removed resource is cleared as well. The resource list entry is
    // then removed, if one exists.
    if ( t.assignToId == resourceId ) {
        t.assignToId = 0;
    }
    RemoveListItem(ref t.firstResourceListId, ref t.lastResourceListId, resourceId);
    }

    /// <summary>
    /// A contact dropped on a work period that already lists it is not listed twice.
    /// </summary>
    private void AddContactToWorkItem(Contact c, WorkItem w)
    {
    if ( ContactInWorkItem(c,w) ) return;
    AddListItem(ref w.firstContactListId, ref w.lastContactListId, c.ID, c.tableID);
    }

    /// <summary>
    /// As with contacts, a resource already listed on the work period is not added again.
    /// </summary>
    private void AddResourceToWorkItem(Resource r, WorkItem w)
    {
    if ( ResourceInWorkItem(r,w) ) return;
    AddListItem(ref w.firstResourceListId, ref w.lastResourceListId, r.ID, RESOURCE);
    }

    private void RemoveContactFromWorkItem(WorkItem w, int contactId)
    {
    // Removes the first entry for this contact. An id that is not listed changes nothing.
    RemoveListItem(ref w.firstContactListId, ref w.lastContactListId, contactId);
    }

    private void RemoveResourceFromWorkItem(WorkItem w, int resourceId)
    {
    RemoveListItem(ref w.firstResourceListId, ref w.lastResourceListId, resourceId);
    }

    /// <summary>
    /// The chooser offers the work period's own contacts; the one picked is taken off.
    /// </summary>
    private void PromptRemoveContactFromWorkItem(WorkItem w)
    {
    if ( w == null ) return;
    // ChooseTaskDetail shows the chooser, which the delegate fills from the work period's contact
    // list, and returns the chosen id.
    int id = ChooseTaskDetail("Remove Contact from Work Period", delegate { FillChooserFromList(w.firstContactListId, true); });
    Contact c = (Contact) taskdb.Contacts[id];
    // When the returned id names no contact, nothing is removed or saved.
    if ( c != null ) {
        RemoveContactFromWorkItem(w,c.ID);
        ultraStatusBar1.Panels["Details"].Text = c.fileAs + " removed";
        // The work items are saved right after the change, so the removal persists without a full
        // save.
        SaveWorkItems();
    }
    }

    private void PromptRemoveResourceFromWorkItem(WorkItem w)
    {
    if ( w == null ) return;
    // Same flow as the contact prompt. The chooser is filled from the resource list, and the id is
    // looked up in the RESOURCE table.
    int id = ChooseTaskDetail("Remove Resource from Work Period", delegate { FillChooserFromList(w.firstResourceListId, false); });
    Resource r = (Resource) taskdb.tables[RESOURCE][id];
    if ( r != null ) {
        RemoveResourceFromWorkItem(w,r.ID);
        ultraStatusBar1.Panels["Details"].Text = r.name + " removed";
        SaveWorkItems();
    }
    }

    /// <summary>
    /// Appends the task to the contact's cached active-task list. PurgeActiveTaskList leaves
    /// lastActiveTaskId behind, so an empty list is told by its first id.
    /// </summary>
    private void AddTaskToContactActiveTaskList(Contact c, Task t)
    {
    AddListItem(ref c.firstActiveTaskId, ref c.lastActiveTaskId, t.ID, TASK);
    }

    private void PurgeActiveTaskList(Contact c)
    {
    // Empties the contact's active-task list by moving each item to the free list, from the head
    // on.
    ListItem l = (ListItem) taskdb.tables[LISTITEM][c.firstActiveTaskId];
    while ( l != null ) {
        // The head is moved to the next item before the current item is returned.
        // ReturnListItemToFreeList overwrites nextID with the free-list head, so reading nextID
        // afterward would follow the free chain.
        c.firstActiveTaskId = l.nextID;
        ReturnListItemToFreeList(l);
        l = (ListItem) taskdb.tables[LISTITEM][c.firstActiveTaskId];
    }
    }

    private bool ContactInTask(Contact c, Task t)
    {
    // Linear scan of the task's own contact list. A contact listed only on a parent task or on a
    // work period is not found here.
    ListItem l =
        (ListItem)taskdb.tables[LISTITEM][t.firstContactListId];
    while ( l != null ) {
        if ( l.refID == c.ID ) return true;
        l =
        (ListItem)taskdb.tables[LISTITEM][l.nextID];
    }
    return false;
    }

    private bool ContactInWorkItem(Contact c, WorkItem w)
    {
    // Same scan over a work period's contact list.
    ListItem l =
        (ListItem) taskdb.tables[LISTITEM][w.firstContactListId];
    while ( l != null ) {
        if ( l.refID == c.ID ) return true;
        l =
        (ListItem)taskdb.tables[LISTITEM][l.nextID];
    }
    return false;
    }

    private bool ContactInActiveWorkItemOfTask(Contact c, Task t)
    {
    // A work period counts as active when its start is at or after today's midnight. A period that
    // began yesterday at 23:00 does not count, even if it is still running.
    if ( c == null || t == null ) return false;
    WorkItem w =
        (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
    while ( w != null ) {
        if ( w.start >= DateTime.Today && ContactInWorkItem(c,w)) {
        return true;
        }
        w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
    }
    return false;
    }

    private void FindActiveTasksOfContact(Contact c, Task t)
    {
    // Walks t and its later siblings. Completed tasks are skipped together with their subtrees.
    while ( t != null ) {
        if ( !t.complete ) {
        if ( TaskIsActive(t) ) {
            // An active task is listed when the contact is on the task itself or on one of its
            // active work periods. Its subtasks are not searched then.
            if ( ContactInTask(c,t) || ContactInActiveWorkItemOfTask(c,t) ) {
                // Add it to the contact list
                AddTaskToContactActiveTaskList(c,t);
            }
        }else{  //No active work items were found, let's look at the subtasks.
            // Only a task that TaskIsActive rejects is searched through its subtasks, so a listed
            // task is never listed again for a child.
            if ( t.subID > 0 ) {

            Task st =
            (Task) taskdb.tables[TASK][t.subID];
            FindActiveTasksOfContact(c,st);
            }
        }
        }
        t = (Task) taskdb.tables[TASK][t.nextID];
    }
    return;
    }
    private void ShowActiveTasksOfContact(int contactid)
    {
    Contact c = (Contact) taskdb.Contacts[contactid];
    if ( c == null ) return;
    // The cached list is rebuilt only when marked invalid. It is purged first so the rebuild
    // cannot append duplicates. The valid flag is set only after the search ends.
    if ( !c.activeTaskListValid ) {
        Task t = (Task) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
        PurgeActiveTaskList(c);
        FindActiveTasksOfContact(c,t);
        c.activeTaskListValid = true;
    }
    PopulateActiveTasksOfContact(contactsTaskLogTree,contactid);
    }

    private void ShowActiveTasksOfContactInTree(UltraTree tree, int contactid)
    {
    // Same cached rebuild as ShowActiveTasksOfContact, but the result goes into the tree passed
    // in.
    Contact c = (Contact) taskdb.Contacts[contactid];
    if ( c == null ) return;
    if ( !c.activeTaskListValid ) {
        Task t = (Task) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
        PurgeActiveTaskList(c);
        FindActiveTasksOfContact(c,t);
        c.activeTaskListValid = true;
    }
    PopulateActiveTasksOfContact(tree,contactid);
    }

    private void PopulateActiveTasksOfContact(UltraTree tree, int contactid)
    {
    Contact c = (Contact) taskdb.Contacts[contactid];
    if ( c == null ) return;
    // Each node is keyed by the list item id, not the task id. Entries whose task no longer exists
    // are skipped.
    tree.Nodes.Clear();
    ListItem l = (ListItem) taskdb.tables[LISTITEM][c.firstActiveTaskId];
    while ( l != null ) {
        Task t = (Task) taskdb.tables[TASK][l.refID];
        if ( t != null ) {
        tree.Nodes.Add(l.ID.ToString(),t.desc);
        }
        l = (ListItem) taskdb.tables[LISTITEM][l.nextID];
    }
    }

    private bool ContactIsActiveInTask(Contact c, Task t)
    {
    Task st;
    // Searches the subtasks first, depth first, and stops at the first subtask where the contact
    // is active.
    if ( t.subID > 0 ) {
        st =
            (Task) taskdb.tables[TASK][t.subID];
        while ( st != null ) {
        if ( ContactIsActiveInTask(c,st) ) {
            return true;
        }
        st =
            (Task) taskdb.tables[TASK][st.nextID];
        }
    }
    // No subtasks contain this contact, let's look at this task.
    bool inContactReferenceList;
    // The task-level membership is read once, before the work-period loop. Inside the loop, any
    // period starting today or later then settles the answer when the contact is on the task.
    inContactReferenceList = ContactInTask(c,t);
    WorkItem w =
        (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
    while ( w != null ) {
        // When the contact is not on the task, it must be on that same future period. A task with
        // no periods from today on returns false, whatever its contact list says.
        if ( w.start >= DateTime.Today ) { // This is a work item that is for today or in the future
        if (inContactReferenceList) {
            return true;
        }
        if ( ContactInWorkItem(c,w) ) {
            return true;
        }
        }
        //no active work item got established. Let's check for more work items that are still active
        w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
    }
    return false;
    }

    private bool ContactIsActive(Contact c)
    {
    // Completion is not tested here. A completed task with a future period that involves the
    // contact still makes the contact active.
    Task st;
    //We only need to go through the root level tasks
    st =
        (Task) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
    while ( st != null ) {
        if ( ContactIsActiveInTask(c,st) ) {
        return true;
        }
        st =
        (Task) taskdb.tables[TASK][st.nextID];
    }
    return false;
    }

    private void PopulateActiveContactsTree()
    {
    allContactsTree.Nodes.Clear();
    // Contacts come in the order of the Hashtable keys, so the tree's order is not sorted. Each
    // node is keyed by the contact id, which lets the tab handler reselect it.
    ICollection keys = taskdb.Contacts.Keys;
    foreach ( int index in keys ) {
        Contact c = (Contact) taskdb.Contacts[index];
        bool active = this.ContactIsActive(c);
        if ( active ) {
        UltraTreeNode n = allContactsTree.Nodes.Add(c.ID.ToString(),c.fileAs);
        // Highlighted contacts are marked with a yellow background in this view as well.
        if ( c.highlighted ) {
            n.Override.NodeAppearance.BackColor = Color.Yellow;
        }
        }
    }
    }

    private void contactsTabControl_SelectedTabChanged(object sender,
        Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
    {
    if ( ! this.ready ) return;

    // Each tab key refills allContactsTree in its own way. The status text that follows counts
    // whichever view was just built.
    if ( this.contactsTabControl.SelectedTab.Key == "All") {
        this.PopulateContactTree(allContactsTree);
    }

    if ( contactsTabControl.SelectedTab.Key == "Highlighted" ) {
        this.PopulateSelectedContactsTree();
    }

    if ( contactsTabControl.SelectedTab.Key == "Active" ) {
        this.PopulateActiveContactsTree();
    }
    UltraStatusPanel panel;
    panel = ultraStatusBar1.Panels["Status"];
    panel.Text = allContactsTree.Nodes.Count + " contacts, " +
            allContactsTree.GetNodeCount(true) + " in view";

    // If the previously selected contact is still in the new view, it is reselected and scrolled
    // to, and the details stay as they were.
    UltraTreeNode n = allContactsTree.GetNodeByKey(selectedAllContactId.ToString());
    if ( n != null ) {
        n.Selected = true;
        n.BringIntoView();
        return;
    }
    // Otherwise the selection is dropped and the details are emptied and disabled. The Details tab
    // title is struck through to show that no contact is selected.
    selectedAllContactId = 0;
    this.ultraStatusBar1.Panels["Details"].Text = "";
    this.ShowAllContactDetails(0);
    contactDetailsPanel.Enabled = false;
    allContactDetailsTabControl.Tabs["Details"].Appearance.FontData.Strikeout =
            Infragistics.Win.DefaultableBoolean.True;
    if ( allContactDetailsTabControl.SelectedTab.Key == "Task Log" ) {
        // update log for this contact
        contactsTaskLogTree.Nodes.Clear();
        // The period comes from this log's own tab control. The log is filled with the overload
        // that takes no contact id.
        System.DateTime begin =
            this.SelectedPeriodBegin(contactsTaskLogTabControl);
        System.DateTime end =
            this.SelectedPeriodEnd(contactsTaskLogTabControl);
        contactsTaskLogTree.Visible = false;
        this.PopulateWorkLogTreeByTask(contactsTaskLogTree.Nodes,begin,end);
        this.EnsureTreetopVisible(contactsTaskLogTree);
        contactsTaskLogTree.Visible = true;
    }else if(allContactDetailsTabControl.SelectedTab.Key == "Day Log") {
        // update log for this contact
        contactsDayLogTree.Nodes.Clear();
        // The Day Log is refilled the same way, using the by-date overload without a contact id.
        System.DateTime begin =
            this.SelectedPeriodBegin(contactsDayLogTabControl);
        System.DateTime end =
            this.SelectedPeriodEnd(contactsDayLogTabControl);
        contactsDayLogTree.Visible = false;
        this.PopulateWorkLogTreeByDate(contactsDayLogTree,begin,end);
        contactsDayLogTree.Visible = true;
    }
    }

    private bool WorkItemUsingContact(WorkItem w, int cid)
    {
    // Unlike ContactInWorkItem, this takes a contact id and returns false for a null work period.
    if ( w == null ) return false;
    ListItem l =
        (ListItem) taskdb.tables[LISTITEM][w.firstContactListId];
    while ( l != null ) {
        if ( l.refID == cid ) return true;
        l =
        (ListItem)taskdb.tables[LISTITEM][l.nextID];
    }
    return false;
    }

    private void AddWorkItemUsingContactToCalendar(int tid, int cid,
            UltraCalendarInfo cal)
    {
    /* Only need to check the work items at the root level */
    Task t = (Task) this.taskdb.tables[TASK][tid];
    if ( t == null ) return;

    WorkItem work = (WorkItem) this.taskdb.WorkItems[t.firstWorkItemId];
    while ( work != null ) {
        if ( WorkItemUsingContact(work,cid) ) {
        Appointment apt = cal.Appointments.Add(work.start,work.end,t.desc);
        apt.Tag = work.workitemId;
        work.apt = apt;
        this.SetAppointmentAppearanceFromWorkItem(apt,work);
        }
        work = (WorkItem) this.taskdb.WorkItems[work.nextWorkItemId];
    }
    }

    private bool TaskUsingContact(int tid, int cid)
    {
    // A task id that looks up nothing gives null, which the overload below treats as false.
    Task t = (Task) this.taskdb.tables[TASK][tid];
    return(TaskUsingContact(t,cid));
    }

    private bool TaskUsingContact(Task t, int cid)
    {
    // Checks the task's own contact list only. A contact is not inherited from parent tasks.
    if ( t == null ) return false;
    ListItem l =
        (ListItem) taskdb.tables[LISTITEM][t.firstContactListId];
    while ( l != null ) {
        if ( l.refID == cid ) return true;
        l =
        (ListItem)taskdb.tables[LISTITEM][l.nextID];
    }
    return false;
    }

    private void AddTaskUsingContactToCalendar(int tid, int cid,
            UltraCalendarInfo cal)
    {
    Task t = (Task) this.taskdb.tables[TASK][tid];
    if ( t == null ) return;

    // When the task lists the contact, all of its periods go on the calendar. Otherwise only the
    // periods that list the contact go on. The two branches are exclusive, so no period is added
    // twice.
    if ( TaskUsingContact(tid,cid) ) {
        /* this will also pickup items that a sub task may refer to */
        WorkItem work = (WorkItem) this.taskdb.WorkItems[t.firstWorkItemId];
        while ( work != null ) {
        Appointment apt = cal.Appointments.Add(work.start,work.end,t.desc);
        apt.Tag = work.workitemId;
        work.apt = apt;
        this.SetAppointmentAppearanceFromWorkItem(apt,work);
        work = (WorkItem) this.taskdb.WorkItems[work.nextWorkItemId];
        }
    }else if(t.firstWorkItemId > 0) {
        this.AddWorkItemUsingContactToCalendar(tid,cid,cal);
    }
    // Each subtask is then handled by its own recursive call, with the same two rules.
    Task st = (Task) this.taskdb.tables[TASK][t.subID];
    while ( st != null ) {
        this.AddTaskUsingContactToCalendar(st.ID,cid,cal);
        st = (Task) this.taskdb.tables[TASK][st.nextID];
    }
    }

    private void PopulateWorklogCalendarOfContact( int cid, UltraCalendarInfo cal)
    {
    // Without a calendar there is nothing to fill.
    if ( cal == null) return;
    // Clears old appointments and walks every root task. Each call covers one root's whole
    // subtree.
    cal.Appointments.Clear();
    Task t = (Task) this.taskdb.tables[TASK][
            this.taskdb.FirstRoot[TASK]];
    while( t != null) {
        this.AddTaskUsingContactToCalendar(t.ID,cid,cal);
        t = (Task) this.taskdb.tables[TASK][t.nextID];
    }
    }

/* Go down the chain of parents of a task */
    bool TaskCompleteWithinUsingContact(Task t, int cid,
            System.DateTime begin, System.DateTime end)
    {
    // Returns false for any task that TaskIsComplete rejects.
    if ( ! this.TaskIsComplete(t) ) return false;
    // A task that is itself complete qualifies only when it lists the contact and its completeDate
    // lies in [begin, end).
    if ( t.complete ) {
        if ( TaskUsingContact(t.ID,cid) &&
            t.completeDate >= begin &&
            t.completeDate < end ) return true;
        return false;
    }
    // Otherwise the parent chain is walked upward, and any ancestor that is complete, lists the
    // contact and finished in the period qualifies. The first ancestor found this way settles it.
    // The nearest completed ancestor need not be the one found.
    Task p = (Task) this.taskdb.tables[TASK][t.parentID];
    while ( p != null ) {
        if ( p.complete &&
            TaskUsingContact(p.ID,cid) &&
            p.completeDate >= begin &&
            p.completeDate < end ) return true;
        p = (Task) this.taskdb.tables[TASK][p.parentID];
    }
    return false;
    }

    private void PopulateWorkLogTreeByTaskUsingContact(int cid,
        TreeNodesCollection nodes, System.DateTime begin,
        System.DateTime end)
    {
    // Both time spans start at zero for every root. TimeSpan is a value type, so each recursive
    // call gets its own copy.
    int tid = this.taskdb.FirstRoot[TASK];
    System.TimeSpan wtime = new System.TimeSpan(0);
    System.TimeSpan wahead = new System.TimeSpan(0);
    while ( tid > 0 ) {
        this.PopulateWorkLogTreeByTaskUsingContact(cid,nodes,tid,
            begin,end,wtime, wahead );
            Task t = (Task) this.taskdb.tables[TASK][tid];
            tid = t.nextID;
    }
    }

    /// <summary>
    /// The Task Log of one contact: the tasks with the work items, completion and completed
    /// to-dos that concern the contact in the period, as the Day Log picks them. wtime and wahead
    /// are handed on to the subtasks as they come.
    /// </summary>
    private bool PopulateWorkLogTreeByTaskUsingContact(int cid,
        TreeNodesCollection nodes, int tid, System.DateTime begin,
        System.DateTime end, System.TimeSpan wtime, System.TimeSpan wahead)
    {
    Task t = (Task) this.taskdb.tables[TASK][tid];
    if ( t == null ) return false;

    // The totals are counted again from the work items shown for this contact and period.
    this.ResetTaskTimes(t);

    // The node is added at the start so that the work periods, to-dos and subtasks can be attached
    // under it. It is removed at the end if nothing was found.
    UltraTreeNode node = nodes.Add("T" + t.ID,t.desc);
    bool foundany = false;

    WorkItem work = (WorkItem) this.taskdb.WorkItems[t.firstWorkItemId];
    while ( work != null ) {
        // A work period is shown when either the task or the period lists the contact, and when
        // its start lies in [begin, end).
        if ( TaskUsingContact(t.ID,cid) ||
                this.WorkItemUsingContact(work,cid)) {
            if ( work.start >= begin && work.start < end ) {
                this.AddWorkItemToWorkLogTreeByTask(node,work,t);
                foundany = true;
            }
        }
        work = (WorkItem) this.taskdb.WorkItems[work.nextWorkItemId];
    }
    if ( this.TaskCompleteWithinUsingContact(t,cid,begin,end) ) {
        foundany = true;
    }
    // Completed to-dos count only for a task that uses the contact, one node each, keyed by the
    // to-do's own id. The days are sorted, because the to-do lists are kept in a Hashtable.
    if ( TaskUsingContact(t.ID,cid) ) {
        ArrayList days = new ArrayList(this.taskdb.TodoLists.Keys);
        days.Sort();
        foreach ( System.DateTime day in days ) {
            // The lower bound is taken to midnight, so with begin at Monday 09:00 the list for
            // Monday is still included. Lists from end onward are skipped.
            if ( day < begin.Date || day >= end ) continue;
            TodoItem item = (TodoItem) this.taskdb.TodoItems[
                ((TodoList) this.taskdb.TodoLists[day]).firstTodoItemId];
            while ( item != null ) {
                // A to-do shows as done when it is itself complete, or when its task counts as
                // complete.
                if ( item.taskId == t.ID && (TaskIsComplete(t) || item.complete) ) {
                    UltraTreeNode todoitemNode = node.Nodes.Add("Z" + item.todoItemId,
                        DateToString(day) + ": " + TimeToLongString(TodoCompletionDate(item)) +
                        NEWLINE + item.notes);
                    // A green check marks a to-do completed on its own. A gray check marks one
                    // shown only because its task counts as complete.
                    if ( item.complete ) {
                        todoitemNode.LeftImages.Add(CommonFormStuffCS.Images.TASK_GREEN_CHECK_RIGHT);
                    }else{
                        todoitemNode.LeftImages.Add(CommonFormStuffCS.Images.TASK_GRAY_CHECK_RIGHT);
                    }
                    foundany = true;
                }
                item = (TodoItem) this.taskdb.TodoItems[item.nextTodoItemId];
            }
        }
    }
    Task st = (Task) this.taskdb.tables[TASK][t.subID];
    while ( st != null ) {
        if ( this.PopulateWorkLogTreeByTaskUsingContact(cid,node.Nodes,st.ID,
                begin,end,wtime,wahead) ) {
            foundany = true;
        }
        // Each child's totals are added after its call returns, when they are final. They are
        // added whether or not the child's node was kept.
        t.workedSubTasks += st.workedThisTask + st.workedSubTasks;
        st = (Task) this.taskdb.tables[TASK][st.nextID];
    }

    // A task with nothing for the contact in the period, neither itself nor below, is left out.
    if ( ! foundany ) {
        node.Remove();
        return false;
    }
    // The same text the timer writes while a work period runs: "desc (total = own + subtasks)".
    node.Text = t.desc + " (" + strTimeSpan(t.workedThisTask + t.workedSubTasks) + " = " +
        strTimeSpan(t.workedThisTask) + " + " + strTimeSpan(t.workedSubTasks) + ")";
    if ( TaskIsComplete(t) ) {
        // A green check marks a task completed itself. A gray check marks one that counts as
        // complete through TaskIsComplete without its own complete flag.
        if ( t.complete ) {
            node.LeftImages.Add(CommonFormStuffCS.Images.TASK_GREEN_CHECK);
        }else{
            node.LeftImages.Add(CommonFormStuffCS.Images.TASK_GRAY_CHECK);
        }
    }
    // The node's expanded state is restored from the task, so the log matches the main task tree.
    node.Expanded = t.expanded;
    return true;
    }

    private void AddCompleteTodoItemToWorkLogTreeByDateUsingContact(
            UltraTree tree, System.DateTime day, TodoItem item, int cid)
    {
    // The to-do is shown only when its task still exists and lists the contact.
    Task t = (Task) this.taskdb.tables[TASK][item.taskId];
    if ( t != null && TaskUsingContact(t.ID,cid)) {
        AddCompleteTodoItemToWorkLogTreeByDate(tree,day,item);
        }
    }

    private void AddCompleteTaskToWorkLogTreeByDateUsingContact(
            UltraTree tree, Task t, int cid)
    {
    // Shows the completion only when the task itself lists the contact, unlike
    // TaskCompleteWithinUsingContact, which also checks ancestors.
    if ( TaskUsingContact(t.ID,cid)) {
        AddCompleteTaskToWorkLogTreeByDate(tree,t);
    }
    }

    private void PopulateWorkLogTreeByDateUsingContact(int cid, UltraTree tree,
            int taskId,
            System.DateTime begin, System.DateTime end)
    {
    // Adds to a single tree, for one task and its subtree, the entries that concern the contact.
    // These are the work periods in range, the task's completion, and its completed to-dos.
    Task t = (Task) this.taskdb.tables[TASK][taskId];
    if ( t == null ) return;

    if ( t.firstWorkItemId > 0 ) {
        WorkItem work = (WorkItem) this.taskdb.WorkItems[t.firstWorkItemId];
        while ( work != null ) {
        // Uses the same contact and period test as the Task Log, so the two views pick the same
        // work periods.
        if ( TaskUsingContact(t.ID,cid) ||
                this.WorkItemUsingContact(work,cid)) {
            if ( work.start >= begin && work.start < end ) {
                AddWorkItemToWorkLogTreeByDate(tree,work,t);
            }
        }
        work = (WorkItem) this.taskdb.WorkItems[work.nextWorkItemId];
        }
    }
    // The completion is first tested for the period, and then filtered by the contact.
    if ( this.TaskCompleteWithin(t,begin,end) ) {
        AddCompleteTaskToWorkLogTreeByDateUsingContact(tree,t,cid);
    }
    this.PopulateTodoItemsToWorkLogTreeByDateUsingContact(cid,tree,taskId,begin,end);

    Task st = (Task) this.taskdb.tables[TASK][t.subID];
    while ( st != null ) {
        PopulateWorkLogTreeByDateUsingContact(cid,tree,st.ID,begin,end);
        st = (Task) this.taskdb.tables[TASK][st.nextID];
    }
    }

    private void PopulateWorkLogTreeByDateUsingContact(int cid, UltraTree tree,
            System.DateTime begin, System.DateTime end)
    {
    // Walks every root, where each call takes the whole subtree, and then scrolls to the first
    // node.
    int tid = this.taskdb.FirstRoot[TASK];
    while ( tid > 0 ) {
        PopulateWorkLogTreeByDateUsingContact(cid,tree,tid,begin,end);
        Task t = (Task) this.taskdb.tables[TASK][tid];
        tid = t.nextID;
    }
    if ( tree.Nodes.Count > 0 ) {
        tree.TopNode = tree.Nodes[0];
    }
    }

    private void PopulateTodoItemsToWorkLogTreeByDateUsingContact(
            int cid, UltraTree tree, int tid,
            System.DateTime begin, System.DateTime end)
    {

    // If either bound is open-ended, the stored to-do days are visited instead of stepping day by
    // day, which from MinValue to MaxValue would take millions of steps. These days come in
    // Hashtable order.
    if ( begin == System.DateTime.MinValue || end == System.DateTime.MaxValue ) {
        ICollection keys = this.taskdb.TodoLists.Keys;
        foreach ( System.DateTime key in keys ) {
        if ( key >= begin.Date && key < end ) {
            TodoList l = (TodoList) this.taskdb.TodoLists[key];
            if ( l != null && l.firstTodoItemId > 0 ) {
            TodoItem item = (TodoItem) taskdb.TodoItems[l.firstTodoItemId];
            while ( item != null ) {
                Task st = (Task) this.taskdb.tables[TASK][item.taskId];
                // The item.taskId == tid test comes first, so st is read only for this task. The
                // caller has already found that task.
                if ( item.taskId == tid && TaskUsingContact(st.ID,cid) ) {
                    if ( TaskIsComplete(st) || item.complete ) {
                    AddCompleteTodoItemToWorkLogTreeByDateUsingContact(
                        tree,key,item,cid);
                    }
                }
                item =
                (TodoItem) this.taskdb.TodoItems[item.nextTodoItemId];
            }
            }
        }
        }
    }else{
        // With bounded periods, each calendar day from begin's midnight up to end is looked up, so
        // the to-dos come in date order.
        for ( System.DateTime day = begin.Date; day < end;
            day = day.AddDays(1)) {
        TodoList l = (TodoList) this.taskdb.TodoLists[day];
        if ( l != null && l.firstTodoItemId > 0 ) {
            TodoItem item = (TodoItem) taskdb.TodoItems[l.firstTodoItemId];
            while ( item != null ) {
            Task st = (Task) this.taskdb.tables[TASK][item.taskId];
                if ( item.taskId == tid && TaskUsingContact(st.ID,cid) ) {
                    if ( TaskIsComplete(st) || item.complete ) {
                    AddCompleteTodoItemToWorkLogTreeByDateUsingContact(
                        tree,day,item,cid);
                    }
                }
                item = (TodoItem) this.taskdb.TodoItems[item.nextTodoItemId];
            }
        }
        }
    }
    }
    /* Outlook Extensions */
    private bool CheckOutlookPresent()
    {
    // Returns true when the key Software\Microsoft\Office opens under HKEY_LOCAL_MACHINE. The
    // null-conditional calls stop at the first missing subkey.
    RegistryKey hive;
    RegistryKey linkKey;
    hive = Registry.LocalMachine;
    linkKey = hive.OpenSubKey("Software");
    linkKey = linkKey?.OpenSubKey("Microsoft");
    linkKey = linkKey?.OpenSubKey("Office");
    if ( linkKey == null ) return false;
    return true;
    }

    private void OutlookSync()
    {
    // The main timer is stopped while the dialog and the sync run, and it is turned back on after
    // OK or Cancel.
    mainTimer.Enabled = false;
    this.dlgOutlookOptions.Text = "Synchronize with Outlook";
    if ( dlgOutlookOptions.ShowDialog() == DialogResult.OK ) {
        this.Cursor = Cursors.WaitCursor;
        // The chosen parts run in a fixed order: calendar, contacts, tasks, then notes.
        if ( dlgOutlookOptions.CalendarCheckbox.Checked ) {
        SyncOutlookCalendar();
        }
        if ( dlgOutlookOptions.ContactsCheckbox.Checked ) {
        SyncOutlookContacts();
        }
        if ( dlgOutlookOptions.TasksCheckbox.Checked ) {
        SyncOutlookTasks();
        }
        if ( dlgOutlookOptions.NotesCheckbox.Checked ) {
        SyncOutlookNotes();
        }
        if ( objOutlook != null ) {
        // The reference to the Outlook object is dropped once all chosen parts are done.
        objOutlook = null;
        }
        // The sync time is stamped and the database saved before the task and contact trees are
        // rebuilt from the changed data.
        this.taskdb.lastOutlookSyncTime = DateTime.Now;
        this.Save();
        ultraStatusBar1.Panels["Details"].Text = "";
        ultraStatusBar1.Panels["Status"].Text = "Ready";
        this.PopulateAllTaskTrees();
        this.PopulateAllContactTrees();
        this.Cursor = Cursors.Default;
    }
    mainTimer.Enabled = true;
    }

    private void ImportFromOutlook()
    {
    // Same shape as OutlookSync, but it runs the import step for each chosen part.
    mainTimer.Enabled = false;
    this.dlgOutlookOptions.Text = "Import from Outlook";
    if ( dlgOutlookOptions.ShowDialog() == DialogResult.OK ) {
        this.Cursor = Cursors.WaitCursor;
        if ( dlgOutlookOptions.CalendarCheckbox.Checked ) {
        ImportOutlookCalendar();
        }
        if ( dlgOutlookOptions.ContactsCheckbox.Checked ) {
        ImportOutlookContacts();
        }
        if ( dlgOutlookOptions.TasksCheckbox.Checked ) {
        ImportOutlookTasks();
        }
        if ( dlgOutlookOptions.NotesCheckbox.Checked ) {
        ImportOutlookNotes();
        }
        if ( objOutlook != null ) {
        objOutlook = null;
        }
        // An import also stamps lastOutlookSyncTime, the same as a sync.
        this.taskdb.lastOutlookSyncTime = DateTime.Now;
        this.Save();
        ultraStatusBar1.Panels["Details"].Text = "";
        ultraStatusBar1.Panels["Status"].Text = "Ready";
        this.PopulateAllTaskTrees();
        this.PopulateAllContactTrees();
        this.Cursor = Cursors.Default;
    }
    mainTimer.Enabled = true;
    }

    private Contact FindContactWithOutlookId(string id)
    {
    // A null or empty id returns null at once, so contacts that have no Outlook id are never
    // matched.
    if ( id == null || id.Length == 0 ) return null;
    ICollection keys = this.taskdb.Contacts.Keys;
    // Linear scan in Hashtable order that returns the first contact whose outlookId equals the id
    // by string value.
    foreach ( int index in keys ) {
        Contact c = (Contact) this.taskdb.Contacts[index];
        if ( c != null ) {
        if ( c.outlookId == id ) {
            return c;
        }
        }
    }
    return null;
    }

}
}
