using System;
using System.IO;

namespace TaskTrackAnalyst
{
	[Serializable]
	public class TodoList
	{
		public DateTime date;
		public int firstTodoItemId;
		public int lastTodoItemId;

		public void SaveToFile(BinaryWriter writer, int ver)
		{
			writer.Write(date.Ticks);
			writer.Write(firstTodoItemId);
			writer.Write(lastTodoItemId);
		}

		public void LoadFromFile(BinaryReader reader, int ver)
		{
			date = new DateTime(reader.ReadInt64());
			firstTodoItemId = reader.ReadInt32();
			lastTodoItemId = reader.ReadInt32();
		}
	}
}
