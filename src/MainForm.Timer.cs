using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace TaskTrackAnalyst
{
public partial class MainForm : System.Windows.Forms.Form 
{

//
// ShowSelectedDaySchedule - populate calendar with schedule items for selected day
//
	void ShowSelectedDaySchedule() 
		{
		// Passing true to GetDay creates the calendar day if it isn't there yet, so ActiveDay and
		// the selection always get a valid Day, even one with no items.
		Day sday = workItemCalendarInfo.GetDay(selectedDay,true);
		workItemCalendarInfo.ActiveDay = sday;
		workItemCalendarInfo.SelectedDateRanges.Clear();
		workItemCalendarInfo.SelectedDateRanges.Add(sday);

		// Only the views on the visible main tab get refreshed; hidden tabs are left stale until
		// the user switches to them.
		if(mainTabControl.SelectedTab.Key == "Tasks")
			{
			if(overviewWorkTabControl.SelectedTab.Key == "Diary")
				DisplayDiary(diaryTextEditor,selectedDay);
			if(overviewWorkTabControl.SelectedTab.Key == "Todo")
				PopulateDailyTodoList(todoTree1,todoTabControl);
			// A selectedTaskId of zero or less means no task is selected, so the work log is shown
			// without a task filter.
			if(selectedTaskId>0)
				ShowTaskWorkLog(selectedTaskId);
			else
				ShowTaskWorkLog();
			}


		if(mainTabControl.SelectedTab.Key == "Contacts")
			{
			if(allContactDetailsTabControl.SelectedTab.Key == "Diary")
				DisplayDiary(diaryTextEditor2,selectedDay);
			if(allContactDetailsTabControl.SelectedTab.Key == "Todo")
				PopulateDailyTodoList(todoTree2,todoTabControl2);
			ShowContactWorkLog();
			}

		if(mainTabControl.SelectedTab.Key == "Resources")
			{

			if(resourceDetailsTabControl.SelectedTab.Key == "Diary")
				DisplayDiary(diaryTextEditor3,selectedDay);
			if(resourceDetailsTabControl.SelectedTab.Key == "Todo")
				PopulateDailyTodoList(todoTree3,todoTabControl3);
			}

		}
//
// SelectToday - reset the selected Day to Today
//
	void SelectToday() 
		{
		selectedDay = System.DateTime.Today;
		ShowSelectedDaySchedule();
		}
//
// CurrentTime - make a string of the current time
//
string CurrentTime(System.DateTime curtime)
{
// Builds text like "Mon, Jan 5, 2009 - 3:07 PM". Day and month names are fixed English, and only
// the time part follows the current culture.
string strtime = "";

System.DayOfWeek dow = curtime.DayOfWeek;

switch(dow)
	{
	case System.DayOfWeek.Monday:
		strtime += "Mon, ";
		break;
	case System.DayOfWeek.Tuesday:
		strtime += "Tue, ";
		break;
	case System.DayOfWeek.Wednesday:
		strtime += "Wed, ";
		break;
	case System.DayOfWeek.Thursday:
		strtime += "Thu, ";
		break;
	case System.DayOfWeek.Friday:
		strtime += "Fri, ";
		break;
	case System.DayOfWeek.Saturday:
		strtime += "Sat, ";
		break;
	case System.DayOfWeek.Sunday:
		strtime += "Sun, ";
		break;
	}

int month = curtime.Month;

switch(month)
	{
	case 1:
		strtime += "Jan ";
		break;
	case 2:
		strtime += "Feb ";
		break;
	case 3:
		strtime += "Mar ";
		break;
	case 4:
		strtime += "Apr ";
		break;
	case 5:
		strtime += "May ";
		break;
	case 6:
		strtime += "Jun ";
		break;
	case 7:
		strtime += "Jul ";
		break;
	case 8:
		strtime += "Aug ";
		break;
	case 9:
		strtime += "Sep ";
		break;
	case 10:
		strtime += "Oct ";
		break;
	case 11:
		strtime += "Nov ";
		break;
	case 12:
		strtime += "Dec ";
		break;
	}

// The month variable is reused to hold the day number and then the year.
month = curtime.Day;
strtime += month.ToString();
strtime += ", ";

month = curtime.Year;
strtime += month.ToString();

strtime = strtime + " - " + curtime.ToShortTimeString();

return strtime;
}
//
// mainTimer_Elapsed - periodic update of clock, running work items and todos
//
private void mainTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
{
	System.DateTime curtime = System.DateTime.Now;

	ultraStatusBar1.Panels["Current Time"].Text = CurrentTime(curtime);

	// Saving is throttled to at most about once a second, and never happens while filename is
	// empty (a file that was never named).
	if(NeedToSave)
		{
		// save changes every n seconds
		if(((System.DateTime.Now-lastSaveTime).TotalMilliseconds > 1000) && (filename != ""))
			{
			Save();
			lastSaveTime = System.DateTime.Now;
			}
		}

	WorkItem currentWorkItem = null;
    // go through the task database looking for RunningTasks
    foreach (int id in taskdb.tables[RUNNINGTASK].Keys) 
	    {
		RunningTask r = (RunningTask)taskdb.tables[RUNNINGTASK][id];
		currentWorkItem = (WorkItem)taskdb.WorkItems[r.WorkItemId];
		// update the current end time of the running work item
		Appointment ap = currentWorkItem.apt;
		if(ap != null)
			{
			if(currentWorkItem.running)
				{
				// The appointment end only moves forward, so an end time that is already later is
				// kept.
				if(curtime > ap.EndDateTime) 
					ap.EndDateTime = curtime;
				System.TimeSpan total = curtime-currentWorkItem.start;
				Task t = GetTaskFromTaskId(currentWorkItem.taskId);
				ap.Subject = "(" + strTimeSpan(total) + ") " + t.desc;
				// increment this time slice for this task and all of its parent tasks
				System.TimeSpan inc = curtime-lastTimerRunTime;
				t.workedThisTask += inc;
				// Walks up through parentID until the lookup returns null, so the root's parent id
				// must not resolve to a task.
				Task pt = (Task)taskdb.tables[TASK][t.parentID];
				while(pt != null)
				{
					pt.workedSubTasks += inc;
					pt = (Task)taskdb.tables[TASK][pt.parentID];
				}

				if(currentWorkItem.treenode != null)
					{
					// update totals on task treenode
					string txt = "";
					bool doWorkLog = false;
					bool doDayLog = false;
					UltraTreeNode worknode = currentWorkItem.treenode;
					// Decides which layout the work node sits in. If neither log view is visible,
					// both flags stay false and the tree text is left alone.
					if(mainTabControl.SelectedTab.Key == "Tasks")
						{
						if(overviewWorkTabControl.SelectedTab.Key == "List by Task")
							{
							doWorkLog = true;
							doDayLog = false;
							}
						if(overviewWorkTabControl.SelectedTab.Key == "List by Date")
							{
							doWorkLog = false;
							doDayLog = true;
							}
						}

					if(mainTabControl.SelectedTab.Key == "Contacts")
						{
						if(allContactDetailsTabControl.SelectedTab.Key == "Task Log")
							{
							doWorkLog = true;
							doDayLog = false;
							}
						if(allContactDetailsTabControl.SelectedTab.Key == "Day Log")
							{
							doWorkLog = false;
							doDayLog = true;
							}
						}

					if(mainTabControl.SelectedTab.Key == "Resources")
						{
						if(resourceDetailsTabControl.SelectedTab.Key == "Task Log")
							{
							doWorkLog = true;
							doDayLog = false;
							}
						if(resourceDetailsTabControl.SelectedTab.Key == "Day Log")
							{
							doWorkLog = false;
							doDayLog = true;
							}
						}

					if(doWorkLog)
						{
						txt += DateToString(currentWorkItem.start);
						txt = txt + ": " + DurationString(currentWorkItem);
						txt += NEWLINE;
						txt += currentWorkItem.notes;
						worknode.Text = txt;
						// update totals on all parent nodes
						Task thist = (Task)taskdb.tables[TASK][currentWorkItem.taskId];
						worknode = worknode.Parent;
						while((thist != null)&&(worknode != null))
							{
							// Shown as "desc (total = own + subtasks)", e.g. 1:30:00 = 1:00:00 +
							// 0:30:00.
							System.TimeSpan tottime = (thist.workedThisTask + thist.workedSubTasks);
							txt = thist.desc;
							txt += " (";
							txt += strTimeSpan(tottime);
							txt += " = ";
							txt += strTimeSpan(thist.workedThisTask);
							txt += " + ";
							txt += strTimeSpan(thist.workedSubTasks);
							txt += ")";
							worknode.Text = txt;
							thist = (Task)taskdb.tables[TASK][thist.parentID];
							worknode = worknode.Parent;
							}
						}
					if(doDayLog)
						{
						txt += DurationString(currentWorkItem);
						txt = txt + ": " + t.desc;
						txt += NEWLINE;
						txt += currentWorkItem.notes;
						worknode.Text = txt;
						// update totals on all parent nodes
						worknode = worknode.Parent;
						if(worknode != null)
							{
							// The date header node keeps its running total in Tag as a TimeSpan,
							// and the inc for each tick is added to it. The cast throws if Tag
							// holds anything else.
							System.TimeSpan total2 = (System.TimeSpan)worknode.Tag;
							total2 += inc;
							worknode.Tag = total2;
							txt = DateToString(currentWorkItem.start) + " (" + strTimeSpan(total2) + ")";
							worknode.Text = txt;
							}
						}
					}
				}
			SetAppointmentAppearanceFromWorkItem(ap,currentWorkItem);
			}


		}

	// check for uncompleted todos from yesterday and move to today.....	
	if(curtime.Date > lastTimerRunTime.Date)
		{
		// new day - go through todos and move ucompleted ones to new day
		bool movedTodos = false;
		TodoList tl = (TodoList)taskdb.TodoLists[lastTimerRunTime.Date];
		if(tl != null)
			{
			TodoItem ti = (TodoItem)taskdb.TodoItems[tl.firstTodoItemId];
			while(ti != null)
				{
				// the next one is taken before ti moves, since moving relinks ti into today's list
				TodoItem next = (TodoItem)taskdb.TodoItems[ti.nextTodoItemId];
				if(ti.complete == false)
					{
					// not completed - move it to new day
					DetachTodoItem(tl, ti);
					AddDailyTodo(ti, curtime.Date);
					movedTodos = true;
					}
				ti = next;
				}
			}
		if(movedTodos)
			{
			SaveTodos();
			if(mainTabControl.SelectedTab.Key == "Tasks")
				PopulateDailyTodoList(todoTree1,todoTabControl);
			if(mainTabControl.SelectedTab.Key == "Contacts")
				PopulateDailyTodoList(todoTree2,todoTabControl2);
			if(mainTabControl.SelectedTab.Key == "Resources")
				PopulateDailyTodoList(todoTree3,todoTabControl3);
			}

		// A trial day is used up on each date change seen while running. The expiry dialog only
		// appears when the count reaches exactly zero.
		if(trialDaysRemaining>0)
			{
			trialDaysRemaining-=1;
			if(trialDaysRemaining==0)
				{
				// bring up trial expired message box
				TrialExpiredDlg ted = new TrialExpiredDlg();
				ted.ShowDialog();
				bRegistered = CheckRegistration();
				if(bRegistered)
					{
					okayToRun = true;
		    		
					// catch exception that occurs when we try to set
					// the username, but mode is restricted
		    		try {
						// get username from registry
						username = (string)Application.UserAppDataRegistry.GetValue("User Name");
						}
					catch (Exception)
						{
						}
		    		}
				else
					{
					okayToRun = false;
					SetRestrictedMode();
		    		}

				}
			SetProgramTitle();
			}
		}
	


	// remember to compare .Date
	lastTimerRunTime = curtime;
}
//
// TotalTimeWorked - the total time taken by a chain of work items
//
System.TimeSpan TotalTimeWorked(WorkItem w)
{
System.TimeSpan total = new System.TimeSpan(0);

while(w!=null)
	{
	// A running item adds whatever its end value currently is; chains end at a null lookup.
	total += (w.end - w.start);
	w = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
	}

return total;
}
//
// TotalTimeWorked - the total time taken by a chain of work items (date limited)
//
System.TimeSpan TotalTimeWorked(WorkItem w, DateTime start, DateTime end)
{
System.TimeSpan total = new System.TimeSpan(0);
while(w!=null)
	{
	// Only an item's start date decides whether it is counted, and both bounds are inclusive. An
	// item crossing midnight counts in full on its start day.
	if((w.start.Date>=start.Date)&&(w.start.Date<=end.Date))
		{
		// its in the date range!!
		total += (w.end - w.start);
		}
	w = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
	}

return total;
}
//
// TotalTimeWorked - the total time taken by a task and its subtasks
//
System.TimeSpan TotalTimeWorked(Task t)
{
System.TimeSpan total = new System.TimeSpan(0);

Task sub;


if(t.subID > 0)
	{
	sub = GetTaskFromTaskId(t.subID);
	while(sub != null)
		{
		total += TotalTimeWorked(sub);
		sub = (Task)taskdb.tables[TASK][sub.nextID];
		}
	}

WorkItem w = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];
total += TotalTimeWorked(w);

return total;
}
//
// TotalTimeWorked - the total time taken by a task and its subtasks (date limited)
//
System.TimeSpan TotalTimeWorked(Task t, DateTime start, DateTime end)
{
System.TimeSpan total = new System.TimeSpan(0);

Task sub;

if(t.subID > 0)
	{
	sub = GetTaskFromTaskId(t.subID);
	while(sub != null)
		{
		total += TotalTimeWorked(sub,start,end);
		sub = (Task)taskdb.tables[TASK][sub.nextID];
		}
	}

WorkItem w = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];
total += TotalTimeWorked(w,start,end);

return total;
}
//
// strTimeSpan
//
// convert a given timespan to a string
//
string strTimeSpan(System.TimeSpan total)
{
string txt = "";
// Produces e.g. "2 days 3:05:09" or "1 day 0:00:07". Hours are not padded.
if(total.Days > 1) txt = total.Days + " days ";
else if(total.Days == 1) txt = "1 day ";

txt = txt + total.Hours + ":";
if(total.Minutes < 10) txt = txt + "0";
txt = txt + total.Minutes + ":";
if(total.Seconds < 10) txt = txt + "0";
txt = txt + total.Seconds;

return txt;

}
//
// CategoryColor - return the foreground color of the work item's task category
//
private System.Drawing.Color CategoryColor(WorkItem w)
{
Task t = (Task)taskdb.tables[TASK][w.taskId];
return CategoryColor(t.categoryId);
}

private System.Drawing.Color CategoryColor(int catId)
{
// A category id of 0 means none. Missing or deleted categories also fall back to black.
if(catId == 0) return Color.Black;
Category c = (Category)taskdb.tables[CATEGORY][catId];
if(c == null) return Color.Black;
return c.color;
}
}
}
