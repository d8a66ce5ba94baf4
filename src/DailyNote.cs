/*
 * Stores one dated note as the date's tick count followed by the text, and reads both back in that
 * order.
 */
using System;
using System.IO;

namespace TaskTrackAnalyst
{
	[Serializable]
	public class DailyNote
	{
		public DateTime date;
		public string note;

		[NonSerialized]
		public int nextPrintOffset;

		public void SaveToFile(BinaryWriter writer, int ver)
		{
			writer.Write(date.Ticks);
			
			// note must not be null here, because BinaryWriter.Write(string) throws on null.
			writer.Write(note);
		}

		public void LoadFromFile(BinaryReader reader, int ver)
		{
			date = new DateTime(reader.ReadInt64());

			note = reader.ReadString();
		}
	}
}
