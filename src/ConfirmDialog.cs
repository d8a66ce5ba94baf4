/*
 * A fixed-size modal question whose text the caller writes into label1 and label2 before showing
 * it. After it closes, the caller reads DialogResult and checkBox1.Checked. Yes and Enter return
 * OK, while No, Escape and the close box return Cancel. The checkbox is only exposed here, so
 * acting on it is up to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Yes/no question in two lines, with a "don't ask again" box. Yes closes with OK.
	/// </summary>
	public class ConfirmDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// label1 is 36 pixels high, room for about two lines of text; label2 below it holds one
		/// line.
		/// </summary>
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Button yesButton;
		private System.Windows.Forms.Button noButton;

		public ConfirmDialog()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.yesButton = new System.Windows.Forms.Button();
			this.noButton = new System.Windows.Forms.Button();

			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Size = new System.Drawing.Size(376, 36);
			this.label2.Location = new System.Drawing.Point(12, 52);
			this.label2.Size = new System.Drawing.Size(376, 20);
			this.checkBox1.Location = new System.Drawing.Point(12, 80);
			this.checkBox1.Size = new System.Drawing.Size(376, 20);
			this.checkBox1.Text = "Remember my answer and don't ask again";
			// Giving both buttons a DialogResult makes a click close the modal form with that
			// result, so no click handlers are needed.
			this.yesButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.yesButton.Location = new System.Drawing.Point(220, 110);
			this.yesButton.Text = "Yes";
			this.noButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.noButton.Location = new System.Drawing.Point(305, 110);
			this.noButton.Text = "No";

			this.AcceptButton = this.yesButton;
			this.CancelButton = this.noButton;
			this.ClientSize = new System.Drawing.Size(400, 145);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2, this.checkBox1, this.yesButton, this.noButton });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Confirm";
		}
	}
}
