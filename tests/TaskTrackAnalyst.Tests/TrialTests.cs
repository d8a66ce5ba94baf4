/*
 * Tests the trial, registration, read-only mode and About box by driving MainForm and its dialogs
 * directly. Start opens the main window after setting in advance how the trial dialog will be
 * answered. AgeTrial moves the trial start stored under the registry value "control" back by a
 * number of days. AssertEditing then checks that the editing tools and diary editors are all on or
 * all off together. Each test begins with Program.NewUser, after which the first start reports a
 * full 14 days.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	/// <summary>The trial, registration, read-only mode and the About box.</summary>
	public class TrialTests
	{
		/// <summary>The tools read-only mode turns off ("Import" needs Outlook as well).</summary>
		static readonly string[] EditingTools = { "New", "Save", "SaveAs", "Add Contact", "Toggle Highlighting This Contact",
			"Add Priority", "Add Sub-Priority", "Add Status", "Add Sub-Status", "Add Resource", "Add Sub-Resource",
			"Toggle Highlighting This Resource", "Add Category", "Add Sub-Category", "Start scheduled work period now",
			"AddNewTask", "Finish work period as scheduled", "AddNewSubTask", "Sort Tasks by Task Names", "Sort Tasks by Due Dates",
			"Sort Tasks by Priorities", "Start a new work period", "Stop this work period", "Complete Task",
			"Resume this work period", "Add Task to Selection", "Re-parent under Ad-Hoc tasks", "Edit All Task Details",
			"Add Filter Tab", "Remove Filter Tab" };

		/// <summary>
		/// Checks every tool in EditingTools and the three diary editors against on; the tool key
		/// is the assert message, so a failure names the tool that differs.
		/// </summary>
		static void AssertEditing(Program p, bool on)
		{
			UltraToolbarsManager tools = p.Get<UltraToolbarsManager>("ultraToolbarsManager1");
			foreach (string key in EditingTools)
				Assert.True(tools.Tools[key].SharedProps.Enabled == on, key);
			foreach (string editor in new[] { "diaryTextEditor", "diaryTextEditor2", "diaryTextEditor3" })
				Assert.Equal(on, p.Get<UltraTextEditor>(editor).Enabled);
		}

		/// <summary>Starts the program as Main does, the trial dialog answered by answer.</summary>
		static Program Start(Action<TrialExpiredDlg> answer)
		{
			Program p = new Program();
			// The label text is copied before answer runs, so a test can still read the trial text
			// after the dialog has closed.
			Program.Answer<TrialExpiredDlg>(d => { p.TrialText = d.registerLabel.Text; answer(d); });
			p.Form = new MainForm();
			p.Form.Show();
			// Lets the messages queued by Show run before the test reads any state.
			Application.DoEvents();
			return p;
		}

		static void AgeTrial(int days)
		{
			// Sets the trial start to the given number of days ago: 12 leaves "2 days left" and 20
			// is past the 14-day trial, as the tests below assert.
			Application.UserAppDataRegistry.SetValue("control", DateTime.Today.AddDays(-days).ToString());
		}

		/// <summary>
		/// Answers the registration dialog with codes that can't fit any user name; refused says
		/// whether it kept the dialog open with a message, then it is cancelled.
		/// </summary>
		static void EnterCodesThatDontFit(Action<bool> refused)
		{
			Program.Answer<EnterRegCodeDlg>(r =>
			{
				r.userNameTextBox.Text = "Jane Doe";
				r.code1TextBox.Text = "ABCD";
				r.code2TextBox.Text = "1234";
				r.code3TextBox.Text = "99ZZ99";
				r.okButton.PerformClick();
				// Counts as refused only if the dialog is still visible after OK and shows a
				// non-empty message.
				refused(r.Visible && r.messageLabel.Text.Length > 0);
				// Cancelling closes the registration dialog so the dialog that opened it can go
				// on.
				r.CancelButton.PerformClick();
			});
		}

		[Fact]
		public void FirstStartShowsTrialDaysThenTheMainWindowWithEveryEditingToolOn()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Start(d => d.button1.PerformClick());

				Assert.Equal("Unregistered, 14 days left", p.TrialText);
				Assert.Equal("Unregistered, 14 days left - Task Track Analyst - Untitled", p.Form.Text);
				// The first start stores today as the trial start, readable back with
				// Convert.ToDateTime.
				Assert.Equal(DateTime.Today, Convert.ToDateTime(Application.UserAppDataRegistry.GetValue("control")));
				AssertEditing(p, true);
				Assert.True(p.Get<UltraTree>("taskTree1").Visible);
				Assert.True(p.Get<UltraDayView>("ultraDayView1").Visible);
				UltraTabControl main = p.Get<UltraTabControl>("mainTabControl");
				Assert.Equal("Tasks", main.SelectedTab.Key);
				foreach (string key in new[] { "Tasks", "Contacts", "Resources", "Filters" })
					Assert.True(main.Tabs[key].Visible);
				Control top = p.Get<Control>("_MainForm_Toolbars_Dock_Area_Top");
				// The top dock area's first child is the toolbar strip, whose first item must be
				// "New".
				ToolStrip toolbar = (ToolStrip)top.Controls[0];
				Assert.True(top.Visible && toolbar.Items.Count > 5);
				Assert.Equal("New", toolbar.Items[0].Text);
				p.Close();
			});
		}

		[Fact]
		public void CodesThatDontFitAreRefusedFromTheTrialDialogAndTheAboutBox()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				bool refused = false;
				Program p = Start(d =>
				{
					// The registration answer is set before registerButton is clicked, and button1
					// then closes the trial dialog so start-up goes on.
					EnterCodesThatDontFit(r => refused = r);
					d.registerButton.PerformClick();
					d.button1.PerformClick();
				});
				Assert.True(refused);
				Assert.Null(Application.UserAppDataRegistry.GetValue("User Name"));
				Assert.False(p.Get<bool>("bRegistered"));
				Assert.StartsWith("Unregistered, 14 days left - ", p.Form.Text);

				refused = false;
				string label = null;
				Program.Answer<HelpAboutDlg>(d =>
				{
					label = d.registerLabel.Text;
					EnterCodesThatDontFit(r => refused = r);
					d.registerButton.PerformClick();
					d.AcceptButton.PerformClick();
				});
				p.Tool("About ...");
				Assert.Equal("Unregistered.\r\n\r\n14 days left", label);
				Assert.True(refused);
				Assert.Null(Application.UserAppDataRegistry.GetValue("User Name"));
				Assert.False(p.Get<bool>("bRegistered"));
				Assert.True(p.Get<bool>("okayToRun"));
				p.Close();
			});
		}

		[Fact]
		public void StoredCodesThatDontFitLeaveTheProgramUnregistered()
		{
			Program.Run(() =>
			{
				// The two stored code sets differ only in the first code, three characters versus
				// four, and neither may register "Jane Doe".
				foreach (string[] codes in new[] { new[] { "ABC", "1234", "99ZZ99" }, new[] { "ABCD", "1234", "99ZZ99" } })
				{
					Program.NewUser();
					Application.UserAppDataRegistry.SetValue("User Name", "Jane Doe");
					for (int i = 0; i < 3; i++)
						Application.UserAppDataRegistry.SetValue("Code " + (i + 1), codes[i]);
					Program p = Start(d => d.button1.PerformClick());
					Assert.Equal("Unregistered, 14 days left", p.TrialText);
					Assert.False(p.Get<bool>("bRegistered"));
					p.Close();
				}
			});
		}

		[Fact]
		public void AfterFourteenDaysTheFileOpensReadOnlyAndNothingIsSaved()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				Program p = Program.Start();
				p.Call("AddNewRootTask", p.Get<UltraTree>("taskTree1"));
				// A unique temp file name keeps runs from colliding.
				string path = Path.Combine(Path.GetTempPath(), "tta-" + Guid.NewGuid().ToString("N") + ".tta");
				Program.AnswerFile(path);
				p.Tool("SaveAs");
				p.Close();
				// The saved bytes are kept so the read-only session can be shown to leave the file
				// unchanged.
				byte[] saved = File.ReadAllBytes(path);

				AgeTrial(20);
				p = Start(d => d.button1.PerformClick());
				Assert.StartsWith("Unregistered. The 14 day trial has ended", p.TrialText);
				Assert.False(p.Get<bool>("okayToRun"));
				Assert.Equal("Trial Expired, Read-Only Mode - Task Track Analyst - " + Path.GetFileName(path), p.Form.Text);
				// The saved file still loads in read-only mode: its one task is the single entry
				// of tables[0].
				Assert.Single(p.Get<TaskDatabase>("taskdb").tables[0]);
				AssertEditing(p, false);

				string label = null;
				bool offered = false;
				Program.Answer<HelpAboutDlg>(d => { label = d.registerLabel.Text; offered = d.registerButton.Visible; d.AcceptButton.PerformClick(); });
				p.Tool("About ...");
				// After expiry the About box shows 0 days, not a negative count.
				Assert.Equal("Unregistered.\r\n\r\n0 days left", label);
				Assert.True(offered);
				Assert.False(p.Get<bool>("okayToRun"));

				// Closing offers registration once more, then saves nothing.
				offered = false;
				// Closing in read-only mode shows the About box with registration again; it must
				// be answered or Close would wait on it.
				Program.Answer<HelpAboutDlg>(d => { offered = d.registerButton.Visible; d.AcceptButton.PerformClick(); });
				p.Close();
				Assert.True(offered);
				// The file is byte-for-byte what was saved before the trial ended.
				Assert.Equal(saved, File.ReadAllBytes(path));
			});
		}

		/// <summary>
		/// Pumps messages every 50 ms until done holds or 5 seconds pass; a timeout returns
		/// silently, so the following assert is what reports it.
		/// </summary>
		static void TickUntil(Func<bool> done)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!done() && clock.ElapsedMilliseconds < 5000)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		[Fact]
		public void EachDayChangeCountsATrialDayDownUntilReadOnly()
		{
			Program.Run(() =>
			{
				Program.NewUser();
				AgeTrial(12);
				Program p = Start(d => d.button1.PerformClick());
				Assert.Equal("Unregistered, 2 days left", p.TrialText);

				// The timer's last run was yesterday: the date has changed since.
				p.Set("lastTimerRunTime", DateTime.Now.AddDays(-1));
				TickUntil(() => p.Get<int>("trialDaysRemaining") < 2);
				Assert.StartsWith("Unregistered, 1 days left - ", p.Form.Text);
				Assert.True(p.Get<bool>("okayToRun"));

				bool expired = false;
				// The second date change uses up the last day, so the trial dialog shows again and
				// is answered here.
				Program.Answer<TrialExpiredDlg>(d => { expired = true; d.button1.PerformClick(); });
				p.Set("lastTimerRunTime", DateTime.Now.AddDays(-1));
				TickUntil(() => !p.Get<bool>("okayToRun"));
				Assert.True(expired);
				Assert.StartsWith("Trial Expired, Read-Only Mode - ", p.Form.Text);
				AssertEditing(p, false);

				// The expired program shows the About box on closing, as in the read-only test
				// above.
				Program.Answer<HelpAboutDlg>(d => d.AcceptButton.PerformClick());
				p.Close();
			});
		}
	}
}
