using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Microsoft.Win32;


using Outlook = Microsoft.Office.Interop.Outlook;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinPrintPreviewDialog;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs before the page changes: the schedule on the page being left is the reference, and
		/// the other two day views scroll to the same start time.
		/// </summary>
		private void mainTabControl_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
		{
			// ready guards against events raised while the form is still setting up.
			if (!ready)
				return;

			// The Schedule tab on the Tasks page, Contacts page and Resources page are closely linked - We synchronize the time across all three Views
			if (mainTabControl.SelectedTab.Key == "Tasks" && overviewWorkTabControl.SelectedTab.Key == "Schedule")
			{
				// Syncronizer each organizer view
				TimeSlot ts1ToMatch = ultraDayView1.FirstVisibleTimeSlot;
				// Only the first visible time slot's start time is copied. The views may differ in
				// height, so their last visible slots can differ.
				TimeSlot ts2 = ultraDayView2.GetTimeSlotFromTime(ts1ToMatch.StartTime);
				ultraDayView2.EnsureTimeSlotVisible(ts2.Index, true);

				TimeSlot ts3 = ultraDayView3.GetTimeSlotFromTime(ts1ToMatch.StartTime);
				ultraDayView3.EnsureTimeSlotVisible(ts3.Index, true);
			}
			// The Schedule tab on the Tasks page, Contacts page and Resources page are closely linked - We synchronize the time across all three Views
			if (mainTabControl.SelectedTab.Key == "Contacts" && allContactDetailsTabControl.SelectedTab.Key == "Schedule")
			{
				// Syncronizer each organizer view
				TimeSlot ts2ToMatch = ultraDayView2.FirstVisibleTimeSlot;
				TimeSlot ts1 = ultraDayView1.GetTimeSlotFromTime(ts2ToMatch.StartTime);
				ultraDayView1.EnsureTimeSlotVisible(ts1.Index, true);

				TimeSlot ts3 = ultraDayView3.GetTimeSlotFromTime(ts2ToMatch.StartTime);
				ultraDayView3.EnsureTimeSlotVisible(ts3.Index, true);
			}
			// The Schedule tab on the Tasks page, Contacts page and Resources page are closely linked - We synchronize the time across all three Views
			if (mainTabControl.SelectedTab.Key == "Resources" && resourceDetailsTabControl.SelectedTab.Key == "Schedule")
			{
				// Syncronizer each organizer view
				TimeSlot ts3ToMatch = ultraDayView3.FirstVisibleTimeSlot;
				TimeSlot ts1 = ultraDayView1.GetTimeSlotFromTime(ts3ToMatch.StartTime);
				ultraDayView1.EnsureTimeSlotVisible(ts1.Index, true);

				TimeSlot ts2 = ultraDayView2.GetTimeSlotFromTime(ts3ToMatch.StartTime);
				ultraDayView2.EnsureTimeSlotVisible(ts2.Index, true);
			}
		}

		/// <summary>
		/// Runs after the page has changed. It clears the details panel first, so a page with no
		/// selection never shows the previous page's text.
		/// </summary>
		private void mainTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			if (!ready)
				return;

			ultraStatusBar1.Panels["Details"].Text = "";

			if (mainTabControl.SelectedTab.Key == "Tasks")
			{
				// The task trees and work log are rebuilt only when the filters have changed since
				// the last visit to Tasks, and the flag is cleared afterwards.
				if (filtersChanged)
				{
					this.Cursor = Cursors.WaitCursor;
					PopulateAllTaskTrees();
					// MinValue..MaxValue passes no date restriction to the work log calendar.
					PopulateWorkLogCalendar(workItemCalendarInfo, DateTime.MinValue, DateTime.MaxValue);
					filtersChanged = false;
					this.Cursor = Cursors.Default;
				}

				// An id of 0 or less means no task is selected.
				if (selectedTaskId > 0)
				{
					Task task = (Task)taskdb.tables[TASK][selectedTaskId];
					ultraStatusBar1.Panels["Details"].Text = "Task: " + task.desc;
				}
				// Nodes.Count counts root nodes only. GetNodeCount(true) includes nested nodes,
				// per the "in view" label.
				ultraStatusBar1.Panels["Status"].Text = taskTree1.Nodes.Count + " root tasks, " + taskTree1.GetNodeCount(true) + " in view";

                // Populate the diary page
                if (overviewWorkTabControl.SelectedTab.Key == "Diary")
				{
					DisplayDiary(diaryTextEditor, selectedDay);
				}

                // Populate the todo page
                if (overviewWorkTabControl.SelectedTab.Key == "Todo")
                {
                    PopulateDailyTodoList(todoTree1, todoTabControl);
                }
            
                ShowTaskWorkLog();
			}
            else if (mainTabControl.SelectedTab.Key == "Contacts")
			{
				if (selectedAllContactId > 0)
				{
					Contact contact = (Contact)taskdb.Contacts[selectedAllContactId];
					ultraStatusBar1.Panels["Details"].Text = "Contact: " + contact.fileAs;
				}
				ultraStatusBar1.Panels["Status"].Text = allContactsTree.Nodes.Count + " contacts, " + allContactsTree.GetNodeCount(true) + " in view";

                // Populate the diary page
                if (allContactDetailsTabControl.SelectedTab.Key == "Diary")
                {
                    DisplayDiary(diaryTextEditor2, selectedDay);
                }

                // Populate the todo page
                if (allContactDetailsTabControl.SelectedTab.Key == "Todo")
                {
                    PopulateDailyTodoList(todoTree2, todoTabControl2);
                }
            
                ShowContactWorkLog();
			}
			else if (mainTabControl.SelectedTab.Key == "Resources")
			{
                ultraStatusBar1.Panels["Status"].Text = resourceTree1.Nodes.Count + " root resources, " + resourceTree1.GetNodeCount(true) + " in view";

                // Populate the diary page
                if (resourceDetailsTabControl.SelectedTab.Key == "Diary")
				{
					DisplayDiary(diaryTextEditor3, selectedDay);
				}

                // Populate the todo page
                if (resourceDetailsTabControl.SelectedTab.Key == "Todo")
                {
                    PopulateDailyTodoList(todoTree3, todoTabControl3);
                }
            
                ShowResourceWorkLog();
			}
			else if (mainTabControl.SelectedTab.Key == "Filters")
			{
				// Filters rebuilds only the tree on its currently selected sub-tab.
				DisplayFiltersPage();
				ultraStatusBar1.Panels["Status"].Text = "";
			}
			else
			{
				ultraStatusBar1.Panels["Status"].Text = "";
			}

		}


		private void PrintTasks(object sender,	System.Drawing.Printing.PrintPageEventArgs e)
		{
			float left   = e.MarginBounds.Left;
			float top    = e.MarginBounds.Top;
			float yPos   = top;

			Font printFont = new Font("MS Sans Serif", 8);
			Brush printBrush = new SolidBrush(Color.Black);
			float lineHeight = 18;
			float minLineHeight = 16;  // All lines must be at least this height
			float blockWidth;
			float imageSize = 16F;
			Task task;

			// A PrintPage handler runs once per page. printInProgress and nextTaskToPrint carry
			// the position between pages, and xPos is a field so the indent also survives a page
			// break.
			if (printInProgress)
				task = nextTaskToPrint;
			else
			{
				task = (Task) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
				xPos = left;
			}

			while (task != null)
			{
				// Tasks with no tree node are not drawn and take no vertical space, but the walk
				// still passes through them and their children.
				if (task.treenode != null)
				{
					
					blockWidth = 0;
					
					// Draw the complete checkbox if required (the check can be 'followed'
					if (TaskIsComplete(task))
					{
						if (task.complete)
							e.Graphics.DrawImage(imageList1.Images[CommonFormStuffCS.Images.TASK_GREEN_CHECK], xPos + blockWidth, yPos, imageSize, imageSize);
						else		
							e.Graphics.DrawImage(imageList1.Images[CommonFormStuffCS.Images.TASK_GRAY_CHECK], xPos + blockWidth, yPos, imageSize, imageSize);
					}
					else
						e.Graphics.DrawImage(imageList1.Images[11], xPos + blockWidth, yPos, imageSize, imageSize);
					
					blockWidth += lineHeight;
					
					// Draw each left image
					if (task.treenode.LeftImages.Count > 0)
					{
						for (int i=0; i<task.treenode.LeftImages.Count; i++)
						{
							e.Graphics.DrawImage(imageList1.Images[(int)task.treenode.LeftImages[i]], xPos + blockWidth, yPos, imageSize, imageSize);
							blockWidth += lineHeight;
						}
					}
					
					// Draw the text
					Category cat = (Category)taskdb.tables[CATEGORY][task.categoryId];
					if (cat != null)
					{
						// Draw a highlighted rectangle behind the text if the user has selected this task
						Brush taskBackgroundBrush = new SolidBrush(task.treenode.Override.NodeAppearance.BackColor);
						SizeF textSize = new SizeF();
						textSize = e.Graphics.MeasureString(task.desc, cat.font);
						e.Graphics.FillRectangle(taskBackgroundBrush, xPos + blockWidth, yPos, textSize.Width, textSize.Height);
											
						Brush categoryTextBrush = new SolidBrush(cat.color);
					
						// Fonts that already strike out are drawn as they are, so the Strikeout
						// bit is never added twice.
						if (TaskIsComplete(task) && !cat.font.Strikeout)
						{
							int fsInd = 0;
							if (cat.font.Bold)
								fsInd += 1;				
							if (cat.font.Italic) 
								fsInd += 2;	
							if (cat.font.Underline) 
								fsInd += 4;	
						
							// Adding 8 sets the Strikeout bit, so completed tasks print struck
							// through. Bold=1, Italic=2, Underline=4 and Strikeout=8 match the
							// FontStyle flag values; bold plus italic, for example, gives 3+8=11.
							fsInd += 8;
						
							Font taskFont = new Font(cat.font.FontFamily.Name, cat.font.SizeInPoints, (FontStyle)fsInd);
							e.Graphics.DrawString(task.desc, taskFont, categoryTextBrush, xPos + blockWidth, yPos, new StringFormat());
						}
						else
						{
							e.Graphics.DrawString(task.desc, cat.font, categoryTextBrush, xPos + blockWidth, yPos, new StringFormat());
						}
					
						// Each line advances by at least minLineHeight, so small fonts still leave
						// room for the 16-unit images drawn on the same line.
						if (cat.font.GetHeight(e.Graphics) < minLineHeight)
							yPos += minLineHeight;
						else
							yPos += cat.font.GetHeight(e.Graphics);
					}
					else
					{
						e.Graphics.DrawString(task.desc, printFont, printBrush, xPos + blockWidth, yPos, new StringFormat());
					
						if (printFont.GetHeight(e.Graphics) < minLineHeight)
							yPos += minLineHeight;
						else
							yPos += printFont.GetHeight(e.Graphics);
					}
				}

			// Depth-first walk over the linked task table: into the first child only when
			// expanded, else the next sibling, else up to the nearest ancestor with one. xPos
			// tracks the indent, one lineHeight per level.
			if (task.expanded && task.subID > 0)
			{
				xPos += lineHeight;
				task = (Task) taskdb.tables[TASK][task.subID];
			}
			else if (task.nextID > 0)
			{
				task = (Task) taskdb.tables[TASK][task.nextID];
			}
			else if (task.parentID > 0)
			{
				while (task.parentID > 0)
				{
					task = (Task) taskdb.tables[TASK][task.parentID];
					// Climb one level per step, pulling the indent back by one level each time,
					// and stop at the first ancestor that has a next sibling.
					xPos -= lineHeight;
					if (task.nextID > 0)
						break;
				}
				// After the climb, task is either an ancestor with a next sibling or a root; a
				// root whose nextID is 0 looks up key 0 here.
				task = (Task) taskdb.tables[TASK][task.nextID];
			}
			else task = null;

			// Check to see if we've hit the end of the page
			if (yPos + minLineHeight >= e.MarginBounds.Bottom)
			{
				e.HasMorePages = true;
				nextTaskToPrint = task;
				printInProgress = true;
				return;
			}

			}

			printInProgress = false;
			e.HasMorePages = false;
		}




		/// <summary>
		/// Converts Infragistics FontData into a GDI+ Font. Only flags equal to
		/// DefaultableBoolean.True count, so Default and False both leave a style bit clear.
		/// </summary>
		System.Drawing.Font FontFromFontData(Infragistics.Win.FontData fontdata)
		{
			int fsInd = 0;
			if (fontdata.Bold == Infragistics.Win.DefaultableBoolean.True)
				fsInd += 1;				
			if (fontdata.Italic == Infragistics.Win.DefaultableBoolean.True) 
				fsInd += 2;	
			if (fontdata.Underline == Infragistics.Win.DefaultableBoolean.True) 
				fsInd += 4;			
			if (fontdata.Strikeout == Infragistics.Win.DefaultableBoolean.True) 
				fsInd += 8;

			Font treeFont;
			// With no font name set, the node uses the plain 8-point fallback font, and its style
			// bits are still applied.
			if (fontdata.Name == null)
				treeFont = new Font("MS Sans Serif", 8, (FontStyle)fsInd);
			else
				treeFont = new Font(fontdata.Name, fontdata.SizeInPoints, (FontStyle)fsInd);

			return treeFont;
		}

		/// <summary>
		/// Prints an UltraTree page by page in visible order. It shares printInProgress and xPos
		/// with PrintTasks, so only one tree print may run at a time.
		/// </summary>
		private void PrintTree(UltraTree tree,	System.Drawing.Printing.PrintPageEventArgs e)
		{
			float left   = e.MarginBounds.Left;
			float top    = e.MarginBounds.Top;
			float yPos   = top;

			Brush printBrush = new SolidBrush(Color.Black);
			float lineHeight = 18;
			float minLineHeight = 16;  // All lines must be at least this height
			float blockWidth;
			float imageSize = 16;
			StringFormat textFormat = new StringFormat();

			// An empty tree returns without setting HasMorePages, so the document ends after one
			// blank page.
			if (tree.Nodes.Count == 0)
				return; // Nothing to print

			UltraTreeNode node;
			if (printInProgress)
				node = nextNodeToPrint;
			else
			{
				node = tree.Nodes[0];
				xPos = left;
			}

			while (node != null)
			{
				// Display opening/closing handle if there are child nodes
				if (node.Nodes.Count > 0)
				{
					if (node.Expanded)
						e.Graphics.DrawImage(imageList1.Images[15], xPos, yPos, imageSize, imageSize);
					else		
						e.Graphics.DrawImage(imageList1.Images[14], xPos, yPos, imageSize, imageSize);
				}
			
				blockWidth = lineHeight;
			
				// Check images are drawn only when the tree uses checkboxes and this node's own
				// override is not OptionButton or Standard.
				if (tree.Override.NodeStyle == NodeStyle.CheckBox && node.Override.NodeStyle != NodeStyle.OptionButton && node.Override.NodeStyle != NodeStyle.Standard)
				{
					switch (node.CheckedState)
					{
						case System.Windows.Forms.CheckState.Checked:
							e.Graphics.DrawImage(imageList1.Images[12], xPos + blockWidth, yPos, imageSize, imageSize);
							break;
						case System.Windows.Forms.CheckState.Indeterminate:
							e.Graphics.DrawImage(imageList1.Images[13], xPos + blockWidth, yPos, imageSize, imageSize);
							break;
						case System.Windows.Forms.CheckState.Unchecked:
							e.Graphics.DrawImage(imageList1.Images[11], xPos + blockWidth, yPos, imageSize, imageSize);
							break;
					}
					blockWidth += lineHeight;
				}
			
				// Draw each left image
				if (node.LeftImages.Count > 0)
				{
					for (int i=0; i<node.LeftImages.Count; i++)
					{
						e.Graphics.DrawImage(imageList1.Images[(int)node.LeftImages[i]], xPos + blockWidth, yPos, imageSize, imageSize);
						blockWidth += lineHeight;
					}
				}
			
				// Draw the text
				Font treeFont = FontFromFontData(node.Override.NodeAppearance.FontData); 
			
				// Draw a highlighted rectangle behind the text if the user has selected this task
				Brush nodeBackgroundBrush = new SolidBrush(node.Override.NodeAppearance.BackColor);
				SizeF textSize = new SizeF();
				textSize = e.Graphics.MeasureString(node.Text, treeFont);
				e.Graphics.FillRectangle(nodeBackgroundBrush, xPos + blockWidth, yPos, textSize.Width, textSize.Height);
			
				Brush treeTextBrush;
				// With no font name, the node also keeps the default black brush rather than its
				// ForeColor.
				if (node.Override.NodeAppearance.FontData.Name == null)  // No special formatting
					treeTextBrush = printBrush;
				else
					treeTextBrush = new SolidBrush(node.Override.NodeAppearance.ForeColor);

				e.Graphics.DrawString(node.Text, treeFont, treeTextBrush, xPos + blockWidth, yPos, textFormat);
			
				if (treeFont.GetHeight(e.Graphics) < minLineHeight)
					yPos += minLineHeight;
				else
					yPos += treeFont.GetHeight(e.Graphics);
			
			// Figure out the next node
			if (node.Expanded && node.Nodes.Count > 0)
			{
				xPos += lineHeight;
				node = node.Nodes[0];
			}
			else
			{
				TreeNodesCollection parentTreeNodes;
				if (node.Parent != null)
					parentTreeNodes = node.Parent.Nodes;
				else
					parentTreeNodes = tree.Nodes;

				// Siblings come from the parent's collection, or from tree.Nodes for a root, so
				// node.Index+1 is the next sibling.
				if (node.Index + 1 < parentTreeNodes.Count)
					node = parentTreeNodes[node.Index+1];
				else if (node.Parent != null)
				{
					// Back up the node tree until we hit a node down from the end
					// at the non-root level
					while (node.Parent != null)
					{
						node = node.Parent;
						xPos -= lineHeight;
					
						if (node.Parent != null)
							parentTreeNodes = node.Parent.Nodes;
						else
						{
							parentTreeNodes = tree.Nodes;
							break;
						}

						if (node.Index+1 < parentTreeNodes.Count)
						{
							node = parentTreeNodes[node.Index+1];
							break;
						}
					}

					// The climb can end on a root with no later sibling. In that case the root
					// list is checked directly, and past the last root printing ends.
					if (node.Parent == null)
					{
						if (node.Index+1 < tree.Nodes.Count)
							node = tree.Nodes[node.Index+1];
						else
							node = null;
					}
				}
				else node=null;
			}

			// Check to see if we've hit the end of the page
			if (yPos + minLineHeight >= e.MarginBounds.Bottom)
			{
				e.HasMorePages = true;
				nextNodeToPrint = node;
				printInProgress = true;
				return;
			}

			}

			printInProgress = false;
			e.HasMorePages = false;
		}

		private void ultraPrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			PrintTree(treeToPrint, e);
		}

		/// <summary>
		/// Prints one day's note, continuing across pages. note.nextPrintOffset stores how far
		/// printing has got, so it must be 0 before a new print starts.
		/// </summary>
		private void PrintDiary(DateTime day, System.Drawing.Printing.PrintPageEventArgs e)
		{
			float left   = e.MarginBounds.Left;
			float top    = e.MarginBounds.Top;
			float yPos   = top;
			float xPos   = left;

			Font printFont = new Font("MS Sans Serif", 10);
			Brush printBrush = new SolidBrush(Color.Black);

			DailyNote note = (DailyNote)taskdb.DailyNotes[day];
			// A day with no note prints a blank page.
			if (note == null)
				return;

			float lineHeight = printFont.GetHeight(e.Graphics);

			StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
			SizeF measuredSizeF = new SizeF();

			// The -left check is a little approximate, but will allow the periodic notes to use the right most space
			float maxWidth = e.MarginBounds.Right - left;
			// One lineHeight is held back from the page bottom so the last measured line is never
			// cut off.
			float maxHeight = e.MarginBounds.Bottom - yPos - lineHeight;
			int charactersFitted;
			int linesFilled;

			SizeF boundSize = new SizeF(maxWidth, maxHeight);
			// MeasureString with LineLimit counts only the characters whose lines fit fully in
			// boundSize. That count moves the offset for the next page.
			measuredSizeF = e.Graphics.MeasureString(note.note.Substring(note.nextPrintOffset), printFont, boundSize, stringFormat, out charactersFitted, out linesFilled);

			RectangleF textRect = new RectangleF(xPos, yPos, maxWidth, measuredSizeF.Height);
			e.Graphics.DrawString(note.note.Substring(note.nextPrintOffset), printFont, printBrush, textRect);

			yPos += lineHeight;

			// When more text remains, HasMorePages asks for another page, and this method resumes
			// from the new offset.
			note.nextPrintOffset += charactersFitted;
			if (note.nextPrintOffset < note.note.Length)
				e.HasMorePages = true;
			else
				note.nextPrintOffset = 0;	// the preview's Print runs the pages again from the top

		}

		private void PrintTaskDetails(int tid, System.Drawing.Printing.PrintPageEventArgs e)
		{
			float left   = e.MarginBounds.Left;
			float top    = e.MarginBounds.Top;

			Font printFont = new Font("MS Sans Serif", 10);
			Brush printBrush = new SolidBrush(Color.Black);

			float labelXPos = left;
			// The data column starts 110 units right of the labels. Labels wider than that run
			// into the data text.
			float dataXPos = labelXPos + 110;
			float yPos = top;
			float lineHeight = printFont.GetHeight(e.Graphics);

			string str;
			Task task = (Task)taskdb.tables[TASK][tid];
			if (task == null)
				return;

			StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
			SizeF measuredSizeF = new SizeF();

			// Offset 0 means the first page, so the labelled header fields are printed only there.
			// Later pages carry notes alone, starting from the top margin.
			if (task.nextPrintOffset == 0)
			{
				str = "Task Summary:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(task.desc, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Status:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				if (TaskIsComplete(task))
				{
					if (task.complete)
						str = "Complete";
					else
						str = "Complete by parent task";
					e.Graphics.DrawString(str, printFont, printBrush, dataXPos, yPos, stringFormat);
				}
				else if (task.statusId > 0)
				{
					Status status = (Status) taskdb.tables[STATUS][task.statusId];
					str = status.name;
					e.Graphics.DrawString(str, printFont, printBrush, dataXPos, yPos, stringFormat);
				}
				yPos += lineHeight;
				yPos += lineHeight;
	
				str = "Complete on:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				if (task.complete)
				{
					DateTime d = TaskCompletionDate(task);
					str = d.ToLongDateString() + ", " + d.ToLongTimeString();
					e.Graphics.DrawString(str, printFont, printBrush, dataXPos, yPos, stringFormat);
				}
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Priority:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				if (task.priorityId > 0)
				{
					Priority priority = (Priority) taskdb.tables[PRIORITY][task.priorityId];
					str = priority.name;
					e.Graphics.DrawString(str, printFont, printBrush, dataXPos, yPos, stringFormat);
				}
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Category:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				if (task.categoryId > 0)
				{
					Category category = (Category) taskdb.tables[CATEGORY][task.categoryId];
					str = category.name;
					e.Graphics.DrawString(str, printFont, printBrush, dataXPos, yPos, stringFormat);
				}			
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Assign To:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				if (task.assignToId > 0)
				{
					Resource assignTo = (Resource) taskdb.tables[RESOURCE][task.assignToId];
					str = assignTo.name;
					e.Graphics.DrawString(str, printFont, printBrush, dataXPos, yPos, stringFormat);
				}						
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Due Date:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				if (task.hasDueDate)
				{
					str = task.dueDate.ToLongDateString();
					e.Graphics.DrawString(str, printFont, printBrush, dataXPos, yPos, stringFormat);
				}
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Contacts:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);

				if (task.firstContactListId > 0)
				{
					str = ""; 
					ListItem listItem = (ListItem) taskdb.tables[LISTITEM][task.firstContactListId];
					// Walks the task's linked contact list and joins names with ", ". The
					// separator is left off the item whose nextID is 0, so no trailing comma
					// appears.
					while (listItem != null)
					{
						Contact c = (Contact) taskdb.Contacts[listItem.refID];
						
						str += c.fileAs;
						if (listItem.nextID > 0)
							str += ", ";

						// The walk ends when the lookup for nextID returns null, which includes
						// the nextID of 0 at the end of the list.
						listItem = (ListItem) taskdb.tables[LISTITEM][listItem.nextID];
					}
					e.Graphics.DrawString(str, printFont, printBrush, dataXPos, yPos, stringFormat);
				}

				yPos += lineHeight;
				yPos += lineHeight;

				str = "Resources:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);

				if (task.firstResourceListId > 0)
				{
					str = ""; 
					ListItem listItem = (ListItem) taskdb.tables[LISTITEM][task.firstResourceListId];
					while (listItem != null)
					{
						Resource r = (Resource) taskdb.tables[RESOURCE][listItem.refID];
						
						str += r.name;
						if (listItem.nextID > 0)
							str += ", ";

						listItem = (ListItem) taskdb.tables[LISTITEM][listItem.nextID];
					}
					e.Graphics.DrawString(str, printFont, printBrush, dataXPos, yPos, stringFormat);
				}

				yPos += lineHeight;
				yPos += lineHeight;
				
				str = "Notes:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				yPos += lineHeight;
			}

			// The -left check is a little approximate, but will allow the periodic notes to use the right most space
			float maxWidth = e.MarginBounds.Right - left;
			float maxHeight = e.MarginBounds.Bottom - yPos - lineHeight;
			int charactersFitted;
			int linesFilled;

			SizeF boundSize = new SizeF(maxWidth, maxHeight);
			// Same paging rule as PrintDiary, except the notes start below the header on page one.
			measuredSizeF = e.Graphics.MeasureString(task.notes.Substring(task.nextPrintOffset), printFont, boundSize, stringFormat, out charactersFitted, out linesFilled);

			RectangleF textRect = new RectangleF(left, yPos, maxWidth, measuredSizeF.Height);
			e.Graphics.DrawString(task.notes.Substring(task.nextPrintOffset), printFont, printBrush, textRect);

			yPos += lineHeight;

			task.nextPrintOffset += charactersFitted;
			if (task.nextPrintOffset < task.notes.Length)
				e.HasMorePages = true;
			else
				task.nextPrintOffset = 0;	// the preview's Print runs the pages again from the top

		}

		private void PrintContactDetails(int cid, System.Drawing.Printing.PrintPageEventArgs e)
		{
			float left   = e.MarginBounds.Left;
			float top    = e.MarginBounds.Top;

			Font printFont = new Font("MS Sans Serif", 10);
			Brush printBrush = new SolidBrush(Color.Black);

			float labelXPos = left;
			float dataXPos = labelXPos + 110;
			float yPos = top;
			float lineHeight = printFont.GetHeight(e.Graphics);

			string str;
			Contact contact = (Contact)taskdb.Contacts[cid];
			if (contact == null)
				return;

			StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
			SizeF measuredSizeF = new SizeF();

			// As with tasks, the contact header fields print only on the first page, while
			// nextPrintOffset is 0.
			if (contact.nextPrintOffset == 0)
			{
				str = "Full Name:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(contact.fullname, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "File As:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(contact.fileAs, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Job Title:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(contact.jobTitle, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Company:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(contact.company, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Office Number:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(contact.officeNumber, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Mobile Number:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(contact.mobileNumber, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Home Number:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(contact.homeNumber, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Fax Number";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(contact.faxNumber, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Email:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				e.Graphics.DrawString(contact.email, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += lineHeight;
				yPos += lineHeight;

				str = "Office Address:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				PointF offsetPoint = new PointF(dataXPos, yPos);
				// The addresses may span several lines, so each address is measured and yPos moves
				// by its real height, not by one line.
				measuredSizeF = e.Graphics.MeasureString(contact.officeAddress, printFont, offsetPoint, stringFormat);
				e.Graphics.DrawString(contact.officeAddress, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += measuredSizeF.Height;
				yPos += lineHeight;

				str = "Home Address:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				offsetPoint = new PointF(dataXPos, yPos);
				measuredSizeF = e.Graphics.MeasureString(contact.homeAddress, printFont, offsetPoint, stringFormat);
				e.Graphics.DrawString(contact.homeAddress, printFont, printBrush, dataXPos, yPos, stringFormat);
				yPos += measuredSizeF.Height;
				yPos += lineHeight;

				str = "Notes:";
				e.Graphics.DrawString(str, printFont, printBrush, labelXPos, yPos, stringFormat);
				yPos += lineHeight;
			}

			// The -left check is a little approximate, but will allow the periodic notes to use the right most space
			float maxWidth = e.MarginBounds.Right - left;
			float maxHeight = e.MarginBounds.Bottom - yPos - lineHeight;
			int charactersFitted;
			int linesFilled;

			SizeF boundSize = new SizeF(maxWidth, maxHeight);
			measuredSizeF = e.Graphics.MeasureString(contact.notes.Substring(contact.nextPrintOffset), printFont, boundSize, stringFormat, out charactersFitted, out linesFilled);

			RectangleF textRect = new RectangleF(left, yPos, maxWidth, measuredSizeF.Height);
			e.Graphics.DrawString(contact.notes.Substring(contact.nextPrintOffset), printFont, printBrush, textRect);

			yPos += lineHeight;

			// Resumes from the stored offset on the next page; after the last page it is 0 again.
			contact.nextPrintOffset += charactersFitted;
			if (contact.nextPrintOffset < contact.notes.Length)
				e.HasMorePages = true;
			else
				contact.nextPrintOffset = 0;	// the preview's Print runs the pages again from the top
		}

		private void ultraPrintDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// The Appearance Tag picks which report this shared print document produces. The Tag
			// values must match these strings exactly.
			if (ultraPrintDocument2.Appearance.Tag as string == "Diary")
				PrintDiary(selectedDay, e);

			if (ultraPrintDocument2.Appearance.Tag as string == "Task Details")
				PrintTaskDetails(selectedTaskId, e);

			if (ultraPrintDocument2.Appearance.Tag as string == "Contact Details")
				PrintContactDetails(selectedAllContactId, e);
		}

		/// <summary>
		/// Repopulates just the tree for the selected filter sub-tab. A key that matches none of
		/// these leaves every tree as it is.
		/// </summary>
		private void DisplayFiltersPage()
		{
            if (categoryTabControl.SelectedTab.Key == "Category")
				PopulateCategoryTree(categoryTree1.Nodes, taskdb.FirstRoot[CATEGORY]);

			if (categoryTabControl.SelectedTab.Key == "Priority")
				PopulatePriorityTree(priorityTree1.Nodes, taskdb.FirstRoot[PRIORITY]);

			if (categoryTabControl.SelectedTab.Key == "Status")
				PopulateStatusTree(statusTree1.Nodes, taskdb.FirstRoot[STATUS]);

			if (categoryTabControl.SelectedTab.Key == "Resource")
				PopulateResourceTree(resourceTree2.Nodes, taskdb.FirstRoot[RESOURCE], 0);

			if (categoryTabControl.SelectedTab.Key == "Contact")
				PopulateContactTree(contactsTree2);

			if (categoryTabControl.SelectedTab.Key == "Filter")
				PopulateRootFilterTree(filtersTree2.Nodes, taskdb.FirstRoot[FILTER]);
		}

		/// <summary>
		/// Rebuilds the sibling chain that starts at id, with each node's sub-nodes beneath it.
		/// Filters and their conditions share table FILTER, so the node key (the record id as
		/// text) is unique over the tree, and the chooser reads it back as the picked id. A node
		/// shows its name: a filter's own name, or the text a condition was given from its type,
		/// op and operand.
		/// </summary>
		private void PopulateRootFilterTree(TreeNodesCollection Nodes, int id)
		{
			Nodes.Clear();

			Filter f = (Filter)taskdb.tables[FILTER][id];
			while (f != null)
			{
				string s;
				if (debug)
					s = f.ID.ToString() + ": " + f.name;
				else
					s = f.name;

				UltraTreeNode node = Nodes.Add(f.ID.ToString(), s);
				node.Tag = f;

				if (f.subID > 0)
					PopulateRootFilterTree(node.Nodes, f.subID);
				node.Expanded = f.expanded;

				f = (Filter)taskdb.tables[FILTER][f.nextID];
			}
		}

		/// <summary>
		/// The editor on the Filters page and the filter list on its "Filter" tab.
		/// </summary>
		private void PopulateAllFiltersTrees()
		{
			PopulateRootFilterTree(filtersTree1.Nodes, taskdb.FirstRoot[FILTER]);
			PopulateRootFilterTree(filtersTree2.Nodes, taskdb.FirstRoot[FILTER]);
		}

		/// <summary>
		/// Appends a new, empty filter at the end of the root list and opens its name for editing.
		/// </summary>
		private void AddRootFilter(UltraTree tree)
		{
			Filter f = new Filter();
			f.isFilter = true;
			f.name = "Enter Filter Name";
			AddTreeNode(f, null, null);

			PopulateAllFiltersTrees();
			SaveFilters();
			EditNewTreeNode(tree, f.ID);
		}

		/// <summary>
		/// Sets the operator of the keyed node. NOT is not an operator of its own for the
		/// evaluator: it toggles applyNOT, which inverts the condition's result. A condition's
		/// text follows its new op. The caller rebuilds the trees.
		/// </summary>
		private void SetFilterOp(Filter.FilterOp op, string nodeKey)
		{
			Filter f = (Filter)taskdb.tables[FILTER][Convert.ToInt32(nodeKey)];
			if (f == null)
				return;

			if (op == Filter.FilterOp.NOT)
				f.applyNOT = !f.applyNOT;
			else
				f.op = op;

			if (!f.isFilter)
				f.name = f.OpString() + f.operandName;

			SaveFilters();
			filtersChanged = true;
		}

		/// <summary>
		/// Removes f with its sub-conditions, and the filter tabs (and overview tabs) that show
		/// it, since a saved tab whose filter is gone cannot be loaded. f keeps its own links, so
		/// a caller walking the siblings can still read f.nextID afterwards.
		/// </summary>
		private void RemoveFilter(Filter f)
		{
			// Each removal unlinks the first sub-node, so subID is read again each pass.
			Filter sub = (Filter)taskdb.tables[FILTER][f.subID];
			while (sub != null)
			{
				RemoveFilter(sub);
				sub = (Filter)taskdb.tables[FILTER][f.subID];
			}

			FilterTab ft = FindFilterTabWithFilterId(f.ID);
			while (ft != null)
			{
				taskdb.FilterTabs.Remove(ft.ID);
				taskdb.TotalFilterTabs--;
				if (ft.tabControl == 1)
				{
					UltraTab tab = overviewTaskTabControl.Tabs[f.ID.ToString()];
					if (overviewTaskTabControl.SelectedTab == tab)
						overviewTaskTabControl.SelectedTab = overviewTaskTabControl.Tabs[0];
					overviewTaskTabControl.Tabs.Remove(tab);
				}
				SaveFilterTabs();
				ft = FindFilterTabWithFilterId(f.ID);
			}

			RemoveTreeNode(f);
			SaveFilters();
			filtersChanged = true;
		}

		/// <summary>
		/// The tree pressed becomes selectedTree, with the node under the mouse selected. On empty
		/// space nothing is selected, so the Filters Menu adds a root filter.
		/// </summary>
		private void filtersTree1_MouseDown(object sender, MouseEventArgs e)
		{
			UltraTree tree = (UltraTree)sender;
			UltraTreeNode node = tree.GetNodeFromPoint(new Point(e.X, e.Y));
			selectedTree = tree;
			if (node != null)
				node.Selected = true;
			else
				tree.SelectedNodes.Clear();
		}

		private void filtersTree2_MouseDown(object sender, MouseEventArgs e)
		{
			filtersTree1_MouseDown(sender, e);
		}

		private void contactsTree2_MouseDown(object sender, MouseEventArgs e)
		{
			filtersTree1_MouseDown(sender, e);
		}

		private void filtersTree1_SelectionDragStart(object sender, EventArgs e)
		{
			if (okayToRun)
			{
				filtersTree1.DoDragDrop(filtersTree1.SelectedNodes, DragDropEffects.Move);
			}
		}

		private void filtersTree2_SelectionDragStart(object sender, EventArgs e)
		{
			if (okayToRun == false) return;
			filtersTree2.DoDragDrop(filtersTree2.SelectedNodes, DragDropEffects.Move);
		}

		/// <summary>
		/// Takes drags from the trees of the Filters page only (selectedTree is the tree the drag
		/// started in). A filter node is refused as target when the dragged filter nodes would
		/// then take part in their own evaluation: the target itself, a node beneath a dragged
		/// one, or a node that a dragged one refers to through a Filter condition.
		/// </summary>
		private void filtersTree1_DragOver(object sender, DragEventArgs e)
		{
			Point pt = filtersTree1.PointToClient(new Point(e.X, e.Y));
			UltraTreeNode dropTargTn = filtersTree1.GetNodeFromPoint(pt);
			SelectedNodesCollection coll = (SelectedNodesCollection)e.Data.GetData(typeof(SelectedNodesCollection));

			if (dropTargTn == null || coll == null)
			{
				e.Effect = DragDropEffects.None;
				filtersTree1_DropHightLight_DrawFilter.ClearDropHighlight();
				return;
			}

			if (selectedTree != categoryTree1 && selectedTree != priorityTree1 && selectedTree != statusTree1 &&
				selectedTree != resourceTree2 && selectedTree != contactsTree2 &&
				selectedTree != filtersTree2 && selectedTree != filtersTree1)
			{
				e.Effect = DragDropEffects.None;
				filtersTree1_DropHightLight_DrawFilter.ClearDropHighlight();
				return;
			}

			if (selectedTree == filtersTree1 || selectedTree == filtersTree2)
			{
				Filter target = (Filter)taskdb.tables[FILTER][Convert.ToInt32(dropTargTn.Key)];

				// True when evaluating n would evaluate target or one of its parents, whose
				// evaluation holds target's sub-nodes.
				bool Reaches(Filter n)
				{
					if (n.ID == target.ID || IsParentTreeNodeOf(n, target))
						return true;
					if (!n.isFilter && n.type == Filter.FilterType.Filter)
					{
						Filter v = (Filter)taskdb.tables[FILTER][n.val];
						if (v != null && Reaches(v))
							return true;
					}
					Filter c = (Filter)taskdb.tables[FILTER][n.subID];
					while (c != null)
					{
						if (Reaches(c))
							return true;
						c = (Filter)taskdb.tables[FILTER][c.nextID];
					}
					return false;
				}

				for (int i = 0; i <= coll.Count - 1; i++)
				{
					Filter df = (Filter)taskdb.tables[FILTER][Convert.ToInt32(coll[i].Key)];
					if (df == null || Reaches(df))
					{
						e.Effect = DragDropEffects.None;
						filtersTree1_DropHightLight_DrawFilter.ClearDropHighlight();
						return;
					}
				}
			}

			filtersTree1_DropHightLight_DrawFilter.SetDropHighlightNode(dropTargTn, pt);
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Every drop lands on the highlighted node. Nodes of this tree move beneath it. Each
		/// node dragged from a tree above becomes a condition beneath it: a Filter record with
		/// isFilter false, the type of its tree, val the record id, and the text of its op and
		/// operand. A filter from the "Filter" tab gives a Filter condition, which asks that
		/// filter.
		/// </summary>
		private void filtersTree1_DragDrop(object sender, DragEventArgs e)
		{
			UltraTreeNode dn = filtersTree1_DropHightLight_DrawFilter.DropHightLightNode;
			SelectedNodesCollection coll = (SelectedNodesCollection)e.Data.GetData(typeof(SelectedNodesCollection));
			coll = coll.Clone() as SelectedNodesCollection;
			coll.SortByPosition();

			Filter parent = (Filter)taskdb.tables[FILTER][Convert.ToInt32(dn.Key)];

			for (int i = 0; i <= coll.Count - 1; i++)
			{
				int id = Convert.ToInt32(coll[i].Key);

				if (selectedTree == filtersTree1)
				{
					Filter sf = (Filter)taskdb.tables[FILTER][id];
					if (sf.ID != parent.ID)
						DragDropTreeNodeOnTreeNode(sf, parent);
					continue;
				}

				Filter f = new Filter();
				f.isFilter = false;
				f.val = id;
				if (selectedTree == categoryTree1)
				{
					f.type = Filter.FilterType.Category;
					f.operandName = ((Category)taskdb.tables[CATEGORY][id]).name;
				}
				else if (selectedTree == priorityTree1)
				{
					f.type = Filter.FilterType.Priority;
					f.operandName = ((Priority)taskdb.tables[PRIORITY][id]).name;
				}
				else if (selectedTree == statusTree1)
				{
					f.type = Filter.FilterType.Status;
					f.operandName = ((Status)taskdb.tables[STATUS][id]).name;
				}
				else if (selectedTree == resourceTree2)
				{
					f.type = Filter.FilterType.Resource;
					f.operandName = ((Resource)taskdb.tables[RESOURCE][id]).name;
				}
				else if (selectedTree == contactsTree2)
				{
					f.type = Filter.FilterType.Contact;
					f.operandName = ((Contact)taskdb.Contacts[id]).fileAs;
				}
				else
				{
					f.type = Filter.FilterType.Filter;
					f.operandName = ((Filter)taskdb.tables[FILTER][id]).name;
				}
				f.name = f.OpString() + f.operandName;

				AddTreeNode(f, null, parent);
			}

			filtersTree1_DropHightLight_DrawFilter.ClearDropHighlight();
			PopulateAllFiltersTrees();
			SaveFilters();
			filtersChanged = true;
		}

		private void filtersTree1_DragLeave(object sender, EventArgs e)
		{
			filtersTree1_DropHightLight_DrawFilter.ClearDropHighlight();
		}

		private void filtersTree1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			if (e.EscapePressed)
			{
				e.Action = DragAction.Cancel;
				filtersTree1_DropHightLight_DrawFilter.ClearDropHighlight();
			}
		}

		private void filtersTree1_DropHightLight_DrawFilter_Invalidate(object sender, EventArgs e)
		{
			filtersTree1.Invalidate();
		}

		private void filtersTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode(object sender, FilterTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
		{
			// A drop always goes into the node, so no edge of it means above or below.
			filtersTree1_DropHightLight_DrawFilter.EdgeSensitivity = 0;
		}

		/// <summary>
		/// The tree's delete is held back in restricted mode. The nodes are kept for AfterDelete,
		/// which does the removal.
		/// </summary>
		private void filtersTree1_BeforeDelete(object sender, BeforeNodesDeletedEventArgs e)
		{
			e.Cancel = true;

			if (!okayToRun)
				return;

			nodestodelete = e.Nodes;
			e.Cancel = false;
		}

		private void filtersTree1_AfterDelete(object sender, EventArgs e)
		{
			foreach (UltraTreeNode node in nodestodelete)
			{
				// A node selected together with its parent is already gone with it.
				Filter f = (Filter)taskdb.tables[FILTER][Convert.ToInt32(node.Key)];
				if (f != null)
					RemoveFilter(f);
			}

			PopulateAllFiltersTrees();
			SaveFilters();
		}

		/// <summary>
		/// A rename sets the node's name, for a filter and for a condition alike.
		/// </summary>
		private void filtersTree_AfterNodeChanged(object sender, NodeEventArgs e)
		{
			donotselect = false;

			Filter f = (Filter)taskdb.tables[FILTER][Convert.ToInt32(e.TreeNode.Key)];
			f.name = e.TreeNode.Text;

			PopulateAllFiltersTrees();
			UltraTreeNode node = filtersTree1.GetNodeByKey(e.TreeNode.Key);
			node.Selected = true;
			SaveFilters();
		}
	}
}
