using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinSchedule;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Application = Microsoft.Office.Interop.Outlook.Application;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace TaskTrackAnalyst
{
    /// <summary>
    /// Main form for TaskTrackAnalyst
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        // --------------- TAB MANAGEMENT --------------------------

        #region Day Week Month tab controls

        private void todoTabControl3_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Nothing is synced until the form is ready.
            if (!ready) return;

            PopulateDailyTodoList(todoTree3, todoTabControl3);

            // The same period tab is selected on the other two to-do tab controls, so all three
            // show Day, Week or Month together.
            if (todoTabControl3.SelectedTab.Key == "Day")
            {
                todoTabControl2.Tabs["Day"].Selected = true;
                todoTabControl.Tabs["Day"].Selected = true;
            }

            if (todoTabControl3.SelectedTab.Key == "Week")
            {
                todoTabControl2.Tabs["Week"].Selected = true;
                todoTabControl.Tabs["Week"].Selected = true;
            }

            if (todoTabControl3.SelectedTab.Key == "Month")
            {
                todoTabControl2.Tabs["Month"].Selected = true;
                todoTabControl.Tabs["Month"].Selected = true;
            }
        }

        #endregion

        // -------------- RUNNING TASK MANAGEMENT -----------------------

        #region RUNNING TASK management

        /*
         Starting and stopping tasks can be done from the left hand tree
         or by using the play and stop buttons on a running task appointment
         in the schedule
         */
        private void AddRunningTask(UltraTree tree, string taskkey)
        {
            DateTime now = DateTime.Now;

            Task t = GetTaskFromTreeKey(taskkey);
            AddRunningTask(t);
        }

        private void AddRunningTask(Task t)
        {
            if (t == null) return;
            
            DateTime now = DateTime.Now;

            // Mark task as running
            t.running = true;

            // Create schedule appointment representing a work item
            DateTime end = now.AddSeconds(5);
            Appointment apt;

            // Create WorkItem
            // we will always assume that when adding a new running task that it
            // is a new work item
            WorkItem w = new WorkItem();
            // Work item ids come from a counter that is raised before use, so each new item gets
            // the next unused id.
            taskdb.MaxWorkItemId += 1;
            w.workitemId = taskdb.MaxWorkItemId;
            w.taskId = t.ID;
            w.start = now;
            w.end = end;
            w.creationTime = DateTime.Now;
            w.lastModTime = DateTime.Now;
            w.running = true;
            w.hasrun = true;
            taskdb.WorkItems.Add(w.workitemId, w);

            // The item is linked into the task's start-ordered chain before its appointment
            // exists; Tag is then set to the id so appointment handlers can find the item.
            InsertWorkItemToTask(t, w);

            // Add a new table entry into the running task table
            // finished tasks are removed from this table
            RunningTask rt = new RunningTask();
            rt.WorkItemId = w.workitemId;
            taskdb.tables[RUNNINGTASK].Add(rt.WorkItemId, rt);

            // Create a new appointment
            apt = workItemCalendarInfo.Appointments.Add(now, end, t.desc);
            // Every appointment's Tag holds its work item id as an int. The handlers cast Tag
            // straight to int and look it up in taskdb.WorkItems.
            apt.Tag = w.workitemId;
            apt.Locked = false;
            w.apt = apt;

            SetAppointmentAppearanceFromWorkItem(apt,w);

            // make new work item visible
            TimeSlot s = ultraDayView1.GetTimeSlotFromTime(now);
            ultraDayView1.EnsureTimeSlotVisible(s.Index, true);

            PopulateAllTaskTrees(t.ID.ToString());

            SaveTasks();
            SaveWorkItems();
        }

        private void AddScheduledWorkItem(TimeSlot timeslot, string taskkey)
        {
            Task t = GetTaskFromTreeKey(taskkey);
            
            // create datetime for appointment start
            int yr = selectedDay.Year;
            int mo = selectedDay.Month;
            int dd = selectedDay.Day;
            // The start and end come from the dropped time slot on selectedDay.
            DateTime start = new DateTime(yr, mo, dd, timeslot.StartTime.Hour, timeslot.StartTime.Minute, 0, 0, cultureinfo.Calendar);
            DateTime end = new DateTime(yr, mo, dd, timeslot.EndTime.Hour, timeslot.EndTime.Minute, 0, 0, cultureinfo.Calendar);
            // One minute is added to the end. Example: a slot ending at 10:29 gives an end of
            // 10:30.
            end = end.AddMinutes(1);

            // Create new work item and put it in the array of worklist items
            WorkItem w = new WorkItem();
            taskdb.MaxWorkItemId += 1;
            w.workitemId = taskdb.MaxWorkItemId;
            w.taskId = t.ID;
            w.start = start;
            w.end = end;
            w.creationTime = DateTime.Now;
            w.lastModTime = DateTime.Now;
            w.running = false;
            taskdb.WorkItems.Add(w.workitemId, w);

            InsertWorkItemToTask(t, w);

            // When Outlook is available, scheduling work marks the task to sync as a calendar
            // entry and refreshes its tree node to show that.
            if (outlookPresent)
            {
                t.syncOutlookAs = SyncOutlookAsType.Calendar;
                SetTreenodeAppearanceFromTask(t.treenode, t);
            }

            // Create new schedule appointment
            Appointment apt;
            apt = workItemCalendarInfo.Appointments.Add(start, end, t.desc);
            apt.Tag = w.workitemId;
            apt.Locked = false;
            w.apt = apt;

            SetAppointmentAppearanceFromWorkItem(apt, w);

            ShowTaskWorkLog(t.ID);

            SaveWorkItems();
        }

        /*
         Stop running tasks can also be done from the left hand tree
         or by using the play and stop buttons on a running task appointment
         in the schedule
         */
        private void StopRunningTask(UltraTree tree, string taskkey)
        {
            int taskId = Convert.ToInt32(taskkey);
            Task t = GetTaskFromTaskId(taskId);
            StopRunningTask(t);
        }

        private void StopRunningTask(Task t)
        {
            if (t == null) return;

            ICollection ids = taskdb.tables[RUNNINGTASK].Keys;
            
	        // Keys are enumerated while a matching entry is removed. This only works because the
	        // loop breaks immediately after the removal, and only the first running item of the
	        // task is stopped.
	        foreach(Int32 id in ids)
            {
                RunningTask rt = (RunningTask) taskdb.tables[RUNNINGTASK][id];
                WorkItem w = (WorkItem)taskdb.WorkItems[rt.WorkItemId];
                // The appointment must still be linked through w.apt, because its end is moved to
                // the stop time.
                if(w.running && w.taskId == t.ID)
                {
                    taskdb.tables[RUNNINGTASK].Remove(rt.WorkItemId);
                    w.running = false;
                    w.end = DateTime.Now;
                    w.lastModTime = DateTime.Now;

                    Appointment apt = w.apt;
                    apt.Subject = t.desc;
                    apt.EndDateTime = w.end;

                    SetAppointmentAppearanceFromWorkItem(apt,w);

                    t.running = false;

                    break;
                }
            }

            PopulateAllTaskTrees(t.ID.ToString());

            SaveTasks();
            SaveWorkItems();
        }

        private void CompleteTask(UltraTree tree, string taskkey)
        {
            int taskId = Convert.ToInt32(taskkey);
            Task t = GetTaskFromTaskId(taskId);
            
            t.complete = true;
            t.running = false;
            
            PopulateAllTaskTrees(taskkey);
            SaveTasks();
        }
        private void CompleteTask(Task t)
        {
            // As the check box does: the running work period stops and the date is stamped.
            if (t.running)
                StopRunningTask(t);
            t.complete = true;
            t.completeDate = DateTime.Now;
            t.running = false;
            
            PopulateAllTaskTrees(t.ID.ToString());
            SaveTasks();
        }

        private void StartWorkNow(Appointment a)
        {
            if (a == null)
                return; 
           
            DateTime Now;
            int workitemId = (int)a.Tag;

            WorkItem w = (WorkItem)taskdb.WorkItems[workitemId];
            if (w == null) return;
            
            // get item original duration
            TimeSpan itemDuration = new TimeSpan(0);
            // The original scheduled length is kept so the item can be moved to start now with the
            // same duration. Example: a 10:00 to 10:45 item started at 14:20 becomes 14:20 to
            // 15:05.
            itemDuration += (w.end - w.start);

            // start adjust scheduled time to current time
            w.hasrun = true;
            Now = DateTime.Now;
            w.start = Now;

            w.end = w.start + itemDuration;
            
            w.lastModTime = DateTime.Now;
            w.running = true;

            Task t = GetTaskFromTaskId(w.taskId);
            t.running = true;

            a.StartDateTime = w.start;
            a.EndDateTime = w.end;

            // Change the appearance of the appointment
            SetAppointmentAppearanceFromWorkItem(a, w);

            // adjust parent total work times
            t.workedThisTask -= itemDuration;
			Task p = (Task)taskdb.tables[TASK][t.parentID];
			while(p != null)
			{
				p.workedSubTasks -= itemDuration;
				p = (Task)taskdb.tables[TASK][p.parentID];
			}

            // make new work item visible
            TimeSlot s = ultraDayView1.GetTimeSlotFromTime(DateTime.Now);
            ultraDayView1.EnsureTimeSlotVisible(s.Index, true);

            PopulateAllTaskTrees();

            // The work item is registered as running so StopRunningTask can find it. Adding it
            // again while it is already in the table throws a duplicate-key error.
            RunningTask rt = new RunningTask();
            rt.WorkItemId = w.workitemId;
            taskdb.tables[RUNNINGTASK].Add(rt.WorkItemId, rt);

            SaveTasks();
            SaveWorkItems();

        }

        private void FinishWorkAsScheduled(Appointment a)
        {
            if (a == null)
                return; 
            int workitemId = (int)a.Tag;

            WorkItem w = (WorkItem)taskdb.WorkItems[workitemId];
            if (w == null) return;

            w.hasrun = true;

            w.lastModTime = DateTime.Now;

            // Change the appearance of the appointment
            SetAppointmentAppearanceFromWorkItem(a,w);

            SaveWorkItems();
        }

        private void ResumeTask(Appointment a)
        {
            if (a == null)
                return; 
            int workitemId = (int)a.Tag;

            WorkItem w = (WorkItem)taskdb.WorkItems[workitemId];
            if (w == null) return;

            // return without doing anything if the work item is scheduled to be run in the future
            if (w.start > DateTime.Now)
                return;

            Task t = GetTaskFromTaskId(w.taskId);
            t.running = true;

            w.running = true;
            w.lastModTime = DateTime.Now;

            SetAppointmentAppearanceFromWorkItem(a,w);

            // make new work item visible
            TimeSlot s = ultraDayView1.GetTimeSlotFromTime(DateTime.Now);
            ultraDayView1.EnsureTimeSlotVisible(s.Index, true);

            PopulateAllTaskTrees();

            // Add the running task to the running table
            RunningTask rt = new RunningTask();
            rt.WorkItemId = w.workitemId;
            taskdb.tables[RUNNINGTASK].Add(rt.WorkItemId, rt);

            SaveTasks();
            SaveWorkItems();
        }

        private void StartStopNowTask(Appointment a)
        {
            if (a == null)
                return; 
            int workitemId = (int)a.Tag;

            WorkItem w = (WorkItem)taskdb.WorkItems[workitemId];
            if (w == null) return;

            // set work item to hasrun
            w.hasrun = true;

            // set work end to now
            DateTime Now = DateTime.Now;
            // Only the end is moved to now; the start and the running flag stay as they are.
            w.end = Now;
            
            w.lastModTime = DateTime.Now;

            a.EndDateTime = w.end;

            // Change the appearance of the appointment
            SetAppointmentAppearanceFromWorkItem(a,w);

            SaveWorkItems();
        }

        private void StartAndKeepRunning(Appointment a)
        {
            // this is used to resume a work item that has been paused, 
            // but without adjusting the start time of the work item, which
            // is what the "Start Now" option does
            if (a == null)
                return; 
            int workitemId = (int)a.Tag;

            WorkItem w = (WorkItem)taskdb.WorkItems[workitemId];
            if (w == null) return;

            // start work now, but do not adjust scheduled start time of work item
            w.hasrun = true;

            Task t = GetTaskFromTaskId(w.taskId);
            t.running = true;

            w.running = true;
            w.lastModTime = DateTime.Now;

            SetAppointmentAppearanceFromWorkItem(a,w);

            PopulateAllTaskTrees();

            RunningTask rt = new RunningTask();
            rt.WorkItemId = w.workitemId;
            taskdb.tables[RUNNINGTASK].Add(rt.WorkItemId, rt);

            SaveTasks();
            SaveWorkItems();
        }

        /*
         Start a running task from an existing appointment
         This is used to attach a scheduled work item to a running task
         of a previously started task with the same name
         */
        private void AddRunningTaskFromAppointment(Appointment a)
        {
            if (a == null)
                return; 
            int workitemId = (int)a.Tag;

            WorkItem w = (WorkItem)taskdb.WorkItems[workitemId];
            if (w == null) return;

            Task t = (Task)taskdb.tables[TASK][w.taskId];
            if (t == null) return;

            // and reuse the Add Running Task method
            AddRunningTask(selectedTree, t.ID.ToString());
        }

        #endregion

        // -------------- SELECTED TASK MANAGEMENT -----------------------

        #region Selected TASK management

        private void AddTaskToSelection(string key)
        {
            Task t = GetTaskFromTreeKey(key);
            if (t == null) return;

            AddTaskToSelection(t);
        }

        private void AddTaskToSelection(Task t)
        {
            if (t == null) return;

            // toggle the highlight state of the task
            t.highlighted = !t.highlighted;

            PopulateAllTaskTrees(t.ID.ToString());

            // recolour all work item appointments for the highlighted task
            if (t.firstWorkItemId > 0)
            {
                WorkItem w = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];
                while (w != null)
                {
                    Appointment apt = w.apt;
                    if (apt != null)
                        SetAppointmentAppearanceFromWorkItem(apt, w);

                    w = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
                }
            }

            SaveTasks();
        }

        #endregion

        // -------------- ADD NEW WORKITEM TO TASK -----------------------

        #region Work item management

        void AddWorkItemToTask(Task t, WorkItem w)
        {
            w.taskId = t.ID;

            // This appends to the end of the chain regardless of start time, unlike
            // InsertWorkItemToTask, and leaves worked totals alone.
            w.nextWorkItemId = 0;
            if (t.firstWorkItemId == 0)
            {
                t.firstWorkItemId = w.workitemId;
                t.lastWorkItemId = w.workitemId;
                w.prevWorkItemId = 0;
            }
            else
            {
                WorkItem wlast = (WorkItem)taskdb.WorkItems[t.lastWorkItemId];
                wlast.nextWorkItemId = w.workitemId;
                w.prevWorkItemId = wlast.workitemId;
                t.lastWorkItemId = w.workitemId;
            }
            t.lastModTime = DateTime.Now;

            SaveTasks();
            SaveWorkItems();

        }

        /* insert a new workitem into its associated task's worklist, ordered by start time */

        void InsertWorkItemToTask(Task t, WorkItem w)
        {
            w.taskId = t.ID;

            // For the first work item only, the item's duration is added to this task and to every
            // ancestor's subtask total. An id of zero means "no item", so work item ids must start
            // at one.
            if (t.firstWorkItemId == 0)
            {
                w.nextWorkItemId = 0;
                w.prevWorkItemId = 0;
                t.firstWorkItemId = w.workitemId;
                t.lastWorkItemId = w.workitemId;

                // adjust task worked totals
                t.workedThisTask += (w.end - w.start);
                Task p = (Task)taskdb.tables[TASK][t.parentID];
                // This climbs the parent chain until the lookup by parentID returns null, so the
                // top-level task must have a parentID that is not in the task table.
                while(p != null)
                {
                    p.workedSubTasks += (w.end - w.start);
                    p = (Task)taskdb.tables[TASK][p.parentID];
                }
            }
            else
            {
                // Walk the task's work item chain from the first item until reaching the first
                // item whose start is not earlier than the new one. The chain stays sorted by
                // start time, and equal starts place the new item before the existing one.
                WorkItem wexisting = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];
                while (wexisting != null && w.start > wexisting.start)
                {
                    wexisting = (WorkItem)taskdb.WorkItems[wexisting.nextWorkItemId];
                }

                // Falling off the end of the chain means every existing item started earlier, so
                // the new item becomes the tail. Example: starts 09:00 and 10:00 with a new item
                // at 11:00 gives 09:00, 10:00, 11:00.
                if (wexisting == null)
                {
                    // newer than others, so insert at end to list
                    w.nextWorkItemId = 0;
                    w.prevWorkItemId = t.lastWorkItemId;
                    wexisting = (WorkItem)taskdb.WorkItems[t.lastWorkItemId];
                    wexisting.nextWorkItemId = w.workitemId;
                    t.lastWorkItemId = w.workitemId;
                }
                else if (wexisting.workitemId == t.firstWorkItemId)
                {
                    // older than all others, so insert at start to list
                    w.prevWorkItemId = 0;
                    w.nextWorkItemId = t.firstWorkItemId;
                    wexisting = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];
                    wexisting.prevWorkItemId = w.workitemId;
                    t.firstWorkItemId = w.workitemId;
                }
                else
                {
                    // insert in middle of list
                    w.nextWorkItemId = wexisting.workitemId;
                    w.prevWorkItemId = wexisting.prevWorkItemId;
                    WorkItem wp = (WorkItem)taskdb.WorkItems[w.prevWorkItemId];
                    wp.nextWorkItemId = w.workitemId;
                    wexisting.prevWorkItemId = w.workitemId;
                }
            }
            t.lastModTime = DateTime.Now;
        }

        #endregion

        // -------------- SCHEDULE APPOINTMENT EVENT HANDLERS -----------------------

        #region Appointment handlers


        private void workItemCalendarInfo_BeforeDisplayAppointmentDialog(object sender, DisplayAppointmentDialogEventArgs e)
        {
            Appointment apt = e.Appointment;

            if (e.IsExistingAppointment)
            {
                selectedappointment = apt;
                // The dialog shows the work period's notes as the appointment's description.
                apt.Description = ((WorkItem)taskdb.WorkItems[(int)apt.Tag]).notes;
            }
            else
            {
                selectedappointment = null;
            }
        }

        private void workItemCalendarInfo_AfterCloseAppointmentDialog(object sender, AppointmentEventArgs e)
        {
            Appointment a = e.Appointment;

            // Every appointment on the schedule is a work period of a task, so one made new in
            // the dialog, which has no work item in its Tag, is taken off again.
            if (a.Tag == null)
            {
                workItemCalendarInfo.Appointments.Remove(a);
                return;
            }

            // As after a move or a resize, the work item takes the times and the notes given in
            // the dialog.
            WorkItem w = (WorkItem)taskdb.WorkItems[(int)a.Tag];
            w.start = a.StartDateTime;
            w.end = a.EndDateTime;
            w.notes = a.Description;
            w.lastModTime = DateTime.Now;

            // The subject stays the task's name: subjects change only through code.
            a.Subject = GetTaskFromTaskId(w.taskId).desc;

            SetAppointmentAppearanceFromWorkItem(a, w);
            SaveWorkItems();
        }

        #endregion

        // ------------ MONTH VIEW CLICK --------------------------

        #region DIARIES MONTH VIEW CLICK

        private void scheduleMonthSelect_MouseDown(object sender, MouseEventArgs e)
        {
            UltraMonthViewMulti  monthview = sender as UltraMonthViewMulti;

            Day day = monthview.GetDayFromPoint(e.X, e.Y);
            if (day != null)
            {
                selectedDay = day.Date;
            }
        }

        private void diaryMonthSelect_MouseDown(object sender, MouseEventArgs e)
        {
            UltraMonthViewMulti monthview = sender as UltraMonthViewMulti;

            Day day = monthview.GetDayFromPoint(e.X, e.Y);
            if (day != null)
            {
                selectedDay = day.Date;
                // Each diary month view drives its own editor; selectedDay is shared by all of
                // them.
                if (monthview == diaryMonthSelect) DisplayDiary(diaryTextEditor, selectedDay);
                if (monthview == contactDiaryMonthSelect) DisplayDiary(diaryTextEditor2, selectedDay);
                if (monthview == resourceDiaryMonthSelect) DisplayDiary(diaryTextEditor3, selectedDay);
            }

        }

        private void scheduleMonthSelect_DragDrop(object sender, DragEventArgs e)
        {
            // Tasks dropped on a day go on that day's to-do list.
            UltraMonthViewMulti monthview = sender as UltraMonthViewMulti;
            Point p = monthview.PointToClient(new Point(e.X, e.Y));
            Day day = monthview.GetDayFromPoint(p.X, p.Y);
            if (day == null || selectedTree != taskTree1) return;
            SelectedNodesCollection nodes = (SelectedNodesCollection)e.Data.GetData(typeof(SelectedNodesCollection));
            for (int i = 0; i < nodes.Count; i++)
                AddDailyTodo(GetTaskFromTreeKey(nodes[i].Key), day.Date);
            PopulateDailyTodoList(todoTree1, todoTabControl);
            SaveTodos();
        }

        private void scheduleMonthSelect_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void scheduleMonthSelect_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        private void scheduleMonthSelect_DragLeave(object sender, EventArgs e)
        {
        }

        private void DisplayDiary(UltraTextEditor editor, DateTime day)
        {
            DailyNote note = (DailyNote)taskdb.DailyNotes[day];
            if(note != null)
            {
                editor.Text = note.note;
                // Printing the diary is enabled only when a note exists and okayToRun is true.
                ultraToolbarsManager1.Tools["Print Diary"].SharedProps.Enabled = okayToRun;
            }
            else
            {
                editor.Text = "";
                ultraToolbarsManager1.Tools["Print Diary"].SharedProps.Enabled = false;
            }
        }

        private void tasklogMonthSelect_MouseDown(object sender, MouseEventArgs e)
        {   
            Day day = tasklogMonthSelect.GetDayFromPoint(e.X, e.Y);
            if( day!= null)
            {
                selectedDay = day.Date;
                workTree1.Nodes.Clear();

                DateTime periodBegin = SelectedPeriodBegin(overviewWorkListTabControl);
                DateTime periodEnd = SelectedPeriodEnd(overviewWorkListTabControl);
                // The tree is hidden while it is refilled and shown again afterwards.
                workTree1.Visible = false;
                // A selectedTaskId greater than zero limits the log to that task; otherwise all
                // tasks in the period are shown.
                if (selectedTaskId > 0)
                {
                    PopulateWorkLogTreeByTask(workTree1.Nodes, selectedTaskId, periodBegin, periodEnd);
                }
                else
                {
                    PopulateWorkLogTreeByTask(workTree1.Nodes, periodBegin, periodEnd);
                }
                workTree1.Visible = true;
                EnsureTreetopVisible(workTree1);
            }
        }

        private void daylogMonthSelect_MouseDown(object sender, MouseEventArgs e)
        {
            Day day = daylogMonthSelect.GetDayFromPoint(e.X, e.Y);
            if( day!= null)
            {
                selectedDay = day.Date;
                workTree2.Nodes.Clear();

                DateTime periodBegin = SelectedPeriodBegin(overviewWorkListByDateTabControl);
                DateTime periodEnd = SelectedPeriodEnd(overviewWorkListByDateTabControl);
                if (selectedTaskId > 0)
                {
                    PopulateWorkLogTreeByDate(workTree2, selectedTaskId, periodBegin, periodEnd);
                }
                else
                {
                    PopulateWorkLogTreeByDate(workTree2, periodBegin, periodEnd);
                }
            }

        }

        private void contactTaskLogMonthSelect_MouseDown(object sender, MouseEventArgs e)
        {
            Day day = contactTaskLogMonthSelect.GetDayFromPoint(e.X, e.Y);
            if (day != null)
            {
                selectedDay = day.Date;

                ShowContactWorkLog();
                
            }
        }

        private void resourceTaskLogMonthSelect_MouseDown(object sender, MouseEventArgs e)
        {
            Day day = resourceTaskLogMonthSelect.GetDayFromPoint(e.X, e.Y);
            if (day != null)
            {
                selectedDay = day.Date;

                ShowResourceWorkLog();

            }
        }

        private void contactDayLogMonthSelect_MouseDown(object sender, MouseEventArgs e)
        {
            Day day = contactDayLogMonthSelect.GetDayFromPoint(e.X, e.Y);
            if (day != null)
            {
                selectedDay = day.Date;

                ShowContactWorkLog();

            }
        }

        private void resourceDayLogMonthSelect_MouseDown(object sender, MouseEventArgs e)
        {
            Day day = resourceDayLogMonthSelect.GetDayFromPoint(e.X, e.Y);
            if (day != null)
            {
                selectedDay = day.Date;
                
                ShowResourceWorkLog();

            }
        }


        #endregion
        
        // ---------- DIARY MANAGEMENT -----------------------

        #region Diary Editor

        private void diaryTextEditor_Leave(object sender, EventArgs e)
        {
            DailyNote note = (DailyNote)taskdb.DailyNotes[selectedDay];

            DayLook look = diaryMonthSelect.CalendarLook.GetDayLook(selectedDay,true);

            UltraTextEditor textarea = sender as UltraTextEditor;
            // Non-empty text creates or updates the note and marks the day green and italic. Empty
            // text blanks an existing note and takes the diary's mark off the day, but the note
            // stays in DailyNotes.
            if (textarea.TextLength > 0)
            {
                if (note == null)
                {
                    note = new DailyNote();
                    note.date = selectedDay;
                    taskdb.DailyNotes.Add(selectedDay, note);
                }
                note.note = textarea.Text;
                look.Appearance.ForeColor = Color.Green;
                look.Appearance.FontData.Italic = DefaultableBoolean.True;
            }
            else if (note != null)
            {
                note.note = "";
                note = null;
                // Only the diary's mark goes; the day keeps its to-do underline.
                look.Appearance.ForeColor = Color.Empty;
                look.Appearance.FontData.Italic = DefaultableBoolean.Default;
            }
            SaveDiary();
        }

        #endregion
        
        // ---------- DRAG AND DROP HANDLING -------------------------

        #region Drag and drop

        private void ultraDayView_DragDrop(object sender, DragEventArgs e)
        {
            UltraDayView view = sender as UltraDayView;

            Point p = new Point(e.X, e.Y);
            p = view.PointToClient(p);

            // try to get a time slot
            TimeSlot slot = view.GetTimeSlotFromPoint(p);
            if(slot == null)
                return;

            // Check if this is for a different selectedDay
            VisibleDay vday = view.GetVisibleDayFromPoint(p);
            // Dropping onto another visible day makes that day the target for new work items.
            if (vday != null && vday.Date != selectedDay)
            {
                selectedDay = vday.Date;
            }

            Object data = e.Data.GetData(typeof(SelectedNodesCollection));
            SelectedNodesCollection nodes = data as SelectedNodesCollection;
            // A drop that carries no tree nodes has nothing to schedule.
            if (nodes == null)
                return;

            // Clone() is necessary because data will be lost after SelectedPeopleChanged event.
            nodes = nodes.Clone() as SelectedNodesCollection;

            // Sort them so they're in order top-to-bottom
            nodes.SortByPosition();
			
            for (int i = 0; i <= nodes.Count - 1; i++)
            {
                UltraTreeNode node = nodes[i];

                if (selectedTree == todoTree1) {
                    TodoItem td = GetTodoItemFromTodoTreeKey(node.Key);
                    AddScheduledWorkItem(slot, td.taskId.ToString());
                }
                else if (selectedTree == allContactsTree)
                {
                    // add a contact to a work item

                    Contact ct = GetContactFromTreeKey(node.Key);
                    Appointment a = view.GetAppointmentFromPoint(p);
                    if (a != null)
                    {
                        WorkItem w = (WorkItem)taskdb.WorkItems[(int)a.Tag];
                        AddContactToWorkItem(ct,w);
		                ultraStatusBar1.Panels["Details"].Text = ct.fileAs + " added";
                    }
                }
                else if (selectedTree == resourceTree1)
                {
                    // add a resource to a work item
                    
                    Resource rs = GetResourceFromTreeKey(node.Key);
                    Appointment a = view.GetAppointmentFromPoint(p);
                    if (a != null)
                    {
                        WorkItem w = (WorkItem)taskdb.WorkItems[(int)a.Tag];
                        AddResourceToWorkItem(rs,w);
		                ultraStatusBar1.Panels["Details"].Text = rs.name + " added";

                    }
                }
                else AddScheduledWorkItem(slot, node.Key);

                // The dropped node is reselected in the source tree after each item is handled.
                UltraTreeNode n = selectedTree.GetNodeByKey(node.Key);
                n.Selected = true;


            }

            SaveWorkItems();
        }

        private void ultraDayView_DragOver(object sender, DragEventArgs e)
        {
            UltraDayView view = sender as UltraDayView;

            // Dragging from the task tree is always accepted. Contacts and resources are accepted
            // only over an appointment, and other trees leave the effect unchanged.
            if (selectedTree == taskTree1) {
                e.Effect = DragDropEffects.Move;
                return;
            }

            if ((selectedTree == allContactsTree) || (selectedTree == resourceTree1))
            {
                Point p = new Point(e.X, e.Y);
                p = view.PointToClient(p);
                Appointment a = view.GetAppointmentFromPoint(p);
                if (a != null)
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
                e.Effect = DragDropEffects.None;
            }
            
        }

        private void ultraDayView_DragLeave(object sender, EventArgs e)
        {

        }
        #endregion
        // ---------------------------------

        #region Appointment move and resize

        private void ultraDayView_BeforeAppointmentEdited(object sender, CancelableAppointmentEventArgs e)
        {
            // In-place editing of appointment text is always cancelled, so subjects change only
            // through code.
            e.Cancel = true;
        }

        private void ultraDayView_AfterAppointmentResized(object sender, AppointmentEventArgs e)
        {
            // After a resize or move, the work item's times are copied from the appointment and
            // the appearance is reapplied for its new overdue or finished state.
            WorkItem w = (WorkItem)taskdb.WorkItems[(int)(e.Appointment.Tag)];
            w.start = e.Appointment.StartDateTime;
            w.end = e.Appointment.EndDateTime;
            w.lastModTime = DateTime.Now;
            SetAppointmentAppearanceFromWorkItem(w.apt,w);
            SaveWorkItems();
        }

        private void ultraDayView_AfterAppointmentsMoved(object sender, AfterAppointmentsMovedEventArgs e)
        {
            foreach (Appointment a in e.Appointments)
            {
               WorkItem w = (WorkItem)taskdb.WorkItems[(int)a.Tag];
                w.start = a.StartDateTime;
                w.end = a.EndDateTime;
                w.lastModTime = DateTime.Now;
                SetAppointmentAppearanceFromWorkItem(w.apt,w);
            }

            SaveWorkItems();
        }
        #endregion

        // --------- WORK ITEM APPEARANCE ---------------

        #region work item appearance

        void SetAppointmentAppearanceFromWorkItem(Appointment a, WorkItem w)
        {
            // clears the appearance created by the old Repaint routine
            a.Appearance.Reset();
            
            Task t = (Task)taskdb.tables[TASK][w.taskId];

            SetCategoryAppearance(a, t.categoryId);
            a.BarColor = System.Drawing.Color.Blue;

            if (t.highlighted)
            {
                a.Appearance.BackColor = System.Drawing.Color.Yellow;
            }

            int i = PriorityImageOfTask(t);

            // over-ride work item colour if it is running
            if (w.running)
            {
                a.BarColor = System.Drawing.Color.Red;
                a.Appearance.Image = imageList1.Images[CommonFormStuffCS.Images.IM_TIMER_LIGHT];
            }
            else
            {
                a.Appearance.ResetImage();
                if (i > 0)
                    a.Appearance.Image = imageList1.Images[i];
                if (w.end <= DateTime.Now && w.hasrun)
                {
                    a.BarColor = System.Drawing.Color.LightGray;
                }
                else if (w.start < DateTime.Now)
                {
                    // if not yet run, but scheduled for a time before now, set as orange to indicate
                    // that the work is overdue
                    a.BarColor = System.Drawing.Color.Orange;
                }
            }

            // complete tasks are reversed out and a stop sign
            if (TaskIsComplete(t))
            {
                if (!w.hasrun) {a.Appearance.Image = imageList1.Images[CommonFormStuffCS.Images.IM_TIMER_ZERO];}
                if (w.running) {a.Appearance.Image = imageList1.Images[6];}
				if (!w.running && w.hasrun)
				{
					if(t.complete){a.Appearance.Image = imageList1.Images[CommonFormStuffCS.Images.TASK_GREEN_CHECK];}
					else{a.Appearance.Image = imageList1.Images[CommonFormStuffCS.Images.TASK_GRAY_CHECK];}
				}
            }
        }

        #endregion

        // --------- DELETE A WORK ITEM - RECORD DELETE COUNT ------------
        // the delete count must be retained for use after the appointments have been deleted

        #region deleting a work item - recording delete count

        private void ultraDayView_BeforeAppointmentsDeleted(object sender, BeforeAppointmentsDeletedEventArgs e)
        {
            // do not allow delete from schedule view.
            if(!okayToRun)
            {
                e.Cancel = true;
            }
            // it will automatically delete the appointment - 
			// but we can prevent the prompt query message
			e.DisplayPromptMsg = false;

			// Each deleting pass starts the count again from zero, so only the appointments in
			// this event are removed from the work item table afterwards.
			workitemsDeleteCount = 0;
			workitemsToBeDeleted = new int[e.Appointments.Length];
            foreach(Appointment a in e.Appointments)
			{
				// The buffer is filled here and drained in AfterAppointmentsDeleted, because by
				// then the appointments and their tags are gone. The count is reset to zero first
				// so a stale count from an earlier delete is never replayed.
				workitemsToBeDeleted[workitemsDeleteCount] = (int)(a.Tag);
				workitemsDeleteCount++;
			}
        }

        private void ultraDayView_AfterAppointmentsDeleted(object sender, EventArgs e)
        {
            // iterate through workitemsToBeDeleted, removing all workitems flagged for delete
			for(int i=0; i<workitemsDeleteCount; i++)
			{
				WorkItem w = (WorkItem)taskdb.WorkItems[workitemsToBeDeleted[i]];
				RemoveWorkItem(w);
            }

			SaveWorkItems();
        }


        #endregion

        // --------- GO TO CURRENT WEEK ------------------

        #region go to current week
        private void GotoTodayButton_Click(object sender, EventArgs e)
        {
            SelectToday();
        }
        #endregion

    }
}
