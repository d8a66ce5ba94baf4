using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Microsoft.Win32;
using System;
using System.Globalization;
using Outlook = Microsoft.Office.Interop.Outlook;



namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds a new local contact from an Outlook contact and registers it under a fresh ID.
		/// The ID counter is bumped before use, so each new contact gets one past the highest ID
		/// issued so far.
		/// </summary>
		private Contact AddContactFromOutlookContact(Outlook.ContactItem item)
		{
			taskdb.MaxContactId++;

			Contact c = new Contact();
			c.ID = taskdb.MaxContactId;
			c.fileAs = item.FileAs;
			c.fullname = item.FullName;
			c.company = item.CompanyName;
			c.email = item.Email1Address;
			c.officeNumber = item.BusinessTelephoneNumber;
			c.homeNumber = item.HomeTelephoneNumber;
			c.officeAddress = item.BusinessAddress;
			c.homeAddress = item.HomeAddress;
			c.faxNumber = item.BusinessFaxNumber;
			c.mobileNumber = item.MobileTelephoneNumber;
			c.notes = item.Body;
			c.creationTime = item.CreationTime;
			c.lastModTime = item.LastModificationTime;
			// The EntryID is what links this record to its Outlook item on later syncs.
			c.outlookId = item.EntryID;
			// The contact takes part in later syncs only when Outlook was present at creation.
			c.syncWithOutlook = outlookPresent;

			taskdb.Contacts.Add(c.ID, c);

			return c;
		}

		/// <summary>
		/// Copies Outlook's fields over the local contact. The ID, creation time, link and sync
		/// flags are kept.
		/// </summary>
		private void UpdateContactFromOutlookContact(Contact c, Outlook.ContactItem item)
		{
			c.fileAs = item.FileAs;
			c.fullname = item.FullName;
			c.company = item.CompanyName;
			c.email = item.Email1Address;
			c.officeNumber = item.BusinessTelephoneNumber;
			c.homeNumber = item.HomeTelephoneNumber;
			c.officeAddress = item.BusinessAddress;
			c.homeAddress = item.HomeAddress;
			c.faxNumber = item.BusinessFaxNumber;
			c.mobileNumber = item.MobileTelephoneNumber;
			c.notes = item.Body;
			// Taking Outlook's modification time means this contact does not count as changed
			// locally at the next sync.
			c.lastModTime = item.LastModificationTime;
		}

		/// <summary>
		/// Pushes the local contact into the Outlook item and saves it. The save gives a newly
		/// created item its EntryID, which callers read right after this returns.
		/// </summary>
		private void UpdateOutlookContactFromContact(Outlook.ContactItem item, Contact c)
		{
			item.FileAs = c.fileAs;
			item.FullName = c.fullname;
			item.CompanyName = c.company;
			item.Email1Address = c.email;
			item.BusinessTelephoneNumber = c.officeNumber;
			item.HomeTelephoneNumber = c.homeNumber;
			item.BusinessAddress = c.officeAddress;
			item.HomeAddress = c.homeAddress;
			item.BusinessFaxNumber = c.faxNumber;
			item.MobileTelephoneNumber = c.mobileNumber;
			item.Body = c.notes;
			item.Save();
		}

		/// <summary>
		/// Two-way contact sync in two passes. The first pass walks Outlook's items and stamps
		/// every local contact it matches or creates with this run's updateId. The second pass
		/// treats unstamped local contacts as either new locally (so they are sent to Outlook) or
		/// deleted in Outlook (so they are removed here).
		/// </summary>
		private void SyncOutlookContacts()
		{
			if ( objOutlook == null )
			{
				objOutlook = new Outlook.ApplicationClass();
			}

			if ( objNamespace == null )
			{
				objNamespace = objOutlook.GetNamespace ("MAPI");
			}

			objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);


			//Now process the contact items in the Outlook list
			Contact c;
			int itemCount = objFolder.Items.Count;
			int i;
			Outlook.ContactItem item = null;

			// The tick count at the start of the run serves as a stamp that is unique to this sync
			// run.
			long updateId = DateTime.Now.Ticks;

			// Outlook item collections are 1-based, so the loop runs from 1 to Count inclusive.
			for(i=1; i<=itemCount; i++)
			{
				try
				{
					// The "as" cast gives null for items in the folder that are not contacts, such
					// as distribution lists.
					item = objFolder.Items[i] as Outlook.ContactItem;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}

			if (item != null)
			{
					//Check to see if contact exists
					c = this.FindContactWithOutlookId(item.EntryID);

					if (c == null)
					//Does not exist - either create contact or
					//remove from Outlook depending upon whether the
					//contact was created before or after the last sync
					{
						// If an Outlook item is unknown here, its creation time decides its fate.
						// One made after the last sync is new in Outlook and is imported. One that
						// existed at the last sync must have been deleted locally, so it is
						// deleted in Outlook too.
						if (item.CreationTime > taskdb.lastOutlookSyncTime)
						{
							Console.WriteLine("AddContactFromOutlookContact: " + item.FileAs);
							c = AddContactFromOutlookContact(item);
							c.syncId = updateId;
						}
						else
						{
							Console.WriteLine("DeleteContactFromOutlook: " + item.FileAs);
							item.Delete();
							i--;
							itemCount--;
						}
					}
					else
					//Contact already exists
					{
						// The stamp is set even when syncWithOutlook is off, so the second pass
						// never treats this contact as new or deleted.
						c.syncId = updateId;
						if (c.syncWithOutlook)
						{
							//Check for conflicts
							if ( (item.LastModificationTime > taskdb.lastOutlookSyncTime) &&
								(c.lastModTime > taskdb.lastOutlookSyncTime) )
							{
								//both changed since last sync
								Console.WriteLine("Conflicting changes in contact: " + item.FileAs);

								//address book approach
								//add a new record for the outlook item
								Contact cnew;
								cnew = AddContactFromOutlookContact(item);
								cnew.syncId = updateId;

								//make a new outlook record for the original item
								//from the track analyst record
								Outlook.ContactItem newItem;
								newItem = (Outlook.ContactItem)objOutlook.CreateItem(Outlook.OlItemType.olContactItem);
								if (newItem != null)
								{
									UpdateOutlookContactFromContact(newItem, c);
									c.outlookId = newItem.EntryID;
								}

								//Establish synchronization for track analyst item
								c.syncId = updateId;

							}
							else if ( (item.LastModificationTime > taskdb.lastOutlookSyncTime) &&
								(c.lastModTime < taskdb.lastOutlookSyncTime) )
							{
								//Outlook Changed - bring track analyst version up to date
								Console.WriteLine("UpdateContactFromOutlook: " + item.FileAs);
								UpdateContactFromOutlookContact(c, item);
							}
							else if ( (c.lastModTime > taskdb.lastOutlookSyncTime) &&
								(item.LastModificationTime <= taskdb.lastOutlookSyncTime) )
							{
								//Track Analyst change - bring Outlook version up to date;
								Console.WriteLine("UpdateOutlookContact: " + item.FileAs);
								UpdateOutlookContactFromContact(item, c);
							}
						}
					}
				}
			}

			//Now look for contacts in Track Analyst that were not in Outlook
			//because they were deleted from Outlook or added to the Track Analyst
			//database after the last sync
			int deleteableCount = taskdb.Contacts.Count+1;
			int deleteables = 0;
			//The following array holds the Track Analyst contact ids
			//of the records flagged to be deleted
			int[] deleteable = new int[deleteableCount];
			System.Collections.ICollection keys = taskdb.Contacts.Keys;
			foreach (int tkey in keys)
			{
				c = (Contact)taskdb.Contacts[tkey];

				//Check for new contacts
				if (c.syncWithOutlook)
				{
					if (c.syncId != updateId)
					{
						// An unstamped contact that was created after the last sync, or that has
						// never been linked, is new locally and is pushed to Outlook. Any other
						// unstamped contact was linked before but is now missing from Outlook, so
						// it is treated as deleted there.
						if ( (c.creationTime > taskdb.lastOutlookSyncTime) ||
							(c.outlookId == "") )
						{
							Console.WriteLine("Add to Outlook Contact: " + c.fileAs);
							item = (Outlook.ContactItem)objOutlook.CreateItem(Outlook.OlItemType.olContactItem);
							if (item != null)
							{
								UpdateOutlookContactFromContact(item, c);
								//Set track analyst sync information
								c.outlookId = item.EntryID;
							}
							c.syncId = updateId;
						}
						else
						{
							Console.WriteLine("Outlook deleted contact: " + c.fileAs);
							//delete from DB
							deleteable[deleteables] = tkey;
							deleteables++;
						}
					}
				}
			}

			//Now remove track analyst contacts deleted at Outlook
			bool removeTreeRequired = false;
			for (i=0; i<deleteables; i++)
			{
				// Only positive keys are acted on.
				if (deleteable[i] > 0)
				{
					c = (Contact)taskdb.Contacts[deleteable[i]];
					RemoveContact(c);
					removeTreeRequired = true;
				}
			}
			// The contact trees are rebuilt once, and only if something was removed.
			if (removeTreeRequired)
			{
				PopulateAllContactTrees();
			}
		}

		/// <summary>
		/// One-way import. Every contact item is added as a new local record without checking its
		/// EntryID, so importing twice gives duplicates.
		/// </summary>
		private void ImportOutlookContacts()
		{
			if ( objOutlook == null )
			{
				objOutlook = new Outlook.ApplicationClass();
			}

			if ( objNamespace == null )
			{
				objNamespace = objOutlook.GetNamespace ("MAPI");
			}

			objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);


			//Now process the contact items in the Outlook list
			int itemCount = objFolder.Items.Count;
			int i;
			Outlook.ContactItem item = null;

			for(i=1; i<=itemCount; i++)
			{
				try
				{
					item = objFolder.Items[i] as Outlook.ContactItem;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}

				if (item != null)
				{
					AddContactFromOutlookContact(item);
				}
				else
				{
					Console.WriteLine("Null in contact item");
				}

			}
		}

		/// <summary>
		/// A linear scan over the task table. It returns null for a null or empty id, so unlinked
		/// tasks, whose outlookId is "", never match. Notes are stored in the same table and are
		/// looked up here as well.
		/// </summary>
		private Task FindTaskWithOutlookId(string id)
		{
			//Guard against improper entry
			if (( id == null)||
				(id.Length == 0))
			{
				return null;
			}

			System.Collections.ICollection keys = taskdb.tables[TASK].Keys;
			foreach (int key in keys)
			{
				Task t = (Task)taskdb.tables[TASK][key];

				if ( (t != null)  &&
					(t.outlookId == id))
				{
					return t;
				}
			}

			return null;
		}

		/// <summary>
		/// Builds a new task from an Outlook task and puts it at the end of the root tasks under a
		/// fresh ID. It is linked to the item and is synced as a Task from then on.
		/// </summary>
		private Task AddTaskFromOutlook(Outlook.TaskItem item)
		{
			Task t = NewTask("", null, null);
			UpdateTaskFromOutlook(t, item);
			t.creationTime = item.CreationTime;
			// The EntryID is what links this record to its Outlook item on later syncs.
			t.outlookId = item.EntryID;
			t.syncOutlookAs = SyncOutlookAsType.Task;

			return t;
		}

		private void UpdateTaskFromOutlook(Task t, Outlook.TaskItem item)
		{
			/* List of fields in Outlook task
			 * Task Property	TrackAnalyst Analog
			 * 
			 * Assignment		
			 * Body				Task Notes
			 * CreationTime		Task created date
			 * 
			 */
			string emptyDueDate = "1/1/4501";
			// Outlook reports a task with no due date as 1/1/4501. This value is read as "no due
			// date" and is also written back to clear one. Day and month are both 1, so the
			// culture's date order does not matter when parsing it.
			DateTime defaultdue = Convert.ToDateTime(emptyDueDate);

			t.desc = item.Subject;

			if (item.DueDate == defaultdue)
			{
				t.hasDueDate = false;
			}
			else
			{
				t.hasDueDate = true;
			}

			// The raw date is stored even when it is the no-date value. hasDueDate decides whether
			// it means anything.
			t.dueDate = item.DueDate;
			t.notes = item.Body;
			// The notes are kept non-null so later string use and comparisons with "" behave.
			if (t.notes == null)
			{
				t.notes = "";
			}
			// A task completed in Outlook is dated by that change, as a check in the tree dates a
			// task by the click.
			if (item.Complete && !t.complete)
			{
				t.completeDate = item.LastModificationTime;
			}
			t.complete = item.Complete;
			// Taking Outlook's modification time means this task does not count as changed locally
			// at the next sync.
			t.lastModTime = item.LastModificationTime;
		}

		private void UpdateOutlookTask(Outlook.TaskItem item, Task t)
		{
			string emptyDueDate = "1/1/4501";
			DateTime defaultdue = Convert.ToDateTime(emptyDueDate);

			item.Subject = t.desc;
			if (t.hasDueDate)
			{
				item.DueDate = t.dueDate;
			}
			else
			{
				// Writing the no-date value clears the due date in Outlook.
				item.DueDate = defaultdue;
			}

			//Task Notes
			item.Body = t.notes;

			item.Complete = t.complete;
			item.Save();
		}


		/// <summary>
		/// Two-way task sync. It follows the same two-pass stamp scheme as SyncOutlookContacts, but
		/// only for tasks whose syncOutlookAs is Task.
		/// </summary>
		private void SyncOutlookTasks()
		{
			if ( objOutlook == null )
			{
				objOutlook = new Outlook.ApplicationClass();
			}
		
			if ( objNamespace == null )
			{
				objNamespace = objOutlook.GetNamespace ("MAPI");
			}
		
			objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderTasks);

			//Now process the task items in the Outlook task list
			Task t;
			int itemCount = objFolder.Items.Count;
			int i;
			Outlook.TaskItem item = null;
			long updateId = DateTime.Now.Ticks;
		
			for(i=1; i<=itemCount; i++)
			{
				try
				{
					item = objFolder.Items[i] as Outlook.TaskItem;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}
		
				if (item != null)
				{
					//Check to see if the item is already known
					t = this.FindTaskWithOutlookId(item.EntryID);
		
					if (t == null)
						//Not known - either delete from Outlook or add
						//as a Task Track Analyst item based upon whether the
						//task was created before or after Outlook/TaskTrackAnalyst
						//where synchronized
					{
						if (item.CreationTime > taskdb.lastOutlookSyncTime)
						{
							Console.WriteLine("AddTaskFromOutlook: " + item.Subject);
							t = AddTaskFromOutlook(item);
							t.syncId = updateId;
						}
						else
						{
							Console.WriteLine("DeleteTaskFromOutlook: " + item.Subject);
							item.Delete();
							i--;
							itemCount--;
						}
					}
					else
					{
						//The task was a task item on the TaskTrackAnalyst side
						if (t.syncOutlookAs == SyncOutlookAsType.Task)
						{
							// Unlike contacts and notes, the stamp is set only for tasks synced as
							// Task. A task of another type that matches an Outlook task item is
							// left unstamped.
							t.syncId = updateId;
							//Check for conflicts
							if ( (item.LastModificationTime > taskdb.lastOutlookSyncTime) &&
								(t.lastModTime > taskdb.lastOutlookSyncTime) )
							{
								//both changed since last sync
								Console.WriteLine("Conflicting changes in task: " + item.Subject);

								//address book approach
								//add a new record for the outlook item
								Task tnew;
								tnew = AddTaskFromOutlook(item);
								tnew.syncId = updateId;

								//make a new outlook record for the original item
								//from the track analyst record
								Outlook.TaskItem newItem;
								newItem = (Outlook.TaskItem)objOutlook.CreateItem(Outlook.OlItemType.olTaskItem);
								if (newItem != null)
								{
									UpdateOutlookTask(newItem, t);
									t.outlookId = newItem.EntryID;
								}

								//Establish synchronization for track analyst item
								t.syncId = updateId;

							}
							else if ( (item.LastModificationTime > taskdb.lastOutlookSyncTime) &&
								(t.lastModTime < taskdb.lastOutlookSyncTime) )
							{
								//Outlook Changed - bring track analyst version up to date
								Console.WriteLine("UpdateTaskFromOutlook: " + item.Subject);
								UpdateTaskFromOutlook(t, item);
							}
							else if ( (t.lastModTime > taskdb.lastOutlookSyncTime) &&
								(item.LastModificationTime <= taskdb.lastOutlookSyncTime) )
							{
								//Track Analyst change - bring Outlook version up to date;
								Console.WriteLine("UpdateOutlookTask: " + item.Subject);
								UpdateOutlookTask(item, t);
							}
						}
					}
				}
			}

			//Now look for tasks in Track Analyst that were not in Outlook
			//because they were deleted from Outlook or added to the Track Analyst
			//database after the last sync
			int deleteableCount = taskdb.tables[TASK].Count+1;
			int deleteables = 0;
			//The following array holds the Track Analyst task ids
			//of the records flagged to be deleted
			int[] deleteable = new int[deleteableCount];
			System.Collections.ICollection keys = taskdb.tables[TASK].Keys;

			foreach (int tkey in keys)
			{
				t = (Task)taskdb.tables[TASK][tkey];

				//Check for new task
				if (t.syncOutlookAs == SyncOutlookAsType.Task)
				{
					//Do not care about tasks recorded after last synch - already sent to Outlook
					if (t.syncId != updateId)
					{
						// An unstamped task created after the last sync, or never linked, is sent
						// to Outlook. Otherwise it counts as deleted in Outlook.
						if ( (t.creationTime > taskdb.lastOutlookSyncTime) ||
							(t.outlookId == "") )
						{
							Console.WriteLine("Add to Outlook task: " + t.desc);
							item = (Outlook.TaskItem)objOutlook.CreateItem(Outlook.OlItemType.olTaskItem);
							if (item != null)
							{
								UpdateOutlookTask(item, t);
								//Set track analyst sync information
								t.outlookId = item.EntryID;
							}
							t.syncId = updateId;
						}
						else
						{
							Console.WriteLine("Outlook deleted task: " + t.subID);
							//delete from DB
							deleteable[deleteables] = tkey;
							deleteables++;
						}
					}
				}
			}

			//Now remove track analyst tasks deleted at Outlook
			bool removeTreeRequired = false;
			// Removal is deferred until after enumeration for the same reason as with contacts.
			for (i=0; i<deleteables; i++)
			{
				if (deleteable[i] > 0)
				{
					t = (Task)taskdb.tables[TASK][deleteable[i]];
					this.RemoveTask(t);
					removeTreeRequired = true;
				}
			}
			if (removeTreeRequired)
			{
				PopulateAllTaskTrees();
			}
		}

		/// <summary>
		/// One-way import with no EntryID check. Repeated imports add duplicate tasks.
		/// </summary>
		private void ImportOutlookTasks()
		{
			if ( objOutlook == null )
			{
				objOutlook = new Outlook.ApplicationClass();
			}
		
			if ( objNamespace == null )
			{
				objNamespace = objOutlook.GetNamespace ("MAPI");
			}
		
			objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderTasks);

			//Now process the task items in the Outlook task list
			int itemCount = objFolder.Items.Count;
			Outlook.TaskItem item = null;
		
			for(int i=1; i<=itemCount; i++)
			{
				try
				{
					item = objFolder.Items[i] as Outlook.TaskItem;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}
		
				if (item != null)
				{
					AddTaskFromOutlook(item);
				}
			}

		}
		
		/// <summary>
		/// An Outlook note's body starts with its subject line. This returns everything after the
		/// first '\n'. For example, "Call\nbring list" gives "bring list", while text with no
		/// newline, or a null or empty input, gives "".
		/// </summary>
		private string RemoveOutlookNoteSubject(string s)
		{
			//Guard against improper entry
			if ( ( s == null)||
				(s.Length == 0))
			{
				return "";
			}

			for (int i = 0; i < s.Length; i++)
			{
				//"\n"
				if (s[i]== '\n')
				{
					return s.Substring(i + 1);
				}
			}

			return "";
		}

		/// <summary>
		/// Builds a new task from an Outlook note and puts it at the end of the root tasks under a
		/// fresh ID. It is linked to the item and is synced as a Note from then on.
		/// </summary>
		private Task AddNoteFromOutlook(Outlook.NoteItem item)
		{
			Task t = NewTask("", null, null);
			UpdateNoteFromOutlook(t, item);
			t.creationTime = item.CreationTime;
			t.lastModTime = item.LastModificationTime;
			// The EntryID is what links this record to its Outlook item on later syncs.
			t.outlookId = item.EntryID;
			t.syncOutlookAs = SyncOutlookAsType.Note;

			return t;
		}

		private void UpdateNoteFromOutlook(Task t, Outlook.NoteItem item)
		{
			t.desc = item.Subject;
			// The subject line is dropped from the body so that it is not stored twice, since it
			// is already in desc.
			t.notes = this.RemoveOutlookNoteSubject(item.Body);
		}

		private void UpdateOutlookNote(Outlook.NoteItem item, Task t)
		{
			// The description is written as the first line because Outlook derives a note's
			// subject from it. This keeps UpdateNoteFromOutlook's split symmetric.
			item.Body = t.desc + NEWLINE + t.notes;
			item.Save();
		}


		/// <summary>
		/// Two-way note sync. Notes are stored as tasks with syncOutlookAs set to Note, and the
		/// same two-pass stamp scheme is used.
		/// </summary>
		private void SyncOutlookNotes()
		{
			if ( objOutlook == null )
			{
				objOutlook = new Outlook.ApplicationClass();
			}
		
			if ( objNamespace == null )
			{
				objNamespace = objOutlook.GetNamespace ("MAPI");
			}
		
			objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderNotes);

			//Now process the note items in the Outlook notes list

			Task t;
			int itemCount = objFolder.Items.Count;
			int i;
			Outlook.NoteItem item = null;

			long updateId = DateTime.Now.Ticks;

			for(i=1; i<=itemCount; i++)
			{
				try
				{
					item = objFolder.Items[i] as Outlook.NoteItem;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}
		
				if (item != null)
				{
					//Check to see if the item is already known
					t = this.FindTaskWithOutlookId(item.EntryID);
		
					if (t == null)
						//Not known - either delete from Outlook or add
						//as a Track Analyst item based upon whether the
						//note was created before or after Outlook/TaskTrackAnalyst
						//where synchronized
					{
						if (item.CreationTime > taskdb.lastOutlookSyncTime)
						{
							Console.WriteLine("AddNoteFromOutlook: " + item.Subject);
							t = AddNoteFromOutlook(item);
							t.syncId = updateId;
						}
						else
						{
							Console.WriteLine("DeleteNoteFromOutlook: " + item.Subject);
							item.Delete();
							i--;
							itemCount--;
						}
					}
					else
					{
						// The stamp is set before the type check, so a matched task of any type is
						// skipped by the second pass.
						t.syncId = updateId;
						//The task was a note item on the TaskTrackAnalyst side
						if (t.syncOutlookAs == SyncOutlookAsType.Note)
						{
							//Check for conflicts
							if ( (item.LastModificationTime > taskdb.lastOutlookSyncTime) &&
								(t.lastModTime > taskdb.lastOutlookSyncTime) )
							{
								//both changed since last sync
								Console.WriteLine("Conflicting changes in note: " + item.Subject);

								//address book approach
								//add a new record for the outlook item
								Task tnew;
								tnew = AddNoteFromOutlook(item);
								tnew.syncId = updateId;

								//make a new outlook record for the original item
								//from the track analyst record
								Outlook.NoteItem newItem;
								newItem = (Outlook.NoteItem)objOutlook.CreateItem(Outlook.OlItemType.olNoteItem);
								if (newItem != null)
								{
									UpdateOutlookNote(newItem, t);
									t.outlookId = newItem.EntryID;
								}

								//Establish synchronization for track analyst item
								t.syncId = updateId;

							}
							else if ( (item.LastModificationTime > taskdb.lastOutlookSyncTime) &&
								(t.lastModTime < taskdb.lastOutlookSyncTime) )
							{
								//Outlook Changed - bring track analyst version up to date
								Console.WriteLine("UpdateNoteFromOutlook: " + item.Subject);
								UpdateNoteFromOutlook(t, item);
							}
							else if ( (t.lastModTime > taskdb.lastOutlookSyncTime) &&
								(item.LastModificationTime <= taskdb.lastOutlookSyncTime) )
							{
								//Track Analyst change - bring Outlook version up to date;
								Console.WriteLine("UpdateOutlookNote: " + item.Subject);
								UpdateOutlookNote(item, t);
							}
						}
					}
				}
			}

			//Now look for notes in Track Analyst that were not in Outlook
			//because they were deleted from Outlook or added to the Track Analyst
			//database after the last sync
			int deleteableCount = taskdb.tables[TASK].Count+1;
			int deleteables = 0;
			//The following array holds the Track Analyst task ids
			//of the records flagged to be deleted
			int[] deleteable = new int[deleteableCount];
			System.Collections.ICollection keys = taskdb.tables[TASK].Keys;

			foreach (int tkey in keys)
			{
				t = (Task)taskdb.tables[TASK][tkey];

				//Check for new task
				if (t.syncOutlookAs == SyncOutlookAsType.Note)
				{
					//Do not care about tasks recorded after last synch - already sent to Outlook
					if (t.syncId != updateId)
					{
						// An unstamped note created after the last sync, or never linked, is sent
						// to Outlook. Otherwise it counts as deleted in Outlook.
						if ( (t.creationTime > taskdb.lastOutlookSyncTime) ||
							(t.outlookId == "") )
						{
							Console.WriteLine("Add to Outlook note: " + t.desc);
							item = (Outlook.NoteItem)objOutlook.CreateItem(Outlook.OlItemType.olNoteItem);
							if (item != null)
							{
								UpdateOutlookNote(item, t);
								//Set track analyst sync information
								t.outlookId = item.EntryID;
							}
							t.syncId = updateId;
						}
						else
						{
							Console.WriteLine("Outlook deleted note: " + t.subID);
							//delete from DB
							deleteable[deleteables] = tkey;
							deleteables++;
						}
					}
				}
			}

			//Now remove track analyst notes deleted at Outlook
			bool removeTreeRequired = false;
			for (i=0; i<deleteables; i++)
			{
				if (deleteable[i] > 0)
				{
					t = (Task)taskdb.tables[TASK][deleteable[i]];
					this.RemoveTask(t);
					removeTreeRequired = true;
				}
			}
			if (removeTreeRequired)
			{
				PopulateAllTaskTrees();
			}
		}

		/// <summary>
		/// One-way import with no EntryID check. Repeated imports add duplicate notes.
		/// </summary>
		private void ImportOutlookNotes()
		{
			if ( objOutlook == null )
			{
				objOutlook = new Outlook.ApplicationClass();
			}
		
			if ( objNamespace == null )
			{
				objNamespace = objOutlook.GetNamespace ("MAPI");
			}
		
			objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderNotes);

			//Now process the note items in the Outlook notes list
			int itemCount = objFolder.Items.Count;
			Outlook.NoteItem item = null;
		
			for(int i=1; i<=itemCount; i++)
			{
				try
				{
					item = objFolder.Items[i] as Outlook.NoteItem;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}
		
				if (item != null)
				{
					AddNoteFromOutlook(item);
				}
			}

		}

		/// <summary>
		/// Returns the first task whose description matches exactly. The order follows the table's
		/// key enumeration.
		/// </summary>
		private Task FindTaskWithName(string name)
		{
			System.Collections.ICollection keys = taskdb.tables[TASK].Keys;
			foreach (int key in keys)
			{
				Task t = (Task)taskdb.tables[TASK][key];

				if ( t.desc == name)
				{
					return t;
				}
			}

			return null;
		}

		/// <summary>
		/// Like FindTaskWithName, but a match must also be a direct child of the given parent.
		/// </summary>
		private Task FindTaskWithNameInTask(Task parent, string name)
		{
			System.Collections.ICollection keys = taskdb.tables[TASK].Keys;
			foreach (int key in keys)
			{
				Task t = (Task)taskdb.tables[TASK][key];
				
				if ( (t.desc == name) && (t.parentID == parent.ID))
				{
					return t;
				}
			}
			
			return null;
		}



		/// <summary>
		/// A linear scan over the work items. It returns null for a null or empty id, so unlinked
		/// work items never match.
		/// </summary>
		private WorkItem FindWorkItemWithOutlookId(string id)
		{
			//Guard against improper entry
			if (( id == null)||
				(id.Length == 0))
			{
				return null;
			}

			System.Collections.ICollection keys = taskdb.WorkItems.Keys;
			foreach (int key in keys)
			{
				WorkItem w = (WorkItem)taskdb.WorkItems[key];
				
				if ( (w != null)  &&
					 (w.outlookId == id))
				{
					return w;
				}
			}

			return null;
		}


		/// <summary>
		/// The appointment's subject comes from the owning task's description, not from the work
		/// item. The work item's taskId must therefore be present in the task table.
		/// </summary>
		private void UpdateOutlookAppointment(Outlook.AppointmentItem item, WorkItem w)
		{
			Task t;

			t = (Task)taskdb.tables[TASK][w.taskId];

			item.Subject = t.desc;
			item.Start = w.start;
			item.End = w.end;
			item.Body = w.notes;
			item.Save();
		}



		/// <summary>
		/// Returns the first task with this exact description among those synced as Calendar.
		/// </summary>
		private Task FindOutlookCalendarTaskWithName(string name)
		{
			System.Collections.ICollection keys = taskdb.tables[TASK].Keys;
			foreach (int key in keys)
			{
				Task t = (Task)taskdb.tables[TASK][key];

				if ( (t.desc == name) &&
					(t.syncOutlookAs == SyncOutlookAsType.Calendar))
				{
					return t;
				}
			}

			return null;
		}



		/// <summary>
		/// Builds a new work item from an Outlook appointment, under a fresh ID, with its
		/// appointment on the schedule. It belongs to the task synced as Calendar whose
		/// description is the appointment's subject; when there is none, such a task is made at
		/// the end of the root tasks.
		/// </summary>
		private WorkItem AddWorkItemFromOutlook(Outlook.AppointmentItem item)
		{
			Task t = FindOutlookCalendarTaskWithName(item.Subject);
			if (t == null)
			{
				t = NewTask(item.Subject, null, null);
				t.outlookId = "";
				t.syncOutlookAs = SyncOutlookAsType.Calendar;
			}

			taskdb.MaxWorkItemId++;

			WorkItem w = new WorkItem();
			w.workitemId = taskdb.MaxWorkItemId;
			w.start = item.Start;
			w.end = item.End;
			w.notes = item.Body;
			w.creationTime = item.CreationTime;
			w.lastModTime = item.LastModificationTime;
			// The EntryID is what links this record to its Outlook item on later syncs.
			w.outlookId = item.EntryID;
			taskdb.WorkItems.Add(w.workitemId, w);

			InsertWorkItemToTask(t, w);

			// The appointment's Tag holds the work item id, as for every appointment.
			Appointment apt = workItemCalendarInfo.Appointments.Add(w.start, w.end, t.desc);
			apt.Tag = w.workitemId;
			apt.Locked = false;
			w.apt = apt;

			SetAppointmentAppearanceFromWorkItem(apt, w);

			return w;
		}

		/// <summary>
		/// Copies Outlook's times and body over the work item and its appointment. The task totals
		/// follow the change of length.
		/// </summary>
		private void UpdateWorkItemFromOutlook(WorkItem w, Outlook.AppointmentItem item)
		{
			TimeSpan change = (item.End - item.Start) - (w.end - w.start);

			w.start = item.Start;
			w.end = item.End;
			w.notes = item.Body;
			// Taking Outlook's modification time means this work item does not count as changed
			// locally at the next sync.
			w.lastModTime = item.LastModificationTime;

			Task t = (Task)taskdb.tables[TASK][w.taskId];
			t.workedThisTask += change;
			Task p = (Task)taskdb.tables[TASK][t.parentID];
			while (p != null)
			{
				p.workedSubTasks += change;
				p = (Task)taskdb.tables[TASK][p.parentID];
			}

			if (w.apt != null)
			{
				w.apt.StartDateTime = w.start;
				w.apt.EndDateTime = w.end;
				SetAppointmentAppearanceFromWorkItem(w.apt, w);
			}
		}



		//Synching calendar
		private void SyncOutlookCalendar()
		{
			if ( objOutlook == null )
			{
				objOutlook = new Outlook.ApplicationClass();
			}

			if ( objNamespace == null )
			{
				objNamespace = objOutlook.GetNamespace ("MAPI");
			}

			objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);


			//Now process the appointment items in the Outlook calendar
			WorkItem w;

			int itemCount = objFolder.Items.Count;
			int i;
			Outlook.AppointmentItem item = null;

			long updateId = DateTime.Now.Ticks;

			for(i=1; i<=itemCount; i++)
			{
				try
				{
					item = objFolder.Items[i] as Outlook.AppointmentItem;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}

				if (item != null)
				{
					//Check to see if the item is already known
					w = this.FindWorkItemWithOutlookId(item.EntryID);

					if (w == null)
						//Not known - either delete from Outlook or add
						//as a Track Analyst item based upon whether the
						//appointment was created before or after Outlook/TaskTrackAnalyst
						//where synchronized
					{
						// For an unknown appointment, this check uses the last modification time
						// rather than the creation time. An older appointment that was edited
						// after the last sync is therefore imported instead of deleted.
						if (item.LastModificationTime > taskdb.lastOutlookSyncTime)
						{
							Console.WriteLine("AddWorkItemFromOutlook: " + item.Subject);
							w = AddWorkItemFromOutlook(item);
							w.syncId = updateId;
						}
						else
						{
							Console.WriteLine("DeleteAppointmentInOutlook: " + item.Subject);
							item.Delete();
							i--;
							itemCount--;
						}
					}
					else
					{
						//w is known - but has the work item been set to synch with Outlook
						w.syncId = updateId;
						Task t;
						t = (Task)taskdb.tables[TASK][w.taskId];
						if (t.syncOutlookAs == SyncOutlookAsType.Calendar)
						{
							//Check for conflicts
							if ( (item.LastModificationTime > taskdb.lastOutlookSyncTime) &&
								(w.lastModTime > taskdb.lastOutlookSyncTime) )
							{
								//both changed since last sync
								Console.WriteLine("Conflicting changes in apppointment: " + item.Subject);

								//address book approach
								//add a new record for the outlook item
								WorkItem wnew;
								wnew = AddWorkItemFromOutlook(item);
								wnew.syncId = updateId;

								//make a new outlook record for the original item
								//from the track analyst record
								Outlook.AppointmentItem newItem;
								newItem = (Outlook.AppointmentItem)objOutlook.CreateItem(Outlook.OlItemType.olAppointmentItem);
								if (newItem != null)
								{
									UpdateOutlookAppointment(newItem, w);
									w.outlookId = newItem.EntryID;
								}

								//Establish synchronization for track analyst item
								w.syncId = updateId;

							}
							else if ( (item.LastModificationTime > taskdb.lastOutlookSyncTime) &&
								(w.lastModTime < taskdb.lastOutlookSyncTime) )
							{
								//Outlook Changed - bring track analyst version up to date
								Console.WriteLine("UpdateWorkItemFromOutlook: " + item.Subject);
								UpdateWorkItemFromOutlook(w, item);
							}
							else if ( (w.lastModTime > taskdb.lastOutlookSyncTime) &&
								(item.LastModificationTime <= taskdb.lastOutlookSyncTime) )
							{
								//Track Analyst change - bring Outlook version up to date;
								Console.WriteLine("UpdateOutlookCalendar: " + item.Subject);
								UpdateOutlookAppointment(item, w);
							}
						}
					}

				}
			}

			//Now look for appointments in Track Analyst that were not in Outlook
			//because they were deleted from Outlook or added to the Track Analyst
			//database after the last sync
			int deleteableCount = taskdb.WorkItems.Count+1;
			int deleteables = 0;
			Task t2;
			//The following array holds the Track Analyst work item ids
			//of the records flagged to be deleted
			int[] deleteable = new int[deleteableCount];
			System.Collections.ICollection keys = taskdb.WorkItems.Keys;
			foreach (int tkey in keys)
			{
				w = (WorkItem)taskdb.WorkItems[tkey];
				// Every work item's taskId must resolve to a task here, or the property access
				// below fails.
				t2 = (Task)taskdb.tables[TASK][w.taskId];

				//Check for new appointments
				if (t2.syncOutlookAs == SyncOutlookAsType.Calendar)
				{
					if (w.syncId != updateId)
					{
						// An unstamped work item created after the last sync, or never linked, is
						// sent to Outlook. Otherwise it counts as deleted in Outlook.
						if ( (w.creationTime > taskdb.lastOutlookSyncTime) ||
							(w.outlookId == "") )
						{
							Console.WriteLine("Add to Outlook appointment: " + w.desc);
							item = (Outlook.AppointmentItem)objOutlook.CreateItem(Outlook.OlItemType.olAppointmentItem);
							if (item != null)
							{
								UpdateOutlookAppointment(item, w);
								//Set track analyst sync information
								w.outlookId = item.EntryID;
							}
							w.syncId = updateId;
						}
						else
						{
							Console.WriteLine("Outlook deleted appointment: " + w.desc);
							//delete from DB
							deleteable[deleteables] = tkey;
							deleteables++;
						}
					}
				}
			}

			//Finally, remove the work items to be deleted from the Outlook work item list
			//since there does not seem to be an easy location for the code within
			//the RemoveWorkItem method
			for (i=0; i<deleteables; i++)
			{
				// Only positive keys are acted on. The work item's appointment is taken off the
				// schedule view before the work item itself is removed.
				if (deleteable[i] > 0)
				{
					w = (WorkItem)taskdb.WorkItems[deleteable[i]];

					//Needed only for Outlook
					this.workItemCalendarInfo.Appointments.Remove(w.apt);
					
					this.RemoveWorkItem(w);
				}
			}
		}

		/// <summary>
		/// One-way import with no EntryID check. Repeated imports add duplicate work items.
		/// </summary>
		private void ImportOutlookCalendar()
		{
			if ( objOutlook == null )
			{
				objOutlook = new Outlook.ApplicationClass();
			}

			if ( objNamespace == null )
			{
				objNamespace = objOutlook.GetNamespace ("MAPI");
			}

			objFolder = objNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);


			//Now process the appointment items in the Outlook calendar
			int itemCount = objFolder.Items.Count;
			int i;
			Outlook.AppointmentItem item = null;

			for(i=1; i<=itemCount; i++)
			{
				try
				{
					item = objFolder.Items[i] as Outlook.AppointmentItem;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}

				if (item != null)
				{
					AddWorkItemFromOutlook(item);
				}

			}
		}
	}
}
