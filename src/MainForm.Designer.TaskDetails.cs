/*
 * Builds the task-tracking side panels of the main form: a diary page, three date-driven list
 * pages, a contact schedule page, a contact to-do page, the task details editor and the task tree.
 * The list pages share one layout: a 125-pixel panel docked at the top holds a two-month calendar
 * selector, and a tab control fills the space below it. Every month selector reads the same
 * calendar info object and calendar look, so they share the data and styling those hold. The
 * method only sets properties and wires events, so every control field must already be constructed
 * when it runs; a null field throws NullReferenceException partway through.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TaskTrackAnalyst
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tab lists with a shared tree show that one tree under every tab, so a tab change reuses
        /// it; the task panel starts disabled.
        /// </summary>
        private void InitializeTaskDetails()
        {
            // Infragistics alpha levels run from 0 (clear) to 255 (opaque), so 169 draws the
            // background at about two-thirds opacity.
            this.diaryTextEditor.Appearance.AlphaLevel = ((short)(169));
            // The casts only rebuild the byte values, so the background is red 192, green 255,
            // blue 192, a pale green.
            this.diaryTextEditor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // On right-click the toolbars manager shows its popup tool keyed "Diary" for this
            // editor, so a tool with that key must exist in ultraToolbarsManager1.
            this.ultraToolbarsManager1.SetContextMenuUltra(this.diaryTextEditor, "Diary");
            // Fill docking takes whatever panel37 leaves, so the location and size set next are
            // only starting values that layout replaces: 626 page height minus the 125-pixel
            // calendar strip gives the 501 set below.
            this.diaryTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diaryTextEditor.Location = new System.Drawing.Point(0, 125);
            this.diaryTextEditor.Multiline = true;
            this.diaryTextEditor.Name = "diaryTextEditor";
            this.diaryTextEditor.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.diaryTextEditor.Size = new System.Drawing.Size(334, 501);
            this.diaryTextEditor.TabIndex = 7;
            // Leave fires when focus moves to another control, so diary text is handed to
            // diaryTextEditor_Leave only then, not on each keystroke.
            this.diaryTextEditor.Leave += new System.EventHandler(this.diaryTextEditor_Leave);
            // MouseEnterAutoSelect is attached to text editors, month selectors and the task tree
            // in this method, so it must accept a sender of any of those types.
            this.diaryTextEditor.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.diaryMonthSelect);
            // Top docking pins the month selector strip to the upper 125 pixels; the diary editor
            // fills the area underneath it.
            this.panel37.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel37.Location = new System.Drawing.Point(0, 0);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(334, 125);
            this.panel37.TabIndex = 6;
            // 
            // diaryMonthSelect
            // 
            this.diaryMonthSelect.AllowDrop = true;
            this.diaryMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            // All month selectors in this method point at the same workItemCalendarInfo, so data
            // held in that object shows the same in each of them.
            this.diaryMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.diaryMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.diaryMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.diaryMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diaryMonthSelect.FlatMode = true;
            this.diaryMonthSelect.Location = new System.Drawing.Point(0, 0);
            // A 1 by 1 minimum day size lets day cells shrink as far as needed, so both months
            // still fit when the strip is only 125 pixels high.
            this.diaryMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            // Two months across and one row deep: the selector shows two consecutive months side
            // by side.
            this.diaryMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.diaryMonthSelect.Name = "diaryMonthSelect";
            // This 284 by 124 size is only a starting value; Fill docking stretches the selector
            // to the full 334 by 125 panel at layout time.
            this.diaryMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.diaryMonthSelect.TabIndex = 53;
			// Each month selector gets its own MouseDown handler here, so a click on the diary
			// calendar is handled apart from clicks on the task log or day log calendars.
			this.diaryMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.diaryMonthSelect_MouseDown);
			this.diaryMonthSelect.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.overviewWorkListTabControl);
            // The panel is added after the tab control on purpose: WinForms docks controls from
            // the back of the z-order forward, so the later-added Top panel takes its 125 pixels
            // first and the Fill tab control gets only the rest. Swapping the two Add calls would
            // let the tab control claim the area under the panel.
            this.ultraTabPageControl11.Controls.Add(this.panel6);
			// The page is parked far off-screen at -10000, -10000; its owning tab control moves it
			// into view when its tab is selected.
			this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(334, 626);
            // 
            // overviewWorkListTabControl
            // 
            this.overviewWorkListTabControl.Controls.Add(this.ultraTabSharedControlsPage22);
            this.overviewWorkListTabControl.Controls.Add(this.ultraTabPageControl69);
            this.overviewWorkListTabControl.Controls.Add(this.ultraTabPageControl79);
            this.overviewWorkListTabControl.Controls.Add(this.ultraTabPageControl81);
            // The page for the "All" tab is added to Controls before the Future and Past pages,
            // yet "All" is the last tab: tab order comes from the Tabs array further down, not
            // from the order pages join Controls.
            this.overviewWorkListTabControl.Controls.Add(this.ultraTabPageControl116);
            this.overviewWorkListTabControl.Controls.Add(this.ultraTabPageControl158);
            this.overviewWorkListTabControl.Controls.Add(this.ultraTabPageControl161);
            this.overviewWorkListTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overviewWorkListTabControl.Location = new System.Drawing.Point(0, 125);
            this.overviewWorkListTabControl.Name = "overviewWorkListTabControl";
            this.overviewWorkListTabControl.SelectedTabAppearance.BackColor = System.Drawing.Color.White;
            this.overviewWorkListTabControl.SelectedTabAppearance.FontData.BoldAsString = "True";
            this.overviewWorkListTabControl.SelectedTabAppearance.ForeColor = System.Drawing.Color.Red;
            // Sharing workTree1 keeps one tree instance under all six tabs instead of one tree per
            // page, so any tab-specific content has to be reloaded into that tree when the
            // selection changes.
            this.overviewWorkListTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.workTree1});
            // The shared controls page is the parent workTree1 is placed on; it must be the same
            // page that was added to Controls above and that holds workTree1 below.
            this.overviewWorkListTabControl.SharedControlsPage = this.ultraTabSharedControlsPage22;
            // 501 is the page height 626 minus the 125-pixel month strip, matching what Fill
            // docking produces beneath panel6.
            this.overviewWorkListTabControl.Size = new System.Drawing.Size(334, 501);
            this.overviewWorkListTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExcelSelected;
            this.overviewWorkListTabControl.TabIndex = 7;
            // Multi-row layout wraps tabs onto more rows instead of scrolling or squeezing them;
            // with six tabs and six per row they all fit on one row.
            this.overviewWorkListTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowNoScrollOrCompress;
            // Each tab carries a Key equal to its caption, so tabs can be found by key such as
            // "Week" rather than by position; the key strings must match wherever they are looked
            // up.
            this.overviewWorkListTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Day", TabPage = ultraTabPageControl69, Text = "Day" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Week", TabPage = ultraTabPageControl79, Text = "Week" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Month", TabPage = ultraTabPageControl81, Text = "Month" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Future", TabPage = ultraTabPageControl158, Text = "Future" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Past", TabPage = ultraTabPageControl161, Text = "Past" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "All", TabPage = ultraTabPageControl116, Text = "All" }});
            this.overviewWorkListTabControl.TabsPerRow = 6;
            this.overviewWorkListTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
            // Because the tree is shared, SelectedTabChanged is the point at which workTree1 can
            // be refilled for the newly chosen range.
            this.overviewWorkListTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.overviewWorkListTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage22
            // 
            this.ultraTabSharedControlsPage22.Controls.Add(this.workTree1);
            // The shared controls page is also parked off-screen; the tab control positions it
            // under whichever tab is active.
            this.ultraTabSharedControlsPage22.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage22.Name = "ultraTabSharedControlsPage22";
            // It is 2 pixels narrower and 21 pixels shorter than the tab control's 334 by 501, the
            // space inside its frame and tab row.
            this.ultraTabSharedControlsPage22.Size = new System.Drawing.Size(332, 480);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tasklogMonthSelect);
            // Same top-strip pattern as panel37: 125 pixels high, holding only the month selector,
            // and added after the tab control so docking order gives it the top.
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(334, 125);
            this.panel6.TabIndex = 6;
            // 
            // tasklogMonthSelect
            // 
            this.tasklogMonthSelect.AllowDrop = true;
            this.tasklogMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            // Sharing workItemCalendarInfo with the diary selector means both calendars draw from
            // the same calendar data object.
            this.tasklogMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.tasklogMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.tasklogMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.tasklogMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tasklogMonthSelect.FlatMode = true;
            this.tasklogMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.tasklogMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            this.tasklogMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.tasklogMonthSelect.Name = "tasklogMonthSelect";
            this.tasklogMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.tasklogMonthSelect.TabIndex = 53;
			// The task log selector has its own MouseDown handler, while its MouseEnter goes to
			// the same shared handler as the other controls.
			this.tasklogMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tasklogMonthSelect_MouseDown);
			this.tasklogMonthSelect.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl48
            // 
            this.ultraTabPageControl48.Controls.Add(this.overviewWorkListByDateTabControl);
            // As on the other list pages, panel15 is added after the Fill tab control so it is
            // docked first at the top.
            this.ultraTabPageControl48.Controls.Add(this.panel15);
			this.ultraTabPageControl48.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl48.Name = "ultraTabPageControl48";
            this.ultraTabPageControl48.Size = new System.Drawing.Size(334, 626);
            // 
            // overviewWorkListByDateTabControl
            // 
            this.overviewWorkListByDateTabControl.Controls.Add(this.ultraTabSharedControlsPage32);
            this.overviewWorkListByDateTabControl.Controls.Add(this.ultraTabPageControl185);
            this.overviewWorkListByDateTabControl.Controls.Add(this.ultraTabPageControl187);
            this.overviewWorkListByDateTabControl.Controls.Add(this.ultraTabPageControl189);
            this.overviewWorkListByDateTabControl.Controls.Add(this.ultraTabPageControl193);
            this.overviewWorkListByDateTabControl.Controls.Add(this.ultraTabPageControl195);
            this.overviewWorkListByDateTabControl.Controls.Add(this.ultraTabPageControl196);
            this.overviewWorkListByDateTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overviewWorkListByDateTabControl.Location = new System.Drawing.Point(0, 125);
            this.overviewWorkListByDateTabControl.Name = "overviewWorkListByDateTabControl";
            this.overviewWorkListByDateTabControl.SelectedTabAppearance.BackColor = System.Drawing.Color.White;
            this.overviewWorkListByDateTabControl.SelectedTabAppearance.FontData.BoldAsString = "True";
            this.overviewWorkListByDateTabControl.SelectedTabAppearance.ForeColor = System.Drawing.Color.Red;
            // A separate tree, workTree2, is shared across this control's tabs, so this list keeps
            // its own nodes independent of workTree1.
            this.overviewWorkListByDateTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.workTree2});
            this.overviewWorkListByDateTabControl.SharedControlsPage = this.ultraTabSharedControlsPage32;
            this.overviewWorkListByDateTabControl.Size = new System.Drawing.Size(334, 501);
            this.overviewWorkListByDateTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExcelSelected;
            this.overviewWorkListByDateTabControl.TabIndex = 7;
            this.overviewWorkListByDateTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowNoScrollOrCompress;
            // Keys and captions repeat the overview list exactly, including "All" being last
            // though its page was added earlier, so code keyed on these names can treat both tab
            // controls alike.
            this.overviewWorkListByDateTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Day", TabPage = ultraTabPageControl185, Text = "Day" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Week", TabPage = ultraTabPageControl187, Text = "Week" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Month", TabPage = ultraTabPageControl189, Text = "Month" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Future", TabPage = ultraTabPageControl195, Text = "Future" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Past", TabPage = ultraTabPageControl196, Text = "Past" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "All", TabPage = ultraTabPageControl193, Text = "All" }});
            this.overviewWorkListByDateTabControl.TabsPerRow = 6;
            this.overviewWorkListByDateTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
            // This tab control has its own SelectedTabChanged handler, so switching tabs here
            // leaves the overview list untouched.
            this.overviewWorkListByDateTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.overviewWorkListByDateTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage32
            // 
            this.ultraTabSharedControlsPage32.Controls.Add(this.workTree2);
            this.ultraTabSharedControlsPage32.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage32.Name = "ultraTabSharedControlsPage32";
            // Same 332 by 480 inner area as the other shared page, 2 and 21 pixels inside the 334
            // by 501 tab control.
            this.ultraTabSharedControlsPage32.Size = new System.Drawing.Size(332, 480);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.daylogMonthSelect);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(334, 125);
            this.panel15.TabIndex = 6;
            // 
            // daylogMonthSelect
            // 
            this.daylogMonthSelect.AllowDrop = true;
            this.daylogMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            this.daylogMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.daylogMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.daylogMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.daylogMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daylogMonthSelect.FlatMode = true;
            this.daylogMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.daylogMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            this.daylogMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.daylogMonthSelect.Name = "daylogMonthSelect";
            this.daylogMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.daylogMonthSelect.TabIndex = 55;
			// The day log selector is the third calendar with a dedicated MouseDown handler; all
			// three read the one shared calendar info.
			this.daylogMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.daylogMonthSelect_MouseDown);
			this.daylogMonthSelect.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.taskDetailsPanel);
			// The task details page has no tab strip of its own; the details panel fills the whole
			// 334 by 626 page.
			this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(334, 626);
            // 
            // taskDetailsPanel
            // 
            this.taskDetailsPanel.Controls.Add(this.completeDate);
            this.taskDetailsPanel.Controls.Add(this.completeDateLabel);
			this.taskDetailsPanel.Controls.Add(this.label28);
            this.taskDetailsPanel.Controls.Add(this.removeResourceButton);
            this.taskDetailsPanel.Controls.Add(this.addResourceButton);
            this.taskDetailsPanel.Controls.Add(this.resourcesEditor);
            this.taskDetailsPanel.Controls.Add(this.recursiveTaskUpdateCheckbox);
            this.taskDetailsPanel.Controls.Add(this.label27);
            this.taskDetailsPanel.Controls.Add(this.addContactButton);
            this.taskDetailsPanel.Controls.Add(this.label2);
            this.taskDetailsPanel.Controls.Add(this.contactsEditor);
            this.taskDetailsPanel.Controls.Add(this.removeContactButton);
            this.taskDetailsPanel.Controls.Add(this.dueDateTimePicker);
            this.taskDetailsPanel.Controls.Add(this.hasDueDateCheckbox);
            this.taskDetailsPanel.Controls.Add(this.statusLabel);
            this.taskDetailsPanel.Controls.Add(this.priorityLabel);
            this.taskDetailsPanel.Controls.Add(this.assignToLabel);
            this.taskDetailsPanel.Controls.Add(this.categoryLabel);
            this.taskDetailsPanel.Controls.Add(this.summaryEditor);
            this.taskDetailsPanel.Controls.Add(this.statusButton);
            this.taskDetailsPanel.Controls.Add(this.notesEditor);
            this.taskDetailsPanel.Controls.Add(this.priorityButton);
            this.taskDetailsPanel.Controls.Add(this.assignToButton);
            this.taskDetailsPanel.Controls.Add(this.categoryButton);
            this.taskDetailsPanel.Controls.Add(this.TaskSummaryLabel);
            this.taskDetailsPanel.Controls.Add(this.cancelButton);
            this.taskDetailsPanel.Controls.Add(this.acceptButton);
            this.taskDetailsPanel.Controls.Add(this.taskDetailsReadonlyCheckbox);
            // Fill docking makes the details panel match the page; child anchors below are
            // measured against this 334 by 626 area.
            this.taskDetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // A disabled parent disables every child control whatever the child's own Enabled
            // value, so none of the fields or buttons below respond until this panel is enabled in
            // code.
            this.taskDetailsPanel.Enabled = false;
            this.taskDetailsPanel.Location = new System.Drawing.Point(0, 0);
            this.taskDetailsPanel.Name = "taskDetailsPanel";
            this.taskDetailsPanel.Size = new System.Drawing.Size(334, 626);
            this.taskDetailsPanel.TabIndex = 47;
            // 
            // completeDate
            // 
            this.completeDate.AlwaysInEditMode = true;
			// Anchoring left and right stretches the field with the panel: 100 plus 221 ends at
			// 321, leaving a 13-pixel right margin that stays fixed as the panel widens.
			this.completeDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.completeDate.Location = new System.Drawing.Point(100, 100);
            this.completeDate.Multiline = true;
            this.completeDate.Name = "completeDate";
            // Read-only with AlwaysInEditMode: the editor stays in edit mode so its text can be
            // selected, but the user cannot type into it.
            this.completeDate.ReadOnly = true;
            this.completeDate.Size = new System.Drawing.Size(221, 25);
            this.completeDate.TabIndex = 89;
            // 
            // completeDateLabel
            // 
            this.completeDateLabel.Location = new System.Drawing.Point(10, 100);
            this.completeDateLabel.Name = "completeDateLabel";
            this.completeDateLabel.Size = new System.Drawing.Size(80, 20);
            this.completeDateLabel.TabIndex = 88;
            this.completeDateLabel.Text = "Complete on";
            this.completeDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 305);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 15);
            this.label28.TabIndex = 86;
            this.label28.Text = "*Resources";
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // removeResourceButton
            // 
            this.removeResourceButton.Location = new System.Drawing.Point(50, 320);
            this.removeResourceButton.Name = "removeResourceButton";
            this.removeResourceButton.Size = new System.Drawing.Size(40, 25);
            this.removeResourceButton.TabIndex = 85;
            this.removeResourceButton.Text = "Sub";
            // Resources change through these two click handlers rather than by typing, since
            // resourcesEditor below is read-only.
            this.removeResourceButton.Click += new System.EventHandler(this.removeResourceButton_Click);
            // 
            // addResourceButton
            // 
            this.addResourceButton.Location = new System.Drawing.Point(10, 320);
            this.addResourceButton.Name = "addResourceButton";
            this.addResourceButton.Size = new System.Drawing.Size(40, 25);
            this.addResourceButton.TabIndex = 84;
            this.addResourceButton.Text = "Add";
            this.addResourceButton.Click += new System.EventHandler(this.addResourceButton_Click);
            // 
            // resourcesEditor
            // 
            this.resourcesEditor.AcceptsReturn = true;
            // AcceptsReturn and Multiline allow one entry per line, while ReadOnly set below keeps
            // the text from being typed into.
            this.resourcesEditor.AlwaysInEditMode = true;
            this.resourcesEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.resourcesEditor.Location = new System.Drawing.Point(100, 305);
            this.resourcesEditor.Multiline = true;
            this.resourcesEditor.Name = "resourcesEditor";
            this.resourcesEditor.ReadOnly = true;
            // At 40 pixels high only a few lines fit, so the vertical scrollbar is what makes
            // longer lists readable.
            this.resourcesEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.resourcesEditor.Size = new System.Drawing.Size(221, 40);
            this.resourcesEditor.TabIndex = 83;
            // 
            // recursiveTaskUpdateCheckbox
            // 
            this.recursiveTaskUpdateCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // Checked and CheckState both say checked, so the checkbox starts ticked; setting only
            // one of them would give the same state.
            this.recursiveTaskUpdateCheckbox.Checked = true;
            this.recursiveTaskUpdateCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.recursiveTaskUpdateCheckbox.Location = new System.Drawing.Point(185, 596);
            this.recursiveTaskUpdateCheckbox.Name = "recursiveTaskUpdateCheckbox";
            this.recursiveTaskUpdateCheckbox.Size = new System.Drawing.Size(135, 20);
            this.recursiveTaskUpdateCheckbox.TabIndex = 81;
            this.recursiveTaskUpdateCheckbox.Text = "*Apply to all sub-tasks";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 255);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(70, 15);
            this.label27.TabIndex = 77;
            this.label27.Text = "*Contacts";
            this.label27.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // addContactButton
            // 
            this.addContactButton.Location = new System.Drawing.Point(10, 270);
            this.addContactButton.Name = "addContactButton";
            this.addContactButton.Size = new System.Drawing.Size(40, 25);
            this.addContactButton.TabIndex = 76;
            this.addContactButton.Text = "Add";
            this.addContactButton.Click += new System.EventHandler(this.addContactButton_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 355);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 15);
            this.label2.TabIndex = 49;
            this.label2.Text = "Notes";
            // 
            // contactsEditor
            // 
            this.contactsEditor.AcceptsReturn = true;
            this.contactsEditor.AlwaysInEditMode = true;
            this.contactsEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // At y 255 and 40 pixels high the contacts list ends at 295, ten pixels above the
            // resources caption at 305.
            this.contactsEditor.Location = new System.Drawing.Point(100, 255);
            this.contactsEditor.Multiline = true;
            this.contactsEditor.Name = "contactsEditor";
            this.contactsEditor.ReadOnly = true;
            this.contactsEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.contactsEditor.Size = new System.Drawing.Size(221, 40);
            this.contactsEditor.TabIndex = 73;
            // 
            // removeContactButton
            // 
            this.removeContactButton.Location = new System.Drawing.Point(50, 270);
            this.removeContactButton.Name = "removeContactButton";
            this.removeContactButton.Size = new System.Drawing.Size(40, 25);
            this.removeContactButton.TabIndex = 72;
            this.removeContactButton.Text = "Sub";
            this.removeContactButton.Click += new System.EventHandler(this.removeContactButton_Click);
            // 
            // dueDateTimePicker
            // 
            this.dueDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // Checked false and Enabled false mean the picker starts off; the due date checkbox
            // beside it starts unchecked, matching that state.
            this.dueDateTimePicker.Checked = false;
            this.dueDateTimePicker.Enabled = false;
            this.dueDateTimePicker.Location = new System.Drawing.Point(100, 225);
            this.dueDateTimePicker.Name = "dueDateTimePicker";
            this.dueDateTimePicker.Size = new System.Drawing.Size(221, 20);
            this.dueDateTimePicker.TabIndex = 69;
            // ValueChanged fires on every date change, including changes made from code, so the
            // handler runs whenever the value is set.
            this.dueDateTimePicker.ValueChanged += new System.EventHandler(this.dueDateTimePicker_ValueChanged);
            // 
            // hasDueDateCheckbox
            // 
            this.hasDueDateCheckbox.Location = new System.Drawing.Point(15, 225);
            this.hasDueDateCheckbox.Name = "hasDueDateCheckbox";
            this.hasDueDateCheckbox.Size = new System.Drawing.Size(75, 20);
            this.hasDueDateCheckbox.TabIndex = 66;
            this.hasDueDateCheckbox.Text = "*Due Date";
            this.hasDueDateCheckbox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // Toggling the due date checkbox is routed to hasDueDateCheckbox_CheckedChanged, which
            // is how the disabled picker beside it can be turned on.
            this.hasDueDateCheckbox.CheckedChanged += new System.EventHandler(this.hasDueDateCheckbox_CheckedChanged);
            // 
            // statusLabel
            // 
            this.statusLabel.AlwaysInEditMode = true;
            // Status, priority, category and assign-to fields are read-only editors paired with
            // buttons on their left, so their values change through the buttons' click handlers.
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.Location = new System.Drawing.Point(100, 70);
            this.statusLabel.Multiline = true;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.ReadOnly = true;
            this.statusLabel.Size = new System.Drawing.Size(221, 25);
            this.statusLabel.TabIndex = 65;
            // 
            // priorityLabel
            // 
            this.priorityLabel.AlwaysInEditMode = true;
            this.priorityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // Vertical order in the panel is status at 70, complete date at 100, priority at 130,
            // category at 160 and assign-to at 190, each row 30 pixels apart.
            this.priorityLabel.Location = new System.Drawing.Point(100, 130);
            this.priorityLabel.Multiline = true;
            this.priorityLabel.Name = "priorityLabel";
            this.priorityLabel.ReadOnly = true;
            this.priorityLabel.Size = new System.Drawing.Size(221, 25);
            this.priorityLabel.TabIndex = 64;
            // 
            // assignToLabel
            // 
            this.assignToLabel.AlwaysInEditMode = true;
            this.assignToLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // Assign-to sits below category on screen even though it is declared before it; only
            // Location decides placement.
            this.assignToLabel.Location = new System.Drawing.Point(100, 190);
            this.assignToLabel.Multiline = true;
            this.assignToLabel.Name = "assignToLabel";
            this.assignToLabel.ReadOnly = true;
            this.assignToLabel.Size = new System.Drawing.Size(221, 25);
            this.assignToLabel.TabIndex = 63;
            // 
            // categoryLabel
            // 
            this.categoryLabel.AlwaysInEditMode = true;
            this.categoryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryLabel.Location = new System.Drawing.Point(100, 160);
            this.categoryLabel.Multiline = true;
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.ReadOnly = true;
            this.categoryLabel.Size = new System.Drawing.Size(221, 25);
            this.categoryLabel.TabIndex = 62;
            // 
            // summaryEditor
            // 
            this.summaryEditor.AcceptsReturn = true;
            // Unlike the fields below it, the summary editor has no ReadOnly setting, so it is
            // directly editable and accepts Enter for new lines.
            this.summaryEditor.AlwaysInEditMode = true;
            this.summaryEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.summaryEditor.Location = new System.Drawing.Point(10, 25);
            this.summaryEditor.Multiline = true;
            this.summaryEditor.Name = "summaryEditor";
            this.summaryEditor.Size = new System.Drawing.Size(311, 35);
            this.summaryEditor.TabIndex = 58;
            // Summary and notes share taskDetails_TextChanged, so an edit in either one reaches
            // the same handler.
            this.summaryEditor.TextChanged += new System.EventHandler(this.taskDetails_TextChanged);
            // 
            // statusButton
            // 
            this.statusButton.Location = new System.Drawing.Point(10, 70);
            this.statusButton.Name = "statusButton";
            this.statusButton.Size = new System.Drawing.Size(80, 25);
            this.statusButton.TabIndex = 52;
            this.statusButton.Text = "Status";
            // Each of the four value buttons has its own click handler; the status button at y 70
            // lines up with statusLabel.
            this.statusButton.Click += new System.EventHandler(this.statusButton_Click);
            // 
            // notesEditor
            // 
            this.notesEditor.AcceptsReturn = true;
            this.notesEditor.AlwaysInEditMode = true;
            // Anchored on all four sides, the notes editor is the one control that grows in both
            // directions, taking any extra height the panel gains.
            this.notesEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.notesEditor.Location = new System.Drawing.Point(10, 375);
            this.notesEditor.Multiline = true;
            this.notesEditor.Name = "notesEditor";
            this.notesEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            // 375 plus 178 ends the editor at 553, 13 pixels above the buttons at 566; both are
            // tied to the bottom edge, so that gap stays constant as the panel height changes.
            this.notesEditor.Size = new System.Drawing.Size(311, 178);
            this.notesEditor.TabIndex = 48;
            // The notes editor feeds the same TextChanged handler as the summary editor.
            this.notesEditor.TextChanged += new System.EventHandler(this.taskDetails_TextChanged);
            // 
            // priorityButton
            // 
            this.priorityButton.Location = new System.Drawing.Point(10, 130);
            this.priorityButton.Name = "priorityButton";
            this.priorityButton.Size = new System.Drawing.Size(80, 25);
            this.priorityButton.TabIndex = 46;
            this.priorityButton.Text = "*Priority";
            // The priority button lines up with priorityLabel at y 130.
            this.priorityButton.Click += new System.EventHandler(this.priorityButton_Click);
            // 
            // assignToButton
            // 
            this.assignToButton.Location = new System.Drawing.Point(10, 190);
            this.assignToButton.Name = "assignToButton";
            this.assignToButton.Size = new System.Drawing.Size(80, 25);
            this.assignToButton.TabIndex = 45;
            this.assignToButton.Text = "*Assign to";
            this.assignToButton.Click += new System.EventHandler(this.assignToButton_Click);
            // 
            // categoryButton
            // 
            this.categoryButton.Location = new System.Drawing.Point(10, 160);
            this.categoryButton.Name = "categoryButton";
            this.categoryButton.Size = new System.Drawing.Size(80, 25);
            this.categoryButton.TabIndex = 44;
            this.categoryButton.Text = "*Category";
            this.categoryButton.Click += new System.EventHandler(this.categoryButton_Click);
            // 
            // TaskSummaryLabel
            // 
            this.TaskSummaryLabel.Location = new System.Drawing.Point(10, 10);
            this.TaskSummaryLabel.Name = "TaskSummaryLabel";
            this.TaskSummaryLabel.Size = new System.Drawing.Size(165, 16);
            this.TaskSummaryLabel.TabIndex = 43;
            // This is only the initial caption of the label above the summary editor.
            this.TaskSummaryLabel.Text = "Task 0 Summary";
            // 
            // cancelButton
            // 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			// The cancel and accept buttons both start disabled, so neither click handler can run
			// until code enables them.
			this.cancelButton.Enabled = false;
            // Bottom-left anchoring keeps the button's bottom at 591, 35 pixels above the panel
            // bottom, whatever the panel height.
            this.cancelButton.Location = new System.Drawing.Point(15, 566);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(115, 25);
            this.cancelButton.TabIndex = 47;
            this.cancelButton.Text = "Cancel Changes";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // acceptButton
            // 
			this.acceptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			// Accept is anchored bottom-right, so it tracks the right edge while Cancel stays at
			// the left.
			this.acceptButton.Enabled = false;
            // 203 plus 115 ends the button at 318, three pixels inside the 321 right edge used by
            // the fields above.
            this.acceptButton.Location = new System.Drawing.Point(203, 566);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(115, 25);
            this.acceptButton.TabIndex = 48;
            this.acceptButton.Text = "Accept Changes";
            this.acceptButton.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // taskDetailsReadonlyCheckbox
            // 
			this.taskDetailsReadonlyCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // The read-only checkbox shares the bottom row at y 596 with the sub-task checkbox at
            // x 185.
            this.taskDetailsReadonlyCheckbox.Location = new System.Drawing.Point(15, 596);
            this.taskDetailsReadonlyCheckbox.Name = "taskDetailsReadonlyCheckbox";
            this.taskDetailsReadonlyCheckbox.Size = new System.Drawing.Size(110, 20);
            this.taskDetailsReadonlyCheckbox.TabIndex = 49;
            this.taskDetailsReadonlyCheckbox.Text = "Read-Only";
            // Checking or clearing Read-Only is handled by
            // taskDetailsReadonlyCheckbox_CheckedChanged; the checkbox starts unchecked.
            this.taskDetailsReadonlyCheckbox.CheckedChanged += new System.EventHandler(this.taskDetailsReadonlyCheckbox_CheckedChanged);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.taskTree1);
            // Unlike the parked pages, this page is placed at 1, 20, inside its tab control's
            // frame and below its tab row.
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // At 257 pixels this page is narrower than the 334-pixel list pages, so it belongs to
            // a different, narrower tab control.
            this.ultraTabPageControl1.Size = new System.Drawing.Size(257, 626);
            // 
            // taskTree1
            // 
			this.taskTree1.AllowDrop = true;
            this.taskTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            // HideSelection false keeps selected nodes highlighted after the tree loses focus.
            this.taskTree1.HideSelection = false;
            this.taskTree1.ImageList = this.imageList1;
            // A 16-pixel indent per level with lines hidden (ShowLines false below) shows
            // hierarchy by indentation alone.
            this.taskTree1.Indent = 16;
            this.taskTree1.Location = new System.Drawing.Point(0, 0);
            this.taskTree1.Name = "taskTree1";
            // AllowDelete lets the user delete nodes, which raises BeforeDelete and then
            // AfterDelete, both wired below.
            this.taskTree1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            // LabelEdit turns on in-place renaming, which raises BeforeLabelEdit and
            // AfterLabelEdit, both wired below.
            this.taskTree1.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
            // Every node shows a checkbox; ticking one raises AfterCheck, handled by
            // taskTree1_AfterCheck.
            this.taskTree1.Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            // Extended selection allows several nodes at once with Ctrl and Shift, so select,
            // delete and drag handlers may see more than one node.
            this.taskTree1.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.taskTree1.ShowLines = false;
            this.taskTree1.Size = new System.Drawing.Size(257, 626);
            this.taskTree1.TabIndex = 0;
			this.taskTree1.AfterDelete += new Infragistics.Win.UltraWinTree.ChangedEventHandler(this.taskTree1_AfterDelete);
			// The tree is both drag source and drop target: SelectionDragStart begins a drag,
			// DragOver and DragDrop handle it over the tree, DragLeave runs when it exits and
			// QueryContinueDrag decides whether it goes on; DragOver and DragDrop need AllowDrop
			// true.
			this.taskTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.taskTree1_DragOver);
			this.taskTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.taskTree1_AfterSelect);
            this.taskTree1.SelectionDragStart += new System.EventHandler(this.taskTree1_SelectionDragStart);
			this.taskTree1.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            this.taskTree1.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.taskTree1_AfterExpand);
            // Selection is wired in pairs, BeforeSelect ahead of the change and AfterSelect after
            // it.
            this.taskTree1.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.taskTree1_BeforeSelect);
            this.taskTree1.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.taskTree1_BeforeDelete);
			this.taskTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.taskTree1_MouseDown);
            this.taskTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.taskTree1_DragDrop);
			// The label-edit check goes through CommonBeforeLabelEdit, a handler whose name does
			// not tie it to this tree.
			this.taskTree1.BeforeLabelEdit += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.CommonBeforeLabelEdit);
			this.taskTree1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.taskTree1_QueryContinueDrag);
            this.taskTree1.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.taskTree1_AfterCheck);
            this.taskTree1.DragLeave += new System.EventHandler(this.taskTree1_DragLeave);
			this.taskTree1.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.taskTree1_AfterCollapse);
			// Finished label edits go to taskTree1_AfterNodeChanged rather than a handler named
			// for label edits.
			this.taskTree1.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.taskTree1_AfterNodeChanged);
            // 
            // ultraTabPageControl47
            // 
			this.ultraTabPageControl47.Location = new System.Drawing.Point(-10000, -10000);
            // This page and the next get no child controls here and are parked off-screen until
            // their tabs are selected.
            this.ultraTabPageControl47.Name = "ultraTabPageControl47";
            this.ultraTabPageControl47.Size = new System.Drawing.Size(257, 626);
            // 
            // ultraTabPageControl21
            // 
			this.ultraTabPageControl21.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            this.ultraTabPageControl21.Size = new System.Drawing.Size(257, 626);
            // 
            // ultraTabPageControl39
            // 
            this.ultraTabPageControl39.Controls.Add(this.ultraTabControl3);
            // The contact schedule page uses the same top-strip pattern, with panel16 added after
            // its tab control so it is docked first.
            this.ultraTabPageControl39.Controls.Add(this.panel16);
            // Placed at 1, 20 like ultraTabPageControl1, inside the frame and below the tab row of
            // its tab control.
            this.ultraTabPageControl39.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl39.Name = "ultraTabPageControl39";
            this.ultraTabPageControl39.Size = new System.Drawing.Size(334, 626);
            // 
            // ultraTabControl3
            // 
            this.ultraTabControl3.Controls.Add(this.ultraTabSharedControlsPage13);
            // Only three pages join this control, for Day, Week and Month; there are no Future,
            // Past or All tabs.
            this.ultraTabControl3.Controls.Add(this.ultraTabPageControl55);
            this.ultraTabControl3.Controls.Add(this.ultraTabPageControl56);
            this.ultraTabControl3.Controls.Add(this.ultraTabPageControl57);
            this.ultraTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl3.Location = new System.Drawing.Point(0, 125);
            this.ultraTabControl3.Name = "ultraTabControl3";
            this.ultraTabControl3.SelectedTabAppearance.BackColor = System.Drawing.Color.White;
            this.ultraTabControl3.SelectedTabAppearance.FontData.BoldAsString = "True";
            // Selected tabs here show blue text, where the work list tab controls above use red.
            this.ultraTabControl3.SelectedTabAppearance.ForeColor = System.Drawing.Color.Blue;
            // A shared controls page is assigned but SharedControls is never filled, and the page
            // has no children, so no control is shared across these tabs.
            this.ultraTabControl3.SharedControlsPage = this.ultraTabSharedControlsPage13;
            this.ultraTabControl3.Size = new System.Drawing.Size(334, 501);
            this.ultraTabControl3.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExcelSelected;
            this.ultraTabControl3.TabIndex = 10;
            this.ultraTabControl3.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowNoScrollOrCompress;
            // Three tabs with Day, Week and Month keys fit on one row under the multi-row layout
            // without TabsPerRow being set.
            this.ultraTabControl3.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Day", TabPage = ultraTabPageControl55, Text = "Day" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Week", TabPage = ultraTabPageControl56, Text = "Week" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Month", TabPage = ultraTabPageControl57, Text = "Month" }});
            this.ultraTabControl3.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
            // Tab changes on the contact schedule go to ultraTabControl3_SelectedTabChanged.
            this.ultraTabControl3.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl3_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage13
            // 
            this.ultraTabSharedControlsPage13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage13.Name = "ultraTabSharedControlsPage13";
            // Same 332 by 480 inner area as the other shared pages of 334 by 501 tab controls.
            this.ultraTabSharedControlsPage13.Size = new System.Drawing.Size(332, 480);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.contactScheduleMonthSelect);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(334, 125);
            this.panel16.TabIndex = 9;
            // 
            // contactScheduleMonthSelect
            // 
            this.contactScheduleMonthSelect.AllowDrop = true;
            this.contactScheduleMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            // The contact schedule selector uses the same shared calendar info and look as the
            // work list calendars.
            this.contactScheduleMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.contactScheduleMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.contactScheduleMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.contactScheduleMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactScheduleMonthSelect.FlatMode = true;
            this.contactScheduleMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.contactScheduleMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            this.contactScheduleMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.contactScheduleMonthSelect.Name = "contactScheduleMonthSelect";
            this.contactScheduleMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.contactScheduleMonthSelect.TabIndex = 53;
			// This selector's MouseDown goes to scheduleMonthSelect_MouseDown, a handler not named
			// after this control.
			this.contactScheduleMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.scheduleMonthSelect_MouseDown);
			this.contactScheduleMonthSelect.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl58
            // 
            this.ultraTabPageControl58.Controls.Add(this.todoTabControl2);
            this.ultraTabPageControl58.Controls.Add(this.panel23);
			this.ultraTabPageControl58.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl58.Name = "ultraTabPageControl58";
            this.ultraTabPageControl58.Size = new System.Drawing.Size(334, 626);
            // 
            // todoTabControl2
            // 
            this.todoTabControl2.Controls.Add(this.ultraTabSharedControlsPage14);
            this.todoTabControl2.Controls.Add(this.ultraTabPageControl59);
            this.todoTabControl2.Controls.Add(this.ultraTabPageControl60);
            this.todoTabControl2.Controls.Add(this.ultraTabPageControl62);
            this.todoTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.todoTabControl2.Location = new System.Drawing.Point(0, 125);
            this.todoTabControl2.Name = "todoTabControl2";
            this.todoTabControl2.SelectedTabAppearance.BackColor = System.Drawing.Color.White;
            this.todoTabControl2.SelectedTabAppearance.FontData.BoldAsString = "True";
            this.todoTabControl2.SelectedTabAppearance.ForeColor = System.Drawing.Color.Blue;
            this.todoTabControl2.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.todoTree2});
            this.todoTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage14;
            this.todoTabControl2.Size = new System.Drawing.Size(334, 501);
            this.todoTabControl2.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExcelSelected;
            this.todoTabControl2.TabIndex = 9;
            this.todoTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowNoScrollOrCompress;
            this.todoTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Day", TabPage = ultraTabPageControl59, Text = "Day" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Week", TabPage = ultraTabPageControl60, Text = "Week" },
            new Infragistics.Win.UltraWinTabControl.UltraTab { Key = "Month", TabPage = ultraTabPageControl62, Text = "Month" }});
            this.todoTabControl2.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
            this.todoTabControl2.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.todoTabControl2_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage14
            // 
            this.ultraTabSharedControlsPage14.Controls.Add(this.todoTree2);
            this.ultraTabSharedControlsPage14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage14.Name = "ultraTabSharedControlsPage14";
            this.ultraTabSharedControlsPage14.Size = new System.Drawing.Size(332, 480);
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.contactTodoMonthSelect);
            // The 125-pixel strip holds the to-do month selector above the tab control.
            this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel23.Location = new System.Drawing.Point(0, 0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(334, 125);
            this.panel23.TabIndex = 8;
            // 
            // contactTodoMonthSelect
            // 
            this.contactTodoMonthSelect.AllowDrop = true;
            this.contactTodoMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            // The to-do month selector is the last calendar set up here, again bound to the shared
            // workItemCalendarInfo and ultraCalendarLook1.
            this.contactTodoMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.contactTodoMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.contactTodoMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.contactTodoMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactTodoMonthSelect.FlatMode = true;
            this.contactTodoMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.contactTodoMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            // Like the other selectors, it shows two months side by side and is stretched by Fill
            // docking from 284 by 124 to the full 125-pixel strip.
            this.contactTodoMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.contactTodoMonthSelect.Name = "contactTodoMonthSelect";
            this.contactTodoMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.contactTodoMonthSelect.TabIndex = 53;
        }
	}
}
