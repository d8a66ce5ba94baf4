/*
 * Holds a category, one node in the tree table with id 1, together with how its tasks are shown:
 * text colour, an optional font, a back colour and an image index. SaveToFile and LoadFromFile
 * write and read these fields after the base TreeNode fields. The stream holds no tags or lengths,
 * so both methods must keep exactly the same field order and the same conditions.
 */
using System;
using System.IO;
using System.Drawing;

namespace TaskTrackAnalyst
{
	[Serializable]
	public class Category : TreeNode
	{
		public string name; 
		public bool isSystem; // Non-deletable, can be edited i think.

		// This is for the ColdCalls category - and others.
		public bool useBackColor;
		public bool useFont;
		public bool useImage;

		public Color color;
		public Font font;
		public Color backcolor;
		public int imageIndex;
		
		/// <summary>
		/// inUse is not written by SaveToFile, so it is false after every load.
		/// </summary>
		[NonSerialized]
		public bool inUse;

		public Category()
		{
			tableID = 1; // Categories tableId always 1
			color = Color.Black;
			backcolor = Color.White;
		}

		public override void SaveToFile(BinaryWriter writer, int ver)
		{
			base.SaveToFile(writer, ver);
			// BinaryWriter.Write(string) throws on null. A null name is therefore replaced with an
			// empty string on the object itself, not only in the output.
			if (name == null)
				name = "";
			writer.Write(name);
			writer.Write(isSystem);

			writer.Write(useBackColor);
			writer.Write(useFont);
			writer.Write(useImage);

			writer.Write(color.ToArgb());

			// The font block is written only when useFont is true, and LoadFromFile reads it under
			// the same flag. The flag therefore has to be in the stream before the block. font
			// must be non-null whenever useFont is set.
			if (useFont)
			{
				writer.Write(font.FontFamily.Name);
				writer.Write(font.SizeInPoints);
				writer.Write(font.Bold);
				writer.Write(font.Italic);
				writer.Write(font.Underline);
				writer.Write(font.Strikeout);
			}

			writer.Write(backcolor.ToArgb());
			writer.Write(imageIndex);
		}

		public override void LoadFromFile(BinaryReader reader, int ver)
		{
			base.LoadFromFile(reader, ver);
			name = reader.ReadString();
			isSystem = reader.ReadBoolean();

			useBackColor = reader.ReadBoolean();
			useFont = reader.ReadBoolean();
			useImage = reader.ReadBoolean();

			int argb = reader.ReadInt32();
			color = Color.FromArgb(argb);

			if (useFont)
			{
				string fontName = reader.ReadString();
				float fontSize = reader.ReadSingle();
				int fontStyle = 0;

				// Each saved flag adds its FontStyle bit. For example, bold and underline give 1 +
				// 4 = 5, which is Bold | Underline.
				if (reader.ReadBoolean()) fontStyle += (int)FontStyle.Bold;
				if (reader.ReadBoolean()) fontStyle += (int)FontStyle.Italic;
				if (reader.ReadBoolean()) fontStyle += (int)FontStyle.Underline;
				if (reader.ReadBoolean()) fontStyle += (int)FontStyle.Strikeout;

				font = new Font(fontName, fontSize, (FontStyle)fontStyle);
			}

			argb = reader.ReadInt32();
			backcolor = Color.FromArgb(argb);
			imageIndex = reader.ReadInt32();
		}
	}
}
