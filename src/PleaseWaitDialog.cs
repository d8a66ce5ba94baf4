/*
 * Builds a fixed-size, screen-centred window that holds only a loading message. It has no close
 * button and no taskbar entry, so the code that shows it must also close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Modeless window shown while the main form loads its file.
	/// </summary>
	public class PleaseWaitDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;

		public PleaseWaitDialog()
		{
			this.label1 = new System.Windows.Forms.Label();
			// The label fills the whole client area, so the centred text sits in the middle of the
			// window.
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Text = "Loading Task Track Analyst, please wait ...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ClientSize = new System.Drawing.Size(300, 80);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Task Track Analyst";
		}
	}
}
