// Stand-in for Microsoft Outlook's interop assembly (namespace Microsoft.Office.Interop.Outlook):
// a plain host whose contacts, tasks, notes and calendar folders hold items in memory and in one
// XML file. The file's path comes from the environment variable OUTLOOK_STANDIN_STORE (default:
// OutlookStandIn.xml in the user's application-data folder). Written from TaskTrackAnalyst's
// callers only.
//
// File format: a root element <OutlookStore> holding one element per item, named after its kind
// (ContactItem, TaskItem, NoteItem, AppointmentItem), with one child element per property, e.g.
//   <TaskItem><Subject>Call Bob</Subject><DueDate>2024-05-01T00:00:00</DueDate>
//   <Complete>false</Complete></TaskItem>
// Dates are ISO 8601 (a value without offset is local time). An item written by hand without
// EntryID, CreationTime or LastModificationTime gets them when the file is read, and the file is
// written back so that they stay.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlDefaultFolders { olFolderCalendar, olFolderContacts, olFolderNotes, olFolderTasks }

	public enum OlItemType { olAppointmentItem, olContactItem, olNoteItem, olTaskItem }

	public class Application
	{
		public NameSpace GetNamespace(string type)
		{
			return new NameSpace();
		}

		/// <summary>A new item of the kind asked for; it joins its folder and the file at its first Save.</summary>
		public object CreateItem(OlItemType itemType)
		{
			Store store = Store.Current();
			switch (itemType)
			{
				case OlItemType.olContactItem:
					return new ContactItem(store);
				case OlItemType.olTaskItem:
					return new TaskItem(store);
				case OlItemType.olNoteItem:
					return new NoteItem(store);
				default:
					return new AppointmentItem(store);
			}
		}
	}

	public class ApplicationClass : Application
	{
	}

	public class NameSpace
	{
		public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
		{
			switch (folder)
			{
				case OlDefaultFolders.olFolderContacts:
					return Store.Current().Folder(Store.Contact);
				case OlDefaultFolders.olFolderTasks:
					return Store.Current().Folder(Store.Task);
				case OlDefaultFolders.olFolderNotes:
					return Store.Current().Folder(Store.Note);
				default:
					return Store.Current().Folder(Store.Appointment);
			}
		}
	}

	public class MAPIFolder
	{
		private readonly Items items = new Items();

		internal MAPIFolder()
		{
		}

		/// <summary>The folder's live collection: saves add to it, deletes remove from it.</summary>
		public Items Items
		{
			get { return items; }
		}
	}

	public class Items
	{
		internal readonly List<object> List = new List<object>();

		internal Items()
		{
		}

		public int Count
		{
			get { return List.Count; }
		}

		/// <summary>1-based, as src/ indexes it.</summary>
		public object this[int index]
		{
			get { return List[index - 1]; }
		}
	}

	/// <summary>What every Outlook item has: its id, its times, Save and Delete.</summary>
	public class Item
	{
		internal ItemData Data;

		public string EntryID
		{
			get { return Data.Text("EntryID"); }
		}

		public DateTime CreationTime
		{
			get { return Data.Date("CreationTime", DateTime.MinValue); }
		}

		public DateTime LastModificationTime
		{
			get { return Data.Date("LastModificationTime", DateTime.MinValue); }
		}

		public void Save()
		{
			Data.Save();
		}

		public void Delete()
		{
			Data.Delete();
		}
	}

	public class ContactItem : Item
	{
		internal ContactItem(Store store)
		{
			Data = new ItemData(store, Store.Contact, this);
		}

		public string FileAs
		{
			get { return Data.Text("FileAs"); }
			set { Data.SetText("FileAs", value); }
		}

		public string FullName
		{
			get { return Data.Text("FullName"); }
			set { Data.SetText("FullName", value); }
		}

		public string CompanyName
		{
			get { return Data.Text("CompanyName"); }
			set { Data.SetText("CompanyName", value); }
		}

		public string Email1Address
		{
			get { return Data.Text("Email1Address"); }
			set { Data.SetText("Email1Address", value); }
		}

		public string BusinessTelephoneNumber
		{
			get { return Data.Text("BusinessTelephoneNumber"); }
			set { Data.SetText("BusinessTelephoneNumber", value); }
		}

		public string HomeTelephoneNumber
		{
			get { return Data.Text("HomeTelephoneNumber"); }
			set { Data.SetText("HomeTelephoneNumber", value); }
		}

		public string BusinessAddress
		{
			get { return Data.Text("BusinessAddress"); }
			set { Data.SetText("BusinessAddress", value); }
		}

		public string HomeAddress
		{
			get { return Data.Text("HomeAddress"); }
			set { Data.SetText("HomeAddress", value); }
		}

		public string BusinessFaxNumber
		{
			get { return Data.Text("BusinessFaxNumber"); }
			set { Data.SetText("BusinessFaxNumber", value); }
		}

		public string MobileTelephoneNumber
		{
			get { return Data.Text("MobileTelephoneNumber"); }
			set { Data.SetText("MobileTelephoneNumber", value); }
		}

		public string Body
		{
			get { return Data.Text("Body"); }
			set { Data.SetText("Body", value); }
		}
	}

	public class TaskItem : Item
	{
		/// <summary>What a task with no due date reports (src/ reads and writes it as "no date").</summary>
		private static readonly DateTime NoDate = new DateTime(4501, 1, 1);

		internal TaskItem(Store store)
		{
			Data = new ItemData(store, Store.Task, this);
		}

		public string Subject
		{
			get { return Data.Text("Subject"); }
			set { Data.SetText("Subject", value); }
		}

		public DateTime DueDate
		{
			get { return Data.Date("DueDate", NoDate); }
			set { Data.SetDate("DueDate", value); }
		}

		public string Body
		{
			get { return Data.Text("Body"); }
			set { Data.SetText("Body", value); }
		}

		public bool Complete
		{
			get { return Data.Flag("Complete"); }
			set { Data.SetFlag("Complete", value); }
		}
	}

	public class NoteItem : Item
	{
		internal NoteItem(Store store)
		{
			Data = new ItemData(store, Store.Note, this);
		}

		public string Body
		{
			get { return Data.Text("Body"); }
			set { Data.SetText("Body", value); }
		}

		/// <summary>A note's subject is the first line of its body.</summary>
		public string Subject
		{
			get
			{
				string body = Body;
				int end = body.IndexOf('\n');
				if (end >= 0)
				{
					body = body.Substring(0, end);
				}
				return body.TrimEnd('\r');
			}
		}
	}

	public class AppointmentItem : Item
	{
		internal AppointmentItem(Store store)
		{
			Data = new ItemData(store, Store.Appointment, this);
		}

		public string Subject
		{
			get { return Data.Text("Subject"); }
			set { Data.SetText("Subject", value); }
		}

		public DateTime Start
		{
			get { return Data.Date("Start", DateTime.MinValue); }
			set { Data.SetDate("Start", value); }
		}

		public DateTime End
		{
			get { return Data.Date("End", DateTime.MinValue); }
			set { Data.SetDate("End", value); }
		}

		public string Body
		{
			get { return Data.Text("Body"); }
			set { Data.SetText("Body", value); }
		}
	}

	/// <summary>One item's properties, kept as the text the file holds.</summary>
	internal sealed class ItemData
	{
		internal readonly Store Store;
		internal readonly string Kind;
		internal readonly object Owner;
		internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

		internal ItemData(Store store, string kind, object owner)
		{
			Store = store;
			Kind = kind;
			Owner = owner;
			DateTime now = DateTime.Now;
			SetDate("CreationTime", now);
			SetDate("LastModificationTime", now);
		}

		internal string Text(string name)
		{
			string s;
			return Values.TryGetValue(name, out s) ? s : "";
		}

		internal void SetText(string name, string value)
		{
			Values[name] = value ?? "";
		}

		internal DateTime Date(string name, DateTime unset)
		{
			string s = Text(name).Trim();
			return s.Length == 0 ? unset : DateTime.Parse(s, CultureInfo.InvariantCulture);
		}

		internal void SetDate(string name, DateTime value)
		{
			Values[name] = value.ToString("o", CultureInfo.InvariantCulture);
		}

		internal bool Flag(string name)
		{
			string s = Text(name).Trim();
			return s.Length != 0 && (s == "1" || bool.Parse(s));
		}

		internal void SetFlag(string name, bool value)
		{
			Values[name] = value ? "true" : "false";
		}

		/// <summary>Stamps the modification time, gives a new item its EntryID and folder, writes the file.</summary>
		internal void Save()
		{
			Store.EnsureLoaded();
			SetDate("LastModificationTime", DateTime.Now);
			if (Text("EntryID").Length == 0)
			{
				Values["EntryID"] = Store.NewEntryId();
			}
			List<object> list = Store.Folder(Kind).Items.List;
			if (!list.Contains(Owner))
			{
				list.Add(Owner);
			}
			Store.Write();
		}

		internal void Delete()
		{
			Store.EnsureLoaded();
			Store.Folder(Kind).Items.List.Remove(Owner);
			Store.Write();
		}
	}

	/// <summary>The folders of one store file, shared by every Application in the process.</summary>
	internal sealed class Store
	{
		internal const string Contact = "ContactItem";
		internal const string Task = "TaskItem";
		internal const string Note = "NoteItem";
		internal const string Appointment = "AppointmentItem";

		private static readonly string[] Kinds = { Contact, Task, Note, Appointment };
		private static readonly Dictionary<string, Store> open = new Dictionary<string, Store>();

		private readonly string path;
		private readonly Dictionary<string, MAPIFolder> folders = new Dictionary<string, MAPIFolder>();
		private bool loaded;
		private DateTime fileTime;
		private long fileLength;

		private Store(string path)
		{
			this.path = path;
			foreach (string kind in Kinds)
			{
				folders.Add(kind, new MAPIFolder());
			}
		}

		internal static Store Current()
		{
			string path = Environment.GetEnvironmentVariable("OUTLOOK_STANDIN_STORE");
			if (string.IsNullOrEmpty(path))
			{
				path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OutlookStandIn.xml");
			}
			path = Path.GetFullPath(path);
			Store store;
			if (!open.TryGetValue(path, out store))
			{
				store = new Store(path);
				open.Add(path, store);
			}
			return store;
		}

		internal static string NewEntryId()
		{
			return Guid.NewGuid().ToString("N").ToUpperInvariant();
		}

		/// <summary>
		/// The folder of one kind; the file is read when a folder is first asked for, and again
		/// when it has changed on disk since this process last read or wrote it.
		/// </summary>
		internal MAPIFolder Folder(string kind)
		{
			if (!loaded || FileChanged())
			{
				Load();
			}
			return folders[kind];
		}

		internal void EnsureLoaded()
		{
			if (!loaded)
			{
				Load();
			}
		}

		private bool FileChanged()
		{
			FileInfo info = new FileInfo(path);
			if (!info.Exists)
			{
				return fileLength != -1;
			}
			return info.LastWriteTimeUtc != fileTime || info.Length != fileLength;
		}

		private void NoteFileState()
		{
			FileInfo info = new FileInfo(path);
			fileTime = info.Exists ? info.LastWriteTimeUtc : DateTime.MinValue;
			fileLength = info.Exists ? info.Length : -1;
		}

		private void Load()
		{
			loaded = true;
			foreach (MAPIFolder folder in folders.Values)
			{
				folder.Items.List.Clear();
			}
			bool completed = false;
			if (File.Exists(path))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(path);
				foreach (XmlNode node in doc.DocumentElement.ChildNodes)
				{
					XmlElement element = node as XmlElement;
					if (element == null || !folders.ContainsKey(element.Name))
					{
						continue;
					}
					ItemData data = NewItem(element.Name);
					data.Values.Clear();
					foreach (XmlNode child in element.ChildNodes)
					{
						if (child is XmlElement)
						{
							data.Values[child.Name] = child.InnerText;
						}
					}
					if (data.Text("EntryID").Length == 0)
					{
						data.Values["EntryID"] = NewEntryId();
						completed = true;
					}
					if (data.Text("CreationTime").Trim().Length == 0)
					{
						data.SetDate("CreationTime", DateTime.Now);
						completed = true;
					}
					if (data.Text("LastModificationTime").Trim().Length == 0)
					{
						data.SetDate("LastModificationTime", data.Date("CreationTime", DateTime.Now));
						completed = true;
					}
					folders[element.Name].Items.List.Add(data.Owner);
				}
			}
			NoteFileState();
			if (completed)
			{
				Write();
			}
		}

		private ItemData NewItem(string kind)
		{
			switch (kind)
			{
				case Contact:
					return new ContactItem(this).Data;
				case Task:
					return new TaskItem(this).Data;
				case Note:
					return new NoteItem(this).Data;
				default:
					return new AppointmentItem(this).Data;
			}
		}

		/// <summary>Writes every folder's items to the file.</summary>
		internal void Write()
		{
			string dir = Path.GetDirectoryName(path);
			if (dir.Length > 0)
			{
				Directory.CreateDirectory(dir);
			}
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = "\t";
			// Entitizing keeps the "\r\n" of multi-line bodies through a read.
			settings.NewLineHandling = NewLineHandling.Entitize;
			using (XmlWriter writer = XmlWriter.Create(path, settings))
			{
				writer.WriteStartElement("OutlookStore");
				foreach (string kind in Kinds)
				{
					foreach (object item in folders[kind].Items.List)
					{
						ItemData data = DataOf(item);
						writer.WriteStartElement(kind);
						writer.WriteElementString("EntryID", data.Text("EntryID"));
						writer.WriteElementString("CreationTime", data.Text("CreationTime"));
						writer.WriteElementString("LastModificationTime", data.Text("LastModificationTime"));
						foreach (KeyValuePair<string, string> pair in data.Values)
						{
							if (pair.Key != "EntryID" && pair.Key != "CreationTime" && pair.Key != "LastModificationTime")
							{
								writer.WriteElementString(pair.Key, pair.Value);
							}
						}
						writer.WriteEndElement();
					}
				}
				writer.WriteEndElement();
			}
			NoteFileState();
		}

		private static ItemData DataOf(object item)
		{
			if (item is ContactItem)
			{
				return ((ContactItem)item).Data;
			}
			if (item is TaskItem)
			{
				return ((TaskItem)item).Data;
			}
			if (item is NoteItem)
			{
				return ((NoteItem)item).Data;
			}
			return ((AppointmentItem)item).Data;
		}
	}
}
