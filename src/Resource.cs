using System;
using System.IO;

namespace TaskTrackAnalyst
{

	/// <summary>
	/// Resource entry in table 4. It keeps a cached list of active tasks.
	/// </summary>
	[Serializable]
	public class Resource : TreeNode
	{
		public string name;
		public ResourceType type;

		public bool isSystem; // Non-deletable, can be edited i think.

		public int num;

		public string notes;
		public bool highlighted;

		// special case here, we don't bother saving the all tasks list.
		public int firstActiveTaskId; // a list of only active tasks; a subset of the "all" list.
		public int lastActiveTaskId; // a list of only active tasks; a subset of the "all" list.
		public bool activeTaskListValid;

		[NonSerialized]
		public bool inUse;

		public Resource()
		{
			tableID = 4; // Resource tableId always 4
		}

		/// <summary>
		/// type is written before name, unlike the other tables. LoadFromFile reads in the same
		/// order. Null strings are saved as "".
		/// </summary>
		public override void SaveToFile(BinaryWriter writer, int ver)
		{
			base.SaveToFile(writer, ver);
			writer.Write((int)type);
			if (name == null)
				name = "";
			writer.Write(name);
			writer.Write(isSystem);
			writer.Write(num);

			if (notes == null)
				notes = "";
			writer.Write(notes);
			writer.Write(highlighted);

			writer.Write(firstActiveTaskId);
			writer.Write(lastActiveTaskId);

			writer.Write(activeTaskListValid);
		}

		/// <summary>
		/// Reads the fields in the order SaveToFile writes them.
		/// </summary>
		public override void LoadFromFile(BinaryReader reader, int ver)
		{
			base.LoadFromFile(reader, ver);
			type = (ResourceType)reader.ReadInt32();
			name = reader.ReadString();
			isSystem = reader.ReadBoolean();
			num = reader.ReadInt32();

			notes = reader.ReadString();
			highlighted = reader.ReadBoolean();

			firstActiveTaskId = reader.ReadInt32();
			lastActiveTaskId = reader.ReadInt32();

			activeTaskListValid = reader.ReadBoolean();
		}
	}

	/// <summary>
	/// Kind of resource. Saved as an int before the name.
	/// </summary>
	public enum ResourceType
	{
	}
}
