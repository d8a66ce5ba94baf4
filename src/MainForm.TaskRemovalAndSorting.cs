/*
 * Handles tab changes in the work overview, removes tasks and work items, merges one task into an
 * anchor task, and reorders sibling tasks. Tasks, work items, to-do items and list items live in
 * taskdb and are chained by integer ids: parentID, subID and nextID for tasks; first/last and
 * prev/next ids for work items. Every removal or move therefore relinks the neighbours before an
 * entry is deleted. Tab handlers do nothing until `ready` is set, and changes end with SaveTasks
 * and, where touched, SaveWorkItems and SaveTodos.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;



namespace TaskTrackAnalyst
{
public partial class MainForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Each branch compares the selected key with one view name, fills that view and selects the
	/// same-named tab in both the contact and the resource detail tab controls. Those tab controls
	/// must have tabs with these keys.
	/// </summary>
	private void overviewWorkTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
	{
		// Tab events fired before the form is set up are ignored.
		if((ready==false)){	// must do this before everything else
			return;
		}

		if((overviewWorkTabControl.SelectedTab.Key=="Schedule")){	// activiate the calendar UI of task Appointments
			// The calendar is rebuilt over the full MinValue..MaxValue range only when dbChanged
			// is set. Clearing the flag afterwards means later switches to this tab reuse the
			// loaded appointments.
			if((dbChanged==true)){
				DateTime dt,end;

				dt = DateTime.MinValue;
				end = DateTime.MaxValue;

				PopulateWorkLogCalendar(workItemCalendarInfo, dt, end);
				
				dbChanged = false;
			}

			allContactDetailsTabControl.Tabs["Schedule"].Selected = true;
			resourceDetailsTabControl.Tabs["Schedule"].Selected = true;
		}

		if((overviewWorkTabControl.SelectedTab.Key=="Todo")){	// activiate the To-do list UI

			PopulateDailyTodoList(todoTree1, todoTabControl);

			allContactDetailsTabControl.Tabs["Todo"].Selected = true;
			resourceDetailsTabControl.Tabs["Todo"].Selected = true;
		}

		if((overviewWorkTabControl.SelectedTab.Key=="Diary")){	// activiate the diary UI

			// The editor is given capture and focus before DisplayDiary loads the text for
			// selectedDay.
			diaryTextEditor.Capture = true;
			diaryTextEditor.Select();

			DisplayDiary(diaryTextEditor, selectedDay);

			allContactDetailsTabControl.Tabs["Diary"].Selected = true;
			resourceDetailsTabControl.Tabs["Diary"].Selected = true;
		}

		if((overviewWorkTabControl.SelectedTab.Key=="List by Task")){	// activiate the List by Task UI

			allContactDetailsTabControl.Tabs["Task Log"].Selected = true;
			resourceDetailsTabControl.Tabs["Task Log"].Selected = true;

			// A selectedTaskId above 0 limits the log to that task. 0 means no task is selected,
			// so the overload without an id is used.
			if(selectedTaskId > 0){
				ShowTaskWorkLog(selectedTaskId);
			}else{
				ShowTaskWorkLog();
			}
		}

		if((overviewWorkTabControl.SelectedTab.Key=="List by Date")){	// activiate the List by Date UI

			allContactDetailsTabControl.Tabs["Day Log"].Selected = true;
			resourceDetailsTabControl.Tabs["Day Log"].Selected = true;

			if(selectedTaskId > 0){
				ShowTaskWorkLog(selectedTaskId);
			}else{
				ShowTaskWorkLog();
			}
		}

		if((overviewWorkTabControl.SelectedTab.Key=="Task Details")){	// activiate the Task Details Update UI

			// This runs even when selectedTaskId is 0; RemoveTask also calls ShowTaskDetails(0)
			// after clearing the selection.
			ShowTaskDetails(selectedTaskId);
		}

	}
	
	
	/// <summary>
	/// Rebuilds workTree1 for the period that the selected Day/Week/Month/Future/Past/All tab gives
	/// through SelectedPeriodBegin and SelectedPeriodEnd, then mirrors that tab onto the contacts
	/// and resources task-log tab controls.
	/// </summary>
	private void overviewWorkListTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
	{
		if((ready==false)){	// do this before everything else
			return;
		}

		workTree1.Nodes.Clear();

		DateTime dt,end;
		dt = SelectedPeriodBegin(overviewWorkListTabControl);
		end = SelectedPeriodEnd(overviewWorkListTabControl);

		// The tree is hidden while it is filled and shown again before EnsureTreetopVisible
		// scrolls it.
		workTree1.Visible = false;
		if(selectedTaskId > 0){
			PopulateWorkLogTreeByTask(workTree1.Nodes, selectedTaskId, dt, end);
		}else{
			PopulateWorkLogTreeByTask(workTree1.Nodes, dt, end);
		}
		
		workTree1.Visible = true;
		EnsureTreetopVisible(workTree1);

		if(overviewWorkListTabControl.SelectedTab.Key=="Day"){
			contactsTaskLogTabControl.Tabs["Day"].Selected = true;
			resourcesTaskLogTabControl.Tabs["Day"].Selected = true;
		}
		if(overviewWorkListTabControl.SelectedTab.Key=="Week"){
			contactsTaskLogTabControl.Tabs["Week"].Selected = true;
			resourcesTaskLogTabControl.Tabs["Week"].Selected = true;
		}
		if(overviewWorkListTabControl.SelectedTab.Key=="Month"){
			contactsTaskLogTabControl.Tabs["Month"].Selected = true;
			resourcesTaskLogTabControl.Tabs["Month"].Selected = true;
		}
		if(overviewWorkListTabControl.SelectedTab.Key=="Future"){
			contactsTaskLogTabControl.Tabs["Future"].Selected = true;
			resourcesTaskLogTabControl.Tabs["Future"].Selected = true;
		}
		if(overviewWorkListTabControl.SelectedTab.Key=="Past"){
			contactsTaskLogTabControl.Tabs["Past"].Selected = true;
			resourcesTaskLogTabControl.Tabs["Past"].Selected = true;
		}
		if(overviewWorkListTabControl.SelectedTab.Key=="All"){
			contactsTaskLogTabControl.Tabs["All"].Selected = true;
			resourcesTaskLogTabControl.Tabs["All"].Selected = true;
		}
	}
	

	/// <summary>
	/// Works like the by-task handler but fills workTree2 grouped by date, without hiding the tree
	/// or calling EnsureTreetopVisible.
	/// </summary>
	private void overviewWorkListByDateTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
	{
		if((ready==false)){	// do this before everything else
			return;
		}

		workTree2.Nodes.Clear();

		DateTime	dt,end;
		dt = SelectedPeriodBegin(overviewWorkListByDateTabControl);
		end = SelectedPeriodEnd(overviewWorkListByDateTabControl);

		if(selectedTaskId > 0){
			PopulateWorkLogTreeByDate(workTree2, selectedTaskId, dt, end);
		}else{
			PopulateWorkLogTreeByDate(workTree2, dt, end);
		}

		if(overviewWorkListByDateTabControl.SelectedTab.Key=="Day"){
			resourcesDayLogTabControl.Tabs["Day"].Selected = true;
			contactsDayLogTabControl.Tabs["Day"].Selected = true;
		}
		if(overviewWorkListByDateTabControl.SelectedTab.Key=="Week"){
			resourcesDayLogTabControl.Tabs["Week"].Selected = true;
			contactsDayLogTabControl.Tabs["Week"].Selected = true;
		}
		if(overviewWorkListByDateTabControl.SelectedTab.Key=="Month"){
			resourcesDayLogTabControl.Tabs["Month"].Selected = true;
			contactsDayLogTabControl.Tabs["Month"].Selected = true;
		}
		if(overviewWorkListByDateTabControl.SelectedTab.Key=="Future"){
			resourcesDayLogTabControl.Tabs["Future"].Selected = true;
			contactsDayLogTabControl.Tabs["Future"].Selected = true;
		}
		if(overviewWorkListByDateTabControl.SelectedTab.Key=="Past"){
			resourcesDayLogTabControl.Tabs["Past"].Selected = true;
			contactsDayLogTabControl.Tabs["Past"].Selected = true;
		}
		if(overviewWorkListByDateTabControl.SelectedTab.Key=="All"){
			resourcesDayLogTabControl.Tabs["All"].Selected = true;
			contactsDayLogTabControl.Tabs["All"].Selected = true;
		}
	}


	//*****************************************************


	private void DetachWorkItem(WorkItem w)
	{
		// Subtracts the item's duration from its task and from workedSubTasks of every ancestor up
		// the parentID chain, then unlinks the item. For an item from 9:00 to 10:30, 1.5 hours
		// come off the task and off each ancestor. The entry stays in taskdb.WorkItems, and its
		// own prev/next ids are not cleared.
		Task t = GetTaskFromTaskId(w.taskId);
		
		t.workedThisTask -= (w.end - w.start);
		Task pt = (Task)taskdb.tables[TASK][t.parentID];
		// The climb stops when the parentID lookup yields null.
		while(pt!=null){
			pt.workedSubTasks -= (w.end - w.start);
			pt = (Task)taskdb.tables[TASK][pt.parentID];
		}

		WorkItem prev,next;
		// Four cases: sole item (task list emptied), head (next becomes first), tail (prev becomes
		// last) and middle. For A<->B<->C, detaching B sets A.next=C and C.prev=A, leaving first
		// and last unchanged.
		if(w.prevWorkItemId==0){
			if(w.nextWorkItemId==0){
				t.firstWorkItemId = 0;
				t.lastWorkItemId = 0;
			}else{
				t.firstWorkItemId = w.nextWorkItemId;
				next = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
				next.prevWorkItemId = 0;
			}
		}else{
			if(w.nextWorkItemId==0){
				t.lastWorkItemId = w.prevWorkItemId;
				prev = (WorkItem)taskdb.WorkItems[w.prevWorkItemId];
				prev.nextWorkItemId = 0;
			}else{
				next = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
				prev = (WorkItem)taskdb.WorkItems[w.prevWorkItemId];
				prev.nextWorkItemId = next.workitemId;
				next.prevWorkItemId = prev.workitemId;
			}
		}
	}

	private void RemoveWorkItem(WorkItem w)
	{
		// A running item is stopped through its task before it is unlinked and deleted from
		// WorkItems.
		if(w.running == true){
			Task t = (Task)taskdb.tables[TASK][w.taskId];
			StopRunningTask(t);
		}
		DetachWorkItem(w);
		taskdb.WorkItems.Remove(w.workitemId);
		w = null;
	}

	/// <summary>
	/// Deletes a task together with its subtasks, work items and the to-do items that refer to it,
	/// then resets the selection, refreshes any open work list and saves the tasks.
	/// </summary>
	private void RemoveTask(Task t)
	{
		
		Task child;
		// first remove the subtasks
		if(t.subID > 0){
			// t.subID is read again after each recursive call, so the loop relies on removing a
			// child to advance the parent's subID; a null lookup ends it. The lookup uses
			// t.tableID, not TASK.
			child = (Task)taskdb.tables[t.tableID][t.subID];
			while(child!=null){
				RemoveTask(child);
				child = (Task)taskdb.tables[t.tableID][t.subID];
			}
		}


		// removew keeps the current item while w moves on first, because the current entry is
		// removed from WorkItems before the next id would be read.
		WorkItem w = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];
		// No durations are subtracted here because the whole task goes. Each item's appointment
		// leaves the calendar, and TotalWorkItems drops by one per item.
		while(w!=null){
			WorkItem removew = w;
			w = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
			workItemCalendarInfo.Appointments.Remove(removew.apt);
			taskdb.WorkItems.Remove(removew.workitemId);
			taskdb.TotalWorkItems--;
			removew = null;
		}

		// Every to-do list is walked along its item chain. The next id is read before
		// DeleteTodoItem, so the walk continues past a deleted item.
		System.Collections.ICollection tlists = taskdb.TodoLists.Keys;
		foreach(DateTime k in tlists){
			TodoList tl = (TodoList)taskdb.TodoLists[k];
			TodoItem	tore;
			TodoItem	ti = (TodoItem)taskdb.TodoItems[tl.firstTodoItemId];
			while(ti!=null){
				if(ti.taskId == t.ID){
					tore = ti;
					ti = (TodoItem)taskdb.TodoItems[ti.nextTodoItemId];
					DeleteTodoItem(tore); // assume an item has only one reference for now
				}else{
					ti = (TodoItem)taskdb.TodoItems[ti.nextTodoItemId];
				}
			}
		}

		//remove node from tree:
		RemoveTreeNode(t);
		// Once the node is gone the tree selection is cleared, and the status bar shows the root
		// count and the count of nodes in view.
		taskTree1.SelectedNodes.Clear();
		ultraStatusBar1.Panels["Details"].Text = "";
		ultraStatusBar1.Panels["Status"].Text =  taskTree1.Nodes.Count + " root tasks, "
					+ taskTree1.GetNodeCount(true) + " in view";

		// With no task selected the details panel is disabled and the "Task Details" tab is struck
		// out; taskTree1_AfterSelect resets that appearance.
		selectedTaskId = 0;
		ShowTaskDetails(0);

		taskDetailsPanel.Enabled = false;
		overviewWorkTabControl.Tabs["Task Details"].Appearance.FontData.Strikeout = Infragistics.Win.DefaultableBoolean.True;
		
		// The open list view is refilled for all tasks, since the selection is now 0.
		if(overviewWorkTabControl.SelectedTab.Key=="List by Task"){
			workTree1.Nodes.Clear();

			DateTime dt,end;
			dt = SelectedPeriodBegin(overviewWorkListTabControl);
			end = SelectedPeriodEnd(overviewWorkListTabControl);
			workTree1.Visible = false;
			PopulateWorkLogTreeByTask(workTree1.Nodes, dt, end);
			workTree1.Visible = true;
			EnsureTreetopVisible(workTree1);
		}else if(overviewWorkTabControl.SelectedTab.Key=="List by Date"){
			workTree2.Nodes.Clear();
			DateTime dt,end;
			dt = SelectedPeriodBegin(overviewWorkListByDateTabControl);
			end = SelectedPeriodEnd(overviewWorkListByDateTabControl);
			workTree2.Visible = false;
			PopulateWorkLogTreeByDate(workTree2, dt, end);
			workTree2.Visible = true;
		}

		// When the calendar shows only the selected task, it is emptied, because that task no
		// longer exists.
		if(selectedTaskCalendarViewOption==true){
			workItemCalendarInfo.Appointments.Clear();
		}

		// Only the task data is saved here.
		SaveTasks();
	}







	/// <summary>
	/// Merges t into the task with anchorTaskId. Work items, time totals, subtasks, contacts,
	/// resources, notes and to-do references move to the anchor, then t is removed and the trees
	/// are rebuilt. It returns without change if there is no anchor id, t is null or the anchor is
	/// not found.
	/// </summary>
	private void AbsorbTaskIntoAnchorTask(Task t)
	{
		if(anchorTaskId == 0){
			return;
		}
		if(t == null){
			return;
		}
		Task at = (Task)taskdb.tables[TASK][anchorTaskId];
		if(at == null){
			return;
		}
		selectedTaskId = anchorTaskId;

		if(t.firstWorkItemId > 0){
			WorkItem w, removew;
			w = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];
			// The next item is fetched before DetachWorkItem so the walk survives unlinking. Each
			// item is re-linked into the anchor and its taskId updated. Only stopped items get the
			// anchor's subject and appearance on their appointment.
			while(w!=null){
				removew = w;
				w = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
				DetachWorkItem(removew);
				InsertWorkItemToTask(at, removew);
				removew.taskId = at.ID;
				if((removew.apt!=null) && (removew.running==false)){
					removew.apt.Subject = at.desc;
					SetAppointmentAppearanceFromWorkItem(removew.apt, removew);
				}
			}
			// Clearing t's head id makes the later RemoveTask find no work items, so the moved
			// items are not deleted with t.
			t.firstWorkItemId = 0;
			at.running = at.running || t.running;
		}
		// Whatever totals t still holds are added to the anchor's.
		at.workedThisTask += t.workedThisTask;
		at.workedSubTasks += t.workedSubTasks;

		if(t.subID > 0){
			Task subt;
			// t.subID is re-read on each pass, so this relies on DetachTreeNode moving t's first
			// child to the next sibling. Three subtasks take three passes, each ending as a child
			// of the anchor.
			while(t.subID!=0){
				subt = (Task)taskdb.tables[TASK][t.subID];
				DetachTreeNode(subt);
				AttachTreeNodeAsChild(subt, at);
			}
		}

		// The anchor ends up with the union of both contact lists. A contact already on the
		// anchor, or one not found in taskdb.Contacts, is skipped; resources below follow the same
		// rule through tables[RESOURCE].
		if(t.firstContactListId > 0){
			ListItem li;
			Contact c;
			li = (ListItem)taskdb.tables[LISTITEM][t.firstContactListId];
			while(li!=null){
				c = (Contact)taskdb.Contacts[li.refID];
				if((c!=null) && (ContactInTask(c, at)==false)){
					AddContactToTask(at, c.ID);
				}
				li = (ListItem)taskdb.tables[LISTITEM][li.nextID];
			}
		}
		if(t.firstResourceListId > 0){
			ListItem li;
			Resource r;
			li = (ListItem)taskdb.tables[LISTITEM][t.firstResourceListId];
			while(li!=null){
				r = (Resource)taskdb.tables[RESOURCE][li.refID];
				if((r!=null) && (ResourceInTask(r, at)==false)){
					AddResourceToTask(at, r.ID);
				}
				li = (ListItem)taskdb.tables[LISTITEM][li.nextID];
			}
		}

		// t's notes are appended after a NEWLINE. A null anchor note concatenates as empty text.
		if(t.notes!=null && t.notes.Length>0){
			at.notes = at.notes + NEWLINE + t.notes;
		}
		
		// Every to-do item pointing at t is pointed at the anchor, so RemoveTask's to-do scan
		// finds nothing to delete. The daily list is redrawn only if something changed.
		System.Collections.ICollection l = taskdb.TodoItems.Keys;
		bool todoDirty = false;
		foreach(int k in l){
			TodoItem ti = (TodoItem)taskdb.TodoItems[k];
			if(ti.taskId == t.ID){
				todoDirty = true;
				ti.taskId = at.ID;
			}
		}
		if(todoDirty == true){
			PopulateDailyTodoList(todoTree1, todoTabControl);
		}

		RemoveTask(t);
		
		SaveWorkItems();
		SaveTasks();
		SaveTodos();
		// The anchor id is passed as a string, the same form GetTaskFromTreeKey parses from tree
		// keys.
		PopulateAllTaskTrees(anchorTaskId.ToString());
	}

	/// <summary>
	/// Moves the work item whose id is the appointment's Tag to the end of the anchor task's list.
	/// Unlike DetachWorkItem, this leaves the worked-time totals of both tasks unchanged. It
	/// returns early if the appointment, item, anchor or current task is missing.
	/// </summary>
	private void ReparentWorkItemToAnchor(Appointment a)
	{
		if(a==null){
			return;
		}

		int workid = (int)a.Tag;
		WorkItem w = (WorkItem)taskdb.WorkItems[workid];
		if(w==null){
			return;
		}
		Task at = (Task)taskdb.tables[TASK][anchorTaskId];
		if(at==null){
			return;
		}
		Task t = (Task)taskdb.tables[TASK][w.taskId];
		if(t==null){
			return;
		}
		// Unlinking covers head, tail and middle separately; for A<->w<->C the result is A.next=C
		// and C.prev=A.
		if(w.prevWorkItemId==0){
			t.firstWorkItemId = w.nextWorkItemId;
		}else{
			WorkItem p = (WorkItem)taskdb.WorkItems[w.prevWorkItemId];
			p.nextWorkItemId = w.nextWorkItemId;
		}
		if(w.nextWorkItemId==0){
			t.lastWorkItemId = w.prevWorkItemId;
		}else{
			WorkItem n = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
			n.prevWorkItemId = w.prevWorkItemId;
		}

		// The item is appended at the tail. For an anchor list X<->Y this gives Y.next=w, w.prev=Y
		// and last=w; for an empty list w becomes both first and last.
		w.taskId = at.ID;
		w.prevWorkItemId = 0;
		w.nextWorkItemId = 0;
		if(at.firstWorkItemId==0){
			at.firstWorkItemId = w.workitemId;
			at.lastWorkItemId = w.workitemId;
		}else{
			WorkItem n = (WorkItem)taskdb.WorkItems[at.lastWorkItemId];
			n.nextWorkItemId = w.workitemId;
			w.prevWorkItemId = n.workitemId;
			at.lastWorkItemId = w.workitemId;
		}
		if((w.apt!=null) && (w.running==false)){
			w.apt.Subject = at.desc;
			SetAppointmentAppearanceFromWorkItem(w.apt, w);
		}
		
		SaveTasks();
		SaveWorkItems();
	}

	

	/// <summary>
	/// Scans from firstTask along nextID and returns the task with the smallest desc under
	/// String.Compare. The strict &gt; keeps the earliest of equal names: for "b","a","a" the first
	/// "a" is returned.
	/// </summary>
	private Task SmallestTaskName(Task firstTask)
	{
		
		if(firstTask.nextID == 0){
			return firstTask;				//  there is only one task
		}
		Task s = firstTask;
		Task t = (Task)taskdb.tables[TASK][firstTask.nextID];
		while(t!=null){
			if(String.Compare(s.desc, t.desc) > 0){
				s = t;
			}
			t = (Task)taskdb.tables[TASK][t.nextID];
		}
		return s;
	}

	/// <summary>
	/// Selection sort over the sibling chain, starting at firstTask. The smallest remaining task is
	/// moved in front of `list`, and `list` advances only when it is already the smallest. For
	/// c,a,b: a goes before c giving a,c,b; then b goes before c giving a,b,c; then c advances to
	/// the end.
	/// </summary>
	private void SortTasksByNames(Task firstTask)
	{
		
		if(firstTask.nextID == 0){	//  there is nothing to sort; there is only one task
			return;				
		}
		Task list = firstTask;
		while(list!=null){
			Task curt = SmallestTaskName(list);	// get smallest name
			if(curt != list){
				DetachTreeNode(curt);
				AttachTreeNodeBeforeTreeNode(curt, list);
			}else{
				list = (Task)taskdb.tables[TASK][list.nextID];
			}
		}
	}

	/// <summary>
	/// tid 0 sorts the root level from FirstRoot[TASK]; any other id sorts only that task's direct
	/// children, not deeper levels.
	/// </summary>
	private void SortSubTasksByNames(int tid)
	{
		if(tid == 0){
			Task ft = (Task)taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
			SortTasksByNames(ft);
		}else{
	
			Task parenttask = (Task)taskdb.tables[TASK][tid];
			if(parenttask == null){
				return;	// the parent task is not valid or was not found
			}
			if(parenttask.subID > 0){
				Task ft = (Task)taskdb.tables[TASK][parenttask.subID];
				if(ft != null){
					SortTasksByNames(ft);
				}
			}
		}
		SaveTasks();
	}

	

	/// <summary>
	/// The first dated task is the starting candidate, and only dated tasks can replace it. If no
	/// task is dated, firstTask is returned so the sort advances. For U1, D5, U2, D3 the sort
	/// yields D3, D5, U1, U2: undated tasks keep their order after the dated ones.
	/// </summary>
	private Task TaskFirstDue(Task firstTask)
	{
		// This method is for sorting only
		if(firstTask.nextID == 0){	//  there is nothing to sort; there is only one task
			return firstTask;				
		}
		Task s = firstTask;
		while( (s!=null) && (s.hasDueDate==false) ){
			s = (Task)taskdb.tables[TASK][s.nextID];
		}
		if(s==null){
			return firstTask;
		}
		Task t = (Task)taskdb.tables[TASK][firstTask.nextID];
		while(t!=null){
			// The strict > keeps the earlier of two equal due dates.
			if((t.hasDueDate == true) && (s.dueDate > t.dueDate)){
				s = t;
			}
			t = (Task)taskdb.tables[TASK][t.nextID];
		}
		return s;
	}

	/// <summary>
	/// Same selection sort as SortTasksByNames, choosing with TaskFirstDue.
	/// </summary>
	private void SortTasksByDueDates(Task firstTask)
	{
		if(firstTask.nextID == 0){	//  there is nothing to sort; there is only one task
			return;				
		}
		Task list = firstTask;
		while(list!=null){
			Task curt = TaskFirstDue(list);	// get earliest due date
			if(curt != list){
				DetachTreeNode(curt);
				AttachTreeNodeBeforeTreeNode(curt, list);
			}else{
				list = (Task)taskdb.tables[TASK][list.nextID];
			}
		}
	}

	/// <summary>
	/// tid 0 sorts root tasks; otherwise only the direct children of tid are sorted.
	/// </summary>
	private void SortSubTasksByDueDates(int tid)
	{
		if(tid == 0){
			Task ft = (Task)taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
			SortTasksByDueDates(ft);
		}else{
	
			Task parenttask = (Task)taskdb.tables[TASK][tid];
			if(parenttask == null){
				return;	// the parent task is not valid or was not found
			}
			if(parenttask.subID > 0){
				Task ft = (Task)taskdb.tables[TASK][parenttask.subID];
				if(ft != null){
					SortTasksByDueDates(ft);
				}
			}
		}
		SaveTasks();
	}

	/// <summary>
	/// A priority's score is its position in the priority chain from FirstRoot[PRIORITY]. An id
	/// that is not found scores the chain length. For a chain 10,20,30, PriorityCompare(30,10)
	/// compares 2 with 0 and returns true, meaning a ranks below b.
	/// </summary>
	private bool PriorityCompare(int a, int b)
	{
		int score_a = 0;
		int score_b = 0;
		Priority prio = (Priority)taskdb.tables[PRIORITY][taskdb.FirstRoot[PRIORITY]];
		bool found = false;
		while((prio!=null) && (found == false)){
			if(prio.ID == a){
				found = true;
			}else{
				score_a++;
				prio = (Priority)taskdb.tables[PRIORITY][prio.nextID];
			}
		}
		prio = (Priority)taskdb.tables[PRIORITY][taskdb.FirstRoot[PRIORITY]];
		found = false;
		while((prio!=null) && (found == false)){
			if(prio.ID == b){
				found = true;
			}else{
				score_b++;
				prio = (Priority)taskdb.tables[PRIORITY][prio.nextID];
			}
		}
		return (score_a > score_b);
	}

	/// <summary>
	/// Returns the task whose priority sits earliest in the priority chain; on a tie the earlier
	/// task is kept.
	/// </summary>
	private Task HighestPriorityTask(Task firstTask)
	{
		if(firstTask.nextID == 0){
			return firstTask;				//  there is only one task
		}
		Task s = firstTask;
		Task t = (Task)taskdb.tables[TASK][firstTask.nextID];
		while(t!=null){
			if(PriorityCompare(s.priorityId, t.priorityId)){
				//  if the t.priorityId > s.priorityId then task s comes before t in the list.
				s = t;
			}
			t = (Task)taskdb.tables[TASK][t.nextID];
		}
		return s;
	}

	/// <summary>
	/// Same selection sort as the name sort, choosing with HighestPriorityTask.
	/// </summary>
	private void SortTasksByPriorities(Task firstTask)
	{
		if(firstTask.nextID == 0){	//  there is nothing to sort; there is only one task
			return;				
		}
		Task list = firstTask;
		while(list!=null){
			Task curt = HighestPriorityTask(list);	// get highest priority
			if(curt != list){
				DetachTreeNode(curt);
				AttachTreeNodeBeforeTreeNode(curt, list);
			}else{
				list = (Task)taskdb.tables[TASK][list.nextID];
			}
		}
	}

	/// <summary>
	/// tid 0 sorts root tasks; otherwise only the direct children of tid are sorted.
	/// </summary>
	private void SortSubTasksByPriorities(int tid)
	{
		if(tid == 0){
			Task ft = (Task)taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
			SortTasksByPriorities(ft);
		}else{
	
			Task parenttask = (Task)taskdb.tables[TASK][tid];
			if(parenttask == null){
				return;	// the parent task is not valid or was not found
			}
			if(parenttask.subID > 0){
				Task ft = (Task)taskdb.tables[TASK][parenttask.subID];
				if(ft != null){
					SortTasksByPriorities(ft);
				}
			}
		}
		SaveTasks();
	}





	/// <summary>
	/// Sets the category depth-first: every descendant is set before t itself.
	/// </summary>
	private void ChangeTaskTreeCategory(Task t, int cat)
	{
		
		// Assumes the task pointer is valid.  Harsh if not.
		if(t.subID > 0){
			Task it;
			it = (Task)taskdb.tables[TASK][t.subID];
			while(it!=null){
				ChangeTaskTreeCategory(GetTaskFromTaskId(it.ID), cat);
				it = (Task)taskdb.tables[TASK][it.nextID];
			}
		}
		t.categoryId = cat;
		
	}

	
	
	private Task GetTaskFromTreeKey(string strkey)
	{
		// Convert.ToInt32 throws FormatException on a non-numeric key.
		Int32 id = Convert.ToInt32(strkey);
		return (Task)taskdb.tables[TASK][id];
	}

	private Task GetTaskFromTaskId(int id)
	{
		
		return (Task)taskdb.tables[TASK][id];
	}

	private void overviewTaskTabControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Records which tab control and tab were under the mouse press.
		selectedTabControl = overviewTaskTabControl;
		selectedTab = overviewTaskTabControl.TabFromPoint(new System.Drawing.Point(e.X, e.Y));
	}

	private void taskTree1_BeforeSelect(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
	{
		
		// An enabled accept button means unsaved task edits. They are saved here, before the
		// selection moves, so they go to the task they were made on.
		if(this.acceptButton.Enabled==true){
			if(promptAutoSaveTask==true){
				ConfirmDialog f = new ConfirmDialog();

				f.label1.Text = "Task details have changed.";
				f.label2.Text = "Do you want to save the changes?";

				f.checkBox1.Checked = false;

				// With the box checked, OK switches to automatic saving without prompts, and
				// cancel switches to never saving automatically. Unchecked, the choice applies to
				// this change only.
				if(f.ShowDialog() == DialogResult.OK){
					if(f.checkBox1.Checked == true){
						promptAutoSaveTask=false;
						autoSaveTask = true;
					}
					ProcessTaskDetailsAcceptButton();
				}else if(f.checkBox1.Checked == true){
					promptAutoSaveTask=false;
					autoSaveTask = false;
				}
			}else if(autoSaveTask==true){
				ProcessTaskDetailsAcceptButton();
			}
		}
		
	}

	private void taskTree1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
	{
		
		if(e.NewSelections.Count > 0){

			// donotfire stays true while the detail, log, history and calendar views are refilled,
			// and is cleared afterwards.
			donotfire = true;

			UltraTreeNode n;
			n = e.NewSelections[0];
			taskTree1.ActiveNode = n;

			Task t = GetTaskFromTreeKey(n.Key);
			ShowTaskDetails(t.ID);
			ShowTaskWorkLog(t.ID);
			ShowTaskHistory(t.ID);
			
			if(selectedTaskCalendarViewOption==true){
				workItemCalendarInfo.Appointments.Clear();
				// The calendar is reloaded for selectedTaskId over the full date range.
				PopulateWorkLogCalendar(selectedTaskId, workItemCalendarInfo, DateTime.MinValue, DateTime.MaxValue);
			}

			ultraStatusBar1.Panels["Details"].Text = "Task: " + t.desc;
			ultraStatusBar1.Panels["Status"].Text = "" + t.treenode.Nodes.Count	+ " sub-tasks";


			taskDetailsPanel.Enabled = okayToRun;
			// Resetting the appearance removes the strikeout that RemoveTask sets on this tab.
			overviewWorkTabControl.Tabs["Task Details"].Appearance.Reset();

			donotfire = false;
		}
		
		
	}
}
}
