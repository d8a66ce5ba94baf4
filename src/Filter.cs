using System;
using System.IO;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Filter node in table 5. A node either tests one property or combines the filters beneath it.
	/// </summary>
	[Serializable]
	public class Filter : TreeNode
	{
		public bool isFilter = false;
		public string name;

		public FilterType type;
		public int val;

		public string operandName;
		public FilterOp op;

		public bool applyNOT;

		[NonSerialized]
		public bool inUse;

		public Filter()
		{
			tableID = 5; // Filter tableId always 5
			isFilter = false;
		}

		/// <summary>
		/// Enums are stored as int, so renumbering FilterType or FilterOp changes what saved files
		/// mean.
		/// </summary>
		public override void SaveToFile(BinaryWriter writer, int ver)
		{
			base.SaveToFile(writer, ver);
			writer.Write(isFilter);
			if (name == null)
				name = "";
			writer.Write(name);
			writer.Write((int)type);
			writer.Write(val);
			if (operandName == null)
				operandName = "";
			writer.Write(operandName);
			writer.Write((int)op);
			writer.Write(applyNOT);
		}

		/// <summary>
		/// The int read from the file is cast to the enum without checking its range.
		/// </summary>
		public override void LoadFromFile(BinaryReader reader, int ver)
		{
			base.LoadFromFile(reader, ver);
			isFilter = reader.ReadBoolean();
			name = reader.ReadString();
			type = (FilterType)reader.ReadInt32();
			val = reader.ReadInt32();
			operandName = reader.ReadString();
			op = (FilterOp)reader.ReadInt32();
			applyNOT = reader.ReadBoolean();
		}

		// Debug display to output windows. Shows what this filter will select.
		public string OpString()
		{
			string s = "";
			if (applyNOT)
				s = "NOT OF ";
			switch (type)
			{
				case FilterType.Category: s += "Category "; break;
				case FilterType.Priority: s += "Priority "; break;
				case FilterType.Status: s += "Status "; break;
				case FilterType.Resource: s += "Resource "; break;
				case FilterType.Contact: s += "Contact "; break;
				case FilterType.DateTime: s += "DateTime "; break;
				case FilterType.Filter: s += "Filter "; break;
			}

			switch (op)
			{
				case FilterOp.EQUAL: s += "= "; break;
				case FilterOp.NOT_EQUAL: s += "!= "; break;
				case FilterOp.GREATER: s += "> "; break;
				case FilterOp.GREATER_EQUAL: s += ">= "; break;
				case FilterOp.SMALLER: s += "< "; break;
				case FilterOp.SMALLER_EQUAL: s += "<= "; break;
				case FilterOp.INCLUDES: s += "INCLUDES "; break;
				case FilterOp.EXCLUDES: s += "EXCLUDES "; break;
			}

			return s;
		}

		/// <summary>
		/// The numeric values are saved to files and must stay fixed.
		/// </summary>
		public enum FilterType
		{
			Filter = 0, // This filter is made of other filters - This will always be true generally if it is the active filter which is the super filter that filters all filters.
			Category = 1, // filter based on category value. NOT and equals for multi -> packed bit selectors
			Priority = 2, // filter based on priority value NOT and equals for multi -> packed bit selectors
			Status = 3, // filter based on status  NOT and equals for multi -> packed bit selectors
			Resource = 4, // filter based on resource type NOT and equals for multi -> packed bit selectors
			Contact = 5, // filter based on any contact name. No NOT or equals ops... possibly ANDS to filter for multiple contacts.
			DateTime = 6 // filter based on date, no NOT or equals, 
		};

		/// <summary>
		/// The numeric values are saved to files and must stay fixed.
		/// </summary>
		public enum FilterOp
		{
			EQUAL = 0,
			NOT_EQUAL = 1,
			GREATER = 2,
			GREATER_EQUAL = 3,
			SMALLER = 4,
			SMALLER_EQUAL = 5,
			NOT = 6,
			INCLUDES = 7,
			EXCLUDES = 8
		}
	}
}
