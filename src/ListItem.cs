using System;
using System.IO;
using Infragistics.Win.UltraWinTree;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Node of a doubly linked list held in table 8. refID and type record the owner of the list
	/// and the kind of list it is.
	/// </summary>
	[Serializable]
	public class ListItem 
	{
		public int tableID; // the "table" this node is in, which ID running in (Contact, Category).

		public int ID; // This node's index in the contact table it lives in.
		public int prevID; // The node's previous node, in threaded table.
		public int nextID; // The node's next node, in threaded table.

		// NOTE: By convention the "plural" tables refer to key lists, as for example the linked list of tasks associated with this contact
		// are in the "Tasks" "Table" of contacts, but the table is the same form as it's "type", and moving around the linked lists done
		// in the same way, and are used to implement typical routines is just a "back reference" list of who pointes to us. No other
		// type has the same mechanism to tell who is pointing to it.
		public int refID; // This is the Id of the object that points to us.  For example, in the list of Tasks associated with this contact, task.contactTask.refID==contact.Id.
		public int type; // table type of the list we belong to, for example (contact.Tasks.type==4); (Task.contactTask.type==1).

		public ListItem()
		{
			// Subclasses replace this value, for example Contact sets it to 6.
			tableID = 8; // ListItem's tableID is always 8.
			ID = 0;
			prevID = 0;
			nextID = 0;
		}

		/// <summary>
		/// The layout is tableID, ID, prevID, nextID, refID, type. LoadFromFile reads the same
		/// sequence, and Contact appends its own fields after it.
		/// </summary>
		public virtual void SaveToFile(BinaryWriter writer, int ver)
		{
			writer.Write(tableID);

			writer.Write(ID);
			writer.Write(prevID);
			writer.Write(nextID);
			writer.Write(refID);
			writer.Write(type);
		}

		public virtual void LoadFromFile(BinaryReader reader, int ver)
		{
			tableID = reader.ReadInt32();

			ID = reader.ReadInt32();
			prevID = reader.ReadInt32();
			nextID = reader.ReadInt32();
			refID = reader.ReadInt32();
			type = reader.ReadInt32();
		}
	}
}
