using System;
using System.IO;
using Infragistics.Win.UltraWinTree;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Base of the threaded tables. Nodes link by integer IDs, not by references, and a value of 0
	/// marks the end of a link.
	/// </summary>
	[Serializable]
	public class TreeNode
	{
		public int tableID; // the "table" this node is in.
		public int ID; // This node's index in it's own table.
		public int prevID; // The node's previous node, in threaded table.
		public int nextID; // The node's next node, in threaded table.
		public int parentID; // The node's parent
		public int subID; // if node has any children, this is the first one.
		public bool expanded; // if ID = 0, root, and is expanded (if node has children).

		/// <summary>
		/// The UI node is not saved, so it has to be rebuilt after a load.
		/// </summary>
		[NonSerialized]
		public UltraTreeNode treenode;
		
		public TreeNode()
		{
			ID = 0;
			prevID = 0;
			nextID = 0;
			parentID = 0;
			subID = 0;
			expanded = false;
		}

		/// <summary>
		/// The field order here must match LoadFromFile exactly. Subclasses write their own fields
		/// after these.
		/// </summary>
		public virtual void SaveToFile(BinaryWriter writer, int ver)
		{
			writer.Write(tableID);
			writer.Write(ID);
			writer.Write(prevID);
			writer.Write(nextID);
			writer.Write(parentID);
			writer.Write(subID);
			writer.Write(expanded);
		}

		/// <summary>
		/// Reads the fields in the same order SaveToFile writes them. Any change has to be made in
		/// both methods.
		/// </summary>
		public virtual void LoadFromFile(BinaryReader reader, int ver)
		{
			tableID = reader.ReadInt32();
			ID = reader.ReadInt32();
			prevID = reader.ReadInt32();
			nextID = reader.ReadInt32();
			parentID = reader.ReadInt32();
			subID = reader.ReadInt32();
			expanded = reader.ReadBoolean();
		}
	}
}
