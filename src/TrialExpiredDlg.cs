/*
 * Builds the trial dialog in code: a message label, a Register button and a Close button. Close
 * carries a Cancel result and is the CancelButton, so clicking it or pressing Esc ends the dialog
 * with Cancel. Register opens EnterRegCodeDlg modally over this form. Only when that dialog
 * returns OK does this form take OK as its own result; otherwise it stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Trial reminder and expiry notice. The caller sets the texts for the reminder; as created it
	/// tells that the trial is over. "Register ..." opens EnterRegCodeDlg.
	/// </summary>
	public class TrialExpiredDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public so the caller can replace the expiry text and button captions when the dialog is
		/// used as a reminder.
		/// </summary>
		public System.Windows.Forms.Label registerLabel;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button registerButton;

		public TrialExpiredDlg()
		{
			this.registerLabel = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.registerButton = new System.Windows.Forms.Button();

			this.registerLabel.Location = new System.Drawing.Point(12, 12);
			this.registerLabel.Size = new System.Drawing.Size(336, 50);
			// Default text for the expired case; a caller showing a reminder overwrites it.
			this.registerLabel.Text = "Unregistered. The 14 day trial has ended: the program is read-only until it is registered.";
			this.registerButton.Location = new System.Drawing.Point(140, 75);
			this.registerButton.Size = new System.Drawing.Size(100, 23);
			this.registerButton.Text = "Register ...";
			this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(248, 75);
			this.button1.Size = new System.Drawing.Size(100, 23);
			this.button1.Text = "Close";

			// Makes Esc act like a click on Close.
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(360, 110);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.registerLabel, this.registerButton, this.button1 });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Trial Expired";
		}

		private void registerButton_Click(object sender, System.EventArgs e)
		{
			EnterRegCodeDlg dlg = new EnterRegCodeDlg();
			if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// On a form shown with ShowDialog, setting DialogResult closes it, so the caller
				// sees OK only after a registration was accepted.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}
	}
}
