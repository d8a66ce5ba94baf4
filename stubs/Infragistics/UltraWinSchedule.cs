// Stand-in for Infragistics' schedule components (namespace Infragistics.Win.UltraWinSchedule):
// the calendar data (UltraCalendarInfo with its appointments, active and selected days), the
// per-day looks (UltraCalendarLook), the appointment dialog and UltraSchedulePrintDocument, with
// the enums, delegates and event arguments that TaskTrackAnalyst uses. Written from the program's
// callers only; visual settings keep their values. The views are in UltraWinScheduleViews.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	public enum TimeSlotInterval
	{
		Thirty = 30,
		SixtyMinutes = 60,
	}

	public enum ViewStyle { OutlookXP }
	public enum DayOfWeekDisplayStyle { ShortName, ThreeLetters, OneCharacter }

	/// <summary>Numbered as System.DayOfWeek.</summary>
	public enum FirstDayOfWeek
	{
		Sunday = 0,
		Monday = 1,
	}

	public enum MonthlyLayoutStyle { Double }
	public enum SchedulePrintStyle { Daily, Weekly, Monthly }

	public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);
	public delegate void DisplayAppointmentDialogEventHandler(object sender, DisplayAppointmentDialogEventArgs e);
	public delegate void AfterAppointmentsDeletedEventHandler(object sender, EventArgs e);
	public delegate void BeforeAppointmentEditedEventHandler(object sender, CancelableAppointmentEventArgs e);
	public delegate void AfterAppointmentsMovedEventHandler(object sender, AfterAppointmentsMovedEventArgs e);
	public delegate void AfterAppointmentResizedEventHandler(object sender, AppointmentEventArgs e);
	public delegate void BeforeAppointmentsDeletedEventHandler(object sender, BeforeAppointmentsDeletedEventArgs e);

	public class AppointmentEventArgs : EventArgs
	{
		public AppointmentEventArgs(Appointment appointment) { Appointment = appointment; }
		public Appointment Appointment { get; private set; }
	}

	public class CancelableAppointmentEventArgs : CancelEventArgs
	{
		public CancelableAppointmentEventArgs(Appointment appointment) { Appointment = appointment; }
		public Appointment Appointment { get; private set; }
	}

	public class DisplayAppointmentDialogEventArgs : CancelEventArgs
	{
		public DisplayAppointmentDialogEventArgs(Appointment appointment, bool isExisting)
		{
			Appointment = appointment;
			IsExistingAppointment = isExisting;
		}

		public Appointment Appointment { get; private set; }
		public bool IsExistingAppointment { get; private set; }
	}

	public class AfterAppointmentsMovedEventArgs : EventArgs
	{
		public AfterAppointmentsMovedEventArgs(Appointment[] appointments) { Appointments = appointments; }
		public Appointment[] Appointments { get; private set; }
	}

	public class BeforeAppointmentsDeletedEventArgs : CancelEventArgs
	{
		public BeforeAppointmentsDeletedEventArgs(Appointment[] appointments)
		{
			Appointments = appointments;
			DisplayPromptMsg = true;
		}

		public Appointment[] Appointments { get; private set; }

		/// <summary>When true the view asks the user before it deletes.</summary>
		public bool DisplayPromptMsg { get; set; }
	}

	/// <summary>A calendar day; UltraCalendarInfo.GetDay gives one object per date.</summary>
	public class Day
	{
		internal Day(DateTime date) { Date = date; }
		public DateTime Date { get; private set; }
	}

	/// <summary>A day shown as a column of a day view.</summary>
	public class VisibleDay
	{
		internal VisibleDay(DateTime date) { Date = date; }
		public DateTime Date { get; private set; }
	}

	/// <summary>A row of a day view: StartTime up to the last second before the next slot.</summary>
	public class TimeSlot
	{
		internal TimeSlot(int index, DateTime date, int minutes)
		{
			Index = index;
			StartTime = date.Date.AddMinutes(index * minutes);
			EndTime = StartTime.AddMinutes(minutes).AddSeconds(-1);
		}

		public int Index { get; private set; }
		public DateTime StartTime { get; private set; }
		public DateTime EndTime { get; private set; }
	}

	public class Appointment
	{
		internal UltraCalendarInfo Owner;
		DateTime start;
		DateTime end;
		string subject;
		string description = "";
		bool selected;
		Color barColor;
		internal readonly Appearance Look = new Appearance();

		internal Appointment(DateTime start, DateTime end, string subject)
		{
			this.start = start;
			this.end = end;
			this.subject = subject;
		}

		public DateTime StartDateTime
		{
			get { return start; }
			set { start = value; Changed(); }
		}

		public DateTime EndDateTime
		{
			get { return end; }
			set { end = value; Changed(); }
		}

		public string Subject
		{
			get { return subject; }
			set { subject = value; Changed(); }
		}

		public string Description
		{
			get { return description; }
			set { description = value; Changed(); }
		}

		public object Tag { get; set; }

		/// <summary>A locked appointment cannot be moved or resized with the mouse.</summary>
		public bool Locked { get; set; }

		public Color BarColor
		{
			get { return barColor; }
			set { barColor = value; Changed(); }
		}

		/// <summary>Callers change the appearance after reading it, so the views repaint.</summary>
		public Appearance Appearance
		{
			get { Changed(); return Look; }
		}

		public bool Selected
		{
			get { return selected; }
			set
			{
				if (selected == value)
					return;
				selected = value;
				if (Owner != null)
				{
					if (value)
						Owner.SelectedAppointments.Items.Add(this);
					else
						Owner.SelectedAppointments.Items.Remove(this);
				}
				Changed();
			}
		}

		/// <summary>Moves both ends at once.</summary>
		internal void SetTimes(DateTime newStart, DateTime newEnd)
		{
			start = newStart;
			end = newEnd;
			Changed();
		}

		void Changed()
		{
			if (Owner != null)
				Owner.Changed();
		}
	}

	public class AppointmentsCollection : IEnumerable
	{
		readonly UltraCalendarInfo owner;
		internal readonly List<Appointment> Items = new List<Appointment>();

		internal AppointmentsCollection(UltraCalendarInfo owner) { this.owner = owner; }

		public int Count { get { return Items.Count; } }
		public Appointment this[int index] { get { return Items[index]; } }

		public Appointment Add(DateTime start, DateTime end, string subject)
		{
			Appointment a = new Appointment(start, end, subject);
			a.Owner = owner;
			Items.Add(a);
			owner.Changed();
			return a;
		}

		public void Remove(Appointment appointment)
		{
			if (appointment == null || !Items.Remove(appointment))
				return;
			appointment.Selected = false;
			appointment.Owner = null;
			owner.Changed();
		}

		public void Clear()
		{
			owner.SelectedAppointments.Clear();
			foreach (Appointment a in Items)
				a.Owner = null;
			Items.Clear();
			owner.Changed();
		}

		public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
	}

	public class SelectedAppointmentsCollection : IEnumerable
	{
		readonly UltraCalendarInfo owner;
		internal readonly List<Appointment> Items = new List<Appointment>();

		internal SelectedAppointmentsCollection(UltraCalendarInfo owner) { this.owner = owner; }

		public int Count { get { return Items.Count; } }
		public Appointment this[int index] { get { return Items[index]; } }

		public void Clear()
		{
			foreach (Appointment a in Items.ToArray())
				a.Selected = false;
			Items.Clear();
			owner.Changed();
		}

		public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
	}

	public class SelectedDateRangesCollection
	{
		readonly UltraCalendarInfo owner;
		internal readonly List<DateTime> Dates = new List<DateTime>();

		internal SelectedDateRangesCollection(UltraCalendarInfo owner) { this.owner = owner; }

		public void Clear()
		{
			Dates.Clear();
			owner.Changed();
		}

		public void Add(Day day)
		{
			if (!Dates.Contains(day.Date))
				Dates.Add(day.Date);
			Dates.Sort();
			owner.Changed();
		}
	}

	/// <summary>Where bound data would take its binding context from; the value is kept.</summary>
	public class CalendarDataBindings
	{
		public Control BindingContextControl { get; set; }
	}

	/// <summary>
	/// The calendar data shared by the views: appointments, the active day and the selected days.
	/// Every view bound to it repaints when any of them changes.
	/// </summary>
	public class UltraCalendarInfo : Component
	{
		readonly Dictionary<DateTime, Day> days = new Dictionary<DateTime, Day>();
		internal readonly List<Control> Views = new List<Control>();
		Day activeDay;

		public UltraCalendarInfo()
		{
			Appointments = new AppointmentsCollection(this);
			SelectedAppointments = new SelectedAppointmentsCollection(this);
			SelectedDateRanges = new SelectedDateRangesCollection(this);
			DataBindingsForAppointments = new CalendarDataBindings();
			DataBindingsForOwners = new CalendarDataBindings();
			AllowAllDayEvents = true;
		}

		public UltraCalendarInfo(IContainer container) : this()
		{
			container.Add(this);
		}

		public AppointmentsCollection Appointments { get; private set; }
		public SelectedAppointmentsCollection SelectedAppointments { get; private set; }
		public SelectedDateRangesCollection SelectedDateRanges { get; private set; }
		public CalendarDataBindings DataBindingsForAppointments { get; private set; }
		public CalendarDataBindings DataBindingsForOwners { get; private set; }
		public bool AllowAllDayEvents { get; set; }

		FirstDayOfWeek firstDayOfWeek;
		public FirstDayOfWeek FirstDayOfWeek
		{
			get { return firstDayOfWeek; }
			set { firstDayOfWeek = value; Changed(); }
		}

		public event DisplayAppointmentDialogEventHandler BeforeDisplayAppointmentDialog;
		public event AppointmentEventHandler AfterCloseAppointmentDialog;

		/// <summary>The Day object of a date; with create false only a day asked for before.</summary>
		public Day GetDay(DateTime date, bool create)
		{
			Day day;
			if (!days.TryGetValue(date.Date, out day) && create)
			{
				day = new Day(date.Date);
				days.Add(date.Date, day);
			}
			return day;
		}

		/// <summary>The day the views centre on; today until set.</summary>
		public Day ActiveDay
		{
			get
			{
				if (activeDay == null)
					activeDay = GetDay(DateTime.Today, true);
				return activeDay;
			}
			set
			{
				activeDay = value;
				Changed();
			}
		}

		/// <summary>A user's pick of one day: it becomes the active day and the only selected day.</summary>
		internal void SelectDay(DateTime date)
		{
			Day day = GetDay(date, true);
			activeDay = day;
			SelectedDateRanges.Dates.Clear();
			SelectedDateRanges.Dates.Add(day.Date);
			Changed();
		}

		/// <summary>The selected days in date order, or the active day alone.</summary>
		internal List<DateTime> ShownDates()
		{
			List<DateTime> list = new List<DateTime>(SelectedDateRanges.Dates);
			if (list.Count == 0)
				list.Add(ActiveDay.Date);
			return list;
		}

		internal DayOfWeek WeekStart
		{
			get { return (DayOfWeek)(int)firstDayOfWeek; }
		}

		/// <summary>The appointments that touch a day, by start time and the longer first.</summary>
		internal List<Appointment> AppointmentsOn(DateTime date)
		{
			DateTime dayStart = date.Date;
			DateTime dayEnd = dayStart.AddDays(1);
			List<Appointment> list = new List<Appointment>();
			foreach (Appointment a in Appointments.Items)
			{
				if (a.StartDateTime < dayEnd && (a.EndDateTime > dayStart || a.StartDateTime >= dayStart))
					list.Add(a);
			}
			list.Sort(delegate(Appointment x, Appointment y)
			{
				int c = x.StartDateTime.CompareTo(y.StartDateTime);
				return c != 0 ? c : y.EndDateTime.CompareTo(x.EndDateTime);
			});
			return list;
		}

		internal void Changed()
		{
			foreach (Control view in Views)
				view.Invalidate();
		}

		/// <summary>
		/// A double-click on an appointment (or, for a new one, on free time): raises
		/// BeforeDisplayAppointmentDialog; unless cancelled, and when the view lets it, shows the
		/// dialog and then raises AfterCloseAppointmentDialog. A new appointment joins the
		/// Appointments when the user presses OK.
		/// </summary>
		internal void AppointmentDialog(Control view, Appointment appointment, bool existing, bool show)
		{
			DisplayAppointmentDialogEventArgs args = new DisplayAppointmentDialogEventArgs(appointment, existing);
			if (BeforeDisplayAppointmentDialog != null)
				BeforeDisplayAppointmentDialog(this, args);
			if (args.Cancel || !show)
				return;
			using (AppointmentForm form = new AppointmentForm(appointment))
			{
				if (form.ShowDialog(view.FindForm()) == DialogResult.OK)
				{
					Appointment target = appointment;
					if (!existing)
						target = Appointments.Add(form.Start, form.End, form.Subject);
					target.SetTimes(form.Start, form.End);
					target.Subject = form.Subject;
					target.Description = form.Description;
					appointment = target;
				}
			}
			if (AfterCloseAppointmentDialog != null)
				AfterCloseAppointmentDialog(this, new AppointmentEventArgs(appointment));
		}
	}

	/// <summary>The plain appointment dialog: subject, start, end and description.</summary>
	internal class AppointmentForm : Form
	{
		readonly TextBox subject = new TextBox();
		readonly DateTimePicker start = new DateTimePicker();
		readonly DateTimePicker end = new DateTimePicker();
		readonly TextBox description = new TextBox();

		/// <summary>
		/// Unlike the Infragistics appointment dialog, which also offers fields such as location,
		/// all-day event and reminder, this form edits only subject, start, end and description. It
		/// shows and returns an end before the start as the start, and drops seconds from both
		/// times.
		/// </summary>
		public AppointmentForm(Appointment a)
		{
			Text = "Appointment";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 250);

			AddRow("Subject:", subject, 12);
			AddRow("Start:", start, 42);
			AddRow("End:", end, 72);
			AddRow("Description:", description, 102);
			foreach (DateTimePicker p in new DateTimePicker[] { start, end })
			{
				p.Format = DateTimePickerFormat.Custom;
				p.CustomFormat = "yyyy-MM-dd HH:mm";
			}
			description.Multiline = true;
			description.ScrollBars = ScrollBars.Vertical;
			description.Height = 100;

			subject.Text = a.Subject;
			start.Value = a.StartDateTime;
			end.Value = a.EndDateTime < a.StartDateTime ? a.StartDateTime : a.EndDateTime;
			description.Text = a.Description;

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(190, 215, 75, 25);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(275, 215, 75, 25);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		void AddRow(string caption, Control editor, int top)
		{
			Label label = new Label();
			label.Text = caption;
			label.SetBounds(10, top + 3, 80, 20);
			editor.SetBounds(95, top, 255, 22);
			Controls.Add(label);
			Controls.Add(editor);
		}

		public string Subject { get { return subject.Text; } }
		public DateTime Start { get { return TrimSeconds(start.Value); } }

		public DateTime End
		{
			get
			{
				DateTime e = TrimSeconds(end.Value);
				return e < Start ? Start : e;
			}
		}

		public string Description { get { return description.Text; } }

		static DateTime TrimSeconds(DateTime t)
		{
			return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, 0);
		}
	}

	/// <summary>How a day is drawn in the month calendars.</summary>
	public class DayLook
	{
		internal readonly Appearance Look = new Appearance();

		public Appearance Appearance
		{
			get { return Look; }
		}
	}

	/// <summary>The looks shared by the calendar views, with one DayLook for each marked day.</summary>
	public class UltraCalendarLook : Component
	{
		readonly Dictionary<DateTime, DayLook> dayLooks = new Dictionary<DateTime, DayLook>();
		internal readonly List<Control> Views = new List<Control>();

		public UltraCalendarLook()
		{
			ActiveDayAppearance = new Appearance();
			TodayAppearance = new Appearance();
		}

		public UltraCalendarLook(IContainer container) : this()
		{
			container.Add(this);
		}

		public Appearance ActiveDayAppearance { get; set; }
		public Appearance TodayAppearance { get; set; }
		public ViewStyle ViewStyle { get; set; }

		/// <summary>
		/// The look of a date (made when create is true). Callers change it right after, so the
		/// views are told to repaint.
		/// </summary>
		public DayLook GetDayLook(DateTime date, bool create)
		{
			DayLook look;
			if (!dayLooks.TryGetValue(date.Date, out look) && create)
			{
				look = new DayLook();
				dayLooks.Add(date.Date, look);
			}
			Changed();
			return look;
		}

		/// <summary>Drops every day's look.</summary>
		public void Reset()
		{
			dayLooks.Clear();
			Changed();
		}

		/// <summary>The appearance of a date for drawing, or null.</summary>
		internal Appearance DayAppearance(DateTime date)
		{
			DayLook look;
			return dayLooks.TryGetValue(date.Date, out look) ? look.Look : null;
		}

		internal void Changed()
		{
			foreach (Control view in Views)
				view.Invalidate();
		}
	}

	public class SchedulePrintPadding
	{
		public int Bottom { get; set; }
	}

	/// <summary>The page header of the schedule print: centred text.</summary>
	public class SchedulePrintHeader
	{
		public SchedulePrintHeader()
		{
			Appearance = new Appearance();
			Padding = new SchedulePrintPadding();
			TextCenter = "";
		}

		public Appearance Appearance { get; set; }
		public SchedulePrintPadding Padding { get; private set; }
		public string TextCenter { get; set; }
	}

	/// <summary>
	/// Prints the appointments of CalendarInfo for its selected days (or the active day): Daily is
	/// one page per day with its hours, Weekly one page per week, Monthly one page per month.
	/// </summary>
	public class UltraSchedulePrintDocument : PrintDocument
	{
		List<DateTime> pages = new List<DateTime>();
		int page;

		public UltraSchedulePrintDocument()
		{
			Appearance = new Appearance();
			DateHeaderAreaAppearance = new Appearance();
			Header = new SchedulePrintHeader();
			EndTime = TimeSpan.FromDays(1);
			IncludeDateHeaderArea = true;
		}

		public UltraSchedulePrintDocument(IContainer container) : this()
		{
			container.Add(this);
		}

		public Appearance Appearance { get; set; }
		public UltraCalendarInfo CalendarInfo { get; set; }
		public UltraCalendarLook CalendarLook { get; set; }
		public DefaultableBoolean CompressWeekends { get; set; }
		public Appearance DateHeaderAreaAppearance { get; set; }
		public TimeSpan EndTime { get; set; }
		public SchedulePrintHeader Header { get; private set; }
		public bool IncludeDateHeaderArea { get; set; }
		public MonthlyLayoutStyle MonthlyLayoutStyle { get; set; }
		public SchedulePrintStyle PrintStyle { get; set; }

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			pages = new List<DateTime>();
			List<DateTime> dates = CalendarInfo != null ? CalendarInfo.ShownDates() : new List<DateTime> { DateTime.Today };
			foreach (DateTime d in dates)
			{
				DateTime first = d.Date;
				if (PrintStyle == SchedulePrintStyle.Weekly)
					first = ScheduleDraw.WeekStart(d, WeekStart);
				else if (PrintStyle == SchedulePrintStyle.Monthly)
					first = new DateTime(d.Year, d.Month, 1);
				if (!pages.Contains(first))
					pages.Add(first);
			}
			page = 0;
		}

		DayOfWeek WeekStart
		{
			get { return CalendarInfo != null ? CalendarInfo.WeekStart : DayOfWeek.Sunday; }
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			Infragistics.Win.Printing.PrinterPage.Print(this, e, PrintOnePage);
		}

		void PrintOnePage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			if (page < pages.Count)
				PrintOnePage(e.Graphics, e.MarginBounds, pages[page]);
			page++;
			e.HasMorePages = page < pages.Count;
		}

		void PrintOnePage(Graphics g, Rectangle bounds, DateTime first)
		{
			Font baseFont = Control.DefaultFont;
			int top = bounds.Top;
			using (Font headerFont = Header.Appearance.FontData.Apply(baseFont))
			{
				if (!string.IsNullOrEmpty(Header.TextCenter))
				{
					Rectangle r = new Rectangle(bounds.Left, top, bounds.Width, headerFont.Height + 4);
					ScheduleDraw.Text(g, Header.TextCenter, headerFont, Color.Black, r, StringAlignment.Center);
					top = r.Bottom;
				}
			}
			top += Header.Padding.Bottom;
			if (IncludeDateHeaderArea)
			{
				using (Font dateFont = DateHeaderAreaAppearance.FontData.Apply(baseFont))
				{
					Rectangle r = new Rectangle(bounds.Left, top, bounds.Width, dateFont.Height + 6);
					ScheduleDraw.Text(g, DateHeaderText(first), dateFont, Color.Black, r, StringAlignment.Near);
					top = r.Bottom + 4;
				}
			}
			Rectangle body = new Rectangle(bounds.Left, top, bounds.Width, bounds.Bottom - top);
			UltraCalendarInfo info = CalendarInfo ?? new UltraCalendarInfo();
			using (Font font = Appearance.FontData.Apply(baseFont))
			{
				if (PrintStyle == SchedulePrintStyle.Daily)
					PrintDay(g, body, first, info, font);
				else if (PrintStyle == SchedulePrintStyle.Weekly)
				{
					Rectangle[] boxes = ScheduleDraw.WeekBoxes(body);
					for (int i = 0; i < 7; i++)
					{
						DateTime d = first.AddDays(i);
						ScheduleDraw.PaintDayBox(g, boxes[i], d, d.ToString("dddd, MMMM d"), info, CalendarLook, font, false);
					}
				}
				else
				{
					DateTime cell0;
					Rectangle[] cells = ScheduleDraw.MonthCells(g, body, first, WeekStart, font, out cell0);
					for (int i = 0; i < cells.Length; i++)
					{
						DateTime d = cell0.AddDays(i);
						string caption = d.Day == 1 ? d.ToString("MMM d") : d.Day.ToString();
						ScheduleDraw.PaintDayBox(g, cells[i], d, caption, info, CalendarLook, font, d.Month != first.Month);
					}
				}
			}
		}

		string DateHeaderText(DateTime first)
		{
			if (PrintStyle == SchedulePrintStyle.Daily)
				return first.ToLongDateString();
			if (PrintStyle == SchedulePrintStyle.Weekly)
				return first.ToLongDateString() + " - " + first.AddDays(6).ToLongDateString();
			return first.ToString("MMMM yyyy");
		}

		/// <summary>One day: a row per half hour up to EndTime, the appointments as boxes.</summary>
		void PrintDay(Graphics g, Rectangle body, DateTime day, UltraCalendarInfo info, Font font)
		{
			double hours = EndTime.TotalHours > 0 && EndTime.TotalHours <= 24 ? EndTime.TotalHours : 24;
			int rows = (int)Math.Ceiling(hours * 2);
			float rowHeight = (float)body.Height / rows;
			int labelWidth = 50;
			using (Pen line = new Pen(Color.Silver))
			{
				for (int i = 0; i <= rows; i++)
				{
					int y = body.Top + (int)(i * rowHeight);
					g.DrawLine(line, body.Left + (i % 2 == 0 ? 0 : labelWidth), y, body.Right, y);
					if (i % 2 == 0 && i < rows)
					{
						Rectangle r = new Rectangle(body.Left, y, labelWidth, (int)(2 * rowHeight));
						ScheduleDraw.Text(g, day.AddHours(i / 2).ToString("HH:mm"), font, Color.Black, r, StringAlignment.Near);
					}
				}
				g.DrawLine(line, body.Left + labelWidth, body.Top, body.Left + labelWidth, body.Bottom);
			}
			Func<DateTime, int> yOf = delegate(DateTime t)
			{
				double minutes = Math.Min((t - day.Date).TotalMinutes, hours * 60);
				return body.Top + (int)(minutes / 30 * rowHeight);
			};
			int x = body.Left + labelWidth + 2;
			foreach (KeyValuePair<Appointment, Rectangle> box in ScheduleDraw.LayoutDay(info.AppointmentsOn(day), day, yOf, x, body.Right - x - 2, 30))
				ScheduleDraw.PaintAppointmentBox(g, box.Key, box.Value, font, false);
		}
	}
}
