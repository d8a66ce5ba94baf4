/*
 * Holds one timestamped change entry with an operation code and notes; it has no binary save or
 * load code of its own.
 */
using System;

namespace TaskTrackAnalyst
{
	[Serializable]
	public class ChangeHistory
	{
		public DateTime time;
		public int Operation; // Encoded property tag
		public string notes;
	}
}
