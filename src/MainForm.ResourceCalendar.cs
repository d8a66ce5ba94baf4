/*
 * Fills a calendar with the work items of every task that uses resource cid.
 * PopulateWorklogCalendarOfResource empties the calendar and walks the root tasks along nextID.
 * For each task, AddTaskUsingResourceToCalendar adds all its work items if the task itself uses
 * the resource, or else only the work items that use it, and then repeats for each subtask.
 * Subtasks are found through subID and then nextID, and work items through firstWorkItemId and
 * nextWorkItemId.
 */
using Infragistics.Win.UltraWinSchedule;

namespace TaskTrackAnalyst {
	public partial class MainForm : System.Windows.Forms.Form {
		private void AddWorkItemUsingResourceToCalendar(int tid, int cid, UltraCalendarInfo cal)
		{
			Task t = (Task) taskdb.tables[TASK][tid];
			if(t == null) return;

			WorkItem w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
			// The chain ends where the WorkItems lookup of nextWorkItemId gives null.
			while(w != null) {
				if(WorkItemUsingResource(w, cid)) {
					Appointment a = cal.Appointments.Add(w.start, w.end, t.desc);
					// The tag stores the work period ID, and w.apt links back to the appointment.
					a.Tag = w.workitemId;
					w.apt = a;
					SetAppointmentAppearanceFromWorkItem(a, w);
				}
				w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
			}
		}

		private void AddTaskUsingResourceToCalendar(int tid, int cid, UltraCalendarInfo cal)
		{
			Task t = (Task) taskdb.tables[TASK][tid];
			if(t == null) return;

			// A match on the whole task adds every work item without testing each one against the
			// resource.
			if(TaskUsingResource(tid, cid)) {
				WorkItem w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
				while(w != null) {
					Appointment a = cal.Appointments.Add(w.start, w.end, t.desc);
					a.Tag = w.workitemId;
					w.apt = a;
					SetAppointmentAppearanceFromWorkItem(a, w);
					w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
				}
			}
			else if(t.firstWorkItemId > 0) {
				AddWorkItemUsingResourceToCalendar(tid, cid, cal);
			}

			// Subtasks are visited whatever the parent's result, so a subtask that uses the
			// resource still appears under a parent that does not.
			Task st = (Task) taskdb.tables[TASK][t.subID];
			while(st != null) {
				AddTaskUsingResourceToCalendar(st.ID, cid, cal);
				st = (Task) taskdb.tables[TASK][st.nextID];
			}
		}

		private void PopulateWorklogCalendarOfResource(int cid, UltraCalendarInfo cal)
		{
			// Without a calendar there is nothing to fill.
			if(cal == null) return;
			// Cleared first so that a refill does not show old appointments next to the new ones.
			cal.Appointments.Clear();

			Task st = (Task) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
			while(st != null) {
				AddTaskUsingResourceToCalendar(st.ID, cid, cal);
				st = (Task) taskdb.tables[TASK][st.nextID];
			}
		}
	}
}
