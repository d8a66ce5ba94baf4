#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using CommonFormStuffCS;

using Microsoft.Win32;

#endregion

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region DateTimePicker, checkboxes, buttons

		private void dueDateEditor_ValueChanged(object sender, System.EventArgs e)
		{

		}

		//Checkbox-changing methods
		private void taskDetails_TextChanged(object sender, System.EventArgs e)
		{
			//Enable cancel
			cancelButton.Enabled = true;
			acceptButton.Enabled = true;
		}

		private void hasStartDateCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			//Enable cancel
			cancelButton.Enabled = true;
			acceptButton.Enabled = true;
		}

		private void hasDueDateCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Copies the checkbox into tempTask immediately, picking up the picker's value so the
			// due date is never stale when it gets enabled.
			tempTask.hasDueDate = hasDueDateCheckbox.Checked;
			if (tempTask.hasDueDate)
			{
				tempTask.dueDate = dueDateTimePicker.Value;
			}
			dueDateTimePicker.Enabled = hasDueDateCheckbox.Checked;
			//Enable cancel
			cancelButton.Enabled = true;
			acceptButton.Enabled = true;
		}

		private void startDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			//Enable cancel
			cancelButton.Enabled = true;
			acceptButton.Enabled = true;
		}

		private void dueDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			tempTask.dueDate = dueDateTimePicker.Value;
			//Enable cancel
			cancelButton.Enabled = true;
			acceptButton.Enabled = true;
		}
		#endregion

		#region Task details panel

		/// <summary>
		/// Fills the details panel from the task and makes it the selected task. The choices the
		/// buttons and check boxes change are copied into tempTask, where they wait for Accept.
		/// A task id of 0 (or one that no longer resolves) empties the panel.
		/// </summary>
		private void ShowTaskDetails(int taskId)
		{
			Task t = (Task)taskdb.tables[TASK][taskId];
			if (t == null)
				taskId = 0;
			selectedTaskId = taskId;
			TaskSummaryLabel.Text = "Task " + taskId + " Summary";

			if (t == null)
			{
				summaryEditor.Text = "";
				notesEditor.Text = "";
				statusLabel.Text = "";
				completeDate.Text = "";
				priorityLabel.Text = "";
				categoryLabel.Text = "";
				assignToLabel.Text = "";
				contactsEditor.Text = "";
				resourcesEditor.Text = "";
				hasDueDateCheckbox.Checked = false;
				dueDateTimePicker.Enabled = false;
				tempTask = new Task();
				cancelButton.Enabled = false;
				acceptButton.Enabled = false;
				return;
			}

			summaryEditor.Text = t.desc;
			notesEditor.Text = t.notes;

			// A task under a completed parent counts as complete too, as in the printed details.
			if (TaskIsComplete(t))
			{
				if (t.complete)
					statusLabel.Text = "Complete";
				else
					statusLabel.Text = "Complete by parent task";
				DateTime d = TaskCompletionDate(t);
				completeDate.Text = d.ToLongDateString() + " " + d.ToLongTimeString();
			}
			else
			{
				Status s = (Status)taskdb.tables[STATUS][t.statusId];
				if (s == null)
					statusLabel.Text = "";
				else
					statusLabel.Text = s.name;
				completeDate.Text = "";
			}

			Priority p = (Priority)taskdb.tables[PRIORITY][t.priorityId];
			if (p == null)
				priorityLabel.Text = "";
			else
				priorityLabel.Text = p.name;

			Category cat = (Category)taskdb.tables[CATEGORY][t.categoryId];
			if (cat == null)
				categoryLabel.Text = "";
			else
				categoryLabel.Text = cat.name;

			Resource r = (Resource)taskdb.tables[RESOURCE][t.assignToId];
			if (r == null)
				assignToLabel.Text = "";
			else
				assignToLabel.Text = r.name;

			contactsEditor.Text = ContactNamesOfTask(t);
			resourcesEditor.Text = ResourceNamesOfTask(t);

			// The picker always needs a date; a task without a due date is offered today.
			if (t.hasDueDate)
				dueDateTimePicker.Value = t.dueDate;
			else
				dueDateTimePicker.Value = DateTime.Today;
			hasDueDateCheckbox.Checked = t.hasDueDate;

			// The check box and picker handlers have just written into tempTask, so it is filled
			// afresh after them.
			tempTask = new Task();
			tempTask.ID = t.ID;
			tempTask.statusId = t.statusId;
			tempTask.priorityId = t.priorityId;
			tempTask.categoryId = t.categoryId;
			tempTask.assignToId = t.assignToId;
			tempTask.hasDueDate = t.hasDueDate;
			tempTask.dueDate = t.dueDate;

			// A completed task's status is not chosen (taskTree1_AfterCheck does the same), and
			// the read-only box keeps its lock.
			bool editable = !taskDetailsReadonlyCheckbox.Checked;
			statusButton.Enabled = editable && !t.complete;
			dueDateTimePicker.Enabled = editable && t.hasDueDate;

			cancelButton.Enabled = false;
			acceptButton.Enabled = false;
		}

		/// <summary>
		/// Stores the panel's edits in the task it shows. That is tempTask.ID, since selectedTaskId
		/// may already name the next task when taskTree1_BeforeSelect calls this. With "Apply to
		/// all sub-tasks" ticked, the starred fields changed here are given to every sub-task too.
		/// </summary>
		private void ProcessTaskDetailsAcceptButton()
		{
			Task t = (Task)taskdb.tables[TASK][tempTask.ID];
			if (t == null)
				return;

			bool priorityChanged = tempTask.priorityId != t.priorityId;
			bool categoryChanged = tempTask.categoryId != t.categoryId;
			bool assignToChanged = tempTask.assignToId != t.assignToId;
			bool dueDateChanged = (tempTask.hasDueDate != t.hasDueDate)
				|| (tempTask.hasDueDate && tempTask.dueDate != t.dueDate);

			t.desc = summaryEditor.Text;
			t.notes = notesEditor.Text;
			t.statusId = tempTask.statusId;
			t.priorityId = tempTask.priorityId;
			t.categoryId = tempTask.categoryId;
			t.assignToId = tempTask.assignToId;
			t.hasDueDate = tempTask.hasDueDate;
			t.dueDate = tempTask.dueDate;
			t.lastModTime = DateTime.Now;

			if (recursiveTaskUpdateCheckbox.Checked)
			{
				foreach (Task st in SubTasksOf(t))
				{
					if (priorityChanged)
						st.priorityId = t.priorityId;
					if (categoryChanged)
						st.categoryId = t.categoryId;
					if (assignToChanged)
						st.assignToId = t.assignToId;
					if (dueDateChanged)
					{
						st.hasDueDate = t.hasDueDate;
						st.dueDate = t.dueDate;
					}
				}
				SetTaskTreeAppearance(t);
			}
			else
			{
				SetTreenodeAppearanceFromTask(t.treenode, t);
			}
			if (t.treenode != null)
				t.treenode.Text = t.desc;

			// The appearance refresh drops the anchor mark, so it is put back.
			Task at = (Task)taskdb.tables[TASK][anchorTaskId];
			if (at != null && at.treenode != null)
			{
				SetTreenodeAppearanceFromTask(at.treenode, at);
				at.treenode.LeftImages.Add(77);
			}

			// The task's appointments show its name and look; a running one gets its subject
			// from the timer. The other views are rebuilt when they are shown next.
			WorkItem w = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];
			while (w != null)
			{
				if (w.apt != null)
				{
					if (!w.running)
						w.apt.Subject = t.desc;
					SetAppointmentAppearanceFromWorkItem(w.apt, w);
				}
				w = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
			}
			dbChanged = true;

			ultraStatusBar1.Panels["Details"].Text = "Task: " + t.desc;

			cancelButton.Enabled = false;
			acceptButton.Enabled = false;
			SaveTasks();
		}

		private void acceptButton_Click(object sender, System.EventArgs e)
		{
			ProcessTaskDetailsAcceptButton();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Reloads the stored values over the edits; ShowTaskDetails turns both buttons off.
			ShowTaskDetails(tempTask.ID);
		}

		/// <summary>
		/// Every task below t, in tree order: down to the first child, otherwise on to the next
		/// sibling of the nearest ancestor that is still below t.
		/// </summary>
		private System.Collections.Generic.List<Task> SubTasksOf(Task t)
		{
			System.Collections.Generic.List<Task> list = new System.Collections.Generic.List<Task>();
			Task st = (Task)taskdb.tables[TASK][t.subID];
			while (st != null)
			{
				list.Add(st);
				if (st.subID > 0)
				{
					st = (Task)taskdb.tables[TASK][st.subID];
				}
				else
				{
					while (st.nextID == 0 && st.parentID != t.ID)
						st = (Task)taskdb.tables[TASK][st.parentID];
					st = (Task)taskdb.tables[TASK][st.nextID];
				}
			}
			return list;
		}

		/// <summary>The task's contacts, joined with ", " in list order.</summary>
		private string ContactNamesOfTask(Task t)
		{
			string str = "";
			ListItem li = (ListItem)taskdb.tables[LISTITEM][t.firstContactListId];
			while (li != null)
			{
				str += ((Contact)taskdb.Contacts[li.refID]).fileAs;
				if (li.nextID > 0)
					str += ", ";
				li = (ListItem)taskdb.tables[LISTITEM][li.nextID];
			}
			return str;
		}

		/// <summary>The task's resources, joined with ", " in list order.</summary>
		private string ResourceNamesOfTask(Task t)
		{
			string str = "";
			ListItem li = (ListItem)taskdb.tables[LISTITEM][t.firstResourceListId];
			while (li != null)
			{
				str += ((Resource)taskdb.tables[RESOURCE][li.refID]).name;
				if (li.nextID > 0)
					str += ", ";
				li = (ListItem)taskdb.tables[LISTITEM][li.nextID];
			}
			return str;
		}

		/// <summary>
		/// Shows the chooser with the title, filled by fill; the id the user picked, or 0.
		/// </summary>
		private int ChooseTaskDetail(string title, MethodInvoker fill)
		{
			chooseTaskDetailsForm.ReInit();
			chooseTaskDetailsForm.Text = title;
			fill();
			chooseTaskDetailsForm.ShowDialog();
			if (chooseTaskDetailsForm.result > 0)
				return chooseTaskDetailsForm.selectedId;
			return 0;
		}

		/// <summary>
		/// Adds the chooser's nodes for the listed records, starting with the list item id.
		/// </summary>
		private void FillChooserFromList(int id, bool contacts)
		{
			ListItem li = (ListItem)taskdb.tables[LISTITEM][id];
			while (li != null)
			{
				if (contacts)
					chooseTaskDetailsForm.tree.Nodes.Add(li.refID.ToString(), ((Contact)taskdb.Contacts[li.refID]).fileAs);
				else
					chooseTaskDetailsForm.tree.Nodes.Add(li.refID.ToString(), ((Resource)taskdb.tables[RESOURCE][li.refID]).name);
				li = (ListItem)taskdb.tables[LISTITEM][li.nextID];
			}
		}

		private void statusButton_Click(object sender, System.EventArgs e)
		{
			int id = ChooseTaskDetail("Choose Status", delegate { PopulateStatusTree(chooseTaskDetailsForm.tree.Nodes, taskdb.FirstRoot[STATUS]); });
			// Filling the chooser pointed every status at the chooser's nodes; the status tree is
			// rebuilt so that they point at its own nodes again.
			PopulateAllStatusTrees();

			Status s = (Status)taskdb.tables[STATUS][id];
			if (s != null)
			{
				tempTask.statusId = s.ID;
				statusLabel.Text = s.name;
				cancelButton.Enabled = true;
				acceptButton.Enabled = true;
			}
		}

		private void priorityButton_Click(object sender, System.EventArgs e)
		{
			int id = ChooseTaskDetail("Choose Priority", delegate { PopulatePriorityTree(chooseTaskDetailsForm.tree.Nodes, taskdb.FirstRoot[PRIORITY]); });
			PopulateAllPriorityTrees();

			Priority p = (Priority)taskdb.tables[PRIORITY][id];
			if (p != null)
			{
				tempTask.priorityId = p.ID;
				priorityLabel.Text = p.name;
				cancelButton.Enabled = true;
				acceptButton.Enabled = true;
			}
		}

		private void categoryButton_Click(object sender, System.EventArgs e)
		{
			int id = ChooseTaskDetail("Choose Category", delegate { PopulateCategoryTree(chooseTaskDetailsForm.tree.Nodes, taskdb.FirstRoot[CATEGORY]); });
			PopulateAllCategoryTrees();

			Category cat = (Category)taskdb.tables[CATEGORY][id];
			if (cat != null)
			{
				tempTask.categoryId = cat.ID;
				categoryLabel.Text = cat.name;
				cancelButton.Enabled = true;
				acceptButton.Enabled = true;
			}
		}

		private void assignToButton_Click(object sender, System.EventArgs e)
		{
			// Filter 0 offers every resource. A resource's treenode only serves its tree's
			// "sub-resources" count, so the resource tree is not rebuilt afterwards.
			int id = ChooseTaskDetail("Assign to", delegate { PopulateResourceTree(chooseTaskDetailsForm.tree.Nodes, taskdb.FirstRoot[RESOURCE], 0); });

			Resource r = (Resource)taskdb.tables[RESOURCE][id];
			if (r != null)
			{
				tempTask.assignToId = r.ID;
				assignToLabel.Text = r.name;
				cancelButton.Enabled = true;
				acceptButton.Enabled = true;
			}
		}

		/// <summary>
		/// Contacts and resources are linked to the task at once, not on Accept; with "Apply to
		/// all sub-tasks" ticked, to every sub-task as well.
		/// </summary>
		private void addContactButton_Click(object sender, System.EventArgs e)
		{
			Task t = (Task)taskdb.tables[TASK][tempTask.ID];
			if (t == null)
				return;

			int id = ChooseTaskDetail("Add Contact", delegate { PopulateContactTree(chooseTaskDetailsForm.tree); });
			PopulateAllContactTrees();

			Contact c = (Contact)taskdb.Contacts[id];
			if (c == null)
				return;
			if (ContactInTask(c, t) == false)
				AddContactToTask(t, c.ID);
			if (recursiveTaskUpdateCheckbox.Checked)
			{
				foreach (Task st in SubTasksOf(t))
				{
					if (ContactInTask(c, st) == false)
						AddContactToTask(st, c.ID);
				}
			}
			contactsEditor.Text = ContactNamesOfTask(t);
			SaveTasks();
		}

		private void removeContactButton_Click(object sender, System.EventArgs e)
		{
			Task t = (Task)taskdb.tables[TASK][tempTask.ID];
			if (t == null)
				return;

			// The chooser offers the task's own contacts.
			int id = ChooseTaskDetail("Remove Contact", delegate { FillChooserFromList(t.firstContactListId, true); });

			Contact c = (Contact)taskdb.Contacts[id];
			if (c == null)
				return;
			RemoveContactFromTask(t, c.ID);
			if (recursiveTaskUpdateCheckbox.Checked)
			{
				foreach (Task st in SubTasksOf(t))
					RemoveContactFromTask(st, c.ID);
			}
			contactsEditor.Text = ContactNamesOfTask(t);
			SaveTasks();
		}

		private void addResourceButton_Click(object sender, System.EventArgs e)
		{
			Task t = (Task)taskdb.tables[TASK][tempTask.ID];
			if (t == null)
				return;

			int id = ChooseTaskDetail("Add Resource", delegate { PopulateResourceTree(chooseTaskDetailsForm.tree.Nodes, taskdb.FirstRoot[RESOURCE], 0); });

			Resource r = (Resource)taskdb.tables[RESOURCE][id];
			if (r == null)
				return;
			// ResourceInTask also counts the assignee, who is not listed a second time.
			if (ResourceInTask(r, t) == false)
				AddResourceToTask(t, r.ID);
			if (recursiveTaskUpdateCheckbox.Checked)
			{
				foreach (Task st in SubTasksOf(t))
				{
					if (ResourceInTask(r, st) == false)
						AddResourceToTask(st, r.ID);
				}
			}
			resourcesEditor.Text = ResourceNamesOfTask(t);
			SaveTasks();
		}

		private void removeResourceButton_Click(object sender, System.EventArgs e)
		{
			Task t = (Task)taskdb.tables[TASK][tempTask.ID];
			if (t == null)
				return;

			int id = ChooseTaskDetail("Remove Resource", delegate { FillChooserFromList(t.firstResourceListId, false); });

			Resource r = (Resource)taskdb.tables[RESOURCE][id];
			if (r == null)
				return;
			RemoveResourceFromTask(t, r.ID);
			if (recursiveTaskUpdateCheckbox.Checked)
			{
				foreach (Task st in SubTasksOf(t))
				{
					if (ResourceInTask(r, st))
						RemoveResourceFromTask(st, r.ID);
				}
			}
			resourcesEditor.Text = ResourceNamesOfTask(t);
			SaveTasks();
		}

		/// <summary>
		/// When read-only is checked, every editor and chooser of the panel is disabled.
		/// </summary>
		private void taskDetailsReadonlyCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			bool b = !taskDetailsReadonlyCheckbox.Checked;
			Task t = (Task)taskdb.tables[TASK][tempTask.ID];
			summaryEditor.Enabled = b;
			notesEditor.Enabled = b;
			statusButton.Enabled = b && (t == null || !t.complete);
			priorityButton.Enabled = b;
			categoryButton.Enabled = b;
			assignToButton.Enabled = b;
			hasDueDateCheckbox.Enabled = b;
			dueDateTimePicker.Enabled = b && hasDueDateCheckbox.Checked;
			addContactButton.Enabled = b;
			removeContactButton.Enabled = b;
			addResourceButton.Enabled = b;
			removeResourceButton.Enabled = b;
			recursiveTaskUpdateCheckbox.Enabled = b;
		}
		#endregion

		private string DateToString(DateTime d)
		{
			// Produces MM/DD/YYYY with no zero-padding on the year. For example, 3 July 2024 gives
			// "07/03/2024". Day-node keys and parsing rely on this exact format.
			string s = "";

			// Month must be two digits. Add a leading zero if necesary
			if (d.Month < 10)
				s = "0";
			s += d.Month;
			s += "/";

			// Day must be two digits. Add a leading zero if necesary
			if (d.Day < 10)
				s += "0";
			s += d.Day; 
			s += "/";
			
			s += d.Year;

			return s;
		}

		private string TimeToString(DateTime d)
		{
			string s = "";

			// Hour must be two digits
			int hour;
			// This is 12-hour display. Noon stays 12 and is marked pm, while midnight gives hour 0
			// and shows "00". For example, 13:05 gives "01:05pm".
			if (d.Hour > 12)
				hour = d.Hour-12;
			else
				hour = d.Hour;
			if (hour < 10)
				s = "0";
			s += hour;
			s += ":";
			if (d.Minute < 10)
				s += "0";
			s += d.Minute;
			if (d.Hour < 12)
				s += "am";
			else
				s += "pm";
			
			return s;
		}

		private string TimeToLongString(DateTime d)
		{
			string s = "";

			// Hour must be two digits
			int hour;
			if (d.Hour > 12)
				hour = d.Hour-12;
			else
				hour = d.Hour;
			if (hour < 10)
				s = "0";
			s += hour;
			s += ":";
			if (d.Minute < 10)
				s += "0";
			s += d.Minute;
			s += ":";
			if (d.Second < 10)
				s += "0";
			s += d.Second;
			
			if (d.Hour < 12)
				s += "am";
			else
				s += "pm";
			
			return s;
		}

		private string DurationString(WorkItem w)
		{
			string s = TimeToString(w.start) + "-";
			TimeSpan ts = new System.TimeSpan(0);

			// A running item has no end yet, so it measures up to now, and the text changes on
			// every rebuild.
			if (w.running)
			{
				DateTime dt = DateTime.Now;

				s += TimeToString(dt);
				ts += (dt - w.start);
			}
			else
			{
				s += TimeToString(w.end);
				ts += (w.end - w.start);
			}
			s += " (" + strTimeSpan(ts) + ")";
			return s;
		}

		private void ResetTaskTimes(Task t)
		{
			// Subtracting a span from itself gives TimeSpan.Zero, clearing each total in place.
			t.workedSubTasks = t.workedSubTasks.Subtract(t.workedSubTasks);
			t.workedThisTask = t.workedThisTask.Subtract(t.workedThisTask);
			t.schedSubTasks = t.schedSubTasks.Subtract(t.schedSubTasks);
			t.schedThisTask = t.schedThisTask.Subtract(t.schedThisTask);
		}

		private void AddWorkItemToWorkLogTreeByTask(UltraTreeNode node, WorkItem w, Task t)
		{
			string start = DateToString(w.start);

			string text = "";
			text += start + ": " + DurationString(w);
			text += NEWLINE;
			text += w.notes;

			string key = "W" + w.workitemId;
			UltraTreeNode workitemNode = node.Nodes.Add(key,text);

			if (w.running)
			{
				w.treenode = workitemNode;
				workitemNode.LeftImages.Add(Images.IM_TIMER_LIGHT);
				// workedThisTask is only added to, never reset here; ResetTaskTimes must run
				// before a rebuild or totals double.
				t.workedThisTask += DateTime.Now - w.start;
			}
			else
			{
				if (TaskIsComplete(t))
				{
					if (w.hasrun)
					{
						if (t.complete)
							workitemNode.LeftImages.Add(Images.TASK_GREEN_CHECK);
						else
							workitemNode.LeftImages.Add(Images.TASK_GRAY_CHECK);
					}
					else
						workitemNode.LeftImages.Add(Images.IM_TIMER_ZERO);
				}
				t.workedThisTask += (w.end - w.start);
			}
			
			// Entries that start in the future are shown in italics.
			if (w.start > DateTime.Now)
			{
				workitemNode.Override.NodeAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
			}
		}

		private bool PopulateWorkItemsToWorkLogTreeByTask(UltraTreeNode node, int taskid, DateTime begin, DateTime end)
		{
			Task t = (Task)taskdb.tables[TASK][taskid];
			if (t == null)
				return false;

			bool foundany = false;
			WorkItem w = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];

			while (w != null)
			{
				// Only the start time decides membership, so an item that runs past end still
				// shows in full.
				if (w.start >= begin &&
					w.start <  end)
				{
					AddWorkItemToWorkLogTreeByTask(node, w, t);
					foundany = true;
				}

				w = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
			}

			return foundany;
		}

		private bool TaskCompleteWithin(Task t, DateTime begin, DateTime end)
		{
			if (! TaskIsComplete(t))
				return false;

			if (t.complete)
			{
				// The range is half-open: begin is included and end is excluded, as in every range
				// check here.
				if (t.completeDate >= begin &&
					t.completeDate <  end)
					return true;
				else
					return false;
			}

			// A task that TaskIsComplete reports as complete, while its own flag is not set,
			// counts through its nearest completed ancestor. Its completion date must then fall in
			// [begin, end).
			Task parent = (Task)taskdb.tables[TASK][t.parentID];
			while (parent != null)
			{
				if (parent.complete               && 
					parent.completeDate >= begin  &&
					parent.completeDate <  end)
					return true;

				parent = (Task)taskdb.tables[TASK][parent.parentID];
			}

			return false;
		}

		private bool TodoCompleteWithin(Task t, DateTime begin, DateTime end)
		{
			// Same open-range rule as the other to-do scans: iterate the stored days rather than
			// every calendar day.
			if (begin == DateTime.MinValue || end == DateTime.MaxValue)
			{
				System.Collections.ICollection keys = taskdb.TodoLists.Keys;
				foreach (DateTime day in keys)
				{
					if (day >= begin.Date &&
						day <  end)
					{
						TodoList tdl = (TodoList)taskdb.TodoLists[day];
						if (tdl != null && tdl.firstTodoItemId > 0)
						{
							TodoItem item= (TodoItem)taskdb.TodoItems[tdl.firstTodoItemId];
							while (item != null)
							{
								if (TaskIsComplete(t) || item.complete)
								{
									if (item.taskId == t.ID)
										return true;
								}

								item = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
							}
						}
					}
				}
			}
			else
			{
				for (DateTime day = begin.Date; day < end; day = day.AddDays(1))
				{
					TodoList tdl = (TodoList)taskdb.TodoLists[day];
					if (tdl != null && tdl.firstTodoItemId > 0)
					{
						TodoItem item = (TodoItem)taskdb.TodoItems[tdl.firstTodoItemId];
						while (item != null)
						{
							if (TaskIsComplete(t) || item.complete)
							{
								if (item.taskId == t.ID)
									return true;
							}

							item = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
						}
					}
				}
			}

			return false;
		}

		private TodoItem GetCompleteTodoItem(Task t, DateTime begin, DateTime end)
		{
			TodoItem item = null;

			// Same open-range rule; returns the first matching item found, and the order of the
			// key collection decides which one that is.
			if (begin == DateTime.MinValue || end == DateTime.MaxValue)
			{
				System.Collections.ICollection keys = taskdb.TodoLists.Keys;
				foreach (DateTime day in keys)
				{
					if (day >= begin.Date &&
						day <  end)
					{
						TodoList tdl = (TodoList)taskdb.TodoLists[day];
						if (tdl != null && tdl.firstTodoItemId > 0)
						{
							item= (TodoItem)taskdb.TodoItems[tdl.firstTodoItemId];
							while (item != null)
							{
								if (TaskIsComplete(t) || item.complete)
								{
									if (item.taskId == t.ID)
										return item;
								}

								item = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
							}
						}
					}
				}
			}
			else
			{
				for (DateTime day = begin.Date; day < end; day = day.AddDays(1))
				{
					TodoList tdl = (TodoList)taskdb.TodoLists[day];
					if (tdl != null && tdl.firstTodoItemId > 0)
					{
						item = (TodoItem)taskdb.TodoItems[tdl.firstTodoItemId];
						while (item != null)
						{
							if (TaskIsComplete(t) || item.complete)
							{
								if (item.taskId == t.ID)
									return item;
							}

							item = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
						}
					}
				}
			}

			return null;
		}

		private void PopulateWorkLogTreeByTask(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes, DateTime begin, DateTime end)
		{
			int taskid = taskdb.FirstRoot[TASK];

			while (taskid > 0)
			{
				Task t = (Task)taskdb.tables[TASK][taskid];

				// Populate task even if it has no visibility in date range, because
				// it is a container for some of its subtasks, which *do* have visibility.

				PopulateWorkLogTreeByTask(nodes, taskid, begin, end);

				// Root tasks are walked as a linked list through nextID, and a value of 0 or less
				// ends the walk.
				taskid = t.nextID;
			}
		}

		private bool PopulateWorkLogTreeByTask(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes, int taskid, DateTime begin, DateTime end)
		{
			Task t = (Task)taskdb.tables[TASK][taskid];
			if (t == null)
				return false;

			// The totals are counted again from the work items shown for this period.
			ResetTaskTimes(t);

			UltraTreeNode node = nodes.Add("T" + t.ID, t.desc);

			bool foundany = PopulateWorkItemsToWorkLogTreeByTask(node, taskid, begin, end);

			if (TaskCompleteWithin(t, begin, end))
				foundany = true;

			// Completed to-dos of the period, one node each, keyed by the to-do's own id. The
			// days are sorted, because the to-do lists are kept in a Hashtable.
			ArrayList days = new ArrayList(taskdb.TodoLists.Keys);
			days.Sort();
			foreach (DateTime day in days)
			{
				if (day < begin.Date || day >= end)
					continue;

				TodoItem item = (TodoItem)taskdb.TodoItems[((TodoList)taskdb.TodoLists[day]).firstTodoItemId];
				while (item != null)
				{
					if (item.taskId == t.ID && (TaskIsComplete(t) || item.complete))
					{
						UltraTreeNode todoitemNode = node.Nodes.Add("Z" + item.todoItemId, DateToString(day) + ": " + TimeToLongString(TodoCompletionDate(item)) + NEWLINE + item.notes);
						if (item.complete)
							todoitemNode.LeftImages.Add(Images.TASK_GREEN_CHECK_RIGHT);
						else
							todoitemNode.LeftImages.Add(Images.TASK_GRAY_CHECK_RIGHT);
						foundany = true;
					}

					item = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
				}
			}

			Task sub = (Task)taskdb.tables[TASK][t.subID];
			while (sub != null)
			{
				if (PopulateWorkLogTreeByTask(node.Nodes, sub.ID, begin, end))
					foundany = true;
				t.workedSubTasks += sub.workedThisTask + sub.workedSubTasks;

				sub = (Task)taskdb.tables[TASK][sub.nextID];
			}

			// A task with nothing in the period, neither itself nor below, is left out.
			if (!foundany)
			{
				node.Remove();
				return false;
			}

			// The same text the timer writes while a work period runs: "desc (total = own + subtasks)".
			node.Text = t.desc + " (" + strTimeSpan(t.workedThisTask + t.workedSubTasks) + " = " + strTimeSpan(t.workedThisTask) + " + " + strTimeSpan(t.workedSubTasks) + ")";
			if (TaskIsComplete(t))
			{
				if (t.complete)
					node.LeftImages.Add(Images.TASK_GREEN_CHECK);
				else
					node.LeftImages.Add(Images.TASK_GRAY_CHECK);
			}
			node.Expanded = t.expanded;

			return true;
		}

		private void AddWorkItemToWorkLogTreeByDate(UltraTree tree, WorkItem w, Task t)
		{
			string key;
			string text;
			UltraTreeNode daynode;

			// if day is not already there, add it at the proper place
			key = "D" + DateToString(w.start);
			daynode = tree.GetNodeByKey(key);
			if (daynode == null)
			{
				// Find proper place to insert the day
				int n;
				for (n=0; n<tree.Nodes.Count; n++)
				{
					// Day nodes are keyed "D" plus DateToString, so the key after the "D" parses
					// back to a date. The date is always MM/DD/YYYY, so it is read with the
					// month-first culture, whatever the user's own.
					DateTime daynodedate = Convert.ToDateTime(tree.Nodes[n].Key.Substring(1), cultureinfo);
					// The day node's date is midnight, so this compares against the start time of
					// day. A later start on an earlier day still inserts before any node for a
					// following day, keeping day nodes in ascending order.
					if (daynodedate > w.start)
					{
						daynode = tree.Nodes.Insert(n, key, key.Substring(1));
						break;
					}
				}
				// When the loop runs to the end without inserting, no existing day is later, so
				// the new day goes last.
				if (n == tree.Nodes.Count)
				{
					daynode = tree.Nodes.Add(key, key.Substring(1));
				}
				// The Tag of a day node holds the running TimeSpan total of its work items. It
				// starts at zero here and is read back and cast below, so it must never hold
				// another type.
				daynode.Tag = new System.TimeSpan(0);
			}
			daynode.Expanded = true;

			text = "";
			text += DurationString(w);
			text += ": " + t.desc;
			text += NEWLINE;
			text += w.notes;

			key = "W" + w.workitemId.ToString();
			
			UltraTreeNode workitemNode = null;
			if (daynode.Nodes.Count > 0)
			{
				int n;
				for (n=0; n<daynode.Nodes.Count; n++)
				{
					// Children of a day are keyed by a prefix: 'W' for work items, with the
					// workitem id in Tag; 'T' for completed tasks and 'Z' for completed to-dos,
					// with a DateTime in Tag. Each branch casts Tag by that rule.
					if (daynode.Nodes[n].Key[0] == 'W')
					{
						// Tag is cast to int, which holds only because
						// AddWorkItemToWorkLogTreeByDate sets a 'W' node's Tag to its workitemId.
						WorkItem nodeWork = (WorkItem)taskdb.WorkItems[(int)daynode.Nodes[n].Tag];
						if (nodeWork != null && w.start < nodeWork.start)
						{
							workitemNode = daynode.Nodes.Insert(n, key, text);
							break;
						}
					}
					if (daynode.Nodes[n].Key[0] == 'T')
					{
						DateTime nodeTargetDate = (DateTime)daynode.Nodes[n].Tag;
						if (w.start < nodeTargetDate)
						{
							workitemNode = daynode.Nodes.Insert(n, key, text);
							break;
						}
					}					
					if (daynode.Nodes[n].Key[0] == 'Z')
					{
						DateTime nodeTargetDate = (DateTime)daynode.Nodes[n].Tag;
						if (w.start < nodeTargetDate)
						{
							workitemNode = daynode.Nodes.Insert(n, key, text);
							break;
						}
					}					
				}
				// When no child starts later, the item is appended, so children stay sorted by
				// time within the day.
				if (n == daynode.Nodes.Count)
				{
					workitemNode = daynode.Nodes.Add(key, text);
				}
			}
			else
			{
				// first child of this day
				workitemNode = daynode.Nodes.Add(key, text);
			}

			w.treenode = workitemNode;
			workitemNode.Tag = w.workitemId;

			SetCategoryAppearance(workitemNode, t.categoryId);

			if (TaskIsComplete(t) && !w.hasrun)
			{
				workitemNode.LeftImages.Add(Images.IM_TIMER_ZERO);
			}

			if (w.running)
			{
				workitemNode.LeftImages.Add(Images.IM_TIMER_LIGHT);
			}
			
			int pimage = PriorityImageOfTask(t);
			if (pimage > 0)
			{
				workitemNode.LeftImages.Add(pimage);
			}

			int simage = StatusImageOfTask(t);
			if (simage > 0)
			{
				workitemNode.LeftImages.Add(simage);
			}

			if (t.highlighted)
			{
				workitemNode.Override.NodeAppearance.BackColor = Color.Yellow;
			}

			if (t.isBillable)
			{
				workitemNode.LeftImages.Add(Images.BILLABLE);
			}
			
			if (w.start > DateTime.Now)
			{
				workitemNode.Override.NodeAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
			}


			//Add time to tree day node for total of work components
			TimeSpan workcomp = (TimeSpan)daynode.Tag;

			// A running item counts up to now. For example, one started 40 minutes ago adds 40
			// minutes on each refresh.
			if (w.running)
				workcomp += (DateTime.Now - w.start);
			else
				workcomp += (w.end - w.start);

			daynode.Tag = workcomp;

			// The day's date and total, as the timer writes it while a work period runs.
			string newtext = DateToString(w.start) + 
							" (" + 
							strTimeSpan(workcomp) +
							")";
			daynode.Text = newtext;
		}

		private DateTime TodoCompletionDate(TodoItem item)
		{
			if (item.complete)
				return item.completeDate;

			Task t = (Task)taskdb.tables[TASK][item.taskId];
			return TaskCompletionDate(t);
		}

		private void AddCompleteTodoItemToWorkLogTreeByDate(UltraTree tree, DateTime day, TodoItem item)
		{
			string key;

			// if day is not already there, add it at the proper place
			key = "D" + DateToString(day);
			UltraTreeNode daynode;
			daynode = tree.GetNodeByKey(key);
			if (daynode == null)
			{
					// Find proper place to insert the day
					int n;
					for (n=0; n<tree.Nodes.Count; n++)
					{
						DateTime daynodedate = Convert.ToDateTime(tree.Nodes[n].Key.Substring(1), cultureinfo);
						if (daynodedate > day)
						{
							daynode = tree.Nodes.Insert(n, key, key.Substring(1));
							break;
						}
					}
					if (n == tree.Nodes.Count)
					{
						daynode = tree.Nodes.Add(key, key.Substring(1));
					}
				daynode.Tag = new System.TimeSpan(0);
			}
			daynode.Expanded = true;

			Task t = (Task)taskdb.tables[TASK][item.taskId];

			string text = "";
			text += TimeToLongString(TodoCompletionDate(item));

			// t is looked up from item.taskId before this check, and t.categoryId is used below
			// regardless. So even an item with no task relies on the lookup returning a task.
			if (item.taskId > 0)
				text += ": " + t.desc;
			else
				text += ": " + item.desc;

			// A to-do node is keyed by the to-do's own id, since a task may have several.
			key = "Z" + item.todoItemId.ToString();
			
			UltraTreeNode todoitemNode = null;
			if (daynode.Nodes.Count > 0)
			{
				int n;
				for (n=0; n<daynode.Nodes.Count; n++)
				{
					if (daynode.Nodes[n].Key[0] == 'W')
					{
						WorkItem nodeWork = (WorkItem)taskdb.WorkItems[(int)daynode.Nodes[n].Tag];
						if (nodeWork != null && TodoCompletionDate(item) < nodeWork.start)
						{
							todoitemNode = daynode.Nodes.Insert(n, key, text);
							break;
						}
					}
					if (daynode.Nodes[n].Key[0] == 'T')
					{
						DateTime nodeTargetDate = (DateTime)daynode.Nodes[n].Tag;
						if (TodoCompletionDate(item) < nodeTargetDate)
						{
							todoitemNode = daynode.Nodes.Insert(n, key, text);
							break;
						}
					}					
					if (daynode.Nodes[n].Key[0] == 'Z')
					{
						DateTime nodeTargetDate = (DateTime)daynode.Nodes[n].Tag;
						if (TodoCompletionDate(item) < nodeTargetDate)
						{
							todoitemNode = daynode.Nodes.Insert(n, key, text);
							break;
						}
					}					
				}
				if (n == daynode.Nodes.Count)
				{
					todoitemNode = daynode.Nodes.Add(key, text);
				}
			}
			else
			{
				// first child of this day
				todoitemNode = daynode.Nodes.Add(key, text);
			}

			// The date the node is placed by, also for a to-do shown because its task is complete.
			todoitemNode.Tag = TodoCompletionDate(item);

			SetCategoryAppearance(todoitemNode, t.categoryId);

			if (TaskIsComplete(t) || item.complete)
			{
				if (item.complete)
					todoitemNode.LeftImages.Add(Images.TASK_GREEN_CHECK_RIGHT);
				else
					todoitemNode.LeftImages.Add(Images.TASK_GRAY_CHECK_RIGHT);
			}
			
			int pimage = PriorityImageOfTask(t);
			if (pimage > 0)
			{
				todoitemNode.LeftImages.Add(pimage);
			}

			int simage = StatusImageOfTask(t);
			if (simage > 0)
			{
				todoitemNode.LeftImages.Add(simage);
			}

			if (t.highlighted)
			{
				todoitemNode.Override.NodeAppearance.BackColor = Color.Yellow;
			}

			if (t.isBillable)
			{
				todoitemNode.LeftImages.Add(Images.BILLABLE);
			}
		}

		private void AddCompleteTaskToWorkLogTreeByDate(UltraTree tree, Task t)
		{
			DateTime completeDate = TaskCompletionDate(t);

			string key;

			// if day is not already there, add it at the proper place
			key = "D" + DateToString(completeDate);
			UltraTreeNode daynode;
			daynode = tree.GetNodeByKey(key);
			if (daynode == null)
			{
					// Find proper place to insert the day
					int n;
					for (n=0; n<tree.Nodes.Count; n++)
					{
						DateTime daynodedate = Convert.ToDateTime(tree.Nodes[n].Key.Substring(1), cultureinfo);
						if (daynodedate > completeDate)
						{
							daynode = tree.Nodes.Insert(n, key, key.Substring(1));
							break;
						}
					}
					if (n == tree.Nodes.Count)
					{
						daynode = tree.Nodes.Add(key, key.Substring(1));
					}
				daynode.Tag = new System.TimeSpan(0);
			}
			daynode.Expanded = true;

			string text = "";
			text += TimeToLongString(completeDate);
			text += ": " + t.desc;

			key = "T" + t.ID.ToString();
			
			UltraTreeNode taskNode = null;
			if (daynode.Nodes.Count > 0)
			{
				int n;
				for (n=0; n<daynode.Nodes.Count; n++)
				{
					if (daynode.Nodes[n].Key[0] == 'W')
					{
						WorkItem nodeWork = (WorkItem)taskdb.WorkItems[(int)daynode.Nodes[n].Tag];
						if (nodeWork != null && completeDate < nodeWork.start)
						{
							taskNode = daynode.Nodes.Insert(n, key, text);
							break;
						}
					}
					if (daynode.Nodes[n].Key[0] == 'T')
					{
						DateTime nodeTargetDate = (DateTime)daynode.Nodes[n].Tag;
						if (completeDate < nodeTargetDate)
						{
							taskNode = daynode.Nodes.Insert(n, key, text);
							break;
						}
					}					
					if (daynode.Nodes[n].Key[0] == 'Z')
					{
						DateTime nodeTargetDate = (DateTime)daynode.Nodes[n].Tag;
						if (completeDate < nodeTargetDate)
						{
							taskNode = daynode.Nodes.Insert(n, key, text);
							break;
						}
					}					
				}
				if (n == daynode.Nodes.Count)
				{
					taskNode = daynode.Nodes.Add(key, text);
				}
			}
			else
			{
				// first child of this day
				taskNode = daynode.Nodes.Add(key, text);
			}

			taskNode.Tag = completeDate;

			SetCategoryAppearance(taskNode, t.categoryId);

			if (TaskIsComplete(t))
			{
				if (t.complete)
					taskNode.LeftImages.Add(Images.TASK_GREEN_CHECK);
				else
					taskNode.LeftImages.Add(Images.TASK_GRAY_CHECK);
			}
			
			int pimage = PriorityImageOfTask(t);
			if (pimage > 0)
			{
				taskNode.LeftImages.Add(pimage);
			}

			int simage = StatusImageOfTask(t);
			if (simage > 0)
			{
				taskNode.LeftImages.Add(simage);
			}

			if (t.highlighted)
			{
				taskNode.Override.NodeAppearance.BackColor = Color.Yellow;
			}

			if (t.isBillable)
			{
				taskNode.LeftImages.Add(Images.BILLABLE);
			}
		}

		private void PopulateWorkItemsToWorkLogTreeByDate(UltraTree tree, int taskid, DateTime begin, DateTime end)
		{
			Task t = (Task)taskdb.tables[TASK][taskid];
			if (t == null)
				return;

			if (t.firstWorkItemId > 0)
			{
				WorkItem w = (WorkItem)taskdb.WorkItems[t.firstWorkItemId];
				
				while (w != null)
				{
					if (w.start >= begin &&
						w.start <  end)
					{
						AddWorkItemToWorkLogTreeByDate(tree, w, t);
					}

					w = (WorkItem)taskdb.WorkItems[w.nextWorkItemId];
				}
			}
			
			if (TaskCompleteWithin(t, begin, end))
				AddCompleteTaskToWorkLogTreeByDate(tree, t);
		}

		private void PopulateWorkLogTreeByDate(UltraTree tree, int taskId, DateTime begin, DateTime end)
		{
			Task t = (Task)taskdb.tables[TASK][taskId];
			if (t == null)
				return;

			//search within task itself (complete or not)
			PopulateWorkItemsToWorkLogTreeByDate(tree, taskId, begin, end);
			PopulateTodoItemsToWorkLogTreeByDate(tree, taskId, begin, end);

			Task sub = (Task)taskdb.tables[TASK][t.subID];
			while (sub != null)
			{
				PopulateWorkLogTreeByDate(tree, sub.ID, begin, end);

				sub = (Task)taskdb.tables[TASK][sub.nextID];
			}
		}

		private void PopulateWorkLogTreeByDate(UltraTree tree, DateTime begin, DateTime end)
		{
			int taskid = taskdb.FirstRoot[TASK];
			while (taskid > 0)
			{
				// Populate task even if it has no visibility in date range, because
				// it is a container for some of its subtasks, which *do* have visibility.

				PopulateWorkLogTreeByDate(tree, taskid, begin, end);

				Task t = (Task)taskdb.tables[TASK][taskid];
				taskid = t.nextID;
			}

			// Top node is the earliest day
			if (tree.Nodes.Count > 0)
				tree.TopNode = tree.Nodes[0];
		}

		private void PopulateTodoItemsToWorkLogTreeByDate(UltraTree tree, int tid, DateTime begin, DateTime end)
		{
			if (begin == DateTime.MinValue || end == DateTime.MaxValue)
			{
				System.Collections.ICollection keys = taskdb.TodoLists.Keys;
				foreach (DateTime day in keys)
				{
					if (day >= begin.Date &&
						day <  end)
					{
						TodoList tdl = (TodoList)taskdb.TodoLists[day];
						if (tdl != null && tdl.firstTodoItemId > 0)
						{
							TodoItem item = (TodoItem)taskdb.TodoItems[tdl.firstTodoItemId];
							while (item != null)
							{
								Task t = (Task)taskdb.tables[TASK][item.taskId];
								if (item.taskId == tid && (TaskIsComplete(t) || item.complete))
									AddCompleteTodoItemToWorkLogTreeByDate(tree, day, item);

								item = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
							}
						}
					}
				}
			}
			else
			{
				for (DateTime day = begin.Date; day < end; day = day.AddDays(1))
				{
					TodoList tdl = (TodoList)taskdb.TodoLists[day];
					if (tdl != null && tdl.firstTodoItemId > 0)
					{
						TodoItem item = (TodoItem)taskdb.TodoItems[tdl.firstTodoItemId];
						while (item != null)
						{
							Task t = (Task)taskdb.tables[TASK][item.taskId];
							if (item.taskId == tid && (TaskIsComplete(t) || item.complete))
								AddCompleteTodoItemToWorkLogTreeByDate(tree, day, item);

							item = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
						}
					}
				}
			}
		}

		private void PopulateTodoItemsToWorkLogTreeByDate(UltraTree tree, DateTime begin, DateTime end)
		{
			if (begin == DateTime.MinValue || end == DateTime.MaxValue)
			{
				System.Collections.ICollection keys = taskdb.TodoLists.Keys;
				foreach (DateTime day in keys)
				{
					if (day >= begin.Date &&
						day <  end)
					{
						TodoList tdl = (TodoList)taskdb.TodoLists[day];
						if (tdl != null && tdl.firstTodoItemId > 0)
						{
							TodoItem item = (TodoItem)taskdb.TodoItems[tdl.firstTodoItemId];
							while (item != null)
							{
								Task t = (Task)taskdb.tables[TASK][item.taskId];
								if (TaskIsComplete(t) || item.complete)
									AddCompleteTodoItemToWorkLogTreeByDate(tree, day, item);

								item = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
							}
						}
					}
				}
			}
			else
			{
				for (DateTime day = begin.Date; day < end; day = day.AddDays(1))
				{
					TodoList tdl = (TodoList)taskdb.TodoLists[day];
					if (tdl != null && tdl.firstTodoItemId > 0)
					{
						TodoItem item = (TodoItem)taskdb.TodoItems[tdl.firstTodoItemId];
						while (item != null)
						{
							Task t = (Task)taskdb.tables[TASK][item.taskId];
							if (TaskIsComplete(t) || item.complete)
								AddCompleteTodoItemToWorkLogTreeByDate(tree, day, item);

							item = (TodoItem)taskdb.TodoItems[item.nextTodoItemId];
						}
					}
				}
			}
		}

		private void workLogTree_AfterExpand(object sender, NodeEventArgs e)
		{
			UltraTreeNode node = e.TreeNode;
			
			string key = node.Key;
			// Only task nodes ('T' keys) keep their expanded state. Each change is saved
			// immediately. Day and work item nodes are not tracked.
			if (key[0] == 'T')
			{
				int taskid = Convert.ToInt32(key.Substring(1));
				Task t = (Task)taskdb.tables[TASK][taskid];
				t.expanded = true;
				SaveTasks();
			}
		}

		private void workLogTree_AfterCollapse(object sender, NodeEventArgs e)
		{
			UltraTreeNode node = e.TreeNode;
			
			string key = node.Key;
			if (key[0] == 'T')
			{
				int taskid = Convert.ToInt32(key.Substring(1));
				Task t = (Task)taskdb.tables[TASK][taskid];
				t.expanded = false;
				SaveTasks();
			}
		}

	}
}
