/*
 * Holds a contact stored as a ListItem with table id 6: names, company, phone numbers, addresses,
 * email, the ends of its active task list and Outlook sync data. The constructor sets every string
 * to empty, so a new contact can be saved straight away. SaveToFile and LoadFromFile handle the
 * same fields in the same order after the ListItem fields. The Outlook fields are present only
 * when the format version is 2 or more, so both calls must be given the same ver.
 */
using System;
using System.IO;
using Outlook = Microsoft.Office.Interop.Outlook;
using Infragistics.Win.UltraWinTree;

namespace TaskTrackAnalyst
{
	[Serializable]
	public class Contact : ListItem
	{
		public string fileAs;
		public string notes;
		public bool highlighted;

		public string fullname;
		public string company;

		public int contactGroupAsCompanyId; // 0 if it isn't, otherwise refers to the contact that represents the company.

		public string jobTitle;

		public string officeNumber;
		public string homeNumber;
		public string mobileNumber;
		public string faxNumber;

		public string officeAddress;
		public string homeAddress;
		public string email;

		// special case here, we don't bother saving the all tasks list.

		public int firstActiveTaskId; // a list of only active tasks; a subset of the "all" list.
		public int lastActiveTaskId; // a list of only active tasks; a subset of the "all" list.
		public bool activeTaskListValid;

		/// <summary>
		/// The NonSerialized members here are never written by SaveToFile, so after a load they
		/// keep their defaults: false, null or zero.
		/// </summary>
		[NonSerialized]
		public bool inUse;
		[NonSerialized]
		public UltraTreeNode treenode;
		[NonSerialized]
		public int nextPrintOffset;

		public bool syncWithOutlook; // sync with user's outlook contact list.
		public DateTime creationTime;
		public DateTime lastModTime;
		public string outlookId;

		[NonSerialized]
		public long syncId;

		/// <summary>
		/// highlighted, contactGroupAsCompanyId, creationTime and lastModTime are left at their
		/// defaults: false, 0 and DateTime.MinValue.
		/// </summary>
		public Contact()
		{
			tableID = 6; // Contact tableId is always 6

			firstActiveTaskId = 0;
			lastActiveTaskId = 0;
			activeTaskListValid = false;

			fileAs = "";
			notes = "";

			fullname = "";
			company = "";
            
			jobTitle = "";

			officeNumber = "";
			homeNumber = "";
			mobileNumber = "";
			faxNumber = "";

			officeAddress = "";
			homeAddress = "";
			email = "";

			outlookId = "";
			syncId = 0;

			syncWithOutlook = false;
		}

		public override void SaveToFile(BinaryWriter writer, int ver)
		{
			base.SaveToFile(writer, ver);

			// Each string is set to empty if it is null before writing, because
			// BinaryWriter.Write(string) throws on null. This changes the contact itself as a side
			// effect.
			if (fileAs == null)
				fileAs = "";
			writer.Write(fileAs);

			if (notes == null)
				notes = "";
			writer.Write(notes);

			writer.Write(highlighted);

			if (fullname == null)
				fullname = "";
			writer.Write(fullname);

			if (company == null)
				company = "";
			writer.Write(company);

			writer.Write(contactGroupAsCompanyId);

			if (jobTitle == null)
				jobTitle = "";
			writer.Write(jobTitle);

			if (officeNumber == null)
				officeNumber = "";
			writer.Write(officeNumber);

			if (homeNumber == null)
				homeNumber = "";
			writer.Write(homeNumber);

			if (mobileNumber == null)
				mobileNumber = "";
			writer.Write(mobileNumber);

			if (faxNumber == null)
				faxNumber = "";
			writer.Write(faxNumber);

			if (officeAddress == null)
				officeAddress = "";
			writer.Write(officeAddress);

			if (homeAddress == null)
				homeAddress = "";
			writer.Write(homeAddress);

			if (email == null)
				email = "";
			writer.Write(email);

			writer.Write(firstActiveTaskId);
			writer.Write(lastActiveTaskId);

			writer.Write(activeTaskListValid);

			// These fields are written only from version 2 on. A file saved with ver 1 ends at
			// activeTaskListValid for this record.
			if (ver >= 2)
			{
				writer.Write(syncWithOutlook);
				// The times are stored as raw tick counts, so their DateTimeKind is not kept and
				// comes back as Unspecified on load.
				writer.Write(creationTime.Ticks);
				writer.Write(lastModTime.Ticks);
				if (outlookId == null)
				{
					outlookId = "";
				}
				writer.Write(outlookId);
			}
		}

		public override void LoadFromFile(BinaryReader reader, int ver)
		{
			base.LoadFromFile(reader, ver);

			fileAs = reader.ReadString();
			notes = reader.ReadString();
			highlighted = reader.ReadBoolean();
			fullname = reader.ReadString();
			company = reader.ReadString();
			contactGroupAsCompanyId = reader.ReadInt32();
			jobTitle = reader.ReadString();
			officeNumber = reader.ReadString();
			homeNumber = reader.ReadString();
			mobileNumber = reader.ReadString();
			faxNumber = reader.ReadString();
			officeAddress = reader.ReadString();
			homeAddress = reader.ReadString();
			email = reader.ReadString();

			firstActiveTaskId = reader.ReadInt32();
			lastActiveTaskId = reader.ReadInt32();

			activeTaskListValid = reader.ReadBoolean();

			// With ver below 2 these fields are not read. On a newly constructed contact,
			// syncWithOutlook stays false, the times stay MinValue and outlookId stays empty.
			if (ver >= 2)
			{
				syncWithOutlook = reader.ReadBoolean();
				creationTime = new DateTime(reader.ReadInt64());
				lastModTime = new DateTime(reader.ReadInt64());
				outlookId = reader.ReadString();
			}
		}
	}
}
