/*
 * Builds the main window at startup. It creates a tab control with Tasks, Contacts, Resources and
 * Filters tabs, plus hidden Find and Task IM tabs. Around it sit four toolbar dock areas and a
 * three-panel status bar, along with file dialogs, a tooltip, print documents and the resource
 * usage schedule views. The method only sets properties and wires events on fields of the partial
 * MainForm, so those fields must already be constructed before it runs. The nesting runs form,
 * then panel36 with 3 pixels of padding, then mainTabControl filling it, with the toolbar areas
 * around it and the status bar along the bottom. It ends by finishing batch initialization and
 * resuming layout on every nested page, tab control and editor, and finally on the form itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;


namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Ends initialization and resumes layout for every control; keep those calls last.
		/// </summary>
		private void InitializeMainTabs() {
			// The ResourceManager reads MainForm's embedded resources. Here it serves only the two
			// icons further down, looked up by the names "printPreviewDialog1.Icon" and
			// "$this.Icon", which must match entries in the form's resources.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TaskTrackAnalyst.MainForm));
			// Each Appearance is a separate instance given to exactly one property, so changing
			// one tab's color or image later never changes another's. The numeric suffixes carry
			// no order; appearances are tied to tabs only by the assignments below.
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			// Every tool click on the toolbars manager, whichever dock area holds the tool, goes
			// to the single ultraToolbarsManager1_ToolClick handler.
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// Bold text applies to the tab control as a whole; the selected tab and the header
			// area get their own appearances further down.
			appearance24.FontData.BoldAsString = "True";
			this.mainTabControl.Appearance = appearance24;
			// These calls make the pages children of the tab control. Which tab shows which page
			// is set later through each tab's TabPage, and the on-screen order comes from
			// Tabs.AddRange, not from this Controls order. ultraTabPageControl27 and
			// ultraTabPageControl4 back the hidden Find and Task IM tabs.
			this.mainTabControl.Controls.Add(this.ultraTabSharedControlsPage3);
			this.mainTabControl.Controls.Add(this.ultraTabPageControl2);
			this.mainTabControl.Controls.Add(this.ultraTabPageControl3);
			this.mainTabControl.Controls.Add(this.ultraTabPageControl12);
			this.mainTabControl.Controls.Add(this.ultraTabPageControl7);
			this.mainTabControl.Controls.Add(this.ultraTabPageControl4);
			this.mainTabControl.Controls.Add(this.ultraTabPageControl27);
			// Docked Fill inside panel36, whose DockPadding is 3, the tab control lands at (3, 3).
			// Its size is 632 − 6 by 657 − 6, that is 626 by 651, matching the Location and Size
			// written here.
			this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			// The integer Image values on the tab appearances below are indices into this
			// imageList1.
			this.mainTabControl.ImageList = this.imageList1;
			this.mainTabControl.Location = new System.Drawing.Point(3, 3);
			this.mainTabControl.MinTabWidth = 116;
			this.mainTabControl.Name = "mainTabControl";
			appearance25.BackColor = System.Drawing.Color.White;
			appearance25.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.mainTabControl.SelectedTabAppearance = appearance25;
			// Controls placed on ultraTabSharedControlsPage3 appear on every tab instead of on a
			// single page.
			this.mainTabControl.SharedControlsPage = this.ultraTabSharedControlsPage3;
			this.mainTabControl.Size = new System.Drawing.Size(626, 651);
			this.mainTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2000;
			appearance26.FontData.SizeInPoints = 11F;
			this.mainTabControl.TabHeaderAreaAppearance = appearance26;
			this.mainTabControl.TabIndex = 73;
			// Tabs are stacked along the left edge (LeftTop) in fixed rows, each tab using the
			// FixedWidth its UltraTab sets.
			this.mainTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowFixed;
			this.mainTabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
			// Each visible tab has its own text color while active: Tasks red, Contacts blue,
			// Resources FromArgb(0, 192, 0), Filters FromArgb(255, 128, 0), and Find FromArgb(192,
			// 0, 192). The Filters color is the same one used for the selected tab above. Task IM
			// sets no active color.
			appearance32.ForeColor = System.Drawing.Color.Red;
			ultraTab1.ActiveAppearance = appearance32;
			appearance33.Image = 16;
			ultraTab1.Appearance = appearance33;
			ultraTab1.FixedWidth = 90;
			// Key lets a tab be fetched from mainTabControl.Tabs by string rather than by
			// position. Text is only the caption, so changing the caption leaves the key
			// untouched.
			ultraTab1.Key = "Tasks";
			ultraTab1.TabPage = this.ultraTabPageControl2;
			ultraTab1.Text = "Tasks";
			appearance28.ForeColor = System.Drawing.Color.Blue;
			ultraTab2.ActiveAppearance = appearance28;
			appearance29.Image = 17;
			ultraTab2.Appearance = appearance29;
			ultraTab2.FixedWidth = 105;
			ultraTab2.Key = "Contacts";
			ultraTab2.TabPage = this.ultraTabPageControl3;
			ultraTab2.Text = "Contacts";
			appearance27.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			ultraTab3.ActiveAppearance = appearance27;
			appearance31.Image = 18;
			ultraTab3.Appearance = appearance31;
			ultraTab3.FixedWidth = 120;
			ultraTab3.Key = "Resources";
			ultraTab3.TabPage = this.ultraTabPageControl7;
			ultraTab3.Text = "Resources";
			appearance30.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			ultraTab4.ActiveAppearance = appearance30;
			// Filters uses image index 81, far past the 16, 17 and 18 of the other tabs, so
			// imageList1 must hold at least 82 images for this tab to show its icon.
			appearance34.Image = 81;
			ultraTab4.Appearance = appearance34;
			ultraTab4.FixedWidth = 90;
			ultraTab4.Key = "Filters";
			ultraTab4.TabPage = this.ultraTabPageControl12;
			ultraTab4.Text = "Filters";
			appearance35.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(192)));
			ultraTab5.ActiveAppearance = appearance35;
			ultraTab5.FixedWidth = 90;
			ultraTab5.Key = "Find";
			ultraTab5.TabPage = this.ultraTabPageControl27;
			ultraTab5.Text = "Find";
			// A hidden tab stays in the Tabs collection, so positional indices still count it.
			// After the AddRange below, Find is index 4 and Task IM is index 5.
			ultraTab5.Visible = false;
			ultraTab6.FixedWidth = 100;
			ultraTab6.Key = "Task IM";
			ultraTab6.TabPage = this.ultraTabPageControl4;
			ultraTab6.Text = "Task IM";
			ultraTab6.Visible = false;
			// AddRange fixes the order on screen: Tasks, Contacts, Resources, Filters, then the
			// hidden Find and Task IM.
			this.mainTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									 ultraTab1,
																									 ultraTab2,
																									 ultraTab3,
																									 ultraTab4,
																									 ultraTab5,
																									 ultraTab6});
			this.mainTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
			// SelectedTabChanging runs before the switch and can cancel it through its event
			// arguments. SelectedTabChanged runs once the new tab is current.
			this.mainTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mainTabControl_SelectedTabChanged);
			this.mainTabControl.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.mainTabControl_SelectedTabChanging);
			// 
			// ultraTabSharedControlsPage3
			// 
			this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
			this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(600, 647);
			// 
			// _MainForm_Toolbars_Dock_Area_Left
			// 
			this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			// Dock area layout: Top is 632 by 31 at (0, 0), so Left and Right start at y = 31 and
			// run 657 pixels down to Bottom at y = 688. Their zero width, or zero height for
			// Bottom, means they take no space in this layout.
			this._MainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._MainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 31);
			this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
			this._MainForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 657);
			// All four areas share ultraToolbarsManager1, so toolbars in any of them belong to one
			// manager and report through the same ToolClick handler.
			this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Right
			// 
			this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._MainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			// The x value of 632 equals the client width, so this zero-width area sits flush
			// against the right edge.
			this._MainForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(632, 31);
			this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
			this._MainForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 657);
			this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Top
			// 
			this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._MainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
			this._MainForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(632, 31);
			this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Bottom
			// 
			this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 688);
			this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
			this._MainForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(632, 0);
			this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraStatusBar1
			// 
			this.ultraStatusBar1.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Standard;
			this.ultraStatusBar1.BorderStylePanel = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			// The status bar starts at y = 688 and is 28 pixels tall, so it ends at 716, exactly
			// the form's ClientSize height set near the end.
			this.ultraStatusBar1.Location = new System.Drawing.Point(0, 688);
			this.ultraStatusBar1.Name = "ultraStatusBar1";
			// The keys "Status", "Details" and "Current Time" let the panels be addressed by name
			// in Panels. "Status" starts out showing "Ready". Automatic panels size to their
			// content, while "Details" can be resized and starts at 270 pixels.
			ultraStatusPanel1.Key = "Status";
			ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			ultraStatusPanel1.Text = "Ready";
			ultraStatusPanel2.Key = "Details";
			ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Adjustable;
			ultraStatusPanel2.Width = 270;
			ultraStatusPanel3.Key = "Current Time";
			ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			// The AddRange order is the left-to-right order of the panels on the bar.
			this.ultraStatusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
																											 ultraStatusPanel1,
																											 ultraStatusPanel2,
																											 ultraStatusPanel3});
			this.ultraStatusBar1.Size = new System.Drawing.Size(632, 28);
			// With the size grip turned off, the bottom-right corner of the bar has no resize
			// handle.
			this.ultraStatusBar1.SizeGripVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraStatusBar1.SetStatusBarText(this.ultraStatusBar1, "Status");
			this.ultraStatusBar1.TabIndex = 65;
			this.ultraStatusBar1.Text = "ultraStatusBar1";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "tta";
			// A Filter is a series of description|pattern pairs. Here there are two: .tta files,
			// listed first and therefore selected by default, and all files.
			this.openFileDialog1.Filter = "Task Track Analyst files|*.tta|All files|*.*";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "tta";
			// The save dialog uses the same extension and filter as the open dialog, so files
			// saved here show up by default when opening.
			this.saveFileDialog1.Filter = "Task Track Analyst files|*.tta|All files|*.*";
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 3000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// panel36
			// 
			this.panel36.Controls.Add(this.mainTabControl);
			this.panel36.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel36.DockPadding.All = 3;
			this.panel36.Location = new System.Drawing.Point(0, 31);
			this.panel36.Name = "panel36";
			this.panel36.Size = new System.Drawing.Size(632, 657);
			this.panel36.TabIndex = 78;
			// 
			// ultraTabSharedControlsPage12
			// 
			this.ultraTabSharedControlsPage12.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage12.Name = "ultraTabSharedControlsPage12";
			this.ultraTabSharedControlsPage12.Size = new System.Drawing.Size(398, 219);
			// 
			// resourceUsageDayView
			// 
			this.resourceUsageDayView.AutoAppointmentDialog = false;
			this.resourceUsageDayView.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			// The current-time indicator draws a marker at the present time of day across the
			// view.
			this.resourceUsageDayView.CurrentTimeIndicatorVisible = Infragistics.Win.DefaultableBoolean.True;
			this.resourceUsageDayView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resourceUsageDayView.Location = new System.Drawing.Point(0, 0);
			this.resourceUsageDayView.Name = "resourceUsageDayView";
			this.resourceUsageDayView.Size = new System.Drawing.Size(398, 219);
			this.resourceUsageDayView.TabIndex = 0;
			// Sixty-minute slots give one row per hour, so a full day shows 24 rows.
			this.resourceUsageDayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.SixtyMinutes;
			// 
			// ultraTabPageControl32
			// 
			this.ultraTabPageControl32.Location = new System.Drawing.Point(1, 1);
			this.ultraTabPageControl32.Name = "ultraTabPageControl32";
			this.ultraTabPageControl32.Size = new System.Drawing.Size(398, 219);
			// 
			// resourceUsageWeekView
			// 
			this.resourceUsageWeekView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resourceUsageWeekView.Location = new System.Drawing.Point(0, 0);
			this.resourceUsageWeekView.Name = "resourceUsageWeekView";
			this.resourceUsageWeekView.Size = new System.Drawing.Size(446, 309);
			this.resourceUsageWeekView.TabIndex = 0;
			// 
			// ultraTabPageControl33
			// 
			this.ultraTabPageControl33.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl33.Name = "ultraTabPageControl33";
			this.ultraTabPageControl33.Size = new System.Drawing.Size(446, 309);
			// 
			// resourceUsageMonthView
			// 
			this.resourceUsageMonthView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resourceUsageMonthView.Location = new System.Drawing.Point(0, 0);
			this.resourceUsageMonthView.Name = "resourceUsageMonthView";
			this.resourceUsageMonthView.Size = new System.Drawing.Size(446, 309);
			this.resourceUsageMonthView.TabIndex = 0;
			// 
			// ultraTabPageControl34
			// 
			this.ultraTabPageControl34.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl34.Name = "ultraTabPageControl34";
			this.ultraTabPageControl34.Size = new System.Drawing.Size(446, 309);
			// 
			// ultraTabPageControl100
			// 
			this.ultraTabPageControl100.Location = new System.Drawing.Point(1, 1);
			this.ultraTabPageControl100.Name = "ultraTabPageControl100";
			this.ultraTabPageControl100.Size = new System.Drawing.Size(398, 219);
			// 
			// ultraTabPageControl101
			// 
			this.ultraTabPageControl101.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl101.Name = "ultraTabPageControl101";
			this.ultraTabPageControl101.Size = new System.Drawing.Size(398, 219);
			// 
			// ultraTabPageControl102
			// 
			this.ultraTabPageControl102.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl102.Name = "ultraTabPageControl102";
			this.ultraTabPageControl102.Size = new System.Drawing.Size(398, 219);
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			// The preview window's icon comes from the form's resources under
			// "printPreviewDialog1.Icon".
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Location = new System.Drawing.Point(316, 276);
			// MinimumSize keeps the preview from being shrunk below 375 by 250, a bit under its
			// initial 400 by 300 client area.
			this.printPreviewDialog1.MinimumSize = new System.Drawing.Size(375, 250);
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.TransparencyKey = System.Drawing.Color.Empty;
			this.printPreviewDialog1.UseAntiAlias = true;
			// The dialog starts hidden and appears only when it is shown explicitly.
			this.printPreviewDialog1.Visible = false;
			// 
			// ultraSchedulePrintDocument1
			// 
			appearance36.FontData.SizeInPoints = 7F;
			this.ultraSchedulePrintDocument1.Appearance = appearance36;
			// The print document reads appointments from workItemCalendarInfo and takes its colors
			// and styling from ultraCalendarLook1. What it prints therefore follows whatever those
			// two components hold when printing starts.
			this.ultraSchedulePrintDocument1.CalendarInfo = this.workItemCalendarInfo;
			this.ultraSchedulePrintDocument1.CalendarLook = this.ultraCalendarLook1;
			// With CompressWeekends set to False, Saturday and Sunday get full-size cells instead
			// of sharing one.
			this.ultraSchedulePrintDocument1.CompressWeekends = Infragistics.Win.DefaultableBoolean.False;
			appearance37.FontData.SizeInPoints = 16F;
			this.ultraSchedulePrintDocument1.DateHeaderAreaAppearance = appearance37;
			this.ultraSchedulePrintDocument1.DocumentName = "calendar";
			// The string "1.00:00:00" parses as one day and zero hours. Printed days therefore run
			// through to 24:00 rather than stopping earlier in the day.
			this.ultraSchedulePrintDocument1.EndTime = System.TimeSpan.Parse("1.00:00:00");
			appearance38.FontData.SizeInPoints = 9F;
			this.ultraSchedulePrintDocument1.Header.Appearance = appearance38;
			this.ultraSchedulePrintDocument1.Header.Padding.Bottom = 4;
			this.ultraSchedulePrintDocument1.IncludeDateHeaderArea = false;
			this.ultraSchedulePrintDocument1.MonthlyLayoutStyle = Infragistics.Win.UltraWinSchedule.MonthlyLayoutStyle.Double;
			// 
			// ultraPrintPreviewDialog1
			// 
			this.ultraPrintPreviewDialog1.Document = this.ultraPrintDocument1;
			this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
			// 
			// ultraPrintDocument1
			// 
			this.ultraPrintDocument1.Footer.TextLeft = "[Date Printed] - [Time Printed]";
			this.ultraPrintDocument1.Footer.TextRight = "Page [Page #]";
			this.ultraPrintDocument1.Header.TextRight = "";
			// Each printed page gets 10 pixels of padding above and below its body.
			this.ultraPrintDocument1.PageBody.Padding.Bottom = 10;
			this.ultraPrintDocument1.PageBody.Padding.Top = 10;
			// 
			// ultraPrintDocument2
			// 
			this.ultraPrintDocument2.Footer.TextLeft = "[Date Printed] - [Time Printed]";
			this.ultraPrintDocument2.Footer.TextRight = "Page [Page #]";
			this.ultraPrintDocument2.Header.Padding.Bottom = 10;
			this.ultraPrintDocument2.PageBody.Padding.Bottom = 10;
			this.ultraPrintDocument2.PageBody.Padding.Top = 10;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			// Client height 716 = 31 for the top area + 657 for panel36 + 28 for the status bar.
			// The width of 632 is shared by the top and bottom areas, panel36 and the status bar.
			this.ClientSize = new System.Drawing.Size(632, 716);
			// panel36 is added first, so it is first in Controls. WinForms docks later entries
			// first, so this Fill panel is laid out last and takes whatever the edge areas and the
			// status bar leave.
			this.Controls.Add(this.panel36);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.ultraStatusBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			// Menu attaches mainMenu1 as the form's menu bar, which is separate from the toolbar
			// dock areas.
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Task Track Analyst";
			// MainForm_Load runs before the form is first displayed; MainForm_Closed runs after
			// the form has closed.
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closed += new System.EventHandler(this.MainForm_Closed);
			// ResumeLayout(false) lifts each control's suspended layout without laying out right
			// away, so nothing is laid out repeatedly while the rest are still resuming. Each
			// ISupportInitialize cast calls EndInit, so that component applies the properties set
			// during initialization all at once.
			this.ultraTabPageControl75.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).EndInit();
			this.ultraTabPageControl76.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.workItemWeekView)).EndInit();
			this.ultraTabPageControl78.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.workItemMonthView)).EndInit();
			this.ultraTabPageControl9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.todoTree1)).EndInit();
			this.ultraTabPageControl69.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.workTree1)).EndInit();
			this.ultraTabPageControl185.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.workTree2)).EndInit();
			this.ultraTabPageControl55.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraDayView2)).EndInit();
			this.ultraTabPageControl56.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactsWeekView)).EndInit();
			this.ultraTabPageControl57.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactsMonthView)).EndInit();
			this.ultraTabPageControl59.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.todoTree2)).EndInit();
			this.ultraTabPageControl35.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactsTaskLogTree)).EndInit();
			this.ultraTabPageControl43.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactsDayLogTree)).EndInit();
			this.ultraTabPageControl70.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraDayView3)).EndInit();
			this.ultraTabPageControl71.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourcesWeekView)).EndInit();
			this.ultraTabPageControl72.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourcesMonthView)).EndInit();
			this.ultraTabPageControl95.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.todoTree3)).EndInit();
			this.ultraTabPageControl74.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourcesTaskLogTree)).EndInit();
			this.ultraTabPageControl87.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourcesDayLogTree)).EndInit();
			this.ultraTabPageControl16.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scheduleTabControl)).EndInit();
			// A tab control gets EndInit before its ResumeLayout, so it finishes initializing
			// before layout resumes on it.
			this.scheduleTabControl.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scheduleMonthSelect)).EndInit();
			this.ultraTabPageControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.todoTabControl)).EndInit();
			this.todoTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage4.ResumeLayout(false);
			this.panel42.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.todoMonthSelect)).EndInit();
			this.ultraTabPageControl49.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.diaryTextEditor)).EndInit();
			this.panel37.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.diaryMonthSelect)).EndInit();
			this.ultraTabPageControl11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.overviewWorkListTabControl)).EndInit();
			this.overviewWorkListTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage22.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tasklogMonthSelect)).EndInit();
			this.ultraTabPageControl48.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.overviewWorkListByDateTabControl)).EndInit();
			this.overviewWorkListByDateTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage32.ResumeLayout(false);
			this.panel15.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.daylogMonthSelect)).EndInit();
			this.ultraTabPageControl8.ResumeLayout(false);
			this.taskDetailsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.completeDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resourcesEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contactsEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.priorityLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.assignToLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.categoryLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.summaryEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notesEditor)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.taskTree1)).EndInit();
			this.ultraTabPageControl39.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl3)).EndInit();
			this.ultraTabControl3.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactScheduleMonthSelect)).EndInit();
			this.ultraTabPageControl58.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.todoTabControl2)).EndInit();
			this.todoTabControl2.ResumeLayout(false);
			this.ultraTabSharedControlsPage14.ResumeLayout(false);
			this.panel23.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactTodoMonthSelect)).EndInit();
			this.ultraTabPageControl63.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.diaryTextEditor2)).EndInit();
			this.panel25.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactDiaryMonthSelect)).EndInit();
			this.ultraTabPageControl24.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactsTaskLogTabControl)).EndInit();
			this.contactsTaskLogTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage7.ResumeLayout(false);
			this.panel26.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactTaskLogMonthSelect)).EndInit();
			this.ultraTabPageControl25.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactsDayLogTabControl)).EndInit();
			this.contactsDayLogTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage10.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactDayLogMonthSelect)).EndInit();
			this.ultraTabPageControl38.ResumeLayout(false);
			this.contactDetailsPanel.ResumeLayout(false);
			this.ultraTabPageControl10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.allContactsTree)).EndInit();
			this.ultraTabPageControl68.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl5)).EndInit();
			this.ultraTabControl5.ResumeLayout(false);
			this.panel35.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourceScheduleMonthSelect)).EndInit();
			this.ultraTabPageControl94.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.todoTabControl3)).EndInit();
			this.todoTabControl3.ResumeLayout(false);
			this.ultraTabSharedControlsPage20.ResumeLayout(false);
			this.panel41.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourceTodoMonthSelect)).EndInit();
			this.ultraTabPageControl93.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.diaryTextEditor3)).EndInit();
			this.panel40.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourceDiaryMonthSelect)).EndInit();
			this.ultraTabPageControl73.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourcesTaskLogTabControl)).EndInit();
			this.resourcesTaskLogTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage18.ResumeLayout(false);
			this.panel38.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourceTaskLogMonthSelect)).EndInit();
			this.ultraTabPageControl86.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourcesDayLogTabControl)).EndInit();
			this.resourcesDayLogTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage19.ResumeLayout(false);
			this.panel39.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourceDayLogMonthSelect)).EndInit();
			this.ultraTabPageControl22.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourceTree1)).EndInit();
			this.ultraTabPageControl20.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.filtersTree1)).EndInit();
			this.ultraTabPageControl13.ResumeLayout(false);
			this.categoryDetailsPanel.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.categoryTree1)).EndInit();
			this.ultraTabPageControl14.ResumeLayout(false);
			this.priorityDetailsPanel.ResumeLayout(false);
			this.priorityImagePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.priorityTree1)).EndInit();
			this.ultraTabPageControl23.ResumeLayout(false);
			this.statusDetailsPanel.ResumeLayout(false);
			this.statusImagePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusTree1)).EndInit();
			this.ultraTabPageControl15.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceTree2)).EndInit();
			this.ultraTabPageControl19.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contactsTree2)).EndInit();
			this.ultraTabPageControl61.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filtersTree2)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel45.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.overviewWorkTabControl)).EndInit();
			this.overviewWorkTabControl.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.overviewTaskTabControl)).EndInit();
			this.overviewTaskTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.allContactDetailsTabControl)).EndInit();
			this.allContactDetailsTabControl.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contactsTabControl)).EndInit();
			this.contactsTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage9.ResumeLayout(false);
			this.ultraTabPageControl7.ResumeLayout(false);
			this.panel27.ResumeLayout(false);
			this.panel28.ResumeLayout(false);
			this.panel29.ResumeLayout(false);
			this.panel30.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourceDetailsTabControl)).EndInit();
			this.resourceDetailsTabControl.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel24.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourcesTabControl)).EndInit();
			this.resourcesTabControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage11.ResumeLayout(false);
			this.ultraTabPageControl12.ResumeLayout(false);
			this.panel17.ResumeLayout(false);
			this.panel19.ResumeLayout(false);
			this.panel20.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.filterTabControl)).EndInit();
			this.filterTabControl.ResumeLayout(false);
			this.panel18.ResumeLayout(false);
			this.panel22.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.categoryTabControl)).EndInit();
			this.categoryTabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mainTimer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
			this.mainTabControl.ResumeLayout(false);
			this.panel36.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resourceUsageDayView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceUsageWeekView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceUsageMonthView)).EndInit();
			// The form resumes layout last, after every child. Because the argument is false, the
			// first full layout happens the next time the form lays out, such as when it is shown.
			this.ResumeLayout(false);

		}
	}
}
