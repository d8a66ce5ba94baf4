/*
 * Exercises the Task Details panel: choosing priority, status, category, assignee, contacts and
 * resources through chooser dialogs, editing the text and due date, then Accept, Cancel,
 * read-only, and the prompt raised on leaving unsaved edits. Choose registers an answer for the
 * next ChooseTaskDetailsForm before clicking, so the modal chooser completes without a user. Setup
 * creates lookup records by calling the program's own Add methods and names them directly in the
 * database tables. Choices only change the panel until Accept copies them into the Task and its
 * tree node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	public class TaskDetailsTests
	{
		/// <summary>Clicks the panel's button; the chooser it opens is answered with the item of this id.</summary>
		static void Choose(Program p, string button, int id)
		{
			// The answer has to be registered before the click, because the chooser opens and
			// closes inside PerformClick. Chooser nodes are keyed by record id.
			Program.Answer<ChooseTaskDetailsForm>(d =>
			{
				d.tree.GetNodeByKey(id.ToString()).Selected = true;
				((Button)d.AcceptButton).PerformClick();
			});
			p.Get<Button>(button).PerformClick();
			Application.DoEvents();
		}

		static string Text(Program p, string field)
		{
			return p.Get<Control>(field).Text;
		}

		[Fact]
		public void ButtonsChooseAndAcceptStoresInTaskAndNode()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				TaskDatabase db = p.Get<TaskDatabase>("taskdb");
				// Each Add call creates a record whose id the setup then assumes: priority 1,
				// status 3, category 1, resources 1 and 2, and contacts 1 and 2.
				p.Call("AddRootPriority", p.Get<UltraTree>("priorityTree1"));
				((Priority)db.tables[p.Get<int>("PRIORITY")][1]).name = "High";
				p.Call("AddRootStatus", p.Get<UltraTree>("statusTree1"));
				((Status)db.tables[p.Get<int>("STATUS")][3]).name = "Waiting";
				p.Call("AddRootCategory", p.Get<UltraTree>("categoryTree1"));
				Category cat = (Category)db.tables[p.Get<int>("CATEGORY")][1];
				cat.name = "Work"; cat.color = Color.Red; cat.backcolor = Color.Yellow;
				p.Call("AddRootResource", p.Get<UltraTree>("resourceTree1"));
				p.Call("AddRootResource", p.Get<UltraTree>("resourceTree1"));
				((Resource)db.tables[p.Get<int>("RESOURCE")][1]).name = "Rob";
				((Resource)db.tables[p.Get<int>("RESOURCE")][2]).name = "Van";
				p.Call("AddContact", p.Get<UltraTree>("allContactsTree"));
				p.Call("AddContact", p.Get<UltraTree>("allContactsTree"));
				((Contact)db.Contacts[1]).fileAs = "Ann";
				((Contact)db.Contacts[2]).fileAs = "Bob";

				Task t = Gesture.NewTask(p, null, "AddNewTask", "Report");
				// A second task gives somewhere to move the selection later, so the panel can be
				// checked after reloading.
				Task other = Gesture.NewTask(p, t.treenode, "AddNewTask", "Other");
				t.treenode.Selected = true;
				p.Get<UltraTabControl>("overviewWorkTabControl").Tabs["Task Details"].Selected = true;
				Application.DoEvents();
				Assert.Equal("Report", Text(p, "summaryEditor"));

				Choose(p, "priorityButton", 1);
				Choose(p, "statusButton", 3);
				Choose(p, "categoryButton", 1);
				Choose(p, "assignToButton", 2);
				Assert.Equal("High", Text(p, "priorityLabel"));
				Assert.Equal("Van", Text(p, "assignToLabel"));
				// After choosing, the label already shows the new value, but the task's priorityId
				// is still 0 until Accept.
				Assert.Equal(0, t.priorityId);
				// Adding contacts 1 and 2 and then removing 1 leaves only contact 2 in the editor.
				Choose(p, "addContactButton", 1);
				Choose(p, "addContactButton", 2);
				Choose(p, "removeContactButton", 1);
				Choose(p, "addResourceButton", 1);
				Assert.Equal("Bob", Text(p, "contactsEditor"));
				Assert.Equal("Rob", Text(p, "resourcesEditor"));
				p.Get<Control>("summaryEditor").Text = "Final report";
				p.Get<Control>("notesEditor").Text = "two pages";
				p.Get<CheckBox>("hasDueDateCheckbox").Checked = true;
				p.Get<DateTimePicker>("dueDateTimePicker").Value = new DateTime(2030, 5, 6);
				// Accept copies every pending edit into the task and updates its tree node.
				p.Get<Button>("acceptButton").PerformClick();
				Application.DoEvents();

				Assert.Equal("Final report", t.desc);
				Assert.Equal("two pages", t.notes);
				Assert.Equal(1, t.priorityId);
				Assert.Equal(3, t.statusId);
				Assert.Equal(1, t.categoryId);
				Assert.Equal(2, t.assignToId);
				Assert.True(t.hasDueDate);
				Assert.Equal(new DateTime(2030, 5, 6), t.dueDate.Date);
				UltraTreeNode node = p.Get<UltraTree>("taskTree1").GetNodeByKey(t.ID.ToString());
				Assert.Equal("Final report", node.Text);
				// The node's fore color comes from the chosen category's color.
				Assert.Equal(Color.Red, node.Override.NodeAppearance.ForeColor);

				// Away and back: the panel shows what was stored.
				other.treenode.Selected = true;
				// Selecting the other task reloads the panel; that task has no category, so the
				// label is empty.
				Assert.Equal("", Text(p, "categoryLabel"));
				node.Selected = true;
				Assert.Equal("Final report", Text(p, "summaryEditor"));
				Assert.Equal("two pages", Text(p, "notesEditor"));
				Assert.Equal("Waiting", Text(p, "statusLabel"));
				Assert.Equal("Work", Text(p, "categoryLabel"));
				Assert.Equal("Van", Text(p, "assignToLabel"));
				Assert.Equal("Bob", Text(p, "contactsEditor"));
				Assert.Equal("Rob", Text(p, "resourcesEditor"));
				Assert.True(p.Get<CheckBox>("hasDueDateCheckbox").Checked);

				// The tab shows the task's details when it is chosen.
				p.Get<UltraTabControl>("overviewWorkTabControl").Tabs["Schedule"].Selected = true;
				// The record is changed while another tab is showing. Reselecting Task Details
				// reloads the panel from the record, so the new notes appear.
				t.notes = "three pages";
				p.Get<UltraTabControl>("overviewWorkTabControl").Tabs["Task Details"].Selected = true;
				Application.DoEvents();
				Assert.Equal("three pages", Text(p, "notesEditor"));
				Gesture.Quit(p);
			});
		}

		[Fact]
		public void CancelReadOnlyAndAskBeforeLeavingEdits()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				Task a = Gesture.NewTask(p, null, "AddNewTask", "A");
				Task b = Gesture.NewTask(p, a.treenode, "AddNewTask", "B");
				p.Get<UltraTabControl>("overviewWorkTabControl").Tabs["Task Details"].Selected = true;
				a.treenode.Selected = true;
				Control notes = p.Get<Control>("notesEditor");
				Button accept = p.Get<Button>("acceptButton");

				// Typing into a field enables Accept. Cancel puts back the stored empty notes and
				// disables Accept again.
				notes.Text = "draft";
				Assert.True(accept.Enabled);
				p.Get<Button>("cancelButton").PerformClick();
				Assert.Equal("", notes.Text);
				Assert.False(accept.Enabled);

				CheckBox readOnly = p.Get<CheckBox>("taskDetailsReadonlyCheckbox");
				readOnly.Checked = true;
				// Every editor and chooser button in this list must be disabled while the
				// read-only box is ticked.
				foreach (string editor in new[] { "summaryEditor", "notesEditor", "priorityButton", "categoryButton",
					"statusButton", "assignToButton", "addContactButton", "removeResourceButton", "hasDueDateCheckbox" })
					Assert.False(p.Get<Control>(editor).Enabled, editor);
				readOnly.Checked = false;
				Assert.True(notes.Enabled && p.Get<Control>("priorityButton").Enabled);

				// Leaving unsaved edits asks: No drops them, Yes stores them.
				notes.Text = "not kept";
				// The next prompt is answered No, so moving to the other task drops the draft and
				// leaves the stored notes empty.
				Gesture.Confirm(false);
				b.treenode.Selected = true;
				Assert.Equal("", a.notes);
				a.treenode.Selected = true;
				notes.Text = "kept";
				Gesture.Confirm(true);
				b.treenode.Selected = true;
				Assert.Equal("kept", a.notes);

				// With the box ticked, the answer is remembered: later edits are stored unasked.
				notes.Text = "b notes";
				// The second argument ticks the box in the prompt, so the last move below stores
				// the edit without any prompt being armed.
				Gesture.Confirm(true, true);
				a.treenode.Selected = true;
				Assert.Equal("b notes", b.notes);
				notes.Text = "again";
				b.treenode.Selected = true;
				Assert.Equal("again", a.notes);
				Gesture.Quit(p);
			});
		}
	}
}
