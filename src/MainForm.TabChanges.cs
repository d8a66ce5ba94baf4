/*
 * Holds MainForm handlers for tab changes. A change in the category tab control redisplays the
 * filters page once the form is ready. The three schedule tab controls, scheduleTabControl,
 * ultraTabControl3 and ultraTabControl5, are kept on the same Day, Week or Month tab: whichever
 * one changes selects the tab with the same key in the other two.
 */
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinPrintPreviewDialog;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form 
	{
		private void categoryTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			// Until ready is set, tab events raised while the form is being built do not trigger
			// DisplayFiltersPage.
			if (!ready) return;
			DisplayFiltersPage();    
		}

		private void ultraTabControl5_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			// Selecting the matching tab in the other two controls can raise their own handlers,
			// which select the same key again, so all three end on one tab. Any key other than
			// Day, Week or Month leaves the others unchanged.
			if (ultraTabControl5.SelectedTab.Key == "Day")
			{
				scheduleTabControl.Tabs["Day"].Selected = true;
				ultraTabControl3.Tabs["Day"].Selected = true;
			}

			if (ultraTabControl5.SelectedTab.Key == "Week")
			{
				scheduleTabControl.Tabs["Week"].Selected = true;
				ultraTabControl3.Tabs["Week"].Selected = true;
			}

			if (ultraTabControl5.SelectedTab.Key == "Month")
			{
				scheduleTabControl.Tabs["Month"].Selected = true;
				ultraTabControl3.Tabs["Month"].Selected = true;
			}
		}

		/// <summary>
		/// This handler mirrors the one above with the roles swapped: ultraTabControl3 drives
		/// scheduleTabControl and ultraTabControl5.
		/// </summary>
		private void ultraTabControl3_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			if (ultraTabControl3.SelectedTab.Key == "Day")
			{
				scheduleTabControl.Tabs["Day"].Selected = true;
				ultraTabControl5.Tabs["Day"].Selected = true;
			}

			if (ultraTabControl3.SelectedTab.Key == "Week")
			{
				scheduleTabControl.Tabs["Week"].Selected = true;
				ultraTabControl5.Tabs["Week"].Selected = true;
			}

			if (ultraTabControl3.SelectedTab.Key == "Month")
			{
				scheduleTabControl.Tabs["Month"].Selected = true;
				ultraTabControl5.Tabs["Month"].Selected = true;
			}
		}

		/// <summary>
		/// This handler has scheduleTabControl drive the other two controls with the same three
		/// keys.
		/// </summary>
		private void scheduleTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			if (scheduleTabControl.SelectedTab.Key == "Day")
			{
				ultraTabControl3.Tabs["Day"].Selected = true;
				ultraTabControl5.Tabs["Day"].Selected = true;
			}

			if (scheduleTabControl.SelectedTab.Key == "Week")
			{
				ultraTabControl3.Tabs["Week"].Selected = true;
				ultraTabControl5.Tabs["Week"].Selected = true;
			}

			if (scheduleTabControl.SelectedTab.Key == "Month")
			{
				ultraTabControl3.Tabs["Month"].Selected = true;
				ultraTabControl5.Tabs["Month"].Selected = true;
			}
		}
	}
	
	
}
