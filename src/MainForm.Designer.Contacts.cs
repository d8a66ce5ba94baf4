/*
 * Sets properties and wires event handlers for a group of the main window's pages, creating only
 * the tab and appearance objects it needs. Every other control it touches must already hold an
 * instance, or the first access throws. The dated pages (contact diary, task log and day log,
 * resource schedule, to-do and diary) each pair a two-month selector along the top with an editor
 * or tab control filling the space beneath. Separate pages hold the all-contacts tree and a
 * contact details form. The month selectors draw on one calendar info object and one look object,
 * and almost every control reports mouse entry to MouseEnterAutoSelect.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;


namespace TaskTrackAnalyst
{
	public partial class MainForm  : System.Windows.Forms.Form
	{


        /// <summary>
        /// The contact task-log, day-log and to-do tab controls each show one shared tree on every
        /// tab; contact details start disabled.
        /// </summary>
        private void InitializeContacts()
        {
            // Each Appearance and UltraTab local below is given to exactly one control or tab
            // control. An Appearance is a reference object, so reusing one instance across
            // controls would tie their styling together.
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTree.Override allContactsTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab17 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab19 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();

            this.contactTodoMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.todoMonthSelect_MouseDown);
            this.contactTodoMonthSelect.MouseEnter +=new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl63
            // 
            this.ultraTabPageControl63.Controls.Add(this.diaryTextEditor2);
            // The editor is added before panel25, and WinForms docks the last-added control first.
            // panel25 therefore takes the top 125 pixels and the Fill editor gets the rest: 626 −
            // 125 = 501 high at Y 125, as its Location and Size record. Swapping the two Add calls
            // would let the editor fill the whole page beneath the panel.
            this.ultraTabPageControl63.Controls.Add(this.panel25);
            // Pages not on show are parked at (-10000, -10000), out of view; the owning tab
            // control moves the page of the selected tab into place.
            this.ultraTabPageControl63.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl63.Name = "ultraTabPageControl63";
            this.ultraTabPageControl63.Size = new System.Drawing.Size(334, 626);
            // 
            // diaryTextEditor2
            // 
            this.diaryTextEditor2.AcceptsReturn = true;
            // AlwaysInEditMode keeps the editor ready for typing without a click into edit mode;
            // with AcceptsReturn and Multiline, Enter adds a line break.
            this.diaryTextEditor2.AlwaysInEditMode = true;
            // AlphaLevel 169 on the 0–255 scale goes with a background of RGB 192, 255, 192.
            appearance32.AlphaLevel = ((short)(169));
            appearance32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.diaryTextEditor2.Appearance = appearance32;
            // "Diary" must be the key of a popup menu tool in ultraToolbarsManager1; that menu
            // then opens on right-click over the editor.
            this.ultraToolbarsManager1.SetContextMenuUltra(this.diaryTextEditor2, "Diary");
            this.diaryTextEditor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diaryTextEditor2.Location = new System.Drawing.Point(0, 125);
            this.diaryTextEditor2.Multiline = true;
            this.diaryTextEditor2.Name = "diaryTextEditor2";
            this.diaryTextEditor2.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.diaryTextEditor2.Size = new System.Drawing.Size(334, 501);
            // TabIndex orders focus only among controls sharing a parent, so the editor's 8 and
            // panel25's 7 compete only on page 63.
            this.diaryTextEditor2.TabIndex = 8;
            this.diaryTextEditor2.Leave += new System.EventHandler(this.diaryTextEditor_Leave);
            this.diaryTextEditor2.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.contactDiaryMonthSelect);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel25.Location = new System.Drawing.Point(0, 0);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(334, 125);
            this.panel25.TabIndex = 7;
            // 
            // contactDiaryMonthSelect
            // 
            this.contactDiaryMonthSelect.AllowDrop = true;
            this.contactDiaryMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            // Every month selector in this method reads workItemCalendarInfo and
            // ultraCalendarLook1. The dates they track and their look therefore come from those
            // single shared objects, and a change to either shows in all of them.
            this.contactDiaryMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.contactDiaryMonthSelect.CalendarLook = this.ultraCalendarLook1;
            // ShortName prints each weekday header in abbreviated form, which suits the narrow day
            // cells of a two-month strip.
            this.contactDiaryMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.contactDiaryMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactDiaryMonthSelect.FlatMode = true;
            this.contactDiaryMonthSelect.Location = new System.Drawing.Point(0, 0);
            // A MinimumDaySize of 1 × 1 lets day cells shrink as far as needed, so MonthDimensions
            // 2 × 1 can fit two months side by side in a strip only about 124 pixels high.
            this.contactDiaryMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            this.contactDiaryMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.contactDiaryMonthSelect.Name = "contactDiaryMonthSelect";
            // Dock Fill sizes the selector to its 334 × 125 panel, so these numbers are only its
            // starting size.
            this.contactDiaryMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.contactDiaryMonthSelect.TabIndex = 53;
            // The diary selector has its own MouseDown handler; the task-log and day-log selectors
            // below each have a separate one too.
            this.contactDiaryMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.diaryMonthSelect_MouseDown);
            this.contactDiaryMonthSelect.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl24
            // 
            this.ultraTabPageControl24.Controls.Add(this.contactsTaskLogTabControl);
            // Same order rule as the diary page: the tab control is added before panel26, so the
            // panel docks at the top first and the tab control fills 334 × 501 from Y 125.
            this.ultraTabPageControl24.Controls.Add(this.panel26);
            this.ultraTabPageControl24.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl24.Name = "ultraTabPageControl24";
            this.ultraTabPageControl24.Size = new System.Drawing.Size(334, 626);
            // 
            // contactsTaskLogTabControl
            // 
            this.contactsTaskLogTabControl.Controls.Add(this.ultraTabSharedControlsPage7);
            // The control owns the shared-controls page plus six tab pages. Which page belongs to
            // which tab is fixed by the TabPage assignments below, not by this order.
            this.contactsTaskLogTabControl.Controls.Add(this.ultraTabPageControl35);
            this.contactsTaskLogTabControl.Controls.Add(this.ultraTabPageControl36);
            this.contactsTaskLogTabControl.Controls.Add(this.ultraTabPageControl37);
            this.contactsTaskLogTabControl.Controls.Add(this.ultraTabPageControl40);
            this.contactsTaskLogTabControl.Controls.Add(this.ultraTabPageControl41);
            this.contactsTaskLogTabControl.Controls.Add(this.ultraTabPageControl42);
            this.contactsTaskLogTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactsTaskLogTabControl.Location = new System.Drawing.Point(0, 125);
            this.contactsTaskLogTabControl.Name = "contactsTaskLogTabControl";
            // appearance33 styles only the selected tab, in bold blue on white; the day-log
            // control uses an identical but separate appearance34.
            appearance33.BackColor = System.Drawing.Color.White;
            appearance33.FontData.BoldAsString = "True";
            appearance33.ForeColor = System.Drawing.Color.Blue;
            this.contactsTaskLogTabControl.SelectedTabAppearance = appearance33;
            // Because contactsTaskLogTree is shared, changing tabs leaves the same tree on screen.
            // Any difference in what it shows per tab has to be made by code responding to the tab
            // change.
            this.contactsTaskLogTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.contactsTaskLogTree});
            // The tree is also added to this page's Controls further down. The page is its parent,
            // and SharedControls is what marks it for display on every tab.
            this.contactsTaskLogTabControl.SharedControlsPage = this.ultraTabSharedControlsPage7;
            this.contactsTaskLogTabControl.Size = new System.Drawing.Size(334, 501);
            this.contactsTaskLogTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
            this.contactsTaskLogTabControl.TabIndex = 11;
            // SingleRowJustified keeps all tabs in one row and stretches them across the full
            // width.
            this.contactsTaskLogTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowJustified;
            // Key and Text are both set; Key names the tab inside Tabs independently of its
            // caption. Display order is the AddRange order below (Day, Week, Month, Future, Past,
            // All), even though All's page, 40, is numbered below Future's 41 and Past's 42.
            ultraTab4.Key = "Day";
            ultraTab4.TabPage = this.ultraTabPageControl35;
            ultraTab4.Text = "Day";
            ultraTab5.Key = "Week";
            ultraTab5.TabPage = this.ultraTabPageControl36;
            ultraTab5.Text = "Week";
            ultraTab6.Key = "Month";
            ultraTab6.TabPage = this.ultraTabPageControl37;
            ultraTab6.Text = "Month";
            ultraTab7.Key = "Future";
            ultraTab7.TabPage = this.ultraTabPageControl41;
            ultraTab7.Text = "Future";
            ultraTab8.Key = "Past";
            ultraTab8.TabPage = this.ultraTabPageControl42;
            ultraTab8.Text = "Past";
            ultraTab9.Key = "All";
            ultraTab9.TabPage = this.ultraTabPageControl40;
            ultraTab9.Text = "All";
            this.contactsTaskLogTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9});
            // Six per row matches the six tabs, so none wrap to a second row.
            this.contactsTaskLogTabControl.TabsPerRow = 6;
            // Style Office2003 and ViewStyle VisualStudio together set how the tabs are drawn;
            // every tab control in this method uses the same pair.
            this.contactsTaskLogTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio;
            this.contactsTaskLogTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.contactsTaskLogTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage7
            // 
            this.ultraTabSharedControlsPage7.Controls.Add(this.contactsTaskLogTree);
            // The shared page is 332 × 480, 2 pixels narrower and 21 pixels shorter than the 334 ×
            // 501 tab control: the area left inside it after the tab row and border.
            this.ultraTabSharedControlsPage7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage7.Name = "ultraTabSharedControlsPage7";
            this.ultraTabSharedControlsPage7.Size = new System.Drawing.Size(332, 480);
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.contactTaskLogMonthSelect);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel26.Location = new System.Drawing.Point(0, 0);
            this.panel26.Name = "panel26";
            // All the top panels here (25, 26, 14, 35, 41) are 125 high, the Y at which each Fill
            // sibling's recorded Location starts. Docking still lays things out if a height
            // changes, but the recorded Location and Size of the sibling will no longer match.
            this.panel26.Size = new System.Drawing.Size(334, 125);
            this.panel26.TabIndex = 10;
            // 
            // contactTaskLogMonthSelect
            // 
            this.contactTaskLogMonthSelect.AllowDrop = true;
            this.contactTaskLogMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            // Same shared calendar info and look as the diary selector above.
            this.contactTaskLogMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.contactTaskLogMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.contactTaskLogMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.contactTaskLogMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactTaskLogMonthSelect.FlatMode = true;
            this.contactTaskLogMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.contactTaskLogMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            this.contactTaskLogMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.contactTaskLogMonthSelect.Name = "contactTaskLogMonthSelect";
            this.contactTaskLogMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.contactTaskLogMonthSelect.TabIndex = 53;
            // Wired to its own contactTaskLogMonthSelect_MouseDown, unlike the two to-do selectors
            // that share one handler.
            this.contactTaskLogMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contactTaskLogMonthSelect_MouseDown);
            this.contactTaskLogMonthSelect.MouseEnter +=new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl25
            // 
            this.ultraTabPageControl25.Controls.Add(this.contactsDayLogTabControl);
            // The day-log page repeats the task-log layout: the tab control is added first, so the
            // 125-pixel panel14 docks on top and the tab control fills the 501 pixels below.
            this.ultraTabPageControl25.Controls.Add(this.panel14);
            this.ultraTabPageControl25.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl25.Name = "ultraTabPageControl25";
            this.ultraTabPageControl25.Size = new System.Drawing.Size(334, 626);
            // 
            // contactsDayLogTabControl
            // 
            this.contactsDayLogTabControl.Controls.Add(this.ultraTabSharedControlsPage10);
            this.contactsDayLogTabControl.Controls.Add(this.ultraTabPageControl43);
            this.contactsDayLogTabControl.Controls.Add(this.ultraTabPageControl44);
            this.contactsDayLogTabControl.Controls.Add(this.ultraTabPageControl45);
            this.contactsDayLogTabControl.Controls.Add(this.ultraTabPageControl46);
            this.contactsDayLogTabControl.Controls.Add(this.ultraTabPageControl53);
            this.contactsDayLogTabControl.Controls.Add(this.ultraTabPageControl54);
            this.contactsDayLogTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactsDayLogTabControl.Location = new System.Drawing.Point(0, 125);
            this.contactsDayLogTabControl.Name = "contactsDayLogTabControl";
            appearance34.BackColor = System.Drawing.Color.White;
            appearance34.FontData.BoldAsString = "True";
            appearance34.ForeColor = System.Drawing.Color.Blue;
            this.contactsDayLogTabControl.SelectedTabAppearance = appearance34;
            // contactsDayLogTree is a separate tree from contactsTaskLogTree, so the two logs keep
            // independent nodes and selections.
            this.contactsDayLogTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.contactsDayLogTree});
            this.contactsDayLogTabControl.SharedControlsPage = this.ultraTabSharedControlsPage10;
            this.contactsDayLogTabControl.Size = new System.Drawing.Size(334, 501);
            this.contactsDayLogTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
            this.contactsDayLogTabControl.TabIndex = 10;
            this.contactsDayLogTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowJustified;
            // Same six keys and captions as the task-log tabs, in the same order; here All maps to
            // page 46, Future to 53 and Past to 54.
            ultraTab10.Key = "Day";
            ultraTab10.TabPage = this.ultraTabPageControl43;
            ultraTab10.Text = "Day";
            ultraTab11.Key = "Week";
            ultraTab11.TabPage = this.ultraTabPageControl44;
            ultraTab11.Text = "Week";
            ultraTab12.Key = "Month";
            ultraTab12.TabPage = this.ultraTabPageControl45;
            ultraTab12.Text = "Month";
            ultraTab13.Key = "Future";
            ultraTab13.TabPage = this.ultraTabPageControl53;
            ultraTab13.Text = "Future";
            ultraTab14.Key = "Past";
            ultraTab14.TabPage = this.ultraTabPageControl54;
            ultraTab14.Text = "Past";
            ultraTab15.Key = "All";
            ultraTab15.TabPage = this.ultraTabPageControl46;
            ultraTab15.Text = "All";
            this.contactsDayLogTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15});
            this.contactsDayLogTabControl.TabsPerRow = 6;
            this.contactsDayLogTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio;
            // Each log tab control has its own SelectedTabChanged handler, so a tab change in one
            // log does not run the other's.
            this.contactsDayLogTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.contactsDayLogTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage10
            // 
            this.ultraTabSharedControlsPage10.Controls.Add(this.contactsDayLogTree);
            this.ultraTabSharedControlsPage10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage10.Name = "ultraTabSharedControlsPage10";
            // Shared page sized 332 × 480 inside the 334 × 501 tab control, as on the task-log
            // page.
            this.ultraTabSharedControlsPage10.Size = new System.Drawing.Size(332, 480);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.contactDayLogMonthSelect);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(334, 125);
            this.panel14.TabIndex = 9;
            // 
            // contactDayLogMonthSelect
            // 
            this.contactDayLogMonthSelect.AllowDrop = true;
            this.contactDayLogMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            this.contactDayLogMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.contactDayLogMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.contactDayLogMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.contactDayLogMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactDayLogMonthSelect.FlatMode = true;
            this.contactDayLogMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.contactDayLogMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            this.contactDayLogMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.contactDayLogMonthSelect.Name = "contactDayLogMonthSelect";
            this.contactDayLogMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.contactDayLogMonthSelect.TabIndex = 53;
            // Like nearly every control in this method, the selector sends MouseEnter to the
            // shared MouseEnterAutoSelect, which receives the entered control as sender.
            this.contactDayLogMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contactDayLogMonthSelect_MouseDown);
            this.contactDayLogMonthSelect.MouseEnter +=new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl38
            // 
            this.ultraTabPageControl38.Controls.Add(this.contactDetailsPanel);
            // Page 38 holds only contactDetailsPanel, which fills it.
            this.ultraTabPageControl38.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl38.Name = "ultraTabPageControl38";
            this.ultraTabPageControl38.Size = new System.Drawing.Size(334, 626);
            // 
            // contactDetailsPanel
            // 
            this.contactDetailsPanel.Controls.Add(this.label14);
            this.contactDetailsPanel.Controls.Add(this.label13);
            this.contactDetailsPanel.Controls.Add(this.label12);
            this.contactDetailsPanel.Controls.Add(this.label11);
            this.contactDetailsPanel.Controls.Add(this.label10);
            this.contactDetailsPanel.Controls.Add(this.allContactsHomeAddress);
            this.contactDetailsPanel.Controls.Add(this.allContactsOfficeAddress);
            this.contactDetailsPanel.Controls.Add(this.allContactsNotes);
            this.contactDetailsPanel.Controls.Add(this.allContactsEmail);
            this.contactDetailsPanel.Controls.Add(this.label9);
            this.contactDetailsPanel.Controls.Add(this.allContactsFaxNumber);
            this.contactDetailsPanel.Controls.Add(this.label7);
            this.contactDetailsPanel.Controls.Add(this.allContactsHomeNumber);
            this.contactDetailsPanel.Controls.Add(this.label6);
            this.contactDetailsPanel.Controls.Add(this.allContactsMobileNumber);
            this.contactDetailsPanel.Controls.Add(this.label8);
            this.contactDetailsPanel.Controls.Add(this.allContactsOfficeNumber);
            this.contactDetailsPanel.Controls.Add(this.label5);
            this.contactDetailsPanel.Controls.Add(this.allContactsReadOnlyCheck);
            this.contactDetailsPanel.Controls.Add(this.allContactsAcceptButton);
            this.contactDetailsPanel.Controls.Add(this.allContactsCancelButton);
            this.contactDetailsPanel.Controls.Add(this.allContactsCompany);
            this.contactDetailsPanel.Controls.Add(this.allContactsJobTitle);
            this.contactDetailsPanel.Controls.Add(this.label4);
            this.contactDetailsPanel.Controls.Add(this.label3);
            this.contactDetailsPanel.Controls.Add(this.allContactsFileAs);
            this.contactDetailsPanel.Controls.Add(this.allContactsFullName);
            this.contactDetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // Disabling the panel disables every field, label and button on it at once. Until it
            // is enabled the fields cannot be edited, so typing cannot raise their TextChanged
            // events.
            this.contactDetailsPanel.Enabled = false;
            // Dock Fill makes the panel cover the whole 334 × 626 page, and all field positions
            // below are measured against that size.
            this.contactDetailsPanel.Location = new System.Drawing.Point(0, 0);
            this.contactDetailsPanel.Name = "contactDetailsPanel";
            this.contactDetailsPanel.Size = new System.Drawing.Size(334, 626);
            this.contactDetailsPanel.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 315);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 20);
            // Labels take no focus, so their TabIndex values (49–79) do not change where Tab
            // stops.
            this.label14.TabIndex = 79;
            this.label14.Text = "Home Address:";
            // Every label's right edge is at X 100: 10 + 90 here, and 15 + 85, 20 + 80 or 5 + 95
            // for the others. Right alignment therefore puts each caption flush against the
            // fields, which all start at X 105.
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(15, 260);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 20);
            this.label13.TabIndex = 78;
            this.label13.Text = "Office Address:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(20, 90);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 20);
            this.label12.TabIndex = 77;
            this.label12.Text = "Company:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(20, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 20);
            this.label11.TabIndex = 76;
            this.label11.Text = "Full Name:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(20, 350);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 15);
            this.label10.TabIndex = 75;
            // The Notes label keeps the default left alignment and sits above its box (label at Y
            // 350, box at 370) rather than beside it.
            this.label10.Text = "Notes:";
            // 
            // allContactsHomeAddress
            // 
            this.allContactsHomeAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Anchored Top, Left and Right, the box widens with the panel. Its right edge is 105 +
            // 216 = 321, and the anchor keeps the 13-pixel margin to the 334-pixel panel on
            // resize.
            this.allContactsHomeAddress.Location = new System.Drawing.Point(105, 310);
            // Both address boxes are multiline and 45 high, while the other single-line fields are
            // 20.
            this.allContactsHomeAddress.Multiline = true;
            this.allContactsHomeAddress.Name = "allContactsHomeAddress";
            this.allContactsHomeAddress.Size = new System.Drawing.Size(216, 45);
            this.allContactsHomeAddress.TabIndex = 74;
            this.allContactsHomeAddress.Text = "";
            // TextChanged is wired only after Text is set to empty, so this setup does not pass
            // through allContactDetails_TextChanged.
            this.allContactsHomeAddress.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // allContactsOfficeAddress
            // 
            this.allContactsOfficeAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allContactsOfficeAddress.Location = new System.Drawing.Point(105, 255);
            this.allContactsOfficeAddress.Multiline = true;
            this.allContactsOfficeAddress.Name = "allContactsOfficeAddress";
            this.allContactsOfficeAddress.Size = new System.Drawing.Size(216, 45);
            this.allContactsOfficeAddress.TabIndex = 71;
            this.allContactsOfficeAddress.Text = "";
            this.allContactsOfficeAddress.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // allContactsNotes
            // 
            this.allContactsNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Anchored on all four sides, the notes box grows in both directions. Its right edge,
            // 15 + 306 = 321, lines up with the other fields. Its bottom, 370 + 177 = 547, stays
            // 12 pixels above the bottom-anchored buttons at 559.
            this.allContactsNotes.Location = new System.Drawing.Point(15, 370);
            this.allContactsNotes.Multiline = true;
            this.allContactsNotes.Name = "allContactsNotes";
            this.allContactsNotes.Size = new System.Drawing.Size(306, 177);
            // TabIndex runs Email 69, Notes 70, Office Address 71, Home Address 74, so Tab goes
            // from Email to Notes before visiting the two address boxes placed above Notes.
            this.allContactsNotes.TabIndex = 70;
            this.allContactsNotes.Text = "";
            // All twelve detail boxes share allContactDetails_TextChanged, so it fires on a change
            // in any of them and learns which box changed only through sender.
            this.allContactsNotes.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // allContactsEmail
            // 
            this.allContactsEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allContactsEmail.Location = new System.Drawing.Point(105, 225);
            this.allContactsEmail.Name = "allContactsEmail";
            this.allContactsEmail.Size = new System.Drawing.Size(216, 20);
            this.allContactsEmail.TabIndex = 69;
            this.allContactsEmail.Text = "";
            this.allContactsEmail.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(20, 225);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 20);
            this.label9.TabIndex = 68;
            this.label9.Text = "Email Address:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // allContactsFaxNumber
            // 
            this.allContactsFaxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allContactsFaxNumber.Location = new System.Drawing.Point(105, 195);
            this.allContactsFaxNumber.Name = "allContactsFaxNumber";
            this.allContactsFaxNumber.Size = new System.Drawing.Size(216, 20);
            this.allContactsFaxNumber.TabIndex = 67;
            this.allContactsFaxNumber.Text = "";
            this.allContactsFaxNumber.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 195);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 20);
            this.label7.TabIndex = 66;
            this.label7.Text = "Fax Number:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // allContactsHomeNumber
            // 
            this.allContactsHomeNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allContactsHomeNumber.Location = new System.Drawing.Point(105, 170);
            this.allContactsHomeNumber.Name = "allContactsHomeNumber";
            this.allContactsHomeNumber.Size = new System.Drawing.Size(216, 20);
            this.allContactsHomeNumber.TabIndex = 65;
            this.allContactsHomeNumber.Text = "";
            this.allContactsHomeNumber.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(15, 170);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 20);
            this.label6.TabIndex = 64;
            this.label6.Text = "Home Number:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // allContactsMobileNumber
            // 
            this.allContactsMobileNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allContactsMobileNumber.Location = new System.Drawing.Point(105, 145);
            this.allContactsMobileNumber.Name = "allContactsMobileNumber";
            this.allContactsMobileNumber.Size = new System.Drawing.Size(216, 20);
            this.allContactsMobileNumber.TabIndex = 63;
            this.allContactsMobileNumber.Text = "";
            this.allContactsMobileNumber.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(5, 145);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 20);
            this.label8.TabIndex = 62;
            this.label8.Text = "Mobile Number:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // allContactsOfficeNumber
            // 
            this.allContactsOfficeNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Field rows step 25 pixels (15, 40, 65, 90), jump 30 to Office Number at 120, step 25
            // again to Fax at 195, then jump 30 to Email at 225. Each label shares its row's Y,
            // except the two address labels, which sit 5 pixels lower than their boxes.
            this.allContactsOfficeNumber.Location = new System.Drawing.Point(105, 120);
            this.allContactsOfficeNumber.Name = "allContactsOfficeNumber";
            this.allContactsOfficeNumber.Size = new System.Drawing.Size(216, 20);
            this.allContactsOfficeNumber.TabIndex = 61;
            this.allContactsOfficeNumber.Text = "";
            this.allContactsOfficeNumber.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.TabIndex = 60;
            this.label5.Text = "Office Number:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // allContactsReadOnlyCheck
            // 
            this.allContactsReadOnlyCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // Anchored Bottom and Left, the checkbox follows the bottom edge; at Y 594 and 25 high
            // it ends at 619, inside the 626-pixel panel.
            this.allContactsReadOnlyCheck.Location = new System.Drawing.Point(20, 594);
            this.allContactsReadOnlyCheck.Name = "allContactsReadOnlyCheck";
            this.allContactsReadOnlyCheck.Size = new System.Drawing.Size(80, 25);
            this.allContactsReadOnlyCheck.TabIndex = 59;
            this.allContactsReadOnlyCheck.Text = "Read-Only";
            // CheckedChanged fires on every change of Checked, including changes made from code.
            this.allContactsReadOnlyCheck.CheckedChanged += new System.EventHandler(this.allContactsReadOnlyCheck_CheckedChanged);
            // 
            // allContactsAcceptButton
            // 
            this.allContactsAcceptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Starts disabled, as does Cancel Changes. Anchored Bottom and Right, its right edge
            // (214 + 105 = 319) tracks the panel's right side, while Cancel Changes tracks the
            // left.
            this.allContactsAcceptButton.Enabled = false;
            this.allContactsAcceptButton.Location = new System.Drawing.Point(214, 559);
            this.allContactsAcceptButton.Name = "allContactsAcceptButton";
            // Both change buttons are 105 × 30; top 559 plus 30 gives 589, 5 pixels above the
            // read-only check at 594.
            this.allContactsAcceptButton.Size = new System.Drawing.Size(105, 30);
            this.allContactsAcceptButton.TabIndex = 58;
            this.allContactsAcceptButton.Text = "Accept Changes";
            this.allContactsAcceptButton.Click += new System.EventHandler(this.allContactsAcceptButton_Click);
            // 
            // allContactsCancelButton
            // 
            this.allContactsCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.allContactsCancelButton.Enabled = false;
            this.allContactsCancelButton.Location = new System.Drawing.Point(15, 559);
            this.allContactsCancelButton.Name = "allContactsCancelButton";
            this.allContactsCancelButton.Size = new System.Drawing.Size(105, 30);
            this.allContactsCancelButton.TabIndex = 57;
            this.allContactsCancelButton.Text = "Cancel Changes";
            this.allContactsCancelButton.Click += new System.EventHandler(this.allContactsCancelButton_Click);
            // 
            // allContactsCompany
            // 
            this.allContactsCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allContactsCompany.Location = new System.Drawing.Point(105, 90);
            this.allContactsCompany.Name = "allContactsCompany";
            this.allContactsCompany.Size = new System.Drawing.Size(216, 20);
            this.allContactsCompany.TabIndex = 52;
            this.allContactsCompany.Text = "";
            this.allContactsCompany.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // allContactsJobTitle
            // 
            this.allContactsJobTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allContactsJobTitle.Location = new System.Drawing.Point(105, 65);
            this.allContactsJobTitle.Name = "allContactsJobTitle";
            this.allContactsJobTitle.Size = new System.Drawing.Size(216, 20);
            this.allContactsJobTitle.TabIndex = 51;
            this.allContactsJobTitle.Text = "";
            this.allContactsJobTitle.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 20);
            this.label4.TabIndex = 50;
            this.label4.Text = "Job Title:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.TabIndex = 49;
            this.label3.Text = "File As:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // allContactsFileAs
            // 
            this.allContactsFileAs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allContactsFileAs.Location = new System.Drawing.Point(105, 40);
            this.allContactsFileAs.Name = "allContactsFileAs";
            this.allContactsFileAs.Size = new System.Drawing.Size(216, 20);
            this.allContactsFileAs.TabIndex = 48;
            this.allContactsFileAs.Text = "";
            this.allContactsFileAs.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // allContactsFullName
            // 
            this.allContactsFullName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Full Name has the lowest TabIndex in the panel, 47, so Tab order within it starts
            // here.
            this.allContactsFullName.Location = new System.Drawing.Point(105, 15);
            this.allContactsFullName.Name = "allContactsFullName";
            this.allContactsFullName.Size = new System.Drawing.Size(216, 20);
            this.allContactsFullName.TabIndex = 47;
            this.allContactsFullName.Text = "";
            this.allContactsFullName.TextChanged+=new System.EventHandler(this.allContactDetails_TextChanged);
            // 
            // ultraTabPageControl10
            // 
			this.ultraTabPageControl10.Controls.Add(this.allContactsTree);
            // Unlike the other pages in this method, this page is placed at (1, 20) inside its tab
            // control rather than parked off screen. It is 257 wide, narrower than the 334-pixel
            // pages.
            this.ultraTabPageControl10.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(257, 626);
            // 
            // allContactsTree
            // 
            this.ultraToolbarsManager1.SetContextMenuUltra(this.allContactsTree, "Contacts Menu");
            this.allContactsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            // Keeps the selected contacts highlighted while focus is in the details panel.
            this.allContactsTree.HideSelection = false;
            // Node images come from imageList1, so any image index or key a node uses must exist
            // there.
            this.allContactsTree.ImageList = this.imageList1;
            this.allContactsTree.Location = new System.Drawing.Point(0, 0);
            this.allContactsTree.Name = "allContactsTree";
            // One Override applies to every node: in-place deletion and label editing are on,
            // several nodes can be selected at once, and siblings are kept in ascending order.
            allContactsTreeOverride1.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            allContactsTreeOverride1.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
            // With Extended selection, Ctrl and Shift clicks select several contacts, so selection
            // and delete handlers may see more than one node.
            allContactsTreeOverride1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            // Ascending sort means the order in which nodes are added does not decide where they
            // appear.
            allContactsTreeOverride1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.allContactsTree.Override = allContactsTreeOverride1;
            // With ShowLines and ShowRootLines off, the tree draws as a flat list without
            // connector lines.
            this.allContactsTree.ShowLines = false;
            this.allContactsTree.ShowRootLines = false;
            this.allContactsTree.Size = new System.Drawing.Size(257, 626);
            this.allContactsTree.TabIndex = 1;
            // BeforeSelect, BeforeDelete and BeforeLabelEdit run before their change, and their
            // event arguments can cancel it; AfterSelect, AfterDelete and AfterLabelEdit run only
            // once it has happened.
            this.allContactsTree.AfterDelete += new Infragistics.Win.UltraWinTree.ChangedEventHandler(this.allContactsTree_AfterDelete);
            this.allContactsTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.allContactsTree_AfterSelect);
            // SelectionDragStart fires when the user starts dragging the selected nodes; the month
            // selectors here have AllowDrop set, so they can receive drag events.
            this.allContactsTree.SelectionDragStart +=new EventHandler(this.allContactsTree_SelectionDragStart);
            this.allContactsTree.MouseEnter +=new System.EventHandler(this.MouseEnterAutoSelect);
            this.allContactsTree.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.allContactsTree_BeforeSelect);
            this.allContactsTree.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.allContactsTree_BeforeDelete);
            this.allContactsTree.MouseDown +=new MouseEventHandler(this.allContactsTree_MouseDown);
            this.allContactsTree.BeforeLabelEdit += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.CommonBeforeLabelEdit);
            this.allContactsTree.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.allContactsTree_AfterNodeChanged);
            // 
            // ultraTabPageControl17
            // 
            this.ultraTabPageControl17.Location = new System.Drawing.Point(-10000, -10000);
            // Pages 17 and 18 are only named, placed and sized here; no controls are added to
            // them.
            this.ultraTabPageControl17.Name = "ultraTabPageControl17";
            this.ultraTabPageControl17.Size = new System.Drawing.Size(257, 626);
            // 
            // ultraTabPageControl18
            // 
            this.ultraTabPageControl18.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl18.Name = "ultraTabPageControl18";
            this.ultraTabPageControl18.Size = new System.Drawing.Size(257, 626);
            // 
            // ultraTabPageControl68
            // 
            this.ultraTabPageControl68.Controls.Add(this.ultraTabControl5);
            // Resource schedule page: ultraTabControl5 is added before panel35, so the panel docks
            // at the top and the tab control fills 627 − 125 = 502 below it. This page is 335 ×
            // 627, a pixel larger each way than the contact pages.
            this.ultraTabPageControl68.Controls.Add(this.panel35);
            this.ultraTabPageControl68.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl68.Name = "ultraTabPageControl68";
            this.ultraTabPageControl68.Size = new System.Drawing.Size(335, 627);
            // 
            // ultraTabControl5
            // 
            this.ultraTabControl5.Controls.Add(this.ultraTabSharedControlsPage17);
            this.ultraTabControl5.Controls.Add(this.ultraTabPageControl70);
            this.ultraTabControl5.Controls.Add(this.ultraTabPageControl71);
            this.ultraTabControl5.Controls.Add(this.ultraTabPageControl72);
            this.ultraTabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl5.Location = new System.Drawing.Point(0, 125);
            this.ultraTabControl5.Name = "ultraTabControl5";
            // The resource tab controls mark the selected tab in green, RGB 0, 192, 0, where the
            // contact log controls use blue.
            appearance35.BackColor = System.Drawing.Color.White;
            appearance35.FontData.BoldAsString = "True";
            appearance35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.ultraTabControl5.SelectedTabAppearance = appearance35;
            // No control is listed in SharedControls here, unlike the contact log controls, so
            // each of the three tabs shows only its own page's contents.
            this.ultraTabControl5.SharedControlsPage = this.ultraTabSharedControlsPage17;
            this.ultraTabControl5.Size = new System.Drawing.Size(335, 502);
            this.ultraTabControl5.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
            this.ultraTabControl5.TabIndex = 9;
            this.ultraTabControl5.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowJustified;
            // Only Day, Week and Month, with the same keys as the first three contact log tabs.
            // TabsPerRow is not set, and SingleRowJustified still keeps them on one row.
            ultraTab16.Key = "Day";
            ultraTab16.TabPage = this.ultraTabPageControl70;
            ultraTab16.Text = "Day";
            ultraTab17.Key = "Week";
            ultraTab17.TabPage = this.ultraTabPageControl71;
            ultraTab17.Text = "Week";
            ultraTab18.Key = "Month";
            ultraTab18.TabPage = this.ultraTabPageControl72;
            ultraTab18.Text = "Month";
            this.ultraTabControl5.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab16,
            ultraTab17,
            ultraTab18});
            this.ultraTabControl5.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio;
            this.ultraTabControl5.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl5_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage17
            // 
            this.ultraTabSharedControlsPage17.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage17.Name = "ultraTabSharedControlsPage17";
            // 333 × 481, again 2 × 21 smaller than its 335 × 502 tab control.
            this.ultraTabSharedControlsPage17.Size = new System.Drawing.Size(333, 481);
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.resourceScheduleMonthSelect);
            this.panel35.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel35.Location = new System.Drawing.Point(0, 0);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(335, 125);
            this.panel35.TabIndex = 8;
            // 
            // resourceScheduleMonthSelect
            // 
            this.resourceScheduleMonthSelect.AllowDrop = true;
            // Same settings as the contact selectors: shared calendar info and look, a two-month
            // strip, and Fill inside a 125-pixel panel.
            this.resourceScheduleMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            this.resourceScheduleMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.resourceScheduleMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.resourceScheduleMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.resourceScheduleMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourceScheduleMonthSelect.FlatMode = true;
            this.resourceScheduleMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.resourceScheduleMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            this.resourceScheduleMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.resourceScheduleMonthSelect.Name = "resourceScheduleMonthSelect";
            this.resourceScheduleMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.resourceScheduleMonthSelect.TabIndex = 53;
            this.resourceScheduleMonthSelect.MouseDown+=new System.Windows.Forms.MouseEventHandler(this.scheduleMonthSelect_MouseDown);
            this.resourceScheduleMonthSelect.MouseEnter +=new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl94
            // 
            this.ultraTabPageControl94.Controls.Add(this.todoTabControl3);
            this.ultraTabPageControl94.Controls.Add(this.panel41);
            this.ultraTabPageControl94.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl94.Name = "ultraTabPageControl94";
            this.ultraTabPageControl94.Size = new System.Drawing.Size(334, 626);
            // 
            // todoTabControl3
            // 
            this.todoTabControl3.Controls.Add(this.ultraTabSharedControlsPage20);
            this.todoTabControl3.Controls.Add(this.ultraTabPageControl95);
            this.todoTabControl3.Controls.Add(this.ultraTabPageControl96);
            this.todoTabControl3.Controls.Add(this.ultraTabPageControl97);
            this.todoTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            // Location (0, 125) and Size 334 × 501 record where docking places it below panel41.
            this.todoTabControl3.Location = new System.Drawing.Point(0, 125);
            this.todoTabControl3.Name = "todoTabControl3";
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.FontData.BoldAsString = "True";
            appearance36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.todoTabControl3.SelectedTabAppearance = appearance36;
            this.todoTabControl3.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.todoTree3});
            this.todoTabControl3.SharedControlsPage = this.ultraTabSharedControlsPage20;
            this.todoTabControl3.Size = new System.Drawing.Size(334, 501);
            this.todoTabControl3.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
            this.todoTabControl3.TabIndex = 8;
            this.todoTabControl3.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowJustified;
            ultraTab19.Key = "Day";
            ultraTab19.TabPage = this.ultraTabPageControl95;
            ultraTab19.Text = "Day";
            ultraTab20.Key = "Week";
            ultraTab20.TabPage = this.ultraTabPageControl96;
            ultraTab20.Text = "Week";
            ultraTab21.Key = "Month";
            ultraTab21.TabPage = this.ultraTabPageControl97;
            ultraTab21.Text = "Month";
            this.todoTabControl3.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab19,
            ultraTab20,
            ultraTab21});
            this.todoTabControl3.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio;
            this.todoTabControl3.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.todoTabControl3_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage20
            // 
            this.ultraTabSharedControlsPage20.Controls.Add(this.todoTree3);
            this.ultraTabSharedControlsPage20.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage20.Name = "ultraTabSharedControlsPage20";
            this.ultraTabSharedControlsPage20.Size = new System.Drawing.Size(332, 480);
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.resourceTodoMonthSelect);
            this.panel41.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel41.Location = new System.Drawing.Point(0, 0);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(334, 125);
            this.panel41.TabIndex = 7;
            // 
            // resourceTodoMonthSelect
            // 
            this.resourceTodoMonthSelect.AllowDrop = true;
            // Configured like resourceScheduleMonthSelect; only its MouseDown handler differs.
            this.resourceTodoMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            this.resourceTodoMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.resourceTodoMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.resourceTodoMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.ShortName;
            this.resourceTodoMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourceTodoMonthSelect.FlatMode = true;
            this.resourceTodoMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.resourceTodoMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            this.resourceTodoMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.resourceTodoMonthSelect.Name = "resourceTodoMonthSelect";
            this.resourceTodoMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.resourceTodoMonthSelect.TabIndex = 53;
            this.resourceTodoMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.todoMonthSelect_MouseDown);
            this.resourceTodoMonthSelect.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl93
            // 
            this.ultraTabPageControl93.Controls.Add(this.diaryTextEditor3);
            // The resource diary page repeats the contact diary layout: diaryTextEditor3 is added
            // before panel40, so the panel docks at the top and the editor fills the rest, as on
            // page 63.
            this.ultraTabPageControl93.Controls.Add(this.panel40);
            this.ultraTabPageControl93.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl93.Name = "ultraTabPageControl93";
            this.ultraTabPageControl93.Size = new System.Drawing.Size(334, 626);
            // 
            // diaryTextEditor3
            // 
            this.diaryTextEditor3.AcceptsReturn = true;
        }
    }
}
