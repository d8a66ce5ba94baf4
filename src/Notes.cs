/*
 * Stores a numbered note as its id followed by its text, writing a null text as empty;
 * LoadFromFile reads the two back in the same order.
 */
using System;
using System.IO;

namespace TaskTrackAnalyst
{
	[Serializable]
	public class Notes
	{
		public int noteId;
		public string note;

		public void SaveToFile(BinaryWriter writer, int ver)
		{
			writer.Write(noteId);
			if (note == null)
				note = "";
			writer.Write(note);
		}

		public void LoadFromFile(BinaryReader reader, int ver)
		{
			noteId = reader.ReadInt32();
			note = reader.ReadString();
		}
	}
}
