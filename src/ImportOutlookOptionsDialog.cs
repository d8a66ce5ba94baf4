/*
 * A fixed modal options box with one checkbox per folder type, all ticked when it opens. The
 * caller reads the public boxes after ShowDialog returns OK. Both buttons close the form through
 * their DialogResult, so nothing is acted on inside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Chooses which Outlook folders an import or a sync takes in. OK starts it.
	/// </summary>
	public class ImportOutlookOptionsDialog : System.Windows.Forms.Form
	{
		public System.Windows.Forms.CheckBox ContactsCheckbox;
		public System.Windows.Forms.CheckBox TasksCheckbox;
		public System.Windows.Forms.CheckBox NotesCheckbox;
		public System.Windows.Forms.CheckBox CalendarCheckbox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public ImportOutlookOptionsDialog()
		{
			// Tops step by 25 (12, 37, 62, 87) and each box is 20 high, leaving 5-pixel gaps; the
			// last box ends at 107, above the buttons at 122.
			this.ContactsCheckbox = NewCheckbox("Contacts", 12);
			this.TasksCheckbox = NewCheckbox("Tasks", 37);
			this.NotesCheckbox = NewCheckbox("Notes", 62);
			this.CalendarCheckbox = NewCheckbox("Calendar", 87);
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();

			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(40, 122);
			this.okButton.Text = "OK";
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(125, 122);
			this.cancelButton.Text = "Cancel";

			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(215, 157);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ContactsCheckbox, this.TasksCheckbox, this.NotesCheckbox, this.CalendarCheckbox, this.okButton, this.cancelButton });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import from Outlook";
		}

		/// <summary>
		/// Builds a new, ticked checkbox at a fixed left of 20, so by default every folder type is
		/// included; each call returns a separate instance.
		/// </summary>
		private System.Windows.Forms.CheckBox NewCheckbox(string text, int top)
		{
			System.Windows.Forms.CheckBox box = new System.Windows.Forms.CheckBox();
			box.Checked = true;
			box.Location = new System.Drawing.Point(20, top);
			box.Size = new System.Drawing.Size(180, 20);
			box.Text = text;
			return box;
		}
	}
}
