/*
 * Builds the main form's command surface in the toolbar manager: three toolbars and a large set of
 * tools, each tool identified by a string key. Every tool appears in two roles. A root tool is
 * registered in the manager's Tools collection at the very end and carries the shared settings:
 * caption, image, shortcut, tooltip and enabled state. Separate instance objects with the same key
 * are placed on toolbars and inside popup menus, and they carry only per-placement settings such
 * as group separators. The order is: build the toolbars and their placements, attach the toolbars,
 * configure the roots, then register all roots in one batch, with identical key strings as the
 * only link between a placement and its root.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Printing;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Every tool object is a local here. After this method returns, anything that reads or
        /// changes these tools must find them through the manager's Toolbars or Tools collections
        /// by key, such as "Undo" or "FileExit", never through these variable names. The method has
        /// no branches and no inputs, so it produces the same layout every time it runs.
        /// </summary>
        private void InitializeToolbars()
        {
            // Declaring an object decides nothing about its role; its role comes from the
            // collection it is later added to. A variable named in a toolbar's or popup's AddRange
            // is a placement, and one named in the manager's final Tools.AddRange is the root that
            // owns its shared settings. For example, this toolbar and the placement popupTasks on
            // the next line become the hidden "Selected Task Tools" toolbar and its first entry.
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            // The constructor argument is the key, not the text shown to users. "Tasks" pairs this
            // placement with the root PopupMenuToolTasks created further down, and that root
            // supplies the caption "Tasks", the large image and the list of menu items.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupTasks = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tasks");
            // The key "PopupMenuTool2" is used exactly as written. It is the only link to the root
            // PopupMenuToolTasks2, whose caption is "Unselected Task Tools". If either key string
            // is renamed without the other, this placement no longer matches any root.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupUnselectedTaskTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupFilterTab = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Filter Tabs");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupCategoryTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Category");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupCategorySmallTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Category Small");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupWorkItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("WorkItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupFiltersTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Filters Menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupResourcesTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Resources Menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupContactsTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Contacts Menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupStatusTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Status Menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupPriorityTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Priority Menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupContactGroup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Contact Groups");
            // The main menu toolbar. The three menu placements declared next are its entire
            // contents, and their keys "FileMenu", "ToolsMenu" and "HelpMenu" pair with the roots
            // mnuFile2, mnuTools2 and mnuHelp2. The View, Task and Report menus are never placed
            // on it.
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuHelp = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            // The manager sees the key "IconToolbar" and the Text set later, never the variable
            // name UltraToolbar4. The fourteen tools declared from here through buttonAbout are
            // this toolbar's placements, in the same order they are later added to it.
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("IconToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonNewDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonOpenDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSaveDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSaveAsDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonUndo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonRedo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToday = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
            // A StateButtonTool holds a checked state instead of firing a one-shot command. This
            // toggle and the next two are built the same way, and each is paired with a root of
            // the same key (ButtonOnlyTask, ButtonOnlyContact, ButtonOnlyResource). Those roots
            // supply the images and tooltips these toolbar buttons show.
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonTaskOnly = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Task Only", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonContactOnly = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Contact Only", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonResourceOnly = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Resource Only", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonHideCompleted = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hide Completed Tasks", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonImport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonOutlookSync = new Infragistics.Win.UltraWinToolbars.ButtonTool("Outlook Sync");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAbout = new Infragistics.Win.UltraWinToolbars.ButtonTool("About ...");
            // A second object with key "Tasks", distinct from popupTasks above. This one becomes
            // the root: it receives the caption, the large image and the item list, while
            // popupTasks is only its placement on the hidden toolbar. The two objects share
            // nothing except the key string.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolTasks = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tasks");
            // Each Appearance is created empty and attached to exactly one tool below. Because of
            // that, changing one appearance's image never restyles another tool, even where two
            // appearances hold the same image index.
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            // Placements inside the Tasks popup start here. Two of them, "Sync with Outlook As"
            // and "Sort Tasks by", are popup menus themselves and become nested submenus. Their
            // items are listed only on the matching roots (popupMenuTool2 and popupMenuTool4), not
            // on these placement objects.
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolAddNewTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNewTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolAddNewSubTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNewSubTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolStartNewWP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start a new work period");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolStopWP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop this work period");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolAddToSelection = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Task to Selection");
            Infragistics.Win.UltraWinToolbars.StateButtonTool PopupMenuToolHideSubTasks = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hide Completed Sub-Tasks", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolSyncWithOutlookAs = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sync with Outlook As");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolSortBy = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sort Tasks by");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolMarkAsAnchor = new Infragistics.Win.UltraWinToolbars.ButtonTool("Mark Anchor Task");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolAbsorbInto = new Infragistics.Win.UltraWinToolbars.ButtonTool("Absorb into Anchor Task");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolPrintDetail = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Task Details");
            // A second "PopupMenuTool2" object. This one becomes the root of the unselected-tasks
            // popup and receives its caption, large image and three items.
            // popupUnselectedTaskTools above is merely its slot on the hidden toolbar.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolTasks2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool2");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            // Key "AddNewTask" is carried by four objects: PopupMenuToolAddNewTask in the Tasks
            // popup, this placement in the unselected-tasks popup, NewTaskButton3 in the Task
            // menu, and the root NewTaskButton2. All four display the root's caption "Add Task",
            // because captions are shared settings held only on the root.
            Infragistics.Win.UltraWinToolbars.ButtonTool NewTaskButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNewTask");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolSortBy2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sort Tasks by");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonPrintTasks = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Tasks");
            Infragistics.Win.UltraWinToolbars.ButtonTool NewTaskButton2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNewTask");
            // Root of the File menu under key "FileMenu". The six placements declared through
            // buttonFileExit become its items. mnuFile on the main menu toolbar is only a
            // placement that points at this root by key, so its items are the ones listed here.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuFile2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool button2NewDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool button2OpenDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool button2SaveDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool button2SaveAsDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
            Infragistics.Win.UltraWinToolbars.ButtonTool button2ImportDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonFileExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            // ButtonToday differs from buttonToday above only in letter case, and C# treats them
            // as separate variables. Both are placements of key "Today": this one sits in the View
            // menu, the other on the icon toolbar. Both take the caption, text-only style and
            // Ctrl+T shortcut from the root button3Today.
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToday = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuTask = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TaskMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool NewTaskButton3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNewTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool NewSubTaskButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNewSubTask");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuTools2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonOptions = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonShowSelectedCalendarOnly = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show only selected task's calendar", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuHelp2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool help2About = new Infragistics.Win.UltraWinToolbars.ButtonTool("About ...");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuReport = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ReportMenu");
            // "ScheduleView" and "TaskDetailsView" are registered as roots but are placed in no
            // toolbar or menu built here, so they can be reached only by key through the manager.
            // By contrast, buttonFileExit2 and NewSubTaskButton2 just below are the roots behind
            // the "FileExit" and "AddNewSubTask" placements.
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonReportSchedView = new Infragistics.Win.UltraWinToolbars.ButtonTool("ScheduleView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonReportDetailView = new Infragistics.Win.UltraWinToolbars.ButtonTool("TaskDetailsView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonFileExit2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
            Infragistics.Win.UltraWinToolbars.ButtonTool NewSubTaskButton2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNewSubTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool button3OpenDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            // Each appearance declared between tools is attached to the tool declared just before
            // it, during the configuration below. For example, appearance4 goes to button3OpenDoc
            // and appearance5 goes to button3SaveAsDoc. The numbers in the appearance names follow
            // no rule: appearance10 is declared later than appearance19's neighbours and is used
            // for a different tool.
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool button3SaveAsDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStartNewWorkPeriod = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start a new work period");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStopTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop this work period");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool mnuTimers = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Timers");
            Infragistics.Win.UltraWinToolbars.ButtonTool button3NewDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool button3SaveDoc = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonOptions2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            // A PopupControlContainerTool drops down a hosted control instead of a list of tools.
            // That is why "PopupCategory", "Set Priority", "Quick Notes", "Date Due" and "Assign
            // To" never get a Tools.AddRange call; they only receive captions ending in "...".
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupCategory3 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("PopupCategory");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupPriorityTool3 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Set Priority");
            // Root of the "Task Details" popup. Its seven placements follow, and each pairs with a
            // root declared close by: "Edit All Task Details" with buttonEditTask3, "Date Due"
            // with popupDueDateTool2, "Status" with toolStatus, "Remove Resource" with
            // ToolRemoveResource, and so on.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupTaskDetailsTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Task Details");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonEditTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit All Task Details");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupCategory2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("PopupCategory");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupQNotes1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Quick Notes");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupPriorityTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Set Priority");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonRemoveResource2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Resource");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupDueDateTool = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Date Due");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStatus3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Status");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonEditTask3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit All Task Details");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupDueDateTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Date Due");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupAssignToTool = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Assign To");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupQNotes2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Quick Notes");
            // Root of the "Filter Tabs" popup, which holds two placements. The roots of those two
            // placements are buttonAddTabFilter and buttonRemoveTab a few lines down; their
            // variable names differ from the placements' names, but the keys "Add Filter Tab" and
            // "Remove Filter Tab" match.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupFilterTabTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Filter Tabs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddFilterTab = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Filter Tab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonRemoveFilterTab = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Filter Tab");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupCategoryTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Category");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddCategory = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Category");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddSubCategory = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Sub-Category");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddCategory2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Category");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddSubCategory2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Sub-Category");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddTabFilter = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Filter Tab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonRemoveTab = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Filter Tab");
            // A PopupColorPickerTool drops down a color chooser instead of menu items. The root
            // "Color" receives only a caption in this method and is placed on no toolbar or menu
            // here.
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorTool = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Color");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupCategorySmallTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Category Small");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddCategory3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Category");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonCompleteTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Complete Task");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupFilterTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Add Filter Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddFilterTab2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Filter Tab");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupWorkItem2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("WorkItem");
            // The WorkItem popup's twelve placements run from here through ButtonPrintDay. Their
            // keys are whole phrases such as "Start work period as scheduled, finish Now", and a
            // change of a single character, comma or space on either the placement or the root
            // breaks the pair.
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStartScheduledWP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start scheduled work period now");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonResumeWP2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Resume this work period");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStartWPFinishAsScheduled = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start work period as scheduled, finish Now");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStartAsScheduledAndContinueRunning = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start as Scheduled and Continue Running");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStartNewWorkPeriod2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start new work period of same task");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStopWP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop this work period");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonFinishWPasScheduled2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Finish work period as scheduled");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonGotoTaskDetail = new Infragistics.Win.UltraWinToolbars.ButtonTool("Go to associated task details");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonRemoveContactWP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove contact from work period");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonRemoveResource3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove resource from work period");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonFloatToAnchor = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reparent Work Period to Anchor Task");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonPrintDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Day");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonResumeWP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Resume this work period");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonCompleteThisWork = new Infragistics.Win.UltraWinToolbars.ButtonTool("Complete this Work");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonApplyFilter = new Infragistics.Win.UltraWinToolbars.ButtonTool("Apply Filter");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolRemoveResource = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Resource");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolStatus = new Infragistics.Win.UltraWinToolbars.ButtonTool("Status");
            // Placements for the Contacts popup run through buttonClearContactList. The roots
            // whose captions they show come later: buttonAddContact2, buttonHighlightContact2,
            // ButtonSyncWithOutlook, ButtonPrintContactList, ButtonPrintContactDetails and
            // buttonClearContactList2.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupContactsTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Contacts Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Contact");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonHighlightContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Toggle Highlighting This Contact");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSyncContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync with Outlook");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonPrintContactList = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Contact List");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonPrintContactDetail = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Contact's Details");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonClearContactList = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete All Contacts");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddContact2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Contact");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupResourcesTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Resources Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddResource = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Resource");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddSubResource = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Sub-Resource");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonHighlightResource = new Infragistics.Win.UltraWinToolbars.ButtonTool("Toggle Highlighting This Resource");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddResource2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Resource");
            // Root of the Filters popup and four of its placements. Six more of its items, from
            // "Not Equal" to "excludes", are created inline inside its AddRange below, because
            // none of them needs any per-placement setting.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupFiltersTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Filters Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddFilter = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Filter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonEqual = new Infragistics.Win.UltraWinToolbars.ButtonTool("Equal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonIncludes = new Infragistics.Win.UltraWinToolbars.ButtonTool("includes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonNot = new Infragistics.Win.UltraWinToolbars.ButtonTool("NOT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddFilter2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Filter");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupPriorityTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Priority Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddPriority = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Priority");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddSubPriority = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Sub-Priority");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddPriority2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Priority");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupStatusTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Status Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddStatus = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Status");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddSubStatus = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Sub-Status");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddStatus2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Status");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddSubResource2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Sub-Resource");
            // Roots of the comparison operators. Their keys stay as words ("Equal", "Not Equal",
            // "Greater Equal"), while the captions set below are symbols such as "=", "!=" and
            // ">=". What users see and what the key names say therefore differ, and only the keys
            // link these roots to the Filters popup's placements.
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonEqual2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Equal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonNotEqual = new Infragistics.Win.UltraWinToolbars.ButtonTool("Not Equal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonGreater = new Infragistics.Win.UltraWinToolbars.ButtonTool("Greater");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonGreaterEqual = new Infragistics.Win.UltraWinToolbars.ButtonTool("Greater Equal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSmaller = new Infragistics.Win.UltraWinToolbars.ButtonTool("Smaller");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSmallerEqual = new Infragistics.Win.UltraWinToolbars.ButtonTool("Smaller Equal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonNot2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NOT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddSubPriority2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Sub-Priority");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddSubStatus3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Sub-Status");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonHighlightContact2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Toggle Highlighting This Contact");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            // Root of the "Contact Groups" popup. In this method it receives only its caption,
            // with no item list; its placement popupContactGroup sits on the hidden toolbar.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupContactGroup3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Contact Groups");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAddCategoryIcon = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Category Icon");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonExportContactGroups = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonContactsImport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolAddToSelection2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Task to Selection");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStartScheduledWP2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start scheduled work period now");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonShowSelectedCalendarOnly2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show only selected task's calendar", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonFinishWPasScheduled = new Infragistics.Win.UltraWinToolbars.ButtonTool("Finish work period as scheduled");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonGotoTaskDetailFromCal = new Infragistics.Win.UltraWinToolbars.ButtonTool("Go to associated task details");
            // Root of "Sort Tasks by". Its three placements are the sort-key buttons declared
            // next, whose own roots follow them. Both the Tasks popup and the unselected-tasks
            // popup contain a placement of this key, so both show this same submenu.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sort Tasks by");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonSortByTaskName = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort Tasks by Task Names");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonSortByDueDate = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort Tasks by Due Dates");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonSortByPriority = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort Tasks by Priorities");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSort2ByTaskName = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort Tasks by Task Names");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSort2ByDueDate = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort Tasks by Due Dates");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSort2ByPriority = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort Tasks by Priorities");
            Infragistics.Win.UltraWinToolbars.ButtonTool button3Today = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
            // "Show Billings" is registered as a root with only a caption and has no placement in
            // this method.
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonBilling = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Billings");
            Infragistics.Win.UltraWinToolbars.ButtonTool button3AboutBox = new Infragistics.Win.UltraWinToolbars.ButtonTool("About ...");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonRemoveContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Contact");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonRemoveResource = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove resource from work period");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonRemoveContactFromWP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove contact from work period");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonFloatResourceToAdHocTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("Re-parent under Ad-Hoc tasks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonHighlightResource2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Toggle Highlighting This Resource");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            // Root of "Task Log Menu". It is never placed on a toolbar here, so whatever displays
            // it must look it up by key. Its four placements pair with roots declared elsewhere in
            // the list, for example "Print This Log" with ButtonPrintLog.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Task Log Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonGotoTaskDetailFromLog = new Infragistics.Win.UltraWinToolbars.ButtonTool("Go to associated task details");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonGotoCalFromLog = new Infragistics.Win.UltraWinToolbars.ButtonTool("Go to Work Period in Schedule");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonGotoSelectedDayInCalFromLog = new Infragistics.Win.UltraWinToolbars.ButtonTool("Go to Selected Day in Schedule");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonPrintLogFromLog = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Log");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonGotoCalFromSched = new Infragistics.Win.UltraWinToolbars.ButtonTool("Go to Work Period in Schedule");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonGotoSelectedDayInCalFromSched = new Infragistics.Win.UltraWinToolbars.ButtonTool("Go to Selected Day in Schedule");
            Infragistics.Win.UltraWinToolbars.StateButtonTool buttonHideCompleted2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hide Completed Tasks", "");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonIncludes2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("includes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonExcludes = new Infragistics.Win.UltraWinToolbars.ButtonTool("excludes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonPrintTasks = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool PopToolPrintDay = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Day");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool PopToolPrintWeek = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Week");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool PopToolPrintMonth = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Month");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            // The "Week View" and "Month View" roots each hold a single placement, "Print This
            // Week" and "Print This Month". Those placements take their caption and image from the
            // roots PopToolPrintWeek and PopToolPrintMonth.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupWeekView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Week View");
            Infragistics.Win.UltraWinToolbars.ButtonTool WeekPrintButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Week");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMonthView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Month View");
            Infragistics.Win.UltraWinToolbars.ButtonTool MonthPrintButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Month");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonPrintTasks2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Tasks");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonPrintLog = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Log");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonPrintTodoList = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Todo List");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popTodoTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Todo");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopPrintTodoList = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Todo List");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopPrintDiary = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Diary");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popDiaryTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Diary");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopPrintDiary2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Diary");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonPrintContactList = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Contact List");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonPrintContactDetails = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print This Contact's Details");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool PopUpPrintDetail = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Task Details");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStartWPFinishAsScheduled2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start work period as scheduled, finish Now");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStartNewWorkPeriod3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start new work period of same task");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonOnlyResource = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Resource Only", "");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonOnlyTask = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Task Only", "");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonOnlyContact = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Contact Only", "");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            // Roots behind the icon toolbar's "Undo" and "Redo" placements. They differ from
            // buttonUndo and buttonRedo above only in letter case, and they are the objects that
            // carry the disabled state and the shortcuts.
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonUndo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonRedo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolMarkAsAnchor2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Mark Anchor Task");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonReparentToAnchor = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reparent Work Period to Anchor Task");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolAbsorbInto2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Absorb into Anchor Task");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonOutlookSync3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Outlook Sync");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStartAsScheduledAndContinueRunning2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start as Scheduled and Continue Running");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool button2HideSubTasksTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Hide Completed Sub-Tasks", "");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonSyncWithOutlook = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync with Outlook");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            // Root of "Sync with Outlook As". Its four placements come next, and their roots
            // (PopupMenuToolSyncAsCalendar and the following three) are declared after them.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sync with Outlook As");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool button2SyncAsTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync As Task");
            Infragistics.Win.UltraWinToolbars.ButtonTool button2SyncAsCalendar = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync As Calendar");
            Infragistics.Win.UltraWinToolbars.ButtonTool button2SyncAsNote = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync As Note");
            Infragistics.Win.UltraWinToolbars.ButtonTool button2SyncAsNone = new Infragistics.Win.UltraWinToolbars.ButtonTool("Do Not Sync");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolSyncAsCalendar = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync As Calendar");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolSyncAsTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync As Task");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolSyncAsNote = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sync As Note");
            Infragistics.Win.UltraWinToolbars.ButtonTool PopupMenuToolDoNotSync = new Infragistics.Win.UltraWinToolbars.ButtonTool("Do Not Sync");
            // The last declaration. Up to here no object is linked to anything. The statements
            // that follow build the hierarchy in a fixed order: toolbar contents, toolbars into
            // the manager, root settings and popup contents, and finally the roots.
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonClearContactList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete All Contacts");
            //
            // UltraToolbar1
            //
            UltraToolbar1.DockedColumn = 0;
            // The hidden tool holder docks on row 1, while the other two toolbars use row 0. Row 0
            // is the earlier docking row; column 0 puts each toolbar at the start of its row.
            UltraToolbar1.DockedRow = 1;
            // FloatingSize takes effect only if the toolbar is floated. 16 by 16 is the smallest
            // size that was set, and the main menu uses the same size.
            UltraToolbar1.FloatingSize = new System.Drawing.Size(16, 16);
            // Users are allowed to hide this toolbar, unlike the main menu and icon toolbars,
            // which lock hiding off below.
            UltraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.True;
            // Omitting this toolbar from the list of toolbars users can toggle, together with
            // Visible = false below, keeps this container of popup placements out of sight.
            UltraToolbar1.ShowInToolbarList = false;
            UltraToolbar1.Text = "Selected Task Tools";
            // The array order is the order of the tools on the toolbar. Each entry is a placement
            // of a popup root that receives its caption and items later. Because the toolbar is
            // hidden, its role is to give these popups a home on a toolbar, not to show them.
            UltraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupTasks,
            popupUnselectedTaskTools,
            popupFilterTab,
            popupCategoryTool,
            popupCategorySmallTool,
            popupWorkItem,
            popupFiltersTool,
            popupResourcesTool,
            popupContactsTool,
            popupStatusTool,
            popupPriorityTool,
            popupContactGroup});
            // The toolbar starts hidden. Its placements stay attached to the manager whether or
            // not it is ever shown.
            UltraToolbar1.Visible = false;
            //
            // UltraToolbar2
            //
            UltraToolbar2.DockedColumn = 0;
            // The main menu toolbar shares row 0 and column 0 with the icon toolbar. The manager
            // receives it first in the Toolbars array, ahead of UltraToolbar4.
            UltraToolbar2.DockedRow = 0;
            UltraToolbar2.FloatingSize = new System.Drawing.Size(16, 16);
            // From here through the grab handle setting, the toolbar is locked in place. Users
            // cannot customize it, dock it bottom, left or right, float it or hide it. It has no
            // grab handle and stretches across its whole row. Top docking is left at its default.
            UltraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            UltraToolbar2.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            UltraToolbar2.Text = "Main Menu";
            UltraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            mnuFile,
            mnuTools,
            mnuHelp});
            // The toolbar starts invisible even though users cannot hide it. AllowHiding limits
            // only what users can do, not what code sets, so the File, Tools and Help placements
            // on it are not shown at startup.
            UltraToolbar2.Visible = false;
            //
            // UltraToolbar4
            //
            UltraToolbar4.DockedColumn = 0;
            UltraToolbar4.DockedRow = 0;
            // The icon toolbar repeats the main menu's lock-down: no customizing, no side or
            // bottom docking, no floating, no hiding, no grab handle, and full row width. In
            // addition, it draws an etched border while docked.
            UltraToolbar4.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.BorderStyleDocked = UIElementBorderStyle.Etched;
            UltraToolbar4.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            UltraToolbar4.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            // The icon toolbar is also kept out of the user-visible toolbar list, so it cannot be
            // toggled from there. Unlike the other two toolbars, it is left visible.
            UltraToolbar4.ShowInToolbarList = false;
            UltraToolbar4.Text = "IconToolbar";
            // IsFirstInGroup places a separator before that placement. Traced over the fourteen
            // buttons added below, the flags on Save, Undo, Today, Task Only, Hide Completed
            // Tasks, Import and About give eight groups: New Open | Save SaveAs | Undo Redo |
            // Today | Task Only Contact Only Resource Only | Hide Completed | Import Outlook Sync
            // | About.
            buttonSaveDoc.InstanceProps.IsFirstInGroup = true;
            buttonUndo.InstanceProps.IsFirstInGroup = true;
            buttonToday.InstanceProps.IsFirstInGroup = true;
            buttonTaskOnly.InstanceProps.IsFirstInGroup = true;
            // DisplayToolImage means that when a state button appears inside a menu, its image is
            // drawn instead of a check mark. It is set on these placements and again on the
            // matching roots further down.
            buttonTaskOnly.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            buttonContactOnly.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            buttonResourceOnly.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            buttonHideCompleted.InstanceProps.IsFirstInGroup = true;
            buttonHideCompleted.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            buttonImport.InstanceProps.IsFirstInGroup = true;
            buttonAbout.InstanceProps.IsFirstInGroup = true;
            // Each placement here gets its look from its root. For example, "Open" shows small
            // image 25 from button3OpenDoc, and "Undo" starts disabled with Ctrl+Z from
            // ButtonUndo. "Today" shows the text "Today" because its root is set to text only.
            UltraToolbar4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonNewDoc,
            buttonOpenDoc,
            buttonSaveDoc,
            buttonSaveAsDoc,
            buttonUndo,
            buttonRedo,
            buttonToday,
            buttonTaskOnly,
            buttonContactOnly,
            buttonResourceOnly,
            buttonHideCompleted,
            buttonImport,
            buttonOutlookSync,
            buttonAbout});
            // The toolbars are attached before any root is registered, and their placements are
            // matched to roots only by key. So every key used on these three toolbars must also
            // appear in the root list added at the end, and all of them do.
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar1,
            UltraToolbar2,
            UltraToolbar4});
            // This appearance is assigned to AppearancesLarge, so its index refers to the
            // manager's large-image list, not the small-image list that every other appearance in
            // this method uses.
            appearance2.Image = 1;
            PopupMenuToolTasks.SharedProps.AppearancesLarge.Appearance = appearance2;
            PopupMenuToolTasks.SharedProps.Caption = "Tasks";
            // Separators in the Tasks popup give: Add Task, Add Sub-Task | Start, Stop, Complete |
            // Add to Selection | Hide Sub-Tasks | Sync As | Sort By | Mark Anchor, Absorb | Print
            // Details. The flag on its first item, "AddNewTask", has no item before it.
            PopupMenuToolAddNewTask.InstanceProps.IsFirstInGroup = true;
            PopupMenuToolStartNewWP.InstanceProps.IsFirstInGroup = true;
            PopupMenuToolAddToSelection.InstanceProps.IsFirstInGroup = true;
            PopupMenuToolHideSubTasks.InstanceProps.IsFirstInGroup = true;
            PopupMenuToolSyncWithOutlookAs.InstanceProps.IsFirstInGroup = true;
            PopupMenuToolSortBy.InstanceProps.IsFirstInGroup = true;
            PopupMenuToolMarkAsAnchor.InstanceProps.IsFirstInGroup = true;
            PopupMenuToolPrintDetail.InstanceProps.IsFirstInGroup = true;
            // The "Complete Task" placement is created inline because it needs no per-placement
            // setting. It still pairs by key with the root buttonCompleteTool, so it shows
            // "Complete the Whole Task".
            PopupMenuToolTasks.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuToolAddNewTask,
            PopupMenuToolAddNewSubTask,
            PopupMenuToolStartNewWP,
            PopupMenuToolStopWP,
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Complete Task"),
            PopupMenuToolAddToSelection,
            PopupMenuToolHideSubTasks,
            PopupMenuToolSyncWithOutlookAs,
            PopupMenuToolSortBy,
            PopupMenuToolMarkAsAnchor,
            PopupMenuToolAbsorbInto,
            PopupMenuToolPrintDetail});
            // This is the second large-image appearance, index 4, used for the unselected-tasks
            // popup. That popup's three items are separated as Add Task | Sort Tasks by | Print
            // Tasks.
            appearance3.Image = 4;
            PopupMenuToolTasks2.SharedProps.AppearancesLarge.Appearance = appearance3;
            PopupMenuToolTasks2.SharedProps.Caption = "Unselected Task Tools";
            PopupMenuToolSortBy2.InstanceProps.IsFirstInGroup = true;
            ButtonPrintTasks.InstanceProps.IsFirstInGroup = true;
            PopupMenuToolTasks2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NewTaskButton,
            PopupMenuToolSortBy2,
            ButtonPrintTasks});
            // Setting the caption on the root renames every "AddNewTask" placement at once. These
            // are the four listed where the key is declared, across the Tasks, unselected-tasks
            // and Task menus.
            NewTaskButton2.SharedProps.Caption = "Add Task";
            mnuFile2.SharedProps.Caption = "File";
            // File menu groups: New Open | Save SaveAs | Import | Exit. The captions and images of
            // these items come from their roots, for example "Save As ..." with image 28, and
            // "Exit" from buttonFileExit2.
            button2SaveDoc.InstanceProps.IsFirstInGroup = true;
            button2ImportDoc.InstanceProps.IsFirstInGroup = true;
            buttonFileExit.InstanceProps.IsFirstInGroup = true;
            mnuFile2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            button2NewDoc,
            button2OpenDoc,
            button2SaveDoc,
            button2SaveAsDoc,
            button2ImportDoc,
            buttonFileExit});
            // The View menu holds only the "Today" placement. It inherits the Ctrl+T shortcut and
            // "Go to Today" tooltip from button3Today, the same as the icon toolbar's Today
            // button.
            mnuView.SharedProps.Caption = "View";
            mnuView.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonToday});
            // The Task menu is the only popup given an explicit PopupStyle. All the other popups
            // here keep the library default.
            mnuTask.Settings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
            mnuTask.SharedProps.Caption = "Task";
            mnuTask.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NewTaskButton3,
            NewSubTaskButton});
            // The Tools menu root holds "Options" and the state toggle "Show only selected task's
            // calendar". The toggle's caption, with capitalised words, comes from
            // buttonShowSelectedCalendarOnly2.
            mnuTools2.SharedProps.Caption = "Tools";
            mnuTools2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonOptions,
            buttonShowSelectedCalendarOnly});
            mnuHelp2.SharedProps.Caption = "Help";
            mnuHelp2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            help2About});
            // "Report" and, later, "Timers" receive captions but no item list in this method.
            mnuReport.SharedProps.Caption = "Report";
            buttonReportSchedView.SharedProps.Caption = "Schedule";
            buttonReportDetailView.SharedProps.Caption = "Task Details";
            buttonFileExit2.SharedProps.Caption = "Exit";
            NewSubTaskButton2.SharedProps.Caption = "Add Sub-Task";
            button3OpenDoc.SharedProps.Caption = "Open";
            // Small-image indices point into the manager's small-image list. Each of the four file
            // commands has its own index (New 26, Open 25, Save 27, Save As 28), and these images
            // show on both the File menu and the icon toolbar.
            appearance4.Image = 25;
            button3OpenDoc.SharedProps.AppearancesSmall.Appearance = appearance4;
            button3SaveAsDoc.SharedProps.Caption = "Save As ...";
            appearance5.Image = 28;
            button3SaveAsDoc.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonStartNewWorkPeriod.SharedProps.Caption = "Start a New Work Period";
            // Index 0 is the first entry in the small-image list. Three different start commands
            // use it: this one, "Start Scheduled Work Period Now" and "Start as Scheduled and
            // Continue Running". Each has its own Appearance object holding the 0.
            appearance6.Image = 0;
            buttonStartNewWorkPeriod.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonStopTask.SharedProps.Caption = "Stop This Work Period";
            appearance7.Image = 22;
            buttonStopTask.SharedProps.AppearancesSmall.Appearance = appearance7;
            mnuTimers.SharedProps.Caption = "Timers";
            button3NewDoc.SharedProps.Caption = "New";
            appearance8.Image = 26;
            button3NewDoc.SharedProps.AppearancesSmall.Appearance = appearance8;
            button3SaveDoc.SharedProps.Caption = "Save";
            appearance9.Image = 27;
            button3SaveDoc.SharedProps.AppearancesSmall.Appearance = appearance9;
            buttonOptions2.SharedProps.Caption = "Options";
            // A trailing "..." marks captions of container tools that open a hosted control. This
            // holds for Category, Priority, Task Details, Date Due, Assign To and Quick Notes.
            popupCategory3.SharedProps.Caption = "Category ...";
            popupPriorityTool3.SharedProps.Caption = "Priority ...";
            popupTaskDetailsTool.SharedProps.Caption = "Task Details ...";
            // The Task Details popup mixes ordinary buttons with container tools. "PopupCategory"
            // and "Set Priority" appear here as placements whose roots (popupCategory3 and
            // popupPriorityTool3) are also the roots of any other placement with those keys.
            popupTaskDetailsTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonEditTask,
            popupCategory2,
            popupQNotes1,
            popupPriorityTool2,
            buttonRemoveResource2,
            popupDueDateTool,
            buttonStatus3});
            buttonEditTask3.SharedProps.Caption = "Edit All Task Details";
            popupDueDateTool2.SharedProps.Caption = "Date Due ...";
            popupAssignToTool.SharedProps.Caption = "Assign To ...";
            popupQNotes2.SharedProps.Caption = "Quick Notes ...";
            popupFilterTabTool.SharedProps.Caption = "Filter Tabs";
            // The filter tab popup lists Add before Remove. The captions shown are the ones set on
            // buttonAddTabFilter and buttonRemoveTab just below.
            popupFilterTabTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonAddFilterTab,
            buttonRemoveFilterTab});
            popupCategoryTool3.SharedProps.Caption = "Category";
            popupCategoryTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonAddCategory,
            buttonAddSubCategory});
            buttonAddCategory2.SharedProps.Caption = "Add Category";
            buttonAddSubCategory2.SharedProps.Caption = "Add Sub-Category";
            buttonAddTabFilter.SharedProps.Caption = "Add Filter Tab";
            buttonRemoveTab.SharedProps.Caption = "Remove Filter Tab";
            popupColorTool.SharedProps.Caption = "Color";
            popupCategorySmallTool2.SharedProps.Caption = "Category Small";
            // "Category Small" carries only the "Add Category" item, while the full "Category"
            // popup also offers "Add Sub-Category". Both items pair with the roots
            // buttonAddCategory2 and buttonAddSubCategory2.
            popupCategorySmallTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonAddCategory3});
            // The key stays "Complete Task" while the visible caption reads "Complete the Whole
            // Task". Code that matches on the key is not affected by this wording.
            buttonCompleteTool.SharedProps.Caption = "Complete the Whole Task";
            // "Add Filter ..." holds a second placement of "Add Filter Tab", so the same root
            // command appears in both this popup and "Filter Tabs".
            popupFilterTool.SharedProps.Caption = "Add Filter ...";
            popupFilterTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonAddFilterTab2});
            popupWorkItem2.SharedProps.Caption = "WorkItem";
            // WorkItem separators trace to: five start or resume commands | Stop, Finish as
            // Scheduled | Go to Task Details | Remove Contact, Remove Resource | Reparent to
            // Anchor | Print This Day. That is six groups from six flags, one of which is on the
            // first item.
            buttonStartScheduledWP.InstanceProps.IsFirstInGroup = true;
            buttonStopWP.InstanceProps.IsFirstInGroup = true;
            buttonGotoTaskDetail.InstanceProps.IsFirstInGroup = true;
            ButtonRemoveContactWP.InstanceProps.IsFirstInGroup = true;
            ButtonFloatToAnchor.InstanceProps.IsFirstInGroup = true;
            ButtonPrintDay.InstanceProps.IsFirstInGroup = true;
            popupWorkItem2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonStartScheduledWP,
            buttonResumeWP2,
            buttonStartWPFinishAsScheduled,
            buttonStartAsScheduledAndContinueRunning,
            buttonStartNewWorkPeriod2,
            buttonStopWP,
            buttonFinishWPasScheduled2,
            buttonGotoTaskDetail,
            ButtonRemoveContactWP,
            buttonRemoveResource3,
            ButtonFloatToAnchor,
            ButtonPrintDay});
            // The root for "Resume this work period" uses small image 23. Its placement in the
            // WorkItem popup shows this caption with the capitalised words.
            buttonResumeWP.SharedProps.Caption = "Resume This Work Period";
            appearance11.Image = 23;
            buttonResumeWP.SharedProps.AppearancesSmall.Appearance = appearance11;
            // "Complete this Work", "Apply Filter", "Remove Resource" and "Status" get their
            // captions here. The first two have no placement in any menu built in this method.
            buttonCompleteThisWork.SharedProps.Caption = "Complete This Work";
            buttonApplyFilter.SharedProps.Caption = "Apply Filter";
            ToolRemoveResource.SharedProps.Caption = "Remove Resource";
            toolStatus.SharedProps.Caption = "Status";
            popupContactsTool1.SharedProps.Caption = "Contacts";
            // Contacts popup groups: Add Contact | Toggle Highlighting | Sync with Outlook | Print
            // List, Print Details | Delete All Contacts. The destructive delete command gets a
            // group of its own at the bottom.
            buttonHighlightContact.InstanceProps.IsFirstInGroup = true;
            buttonSyncContact.InstanceProps.IsFirstInGroup = true;
            buttonPrintContactList.InstanceProps.IsFirstInGroup = true;
            buttonClearContactList.InstanceProps.IsFirstInGroup = true;
            popupContactsTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonAddContact,
            buttonHighlightContact,
            buttonSyncContact,
            buttonPrintContactList,
            buttonPrintContactDetail,
            buttonClearContactList});
            buttonAddContact2.SharedProps.Caption = "Add Contact";
            popupResourcesTool1.SharedProps.Caption = "Resources";
            // Resources popup groups: Add Resource, Add Sub-Resource | Toggle Highlighting This
            // Resource.
            buttonHighlightResource.InstanceProps.IsFirstInGroup = true;
            popupResourcesTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonAddResource,
            buttonAddSubResource,
            buttonHighlightResource});
            buttonAddResource2.SharedProps.Caption = "Add Resource";
            popupFiltersTool2.SharedProps.Caption = "Filters";
            // Filters popup groups: Add Filter | Equal, includes | NOT, Not Equal, Greater,
            // Greater Equal, Smaller, Smaller Equal, excludes. Those last six come from the inline
            // placements in the array below.
            buttonEqual.InstanceProps.IsFirstInGroup = true;
            buttonNot.InstanceProps.IsFirstInGroup = true;
            popupFiltersTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonAddFilter,
            buttonEqual,
            buttonIncludes,
            buttonNot,
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Not Equal"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Greater"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Greater Equal"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Smaller"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Smaller Equal"),
            new Infragistics.Win.UltraWinToolbars.ButtonTool("excludes")});
            buttonAddFilter2.SharedProps.Caption = "Add Filter";
            // The Priority and Status popups follow one pattern: a root with two placements, Add
            // and Add Sub. The captions are set on separate roots (buttonAddPriority2,
            // buttonAddSubPriority2, buttonAddStatus2, buttonAddSubStatus3).
            PopupPriorityTool.SharedProps.Caption = "Priority Menu";
            PopupPriorityTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonAddPriority,
            buttonAddSubPriority});
            buttonAddPriority2.SharedProps.Caption = "Add Priority";
            PopupStatusTool.SharedProps.Caption = "Status Menu";
            PopupStatusTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonAddStatus,
            buttonAddSubStatus});
            buttonAddStatus2.SharedProps.Caption = "Add Status";
            buttonAddSubResource2.SharedProps.Caption = "Add Sub-Resource";
            // These operator captions replace the word keys in every menu that places them. For
            // example, the Filters popup's "Greater Equal" placement displays ">=".
            buttonEqual2.SharedProps.Caption = "=";
            buttonNotEqual.SharedProps.Caption = "!=";
            buttonGreater.SharedProps.Caption = ">";
            buttonGreaterEqual.SharedProps.Caption = ">=";
            buttonSmaller.SharedProps.Caption = "<";
            buttonSmallerEqual.SharedProps.Caption = "<=";
            // The key "NOT" displays as "NOT OF" wherever it is placed.
            buttonNot2.SharedProps.Caption = "NOT OF";
            buttonAddSubPriority2.SharedProps.Caption = "Add Sub-Priority";
            buttonAddSubStatus3.SharedProps.Caption = "Add Sub-Status";
            // Small image 10 is shared by the three highlight toggles: this contact one, "Toggle
            // Highlighting This Task" and "Toggle Highlighting This Resource". Each toggle has its
            // own Appearance object holding the 10.
            appearance12.Image = 10;
            buttonHighlightContact2.SharedProps.AppearancesSmall.Appearance = appearance12;
            buttonHighlightContact2.SharedProps.Caption = "Toggle Highlighting This Contact";
            popupContactGroup3.SharedProps.Caption = "Contact Groups";
            buttonAddCategoryIcon.SharedProps.Caption = "Add Category Icon";
            ButtonExportContactGroups.SharedProps.Caption = "Export";
            // This is the root for key "Import". So the icon toolbar's Import button and the File
            // menu's Import item both show image 73, the caption "Import Add from Outlook" and
            // this tooltip, not text of their own.
            appearance13.Image = 73;
            buttonContactsImport.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonContactsImport.SharedProps.Caption = "Import Add from Outlook";
            buttonContactsImport.SharedProps.ToolTipText = "Add Outlook information as tasks";
            appearance14.Image = 10;
            PopupMenuToolAddToSelection2.SharedProps.AppearancesSmall.Appearance = appearance14;
            // The key "Add Task to Selection" displays as "Toggle Highlighting This Task", so the
            // Tasks popup placement with that key shows this caption and image 10.
            PopupMenuToolAddToSelection2.SharedProps.Caption = "Toggle Highlighting This Task";
            appearance15.Image = 0;
            buttonStartScheduledWP2.SharedProps.AppearancesSmall.Appearance = appearance15;
            buttonStartScheduledWP2.SharedProps.Caption = "Start Scheduled Work Period Now";
            buttonShowSelectedCalendarOnly2.SharedProps.Caption = "Show Only Selected Task's Calendar";
            appearance16.Image = 12;
            buttonFinishWPasScheduled.SharedProps.AppearancesSmall.Appearance = appearance16;
            buttonFinishWPasScheduled.SharedProps.Caption = "Finish Work Period As Scheduled";
            buttonGotoTaskDetailFromCal.SharedProps.Caption = "Go to Associated Task Details";
            // The sort submenu lists Task Names, Due Dates, Priorities in placement order. The
            // short captions below replace the long keys, so the nested menu reads "Sort Tasks by"
            // followed by "Task Names".
            popupMenuTool4.SharedProps.Caption = "Sort Tasks by";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonSortByTaskName,
            ButtonSortByDueDate,
            ButtonSortByPriority});
            buttonSort2ByTaskName.SharedProps.Caption = "Task Names";
            buttonSort2ByDueDate.SharedProps.Caption = "Due Dates";
            buttonSort2ByPriority.SharedProps.Caption = "Priorities";
            button3Today.SharedProps.Caption = "Today";
            // TextOnlyAlways makes Today draw its caption with no image, which fits the absence of
            // an appearance on this root. Ctrl+T and the tooltip reach both Today placements.
            button3Today.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            button3Today.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
            button3Today.SharedProps.ToolTipText = "Go to Today";
            buttonBilling.SharedProps.Caption = "Show Billings";
            // "About ..." uses small image 74. The icon toolbar and Help menu placements of that
            // key both show it.
            appearance17.Image = 74;
            button3AboutBox.SharedProps.AppearancesSmall.Appearance = appearance17;
            button3AboutBox.SharedProps.Caption = "About ...";
            ButtonRemoveContact.SharedProps.Caption = "Remove Contact";
            // The two "from work period" removal roots use images 83 and 82. Their keys are the
            // lower-case phrases used by the WorkItem popup's placements.
            appearance18.Image = 83;
            ButtonRemoveResource.SharedProps.AppearancesSmall.Appearance = appearance18;
            ButtonRemoveResource.SharedProps.Caption = "Remove Resource From Work Period";
            appearance10.Image = 82;
            ButtonRemoveContactFromWP.SharedProps.AppearancesSmall.Appearance = appearance10;
            ButtonRemoveContactFromWP.SharedProps.Caption = "Remove Contact From Work Period";
            ButtonFloatResourceToAdHocTask.SharedProps.Caption = "Re-parent under Ad-Hoc tasks";
            appearance19.Image = 10;
            buttonHighlightResource2.SharedProps.AppearancesSmall.Appearance = appearance19;
            buttonHighlightResource2.SharedProps.Caption = "Toggle Highlighting This Resource";
            popupMenuTool3.SharedProps.Caption = "Task Log Menu";
            // Task Log groups: Go to Task Details, Go to Work Period | Go to Selected Day | Print
            // This Log.
            buttonGotoSelectedDayInCalFromLog.InstanceProps.IsFirstInGroup = true;
            buttonPrintLogFromLog.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonGotoTaskDetailFromLog,
            buttonGotoCalFromLog,
            buttonGotoSelectedDayInCalFromLog,
            buttonPrintLogFromLog});
            // The keys say "Schedule", but these captions say "Calendar". So the Task Log menu's
            // placements display "Go to Work Period in Calendar" and "Go to Selected Day in
            // Calendar".
            buttonGotoCalFromSched.SharedProps.Caption = "Go to Work Period in Calendar";
            buttonGotoSelectedDayInCalFromSched.SharedProps.Caption = "Go to Selected Day in Calendar";
            // The root for "Hide Completed Tasks" uses small image 19 and draws that image in
            // menus instead of a check mark. "Hide Completed Sub-Tasks" uses the same index 19.
            buttonHideCompleted2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            appearance20.Image = 19;
            buttonHideCompleted2.SharedProps.AppearancesSmall.Appearance = appearance20;
            buttonHideCompleted2.SharedProps.Caption = "Hide Completed Tasks";
            // Keys "includes" and "excludes" are lower case, but the captions are upper case. The
            // Filters popup shows "INCLUDES" and "EXCLUDES".
            buttonIncludes2.SharedProps.Caption = "INCLUDES";
            buttonExcludes.SharedProps.Caption = "EXCLUDES";
            // The key "Print" is separate from "Print Tasks". This root owns Ctrl+P but is placed
            // in no toolbar or menu in this method.
            appearance21.Image = 20;
            buttonPrintTasks.SharedProps.AppearancesSmall.Appearance = appearance21;
            buttonPrintTasks.SharedProps.Caption = "Print";
            buttonPrintTasks.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            appearance22.Image = 20;
            PopToolPrintDay.SharedProps.AppearancesSmall.Appearance = appearance22;
            PopToolPrintDay.SharedProps.Caption = "Print This Day";
            appearance23.Image = 20;
            PopToolPrintWeek.SharedProps.AppearancesSmall.Appearance = appearance23;
            PopToolPrintWeek.SharedProps.Caption = "Print This Week";
            appearance24.Image = 20;
            PopToolPrintMonth.SharedProps.AppearancesSmall.Appearance = appearance24;
            PopToolPrintMonth.SharedProps.Caption = "Print This Month";
            // The Week View and Month View popups each hold one placement, whose caption and image
            // come from PopToolPrintWeek and PopToolPrintMonth respectively.
            PopupWeekView.SharedProps.Caption = "Week View";
            PopupWeekView.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            WeekPrintButton});
            PopupMonthView.SharedProps.Caption = "Month View";
            PopupMonthView.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MonthPrintButton});
            appearance25.Image = 20;
            ButtonPrintTasks2.SharedProps.AppearancesSmall.Appearance = appearance25;
            ButtonPrintTasks2.SharedProps.Caption = "Print These Tasks";
            appearance26.Image = 20;
            ButtonPrintLog.SharedProps.AppearancesSmall.Appearance = appearance26;
            ButtonPrintLog.SharedProps.Caption = "Print This Log";
            appearance27.Image = 20;
            ButtonPrintTodoList.SharedProps.AppearancesSmall.Appearance = appearance27;
            ButtonPrintTodoList.SharedProps.Caption = "Print This Todo List";
            popTodoTool.SharedProps.Caption = "Todo";
            popTodoTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopPrintTodoList});
            appearance28.Image = 20;
            PopPrintDiary.SharedProps.AppearancesSmall.Appearance = appearance28;
            PopPrintDiary.SharedProps.Caption = "Print Diary";
            popDiaryTool.SharedProps.Caption = "Diary";
            popDiaryTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopPrintDiary2});
            appearance29.Image = 20;
            ButtonPrintContactList.SharedProps.AppearancesSmall.Appearance = appearance29;
            ButtonPrintContactList.SharedProps.Caption = "Print Contact List";
            appearance30.Image = 20;
            ButtonPrintContactDetails.SharedProps.AppearancesSmall.Appearance = appearance30;
            ButtonPrintContactDetails.SharedProps.Caption = "Print This Contact's Details";
            appearance31.Image = 20;
            PopUpPrintDetail.SharedProps.AppearancesSmall.Appearance = appearance31;
            // The key "Print Task Details" displays as "Print This Task's Details" in the Tasks
            // popup.
            PopUpPrintDetail.SharedProps.Caption = "Print This Task's Details";
            buttonStartWPFinishAsScheduled2.SharedProps.Caption = "Start Work Period As Scheduled and Finish Now";
            appearance32.Image = 24;
            buttonStartNewWorkPeriod3.SharedProps.AppearancesSmall.Appearance = appearance32;
            buttonStartNewWorkPeriod3.SharedProps.Caption = "Start New Work Period of Same Task";
            // These three roots give the icon toolbar's filter toggles images 18, 16 and 17 and
            // their tooltips. Images are drawn in menus here as well.
            ButtonOnlyResource.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            appearance33.Image = 18;
            ButtonOnlyResource.SharedProps.AppearancesSmall.Appearance = appearance33;
            ButtonOnlyResource.SharedProps.Caption = "Resource Only";
            ButtonOnlyResource.SharedProps.ToolTipText = "Selected Resource Calendar";
            ButtonOnlyTask.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            appearance34.Image = 16;
            ButtonOnlyTask.SharedProps.AppearancesSmall.Appearance = appearance34;
            ButtonOnlyTask.SharedProps.Caption = "Task Only";
            ButtonOnlyTask.SharedProps.ToolTipText = "Selected Task Calendar";
            ButtonOnlyContact.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            appearance35.Image = 17;
            ButtonOnlyContact.SharedProps.AppearancesSmall.Appearance = appearance35;
            ButtonOnlyContact.SharedProps.Caption = "Contact Only";
            ButtonOnlyContact.SharedProps.ToolTipText = "Selected Contact Calendar";
            // Undo and Redo start disabled. Being shared settings, this disables every placement
            // of those keys until something sets Enabled to true.
            ButtonUndo.SharedProps.Enabled = false;
            appearance36.Image = 75;
            ButtonUndo.SharedProps.AppearancesSmall.Appearance = appearance36;
            ButtonUndo.SharedProps.Caption = "Undo";
            // Ctrl+Z and Ctrl+Y are attached to the roots, so the shortcuts follow whatever
            // enabled state the roots have.
            ButtonUndo.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            ButtonRedo.SharedProps.Enabled = false;
            appearance37.Image = 76;
            ButtonRedo.SharedProps.AppearancesSmall.Appearance = appearance37;
            ButtonRedo.SharedProps.Caption = "Redo";
            ButtonRedo.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            // Small image 77 marks the anchor command. Index 78 is shared by "Reparent Work Period
            // to Anchor Task" and "Absorb into Anchor Task".
            appearance38.Image = 77;
            PopupMenuToolMarkAsAnchor2.SharedProps.AppearancesSmall.Appearance = appearance38;
            PopupMenuToolMarkAsAnchor2.SharedProps.Caption = "Mark Anchor Task";
            appearance39.Image = 78;
            ButtonReparentToAnchor.SharedProps.AppearancesSmall.Appearance = appearance39;
            ButtonReparentToAnchor.SharedProps.Caption = "Reparent Work Period to Anchor Task";
            appearance40.Image = 78;
            PopupMenuToolAbsorbInto2.SharedProps.AppearancesSmall.Appearance = appearance40;
            PopupMenuToolAbsorbInto2.SharedProps.Caption = "Absorb into Anchor Task";
            // Small image 85 is shared by "Outlook Sync" and the "Sync with Outlook As" popup,
            // while "Sync with Outlook" uses 86.
            appearance41.Image = 85;
            buttonOutlookSync3.SharedProps.AppearancesSmall.Appearance = appearance41;
            buttonOutlookSync3.SharedProps.Caption = "Outlook Sync";
            appearance42.Image = 0;
            buttonStartAsScheduledAndContinueRunning2.SharedProps.AppearancesSmall.Appearance = appearance42;
            buttonStartAsScheduledAndContinueRunning2.SharedProps.Caption = "Start as Scheduled and Continue Running";
            appearance43.Image = 19;
            button2HideSubTasksTool.SharedProps.AppearancesSmall.Appearance = appearance43;
            button2HideSubTasksTool.SharedProps.Caption = "Hide Completed Sub-Tasks";
            appearance44.Image = 86;
            ButtonSyncWithOutlook.SharedProps.AppearancesSmall.Appearance = appearance44;
            ButtonSyncWithOutlook.SharedProps.Caption = "Sync with Outlook";
            // The submenu order is Task, Calendar, Note, then Do Not Sync after a separator. This
            // order comes from the placement array here, not from the roots' order of declaration
            // or registration, where Calendar comes first.
            appearance45.Image = 85;
            popupMenuTool2.SharedProps.AppearancesSmall.Appearance = appearance45;
            popupMenuTool2.SharedProps.Caption = "Sync with Outlook As";
            button2SyncAsNone.InstanceProps.IsFirstInGroup = true;
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            button2SyncAsTask,
            button2SyncAsCalendar,
            button2SyncAsNote,
            button2SyncAsNone});
            // The short captions "Calendar", "Task" and "Note" replace the "Sync As ..." keys, so
            // the nested menu reads as a choice of target.
            PopupMenuToolSyncAsCalendar.SharedProps.Caption = "Calendar";
            PopupMenuToolSyncAsTask.SharedProps.Caption = "Task";
            PopupMenuToolSyncAsNote.SharedProps.Caption = "Note";
            PopupMenuToolDoNotSync.SharedProps.Caption = "Do Not Sync";
            // This is the last shared setting. Immediately after it, every root configured above
            // is registered with the manager in one AddRange. That registration is what supplies
            // captions, images and item lists to the placements already attached through the
            // toolbars.
            buttonClearContactList2.SharedProps.Caption = "Delete All Contacts";
            //
            // ultraToolbarsManager1.Tools
            //
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuToolTasks,
            PopupMenuToolTasks2,
            NewTaskButton2,
            mnuFile2,
            mnuView,
            mnuTask,
            mnuTools2,
            mnuHelp2,
            mnuReport,
            buttonReportSchedView,
            buttonReportDetailView,
            buttonFileExit2,
            NewSubTaskButton2,
            button3OpenDoc,
            button3SaveAsDoc,
            buttonStartNewWorkPeriod,
            buttonStopTask,
            mnuTimers,
            button3NewDoc,
            button3SaveDoc,
            buttonOptions2,
            popupCategory3,
            popupPriorityTool3,
            popupTaskDetailsTool,
            buttonEditTask3,
            popupDueDateTool2,
            popupAssignToTool,
            popupQNotes2,
            popupFilterTabTool,
            popupCategoryTool3,
            buttonAddCategory2,
            buttonAddSubCategory2,
            buttonAddTabFilter,
            buttonRemoveTab,
            popupColorTool,
            popupCategorySmallTool2,
            buttonCompleteTool,
            popupFilterTool,
            popupWorkItem2,
            buttonResumeWP,
            buttonCompleteThisWork,
            buttonApplyFilter,
            ToolRemoveResource,
            toolStatus,
            popupContactsTool1,
            buttonAddContact2,
            popupResourcesTool1,
            buttonAddResource2,
            popupFiltersTool2,
            buttonAddFilter2,
            PopupPriorityTool,
            buttonAddPriority2,
            PopupStatusTool,
            buttonAddStatus2,
            buttonAddSubResource2,
            buttonEqual2,
            buttonNotEqual,
            buttonGreater,
            buttonGreaterEqual,
            buttonSmaller,
            buttonSmallerEqual,
            buttonNot2,
            buttonAddSubPriority2,
            buttonAddSubStatus3,
            buttonHighlightContact2,
            popupContactGroup3,
            buttonAddCategoryIcon,
            ButtonExportContactGroups,
            buttonContactsImport,
            PopupMenuToolAddToSelection2,
            buttonStartScheduledWP2,
            buttonShowSelectedCalendarOnly2,
            buttonFinishWPasScheduled,
            buttonGotoTaskDetailFromCal,
            popupMenuTool4,
            buttonSort2ByTaskName,
            buttonSort2ByDueDate,
            buttonSort2ByPriority,
            button3Today,
            buttonBilling,
            button3AboutBox,
            ButtonRemoveContact,
            ButtonRemoveResource,
            ButtonRemoveContactFromWP,
            ButtonFloatResourceToAdHocTask,
            buttonHighlightResource2,
            popupMenuTool3,
            buttonGotoCalFromSched,
            buttonGotoSelectedDayInCalFromSched,
            buttonHideCompleted2,
            buttonIncludes2,
            buttonExcludes,
            buttonPrintTasks,
            PopToolPrintDay,
            PopToolPrintWeek,
            PopToolPrintMonth,
            PopupWeekView,
            PopupMonthView,
            ButtonPrintTasks2,
            ButtonPrintLog,
            ButtonPrintTodoList,
            popTodoTool,
            PopPrintDiary,
            popDiaryTool,
            ButtonPrintContactList,
            ButtonPrintContactDetails,
            PopUpPrintDetail,
            buttonStartWPFinishAsScheduled2,
            buttonStartNewWorkPeriod3,
            ButtonOnlyResource,
            ButtonOnlyTask,
            ButtonOnlyContact,
            ButtonUndo,
            ButtonRedo,
            PopupMenuToolMarkAsAnchor2,
            ButtonReparentToAnchor,
            PopupMenuToolAbsorbInto2,
            buttonOutlookSync3,
            buttonStartAsScheduledAndContinueRunning2,
            button2HideSubTasksTool,
            ButtonSyncWithOutlook,
            popupMenuTool2,
            PopupMenuToolSyncAsCalendar,
            PopupMenuToolSyncAsTask,
            PopupMenuToolSyncAsNote,
            PopupMenuToolDoNotSync,
            buttonClearContactList2});
        }
	}
}
