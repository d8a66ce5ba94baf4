/*
 * Runs the application's lifecycle around one task database: startup, shutdown, opening and saving
 * its binary file, and a single-step undo and redo. At startup the form reopens the file
 * remembered in the per-user registry, or else builds an empty database. LoadFile reads the file's
 * sections in a fixed order and rebuilds the tables, calendar marks and trees, and Save writes the
 * same sections in the same order, so the two must change together. The Save* helpers only raise
 * NeedToSave; the real write happens in Save, which first moves the previous file aside so Undo
 * and Redo can swap whole files and reload them. Registration and trial state (okayToRun,
 * bRegistered) decide whether edits mark the file as changed and what the title bar shows.
 */
using System;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;

using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;



namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for its dialogs and drag and drop, and
		/// Run blocks until the main form closes.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.Run(new MainForm());
		}

		
		/// <summary>
		/// When the program may not run, the about dialog is shown with its register button and
		/// registration is checked again. A successful registration lets the normal save-on-exit
		/// path below run in the same close.
		/// </summary>
		private void MainForm_Closed(object sender, System.EventArgs e)
		{
			if ( !okayToRun )
			{
				HelpAboutDlg aboutDlg = new HelpAboutDlg();
				aboutDlg.registerLabel.Text = "Status: Unregistered";
				aboutDlg.registerButton.Visible = true;
				aboutDlg.ShowDialog();

				bRegistered = CheckRegistration();
				if ( bRegistered ) okayToRun = true;
			}
			if ( okayToRun )
			{
				// If the file has never been saved, check if there is any need to save it
				if ( filename == "" )
				{
					// A non-empty tempfilename means an untitled session has already been written
					// to a temporary path, so its data would be lost even when NeedToSave is
					// false.
					if ( tempfilename != "" || NeedToSave )
					{
						SaveAsToDisk();
						// SaveAsToDisk already calls Save, so falling through would write the file
						// a second time. If the dialog is cancelled, nothing is written.
						return;
					}
				}
				if ( NeedToSave )
				{
					Save();
				}
			}
		}

		/// <summary>
		/// Setup order matters: draw filters and print handlers are attached first, then a file is
		/// loaded or a new one started, then the tools, timers and views are set. ready is raised
		/// only after all of that.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			this.taskTree1.DrawFilter = this.UltraTree_DropHightLight_DrawFilter;
			this.todoTree1.DrawFilter = this.UltraTree_DropHightLight_DrawFilter5;
			this.todoTree2.DrawFilter = this.UltraTree_DropHightLight_DrawFilter6;
			this.todoTree3.DrawFilter = this.UltraTree_DropHightLight_DrawFilter7;
			this.filtersTree1.DrawFilter = this.filtersTree1_DropHightLight_DrawFilter;
			this.categoryTree1.DrawFilter = this.categoryTree1_DropHightLight_DrawFilter;
			this.statusTree1.DrawFilter = this.statusTree1_DropHightLight_DrawFilter;
			this.priorityTree1.DrawFilter = this.priorityTree1_DropHightLight_DrawFilter;
			this.resourceTree1.DrawFilter = this.resourceTree1_DropHightLight_DrawFilter;
			// Connect up our print events
			ultraPrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(ultraPrintDocument1_PrintPage);
			ultraPrintDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(ultraPrintDocument2_PrintPage);
			printInProgress = false;

			string _path = null;
			try
			{
				// GetValue returns null when the value is absent. A non-string value makes the
				// cast throw, and the empty catch leaves _path null, so both cases start a new
				// file.
				_path = (string)Application.UserAppDataRegistry.GetValue("lastopen");
			}
			catch (Exception ex) {}

			if ( _path != null )
			{
				// If the remembered file was moved or deleted, the program starts an empty
				// database instead of failing. An empty stored path also ends up here.
				if ( File.Exists( _path ) )
				{
					filename = _path;
					LoadFile(filename);
				}
				else
				{
					StartNew();
				}
			}
			else
			{
				StartNew();
			}

			outlookPresent = CheckOutlookPresent();
			// Import and Outlook Sync are enabled only when Outlook is found and the program may
			// run. They are always disabled without Outlook.
			if ( outlookPresent )
			{
				ultraToolbarsManager1.Tools["Import"].SharedProps.Enabled = okayToRun;
				ultraToolbarsManager1.Tools["Outlook Sync"].SharedProps.Enabled = okayToRun;
			}
			else
			{
				ultraToolbarsManager1.Tools["Import"].SharedProps.Enabled = false;
				ultraToolbarsManager1.Tools["Outlook Sync"].SharedProps.Enabled = false;
			}

			// The session starts with no temporary copy, so an untitled session gets a fresh
			// temporary name the first time it is saved.
			tempfilename = "";
			
			mainTimer.Enabled = true;
			lastTimerRunTime = DateTime.Now;
			lastSaveTime = DateTime.Now;
			selectedDay = DateTime.Today;

			// Each of the three day views scrolls so that the time slot holding the current time
			// is visible.
			TimeSlot ts = ultraDayView1.GetTimeSlotFromTime(DateTime.Now);
			ultraDayView1.EnsureTimeSlotVisible(ts.Index, true);
			ts = ultraDayView2.GetTimeSlotFromTime(DateTime.Now);
			ultraDayView2.EnsureTimeSlotVisible(ts.Index, true);
			ts = ultraDayView3.GetTimeSlotFromTime(DateTime.Now);
			ultraDayView3.EnsureTimeSlotVisible(ts.Index, true);

			taskDetailsReadonlyCheckbox.Checked = false;
			
			ready = true;

			todoTabControl.Tabs["Week"].Selected = true;
			todoTabControl2.Tabs["Week"].Selected = true;
			todoTabControl3.Tabs["Week"].Selected = true;

			waitdlg.Hide();
		}

		/// <summary>
		/// Reads the user name and three codes from the per-user registry and returns false as soon
		/// as any one is missing or the wrong length (4, 4 and 6 characters), without showing a
		/// dialog. Only a complete set is passed to the dialog's ValidateRegistrationCode, which
		/// gives the result.
		/// </summary>
		private bool CheckRegistration( )
		{
			string _username = "";
			try
			{
				_username = (string)Application.UserAppDataRegistry.GetValue("User Name");
			}
			catch (Exception ex) {}

			if ( _username == null ) return false;
			if ( _username.Length == 0 ) return false;

			string code1 = "", code2 = "", code3 = "";
			try
			{
				code1 = (string)Application.UserAppDataRegistry.GetValue("Code 1");
			}
			catch (Exception ex) {}
			if ( code1 == null ) return false;
			if ( code1.Length != 4 ) return false;
			
			try
			{
				code2 = (string)Application.UserAppDataRegistry.GetValue("Code 2");
			}
			catch (Exception ex) {}
			if ( code2 == null ) return false;
			if ( code2.Length != 4 ) return false;
			
			try
			{
				code3 = (string)Application.UserAppDataRegistry.GetValue("Code 3");
			}
			catch (Exception ex) {}
			if ( code3 == null ) return false;
			if ( code3.Length != 6 ) return false;
			

			EnterRegCodeDlg dlg = new EnterRegCodeDlg();
			bool registered = dlg.ValidateRegistrationCode(_username, code1, code2, code3);
			return registered;
		}

		/// <summary>
		/// The first call stores today's date as the trial start. Later calls return 14 minus the
		/// whole days since then: a start 10 days ago gives 4, and one 20 days ago gives -6.
		/// </summary>
		private int GetTrialDaysRemaining()
		{
			string _control = "";
			try
			{
				_control = (string)Application.UserAppDataRegistry.GetValue("control");
			}
			catch (Exception ex) {}

			if ( _control == null )
			{
				// No control data - it either hasn't been created yet - or it has been wiped or deleted.
				// Either way, treat it as if the app just started and has no entry in the registry yet.
				Application.UserAppDataRegistry.SetValue("control", DateTime.Today.ToString());
				// With no stored start date, the current day counts as the first of a full 14.
				return 14;
			}
			else
			{
				// The stored text is written with DateTime.ToString and read back with
				// Convert.ToDateTime, both using the current culture's format.
				DateTime dt = Convert.ToDateTime(_control);
				long _ticksOffset = DateTime.Today.Ticks - dt.Ticks;
				TimeSpan ts = new TimeSpan( _ticksOffset );
				return 14 - ts.Days;
			}
		}

		/// <summary>
		/// Clears all overview tabs except the fixed ones
		/// </summary>
		private void ClearFilterTabs()
		{
			// ready is held false while the tab collection is cleared and the three fixed tabs are
			// added back. Filter tabs are added later by LoadFile, keyed by their filter id.
			this.ready = false;
			overviewTaskTabControl.Tabs.Clear();
			overviewTaskTabControl.Tabs.Add("0", "All");
			overviewTaskTabControl.Tabs.Add("Highlighted", "Highlighted");
			overviewTaskTabControl.Tabs.Add("Active", "Active");
			this.ready = true;
		}

		/// <summary>
		/// Builds the two root statuses as a linked chain through nextID and prevID, where 0 means
		/// none: Running (1) points to Complete (2) and back. MaxId, FirstRoot and LastRoot are set
		/// to match this two-item chain.
		/// </summary>
		private void AddSystemStatus()
		{
			// Add system status levels
			Status _s = new Status();
			_s.ID = 1;
			_s.parentID = 0;
			_s.name = "Running";
			_s.showImage = true;
			_s.imageIndex = 0;
			_s.nextID = 2;
			_s.prevID = 0;
			taskdb.tables[STATUS].Add(_s.ID, _s );

			_s = new Status();
			_s.ID = 2;
			_s.parentID = 0;
			_s.name = "Complete";
			_s.showImage = true;
			_s.imageIndex = 12;
			_s.nextID = 0;
			_s.prevID = 1;
			taskdb.tables[STATUS].Add(_s.ID, _s );

			taskdb.MaxId[STATUS] = 2;
			taskdb.FirstRoot[STATUS] = 1;
			taskdb.LastRoot[STATUS] = 2;
		}

		/// <summary>
		/// Starts a new file
		/// </summary>
		private void StartNew()
		{
			// Replaces the whole in-memory database with empty tables and collections, adds the
			// system statuses, and clears every tree, editor and calendar mark. Code that reads
			// taskdb depends on this or LoadFile having run first.
			filename = "";
			shortfilename = "";
			
			taskdb = new TaskDatabase();

			/* Initialize tables, they are empty so Total=0 FirstRoot=0 LastRoot=0
			* MaxID=0 since nothing is assigned.
			*/
			taskdb.tables = new Hashtable[NUM_TABLES];
			taskdb.FirstRoot = new int[NUM_TABLES];
			taskdb.LastRoot = new int[NUM_TABLES];
			taskdb.Total = new int[NUM_TABLES];
			taskdb.MaxId = new int[NUM_TABLES];
			for (int i=0 ; i < NUM_TABLES; i++)
			{
				taskdb.tables[i] = new Hashtable();
				taskdb.LastRoot[i] = 0;
				taskdb.FirstRoot[i] = 0;
				taskdb.Total[i] = 0;
				taskdb.MaxId[i] = 0;   
			}


			taskdb.WorkItems = new Hashtable();
			taskdb.TodoLists = new Hashtable();
			taskdb.TodoItems = new Hashtable();
			taskdb.Contacts = new Hashtable();
			taskdb.DailyNotes = new Hashtable();
			taskdb.Notes = new Hashtable();

			taskdb.FilterTabs = new SortedList();				

			// This must follow the table set-up above, because it adds straight into the STATUS
			// table and overwrites its counters.
			AddSystemStatus();

			PopulateAllTaskTrees();
			PopulateAllContactTrees();
			
			/* clear all data trees */
			categoryTree1.Nodes.Clear();
			priorityTree1.Nodes.Clear();
			statusTree1.Nodes.Clear();
			contactsTree2.Nodes.Clear();
			resourceTree1.Nodes.Clear();
			resourceTree2.Nodes.Clear();
			filtersTree1.Nodes.Clear();
			filtersTree2.Nodes.Clear();
			todoTree1.Nodes.Clear();
			todoTree2.Nodes.Clear();
			todoTree3.Nodes.Clear();
			workTree1.Nodes.Clear();
			workTree2.Nodes.Clear();

			// clear contact notes
			contactsTaskLogTree.Nodes.Clear();
			contactsDayLogTree.Nodes.Clear();

			// clear resource notes
			resourcesTaskLogTree.Nodes.Clear();
			resourcesDayLogTree.Nodes.Clear();

			// clear diary notes
			diaryTextEditor.Text = "";
			diaryTextEditor2.Text = "";
			diaryTextEditor3.Text = "";

			// clear work item appointments
			workItemCalendarInfo.Appointments.Clear();

			// The selected day goes back to today so the diary and to-do views start from the
			// current date.
			selectedDay = DateTime.Today;

			// clear user filter tabs
			ClearFilterTabs();

			// Reset the calendar look
			ultraCalendarLook1.Reset();

			// The undo and redo copies belong to the file shown before.
			canUndo = false;
			canRedo = false;
			ultraToolbarsManager1.Tools["Undo"].SharedProps.Enabled = canUndo;
			ultraToolbarsManager1.Tools["Redo"].SharedProps.Enabled = canRedo;

			SetProgramTitle();
		}

		/// <summary>
		/// Loads the program from an existing file
		/// </summary>
		private void LoadFile(string name)
		{
			// The file is opened twice. The first pass reads only the leading 32-bit version
			// number; the second starts again at offset 0, so taskdb.ReadFromFile gets the reader
			// at the very start of the file, version bytes included.
			FileStream _fs;
			BinaryReader _br;
			
			_fs = new FileStream(name, FileMode.Open);
			_br = new BinaryReader(_fs);
			int _version = _br.ReadInt32();
			_fs.Close();
			Console.WriteLine("File is version " + _version);

			_fs = new FileStream(name, FileMode.Open);
			_br = new BinaryReader(_fs);

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			
			// While fileloading is true, the Save* helpers leave NeedToSave alone, so filling the
			// controls from the file does not mark it as changed.
			fileloading = true;

			/* initialize new tables */
			taskdb = new TaskDatabase();

			taskdb.tables = new Hashtable[NUM_TABLES];
			taskdb.LastRoot = new int[NUM_TABLES];
			taskdb.FirstRoot = new int[NUM_TABLES];
			taskdb.Total = new int[NUM_TABLES];
			taskdb.MaxId = new int[NUM_TABLES];

			int iCurrentTable = 0;			
		
		
			/* enter tasks */
			for ( iCurrentTable=0; iCurrentTable < NUM_TABLES; iCurrentTable ++ ){
				taskdb.tables[iCurrentTable] = new Hashtable();
			}
			// The loops below take their counts from taskdb after this call. The sections follow
			// in the same order Save writes them, and Hashtable.Add throws on a key that is
			// already present, so keys within each section must be unique.
			taskdb.ReadFromFile ( _br, _version );



			/* enter category */
			Category _c;
			for ( int i=0; i < taskdb.Total[CATEGORY]; i++ ){
				_c = new Category();
				_c.LoadFromFile ( _br, _version );
				taskdb.tables[CATEGORY].Add(_c.ID, _c);
			}

			// The to-do and diary days marked for the file shown before are cleared, as in StartNew.
			ultraCalendarLook1.Reset();

			/* enter todolists */
			taskdb.TodoLists = new Hashtable();
			for ( int i=0; i < taskdb.TotalTodoLists; i++ ){
				TodoList _o = new TodoList();
				_o.LoadFromFile ( _br, _version );
				taskdb.TodoLists.Add ( _o.date, _o );
				// A list whose firstTodoItemId is above 0 has items, and its day is underlined in
				// the to-do month calendar.
				if ( _o.firstTodoItemId > 0 ){
					DayLook dl = this.todoMonthSelect.CalendarLook.GetDayLook ( _o.date, true );
					dl.Appearance.FontData.Underline = DefaultableBoolean.True;						
				}
			}					

			/* enter todoitems */
			taskdb.TodoItems = new Hashtable();
			for ( int i=0; i < taskdb.TotalTodoItems; i++ ){
				TodoItem _o = new TodoItem();
				_o.LoadFromFile ( _br, _version );
				taskdb.TodoItems.Add ( _o.todoItemId, _o );
			}


			/* enter dailynotes */ 
			taskdb.DailyNotes = new Hashtable();
			DailyNote _dn;
			for ( int i=0; i < taskdb.TotalDailyNotes; i++ ){
				_dn = new DailyNote();
				_dn.LoadFromFile ( _br, _version );

				// Notes that are null or empty are still read, which keeps the stream in step, but
				// they are not kept, so the next Save drops them. Kept days are shown green and
				// italic in the diary calendar.
				if ( (_dn.note != null) && (_dn.note.Length > 0) )
				{
					taskdb.DailyNotes.Add(_dn.date, _dn);
					DayLook dl = this.diaryMonthSelect.CalendarLook.GetDayLook ( _dn.date, true );
					dl.Appearance.ForeColor = Color.Green;				
					dl.Appearance.FontData.Italic = DefaultableBoolean.True;
				}
			}


			/* get contacts */
			taskdb.Contacts = new Hashtable();
			Contact _ct;
			for ( int i=0; i < taskdb.TotalContacts; i++ ){
				_ct = new Contact();
				_ct.LoadFromFile ( _br, _version );
				taskdb.Contacts.Add(_ct.ID, _ct);	
			}
			
			/* notes */
			taskdb.Notes = new Hashtable();
			Notes _n;
			for ( int i=0; i < taskdb.TotalNotes; i++ ){
				_n = new Notes();
				_n.LoadFromFile ( _br, _version );
				taskdb.Notes.Add ( _n.noteId, _n );
			}
			
			/* enter filters */
			Filter _f;
			for ( int i=0; i < taskdb.Total[FILTER]; i++ ){
				_f = new Filter();
				_f.LoadFromFile ( _br, _version );
				taskdb.tables[FILTER].Add(_f.ID, _f);					
			}

			/* clear user filter tabs */
			ClearFilterTabs();

			/* reset sortedlist of filter tabs */
			taskdb.FilterTabs = new SortedList();
			/* enter filter tabs */
			FilterTab _ft;
			for ( int i=0; i < taskdb.TotalFilterTabs; i++ ){
				_ft = new FilterTab();
				_ft.LoadFromFile ( _br, _version );
				taskdb.FilterTabs.Add ( _ft.ID, _ft );	
				
				// Each filter tab looks up its filter by id, which is why filters are read before
				// filter tabs. Only tabs with tabControl 1 get a tab in the overview control,
				// keyed by the filter id and labelled with the filter's name.
				_f = (Filter) taskdb.tables[FILTER][_ft.filterId];
				if ( _ft.tabControl == 1 )
					overviewTaskTabControl.Tabs.Add ( _ft.filterId.ToString(), _f.name );	
			}

			/* enter priorities */
			Priority _p;
			for ( int i=0; i < taskdb.Total[PRIORITY]; i++ ){
				_p = new Priority();
				_p.LoadFromFile ( _br, _version );
				taskdb.tables[PRIORITY].Add(_p.ID, _p);
			}

			/* enter status levels */
			Status _s;
			for ( int i=0; i < taskdb.Total[STATUS]; i++ ){
				_s = new Status();
				_s.LoadFromFile ( _br, _version );
				taskdb.tables[STATUS].Add(_s.ID, _s);
			}

			/* enter resources */
			Resource _r;
			for ( int i=0; i < taskdb.Total[RESOURCE]; i++ ){
				_r = new Resource();
				_r.LoadFromFile ( _br, _version );
				taskdb.tables[RESOURCE].Add(_r.ID, _r);
			}

			/* enter listitem */
			ListItem _l;
			for ( int i=0; i < taskdb.Total[LISTITEM]; i++ ){
				_l = new ListItem();
				_l.LoadFromFile ( _br, _version );
				taskdb.tables[LISTITEM].Add(_l.ID,_l);
			}


			// Now read the task data
			Task _tk;
			// Tasks are read before work items because each work item below looks up its task and
			// the task's ancestors.
			for ( int i=0; i < taskdb.Total[TASK]; i++ ){
				_tk = new Task();
				_tk.LoadFromFile ( _br, _version );
				taskdb.tables[TASK].Add ( _tk.ID, _tk );
			}


			// donotfire stays true for the whole time appointments are cleared and re-added, and
			// goes back to false after the last one.
			this.donotfire = true;
			this.workItemCalendarInfo.Appointments.Clear();
			/* enter workitems */
			taskdb.WorkItems = new Hashtable();
			WorkItem _w;
			RunningTask _rt;
			for ( int i=0; i < taskdb.TotalWorkItems; i++ ){
				_w = new WorkItem();
				_w.LoadFromFile ( _br, _version );

				// A work item saved while running is marked hasrun and registered in the
				// RUNNINGTASK table under its own id. That table is not read from the file, only
				// rebuilt here.
				if ( _w.running ){
					_w.hasrun = true;
					_rt = new RunningTask();
					_rt.WorkItemId = _w.workitemId;
					taskdb.tables[RUNNINGTASK].Add ( _w.workitemId, _rt );
				}

				Task taskThatHasWkItem = (Task) taskdb.tables[TASK][_w.taskId];
				taskdb.WorkItems.Add ( _w.workitemId, _w );
				// Each item's duration is added to its task and to every ancestor's
				// workedSubTasks, on top of the loaded values. For example, a 9:00–10:30 item on
				// task 5, whose parent is 3, adds 90 minutes to task 5 and to task 3. The climb
				// stops when a parentID (such as 0) is not in the table, because the Hashtable
				// indexer then returns null.
				taskThatHasWkItem.workedThisTask += _w.end-_w.start;

				Task ancestor = (Task) taskdb.tables[TASK][taskThatHasWkItem.parentID];
				while ( ancestor != null ){
					ancestor.workedSubTasks += _w.end-_w.start;
					ancestor = (Task) taskdb.tables[TASK][ancestor.parentID];	  
				}
                
				// The appointment and the work item point at each other: _w.apt holds the
				// appointment, and its Tag holds the work item id used to find the item again.
				Appointment _apt = workItemCalendarInfo.Appointments.Add(_w.start, _w.end,taskThatHasWkItem.desc);
				_w.apt = _apt;
				_apt.Tag = _w.workitemId;

				SetAppointmentAppearanceFromWorkItem(_apt,_w);
			}
			this.donotfire = false;

			// By this point every section must have been read; the trees below are built only from
			// the in-memory tables.
			_fs.Close();

			
			/* populate all the tasks */
			PopulateAllContactTrees();
			PopulateAllCategoryTrees();
			PopulateAllPriorityTrees();
			PopulateAllStatusTrees();
			PopulateAllResourceTrees();
			PopulateAllFiltersTrees();
			PopulateAllTaskTrees();

			// Each diary editor shows this file's note of the day, or none: text left from the file
			// shown before would be stored in this one when the editor loses focus.
			DisplayDiary(diaryTextEditor, selectedDay);
			DisplayDiary(diaryTextEditor2, selectedDay);
			DisplayDiary(diaryTextEditor3, selectedDay);
			// The to-do list and work log in view are refreshed too, as a click on a day does. The
			// rebuilt task tree has nothing selected, so the log is of all of this file's tasks.
			selectedTaskId = 0;
			ShowSelectedDaySchedule();

			lastSaveTime = DateTime.Now;

			// This stores filename, not the name argument. When Undo or Redo reload an untitled
			// session's temporary copy, the stored path is an empty string, and the next start
			// treats that as a missing file and starts new.
			Application.UserAppDataRegistry.SetValue("lastopen", filename);
			// Clearing shortfilename makes SetProgramTitle work out the short name again from the
			// current path.
			shortfilename = "";

			SetProgramTitle();

			fileloading = false;
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Builds the title from the user name or trial state plus the file's base name, or
		/// "Untitled" when there is no path. The base name is worked out once and cached in
		/// shortfilename until that is cleared.
		/// </summary>
		private void SetProgramTitle()
		{
			if ( filename != null && filename.Length > 0 )
			{
				if ( shortfilename == null || shortfilename.Length == 0 )
				{
					// The short file name hasn't been generated yet.
					// Find the part of the full-path filename that is the base
					// name by searching backward until a backslash (or, under Mono, a slash)
					// character is found and taking the part after that.
					int i = filename.Length-1;
					// Scans back to the last backslash or slash; i ends one past it, or at -1 if
					// there is none.
					for (;i>=0;i--)
					{
						if ( filename[i] == '\\' || filename[i] == '/' )
						{
							i++;
							break;
						}
					}
					// For "C:\data\work.ttd" the scan stops at the last backslash and i points one
					// past it, giving "work.ttd". With no separator, i ends at -1 and the whole
					// name is used; a name ending in a separator gives an empty short name.
					if ( i > 0 )
					{
						shortfilename = filename.Substring(i);
					}
					else
					{
						shortfilename = filename;
					}
				}
				if ( bRegistered )
				{
					this.Text = username + " - Task Track Analyst - " + shortfilename;
				}
				else
				{
					if ( okayToRun )
						this.Text = "Unregistered, " + trialDaysRemaining + " days left - Task Track Analyst - " + shortfilename;
					else
						this.Text = "Trial Expired, Read-Only Mode - Task Track Analyst - " + shortfilename;
				}
			}
			else
			{
				if ( bRegistered )
				{
					this.Text = username + " - Task Track Analyst - " + "Untitled";
				}
				else
				{
					if ( okayToRun )
						this.Text = "Unregistered, " + trialDaysRemaining + " days left - Task Track Analyst - " + "Untitled";
					else
						this.Text = "Trial Expired, Read-Only Mode - Task Track Analyst - " + "Untitled";
				}
			}
		}
		
		/// <summary>
		/// Loads a file from disk
		/// </summary>
		private void LoadFromDisk()
		{
			// Cancelling the dialog, or choosing a path that does not exist, leaves the current
			// file and its undo state untouched.
			if ( openFileDialog1.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog1.FileName) )
			{
				filename = openFileDialog1.FileName;
				LoadFile(filename);

				// The undo and redo copies belong to the file shown before.
				canUndo = false;
				canRedo = false;
				ultraToolbarsManager1.Tools["Undo"].SharedProps.Enabled = canUndo;
				ultraToolbarsManager1.Tools["Redo"].SharedProps.Enabled = canRedo;
			}	
		}


		/// <summary>
		/// All twelve Save* helpers are the same: outside a load they set NeedToSave to okayToRun.
		/// In read-only mode they therefore set it to false, clearing any earlier flag, rather than
		/// leaving it unchanged.
		/// </summary>
		private void SaveTasks()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveContacts()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SavePriority()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveStatus()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveCategories()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveWorkItems()
		{		
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveContactGroup()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveResources()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveTodos()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveDiary()
		{	
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveFilters()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		private void SaveFilterTabs()
		{
			if ( fileloading == false ) NeedToSave = okayToRun;
		}

		/// <summary>
		/// A session with no file name goes through the Save As dialog; otherwise it writes in
		/// place.
		/// </summary>
		private void SaveToDisk()
		{
			if (filename == null || filename == "")
			{
				SaveAsToDisk();
			} 
			else 
			{
				Save();
			}
		}

		/// <summary>
		/// After the dialog, Save runs under the chosen name. If that file already exists,
		/// PrepareUndoFile moves it to the undo copy first. The temporary copy of an untitled
		/// session is then deleted, since the data now lives under the new name.
		/// </summary>
		private void SaveAsToDisk()
		{
			if ( saveFileDialog1.ShowDialog() != DialogResult.OK ) return;
			filename = saveFileDialog1.FileName;
			shortfilename = "";
			Save();

			if ( tempfilename != null && tempfilename != "" )
			{
				File.Delete( tempfilename );
				tempfilename = "";
			}
		}

		/// <summary>
		/// Undo works on three files: the current file, "-undo" and "-redo". For "a.ttd" it moves
		/// a.ttd to a.ttd-redo, moves a.ttd-undo into a.ttd, and reloads it, keeping one step only,
		/// so Undo is then disabled and Redo enabled.
		/// </summary>
		public void Undo()
		{
			if ( canUndo == false ) return;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			string currentfilename = "";
			if ( filename != null && filename.Length > 0 )
			{
				currentfilename = filename;
			} 
			else
			{
				if ( tempfilename == "" )
				{
					// An untitled session uses "temp" plus the current tick count inside
					// programdir. The name is kept in tempfilename so later saves, undos and redos
					// reuse the same file.
					tempfilename = programdir + "\\temp" + DateTime.Now.Ticks.ToString();
				}
				currentfilename = tempfilename;
			}
			redoFilename = currentfilename + "-redo";
			// File.Move fails if its destination exists, so any older redo copy is deleted before
			// the current file is moved onto its name.
			if ( File.Exists(redoFilename) )
			{
				File.Delete(redoFilename);
			}
			File.Move( currentfilename, redoFilename );
			File.Move ( undoFilename, currentfilename );

			LoadFile(currentfilename);

			this.Cursor = System.Windows.Forms.Cursors.Default;

			canUndo = false;
			canRedo = true;

			ultraToolbarsManager1.Tools["Undo"].SharedProps.Enabled = canUndo;
			ultraToolbarsManager1.Tools["Redo"].SharedProps.Enabled = canRedo;
		}

		/// <summary>
		/// Does the mirror image of Undo: the current file becomes the "-undo" copy, the "-redo"
		/// copy becomes current and is reloaded, and only Undo is left enabled.
		/// </summary>
		public void Redo()
		{
			if ( canRedo == false ) return;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			string currentfilename = "";
			if ( filename != null && filename.Length > 0 )
			{
				currentfilename = filename;
			} 
			else
			{
				if ( tempfilename == "" )
				{
					tempfilename = programdir + "\\temp" + DateTime.Now.Ticks.ToString();
				}
				currentfilename = tempfilename;
			}
			undoFilename = currentfilename + "-undo";
			if ( File.Exists(undoFilename) )
			{
				File.Delete(undoFilename);
			}
			File.Move( currentfilename, undoFilename );
			File.Move ( redoFilename, currentfilename );

			LoadFile(currentfilename);

			this.Cursor = System.Windows.Forms.Cursors.Default;

			canUndo = true;
			canRedo = false;

			ultraToolbarsManager1.Tools["Undo"].SharedProps.Enabled = canUndo;
			ultraToolbarsManager1.Tools["Redo"].SharedProps.Enabled = canRedo;
		}

		/// <summary>
		/// Runs at the start of every Save. It deletes the old undo copy and moves the file about
		/// to be overwritten onto the "-undo" name, so the last saved state is what Undo brings
		/// back. Each save also disables Redo, even though a "-redo" file may still be on disk.
		/// </summary>
		public void PrepareUndoFile()
		{
			string currentfilename = "";
			if ( filename != null && filename.Length > 0 )
			{
				currentfilename = filename;
				undoFilename = filename + "-undo";
			} 
			else
			{
				if ( tempfilename == "" )
				{
					tempfilename = programdir + "\\temp" + DateTime.Now.Ticks.ToString();
				}
				currentfilename = tempfilename;
				undoFilename = tempfilename + "-undo"; 
			}

			if ( File.Exists(undoFilename) )
			{
				File.Delete(undoFilename);
			}
			// On the first save under a name nothing exists to move yet, so there is nothing to
			// undo.
			if ( File.Exists( currentfilename ) )
			{
				File.Move( currentfilename, undoFilename );
				canUndo = true;
				canRedo = false;
			}
			else
			{
				canUndo = false;
				canRedo = false;
			}

			ultraToolbarsManager1.Tools["Undo"].SharedProps.Enabled = canUndo;
			ultraToolbarsManager1.Tools["Redo"].SharedProps.Enabled = canRedo;
		}

		/// <summary>
		/// Writes all project information to disk
		/// </summary>
		public void Save()
		{
			PrepareUndoFile();

			FileStream _fs;
			BinaryWriter _bw;
			if ( filename != null && filename.Length > 0 )
			{
				_fs = new FileStream( filename, FileMode.Create );
			} 
			else 
			{
				if ( tempfilename == "" )
				{
					tempfilename = programdir + "\\temp" + DateTime.Now.Ticks.ToString();
				}
				// An untitled session is written to its temporary file, and the name is made here
				// if no earlier step has set it.
				_fs = new FileStream( tempfilename, FileMode.Create );
			}
			_bw = new BinaryWriter(_fs);

			/* save all tasks */
			taskdb.SaveToFile ( _bw, programFileFormatVersion );



			/* save Category */
			foreach ( int _i in taskdb.tables[CATEGORY].Keys ){
				Category _ct = (Category) taskdb.tables[CATEGORY][_i];
				_ct.SaveToFile ( _bw, programFileFormatVersion );
			}

			/* save Todolist */
			foreach ( DateTime _d in taskdb.TodoLists.Keys ){
				TodoList _o = (TodoList) taskdb.TodoLists[_d];
				_o.SaveToFile ( _bw, programFileFormatVersion );
			}

			/* save todoitems */
			foreach ( int _i in taskdb.TodoItems.Keys ){
				TodoItem _ti = (TodoItem) taskdb.TodoItems[_i];
				_ti.SaveToFile ( _bw, programFileFormatVersion );
			}

			/* save daily notes */
			foreach ( DateTime _d in taskdb.DailyNotes.Keys){
				DailyNote _dn = (DailyNote) taskdb.DailyNotes[_d];
				_dn.SaveToFile ( _bw, programFileFormatVersion );
			}


			/* save contacts */
			foreach ( int _i in taskdb.Contacts.Keys){
				Contact _ct = (Contact) taskdb.Contacts[_i];
				_ct.SaveToFile ( _bw, programFileFormatVersion );
			}
			
			/* save notes */
			foreach ( int _i in taskdb.Notes.Keys){
				Notes _n = (Notes) taskdb.Notes[_i];
				_n.SaveToFile ( _bw, programFileFormatVersion );
			}
			
			/* save filters*/
			foreach ( int _i in taskdb.tables[FILTER].Keys){
				Filter _f = (Filter) taskdb.tables[FILTER][_i];
				_f.SaveToFile ( _bw, programFileFormatVersion );
			}

			/* save filtertabs*/
			foreach ( int _i in taskdb.FilterTabs.Keys){
				FilterTab _f = (FilterTab) taskdb.FilterTabs[_i];
				_f.SaveToFile ( _bw, programFileFormatVersion );
			}

			/* save priorities */
			foreach ( int _i in taskdb.tables[PRIORITY].Keys){
				Priority _p = (Priority) taskdb.tables[PRIORITY][_i];
				_p.SaveToFile ( _bw, programFileFormatVersion );
			}

			/* save status levels */
			foreach ( int _i in taskdb.tables[STATUS].Keys){
				Status _s = (Status) taskdb.tables[STATUS][_i];
				_s.SaveToFile ( _bw, programFileFormatVersion );
			}


			/* save resources */
			foreach ( int _i in taskdb.tables[RESOURCE].Keys){
				Resource _r = (Resource) taskdb.tables[RESOURCE][_i];
				_r.SaveToFile ( _bw, programFileFormatVersion );
			}


			/* save listitems */
			foreach ( int _i in taskdb.tables[LISTITEM].Keys){
				ListItem _l = (ListItem) taskdb.tables[LISTITEM][_i];
				_l.SaveToFile ( _bw, programFileFormatVersion );
			}


			// Save tasks
			
			foreach ( int _i in taskdb.tables[TASK].Keys ){
				Task _t = (Task) taskdb.tables[TASK][_i];
				_t.SaveToFile ( _bw, programFileFormatVersion );
			}
			


			/* save workitems */ 
			foreach ( int _i in taskdb.WorkItems.Keys){
				WorkItem _w = (WorkItem) taskdb.WorkItems[_i];
				_w.SaveToFile ( _bw, programFileFormatVersion );
			}
			
			// Closing the stream writes out its buffer; the file is complete only after this call.
			_fs.Close();

			// NeedToSave is cleared and lastopen is updated only after the write has finished. For
			// an untitled session, lastopen receives an empty string.
			NeedToSave = false;


			Application.UserAppDataRegistry.SetValue("lastopen", filename);

			SetProgramTitle();
		}
	}
}
