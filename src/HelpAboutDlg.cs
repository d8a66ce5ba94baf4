/*
 * A fixed about box showing the product name and the running version, with a label and a button
 * whose registration state the caller sets before showing it. registerButton opens EnterRegCodeDlg
 * modally. On success the box updates its own label and hides the button, so it shows the new
 * state without the caller doing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// About box. The caller sets the registration state in registerLabel and shows registerButton
	/// while unregistered; it opens EnterRegCodeDlg.
	/// </summary>
	public class HelpAboutDlg : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label registerLabel;
		public System.Windows.Forms.Button registerButton;
		private System.Windows.Forms.Label productLabel;
		private System.Windows.Forms.Button okButton;

		public HelpAboutDlg()
		{
			this.productLabel = new System.Windows.Forms.Label();
			this.registerLabel = new System.Windows.Forms.Label();
			this.registerButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();

			this.productLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.productLabel.Location = new System.Drawing.Point(12, 12);
			this.productLabel.Size = new System.Drawing.Size(296, 45);
			// Application.ProductVersion is read once, when the form is built.
			this.productLabel.Text = "Task Track Analyst\r\nVersion " + Application.ProductVersion;
			this.registerLabel.Location = new System.Drawing.Point(12, 65);
			this.registerLabel.Size = new System.Drawing.Size(296, 80);
			this.registerButton.Location = new System.Drawing.Point(12, 155);
			this.registerButton.Size = new System.Drawing.Size(100, 23);
			this.registerButton.Text = "Register ...";
			this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(233, 155);
			this.okButton.Text = "OK";

			this.AcceptButton = this.okButton;
			// OK is both AcceptButton and CancelButton, so Enter and Escape each close the box
			// with OK.
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(320, 190);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.productLabel, this.registerLabel, this.registerButton, this.okButton });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Task Track Analyst";
		}

		private void registerButton_Click(object sender, System.EventArgs e)
		{
			EnterRegCodeDlg dlg = new EnterRegCodeDlg();
			// On Cancel, the label and button are left as the caller set them.
			if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// Shows the trimmed name, the same text EnterRegCodeDlg stored.
				this.registerLabel.Text = "Registered to\r\n\r\n" + dlg.userNameTextBox.Text.Trim() + "\r\n\r\nThank You!";
				this.registerButton.Visible = false;
			}
		}
	}
}
