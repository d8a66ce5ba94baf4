/*
 * Ties a tab id to a filter id and to one of the five tab controls listed below. SaveToFile and
 * LoadFromFile move these as three ints in a fixed order.
 */
using System;
using System.IO;

namespace TaskTrackAnalyst
{
	[Serializable]
	public class FilterTab
	{
		public int ID;
		public int filterId;

		// 0 = main
		// 1 = day
		// 2 = week
		// 3 = month
		// 4 = quick
		public int tabControl;

		public void SaveToFile(BinaryWriter writer, int ver)
		{
			writer.Write(ID);
			writer.Write(filterId);
			writer.Write(tabControl);
		}

		public void LoadFromFile(BinaryReader reader, int ver)
		{
			ID = reader.ReadInt32();
			filterId = reader.ReadInt32();
			tabControl = reader.ReadInt32();
		}
	}
}
