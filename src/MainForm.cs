/*
 * Holds the state of the task-tracking main window as instance fields, with no methods. The
 * controls fall into a few groups: panels and splitters for layout, tab controls with their pages,
 * UltraTree lists, schedule day, week and month views, editors and buttons for the detail panes,
 * dialogs, and print objects. Plain fields carry the open file's names, the selected ids, undo and
 * redo paths, print progress, auto-save preferences and registration or trial values. Until code
 * assigns them, every field holds its type's default: null for references, false for bools, zero
 * for numbers and DateTime.MinValue for dates. Fields marked public can be read and written by any
 * object that holds the form.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The value is the carriage-return line-feed pair. A multi-line WinForms TextBox needs
		/// both characters to start a new line; a lone line feed does not break the line there. As
		/// a const, the string is compiled into each place that uses it.
		/// </summary>
		private const string NEWLINE = "\r\n";

    /// <summary>
    /// The full name is needed because System.Threading and System.Windows.Forms, both imported,
    /// also declare a Timer type, so the short name would be ambiguous. A System.Timers.Timer
    /// raises Elapsed on a thread-pool thread unless its SynchronizingObject is set. Any Elapsed
    /// handler that touches the controls below must therefore go through the form's UI thread with
    /// Invoke or BeginInvoke.
    /// </summary>
    private System.Timers.Timer mainTimer;

    // TaskTrack Analyst MBC ToolBars
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
    /// <summary>
    /// The four UltraToolbarsDockArea fields are the strips along the left, right, top and bottom
    /// edges of the form. The toolbars manager above docks its toolbars into these strips, so a
    /// toolbar can only dock to an edge that has one of these areas.
    /// </summary>
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;

    // TaskTrack Analyst Popup Images
    private System.Windows.Forms.ImageList imageList1;
    /// <summary>
    /// An IContainer disposes each component added to it when it is itself disposed. Components
    /// placed in it therefore share the lifetime of whatever disposes this container.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The status bar is the only UltraStatusBar among the form's fields.
    /// </summary>
    private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    /// <summary>
    /// The Outlook import dialog is kept in a field, not a local. The same instance can be shown
    /// again and keeps its own property values between showings, for as long as the reference is
    /// not replaced. Until one is assigned the field is null.
    /// </summary>
    private ImportOutlookOptionsDialog dlgOutlookOptions;
    /// <summary>
    /// The program's own format version and the version read from a loaded file are held in
    /// separate ints, so they can differ. Both are zero until assigned.
    /// </summary>
    private int programFileFormatVersion;
    private int loadFileFormatVersion;
    /// <summary>
    /// The flag is false by default, so nothing reads as "Outlook present" until code sets it to
    /// true.
    /// </summary>
    private bool outlookPresent;
    /// <summary>
    /// The please-wait dialog reference is null until created, so code that shows or closes it
    /// needs an instance assigned first.
    /// </summary>
    private PleaseWaitDialog waitdlg;
    /// <summary>
    /// The to-do and work-item variants are two independent flags, and either can be true without
    /// the other. Both start false.
    /// </summary>
    private bool allowStandaloneTodo;
    private bool allowStandaloneWorkItem;
    /// <summary>
    /// The anchor id is zero until a task id is stored in it.
    /// </summary>
    private int anchorTaskId;
    /// <summary>
    /// Auto-save settings come in five matched pairs: a prompt flag and an auto-save flag for each
    /// of tasks, contacts, categories, priorities and statuses. All ten bools start false.
    /// </summary>
    private bool promptAutoSaveTask;
    private bool promptAutoSaveContact;
    private bool promptAutoSaveCategory;
    private bool promptAutoSavePriority;
    private bool promptAutoSaveStatus;
    /// <summary>
    /// These auto-save flags are the second half of each pair above, in the same order: task,
    /// contact, category, priority, status.
    /// </summary>
    private bool autoSaveTask;
    private bool autoSaveContact;
    private bool autoSaveCategory;
    private bool autoSavePriority;
    private bool autoSaveStatus;
    /// <summary>
    /// The undo and redo file paths are paired with the canUndo and canRedo flags below. At
    /// construction both paths are null and both flags are false, so the flags are what to test
    /// before using a path.
    /// </summary>
    private string undoFilename;
    private string redoFilename;
    private bool canUndo;
    private bool canRedo;
    /// <summary>
    /// The loading flag is false by default and stays false until code sets it.
    /// </summary>
    private bool fileloading;
    /// <summary>
    /// The print fields are instance fields rather than locals, so their values last from one call
    /// to the next. xPos is a float, matching the float coordinates used by System.Drawing
    /// graphics. The next task, next tree node and the tree being printed are all null until
    /// assigned.
    /// </summary>
    private bool printInProgress;
    private float xPos;
    private Task nextTaskToPrint;
    private UltraTreeNode nextNodeToPrint;
    /// <summary>
    /// The registration flag, user name, remaining trial-day count and run permission start as
    /// false, null, zero and false.
    /// </summary>
    private bool bRegistered;
    private string username;
    /// <summary>
    /// NeedToSave is a public field, not a property. Any object holding the form can change it
    /// directly, and no code runs when it changes. It starts false.
    /// </summary>
    public bool NeedToSave;
    private int trialDaysRemaining;
    private bool okayToRun;
    /// <summary>
    /// Both display flags start false and can be set independently of each other.
    /// </summary>
    private bool showCompletedTasks;
    private bool forceToShowAllTasks;
    /// <summary>
    /// The task-details chooser form is null until created. Holding it in a field lets one instance
    /// be shown more than once.
    /// </summary>
    private ChooseTaskDetailsForm chooseTaskDetailsForm;

    /// <summary>
    /// The database-changed and filters-changed flags are separate bools, both false at
    /// construction.
    /// </summary>
    private bool dbChanged;
    private bool filtersChanged;

    // Debug
    private bool ready;
    /// <summary>
    /// The debug flag, like ready above it, is false until assigned.
    /// </summary>
    private bool debug;

    // TaskDatabase
    private int TASK;
    /// <summary>
    /// Together with TASK above, these are nine plain int fields, followed by NUM_TABLES. None is
    /// const or readonly, so all ten are zero when the form is constructed, and any two of them
    /// compare equal until code assigns distinct values.
    /// </summary>
    private int CATEGORY;
    private int PRIORITY;
    private int STATUS;
    private int RESOURCE;
    private int FILTER;
    private int CONTACTGROUP;
    private int LISTITEM;
    private int RUNNINGTASK;
    private int NUM_TABLES;

    /// <summary>
    /// The node array is null until created. Once created its length is fixed, because .NET arrays
    /// cannot grow.
    /// </summary>
    private UltraTreeNode[] nodestodelete;
    /// <summary>
    /// The database reference is null until a TaskDatabase is assigned, so every access depends on
    /// that assignment happening first.
    /// </summary>
    private TaskDatabase taskdb;
    /// <summary>
    /// The selected day starts as DateTime.MinValue until a day is stored.
    /// </summary>
    private DateTime selectedDay;

    // Selected ids.
    private int selectedTaskId;
    /// <summary>
    /// Like selectedTaskId above, each selected id is zero at construction. Zero is therefore what
    /// these fields hold before any selection is recorded.
    /// </summary>
    private int selectedWorkItemId;
    private int selectedResourceId;
    private int selectedCategoryId;
    private int selectedPriorityId;
    private int selectedStatusId;
    private int selectedFilterId;
    /// <summary>
    /// The category-font flag starts false.
    /// </summary>
    private bool categoryUseFont;

    /// <summary>
    /// The scratch task reference is null until assigned.
    /// </summary>
    private Task tempTask;

    // Selecting Stuff.
    private bool donotfire;
    /// <summary>
    /// The no-select flag and donotfire above are plain bools, both false by default. They only
    /// change when code assigns them.
    /// </summary>
    private bool donotselect;
    /// <summary>
    /// The selected contact id is zero until a contact's id is stored.
    /// </summary>
    private int selectedAllContactId;
    /// <summary>
    /// An UltraCalendarLook holds appearance settings. Schedule views that reference the same look
    /// object share those settings.
    /// </summary>
    private UltraCalendarLook ultraCalendarLook1;
    /// <summary>
    /// The file dialogs are fields, so one instance is reused. Properties set on a dialog, such as
    /// FileName or InitialDirectory, stay on that instance between showings.
    /// </summary>
    private OpenFileDialog openFileDialog1;
    private SaveFileDialog saveFileDialog1;
    /// <summary>
    /// The font and colour dialogs are reused the same way, and each keeps its last Font or Color
    /// value on the instance between showings.
    /// </summary>
    private FontDialog fontDialog1;
    private ColorDialog colorDialog1;
    /// <summary>
    /// A CultureInfo only changes formatting or parsing when it is passed to those calls. The field
    /// is null until assigned.
    /// </summary>
    private CultureInfo cultureinfo;

    /// <summary>
    /// The shared-controls pages and page controls are the containers an UltraTabControl uses for
    /// the content of its tabs. Panels and splitters here arrange that content inside the pages.
    /// </summary>
    private UltraTabSharedControlsPage ultraTabSharedControlsPage3;
    private System.Windows.Forms.Panel panel10;
    private System.Windows.Forms.Splitter splitter2;
    private System.Windows.Forms.Panel panel11;
    private System.Windows.Forms.Panel panel12;
    private UltraTabPageControl ultraTabPageControl2;
    private UltraTabPageControl ultraTabPageControl3;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Panel panel13;
    /// <summary>
    /// The full path, short name, program directory and temporary file name are four separate
    /// strings. Each is null until assigned.
    /// </summary>
    private string filename;
    private string shortfilename;
    private string programdir;
    private string tempfilename;
    /// <summary>
    /// The tree to print, the selected tab control and the selected tab are references to controls,
    /// and all are null until assigned.
    /// </summary>
    private UltraTree treeToPrint;
    private UltraTabControl selectedTabControl;
    private UltraTab selectedTab;
    /// <summary>
    /// The selected appointment is an UltraWinSchedule Appointment and is null when none is stored.
    /// </summary>
    private Appointment selectedappointment;
    /// <summary>
    /// One ToolTip component can supply tips for many controls; each control's text is registered
    /// on it separately.
    /// </summary>
    private ToolTip toolTip1;
    private UltraTabPageControl ultraTabPageControl12;
    private UltraTabPageControl ultraTabPageControl7;
    /// <summary>
    /// dayviewselected, lastSaveTime and lastTimerRunTime are public fields that other objects can
    /// write directly. Both DateTime fields start at DateTime.MinValue, so any time measured from
    /// them before they are first set comes out very large.
    /// </summary>
    public bool dayviewselected;
    public DateTime lastSaveTime;
    public DateTime lastTimerRunTime;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Panel panel18;
    private System.Windows.Forms.Splitter splitter7;
    private System.Windows.Forms.Panel panel19;
    private System.Windows.Forms.Panel panel22;
    private UltraTabSharedControlsPage ultraTabSharedControlsPage8;
    private UltraTabPageControl ultraTabPageControl20;
    /// <summary>
    /// filtersTree1 here and filtersTree2 further down are two distinct UltraTree controls, each
    /// with its own nodes.
    /// </summary>
    private UltraTree filtersTree1;
    private System.Windows.Forms.Panel panel20;
    private UltraTabSharedControlsPage ultraTabSharedControlsPage5;
    private UltraTabPageControl ultraTabPageControl13;
    private UltraTabPageControl ultraTabPageControl14;
    private UltraTabPageControl ultraTabPageControl15;
    private UltraTabPageControl ultraTabPageControl19;
    private UltraTabPageControl ultraTabPageControl23;
    /// <summary>
    /// The category, priority, status, resource and contact trees are separate UltraTree controls,
    /// and each one's nodes and selection are independent of the others.
    /// </summary>
    private UltraTree categoryTree1;
    private UltraTree priorityTree1;
    private UltraTree statusTree1;
    private UltraTree resourceTree2;
    private UltraTree contactsTree2;
    private System.Windows.Forms.Panel panel36;
    private UltraTabPageControl ultraTabPageControl4;
    private UltraTabPageControl ultraTabPageControl61;
    private UltraTree filtersTree2;
    private System.Windows.Forms.Splitter splitter9;
    private System.Windows.Forms.Splitter splitter16;
    private System.Windows.Forms.Splitter splitter19;
    private System.Windows.Forms.Splitter splitter20;
    /// <summary>
    /// These text editors are declared by numbered names, with splitters placed between them.
    /// </summary>
    private UltraTextEditor ultraTextEditor10;
    private System.Windows.Forms.Splitter splitter21;
    private UltraTextEditor ultraTextEditor11;
    private System.Windows.Forms.Splitter splitter23;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor13;
    /// <summary>
    /// The filter, category and main tab controls are three separate UltraTabControl instances, and
    /// each tracks its own selected tab.
    /// </summary>
    private Infragistics.Win.UltraWinTabControl.UltraTabControl filterTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl categoryTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl mainTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage12;
    /// <summary>
    /// The resource-usage day, week and month views are three separate schedule controls.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraDayView resourceUsageDayView;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl32;
    private Infragistics.Win.UltraWinSchedule.UltraWeekView resourceUsageWeekView;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl33;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle resourceUsageMonthView;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl34;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl100;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl101;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl102;
    /// <summary>
    /// Work items and resources each have their own UltraCalendarInfo. The appointments a schedule
    /// view shows come from whichever calendar info that view is bound to.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo workItemCalendarInfo;
    private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo resourceCalendarInfo;
    /// <summary>
    /// The category name box is a standard TextBox, unlike the Infragistics editors used elsewhere
    /// on the form.
    /// </summary>
    private System.Windows.Forms.TextBox categoryName;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Panel panel45;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage25;
    private System.Windows.Forms.Label label32;
    /// <summary>
    /// The overview task tab control hosts taskTree1 among its pages.
    /// </summary>
    private Infragistics.Win.UltraWinTabControl.UltraTabControl overviewTaskTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
    private Infragistics.Win.UltraWinTree.UltraTree taskTree1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl47;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
    /// <summary>
    /// The three calendar-view option flags, for task, contact and resource, are independent bools
    /// that all start false.
    /// </summary>
    private bool selectedTaskCalendarViewOption;
    private bool selectedContactCalendarViewOption;
    private bool selectedResourceCalendarViewOption;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl16;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
    private System.Windows.Forms.Panel panel6;
    /// <summary>
    /// The overview work-list tab control and the by-date variant further down each host their own
    /// work tree: workTree1 and workTree2.
    /// </summary>
    private Infragistics.Win.UltraWinTabControl.UltraTabControl overviewWorkListTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage22;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl69;
    private Infragistics.Win.UltraWinTree.UltraTree workTree1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl79;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl81;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl116;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl158;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl161;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl48;
    private System.Windows.Forms.Panel panel15;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl overviewWorkListByDateTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage32;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl185;
    private Infragistics.Win.UltraWinTree.UltraTree workTree2;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl187;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl189;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl193;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl195;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl196;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl49;
    private System.Windows.Forms.Panel panel37;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
    private System.Windows.Forms.Panel panel42;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage4;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl50;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl51;
    private Infragistics.Win.UltraWinTree.UltraTree todoTree1;
    private System.Windows.Forms.Panel panel4;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage6;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl75;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl76;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl78;
    /// <summary>
    /// The day, week and month views here show schedule data. Each UltraMonthViewMulti below is a
    /// separate month-picker control.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraDayView ultraDayView1;
    private Infragistics.Win.UltraWinSchedule.UltraWeekView workItemWeekView;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle workItemMonthView;
    /// <summary>
    /// Five month pickers serve the schedule, to-do, task-log, diary and day-log areas. The contact
    /// and resource areas further down have their own five each.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti scheduleMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti todoMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti tasklogMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti diaryMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti daylogMonthSelect;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl overviewWorkTabControl;
    /// <summary>
    /// diaryTextEditor, diaryTextEditor2 and diaryTextEditor3 are three separate editors, and each
    /// holds its own text.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraTextEditor diaryTextEditor;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl todoTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl scheduleTabControl;
    private System.Windows.Forms.Panel panel7;
    /// <summary>
    /// The contacts tab control groups the contact-related pages and trees declared below.
    /// </summary>
    private Infragistics.Win.UltraWinTabControl.UltraTabControl contactsTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage9;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.Panel panel8;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl38;
    private System.Windows.Forms.Label label10;
    /// <summary>
    /// The all-contacts text boxes are public fields. Code outside the form can read or replace
    /// their Text directly, without going through the form.
    /// </summary>
    public System.Windows.Forms.TextBox allContactsHomeAddress;
    public System.Windows.Forms.TextBox allContactsOfficeAddress;
    public System.Windows.Forms.TextBox allContactsNotes;
    public System.Windows.Forms.TextBox allContactsEmail;
    private System.Windows.Forms.Label label9;
    public System.Windows.Forms.TextBox allContactsFaxNumber;
    private System.Windows.Forms.Label label7;
    public System.Windows.Forms.TextBox allContactsHomeNumber;
    private System.Windows.Forms.Label label6;
    public System.Windows.Forms.TextBox allContactsMobileNumber;
    private System.Windows.Forms.Label label8;
    public System.Windows.Forms.TextBox allContactsOfficeNumber;
    private System.Windows.Forms.Label label5;
    /// <summary>
    /// The read-only check box and the accept and cancel buttons sit alongside the public
    /// all-contacts fields. Edits made through those public fields do not pass through these
    /// controls.
    /// </summary>
    private System.Windows.Forms.CheckBox allContactsReadOnlyCheck;
    private System.Windows.Forms.Button allContactsAcceptButton;
    private System.Windows.Forms.Button allContactsCancelButton;
    public System.Windows.Forms.TextBox allContactsCompany;
    public System.Windows.Forms.TextBox allContactsJobTitle;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.TextBox allContactsFileAs;
    public System.Windows.Forms.TextBox allContactsFullName;
    /// <summary>
    /// The all-contacts tree is separate from contactsTree2, and the two keep independent nodes.
    /// </summary>
    private Infragistics.Win.UltraWinTree.UltraTree allContactsTree;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl allContactDetailsTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl17;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl18;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl21;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl24;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl25;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl39;
    private System.Windows.Forms.Panel panel16;
    /// <summary>
    /// ultraTabControl3 and ultraTabControl5 are numbered tab controls, each holding its own set of
    /// pages.
    /// </summary>
    private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl3;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage13;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl55;
    private Infragistics.Win.UltraWinSchedule.UltraDayView ultraDayView2;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl56;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl57;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl58;
    private System.Windows.Forms.Panel panel23;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage14;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl59;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl60;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl62;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl63;
    private System.Windows.Forms.Panel panel25;
    private Infragistics.Win.UltraWinTree.UltraTree todoTree2;
    private System.Windows.Forms.Panel panel26;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage7;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl35;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl36;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl37;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl40;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl41;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl42;
    private System.Windows.Forms.Panel panel14;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage10;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl43;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl44;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl45;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl46;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl53;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl54;
    /// <summary>
    /// The contact details panel hosts the contact-specific logs, views and pickers declared after
    /// it.
    /// </summary>
    private System.Windows.Forms.Panel contactDetailsPanel;
    /// <summary>
    /// The contacts task-log and day-log trees each sit in their own tab control, declared on the
    /// following lines.
    /// </summary>
    private Infragistics.Win.UltraWinTree.UltraTree contactsTaskLogTree;
    private Infragistics.Win.UltraWinTree.UltraTree contactsDayLogTree;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl contactsTaskLogTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl contactsDayLogTabControl;
    /// <summary>
    /// The contacts week and month views are separate from the resource and work-item views of the
    /// same kinds.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraWeekView contactsWeekView;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle contactsMonthView;
    /// <summary>
    /// The contact month pickers, five in all, match the five area pickers above: schedule, to-do,
    /// task log, day log and diary.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti contactScheduleMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti contactTodoMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti contactTaskLogMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti contactDayLogMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti contactDiaryMonthSelect;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor diaryTextEditor2;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl todoTabControl2;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.Panel panel24;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage11;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl22;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl29;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl30;
    private System.Windows.Forms.Splitter splitter3;
    private System.Windows.Forms.Panel panel27;
    private System.Windows.Forms.Panel panel28;
    private System.Windows.Forms.Panel panel29;
    private System.Windows.Forms.Panel panel30;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage15;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl68;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl5;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage17;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl70;
    private Infragistics.Win.UltraWinSchedule.UltraDayView ultraDayView3;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl71;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl72;
    private System.Windows.Forms.Panel panel35;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl73;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage18;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl74;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl80;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl82;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl83;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl84;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl85;
    private System.Windows.Forms.Panel panel38;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl86;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage19;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl87;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl88;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl89;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl90;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl91;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl92;
    private System.Windows.Forms.Panel panel39;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl93;
    private System.Windows.Forms.Panel panel40;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl94;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage20;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl95;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl96;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl97;
    private System.Windows.Forms.Panel panel41;
    /// <summary>
    /// resourceTree1 here and resourceTree2 above are two separate UltraTree controls.
    /// </summary>
    private Infragistics.Win.UltraWinTree.UltraTree resourceTree1;
    private Infragistics.Win.UltraWinTree.UltraTree todoTree3;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl todoTabControl3;
    /// <summary>
    /// The resource details, task-log and day-log tab controls follow the same layout as the
    /// contact ones above.
    /// </summary>
    private Infragistics.Win.UltraWinTabControl.UltraTabControl resourceDetailsTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl resourcesTaskLogTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl resourcesDayLogTabControl;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor diaryTextEditor3;
    /// <summary>
    /// The resource month pickers are five more UltraMonthViewMulti controls, one for each of the
    /// same five areas.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti resourceScheduleMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti resourceTodoMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti resourceDayLogMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti resourceDiaryMonthSelect;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti resourceTaskLogMonthSelect;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl resourcesTabControl;
    private Infragistics.Win.UltraWinTree.UltraTree resourcesTaskLogTree;
    private Infragistics.Win.UltraWinTree.UltraTree resourcesDayLogTree;
    /// <summary>
    /// The resources week and month views are separate from resourceUsageWeekView and
    /// resourceUsageMonthView above.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraWeekView resourcesWeekView;
    private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle resourcesMonthView;
    private System.Windows.Forms.Label label28;
    /// <summary>
    /// The add and remove buttons for resources sit next to resourcesEditor, and the contact pair
    /// below sits next to contactsEditor.
    /// </summary>
    private System.Windows.Forms.Button removeResourceButton;
    private System.Windows.Forms.Button addResourceButton;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor resourcesEditor;
    /// <summary>
    /// A CheckBox's Checked value starts false unless the control is set otherwise.
    /// </summary>
    private System.Windows.Forms.CheckBox recursiveTaskUpdateCheckbox;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Button addContactButton;
    private System.Windows.Forms.Label label2;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor contactsEditor;
    private System.Windows.Forms.Button removeContactButton;
    /// <summary>
    /// A DateTimePicker always holds a DateTime in Value and cannot hold null. "No due date" can
    /// therefore only be represented outside the picker, for example by the check box on the next
    /// line.
    /// </summary>
    private System.Windows.Forms.DateTimePicker dueDateTimePicker;
    private System.Windows.Forms.CheckBox hasDueDateCheckbox;
    /// <summary>
    /// The status, priority, assign-to and category values are shown in UltraTextEditor fields.
    /// Each has a matching button declared below.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraTextEditor statusLabel;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor priorityLabel;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor assignToLabel;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor categoryLabel;
    /// <summary>
    /// summaryEditor is public, so code outside the form can read or set the summary text directly.
    /// </summary>
    public Infragistics.Win.UltraWinEditors.UltraTextEditor summaryEditor;
    private System.Windows.Forms.Button statusButton;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor notesEditor;
    private System.Windows.Forms.Button priorityButton;
    private System.Windows.Forms.Button assignToButton;
    private System.Windows.Forms.Button categoryButton;
    /// <summary>
    /// The cancel and accept buttons, with the read-only check box, sit alongside the task details
    /// panel.
    /// </summary>
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button acceptButton;
    private System.Windows.Forms.CheckBox taskDetailsReadonlyCheckbox;
    private System.Windows.Forms.Panel taskDetailsPanel;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    /// <summary>
    /// The category back-colour, colour, font and background buttons sit beside a preview label,
    /// categoryPreviewLabel.
    /// </summary>
    private System.Windows.Forms.Button categoryBackColorButton;
    private System.Windows.Forms.Button categoryColorButton;
    private System.Windows.Forms.Button categoryFontButton;
    private System.Windows.Forms.Label categoryPreviewLabel;
    private System.Windows.Forms.Button categoryAcceptButton;
    private System.Windows.Forms.Button categoryCancelButton;
    private System.Windows.Forms.Button categoryBackgroundButton;
    /// <summary>
    /// The priority image panel, details panel and show-image check box group the priority editor
    /// controls.
    /// </summary>
    private System.Windows.Forms.Panel priorityImagePanel;
    private System.Windows.Forms.Panel categoryDetailsPanel;
    private System.Windows.Forms.Panel priorityDetailsPanel;
    private System.Windows.Forms.CheckBox priorityShowImageCheckbox;
    private System.Windows.Forms.Button priorityAcceptButton;
    private System.Windows.Forms.Button priorityCancelButton;
    private System.Windows.Forms.TextBox priorityName;
    /// <summary>
    /// Priority image buttons run from priorityImageButton1 to priorityImageButton40, forty in all.
    /// They are declared out of numeric order, separately from priorityImagePreview.
    /// </summary>
    private Infragistics.Win.Misc.UltraButton priorityImageButton2;
    private Infragistics.Win.Misc.UltraButton priorityImageButton3;
    private Infragistics.Win.Misc.UltraButton priorityImagePreview;
    /// <summary>
    /// The status editor has its own details panel, preview button, show-image check box, name box
    /// and accept and cancel buttons.
    /// </summary>
    private System.Windows.Forms.Panel statusDetailsPanel;
    private Infragistics.Win.Misc.UltraButton statusImagePreview;
    private System.Windows.Forms.CheckBox statusShowImageCheckbox;
    private System.Windows.Forms.Button statusAcceptButton;
    private System.Windows.Forms.Button statusCancelButton;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.TextBox statusName;
    /// <summary>
    /// printPreviewDialog1 is the standard WinForms preview dialog; ultraPrintPreviewDialog1 is the
    /// Infragistics one. Each previews whatever document is assigned to it.
    /// </summary>
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl27;
    /// <summary>
    /// A classic MainMenu is declared alongside ultraToolbarsManager1, so the form holds both menu
    /// mechanisms.
    /// </summary>
    private System.Windows.Forms.MainMenu mainMenu1;
    /// <summary>
    /// The schedule print document and the two UltraPrintDocument fields are separate objects, and
    /// each raises its own print events.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument ultraSchedulePrintDocument1;
    private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
    private UltraPrintDocument ultraPrintDocument1;
    private Infragistics.Win.Printing.UltraPrintDocument ultraPrintDocument2;
    private Infragistics.Win.Misc.UltraButton priorityImageButton4;
    private Infragistics.Win.Misc.UltraButton priorityImageButton5;
    private Infragistics.Win.Misc.UltraButton priorityImageButton6;
    private Infragistics.Win.Misc.UltraButton priorityImageButton7;
    private Infragistics.Win.Misc.UltraButton priorityImageButton9;
    private Infragistics.Win.Misc.UltraButton priorityImageButton10;
    private Infragistics.Win.Misc.UltraButton priorityImageButton11;
    private Infragistics.Win.Misc.UltraButton priorityImageButton12;
    private Infragistics.Win.Misc.UltraButton priorityImageButton13;
    private Infragistics.Win.Misc.UltraButton priorityImageButton14;
    private Infragistics.Win.Misc.UltraButton priorityImageButton15;
    private Infragistics.Win.Misc.UltraButton priorityImageButton17;
    private Infragistics.Win.Misc.UltraButton priorityImageButton18;
    private Infragistics.Win.Misc.UltraButton priorityImageButton19;
    private Infragistics.Win.Misc.UltraButton priorityImageButton20;
    private Infragistics.Win.Misc.UltraButton priorityImageButton21;
    private Infragistics.Win.Misc.UltraButton priorityImageButton22;
    private Infragistics.Win.Misc.UltraButton priorityImageButton23;
    private Infragistics.Win.Misc.UltraButton priorityImageButton8;
    private Infragistics.Win.Misc.UltraButton priorityImageButton16;
    /// <summary>
    /// The status image panel is declared among the priority buttons, but it is a separate Panel
    /// field.
    /// </summary>
    private System.Windows.Forms.Panel statusImagePanel;
    private Infragistics.Win.Misc.UltraButton priorityImageButton26;
    private Infragistics.Win.Misc.UltraButton priorityImageButton27;
    private Infragistics.Win.Misc.UltraButton priorityImageButton28;
    private Infragistics.Win.Misc.UltraButton priorityImageButton29;
    private Infragistics.Win.Misc.UltraButton priorityImageButton30;
    /// <summary>
    /// Status image buttons run from statusImageButton1 to statusImageButton40, forty in all,
    /// declared in descending and mixed order.
    /// </summary>
    private Infragistics.Win.Misc.UltraButton statusImageButton40;
    private Infragistics.Win.Misc.UltraButton statusImageButton39;
    private Infragistics.Win.Misc.UltraButton statusImageButton38;
    private Infragistics.Win.Misc.UltraButton statusImageButton37;
    private Infragistics.Win.Misc.UltraButton statusImageButton36;
    private Infragistics.Win.Misc.UltraButton statusImageButton35;
    private Infragistics.Win.Misc.UltraButton statusImageButton34;
    private Infragistics.Win.Misc.UltraButton statusImageButton33;
    private Infragistics.Win.Misc.UltraButton statusImageButton32;
    private Infragistics.Win.Misc.UltraButton statusImageButton31;
    private Infragistics.Win.Misc.UltraButton statusImageButton30;
    private Infragistics.Win.Misc.UltraButton statusImageButton29;
    private Infragistics.Win.Misc.UltraButton statusImageButton28;
    private Infragistics.Win.Misc.UltraButton statusImageButton27;
    private Infragistics.Win.Misc.UltraButton statusImageButton26;
    private Infragistics.Win.Misc.UltraButton statusImageButton25;
    private Infragistics.Win.Misc.UltraButton statusImageButton24;
    private Infragistics.Win.Misc.UltraButton statusImageButton16;
    private Infragistics.Win.Misc.UltraButton statusImageButton4;
    private Infragistics.Win.Misc.UltraButton statusImageButton23;
    private Infragistics.Win.Misc.UltraButton statusImageButton22;
    private Infragistics.Win.Misc.UltraButton statusImageButton21;
    private Infragistics.Win.Misc.UltraButton statusImageButton20;
    private Infragistics.Win.Misc.UltraButton statusImageButton19;
    private Infragistics.Win.Misc.UltraButton statusImageButton18;
    private Infragistics.Win.Misc.UltraButton statusImageButton17;
    private Infragistics.Win.Misc.UltraButton statusImageButton15;
    private Infragistics.Win.Misc.UltraButton statusImageButton14;
    private Infragistics.Win.Misc.UltraButton statusImageButton5;
    private Infragistics.Win.Misc.UltraButton statusImageButton12;
    private Infragistics.Win.Misc.UltraButton statusImageButton11;
    private Infragistics.Win.Misc.UltraButton statusImageButton10;
    private Infragistics.Win.Misc.UltraButton statusImageButton13;
    private Infragistics.Win.Misc.UltraButton statusImageButton8;
    private Infragistics.Win.Misc.UltraButton statusImageButton7;
    private Infragistics.Win.Misc.UltraButton statusImageButton6;
    private Infragistics.Win.Misc.UltraButton statusImageButton9;
    private Infragistics.Win.Misc.UltraButton statusImageButton3;
    private Infragistics.Win.Misc.UltraButton statusImageButton2;
    private Infragistics.Win.Misc.UltraButton statusImageButton1;
    private Infragistics.Win.Misc.UltraButton priorityImageButton25;
    private Infragistics.Win.Misc.UltraButton priorityImageButton1;
    private Infragistics.Win.Misc.UltraButton priorityImageButton31;
    private Infragistics.Win.Misc.UltraButton priorityImageButton32;
    private Infragistics.Win.Misc.UltraButton priorityImageButton33;
    private Infragistics.Win.Misc.UltraButton priorityImageButton34;
    private Infragistics.Win.Misc.UltraButton priorityImageButton24;
    private Infragistics.Win.Misc.UltraButton priorityImageButton35;
    private Infragistics.Win.Misc.UltraButton priorityImageButton36;
    private Infragistics.Win.Misc.UltraButton priorityImageButton37;
    private Infragistics.Win.Misc.UltraButton priorityImageButton38;
    private Infragistics.Win.Misc.UltraButton priorityImageButton39;
    private Infragistics.Win.Misc.UltraButton priorityImageButton40;
    /// <summary>
    /// The complete-date label and the completeDate editor are declared together; the editor is an
    /// UltraTextEditor, not a date picker.
    /// </summary>
    private System.Windows.Forms.Label completeDateLabel;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor completeDate;
    private System.Windows.Forms.Label TaskSummaryLabel;
    /// <summary>
    /// The work-item delete count is an int that starts at zero until code changes it.
    /// </summary>
    private int workitemsDeleteCount;
	}
}
