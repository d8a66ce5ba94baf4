using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartShowsTrialDaysThenMainWindow()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();

				Assert.Equal("Unregistered, 14 days left", p.TrialText);
				Assert.True(p.Get<bool>("okayToRun"));
				Assert.True(p.Get<UltraTree>("taskTree1").Visible);
				Assert.True(p.Get<UltraDayView>("ultraDayView1").Visible);
				UltraTabControl main = p.Get<UltraTabControl>("mainTabControl");
				Assert.Equal("Tasks", main.SelectedTab.Key);
				foreach (string key in new[] { "Tasks", "Contacts", "Resources", "Filters" })
					Assert.True(main.Tabs[key].Visible);
				Control top = p.Get<Control>("_MainForm_Toolbars_Dock_Area_Top");
				ToolStrip toolbar = (ToolStrip)top.Controls[0];
				Assert.True(top.Visible && toolbar.Items.Count > 5);
				Assert.Equal("New", toolbar.Items[0].Text);
				p.Close();
			});
		}
	}
}
