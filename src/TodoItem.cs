using System;
using System.IO;

namespace TaskTrackAnalyst
{
	[Serializable]
	public class TodoItem
	{
		public int todoItemId;
		public int taskId;
		public string desc;

		public DateTime date;
		public DateTime completeDate;
		public string notes;

		public int nextTodoItemId;
		public int prevTodoItemId;
		
		public bool complete = false;

		public TodoItem()
		{
			nextTodoItemId = 0;
			prevTodoItemId = 0;
			taskId = 0;
			complete = false;
		}

		/// <summary>
		/// desc is written only when taskId is 0. Note that the field order here differs from
		/// WorkItem.
		/// </summary>
		public void SaveToFile(BinaryWriter writer, int ver)
		{
			writer.Write(todoItemId);
			writer.Write(taskId);
			if (taskId == 0) // no task associated with this todo item. It is separate, has unique desc.
			{
				writer.Write(desc);
			}
			writer.Write(date.Ticks);
			writer.Write(completeDate.Ticks);

			if (notes == null)
				notes = "";
			writer.Write(notes);

			writer.Write(complete);
			writer.Write(nextTodoItemId);
			writer.Write(prevTodoItemId);
		}

		/// <summary>
		/// Reads the fields in the order SaveToFile writes them; desc is there only when taskId is 0.
		/// </summary>
		public void LoadFromFile(BinaryReader reader, int ver)
		{
			todoItemId = reader.ReadInt32();
			taskId = reader.ReadInt32();
			if (taskId == 0)
			{
				desc = reader.ReadString();
			}
			date = new DateTime(reader.ReadInt64());
			completeDate = new DateTime(reader.ReadInt64());

			notes = reader.ReadString();

			complete = reader.ReadBoolean();
			nextTodoItemId = reader.ReadInt32();
			prevTodoItemId = reader.ReadInt32();
		}
	}
}
