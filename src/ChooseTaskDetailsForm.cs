/*
 * A modal picker whose outcome the caller reads from public fields after ShowDialog, not from a
 * return value. The expected cycle is ReInit, fill the tree, ShowDialog, then read result and
 * selectedId. ReInit is the only place result goes back to 0. Every way of picking (the OK button,
 * Enter and a double-click) runs okButton_Click, which prefers the active node and falls back to
 * the first selected one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Picker over a tree whose node keys are record ids. The caller fills tree after ReInit; OK
	/// or a double-click on a node sets result to 1 and selectedId to the node's key.
	/// </summary>
	public class ChooseTaskDetailsForm : System.Windows.Forms.Form
	{
		public Infragistics.Win.UltraWinTree.UltraTree tree;
		/// <summary>
		/// Once set to 1 it stays 1 across later showings until ReInit runs, so a reused form
		/// reports whatever its last successful pick left here.
		/// </summary>
		public int result;
		public int selectedId;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public ChooseTaskDetailsForm()
		{
			this.tree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();

			this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
			// Keeps the chosen node highlighted while focus sits on the buttons.
			this.tree.HideSelection = false;
			this.tree.DoubleClick += new System.EventHandler(this.okButton_Click);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Height = 36;
			this.okButton.Location = new System.Drawing.Point(110, 6);
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(195, 6);
			this.cancelButton.Text = "Cancel";
			this.buttonPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.okButton, this.cancelButton });

			// okButton has no DialogResult of its own, so Enter and clicks close the form only
			// when the handler finds a node and sets DialogResult itself.
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(280, 320);
			// The tree is added before buttonPanel, and WinForms docks the later-added control
			// first. The panel therefore takes the bottom 36 pixels and the tree fills the
			// remaining 320 − 36 = 284.
			this.Controls.Add(this.tree);
			this.Controls.Add(this.buttonPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Choose";
		}

		/// <summary>
		/// Empties the tree and forgets the last choice.
		/// </summary>
		public void ReInit()
		{
			this.tree.Nodes.Clear();
			this.result = 0;
			this.selectedId = 0;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// ActiveNode is the node with focus; with no active node the first selected node is
			// used, and with neither the handler returns and the dialog stays open.
			UltraTreeNode node = this.tree.ActiveNode;
			if (node == null && this.tree.SelectedNodes.Count > 0)
				node = this.tree.SelectedNodes[0];
			if (node == null)
				return;
			this.result = 1;
			// Node keys must be decimal integer strings: key "17" gives selectedId 17, while a key
			// that is not an integer makes the conversion throw.
			this.selectedId = Convert.ToInt32(node.Key);
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
