/*
 * Holds a priority, a tree node with table id 2: a name, a colour, a system flag and an optional
 * image index. After the base TreeNode fields, SaveToFile and LoadFromFile handle the name, the
 * colour as an ARGB int, isSystem, showImage and imageIndex in one fixed order.
 */
using System;
using System.IO;
using System.Drawing;

namespace TaskTrackAnalyst
{
	[Serializable]
	public class Priority : TreeNode 
	{
		public string name;
		public Color color;

		public bool isSystem; // Non-deletable, can be edited i think.

		public bool showImage;
		public int imageIndex;

		[NonSerialized]
		public bool inUse;

		public Priority()
		{
			tableID = 2; // Priority tableId always 2
		}

		public override void SaveToFile(BinaryWriter writer, int ver)
		{
			base.SaveToFile(writer, ver);
			if (name == null)
				name = "";
			writer.Write(name);
			// The colour is saved as a 32-bit ARGB value. Color.FromArgb on load gives back the
			// same components, but not a named colour.
			writer.Write(color.ToArgb());

			writer.Write(isSystem);
			writer.Write(showImage);
			writer.Write(imageIndex);
		}

		public override void LoadFromFile(BinaryReader reader, int ver)
		{
			base.LoadFromFile(reader, ver);
			name = reader.ReadString();
			color = Color.FromArgb(reader.ReadInt32());
			isSystem = reader.ReadBoolean();

			showImage = reader.ReadBoolean();
			imageIndex = reader.ReadInt32();
		}
	}
}
