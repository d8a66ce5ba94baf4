/*
 * Handles mouse presses and selection in the two resource trees, plus the check made before a
 * label is edited. A press finds the node under the pointer, records the tree in selectedTree,
 * clears dayviewselected and selects the node. A right-click enables the resource popup items when
 * a node was hit and disables them when it was not. In resourceTree1 a new selection sets
 * selectedResourceId, the status bar and the work log. A press on empty space clears the
 * selection, sets selectedResourceId to 0 and shows the log again.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace TaskTrackAnalyst {
	public partial class MainForm : System.Windows.Forms.Form {
		private void resourceTree1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			// Only the first new selection drives the details, and an empty selection leaves the
			// previous resource shown.
			if(e.NewSelections.Count > 0) {
				Infragistics.Win.UltraWinTree.UltraTreeNode node = e.NewSelections[0];
				resourceTree1.ActiveNode = node;

				Resource r = GetResourceFromTreeKey(node.Key);
				selectedResourceId = r.ID;
				ultraStatusBar1.Panels["Details"].Text = "Resource: " + r.name;
				// This counts the child nodes the tree holds now, so on a filtered tab it can be
				// lower than the resource's real number of sub-resources.
				ultraStatusBar1.Panels["Status"].Text = r.treenode.Nodes.Count + " sub-resources";
				ShowResourceWorkLog();

				if(selectedResourceCalendarViewOption) {
					// The calendar is cleared before it is filled, so a resource with no work
					// periods shows an empty calendar.
					workItemCalendarInfo.Appointments.Clear();
					if(selectedResourceId > 0) {
						PopulateWorklogCalendarOfResource(selectedResourceId, workItemCalendarInfo);
					}
				}
			}
		}

		private void resourceTree1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode node = resourceTree1.GetNodeFromPoint(new Point(e.X, e.Y));
			selectedTree = resourceTree1;

			dayviewselected = false;

			if(node != null) {
				Resource r = GetResourceFromTreeKey(node.Key);

				node.Selected = true;

				if((e.Button & (System.Windows.Forms.MouseButtons.Right)) != 0) // right-click
				{
					EnableResourcePopupMenuItems(true);
				}
			}
			else {
				// Zero means no resource, which ShowResourceWorkLog treats as a request for the
				// log of all resources.
				selectedResourceId = 0;
				resourceTree1.SelectedNodes.Clear();

				ultraStatusBar1.Panels["Details"].Text = "";
				if((e.Button & (System.Windows.Forms.MouseButtons.Right)) != 0) // right-click
				{
					EnableResourcePopupMenuItems(false);
				}
				else {
					if(selectedResourceCalendarViewOption) {
						workItemCalendarInfo.Appointments.Clear();
					}
				}
				ultraStatusBar1.Panels["Status"].Text = resourceTree1.Nodes.Count
					+ " root resources, "
					+ resourceTree1.GetNodeCount(true) + " in view";

				ShowResourceWorkLog();
			}
		}

		/// <summary>
		/// Unlike resourceTree1, a press here sets only the selection and the active node;
		/// selectedResourceId, the status bar and the log stay as they were.
		/// </summary>
		private void resourceTree2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode node = resourceTree2.GetNodeFromPoint(new Point(e.X, e.Y));
			selectedTree = resourceTree2;
			dayviewselected = false;

			if(node != null) {
				Resource r = GetResourceFromTreeKey(node.Key);

				node.Selected = true;
				resourceTree2.ActiveNode = node;

				if((e.Button & (System.Windows.Forms.MouseButtons.Right)) != 0) // right-click
				{
					EnableResourcePopupMenuItems(true);
				}
			}
			else {
				resourceTree2.SelectedNodes.Clear();
				if((e.Button & (System.Windows.Forms.MouseButtons.Right)) != 0) // right-click
				{
					EnableResourcePopupMenuItems(false);
				}
			}
		}

		private void CommonBeforeLabelEdit(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
			if(okayToRun == false) {
				e.Cancel = true;
				return;
			}
			// Set for the edit; AfterNodeChanged clears it, which a cancelled edit never reaches.
			donotselect = true;
		}
	}
}
