/*
 * Switches the main form between a restricted state and a normal state by flipping the Enabled
 * flag on a fixed set of toolbar tools and on three diary text editors. SetRestrictedMode turns
 * each of them off, and UnSetRestrictedMode turns the same set back on, in the same order. No
 * field records which state is active; the state lives only in the controls themselves. Calling
 * either method twice in a row just repeats the same assignments.
 */
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Mail;
using System.Net.Mime;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinPrintPreviewDialog;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Disables editing and work-tracking commands while leaving untouched any tool not named
		/// here. A tool added to this list must also be added to UnSetRestrictedMode, or it stays
		/// disabled after leaving restricted mode.
		/// </summary>
		private void SetRestrictedMode()
		{
			// Tools are looked up by their string key, so each key must match the key the tool was
			// registered under in ultraToolbarsManager1. Going through SharedProps applies the
			// flag to every instance of the tool, such as the same command on a toolbar and in a
			// menu.
			this.ultraToolbarsManager1.Tools["New"].SharedProps.Enabled = false;

			// Both save commands are blocked, so changes made elsewhere in this mode can't be
			// written back through the toolbar.
			this.ultraToolbarsManager1.Tools["Save"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["SaveAs"].SharedProps.Enabled = false;

			// Blocking Import keeps outside data from being brought in while restricted.
			this.ultraToolbarsManager1.Tools["Import"].SharedProps.Enabled = false;

			// Adding and highlighting entries in the contact, priority, status, resource and
			// category lists are all blocked.
			this.ultraToolbarsManager1.Tools["Add Contact"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Toggle Highlighting This Contact"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Add Priority"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Add Sub-Priority"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Add Status"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Add Sub-Status"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Add Resource"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Add Sub-Resource"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Toggle Highlighting This Resource"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Add Category"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Add Sub-Category"].SharedProps.Enabled = false;

			// Task creation, sorting and every work-period start, stop, resume and finish command
			// are blocked.
			this.ultraToolbarsManager1.Tools["Start scheduled work period now"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["AddNewTask"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Finish work period as scheduled"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["AddNewSubTask"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Sort Tasks by Task Names"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Sort Tasks by Due Dates"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Sort Tasks by Priorities"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Start a new work period"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Stop this work period"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Complete task"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Resume this work period"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Add Task to Selection"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Re-parent under Ad-Hoc tasks"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Edit All Task Details"].SharedProps.Enabled = false;

			// Filter tabs can't be added or removed.
			this.ultraToolbarsManager1.Tools["Add Filter Tab"].SharedProps.Enabled = false;
			this.ultraToolbarsManager1.Tools["Remove Filter Tab"].SharedProps.Enabled = false;

			// The three diary editors are controls rather than toolbar tools, so they are disabled
			// through their own Enabled property.
			this.diaryTextEditor.Enabled = false;
			this.diaryTextEditor2.Enabled = false;
			this.diaryTextEditor3.Enabled = false;
		}

		/// <summary>
		/// Mirrors SetRestrictedMode line for line and sets each flag back to true. It doesn't
		/// check whether restricted mode was ever set.
		/// </summary>
		private void UnSetRestrictedMode()
		{
			// Every key here must match its counterpart in SetRestrictedMode; a key left out here
			// leaves that tool disabled until the form is reloaded.
			this.ultraToolbarsManager1.Tools["New"].SharedProps.Enabled = true;

			this.ultraToolbarsManager1.Tools["Save"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["SaveAs"].SharedProps.Enabled = true;

			this.ultraToolbarsManager1.Tools["Import"].SharedProps.Enabled = true;

			this.ultraToolbarsManager1.Tools["Add Contact"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Toggle Highlighting This Contact"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Add Priority"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Add Sub-Priority"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Add Status"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Add Sub-Status"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Add Resource"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Add Sub-Resource"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Toggle Highlighting This Resource"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Add Category"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Add Sub-Category"].SharedProps.Enabled = true;

			this.ultraToolbarsManager1.Tools["Start scheduled work period now"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["AddNewTask"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Finish work period as scheduled"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["AddNewSubTask"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Sort Tasks by Task Names"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Sort Tasks by Due Dates"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Sort Tasks by Priorities"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Start a new work period"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Stop this work period"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Complete task"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Resume this work period"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Add Task to Selection"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Re-parent under Ad-Hoc tasks"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Edit All Task Details"].SharedProps.Enabled = true;

			this.ultraToolbarsManager1.Tools["Add Filter Tab"].SharedProps.Enabled = true;
			this.ultraToolbarsManager1.Tools["Remove Filter Tab"].SharedProps.Enabled = true;

			// Re-enables the diary editors that SetRestrictedMode disabled.
			this.diaryTextEditor.Enabled = true;
			this.diaryTextEditor2.Enabled = true;
			this.diaryTextEditor3.Enabled = true;
		}

	}
}
