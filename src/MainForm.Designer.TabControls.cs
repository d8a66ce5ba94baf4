/*
 * Lays out the task, contact, resource and filter-building areas of the main form, and sets up the
 * calendar info, the one-second timer and the toolbars manager. Each area is a panel tree: a left
 * list tab control, a splitter and a right details tab control, or, in the filter area, an upper
 * category tab control above a lower filter-expression tab control. Every tab control gets its
 * pages through Controls.Add. Its UltraTab objects are then linked to those pages and added with
 * Tabs.AddRange, and its SelectedTabChanged, mouse and drag events are wired to handlers on the
 * form. Because docking follows the order in which children are added, the Controls.Add sequences
 * set the final layout as much as the sizes do.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Drawing.Design;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Designer Generated Code
		/// <summary>
		/// Shared trees appear on every tab; mainTimer raises Elapsed on the UI thread.
		/// </summary>
		private void InitializeTabControls()
		{
			// The tab objects are numbered downward in the order their controls are configured, so
			// tab99 is the first tab of the first control set up below and tab67 the last tab of
			// the last one. Appearances declared here are assigned a few lines further on as tab
			// or selected-tab styling.
			Infragistics.Win.UltraWinTree.Override _Override28 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tab99 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab98 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab97 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab96 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab95 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab94 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tab93 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab92 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab91 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tab90 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab89 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab88 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab87 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab86 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab85 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tab84 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab83 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab82 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tab81 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab80 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab79 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab78 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab77 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tab76 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab75 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab74 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tab73 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tab72 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab71 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab70 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab69 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab68 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tab67 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			// This is the page behind the Filter tab (tab67) of categoryTabControl. Its width is
			// split by the three children below: tree 296 + splitter 5 + text editor 297 = 598.
			this.ultraTabPageControl61.Size = new System.Drawing.Size(598, 339);
			// Fill docking makes the editor take whatever width is left after the left-docked tree
			// and splitter, which is why its location starts at 301.
			this.ultraTextEditor13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTextEditor13.Location = new System.Drawing.Point(301, 0);
			this.ultraTextEditor13.Multiline = true;
			this.ultraTextEditor13.Name = "ultraTextEditor13";
			// Multiline and ReadOnly together let the editor show several lines of text that the
			// user cannot change.
			this.ultraTextEditor13.ReadOnly = true;
			this.ultraTextEditor13.Size = new System.Drawing.Size(297, 339);
			this.ultraTextEditor13.TabIndex = 2;
			// A Splitter docks Left by default, so this 5-pixel bar sits between the tree and the
			// editor and lets the user drag the boundary between them.
			this.splitter23.Location = new System.Drawing.Point(296, 0);
			this.splitter23.Name = "splitter23";
			this.splitter23.Size = new System.Drawing.Size(5, 339);
			this.splitter23.TabIndex = 1;
			this.splitter23.TabStop = false;
			// Docked Left at a fixed 296 pixels; the splitter beside it is what changes this width
			// at run time.
			this.filtersTree2.Dock = System.Windows.Forms.DockStyle.Left;
			// With HideSelection off, selected nodes stay highlighted after focus moves elsewhere,
			// for example to the filter-expression pane below.
			this.filtersTree2.HideSelection = false;
			this.filtersTree2.ImageList = this.imageList1;
			this.filtersTree2.Location = new System.Drawing.Point(0, 0);
			this.filtersTree2.Name = "filtersTree2";
			// Extended selection lets the user select several nodes with Ctrl or Shift, so a drag
			// can start from more than one node at a time.
			_Override28.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.filtersTree2.Override = _Override28;
			this.filtersTree2.ShowLines = false;
			this.filtersTree2.Size = new System.Drawing.Size(296, 339);
			this.filtersTree2.TabIndex = 0;
			// The drag source for filter building: the lower pane's caption (tab73) tells the user
			// to build expressions by dragging elements from this upper area.
			this.filtersTree2.SelectionDragStart += new System.EventHandler(this.filtersTree2_SelectionDragStart);
			this.filtersTree2.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
			this.filtersTree2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.filtersTree2_MouseDown);
			// Page for the task area. Like most pages here it is placed at -10000,-10000, far
			// outside the visible area, until its owning tab control shows it.
			this.ultraTabPageControl2.Controls.Add(this.panel10);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(600, 647);
			// WinForms docks the last-added child first, so panel1 (Left, 259) is placed first,
			// then splitter2 at 259 with width 5, and panel11 (Fill) gets the rest: 600 − 259 − 5
			// = 336. Adding the Fill panel first is what keeps it from being laid out before the
			// left panel.
			this.panel10.Controls.Add(this.panel11);
			this.panel10.Controls.Add(this.splitter2);
			this.panel10.Controls.Add(this.panel1);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(0, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(600, 647);
			this.panel10.TabIndex = 0;
			// Each panel in this chain (panel11, panel12, panel3, panel45) docks Fill in its
			// parent, so the tab control at the bottom still gets the full 336×647.
			this.panel11.Controls.Add(this.panel12);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel11.Location = new System.Drawing.Point(264, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(336, 647);
			this.panel11.TabIndex = 68;
			this.panel12.Controls.Add(this.panel3);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(336, 647);
			this.panel12.TabIndex = 58;
			this.panel3.Controls.Add(this.panel45);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(336, 647);
			this.panel3.TabIndex = 56;
			// Right-hand tab control of the task area, one page per view of the selected work.
			this.panel45.Controls.Add(this.overviewWorkTabControl);
			this.panel45.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel45.Location = new System.Drawing.Point(0, 0);
			this.panel45.Name = "panel45";
			this.panel45.Size = new System.Drawing.Size(336, 647);
			this.panel45.TabIndex = 60;
			// The order of Controls.Add only parents the pages. The visible order of the tabs
			// comes from the Tabs.AddRange call further down, so the Details page, added second
			// here, is shown last.
			this.overviewWorkTabControl.Controls.Add(this.ultraTabSharedControlsPage25);
			this.overviewWorkTabControl.Controls.Add(this.ultraTabPageControl8);
			this.overviewWorkTabControl.Controls.Add(this.ultraTabPageControl16);
			this.overviewWorkTabControl.Controls.Add(this.ultraTabPageControl11);
			this.overviewWorkTabControl.Controls.Add(this.ultraTabPageControl48);
			this.overviewWorkTabControl.Controls.Add(this.ultraTabPageControl49);
			this.overviewWorkTabControl.Controls.Add(this.ultraTabPageControl6);
			this.overviewWorkTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.overviewWorkTabControl.Location = new System.Drawing.Point(0, 0);
			this.overviewWorkTabControl.Name = "overviewWorkTabControl";
			// Selected tabs in the task area are drawn bold red on white. The contact area uses
			// blue, the resource area green and the filter area orange, using the same pattern.
			appearance129.BackColor = System.Drawing.Color.White;
			appearance129.FontData.BoldAsString = "True";
			appearance129.ForeColor = System.Drawing.Color.Red;
			this.overviewWorkTabControl.SelectedTabAppearance = appearance129;
			// The shared page is registered, but this control adds nothing to its SharedControls,
			// so each of its tabs shows only its own page.
			this.overviewWorkTabControl.SharedControlsPage = this.ultraTabSharedControlsPage25;
			this.overviewWorkTabControl.Size = new System.Drawing.Size(336, 647);
			this.overviewWorkTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
			this.overviewWorkTabControl.TabIndex = 0;
			// MultiRowAutoSize wraps tabs onto extra rows when the 336-pixel width cannot fit all
			// six captions.
			this.overviewWorkTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowAutoSize;
			// Keys here differ from the captions ("Schedule" for Calendar, "List by Task" for Task
			// Log, "List by Date" for Day Log, "Task Details" for Details). Any lookup of these
			// tabs by key must use the key strings, which are not the same as the ones used for
			// the same captions in the contact control.
			tab99.Key = "Schedule";
			tab99.TabPage = this.ultraTabPageControl16;
			tab99.Text = "Calendar";
			tab98.Key = "Todo";
			tab98.TabPage = this.ultraTabPageControl6;
			tab98.Text = "Todo";
			tab97.Key = "Diary";
			tab97.TabPage = this.ultraTabPageControl49;
			tab97.Text = "Diary";
			tab96.Key = "List by Task";
			tab96.TabPage = this.ultraTabPageControl11;
			tab96.Text = "Task Log";
			tab95.Key = "List by Date";
			tab95.TabPage = this.ultraTabPageControl48;
			tab95.Text = "Day Log";
			// Strikeout font marks the Details tab differently from the other five tabs; this
			// appearance is used by tab94 alone.
			Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
			appearance128.FontData.StrikeoutAsString = "True";
			tab94.Appearance = appearance128;
			tab94.Key = "Task Details";
			tab94.TabPage = this.ultraTabPageControl8;
			tab94.Text = "Details";
			this.overviewWorkTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[6]
			{
				tab99,
				tab98,
				tab97,
				tab96,
				tab95,
				tab94
			});
			// Six tabs per row matches the six tabs added, so with enough width they fit on a
			// single row.
			this.overviewWorkTabControl.TabsPerRow = 6;
			this.overviewWorkTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.overviewWorkTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(overviewWorkTabControl_SelectedTabChanged);
			// The shared page is 334×626, two pixels narrower and 21 shorter than the 336×647
			// control. That is the area left inside the border and tab row.
			this.ultraTabSharedControlsPage25.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage25.Name = "ultraTabSharedControlsPage25";
			this.ultraTabSharedControlsPage25.Size = new System.Drawing.Size(334, 626);
			// A left-docked 5-pixel splitter at x = 259, right beside panel1, so dragging it
			// resizes the task list against the work tabs.
			this.splitter2.Location = new System.Drawing.Point(259, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(5, 647);
			this.splitter2.TabIndex = 67;
			this.splitter2.TabStop = false;
			// Fixed 259-pixel left column; panel2 inside it fills that width and carries the task
			// filter tabs.
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(259, 647);
			this.panel1.TabIndex = 66;
			this.panel2.Controls.Add(this.overviewTaskTabControl);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(259, 647);
			this.panel2.TabIndex = 22;
			// AllowTabMoving lets the user drag the All/Highlighted/Active tabs into a different
			// order, so the runtime tab order may differ from the AddRange order below.
			this.overviewTaskTabControl.AllowTabMoving = true;
			Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
			appearance127.BackColor = System.Drawing.Color.White;
			this.overviewTaskTabControl.Appearance = appearance127;
			// The context menu is referenced by its tool key in ultraToolbarsManager1, so "Filter
			// Tabs" must exist there as a popup menu tool for right-click to show anything.
			// resourcesTabControl uses the same key.
			this.ultraToolbarsManager1.SetContextMenuUltra(this.overviewTaskTabControl, "Filter Tabs");
			this.overviewTaskTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.overviewTaskTabControl.Controls.Add(this.ultraTabPageControl1);
			this.overviewTaskTabControl.Controls.Add(this.ultraTabPageControl47);
			this.overviewTaskTabControl.Controls.Add(this.ultraTabPageControl21);
			this.overviewTaskTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.overviewTaskTabControl.Location = new System.Drawing.Point(0, 0);
			this.overviewTaskTabControl.Name = "overviewTaskTabControl";
			appearance126.BackColor = System.Drawing.Color.White;
			appearance126.FontData.BoldAsString = "True";
			appearance126.ForeColor = System.Drawing.Color.Red;
			this.overviewTaskTabControl.SelectedTabAppearance = appearance126;
			// taskTree1 is registered as a shared control and, further down, also parented to the
			// shared page. Together these make one tree instance serve the All, Highlighted and
			// Active tabs instead of three separate trees.
			this.overviewTaskTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[1]
			{
				this.taskTree1
			});
			this.overviewTaskTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.overviewTaskTabControl.Size = new System.Drawing.Size(259, 647);
			this.overviewTaskTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
			this.overviewTaskTabControl.TabIndex = 20;
			this.overviewTaskTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowAutoSize;
			// The All tab's key is "0", not "All" as in the contact and resource controls, so
			// key-based code must treat this control's first tab with that string.
			tab93.Key = "0";
			tab93.TabPage = this.ultraTabPageControl1;
			tab93.Text = "All";
			tab92.Key = "Highlighted";
			tab92.TabPage = this.ultraTabPageControl47;
			tab92.Text = "Highlighted";
			tab91.Key = "Active";
			tab91.TabPage = this.ultraTabPageControl21;
			tab91.Text = "Active";
			this.overviewTaskTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[3]
			{
				tab93,
				tab92,
				tab91
			});
			// The tooltip hints at the right-click menu set just above, which is how the user
			// changes which filter tabs exist.
			toolTip1.SetToolTip(this.overviewTaskTabControl, "Right click to add/remove filter tabs");
			this.overviewTaskTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			// MouseDown is handled here in addition to the toolbar context menu, so right-clicks
			// on this control reach both paths.
			this.overviewTaskTabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.overviewTaskTabControl_MouseDown);
			this.overviewTaskTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(overviewTaskTabControl_SelectedTabChanged);
			// Parenting the tree to the shared page is the second half of the sharing set up at
			// SharedControls.AddRange; the tree is not placed on any individual tab page.
			this.ultraTabSharedControlsPage1.Controls.Add(this.taskTree1);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(257, 626);
			// Page for the contact area, with the same left-list/splitter/details layout as the
			// task area.
			this.ultraTabPageControl3.Controls.Add(this.panel5);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(600, 647);
			this.panel5.Controls.Add(this.panel13);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(600, 647);
			this.panel5.TabIndex = 0;
			// Same docking order as panel10: panel7 (Left, 259) first, splitter1 at 259, then
			// panel8 fills 600 − 259 − 5 = 336 starting at x = 264.
			this.panel13.Controls.Add(this.panel8);
			this.panel13.Controls.Add(this.splitter1);
			this.panel13.Controls.Add(this.panel7);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel13.Location = new System.Drawing.Point(0, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(600, 647);
			this.panel13.TabIndex = 1;
			this.panel8.Controls.Add(this.allContactDetailsTabControl);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(264, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(336, 647);
			this.panel8.TabIndex = 3;
			// Details tab control for the selected contact, with the same six page kinds as the
			// task area but its own page instances.
			this.allContactDetailsTabControl.Controls.Add(this.ultraTabSharedControlsPage2);
			this.allContactDetailsTabControl.Controls.Add(this.ultraTabPageControl38);
			this.allContactDetailsTabControl.Controls.Add(this.ultraTabPageControl24);
			this.allContactDetailsTabControl.Controls.Add(this.ultraTabPageControl25);
			this.allContactDetailsTabControl.Controls.Add(this.ultraTabPageControl39);
			this.allContactDetailsTabControl.Controls.Add(this.ultraTabPageControl58);
			this.allContactDetailsTabControl.Controls.Add(this.ultraTabPageControl63);
			this.allContactDetailsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.allContactDetailsTabControl.Location = new System.Drawing.Point(0, 0);
			this.allContactDetailsTabControl.Name = "allContactDetailsTabControl";
			// Blue selected-tab styling sets the contact area apart from the red task area.
			appearance125.BackColor = System.Drawing.Color.White;
			appearance125.FontData.BoldAsString = "True";
			appearance125.ForeColor = System.Drawing.Color.Blue;
			this.allContactDetailsTabControl.SelectedTabAppearance = appearance125;
			this.allContactDetailsTabControl.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.allContactDetailsTabControl.Size = new System.Drawing.Size(336, 647);
			this.allContactDetailsTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
			this.allContactDetailsTabControl.TabIndex = 1;
			this.allContactDetailsTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowAutoSize;
			// Here only Calendar has a key differing from its caption ("Schedule"); Task Log, Day
			// Log and Details use their captions as keys, unlike the task area's keys.
			tab90.Key = "Schedule";
			tab90.TabPage = this.ultraTabPageControl39;
			tab90.Text = "Calendar";
			tab89.Key = "Todo";
			tab89.TabPage = this.ultraTabPageControl58;
			tab89.Text = "Todo";
			tab88.Key = "Diary";
			tab88.TabPage = this.ultraTabPageControl63;
			tab88.Text = "Diary";
			tab87.Key = "Task Log";
			tab87.TabPage = this.ultraTabPageControl24;
			tab87.Text = "Task Log";
			tab86.Key = "Day Log";
			tab86.TabPage = this.ultraTabPageControl25;
			tab86.Text = "Day Log";
			// Same strikeout treatment as the task area's Details tab, applied through a separate
			// appearance object, tab85's.
			Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
			appearance124.FontData.StrikeoutAsString = "True";
			tab85.Appearance = appearance124;
			tab85.Key = "Details";
			tab85.TabPage = this.ultraTabPageControl38;
			tab85.Text = "Details";
			this.allContactDetailsTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[6]
			{
				tab90,
				tab89,
				tab88,
				tab87,
				tab86,
				tab85
			});
			// No TabsPerRow is set here, so MultiRowAutoSize alone decides how the six tabs wrap.
			this.allContactDetailsTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.allContactDetailsTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(allContactDetailsTabControl_SelectedTabChanged);
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(334, 626);
			// Left-docked 5-pixel splitter at x = 259, between the contact list and the contact
			// details.
			this.splitter1.Location = new System.Drawing.Point(259, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(5, 647);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			this.panel7.Controls.Add(this.contactsTabControl);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(259, 647);
			this.panel7.TabIndex = 1;
			// Contacts use their own "Contacts Menu" tool rather than the "Filter Tabs" menu used
			// by the task and resource lists.
			this.ultraToolbarsManager1.SetContextMenuUltra(this.contactsTabControl, "Contacts Menu");
			this.contactsTabControl.Controls.Add(this.ultraTabSharedControlsPage9);
			this.contactsTabControl.Controls.Add(this.ultraTabPageControl10);
			this.contactsTabControl.Controls.Add(this.ultraTabPageControl17);
			this.contactsTabControl.Controls.Add(this.ultraTabPageControl18);
			this.contactsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contactsTabControl.Location = new System.Drawing.Point(0, 0);
			this.contactsTabControl.Name = "contactsTabControl";
			appearance123.BackColor = System.Drawing.Color.White;
			appearance123.FontData.BoldAsString = "True";
			appearance123.ForeColor = System.Drawing.Color.Blue;
			this.contactsTabControl.SelectedTabAppearance = appearance123;
			// allContactsTree is shared the same way as taskTree1: registered here and parented to
			// ultraTabSharedControlsPage9 below, so one tree serves all three contact filter tabs.
			this.contactsTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[1]
			{
				this.allContactsTree
			});
			this.contactsTabControl.SharedControlsPage = this.ultraTabSharedControlsPage9;
			this.contactsTabControl.Size = new System.Drawing.Size(259, 647);
			this.contactsTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
			this.contactsTabControl.TabIndex = 1;
			this.contactsTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowAutoSize;
			// TopLeft orientation places the tab row along the top edge, starting from the left.
			this.contactsTabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
			// In this control each tab's key equals its caption, so "All" rather than "0" names
			// the first tab.
			tab84.Key = "All";
			tab84.TabPage = this.ultraTabPageControl10;
			tab84.Text = "All";
			tab83.Key = "Highlighted";
			tab83.TabPage = this.ultraTabPageControl17;
			tab83.Text = "Highlighted";
			tab82.Key = "Active";
			tab82.TabPage = this.ultraTabPageControl18;
			tab82.Text = "Active";
			this.contactsTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[3]
			{
				tab84,
				tab83,
				tab82
			});
			this.contactsTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.contactsTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(contactsTabControl_SelectedTabChanged);
			this.ultraTabSharedControlsPage9.Controls.Add(this.allContactsTree);
			this.ultraTabSharedControlsPage9.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage9.Name = "ultraTabSharedControlsPage9";
			this.ultraTabSharedControlsPage9.Size = new System.Drawing.Size(257, 626);
			// Page for the resource area. Unlike the other area pages it sits at 24,2 instead of
			// -10000,-10000, so it starts inside its parent's visible area. Its three children
			// follow the same Fill, splitter, Left docking order.
			this.ultraTabPageControl7.Controls.Add(this.panel27);
			this.ultraTabPageControl7.Controls.Add(this.splitter3);
			this.ultraTabPageControl7.Controls.Add(this.panel9);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(24, 2);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(600, 647);
			// Four nested Fill panels (panel27 → panel28 → panel29 → panel30) each keep the full
			// 336×647, so resourceDetailsTabControl gets the whole right side.
			this.panel27.Controls.Add(this.panel28);
			this.panel27.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel27.Location = new System.Drawing.Point(264, 0);
			this.panel27.Name = "panel27";
			this.panel27.Size = new System.Drawing.Size(336, 647);
			this.panel27.TabIndex = 69;
			this.panel28.Controls.Add(this.panel29);
			this.panel28.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel28.Location = new System.Drawing.Point(0, 0);
			this.panel28.Name = "panel28";
			this.panel28.Size = new System.Drawing.Size(336, 647);
			this.panel28.TabIndex = 58;
			this.panel29.Controls.Add(this.panel30);
			this.panel29.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel29.Location = new System.Drawing.Point(0, 0);
			this.panel29.Name = "panel29";
			this.panel29.Size = new System.Drawing.Size(336, 647);
			this.panel29.TabIndex = 56;
			this.panel30.Controls.Add(this.resourceDetailsTabControl);
			this.panel30.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel30.Location = new System.Drawing.Point(0, 0);
			this.panel30.Name = "panel30";
			this.panel30.Size = new System.Drawing.Size(336, 647);
			this.panel30.TabIndex = 60;
			// Resource details have five pages and no Details tab, so code that expects the
			// six-tab layout of the task and contact areas cannot assume a Details key here.
			this.resourceDetailsTabControl.Controls.Add(this.ultraTabSharedControlsPage15);
			this.resourceDetailsTabControl.Controls.Add(this.ultraTabPageControl68);
			this.resourceDetailsTabControl.Controls.Add(this.ultraTabPageControl73);
			this.resourceDetailsTabControl.Controls.Add(this.ultraTabPageControl86);
			this.resourceDetailsTabControl.Controls.Add(this.ultraTabPageControl93);
			this.resourceDetailsTabControl.Controls.Add(this.ultraTabPageControl94);
			this.resourceDetailsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resourceDetailsTabControl.Location = new System.Drawing.Point(0, 0);
			this.resourceDetailsTabControl.Name = "resourceDetailsTabControl";
			// Green (0,192,0) selected-tab styling marks the resource area.
			appearance122.BackColor = System.Drawing.Color.White;
			appearance122.FontData.BoldAsString = "True";
			appearance122.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.resourceDetailsTabControl.SelectedTabAppearance = appearance122;
			this.resourceDetailsTabControl.SharedControlsPage = this.ultraTabSharedControlsPage15;
			this.resourceDetailsTabControl.Size = new System.Drawing.Size(336, 647);
			this.resourceDetailsTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
			this.resourceDetailsTabControl.TabIndex = 0;
			this.resourceDetailsTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowAutoSize;
			// Keys follow the contact pattern: "Schedule" for the Calendar caption, and the
			// caption itself for the others.
			tab81.Key = "Schedule";
			tab81.TabPage = this.ultraTabPageControl68;
			tab81.Text = "Calendar";
			tab80.Key = "Todo";
			tab80.TabPage = this.ultraTabPageControl94;
			tab80.Text = "Todo";
			tab79.Key = "Diary";
			tab79.TabPage = this.ultraTabPageControl93;
			tab79.Text = "Diary";
			tab78.Key = "Task Log";
			tab78.TabPage = this.ultraTabPageControl73;
			tab78.Text = "Task Log";
			tab77.Key = "Day Log";
			tab77.TabPage = this.ultraTabPageControl86;
			tab77.Text = "Day Log";
			this.resourceDetailsTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[5]
			{
				tab81,
				tab80,
				tab79,
				tab78,
				tab77
			});
			// TabsPerRow is 6 while only five tabs are added, leaving one slot unused in a row.
			this.resourceDetailsTabControl.TabsPerRow = 6;
			this.resourceDetailsTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.resourceDetailsTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(resourceDetailsTabControl_SelectedTabChanged);
			this.ultraTabSharedControlsPage15.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage15.Name = "ultraTabSharedControlsPage15";
			this.ultraTabSharedControlsPage15.Size = new System.Drawing.Size(334, 626);
			this.splitter3.Location = new System.Drawing.Point(259, 0);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(5, 647);
			this.splitter3.TabIndex = 68;
			this.splitter3.TabStop = false;
			this.panel9.Controls.Add(this.panel24);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(259, 647);
			this.panel9.TabIndex = 67;
			this.panel24.Controls.Add(this.resourcesTabControl);
			this.panel24.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel24.Location = new System.Drawing.Point(0, 0);
			this.panel24.Name = "panel24";
			this.panel24.Size = new System.Drawing.Size(259, 647);
			this.panel24.TabIndex = 22;
			// A white background for the whole control, set through an appearance declared here
			// rather than at the top with the others.
			Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
			appearance121.BackColor = System.Drawing.Color.White;
			this.resourcesTabControl.Appearance = appearance121;
			// Resources reuse the "Filter Tabs" menu key of the task list, so the same toolbar
			// tool serves both.
			this.ultraToolbarsManager1.SetContextMenuUltra(this.resourcesTabControl, "Filter Tabs");
			this.resourcesTabControl.Controls.Add(this.ultraTabSharedControlsPage11);
			this.resourcesTabControl.Controls.Add(this.ultraTabPageControl22);
			this.resourcesTabControl.Controls.Add(this.ultraTabPageControl29);
			this.resourcesTabControl.Controls.Add(this.ultraTabPageControl30);
			this.resourcesTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resourcesTabControl.Location = new System.Drawing.Point(0, 0);
			this.resourcesTabControl.Name = "resourcesTabControl";
			appearance120.BackColor = System.Drawing.Color.White;
			appearance120.FontData.BoldAsString = "True";
			appearance120.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.resourcesTabControl.SelectedTabAppearance = appearance120;
			// resourceTree1 is shared across All/Highlighted/Active in the same way as the other
			// list trees, and is parented to ultraTabSharedControlsPage11 below.
			this.resourcesTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[1]
			{
				this.resourceTree1
			});
			this.resourcesTabControl.SharedControlsPage = this.ultraTabSharedControlsPage11;
			this.resourcesTabControl.Size = new System.Drawing.Size(259, 647);
			this.resourcesTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
			this.resourcesTabControl.TabIndex = 20;
			this.resourcesTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowAutoSize;
			// Keys equal captions here, matching the contact list rather than the task list's "0"
			// key.
			tab76.Key = "All";
			tab76.TabPage = this.ultraTabPageControl22;
			tab76.Text = "All";
			tab75.Key = "Highlighted";
			tab75.TabPage = this.ultraTabPageControl29;
			tab75.Text = "Highlighted";
			tab74.Key = "Active";
			tab74.TabPage = this.ultraTabPageControl30;
			tab74.Text = "Active";
			this.resourcesTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[3]
			{
				tab76,
				tab75,
				tab74
			});
			this.resourcesTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.resourcesTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(resourcesTabControl_SelectedTabChanged);
			this.ultraTabSharedControlsPage11.Controls.Add(this.resourceTree1);
			this.ultraTabSharedControlsPage11.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage11.Name = "ultraTabSharedControlsPage11";
			this.ultraTabSharedControlsPage11.Size = new System.Drawing.Size(257, 626);
			// Page for the filter-building area, split vertically rather than horizontally.
			this.ultraTabPageControl12.Controls.Add(this.panel17);
			this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl12.Name = "ultraTabPageControl12";
			this.ultraTabPageControl12.Size = new System.Drawing.Size(600, 647);
			// Docking again runs from the last-added child: panel18 (Top, 360) first, splitter7
			// (Top, 5) at y = 360, then panel19 fills the rest at y = 365 with 647 − 360 − 5 = 282
			// pixels of height.
			this.panel17.Controls.Add(this.panel19);
			this.panel17.Controls.Add(this.splitter7);
			this.panel17.Controls.Add(this.panel18);
			this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel17.Location = new System.Drawing.Point(0, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(600, 647);
			this.panel17.TabIndex = 0;
			this.panel19.Controls.Add(this.panel20);
			this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel19.Location = new System.Drawing.Point(0, 365);
			this.panel19.Name = "panel19";
			this.panel19.Size = new System.Drawing.Size(600, 282);
			this.panel19.TabIndex = 2;
			this.panel20.Controls.Add(this.filterTabControl);
			this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel20.Location = new System.Drawing.Point(0, 0);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(600, 282);
			this.panel20.TabIndex = 0;
			// The lower pane holds one page, ultraTabPageControl20, under a single captioned tab.
			this.filterTabControl.Controls.Add(this.ultraTabSharedControlsPage8);
			this.filterTabControl.Controls.Add(this.ultraTabPageControl20);
			this.filterTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.filterTabControl.Location = new System.Drawing.Point(0, 0);
			this.filterTabControl.Name = "filterTabControl";
			appearance119.BackColor = System.Drawing.Color.White;
			appearance119.FontData.BoldAsString = "True";
			appearance119.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.filterTabControl.SelectedTabAppearance = appearance119;
			this.filterTabControl.SharedControlsPage = this.ultraTabSharedControlsPage8;
			this.filterTabControl.Size = new System.Drawing.Size(600, 282);
			// VisualStudio2005 style sets this control apart from the Flat style of the other tab
			// controls, while ViewStyle is still Office2003 like theirs.
			this.filterTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
			this.filterTabControl.TabIndex = 0;
			// MultiRowTabsPerRow with TabsPerRow = 1 gives the single long-captioned tab a row to
			// itself.
			this.filterTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsPerRow;
			// tab73 is the only tab here without a Key, so it can be reached only by index or
			// through its page, not by key.
			tab73.TabPage = this.ultraTabPageControl20;
			tab73.Text = "Construct Filter Expressions by Drag-and-Dropping Elements from Above";
			this.filterTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[1]
			{
				tab73
			});
			this.filterTabControl.TabsPerRow = 1;
			this.filterTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.ultraTabSharedControlsPage8.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage8.Name = "ultraTabSharedControlsPage8";
			this.ultraTabSharedControlsPage8.Size = new System.Drawing.Size(598, 261);
			// Top docking turns this splitter horizontal, so dragging it changes the height of
			// panel18 and with it the split between the category tabs and the expression pane.
			this.splitter7.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter7.Location = new System.Drawing.Point(0, 360);
			this.splitter7.Name = "splitter7";
			this.splitter7.Size = new System.Drawing.Size(600, 5);
			this.splitter7.TabIndex = 1;
			this.splitter7.TabStop = false;
			// The 360-pixel height sets the starting size of the upper pane; splitter7 is what
			// changes it at run time.
			this.panel18.Controls.Add(this.panel22);
			this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel18.Location = new System.Drawing.Point(0, 0);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(600, 360);
			this.panel18.TabIndex = 0;
			this.panel22.Controls.Add(this.categoryTabControl);
			this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel22.Location = new System.Drawing.Point(0, 0);
			this.panel22.Name = "panel22";
			this.panel22.Size = new System.Drawing.Size(600, 360);
			this.panel22.TabIndex = 0;
			// Six tab pages plus the shared page; ultraTabPageControl61, configured at the start
			// of this method, is the last one and becomes the Filter tab.
			this.categoryTabControl.Controls.Add(this.ultraTabSharedControlsPage5);
			this.categoryTabControl.Controls.Add(this.ultraTabPageControl13);
			this.categoryTabControl.Controls.Add(this.ultraTabPageControl14);
			this.categoryTabControl.Controls.Add(this.ultraTabPageControl15);
			this.categoryTabControl.Controls.Add(this.ultraTabPageControl19);
			this.categoryTabControl.Controls.Add(this.ultraTabPageControl23);
			this.categoryTabControl.Controls.Add(this.ultraTabPageControl61);
			this.categoryTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.categoryTabControl.Location = new System.Drawing.Point(0, 0);
			this.categoryTabControl.Name = "categoryTabControl";
			// Orange selected-tab styling is the same in both filter-area controls, tying the
			// upper and lower panes together.
			appearance118.BackColor = System.Drawing.Color.White;
			appearance118.FontData.BoldAsString = "True";
			appearance118.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.categoryTabControl.SelectedTabAppearance = appearance118;
			this.categoryTabControl.SharedControlsPage = this.ultraTabSharedControlsPage5;
			this.categoryTabControl.Size = new System.Drawing.Size(600, 360);
			this.categoryTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
			this.categoryTabControl.TabIndex = 0;
			this.categoryTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowAutoSize;
			this.categoryTabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
			// Display order is Category, Priority, Status, Resource, Contact, Filter. Status is
			// shown third even though its page, ultraTabPageControl23, is added to Controls after
			// the Resource and Contact pages.
			tab72.Key = "Category";
			tab72.TabPage = this.ultraTabPageControl13;
			tab72.Text = "Category";
			tab71.Key = "Priority";
			tab71.TabPage = this.ultraTabPageControl14;
			tab71.Text = "Priority";
			tab70.Key = "Status";
			tab70.TabPage = this.ultraTabPageControl23;
			tab70.Text = "Status";
			tab69.Key = "Resource";
			tab69.TabPage = this.ultraTabPageControl15;
			tab69.Text = "Resource";
			tab68.Key = "Contact";
			tab68.TabPage = this.ultraTabPageControl19;
			tab68.Text = "Contact";
			tab67.Key = "Filter";
			tab67.TabPage = this.ultraTabPageControl61;
			tab67.Text = "Filter";
			this.categoryTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[6]
			{
				tab72,
				tab71,
				tab70,
				tab69,
				tab68,
				tab67
			});
			// TabsPerRow is 4 for six tabs, alongside the MultiRowAutoSize layout set above.
			this.categoryTabControl.TabsPerRow = 4;
			this.categoryTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			// Only the category control gets a SelectedTabChanged handler; the lower
			// filterTabControl has no event wired in this method.
			this.categoryTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(categoryTabControl_SelectedTabChanged);
			this.ultraTabSharedControlsPage5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage5.Name = "ultraTabSharedControlsPage5";
			this.ultraTabSharedControlsPage5.Size = new System.Drawing.Size(598, 339);
			// Two more 600×647 pages, the same size as the area pages above, parked offscreen.
			// Nothing is added to their Controls in this method.
			this.ultraTabPageControl27.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl27.Name = "ultraTabPageControl27";
			this.ultraTabPageControl27.Size = new System.Drawing.Size(600, 647);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(600, 647);
			// With AllowAllDayEvents off, appointments in this calendar info are not shown as
			// all-day events.
			this.resourceCalendarInfo.AllowAllDayEvents = false;
			// Pointing both binding sets at the form makes appointment and owner bindings use the
			// form's BindingContext, so they share position tracking with other bindings on the
			// form.
			this.resourceCalendarInfo.DataBindingsForAppointments.BindingContextControl = this;
			this.resourceCalendarInfo.DataBindingsForOwners.BindingContextControl = this;
			// Weeks start on Sunday for every view that reads from resourceCalendarInfo.
			this.resourceCalendarInfo.FirstDayOfWeek = Infragistics.Win.UltraWinSchedule.FirstDayOfWeek.Sunday;
			// Interval is in milliseconds, so 1000.0 means one Elapsed event per second once the
			// timer runs. Nothing in this method starts it.
			this.mainTimer.Interval = 1000.0;
			// The form is the synchronizing object, so each Elapsed call is marshalled through the
			// form and needs the form's window handle to exist.
			this.mainTimer.SynchronizingObject = this;
			this.mainTimer.Elapsed += new System.Timers.ElapsedEventHandler(mainTimer_Elapsed);
			// Full menus always shown, toolbars locked, runtime customization off and no
			// quick-customize button: users cannot rearrange or customize the toolbars.
			this.ultraToolbarsManager1.AlwaysShowFullMenus = true;
			this.ultraToolbarsManager1.DesignerFlags = 0;
			// Toolbars dock inside the form itself, and imageList1 is the image source for both
			// large and small tool images, the same list filtersTree2 uses.
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ImageListLarge = this.imageList1;
			this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
			this.ultraToolbarsManager1.LockToolbars = true;
			this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
		}

		#endregion Designer Generated Code
	}
}
