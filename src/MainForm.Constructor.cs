/*
 * Builds the main window. After the designer sets up the controls, it sets the form's state flags
 * and table index constants, wires the tree highlight draw filters to form handlers, and gives
 * each tab control its own NoFocusRect draw filter. It then checks the licence: a registered copy
 * loads its user name, an unregistered copy still in trial shows a reminder dialog, and an expired
 * copy shows a dialog and, if still unregistered, falls back to restricted mode. Finally it shows
 * the wait dialog and sets the selected day, a fixed en-US culture and a scratch task. NoFocusRect
 * draws tab caption text itself through the native DrawTextExW call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using System.Runtime.InteropServices;			// for suppressing focus rectangle from button
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Outlook interop objects, each starting as null.
        /// </summary>
        private Outlook.Application objOutlook = null;
        private Outlook.NameSpace objNamespace = null;
        private Outlook.MAPIFolder objFolder = null;

		/// <summary>
		/// Starts null, so no tree counts as selected when the form is built.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTree selectedTree = null;

		/// <summary>
		/// One highlight draw filter per tree, created with the form so the constructor can attach
		/// handlers before the form is shown; filters 2 to 4 get no handlers in this constructor.
		/// </summary>
		private UltraTree_DropHightLight_DrawFilter_Class UltraTree_DropHightLight_DrawFilter = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class UltraTree_DropHightLight_DrawFilter2 = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class UltraTree_DropHightLight_DrawFilter3 = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class UltraTree_DropHightLight_DrawFilter4 = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class UltraTree_DropHightLight_DrawFilter5 = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class UltraTree_DropHightLight_DrawFilter6 = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class UltraTree_DropHightLight_DrawFilter7 = new UltraTree_DropHightLight_DrawFilter_Class();
		private FilterTree_DropHightLight_DrawFilter_Class filtersTree1_DropHightLight_DrawFilter = new FilterTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class categoryTree1_DropHightLight_DrawFilter = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class statusTree1_DropHightLight_DrawFilter = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class priorityTree1_DropHightLight_DrawFilter = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class resourceTree1_DropHightLight_DrawFilter = new UltraTree_DropHightLight_DrawFilter_Class();
		private UltraTree_DropHightLight_DrawFilter_Class contactGroupTree1_DropHightLight_DrawFilter = new UltraTree_DropHightLight_DrawFilter_Class();

		/// <summary>
		/// A fixed array of ten elements, each zero at creation.
		/// </summary>
		private int[] workitemsToBeDeleted = new int[10];

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Created here but shown only at the end of the constructor, after any modal licence
			// dialog has closed.
			waitdlg = new PleaseWaitDialog();

			//program files are stored in version 2
			programFileFormatVersion = 2;

			//this flag will make sure that we prompt before saving the first time and then not anymore
			promptAutoSaveTask = true;
			promptAutoSaveContact = true;
			promptAutoSaveCategory = true;
			promptAutoSavePriority = true;
			promptAutoSaveStatus = true;

			canUndo = false;

			fileloading = false;

			showCompletedTasks = true;		// when in Overview list, show completed tasks within date range
			ready = false;
			NeedToSave = false;
			debug = false;
			dbChanged = false;

			// Table indices; NUM_TABLES is 11, so an array sized by it has room for the highest
			// index, RUNNINGTASK at 10.
			TASK = 0;
			CATEGORY = 1;
			PRIORITY = 2;
			STATUS = 3;
			RESOURCE = 4;
			FILTER = 5;
			CONTACTGROUP = 7;
			LISTITEM = 8;
			RUNNINGTASK = 10;
			NUM_TABLES = 11;

			chooseTaskDetailsForm = new ChooseTaskDetailsForm();

			//
			// Pass highlight methods to event delegates
			//
			UltraTree_DropHightLight_DrawFilter.Invalidate += new System.EventHandler(UltraTree_DropHightLight_DrawFilter_Invalidate);
			UltraTree_DropHightLight_DrawFilter.QueryStateAllowedForNode += new TaskTrackAnalyst.UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventHandler(this.UltraTree_DropHightLight_DrawFilter_QueryStateAllowedForNode);

			UltraTree_DropHightLight_DrawFilter5.Invalidate += new System.EventHandler(UltraTree_DropHightLight_DrawFilter5_Invalidate);
			UltraTree_DropHightLight_DrawFilter5.QueryStateAllowedForNode += new TaskTrackAnalyst.UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventHandler(this.UltraTree_DropHightLight_DrawFilter5_QueryStateAllowedForNode);

			UltraTree_DropHightLight_DrawFilter6.Invalidate += new System.EventHandler(UltraTree_DropHightLight_DrawFilter6_Invalidate);
			UltraTree_DropHightLight_DrawFilter6.QueryStateAllowedForNode += new TaskTrackAnalyst.UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventHandler(this.UltraTree_DropHightLight_DrawFilter6_QueryStateAllowedForNode);

			UltraTree_DropHightLight_DrawFilter7.Invalidate += new System.EventHandler(UltraTree_DropHightLight_DrawFilter7_Invalidate);
			UltraTree_DropHightLight_DrawFilter7.QueryStateAllowedForNode += new TaskTrackAnalyst.UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventHandler(this.UltraTree_DropHightLight_DrawFilter7_QueryStateAllowedForNode);

			categoryTree1_DropHightLight_DrawFilter.Invalidate += new System.EventHandler(this.categoryTree1_DropHightLight_DrawFilter_Invalidate);
			categoryTree1_DropHightLight_DrawFilter.QueryStateAllowedForNode += new TaskTrackAnalyst.UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventHandler(this.categoryTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode);

			statusTree1_DropHightLight_DrawFilter.Invalidate += new System.EventHandler(this.statusTree1_DropHightLight_DrawFilter_Invalidate);
			statusTree1_DropHightLight_DrawFilter.QueryStateAllowedForNode += new TaskTrackAnalyst.UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventHandler(this.statusTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode);

			priorityTree1_DropHightLight_DrawFilter.Invalidate += new System.EventHandler(this.priorityTree1_DropHightLight_DrawFilter_Invalidate);
			priorityTree1_DropHightLight_DrawFilter.QueryStateAllowedForNode += new TaskTrackAnalyst.UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventHandler(this.priorityTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode);

			resourceTree1_DropHightLight_DrawFilter.Invalidate += new System.EventHandler(this.resourceTree1_DropHightLight_DrawFilter_Invalidate);
			resourceTree1_DropHightLight_DrawFilter.QueryStateAllowedForNode += new TaskTrackAnalyst.UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventHandler(this.resourceTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode);

			filtersTree1_DropHightLight_DrawFilter.Invalidate += new System.EventHandler(this.filtersTree1_DropHightLight_DrawFilter_Invalidate);
			filtersTree1_DropHightLight_DrawFilter.QueryStateAllowedForNode += new TaskTrackAnalyst.FilterTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventHandler(this.filtersTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode);

 
			// To stop "focus rectangle" on button
			mainTabControl.DrawFilter = new NoFocusRect();
			contactsTabControl.DrawFilter = new NoFocusRect(); 
			allContactDetailsTabControl.DrawFilter= new NoFocusRect();
			resourceDetailsTabControl.DrawFilter = new NoFocusRect();
			resourcesTabControl.DrawFilter = new NoFocusRect();
			categoryTabControl.DrawFilter = new NoFocusRect();
			filterTabControl.DrawFilter = new NoFocusRect();
 			overviewTaskTabControl.DrawFilter = new NoFocusRect(); 
			overviewWorkListTabControl.DrawFilter = new NoFocusRect(); 
			overviewWorkTabControl.DrawFilter = new NoFocusRect(); 
			scheduleTabControl.DrawFilter = new NoFocusRect(); 
			todoTabControl.DrawFilter = new NoFocusRect(); 
			overviewWorkListByDateTabControl.DrawFilter = new NoFocusRect(); 
			// Each tab control gets its own NoFocusRect instance.
			ultraTabControl3.DrawFilter = new NoFocusRect(); 
			ultraTabControl5.DrawFilter = new NoFocusRect(); 
			contactsTaskLogTabControl.DrawFilter = new NoFocusRect(); 
			contactsDayLogTabControl.DrawFilter = new NoFocusRect(); 
			resourcesTaskLogTabControl.DrawFilter = new NoFocusRect(); 
			resourcesDayLogTabControl.DrawFilter = new NoFocusRect(); 
			todoTabControl2.DrawFilter = new NoFocusRect(); 
			todoTabControl3.DrawFilter = new NoFocusRect(); 
			
			 
			dlgOutlookOptions = new ImportOutlookOptionsDialog();

			// The process working directory at construction time, which need not be the folder
			// holding the executable.
			programdir = System.IO.Directory.GetCurrentDirectory();

			// Stays false unless a branch below finds a registration or at least one trial day
			// left.
			okayToRun = false;

			bRegistered = CheckRegistration();
			
			if(bRegistered)		// if registerd then go ahead load the program
			{
				okayToRun = true;

				try
				{
					// GetValue returns null when the value is absent, so username can end up null;
					// any exception is swallowed and username keeps its earlier value.
					username = (string)Application.UserAppDataRegistry.GetValue("User Name");
				}
				catch(Exception)
				{

				}
			}
			else
			{
				// now check to see if trial period has ended
				trialDaysRemaining = GetTrialDaysRemaining();
			
				// Zero or negative days counts as expired and goes to the else branch.
				if(trialDaysRemaining>0)			// still within the trial
				{
					okayToRun = true;

					TrialExpiredDlg dlg = new TrialExpiredDlg();

					dlg.Text = "Register Task Track Analyst";

					// For 3 days this reads "Unregistered, 3 days left"; for 1 day it reads
					// "Unregistered, 1 day left".
					dlg.registerLabel.Text = "Unregistered, "+trialDaysRemaining;

					if(trialDaysRemaining == 1)
						dlg.registerLabel.Text += " day left";
					else
						dlg.registerLabel.Text += " days left";
					
					dlg.button1.Text = "Continue Trial";

					// Modal, so the constructor waits here until the dialog closes.
					dlg.ShowDialog();
					
					// okayToRun is already true in this branch, so the repeated check only updates
					// bRegistered and, when registered, the user name.
					bRegistered = CheckRegistration();

					if(bRegistered)
					{
						okayToRun = true;

						try
						{
							username = (string)Application.UserAppDataRegistry.GetValue("User Name");
						}
						catch(Exception)
						{

						}
					}
				}
				else	// trial has expired, so open dialog and keep running if needed/possible
				{
					// This dialog keeps its own title and button text, unlike the trial reminder
					// above.
					TrialExpiredDlg dlg = new TrialExpiredDlg();

					dlg.ShowDialog();

					// The check runs again after the modal dialog closes, so the outcome depends
					// on the registration state at that moment.
					bRegistered = CheckRegistration();

					if(bRegistered)
					{
						okayToRun = true;

						try
						{
							username = (string)Application.UserAppDataRegistry.GetValue("User Name");
						}
						catch(Exception)
						{

						}
					}
					else	// we are going to give people one more chance to run the program
					{	
						// Reached only when the trial is over and the copy is still unregistered;
						// okayToRun stays false on this path.
						SetRestrictedMode();
					}

				}
			}

			//show waitdlg
			waitdlg.Show();

			// Today's date with a zero time of day.
			selectedDay = DateTime.Today;
			// Passing false turns off the user's regional overrides, so formatting follows the
			// stock en-US rules whatever the machine settings are.
			cultureinfo = new System.Globalization.CultureInfo("en-US", false);
			// A fresh Task object is ready as soon as the form is constructed.
			tempTask = new Task();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose call, not on the
			// finaliser path.
			if( disposing )
			{
				// components stays null when the designer created nothing that needs disposing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// To suppress focus rectangle on button
		#region NoFocusRect
		[StructLayout(LayoutKind.Sequential)]
		internal struct DrawTextParams 
		{ 
			/// <summary>
			/// Field order matches the native DRAWTEXTPARAMS layout: four ints and one uint, 20
			/// bytes in all.
			/// </summary>
			internal int  cbSize; 
			internal int  iTabLength; 
			internal int  iLeftMargin; 
			internal int  iRightMargin; 
			internal uint uiLengthDrawn; 
		}

		/// <summary>
		/// A draw filter that draws the caption text of tab items itself with the native
		/// DrawTextExW call.
		/// </summary>
		internal class NoFocusRect: Infragistics.Win.UIElementDrawFilter 
		{ 
			private enum drawTextFlags 
			{ 
				/// <summary>
				/// Values of the Win32 DT_ text flags; only NoPrefix is used below.
				/// </summary>
				TextBoxControl = 0x2000, 
				NoPrefix       = 0x0800, 
				ModifyString   = 0x10000, 
				PrefixOnly     = 0x200000, 
			} 

			// Microsoft docs on the DRAWTEXTPARAMS structure are hard to find here http://support.microsoft.com/?scid=kb%3Ben-us%3B323253&x=16&y=15 

			[DllImport("user32", CharSet = CharSet.Unicode)] 
			private static extern int DrawTextExW(    
				IntPtr hdc,  
				String str, 
				int nCount, 
				ref Rectangle rc, 
				drawTextFlags flags, 
				ref DrawTextParams lpdtp 
				) 	;

			/// <summary>
			/// Returns false on every path. In the after-draw phase it only creates and disposes a
			/// Graphics. For tab caption elements it first draws the text with DrawTextExW. Other
			/// elements and phases get no drawing from this filter.
			/// </summary>
			public override bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams) 
			{  
				if (drawPhase==Infragistics.Win.DrawPhase.AfterDrawElement)  {   
					// The Graphics wraps the element's device context and is disposed at once,
					// without drawing anything.
					Graphics g = Graphics.FromHdc(drawParams.hdc);   
					g.Dispose();
					return false;  
				}  

				// Compares the full runtime type name as a string, so only that exact caption
				// element type matches, not types derived from it.
				if (drawParams.Element.GetType().ToString()=="Infragistics.Win.UltraWinTabControl.TabItemCaptionUIElement")  
				{   
					IntPtr hdc = drawParams.hdc;   
					String str = drawParams.Text;   
					// The count is in UTF-16 units, which matches the Unicode marshalling of str
					// set by the DllImport.
					int nCount = str.Length;   
					// Rectangle is a struct, so DrawTextExW can change this local copy without
					// touching the draw request's rectangle.
					Rectangle rc = drawParams.DrawRequest.Rect;   
					// NoPrefix draws an ampersand as a literal character instead of turning the
					// next letter into an underlined mnemonic.
					drawTextFlags flags = drawTextFlags.NoPrefix;   
					DrawTextParams lpdtp = new DrawTextParams();   
					// cbSize tells the native call how large the structure is; for these five
					// 4-byte fields Marshal.SizeOf gives 20.
					lpdtp.cbSize = Marshal.SizeOf(lpdtp);
					// The return value of DrawTextExW is not checked.
					DrawTextExW( hdc, str, nCount, ref rc, flags, ref lpdtp );   

					return false;  
				}  
				else  
				{   
					return false;  
				} 
			} 
		}
		#endregion NoFocusRect

	}

}
