/*
 * Sets properties on the form's to-do trees, task-log trees, day, week and month calendar views,
 * month pickers and the tab controls that hold them, then attaches their event handlers. None of
 * these controls is created here; each is reached through `this`, so every field must already
 * exist before InitializeTodoAndLogTrees runs, or the first property set throws a
 * NullReferenceException. Only the Appearance, Override and UltraTab helpers are created locally,
 * at the top, and afterwards each one is reachable only through the property it is assigned to.
 * Controls of one kind share a single set of handlers, so those handlers must act on the sender
 * rather than on a fixed field. Every calendar control points at the one workItemCalendarInfo, so
 * all of them present the same appointment data.
 */
#region Using directives

using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace TaskTrackAnalyst
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Auto-Generated Code

        /// <summary>
        /// Works through the pages and controls one block at a time, setting layout, appearance,
        /// context menu and event wiring for each. The blocks depend on each other only where a
        /// container's Controls.Add, a tab's TabPage or a SharedControls list names an object
        /// configured in another block. Calling the method a second time would attach every handler
        /// again, because each `+=` appends another delegate, and each handler would then run twice
        /// per event.
        /// </summary>
        private void InitializeTodoAndLogTrees()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override override6 = new Infragistics.Win.UltraWinTree.Override();
            // Reads the resources stored for the MainForm type. Only the image list stream below
            // is fetched through it, under the key imageList1.ImageStream, and that key must match
            // an entry in those resources.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            // override2, override1, override4, override5, override8 and override9 each serve one
            // of the six log trees. All carry the same single setting, Multiline, and no two trees
            // share one.
            Infragistics.Win.UltraWinTree.Override override2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            // appearance1, appearance3 and appearance4 style ultraDayView2's non-working slots,
            // time labels and working slots. appearance5, appearance8 and appearance9 repeat the
            // same values for ultraDayView3.
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override override3 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override override4 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override override5 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override override7 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override override8 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override override9 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(332, 480);
            // 
            // todoTree1
            // 
            this.todoTree1.AllowDrop = true;
            // Each to-do tree gets its own Appearance object carrying the same white BackColor.
            appearance2.BackColor = System.Drawing.Color.White;
            this.todoTree1.Appearance = appearance2;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.todoTree1, "Todo");
            // Dock Fill makes the tree cover its whole container, so layout replaces the Location
            // and Size set below. The 332 by 480 size equals the page size, so the recorded bounds
            // already agree with the docked ones.
            this.todoTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            // FullRowSelect lets a click anywhere across a node's row select that node.
            this.todoTree1.FullRowSelect = true;
            // HideSelection false keeps the selected nodes highlighted after the tree loses focus,
            // for example while its context menu is open.
            this.todoTree1.HideSelection = false;
            // Every tree in this method uses imageList1, so any image index set on a node refers
            // to that one 16 by 16 list.
            this.todoTree1.ImageList = this.imageList1;
            this.todoTree1.Location = new System.Drawing.Point(0, 0);
            this.todoTree1.Name = "todoTree1";
            // AllowDelete True lets the user remove nodes, which raises BeforeDelete and
            // AfterDelete, both wired below. The CheckBox style gives every node a check box whose
            // changes raise AfterCheck. Extended selection lets Ctrl and Shift select several
            // nodes, so the delete and drag handlers can receive more than one node at a time.
            override6.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            override6.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            override6.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            // Assigning the Override applies these node settings across the whole tree.
            this.todoTree1.Override = override6;
            this.todoTree1.ShowLines = false;
            this.todoTree1.Size = new System.Drawing.Size(332, 480);
            this.todoTree1.TabIndex = 65;
            this.todoTree1.AfterDelete += new Infragistics.Win.UltraWinTree.ChangedEventHandler(this.todoTree_AfterDelete);
            this.todoTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.todoTree_DragOver);
            // SelectionDragStart is raised when the user starts dragging the selected nodes.
            // QueryContinueDrag is then raised on this tree as the drag source while the drag
            // lasts, and DragOver, DragDrop and DragLeave deal with items dragged over the tree,
            // which AllowDrop true permits.
            this.todoTree1.SelectionDragStart += new System.EventHandler(this.todoTree_SelectionDragStart);
            // MouseEnterAutoSelect is attached to every tree, day view, week view, month view and
            // month picker in this method, so it runs whenever the pointer enters any of them.
            this.todoTree1.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // BeforeDelete is raised while the nodes are still in the tree, and AfterDelete once
            // they have been removed. Code that needs the deleted nodes' data has to read it in
            // the first of the two.
            this.todoTree1.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.todoTree_BeforeDelete);
            this.todoTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.todoTree_MouseDown);
            this.todoTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.todoTree_DragDrop);
            this.todoTree1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.todoTree_QueryContinueDrag);
            // AfterCheck follows a change to a node's check box, which exists only because of the
            // CheckBox node style above.
            this.todoTree1.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.todoTree_AfterCheck);
            this.todoTree1.DragLeave += new System.EventHandler(this.todoTree_DragLeave);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // The stream holds the images in the list. It is read through the ResourceManager
            // created at the top, and the explicit cast throws InvalidCastException if the
            // resource entry holds any other type.
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ultraTabPageControl50
            // 
            this.ultraTabPageControl50.Location = new System.Drawing.Point(-10000, -10000);
            // (-10000, -10000) lies far outside any visible area, so this page stays out of sight.
            // Pages placed at (1, 20) sit inside their tab control, just below the row of tabs.
            this.ultraTabPageControl50.Name = "ultraTabPageControl50";
            this.ultraTabPageControl50.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl51
            // 
            this.ultraTabPageControl51.Location = new System.Drawing.Point(-10000, -10000);
            // Like ultraTabPageControl50, this page only gets a name, an off-screen position and a
            // size; no child control is added to it here.
            this.ultraTabPageControl51.Name = "ultraTabPageControl51";
            this.ultraTabPageControl51.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl69
            // 
            this.ultraTabPageControl69.Controls.Add(this.workTree1);
            // (1, 20) puts the page one pixel in from the left border and 20 pixels down, clear of
            // the tab row.
            this.ultraTabPageControl69.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl69.Name = "ultraTabPageControl69";
            this.ultraTabPageControl69.Size = new System.Drawing.Size(332, 480);
            // 
            // workTree1
            // 
            this.ultraToolbarsManager1.SetContextMenuUltra(this.workTree1, "Task Log Menu");
            this.workTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            // As with the to-do trees, the selection stays highlighted when focus moves away, so a
            // context-menu command can still see which entry was chosen.
            this.workTree1.HideSelection = false;
            this.workTree1.ImageList = this.imageList1;
            this.workTree1.Location = new System.Drawing.Point(0, 0);
            this.workTree1.Name = "workTree1";
            // Multiline True lets a node's text wrap over several lines instead of being held to
            // one.
            override2.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.workTree1.Override = override2;
            // ShowLines false hides the connector lines between parent and child nodes, as in
            // every tree set up here.
            this.workTree1.ShowLines = false;
            this.workTree1.Size = new System.Drawing.Size(332, 480);
            // The log trees all use TabIndex 2, each inside its own page.
            this.workTree1.TabIndex = 2;
            // Log trees set no AllowDrop, no delete permission and no check boxes. They react only
            // to the pointer entering, mouse presses, and nodes expanding or collapsing.
            this.workTree1.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // AfterExpand and AfterCollapse are raised once a node has opened or closed. Because
            // the handlers are shared by six trees, they must find the node through their event
            // arguments and the tree through sender, not through workTree1.
            this.workTree1.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterExpand);
            // workLogTree_MouseDown handles presses on all six log trees. Like the to-do handler,
            // it must use sender to learn which tree was pressed.
            this.workTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.workLogTree_MouseDown);
            this.workTree1.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterCollapse);
            // 
            // ultraTabPageControl79
            // 
            this.ultraTabPageControl79.Location = new System.Drawing.Point(-10000, -10000);
            // The empty pages here and below stay off-screen at (-10000, -10000) with the standard
            // 332 by 480 size; only the pages that host a control are placed at (1, 20).
            this.ultraTabPageControl79.Name = "ultraTabPageControl79";
            this.ultraTabPageControl79.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl81
            // 
            this.ultraTabPageControl81.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl81.Name = "ultraTabPageControl81";
            this.ultraTabPageControl81.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl158
            // 
            this.ultraTabPageControl158.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl158.Name = "ultraTabPageControl158";
            this.ultraTabPageControl158.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl161
            // 
            this.ultraTabPageControl161.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl161.Name = "ultraTabPageControl161";
            this.ultraTabPageControl161.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl116
            // 
            this.ultraTabPageControl116.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl116.Name = "ultraTabPageControl116";
            this.ultraTabPageControl116.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl185
            // 
            this.ultraTabPageControl185.Controls.Add(this.workTree2);
            // This page hosts workTree2 and, like ultraTabPageControl69, sits at (1, 20).
            this.ultraTabPageControl185.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl185.Name = "ultraTabPageControl185";
            this.ultraTabPageControl185.Size = new System.Drawing.Size(332, 480);
            // 
            // workTree2
            // 
            this.ultraToolbarsManager1.SetContextMenuUltra(this.workTree2, "Task Log Menu");
            this.workTree2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workTree2.HideSelection = false;
            this.workTree2.ImageList = this.imageList1;
            this.workTree2.Location = new System.Drawing.Point(0, 0);
            this.workTree2.Name = "workTree2";
            override1.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.workTree2.Override = override1;
            this.workTree2.ShowLines = false;
            this.workTree2.Size = new System.Drawing.Size(332, 480);
            this.workTree2.TabIndex = 2;
            this.workTree2.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // Same three workLogTree_ handlers as workTree1.
            this.workTree2.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterExpand);
            this.workTree2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.workLogTree_MouseDown);
            this.workTree2.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterCollapse);
            // 
            // ultraTabPageControl187
            // 
            this.ultraTabPageControl187.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl187.Name = "ultraTabPageControl187";
            this.ultraTabPageControl187.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl189
            // 
            this.ultraTabPageControl189.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl189.Name = "ultraTabPageControl189";
            this.ultraTabPageControl189.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl195
            // 
            this.ultraTabPageControl195.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl195.Name = "ultraTabPageControl195";
            this.ultraTabPageControl195.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl196
            // 
            this.ultraTabPageControl196.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl196.Name = "ultraTabPageControl196";
            this.ultraTabPageControl196.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl193
            // 
            this.ultraTabPageControl193.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl193.Name = "ultraTabPageControl193";
            this.ultraTabPageControl193.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl55
            // 
            this.ultraTabPageControl55.Controls.Add(this.ultraDayView2);
            this.ultraTabPageControl55.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl55.Name = "ultraTabPageControl55";
            this.ultraTabPageControl55.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraDayView2
            // 
            this.ultraDayView2.AllowDrop = true;
            // With AllowDrop set, items can be dropped on the day view. AutoAppointmentCreate lets
            // the user type into selected time slots to create an appointment in place.
            this.ultraDayView2.AutoAppointmentCreate = true;
            // workItemCalendarInfo is the one CalendarInfo shared by both day views, the four week
            // and month views and both month pickers. An appointment added, moved or deleted in
            // one of them therefore belongs to the data the others display.
            this.ultraDayView2.CalendarInfo = this.workItemCalendarInfo;
            // WorkItem is the popup tool key for both day views.
            this.ultraToolbarsManager1.SetContextMenuUltra(this.ultraDayView2, "WorkItem");
            // Draws a marker at the current time of day across the slots.
            this.ultraDayView2.CurrentTimeIndicatorVisible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDayView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraDayView2.Location = new System.Drawing.Point(0, 0);
            this.ultraDayView2.Name = "ultraDayView2";
            // Working and non-working slots both get a white background through separate
            // Appearance objects, so the view draws no colour difference between working and
            // non-working hours.
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraDayView2.NonWorkingHourTimeSlotAppearance = appearance1;
            this.ultraDayView2.Size = new System.Drawing.Size(332, 480);
            this.ultraDayView2.TabIndex = 69;
            // The time labels beside the slots use a 9-point font.
            appearance3.FontData.SizeInPoints = 9F;
            this.ultraDayView2.TimeSlotDescriptorAppearance = appearance3;
            // Thirty-minute slots mean two rows per hour; for example, a span from 09:00 to 17:00
            // is 8 × 2 = 16 slots.
            this.ultraDayView2.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.Thirty;
            appearance4.BackColor = System.Drawing.Color.White;
            this.ultraDayView2.WorkingHourTimeSlotAppearance = appearance4;
            // The ten ultraDayView_ handlers are shared with ultraDayView3 and must use sender to
            // tell which day view raised the event.
            this.ultraDayView2.DragOver += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragOver);
            // AfterAppointmentsDeleted runs once the appointments are gone from
            // workItemCalendarInfo. BeforeAppointmentsDeleted, wired last, runs while they still
            // exist.
            this.ultraDayView2.AfterAppointmentsDeleted += new Infragistics.Win.UltraWinSchedule.AfterAppointmentsDeletedEventHandler(this.ultraDayView_AfterAppointmentsDeleted);
            // Raised before an appointment enters editing in the view.
            this.ultraDayView2.BeforeAppointmentEdited += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.ultraDayView_BeforeAppointmentEdited);
            this.ultraDayView2.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // Moves and resizes are reported only after they happen, through
            // AfterAppointmentsMoved and AfterAppointmentResized, so by then the appointment
            // already carries its new start and end.
            this.ultraDayView2.AfterAppointmentsMoved += new Infragistics.Win.UltraWinSchedule.AfterAppointmentsMovedEventHandler(this.ultraDayView_AfterAppointmentsMoved);
            this.ultraDayView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraDayView_MouseDown);
            // DragOver, DragDrop and DragLeave handle items dragged onto the day view. The to-do
            // trees and month pickers handle the same three events with handlers of their own.
            this.ultraDayView2.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragDrop);
            this.ultraDayView2.AfterAppointmentResized += new Infragistics.Win.UltraWinSchedule.AfterAppointmentResizedEventHandler(this.ultraDayView_AfterAppointmentResized);
            this.ultraDayView2.DragLeave += new System.EventHandler(this.ultraDayView_DragLeave);
            this.ultraDayView2.BeforeAppointmentsDeleted += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentsDeletedEventHandler(this.ultraDayView_BeforeAppointmentsDeleted);
            // 
            // ultraTabPageControl56
            // 
            this.ultraTabPageControl56.Controls.Add(this.contactsWeekView);
            this.ultraTabPageControl56.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl56.Name = "ultraTabPageControl56";
            this.ultraTabPageControl56.Size = new System.Drawing.Size(332, 480);
            // 
            // contactsWeekView
            // 
            this.contactsWeekView.CalendarInfo = this.workItemCalendarInfo;
            this.contactsWeekView.CalendarLook = this.ultraCalendarLook1;
            // Week View and Month View are separate popup tool keys, each reused by the matching
            // view on the resources side.
            this.ultraToolbarsManager1.SetContextMenuUltra(this.contactsWeekView, "Week View");
            this.contactsWeekView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactsWeekView.Location = new System.Drawing.Point(0, 0);
            this.contactsWeekView.Name = "contactsWeekView";
            this.contactsWeekView.Size = new System.Drawing.Size(332, 480);
            this.contactsWeekView.TabIndex = 5;
            // Only MouseEnter is handled on the week and month views. They set no AllowDrop, and
            // no drag or appointment handlers are attached to them.
            this.contactsWeekView.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl57
            // 
            this.ultraTabPageControl57.Controls.Add(this.contactsMonthView);
            this.ultraTabPageControl57.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl57.Name = "ultraTabPageControl57";
            this.ultraTabPageControl57.Size = new System.Drawing.Size(332, 480);
            // 
            // contactsMonthView
            // 
            this.contactsMonthView.AutoAppointmentDialog = false;
            this.contactsMonthView.CalendarInfo = this.workItemCalendarInfo;
            this.contactsMonthView.CalendarLook = this.ultraCalendarLook1;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.contactsMonthView, "Month View");
            this.contactsMonthView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactsMonthView.Location = new System.Drawing.Point(0, 0);
            this.contactsMonthView.Name = "contactsMonthView";
            this.contactsMonthView.Size = new System.Drawing.Size(332, 480);
            this.contactsMonthView.TabIndex = 2;
            this.contactsMonthView.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl59
            // 
            this.ultraTabPageControl59.Controls.Add(this.todoTree2);
            this.ultraTabPageControl59.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl59.Name = "ultraTabPageControl59";
            this.ultraTabPageControl59.Size = new System.Drawing.Size(332, 480);
            // 
            // todoTree2
            // 
            this.todoTree2.AllowDrop = true;
            appearance7.BackColor = System.Drawing.Color.White;
            this.todoTree2.Appearance = appearance7;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.todoTree2, "Todo");
            this.todoTree2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.todoTree2.FullRowSelect = true;
            this.todoTree2.HideSelection = false;
            this.todoTree2.ImageList = this.imageList1;
            this.todoTree2.Location = new System.Drawing.Point(0, 0);
            this.todoTree2.Name = "todoTree2";
            override3.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            override3.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            override3.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.todoTree2.Override = override3;
            this.todoTree2.ShowLines = false;
            this.todoTree2.Size = new System.Drawing.Size(332, 480);
            this.todoTree2.TabIndex = 65;
            this.todoTree2.AfterDelete += new Infragistics.Win.UltraWinTree.ChangedEventHandler(this.todoTree_AfterDelete);
            this.todoTree2.DragOver += new System.Windows.Forms.DragEventHandler(this.todoTree_DragOver);
            this.todoTree2.SelectionDragStart += new System.EventHandler(this.todoTree_SelectionDragStart);
            this.todoTree2.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            this.todoTree2.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.todoTree_BeforeDelete);
            this.todoTree2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.todoTree_MouseDown);
            this.todoTree2.DragDrop += new System.Windows.Forms.DragEventHandler(this.todoTree_DragDrop);
            this.todoTree2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.todoTree_QueryContinueDrag);
            this.todoTree2.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.todoTree_AfterCheck);
            this.todoTree2.DragLeave += new System.EventHandler(this.todoTree_DragLeave);
            // 
            // ultraTabPageControl60
            // 
            this.ultraTabPageControl60.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl60.Name = "ultraTabPageControl60";
            this.ultraTabPageControl60.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl62
            // 
            this.ultraTabPageControl62.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl62.Name = "ultraTabPageControl62";
            this.ultraTabPageControl62.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl35
            // 
            this.ultraTabPageControl35.Controls.Add(this.contactsTaskLogTree);
            // Hosts contactsTaskLogTree at the visible (1, 20) position.
            this.ultraTabPageControl35.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl35.Name = "ultraTabPageControl35";
            this.ultraTabPageControl35.Size = new System.Drawing.Size(332, 480);
            // 
            // contactsTaskLogTree
            // 
            this.ultraToolbarsManager1.SetContextMenuUltra(this.contactsTaskLogTree, "Task Log Menu");
            this.contactsTaskLogTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactsTaskLogTree.HideSelection = false;
            this.contactsTaskLogTree.ImageList = this.imageList1;
            this.contactsTaskLogTree.Location = new System.Drawing.Point(0, 0);
            this.contactsTaskLogTree.Name = "contactsTaskLogTree";
            override4.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.contactsTaskLogTree.Override = override4;
            this.contactsTaskLogTree.ShowLines = false;
            this.contactsTaskLogTree.Size = new System.Drawing.Size(332, 480);
            this.contactsTaskLogTree.TabIndex = 2;
            this.contactsTaskLogTree.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // Same shared workLogTree_ expand, collapse and mouse handlers.
            this.contactsTaskLogTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterExpand);
            this.contactsTaskLogTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.workLogTree_MouseDown);
            this.contactsTaskLogTree.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterCollapse);
            // 
            // ultraTabPageControl36
            // 
            this.ultraTabPageControl36.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl36.Name = "ultraTabPageControl36";
            this.ultraTabPageControl36.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl37
            // 
            this.ultraTabPageControl37.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl37.Name = "ultraTabPageControl37";
            this.ultraTabPageControl37.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl41
            // 
            this.ultraTabPageControl41.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl41.Name = "ultraTabPageControl41";
            this.ultraTabPageControl41.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl42
            // 
            this.ultraTabPageControl42.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl42.Name = "ultraTabPageControl42";
            this.ultraTabPageControl42.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl40
            // 
            this.ultraTabPageControl40.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl40.Name = "ultraTabPageControl40";
            this.ultraTabPageControl40.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl43
            // 
            this.ultraTabPageControl43.Controls.Add(this.contactsDayLogTree);
            // Hosts contactsDayLogTree at the visible position.
            this.ultraTabPageControl43.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl43.Name = "ultraTabPageControl43";
            this.ultraTabPageControl43.Size = new System.Drawing.Size(332, 480);
            // 
            // contactsDayLogTree
            // 
            this.ultraToolbarsManager1.SetContextMenuUltra(this.contactsDayLogTree, "Task Log Menu");
            this.contactsDayLogTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactsDayLogTree.HideSelection = false;
            this.contactsDayLogTree.ImageList = this.imageList1;
            this.contactsDayLogTree.Location = new System.Drawing.Point(0, 0);
            this.contactsDayLogTree.Name = "contactsDayLogTree";
            override5.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.contactsDayLogTree.Override = override5;
            this.contactsDayLogTree.ShowLines = false;
            this.contactsDayLogTree.Size = new System.Drawing.Size(332, 480);
            this.contactsDayLogTree.TabIndex = 2;
            this.contactsDayLogTree.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            this.contactsDayLogTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterExpand);
            this.contactsDayLogTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.workLogTree_MouseDown);
            this.contactsDayLogTree.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterCollapse);
            // 
            // ultraTabPageControl44
            // 
            this.ultraTabPageControl44.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl44.Name = "ultraTabPageControl44";
            this.ultraTabPageControl44.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl45
            // 
            this.ultraTabPageControl45.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl45.Name = "ultraTabPageControl45";
            this.ultraTabPageControl45.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl53
            // 
            this.ultraTabPageControl53.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl53.Name = "ultraTabPageControl53";
            this.ultraTabPageControl53.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl54
            // 
            this.ultraTabPageControl54.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl54.Name = "ultraTabPageControl54";
            this.ultraTabPageControl54.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl46
            // 
            this.ultraTabPageControl46.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl46.Name = "ultraTabPageControl46";
            this.ultraTabPageControl46.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl70
            // 
            this.ultraTabPageControl70.Controls.Add(this.ultraDayView3);
            // Hosts ultraDayView3.
            this.ultraTabPageControl70.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl70.Name = "ultraTabPageControl70";
            // This page and the resources week and month pages are 333 by 481, one pixel larger
            // each way than the other pages. Because the day view uses Dock Fill, it follows the
            // page at either size.
            this.ultraTabPageControl70.Size = new System.Drawing.Size(333, 481);
            // 
            // ultraDayView3
            // 
            this.ultraDayView3.AllowDrop = true;
            this.ultraDayView3.AutoAppointmentCreate = true;
            this.ultraDayView3.CalendarInfo = this.workItemCalendarInfo;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.ultraDayView3, "WorkItem");
            this.ultraDayView3.CurrentTimeIndicatorVisible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDayView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraDayView3.Location = new System.Drawing.Point(0, 0);
            this.ultraDayView3.Name = "ultraDayView3";
            appearance5.BackColor = System.Drawing.Color.White;
            this.ultraDayView3.NonWorkingHourTimeSlotAppearance = appearance5;
            // Matches the 333 by 481 page.
            this.ultraDayView3.Size = new System.Drawing.Size(333, 481);
            this.ultraDayView3.TabIndex = 69;
            appearance8.FontData.SizeInPoints = 9F;
            this.ultraDayView3.TimeSlotDescriptorAppearance = appearance8;
            this.ultraDayView3.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.Thirty;
            appearance9.BackColor = System.Drawing.Color.White;
            this.ultraDayView3.WorkingHourTimeSlotAppearance = appearance9;
            // Same ultraDayView_ handlers as ultraDayView2, so every drag, edit, move, resize and
            // delete on either day view goes through one code path.
            this.ultraDayView3.DragOver += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragOver);
            this.ultraDayView3.AfterAppointmentsDeleted += new Infragistics.Win.UltraWinSchedule.AfterAppointmentsDeletedEventHandler(this.ultraDayView_AfterAppointmentsDeleted);
            this.ultraDayView3.BeforeAppointmentEdited += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.ultraDayView_BeforeAppointmentEdited);
            this.ultraDayView3.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            this.ultraDayView3.AfterAppointmentsMoved += new Infragistics.Win.UltraWinSchedule.AfterAppointmentsMovedEventHandler(this.ultraDayView_AfterAppointmentsMoved);
            this.ultraDayView3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraDayView_MouseDown);
            this.ultraDayView3.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragDrop);
            this.ultraDayView3.AfterAppointmentResized += new Infragistics.Win.UltraWinSchedule.AfterAppointmentResizedEventHandler(this.ultraDayView_AfterAppointmentResized);
            this.ultraDayView3.DragLeave += new System.EventHandler(this.ultraDayView_DragLeave);
            this.ultraDayView3.BeforeAppointmentsDeleted += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentsDeletedEventHandler(this.ultraDayView_BeforeAppointmentsDeleted);
            // 
            // ultraTabPageControl71
            // 
            this.ultraTabPageControl71.Controls.Add(this.resourcesWeekView);
            this.ultraTabPageControl71.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl71.Name = "ultraTabPageControl71";
            this.ultraTabPageControl71.Size = new System.Drawing.Size(333, 481);
            // 
            // resourcesWeekView
            // 
            this.resourcesWeekView.CalendarInfo = this.workItemCalendarInfo;
            this.resourcesWeekView.CalendarLook = this.ultraCalendarLook1;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.resourcesWeekView, "Week View");
            this.resourcesWeekView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourcesWeekView.Location = new System.Drawing.Point(0, 0);
            this.resourcesWeekView.Name = "resourcesWeekView";
            this.resourcesWeekView.Size = new System.Drawing.Size(333, 481);
            this.resourcesWeekView.TabIndex = 5;
            this.resourcesWeekView.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl72
            // 
            this.ultraTabPageControl72.Controls.Add(this.resourcesMonthView);
            this.ultraTabPageControl72.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl72.Name = "ultraTabPageControl72";
            this.ultraTabPageControl72.Size = new System.Drawing.Size(333, 481);
            // 
            // resourcesMonthView
            // 
            this.resourcesMonthView.AutoAppointmentDialog = false;
            this.resourcesMonthView.CalendarInfo = this.workItemCalendarInfo;
            this.resourcesMonthView.CalendarLook = this.ultraCalendarLook1;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.resourcesMonthView, "Month View");
            this.resourcesMonthView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourcesMonthView.Location = new System.Drawing.Point(0, 0);
            this.resourcesMonthView.Name = "resourcesMonthView";
            this.resourcesMonthView.Size = new System.Drawing.Size(333, 481);
            this.resourcesMonthView.TabIndex = 2;
            this.resourcesMonthView.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl95
            // 
            this.ultraTabPageControl95.Controls.Add(this.todoTree3);
            this.ultraTabPageControl95.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl95.Name = "ultraTabPageControl95";
            this.ultraTabPageControl95.Size = new System.Drawing.Size(332, 480);
            // 
            // todoTree3
            // 
            this.todoTree3.AllowDrop = true;
            appearance10.BackColor = System.Drawing.Color.White;
            this.todoTree3.Appearance = appearance10;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.todoTree3, "Todo");
            this.todoTree3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.todoTree3.FullRowSelect = true;
            this.todoTree3.HideSelection = false;
            this.todoTree3.ImageList = this.imageList1;
            this.todoTree3.Location = new System.Drawing.Point(0, 0);
            this.todoTree3.Name = "todoTree3";
            override7.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            override7.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            override7.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.todoTree3.Override = override7;
            this.todoTree3.ShowLines = false;
            this.todoTree3.Size = new System.Drawing.Size(332, 480);
            this.todoTree3.TabIndex = 65;
            this.todoTree3.AfterDelete += new Infragistics.Win.UltraWinTree.ChangedEventHandler(this.todoTree_AfterDelete);
            this.todoTree3.DragOver += new System.Windows.Forms.DragEventHandler(this.todoTree_DragOver);
            this.todoTree3.SelectionDragStart += new System.EventHandler(this.todoTree_SelectionDragStart);
            this.todoTree3.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            this.todoTree3.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.todoTree_BeforeDelete);
            this.todoTree3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.todoTree_MouseDown);
            this.todoTree3.DragDrop += new System.Windows.Forms.DragEventHandler(this.todoTree_DragDrop);
            this.todoTree3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.todoTree_QueryContinueDrag);
            this.todoTree3.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.todoTree_AfterCheck);
            this.todoTree3.DragLeave += new System.EventHandler(this.todoTree_DragLeave);
            // 
            // ultraTabPageControl96
            // 
            this.ultraTabPageControl96.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl96.Name = "ultraTabPageControl96";
            this.ultraTabPageControl96.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl97
            // 
            this.ultraTabPageControl97.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl97.Name = "ultraTabPageControl97";
            this.ultraTabPageControl97.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl74
            // 
            this.ultraTabPageControl74.Controls.Add(this.resourcesTaskLogTree);
            // Hosts resourcesTaskLogTree at the visible position.
            this.ultraTabPageControl74.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl74.Name = "ultraTabPageControl74";
            this.ultraTabPageControl74.Size = new System.Drawing.Size(332, 480);
            // 
            // resourcesTaskLogTree
            // 
            this.ultraToolbarsManager1.SetContextMenuUltra(this.resourcesTaskLogTree, "Task Log Menu");
            this.resourcesTaskLogTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourcesTaskLogTree.HideSelection = false;
            this.resourcesTaskLogTree.ImageList = this.imageList1;
            this.resourcesTaskLogTree.Location = new System.Drawing.Point(0, 0);
            this.resourcesTaskLogTree.Name = "resourcesTaskLogTree";
            override8.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.resourcesTaskLogTree.Override = override8;
            this.resourcesTaskLogTree.ShowLines = false;
            this.resourcesTaskLogTree.Size = new System.Drawing.Size(332, 480);
            this.resourcesTaskLogTree.TabIndex = 2;
            this.resourcesTaskLogTree.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            this.resourcesTaskLogTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterExpand);
            this.resourcesTaskLogTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.workLogTree_MouseDown);
            this.resourcesTaskLogTree.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterCollapse);
            // 
            // ultraTabPageControl80
            // 
            this.ultraTabPageControl80.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl80.Name = "ultraTabPageControl80";
            this.ultraTabPageControl80.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl82
            // 
            this.ultraTabPageControl82.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl82.Name = "ultraTabPageControl82";
            this.ultraTabPageControl82.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl84
            // 
            this.ultraTabPageControl84.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl84.Name = "ultraTabPageControl84";
            this.ultraTabPageControl84.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl85
            // 
            this.ultraTabPageControl85.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl85.Name = "ultraTabPageControl85";
            this.ultraTabPageControl85.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl83
            // 
            this.ultraTabPageControl83.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl83.Name = "ultraTabPageControl83";
            this.ultraTabPageControl83.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl87
            // 
            this.ultraTabPageControl87.Controls.Add(this.resourcesDayLogTree);
            // Hosts resourcesDayLogTree at the visible position.
            this.ultraTabPageControl87.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl87.Name = "ultraTabPageControl87";
            this.ultraTabPageControl87.Size = new System.Drawing.Size(332, 480);
            // 
            // resourcesDayLogTree
            // 
            this.ultraToolbarsManager1.SetContextMenuUltra(this.resourcesDayLogTree, "Task Log Menu");
            this.resourcesDayLogTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourcesDayLogTree.HideSelection = false;
            this.resourcesDayLogTree.ImageList = this.imageList1;
            this.resourcesDayLogTree.Location = new System.Drawing.Point(0, 0);
            this.resourcesDayLogTree.Name = "resourcesDayLogTree";
            override9.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.resourcesDayLogTree.Override = override9;
            this.resourcesDayLogTree.ShowLines = false;
            this.resourcesDayLogTree.Size = new System.Drawing.Size(332, 480);
            this.resourcesDayLogTree.TabIndex = 2;
            this.resourcesDayLogTree.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            this.resourcesDayLogTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterExpand);
            this.resourcesDayLogTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.workLogTree_MouseDown);
            this.resourcesDayLogTree.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.workLogTree_AfterCollapse);
            // 
            // ultraTabPageControl88
            // 
            this.ultraTabPageControl88.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl88.Name = "ultraTabPageControl88";
            this.ultraTabPageControl88.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl89
            // 
            this.ultraTabPageControl89.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl89.Name = "ultraTabPageControl89";
            this.ultraTabPageControl89.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl91
            // 
            this.ultraTabPageControl91.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl91.Name = "ultraTabPageControl91";
            this.ultraTabPageControl91.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl92
            // 
            this.ultraTabPageControl92.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl92.Name = "ultraTabPageControl92";
            this.ultraTabPageControl92.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl90
            // 
            this.ultraTabPageControl90.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl90.Name = "ultraTabPageControl90";
            this.ultraTabPageControl90.Size = new System.Drawing.Size(332, 480);
            // 
            // ultraTabPageControl16
            // 
            this.ultraTabPageControl16.Controls.Add(this.scheduleTabControl);
            // Windows Forms docks the last-added control first. panel4 therefore takes its
            // 125-pixel strip at the top, and scheduleTabControl, added earlier, fills the space
            // that remains; swapping the two Add calls would change that layout.
            this.ultraTabPageControl16.Controls.Add(this.panel4);
            this.ultraTabPageControl16.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            // The height of 626 splits into 125 for panel4 plus 501 for scheduleTabControl, which
            // is why the tab control's Location is (0, 125).
            this.ultraTabPageControl16.Size = new System.Drawing.Size(334, 626);
            // 
            // scheduleTabControl
            // 
            this.scheduleTabControl.Controls.Add(this.ultraTabSharedControlsPage6);
            this.scheduleTabControl.Controls.Add(this.ultraTabPageControl75);
            this.scheduleTabControl.Controls.Add(this.ultraTabPageControl76);
            this.scheduleTabControl.Controls.Add(this.ultraTabPageControl78);
            this.scheduleTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleTabControl.Location = new System.Drawing.Point(0, 125);
            this.scheduleTabControl.Name = "scheduleTabControl";
            // The selected tab is drawn white with bold red text. BoldAsString takes the string
            // "True" rather than a bool.
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.FontData.BoldAsString = "True";
            appearance14.ForeColor = System.Drawing.Color.Red;
            this.scheduleTabControl.SelectedTabAppearance = appearance14;
            // SharedControlsPage names the page that holds controls shown on every tab; this
            // control's SharedControls list gets no entries in this method.
            this.scheduleTabControl.SharedControlsPage = this.ultraTabSharedControlsPage6;
            // 334 by 501 fits the 332 by 480 pages placed at (1, 20): one pixel on each side
            // across, and 20 + 480 + 1 = 501 down.
            this.scheduleTabControl.Size = new System.Drawing.Size(334, 501);
            this.scheduleTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.RoundedSoft;
            this.scheduleTabControl.TabIndex = 9;
            // SingleRowFixed keeps all three tabs in one row. RoundedSoft and the Office 2000 view
            // style only change how the tabs are drawn.
            this.scheduleTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            ultraTab1.Key = "Day";
            ultraTab1.TabPage = this.ultraTabPageControl75;
            ultraTab1.Text = "Day";
            ultraTab2.Key = "Week";
            ultraTab2.TabPage = this.ultraTabPageControl76;
            ultraTab2.Text = "Week";
            ultraTab3.Key = "Month";
            ultraTab3.TabPage = this.ultraTabPageControl78;
            ultraTab3.Text = "Month";
            // The order of the array sets the tab order from left to right: Day, Week, Month.
            this.scheduleTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.scheduleTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.MicrosoftOffice2000;
            this.scheduleTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.scheduleTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage6
            // 
            this.ultraTabSharedControlsPage6.Location = new System.Drawing.Point(-10000, -10000);
            // The shared controls page stays off-screen, at the same size as the tab pages.
            this.ultraTabSharedControlsPage6.Name = "ultraTabSharedControlsPage6";
            this.ultraTabSharedControlsPage6.Size = new System.Drawing.Size(332, 480);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.scheduleMonthSelect);
            // Docked to the top with a height of 125, this strip holds the month picker above the
            // tabs.
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(334, 125);
            this.panel4.TabIndex = 8;
            // 
            // scheduleMonthSelect
            // 
            this.scheduleMonthSelect.AllowDrop = true;
            // scheduleMonthSelect fills panel4, so layout replaces its recorded 284 by 124 with
            // the panel's 334 by 125.
            this.scheduleMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            // Shares workItemCalendarInfo and ultraCalendarLook1 with the week and month views, so
            // it draws from the same data and uses the same look.
            this.scheduleMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.scheduleMonthSelect.CalendarLook = this.ultraCalendarLook1;
            // Weekday headings are shown as a single letter, and MinimumDaySize (1, 1) allows very
            // small day cells. Together these let two months fit within the 334-pixel strip.
            this.scheduleMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.OneCharacter;
            this.scheduleMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleMonthSelect.FlatMode = true;
            this.scheduleMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.scheduleMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            // MonthDimensions (2, 1) lays out two months side by side in one row.
            this.scheduleMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.scheduleMonthSelect.Name = "scheduleMonthSelect";
            this.scheduleMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.scheduleMonthSelect.TabIndex = 53;
            // The picker acts as both drag source and drop target. QueryContinueDrag is raised on
            // it while a drag it started is under way, and DragOver, DragDrop and DragLeave handle
            // items dropped onto it.
            this.scheduleMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.scheduleMonthSelect_MouseDown);
            this.scheduleMonthSelect.DragOver += new System.Windows.Forms.DragEventHandler(this.scheduleMonthSelect_DragOver);
            this.scheduleMonthSelect.DragDrop += new System.Windows.Forms.DragEventHandler(this.scheduleMonthSelect_DragDrop);
            this.scheduleMonthSelect.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.scheduleMonthSelect_QueryContinueDrag);
            // Like every calendar and tree here, it calls MouseEnterAutoSelect when the pointer
            // enters.
            this.scheduleMonthSelect.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            this.scheduleMonthSelect.DragLeave += new System.EventHandler(this.scheduleMonthSelect_DragLeave);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.todoTabControl);
            this.ultraTabPageControl6.Controls.Add(this.panel42);
            // Unlike ultraTabPageControl16, this page starts off-screen.
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(334, 626);
            // 
            // todoTabControl
            // 
            this.todoTabControl.Controls.Add(this.ultraTabSharedControlsPage4);
            this.todoTabControl.Controls.Add(this.ultraTabPageControl9);
            this.todoTabControl.Controls.Add(this.ultraTabPageControl50);
            this.todoTabControl.Controls.Add(this.ultraTabPageControl51);
            this.todoTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.todoTabControl.Location = new System.Drawing.Point(0, 125);
            this.todoTabControl.Name = "todoTabControl";
            // Same selected-tab look as scheduleTabControl: white, bold, red.
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.FontData.BoldAsString = "True";
            appearance6.ForeColor = System.Drawing.Color.Red;
            this.todoTabControl.SelectedTabAppearance = appearance6;
            this.todoTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.todoTree1});
            this.todoTabControl.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.todoTabControl.Size = new System.Drawing.Size(334, 501);
            this.todoTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.RoundedSoft;
            this.todoTabControl.TabIndex = 8;
            this.todoTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            // These tab keys match scheduleTabControl's Day, Week and Month.
            ultraTab4.Key = "Day";
            ultraTab4.TabPage = this.ultraTabPageControl9;
            ultraTab4.Text = "Day";
            ultraTab5.Key = "Week";
            ultraTab5.TabPage = this.ultraTabPageControl50;
            ultraTab5.Text = "Week";
            ultraTab6.Key = "Month";
            ultraTab6.TabPage = this.ultraTabPageControl51;
            ultraTab6.Text = "Month";
            this.todoTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.todoTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.MicrosoftOffice2000;
            this.todoTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.todoTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Controls.Add(this.todoTree1);
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(332, 480);
            // 
            // panel42
            // 
            this.panel42.Controls.Add(this.todoMonthSelect);
            // Top-docked strip of height 125 holding the to-do month picker.
            this.panel42.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel42.Location = new System.Drawing.Point(0, 0);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(334, 125);
            this.panel42.TabIndex = 7;
            // 
            // todoMonthSelect
            // 
            this.todoMonthSelect.AllowDrop = true;
            // Set up like scheduleMonthSelect: same CalendarInfo and look, two months in one row,
            // one-letter weekday headings, and docked to fill panel42.
            this.todoMonthSelect.BackColor = System.Drawing.SystemColors.Window;
            this.todoMonthSelect.CalendarInfo = this.workItemCalendarInfo;
            this.todoMonthSelect.CalendarLook = this.ultraCalendarLook1;
            this.todoMonthSelect.DayOfWeekDisplayStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekDisplayStyle.OneCharacter;
            this.todoMonthSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.todoMonthSelect.FlatMode = true;
            this.todoMonthSelect.Location = new System.Drawing.Point(0, 0);
            this.todoMonthSelect.MinimumDaySize = new System.Drawing.Size(1, 1);
            this.todoMonthSelect.MonthDimensions = new System.Drawing.Size(2, 1);
            this.todoMonthSelect.Name = "todoMonthSelect";
            this.todoMonthSelect.Size = new System.Drawing.Size(284, 124);
            this.todoMonthSelect.TabIndex = 53;
            this.todoMonthSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.todoMonthSelect_MouseDown);
            this.todoMonthSelect.DragOver += new System.Windows.Forms.DragEventHandler(this.scheduleMonthSelect_DragOver);
            this.todoMonthSelect.DragDrop += new System.Windows.Forms.DragEventHandler(this.scheduleMonthSelect_DragDrop);
            this.todoMonthSelect.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
            // 
            // ultraTabPageControl49
            // 
            this.ultraTabPageControl49.Controls.Add(this.diaryTextEditor);
            this.ultraTabPageControl49.Controls.Add(this.panel37);
            this.ultraTabPageControl49.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl49.Name = "ultraTabPageControl49";
            this.ultraTabPageControl49.Size = new System.Drawing.Size(334, 626);
            // 
            // diaryTextEditor
            // 
            this.diaryTextEditor.AcceptsReturn = true;
            // AlwaysInEditMode keeps the editor editable at all times, rather than entering edit
            // mode only when it gains focus.
            this.diaryTextEditor.AlwaysInEditMode = true;
        }

        #endregion
    }
}
