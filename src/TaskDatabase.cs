using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace TaskTrackAnalyst
{	
	[Serializable]
	public class TaskDatabase
	{
		public int TotalWorkItems = 0;
		public int MaxWorkItemId = 0;

		public int TotalTodoLists = 0;
		public int TotalTodoItems = 0;
		public int MaxTodoItemId = 0;

		public int TotalContacts = 0;
		public int MaxContactId = 0;
		public int TotalDailyNotes = 0;

		public int TotalNotes = 0;
		public int MaxNoteId = 0;

		public int TotalFilterTabs = 0;
		public int MaxFilterTabId = 0;
		public int listItemFreeList = 0;

		/// <summary>
		/// The constructor sets this to 1, and every save overwrites it with ver.
		/// </summary>
		public int version;
		// These are the anchors for the singly linked lists of tasks, categories, priorities, statuses, resources, filters, contacts.
		public int[] LastRoot;
		/// <summary>
		/// The save and read loops index these arrays from 0 to 10, so each one needs at least 11
		/// elements.
		/// </summary>
		public int[] FirstRoot;
		public int[] Total;
		public int[] MaxId;

		[NonSerialized]
		public Hashtable WorkItems;
		[NonSerialized]
		public Hashtable TodoLists;
		[NonSerialized]
		public Hashtable TodoItems;
		[NonSerialized]
		public Hashtable Contacts;
		[NonSerialized]
		public Hashtable DailyNotes;
		[NonSerialized]
		public Hashtable Notes;
		[NonSerialized]
		public SortedList FilterTabs;

		/// <summary>
		/// SaveToFile reads the counts of tables 0 to 5, 7 and 8. Those entries, and all the
		/// collections above, must be non-null before saving.
		/// </summary>
		[NonSerialized]

		public Hashtable[] tables;
		// Used to sync tasks with Outlook items
		public DateTime lastOutlookSyncTime;

		public TaskDatabase()
		{
			version = 1;
		}

		public void SaveToFile(BinaryWriter writer, int ver)
		{
			// The totals are recomputed just before writing, so the header matches memory.
			// Total[6], Total[9] and Total[10] are not refreshed and are written as they stand.
			Total[0] = tables[0].Count;
			TotalWorkItems = WorkItems.Count;
			TotalTodoLists = TodoLists.Count;
			TotalTodoItems = TodoItems.Count;
			TotalDailyNotes = DailyNotes.Count;
			TotalContacts = Contacts.Count;
			Total[1] = tables[1].Count;
			TotalFilterTabs = FilterTabs.Count;
			TotalNotes = Notes.Count;
			Total[2] = tables[2].Count;
			Total[3] = tables[3].Count;
			Total[4] = tables[4].Count;
			Total[5] = tables[5].Count;
			Total[7] = tables[7].Count;
			Total[8] = tables[8].Count;

			version = ver;

			writer.Write(version);
			// Each slot writes four ints in the order LastRoot, FirstRoot, Total, MaxId. The block
			// is therefore 11 × 4 × 4 = 176 bytes.
			for (int n=0; n<11; n++)
			{
				writer.Write(LastRoot[n]);
				writer.Write(FirstRoot[n]);
				writer.Write(Total[n]);
				writer.Write(MaxId[n]);
			}
			writer.Write(TotalWorkItems);
			writer.Write(MaxWorkItemId);
			writer.Write(TotalTodoLists);
			writer.Write(TotalTodoItems);
			writer.Write(MaxTodoItemId);
			writer.Write(TotalContacts);
			writer.Write(MaxContactId);
			writer.Write(TotalDailyNotes);
		
			writer.Write(TotalNotes);
			writer.Write(MaxNoteId);
			writer.Write(TotalFilterTabs);
			writer.Write(MaxFilterTabId);
			writer.Write(listItemFreeList);

			// The sync time is present only for version 2 and later, matching the check in
			// ReadFromFile.
			if (ver >= 2)
			{
				writer.Write(lastOutlookSyncTime.Ticks);
			}
		}

		/// <summary>
		/// Reads the header in the order SaveToFile writes it. The tables, LastRoot, FirstRoot,
		/// Total and MaxId arrays must already be allocated.
		/// </summary>
		public void ReadFromFile(BinaryReader reader, int ver)
		{
			// The version is read from the stream, but the ver argument decides whether the sync
			// time is read below. The caller must therefore pass the file's own version.
			version = reader.ReadInt32();
			for (int n=0; n<11; n++)
			{
				LastRoot[n] = reader.ReadInt32();
				FirstRoot[n] = reader.ReadInt32();
				Total[n] = reader.ReadInt32();
				MaxId[n] = reader.ReadInt32();
			}
			TotalWorkItems = reader.ReadInt32();
			MaxWorkItemId = reader.ReadInt32();
			TotalTodoLists = reader.ReadInt32();
			TotalTodoItems = reader.ReadInt32();
			MaxTodoItemId = reader.ReadInt32();
			TotalContacts = reader.ReadInt32();
			MaxContactId = reader.ReadInt32();
			TotalDailyNotes = reader.ReadInt32();

			TotalNotes = reader.ReadInt32();
			MaxNoteId = reader.ReadInt32();
			TotalFilterTabs = reader.ReadInt32();
			MaxFilterTabId = reader.ReadInt32();
			listItemFreeList = reader.ReadInt32();

			if (ver >= 2)
			{
				lastOutlookSyncTime = new DateTime(reader.ReadInt64());
			}
		}
	}
}
