// Stand-in for Infragistics' schedule views (namespace Infragistics.Win.UltraWinSchedule):
// UltraDayView, UltraWeekView, UltraMonthViewSingle and UltraMonthViewMulti, owner-painted
// Windows Forms controls that show and edit the appointments and days of an UltraCalendarInfo.
// Written from the program's callers only; visual settings keep their values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Drawing and layout shared by the views and the print document.</summary>
	internal static class ScheduleDraw
	{
		public static DateTime WeekStart(DateTime date, DayOfWeek first)
		{
			int back = ((int)date.DayOfWeek - (int)first + 7) % 7;
			return date.Date.AddDays(-back);
		}

		public static Color Or(Color color, Color fallback)
		{
			return color.IsEmpty ? fallback : color;
		}

		/// <summary>A new font from appearance settings; the caller disposes it.</summary>
		public static Font NewFont(FontData data, Font baseFont)
		{
			Font f = data.Apply(baseFont);
			return f == baseFont ? (Font)baseFont.Clone() : f;
		}

		public static void Text(Graphics g, string text, Font font, Color color, Rectangle r, StringAlignment align)
		{
			using (StringFormat format = new StringFormat())
			using (SolidBrush brush = new SolidBrush(color))
			{
				format.Alignment = align;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				format.FormatFlags = StringFormatFlags.NoWrap;
				g.DrawString(text ?? "", font, brush, r, format);
			}
			if ((font.Style & (FontStyle.Underline | FontStyle.Strikeout)) == 0 || string.IsNullOrEmpty(text))
				return;
			// Mono's text drawing leaves these lines out, so they are drawn here.
			SizeF size = g.MeasureString(text, font);
			float width = Math.Min(size.Width, r.Width);
			float x = align == StringAlignment.Center ? r.X + (r.Width - width) / 2 : align == StringAlignment.Far ? r.Right - width : r.X;
			float top = r.Y + (r.Height - size.Height) / 2;
			using (Pen pen = new Pen(color))
			{
				if ((font.Style & FontStyle.Underline) != 0)
					g.DrawLine(pen, x, top + size.Height - 2, x + width, top + size.Height - 2);
				if ((font.Style & FontStyle.Strikeout) != 0)
					g.DrawLine(pen, x, top + size.Height / 2, x + width, top + size.Height / 2);
			}
		}

		/// <summary>The end an appointment is drawn to: at least minMinutes after its start.</summary>
		public static DateTime ShownEnd(Appointment a, int minMinutes)
		{
			DateTime min = a.StartDateTime.AddMinutes(minMinutes);
			return a.EndDateTime > min ? a.EndDateTime : min;
		}

		/// <summary>
		/// Boxes for the appointments of one day, sorted by start: overlapping appointments share
		/// the width side by side.
		/// </summary>
		public static List<KeyValuePair<Appointment, Rectangle>> LayoutDay(List<Appointment> list, DateTime day, Func<DateTime, int> yOf, int x, int width, int minMinutes)
		{
			List<KeyValuePair<Appointment, Rectangle>> result = new List<KeyValuePair<Appointment, Rectangle>>();
			DateTime dayStart = day.Date;
			DateTime dayEnd = dayStart.AddDays(1);
			int i = 0;
			while (i < list.Count)
			{
				List<DateTime> laneEnds = new List<DateTime>();
				List<int> lanes = new List<int>();
				DateTime groupEnd = DateTime.MinValue;
				int j = i;
				while (j < list.Count && (j == i || list[j].StartDateTime < groupEnd))
				{
					Appointment a = list[j];
					DateTime end = ShownEnd(a, minMinutes);
					int lane = laneEnds.FindIndex(delegate(DateTime e) { return e <= a.StartDateTime; });
					if (lane < 0)
					{
						lane = laneEnds.Count;
						laneEnds.Add(end);
					}
					else
						laneEnds[lane] = end;
					lanes.Add(lane);
					if (end > groupEnd)
						groupEnd = end;
					j++;
				}
				int laneWidth = Math.Max(1, width / laneEnds.Count);
				for (int k = i; k < j; k++)
				{
					Appointment a = list[k];
					DateTime s = a.StartDateTime < dayStart ? dayStart : a.StartDateTime;
					DateTime e = ShownEnd(a, minMinutes);
					if (e > dayEnd)
						e = dayEnd;
					int top = yOf(s);
					Rectangle r = new Rectangle(x + lanes[k - i] * laneWidth, top, laneWidth - 1, Math.Max(4, yOf(e) - top));
					result.Add(new KeyValuePair<Appointment, Rectangle>(a, r));
				}
				i = j;
			}
			return result;
		}

		/// <summary>An appointment as a box: colour bar, image and subject.</summary>
		public static void PaintAppointmentBox(Graphics g, Appointment a, Rectangle r, Font font, bool ghost)
		{
			Appearance ap = a.Look;
			using (SolidBrush back = new SolidBrush(Or(ap.BackColor, Color.White)))
			using (SolidBrush bar = new SolidBrush(Or(a.BarColor, Color.Blue)))
			{
				g.FillRectangle(back, r);
				g.FillRectangle(bar, r.X, r.Y, Math.Min(5, r.Width), r.Height);
			}
			int x = r.X + 7;
			Image image = ap.GetImage(null);
			if (image != null && r.Width > 40 && r.Height >= 12)
			{
				int size = Math.Min(16, r.Height - 2);
				g.DrawImage(image, x, r.Y + 1, size, size);
				x += size + 2;
			}
			using (Font f = NewFont(ap.FontData, font))
			using (SolidBrush fore = new SolidBrush(Or(ap.ForeColor, Color.Black)))
			using (StringFormat format = new StringFormat())
			{
				format.Trimming = StringTrimming.EllipsisWord;
				g.DrawString(a.Subject ?? "", f, fore, new RectangleF(x, r.Y + 1, Math.Max(0, r.Right - x - 1), Math.Max(0, r.Height - 2)), format);
			}
			using (Pen border = new Pen(a.Selected ? Color.Black : Color.Gray, a.Selected ? 2 : 1))
				g.DrawRectangle(border, r.X, r.Y, r.Width, r.Height);
		}

		/// <summary>The line rectangles of a day box's appointments, as many as fit.</summary>
		public static List<KeyValuePair<Appointment, Rectangle>> BoxLines(Rectangle box, DateTime date, UltraCalendarInfo info, Font font)
		{
			List<KeyValuePair<Appointment, Rectangle>> lines = new List<KeyValuePair<Appointment, Rectangle>>();
			if (info == null)
				return lines;
			int lineHeight = font.Height + 2;
			int y = box.Top + font.Height + 4;
			foreach (Appointment a in info.AppointmentsOn(date))
			{
				if (y + lineHeight > box.Bottom)
					break;
				lines.Add(new KeyValuePair<Appointment, Rectangle>(a, new Rectangle(box.X + 2, y, box.Width - 4, lineHeight)));
				y += lineHeight + 1;
			}
			return lines;
		}

		/// <summary>A day as a box: a caption strip, then one line per appointment.</summary>
		public static void PaintDayBox(Graphics g, Rectangle box, DateTime date, string caption, UltraCalendarInfo info, UltraCalendarLook look, Font font, bool dim)
		{
			Color back = dim ? Color.FromArgb(240, 240, 240) : Color.White;
			Color headBack = Color.FromArgb(222, 231, 247);
			Color headFore = Color.Black;
			if (look != null)
			{
				if (date == DateTime.Today)
					headFore = Or(look.TodayAppearance.ForeColor, headFore);
				if (info != null && date == info.ActiveDay.Date)
				{
					headBack = Or(look.ActiveDayAppearance.BackColor, headBack);
					headFore = Or(look.ActiveDayAppearance.ForeColor, headFore);
				}
			}
			Appearance dayLook = look != null ? look.DayAppearance(date) : null;
			Rectangle head = new Rectangle(box.X, box.Y, box.Width, font.Height + 2);
			using (SolidBrush b = new SolidBrush(back))
				g.FillRectangle(b, box);
			using (SolidBrush b = new SolidBrush(dayLook != null ? Or(dayLook.BackColor, headBack) : headBack))
				g.FillRectangle(b, head);
			using (Font f = dayLook != null ? NewFont(dayLook.FontData, font) : (Font)font.Clone())
				Text(g, caption, f, dayLook != null ? Or(dayLook.ForeColor, headFore) : headFore, head, StringAlignment.Near);
			g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
			foreach (KeyValuePair<Appointment, Rectangle> line in BoxLines(box, date, info, font))
				PaintAppointmentLine(g, line.Key, line.Value, font);
		}

		static void PaintAppointmentLine(Graphics g, Appointment a, Rectangle r, Font font)
		{
			Appearance ap = a.Look;
			if (!ap.BackColor.IsEmpty)
			{
				using (SolidBrush b = new SolidBrush(ap.BackColor))
					g.FillRectangle(b, r);
			}
			using (SolidBrush bar = new SolidBrush(Or(a.BarColor, Color.Blue)))
				g.FillRectangle(bar, r.X, r.Y + 1, 4, r.Height - 2);
			Rectangle text = new Rectangle(r.X + 6, r.Y, r.Width - 6, r.Height);
			using (Font f = NewFont(ap.FontData, font))
				Text(g, a.StartDateTime.ToString("HH:mm") + " " + a.Subject, f, Or(ap.ForeColor, Color.Black), text, StringAlignment.Near);
			if (a.Selected)
				g.DrawRectangle(Pens.Black, r);
		}

		/// <summary>Seven boxes: four days down the left half, three down the right half.</summary>
		public static Rectangle[] WeekBoxes(Rectangle r)
		{
			Rectangle[] boxes = new Rectangle[7];
			int half = r.Width / 2;
			for (int i = 0; i < 4; i++)
				boxes[i] = Rectangle.FromLTRB(r.X, r.Y + i * r.Height / 4, r.X + half, r.Y + (i + 1) * r.Height / 4);
			for (int i = 0; i < 3; i++)
				boxes[4 + i] = Rectangle.FromLTRB(r.X + half, r.Y + i * r.Height / 3, r.Right, r.Y + (i + 1) * r.Height / 3);
			return boxes;
		}

		/// <summary>
		/// The day cells of a month grid (whole weeks) under a row of weekday names, which is drawn
		/// when g is given. cell0 is the date of the first cell.
		/// </summary>
		public static Rectangle[] MonthCells(Graphics g, Rectangle r, DateTime month, DayOfWeek first, Font font, out DateTime cell0)
		{
			DateTime first1 = new DateTime(month.Year, month.Month, 1);
			cell0 = WeekStart(first1, first);
			int days = (first1 - cell0).Days + DateTime.DaysInMonth(month.Year, month.Month);
			int weeks = (days + 6) / 7;
			int rowTop = r.Y + font.Height + 4;
			Rectangle[] cells = new Rectangle[weeks * 7];
			for (int i = 0; i < cells.Length; i++)
			{
				int row = i / 7;
				int col = i % 7;
				cells[i] = Rectangle.FromLTRB(r.X + col * r.Width / 7, rowTop + row * (r.Bottom - rowTop) / weeks,
					r.X + (col + 1) * r.Width / 7, rowTop + (row + 1) * (r.Bottom - rowTop) / weeks);
			}
			if (g != null)
			{
				string[] names = CultureInfo.CurrentCulture.DateTimeFormat.DayNames;
				for (int col = 0; col < 7; col++)
				{
					Rectangle head = Rectangle.FromLTRB(r.X + col * r.Width / 7, r.Y, r.X + (col + 1) * r.Width / 7, rowTop);
					Text(g, names[((int)first + col) % 7], font, Color.Black, head, StringAlignment.Center);
				}
			}
			return cells;
		}
	}

	/// <summary>A view of the appointments and days of an UltraCalendarInfo; it repaints when they change.</summary>
	public class ScheduleView : UltraControlBase, ISupportInitialize
	{
		internal UltraCalendarInfo calendarInfo;

		public ScheduleView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
		}

		public UltraCalendarInfo CalendarInfo
		{
			get { return calendarInfo; }
			set
			{
				if (calendarInfo != null)
					calendarInfo.Views.Remove(this);
				calendarInfo = value;
				if (calendarInfo != null)
					calendarInfo.Views.Add(this);
				Invalidate();
			}
		}

		/// <summary>
		/// BeginInit and EndInit do nothing in this stub, so property values set between them take
		/// effect at once. ISupportInitialize exists so that a control can hold such work back
		/// until EndInit.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				CalendarInfo = null;
			base.Dispose(disposing);
		}
	}

	/// <summary>A view that also draws the day looks of an UltraCalendarLook.</summary>
	public class LookedScheduleView : ScheduleView
	{
		internal UltraCalendarLook calendarLook;

		public UltraCalendarLook CalendarLook
		{
			get { return calendarLook; }
			set
			{
				if (calendarLook != null)
					calendarLook.Views.Remove(this);
				calendarLook = value;
				if (calendarLook != null)
					calendarLook.Views.Add(this);
				Invalidate();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				CalendarLook = null;
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The days of the calendar (its selected days, or the active day) as columns of time slots,
	/// with the appointments as boxes. A user selects an appointment by clicking it, moves it by
	/// dragging, resizes it by dragging its lower or upper edge, deletes it with the Delete key,
	/// edits its subject by clicking it again or with F2, and opens the appointment dialog with a
	/// double-click. The wheel, the scroll bar and the arrow and page keys scroll the slots.
	/// </summary>
	public class UltraDayView : ScheduleView
	{
		enum DragMode { None, Move, ResizeTop, ResizeBottom, Slots }

		const int DescriptorWidth = 52;
		TimeSlotInterval timeSlotInterval = TimeSlotInterval.Thirty;
		DefaultableBoolean currentTimeIndicatorVisible;
		readonly VScrollBar scroll = new VScrollBar();
		readonly Timer clock = new Timer();
		readonly Timer editDelay = new Timer();

		DragMode drag;
		bool dragging;
		bool wasSoleSelected;
		Point downPoint;
		DateTime downTime;
		Appointment downAppointment;
		Appointment pendingEdit;
		TimeSpan moveDelta;
		DateTime newStart;
		DateTime newEnd;

		bool hasSlotSelection;
		DateTime slotDay;
		int slotFrom;
		int slotTo;
		int dropSlot = -1;
		DateTime dropDay;

		TextBox editor;
		Appointment editing;

		public UltraDayView()
		{
			AutoAppointmentDialog = true;
			NonWorkingHourTimeSlotAppearance = new Appearance();
			WorkingHourTimeSlotAppearance = new Appearance();
			TimeSlotDescriptorAppearance = new Appearance();
			scroll.Dock = DockStyle.Right;
			scroll.ValueChanged += delegate { Invalidate(); };
			Controls.Add(scroll);
			clock.Interval = 30000;
			clock.Tick += delegate { Invalidate(); };
			editDelay.Interval = SystemInformation.DoubleClickTime + 50;
			editDelay.Tick += delegate
			{
				editDelay.Stop();
				if (pendingEdit != null)
					BeginEdit(pendingEdit);
			};
			UpdateScroll();
			SetFirstSlot(8 * 60 / SlotMinutes);
		}

		/// <summary>Kept; the program cancels in-place editing anyway.</summary>
		public bool AutoAppointmentCreate { get; set; }

		/// <summary>Whether a double-click shows the appointment dialog.</summary>
		public bool AutoAppointmentDialog { get; set; }

		public UIElementBorderStyle BorderStyle { get; set; }
		public Appearance NonWorkingHourTimeSlotAppearance { get; set; }
		public Appearance WorkingHourTimeSlotAppearance { get; set; }
		public Appearance TimeSlotDescriptorAppearance { get; set; }

		/// <summary>True draws a red line at the current time, kept up to date.</summary>
		public DefaultableBoolean CurrentTimeIndicatorVisible
		{
			get { return currentTimeIndicatorVisible; }
			set
			{
				currentTimeIndicatorVisible = value;
				clock.Enabled = value == DefaultableBoolean.True;
				Invalidate();
			}
		}

		public TimeSlotInterval TimeSlotInterval
		{
			get { return timeSlotInterval; }
			set
			{
				int topMinutes = FirstSlot * SlotMinutes;
				timeSlotInterval = value;
				UpdateScroll();
				SetFirstSlot(topMinutes / SlotMinutes);
				Invalidate();
			}
		}

		public event AfterAppointmentsDeletedEventHandler AfterAppointmentsDeleted;
		public event BeforeAppointmentEditedEventHandler BeforeAppointmentEdited;
		public event AfterAppointmentsMovedEventHandler AfterAppointmentsMoved;
		public event AfterAppointmentResizedEventHandler AfterAppointmentResized;
		public event BeforeAppointmentsDeletedEventHandler BeforeAppointmentsDeleted;

		// ----- geometry -----

		int SlotMinutes { get { return (int)timeSlotInterval; } }
		int SlotCount { get { return 1440 / SlotMinutes; } }
		int SlotHeight { get { return Math.Max(18, Font.Height + 6); } }
		int HeaderHeight { get { return Font.Height + 8; } }
		int FirstSlot { get { return scroll.Value; } }

		Rectangle SlotArea
		{
			get
			{
				return new Rectangle(DescriptorWidth, HeaderHeight, Math.Max(1, ClientSize.Width - scroll.Width - DescriptorWidth),
					Math.Max(1, ClientSize.Height - HeaderHeight));
			}
		}

		int VisibleSlotCount { get { return Math.Max(1, Math.Min(SlotCount, SlotArea.Height / SlotHeight)); } }

		List<DateTime> Dates()
		{
			if (calendarInfo == null)
				return new List<DateTime> { DateTime.Today };
			return calendarInfo.ShownDates();
		}

		int ColumnWidth(int count)
		{
			return Math.Max(1, SlotArea.Width / count);
		}

		int ColumnLeft(int column, int count)
		{
			return SlotArea.X + column * ColumnWidth(count);
		}

		int YOf(DateTime day, DateTime t)
		{
			double minutes = (t - day.Date).TotalMinutes;
			return SlotArea.Y + (int)Math.Round(minutes * SlotHeight / SlotMinutes) - FirstSlot * SlotHeight;
		}

		/// <summary>The start of the slot under a point, the point kept inside the day columns.</summary>
		DateTime TimeAt(Point p)
		{
			List<DateTime> dates = Dates();
			Rectangle area = SlotArea;
			int column = Math.Max(0, Math.Min(dates.Count - 1, (p.X - area.X) / ColumnWidth(dates.Count)));
			int slot = FirstSlot + (int)Math.Floor((p.Y - area.Y) / (double)SlotHeight);
			slot = Math.Max(0, Math.Min(SlotCount - 1, slot));
			return dates[column].AddMinutes(slot * SlotMinutes);
		}

		DateTime SlotFloor(DateTime t)
		{
			return t.Date.AddMinutes((int)(t.TimeOfDay.TotalMinutes / SlotMinutes) * SlotMinutes);
		}

		List<KeyValuePair<Appointment, Rectangle>> LayoutAppointments()
		{
			List<KeyValuePair<Appointment, Rectangle>> all = new List<KeyValuePair<Appointment, Rectangle>>();
			if (calendarInfo == null)
				return all;
			List<DateTime> dates = Dates();
			int width = ColumnWidth(dates.Count);
			for (int c = 0; c < dates.Count; c++)
			{
				DateTime day = dates[c];
				all.AddRange(ScheduleDraw.LayoutDay(calendarInfo.AppointmentsOn(day), day, delegate(DateTime t) { return YOf(day, t); },
					ColumnLeft(c, dates.Count) + 1, width - 9, SlotMinutes));
			}
			return all;
		}

		Rectangle RectOf(Appointment a)
		{
			foreach (KeyValuePair<Appointment, Rectangle> box in LayoutAppointments())
			{
				if (box.Key == a)
					return box.Value;
			}
			return Rectangle.Empty;
		}

		// ----- what the program calls -----

		public Appointment GetAppointmentFromPoint(Point point)
		{
			if (!SlotArea.Contains(point))
				return null;
			List<KeyValuePair<Appointment, Rectangle>> boxes = LayoutAppointments();
			for (int i = boxes.Count - 1; i >= 0; i--)
			{
				if (boxes[i].Value.Contains(point))
					return boxes[i].Key;
			}
			return null;
		}

		/// <summary>The slot under a point in the day columns, or null.</summary>
		public TimeSlot GetTimeSlotFromPoint(Point point)
		{
			if (!SlotArea.Contains(point))
				return null;
			int slot = FirstSlot + (point.Y - SlotArea.Y) / SlotHeight;
			if (slot >= SlotCount)
				return null;
			DateTime t = TimeAt(point);
			return new TimeSlot(slot, t.Date, SlotMinutes);
		}

		/// <summary>The day whose column (or column header) is under a point, or null.</summary>
		public VisibleDay GetVisibleDayFromPoint(Point point)
		{
			Rectangle area = SlotArea;
			if (point.X < area.X || point.X >= area.Right || point.Y < 0 || point.Y >= area.Bottom)
				return null;
			List<DateTime> dates = Dates();
			int column = (point.X - area.X) / ColumnWidth(dates.Count);
			return column < dates.Count ? new VisibleDay(dates[column]) : null;
		}

		public TimeSlot GetTimeSlotFromTime(DateTime time)
		{
			int slot = (int)(time.TimeOfDay.TotalMinutes / SlotMinutes);
			return new TimeSlot(slot, time.Date, SlotMinutes);
		}

		public TimeSlot FirstVisibleTimeSlot
		{
			get { return new TimeSlot(FirstSlot, Dates()[0], SlotMinutes); }
		}

		/// <summary>Scrolls a slot into view; with forceFirst it becomes the top row.</summary>
		public void EnsureTimeSlotVisible(int index, bool forceFirst)
		{
			UpdateScroll();
			if (forceFirst || index < FirstSlot)
				SetFirstSlot(index);
			else if (index >= FirstSlot + VisibleSlotCount)
				SetFirstSlot(index - VisibleSlotCount + 1);
		}

		void UpdateScroll()
		{
			int visible = VisibleSlotCount;
			scroll.Minimum = 0;
			scroll.Maximum = SlotCount - 1;
			scroll.SmallChange = 1;
			scroll.LargeChange = visible;
			if (scroll.Value > SlotCount - visible)
				scroll.Value = Math.Max(0, SlotCount - visible);
		}

		void SetFirstSlot(int slot)
		{
			slot = Math.Max(0, Math.Min(SlotCount - VisibleSlotCount, slot));
			if (scroll.Value != slot)
				scroll.Value = slot;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScroll();
		}

		// ----- painting -----

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			List<DateTime> dates = Dates();
			Rectangle area = SlotArea;
			int width = ColumnWidth(dates.Count);
			int height = SlotHeight;
			Color working = ScheduleDraw.Or(WorkingHourTimeSlotAppearance.BackColor, Color.FromArgb(255, 255, 213));
			Color nonWorking = ScheduleDraw.Or(NonWorkingHourTimeSlotAppearance.BackColor, Color.FromArgb(255, 244, 188));
			Color selectedSlot = Color.FromArgb(190, 210, 240);
			int last = Math.Min(SlotCount, FirstSlot + VisibleSlotCount + 1);

			for (int c = 0; c < dates.Count; c++)
			{
				int x = ColumnLeft(c, dates.Count);
				for (int s = FirstSlot; s < last; s++)
				{
					int y = area.Y + (s - FirstSlot) * height;
					int hour = s * SlotMinutes / 60;
					// Working hours here are fixed at 8:00 to 17:00 for every day. The
					// Infragistics day view takes them from the work-day start and end times set
					// for each day of the week on the calendar info.
					Color back = hour >= 8 && hour < 17 ? working : nonWorking;
					if (hasSlotSelection && dates[c] == slotDay && s >= Math.Min(slotFrom, slotTo) && s <= Math.Max(slotFrom, slotTo))
						back = selectedSlot;
					if (dropSlot == s && dates[c] == dropDay)
						back = selectedSlot;
					using (SolidBrush b = new SolidBrush(back))
						g.FillRectangle(b, x, y, width, height);
					g.DrawLine(s * SlotMinutes % 60 == 0 ? Pens.DarkGray : Pens.Gainsboro, x, y, x + width, y);
				}
				g.DrawLine(Pens.DarkGray, x, area.Y, x, area.Bottom);
			}

			// time descriptors
			Appearance desc = TimeSlotDescriptorAppearance;
			using (SolidBrush b = new SolidBrush(ScheduleDraw.Or(desc.BackColor, SystemColors.Control)))
				g.FillRectangle(b, 0, area.Y, DescriptorWidth, area.Height);
			using (Font f = ScheduleDraw.NewFont(desc.FontData, Font))
			{
				for (int s = FirstSlot; s < last; s++)
				{
					if (s * SlotMinutes % 60 != 0)
						continue;
					int y = area.Y + (s - FirstSlot) * height;
					g.DrawLine(Pens.DarkGray, 4, y, DescriptorWidth - 2, y);
					Rectangle r = new Rectangle(2, y, DescriptorWidth - 6, height);
					ScheduleDraw.Text(g, string.Format("{0:00}:00", s * SlotMinutes / 60), f, ScheduleDraw.Or(desc.ForeColor, Color.Black), r, StringAlignment.Far);
				}
			}

			// appointments, then the outline of a move or resize in progress
			g.SetClip(area);
			foreach (KeyValuePair<Appointment, Rectangle> box in LayoutAppointments())
				ScheduleDraw.PaintAppointmentBox(g, box.Key, box.Value, Font, false);
			if (dragging && calendarInfo != null)
			{
				if (drag == DragMode.Move)
				{
					foreach (Appointment a in calendarInfo.SelectedAppointments.Items)
					{
						if (!a.Locked)
							PaintOutline(g, dates, a.StartDateTime + moveDelta, a.EndDateTime + moveDelta);
					}
				}
				else if (drag == DragMode.ResizeBottom)
					PaintOutline(g, dates, downAppointment.StartDateTime, newEnd);
				else if (drag == DragMode.ResizeTop)
					PaintOutline(g, dates, newStart, downAppointment.EndDateTime);
			}
			if (CurrentTimeIndicatorVisible == DefaultableBoolean.True)
			{
				int c = dates.IndexOf(DateTime.Today);
				if (c >= 0)
				{
					int y = YOf(DateTime.Today, DateTime.Now);
					using (Pen red = new Pen(Color.Red, 2))
						g.DrawLine(red, ColumnLeft(c, dates.Count), y, ColumnLeft(c, dates.Count) + width, y);
				}
			}
			g.ResetClip();

			// day headers
			using (SolidBrush b = new SolidBrush(SystemColors.Control))
				g.FillRectangle(b, 0, 0, ClientSize.Width, area.Y);
			for (int c = 0; c < dates.Count; c++)
			{
				Rectangle r = new Rectangle(ColumnLeft(c, dates.Count), 0, width, area.Y - 1);
				if (dates[c] == DateTime.Today)
				{
					using (SolidBrush b = new SolidBrush(Color.FromArgb(255, 226, 160)))
						g.FillRectangle(b, r);
				}
				string text = dates[c].ToString(width > 150 ? "dddd, MMMM d" : "ddd d MMM");
				ScheduleDraw.Text(g, text, Font, Color.Black, r, StringAlignment.Center);
				g.DrawRectangle(Pens.DarkGray, r);
			}
			base.OnPaint(e);
		}

		void PaintOutline(Graphics g, List<DateTime> dates, DateTime start, DateTime end)
		{
			int c = dates.IndexOf(start.Date);
			if (c < 0)
				return;
			DateTime dayEnd = dates[c].AddDays(1);
			DateTime shownEnd = end > start.AddMinutes(SlotMinutes) ? end : start.AddMinutes(SlotMinutes);
			int top = YOf(dates[c], start);
			int bottom = YOf(dates[c], shownEnd > dayEnd ? dayEnd : shownEnd);
			using (Pen pen = new Pen(Color.Black, 2))
			{
				pen.DashStyle = DashStyle.Dash;
				g.DrawRectangle(pen, ColumnLeft(c, dates.Count) + 1, top, ColumnWidth(dates.Count) - 10, Math.Max(4, bottom - top));
			}
		}

		// ----- mouse -----

		bool OnEdge(Point p, out DragMode mode)
		{
			mode = DragMode.Move;
			Appointment a = GetAppointmentFromPoint(p);
			if (a == null || !a.Selected || a.Locked)
				return false;
			Rectangle r = RectOf(a);
			if (p.Y >= r.Bottom - 4)
				mode = DragMode.ResizeBottom;
			else if (p.Y <= r.Top + 3)
				mode = DragMode.ResizeTop;
			return mode != DragMode.Move;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			EndEdit(true);
			editDelay.Stop();
			Focus();
			if (calendarInfo != null && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
			{
				Appointment a = GetAppointmentFromPoint(e.Location);
				bool control = (ModifierKeys & Keys.Control) != 0;
				drag = DragMode.None;
				dragging = false;
				if (a != null)
				{
					wasSoleSelected = a.Selected && calendarInfo.SelectedAppointments.Count == 1;
					if (control && e.Button == MouseButtons.Left)
						a.Selected = !a.Selected;
					else if (!a.Selected)
					{
						calendarInfo.SelectedAppointments.Clear();
						a.Selected = true;
					}
					hasSlotSelection = false;
					if (e.Button == MouseButtons.Left && a.Selected && !a.Locked)
					{
						DragMode mode;
						OnEdge(e.Location, out mode);
						drag = mode;
						downAppointment = a;
						downPoint = e.Location;
						downTime = TimeAt(e.Location);
						moveDelta = TimeSpan.Zero;
						newStart = a.StartDateTime;
						newEnd = a.EndDateTime;
					}
				}
				else if (SlotArea.Contains(e.Location))
				{
					if (calendarInfo.SelectedAppointments.Count > 0)
						calendarInfo.SelectedAppointments.Clear();
					DateTime t = TimeAt(e.Location);
					int slot = (int)(t.TimeOfDay.TotalMinutes / SlotMinutes);
					bool inSelection = hasSlotSelection && t.Date == slotDay && slot >= Math.Min(slotFrom, slotTo) && slot <= Math.Max(slotFrom, slotTo);
					if (e.Button == MouseButtons.Left || !inSelection)
					{
						hasSlotSelection = true;
						slotDay = t.Date;
						slotFrom = slotTo = slot;
					}
					if (e.Button == MouseButtons.Left)
						drag = DragMode.Slots;
					if (calendarInfo.ActiveDay.Date != slotDay)
						calendarInfo.ActiveDay = calendarInfo.GetDay(slotDay, true);
				}
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (drag == DragMode.None)
			{
				DragMode mode;
				Cursor = OnEdge(e.Location, out mode) ? Cursors.SizeNS : Cursors.Default;
				return;
			}
			if (!dragging && drag != DragMode.Slots && Math.Abs(e.X - downPoint.X) + Math.Abs(e.Y - downPoint.Y) < 4)
				return;
			dragging = true;
			Rectangle area = SlotArea;
			if (e.Y < area.Y + 4)
				SetFirstSlot(FirstSlot - 1);
			else if (e.Y > area.Bottom - 4)
				SetFirstSlot(FirstSlot + 1);
			DateTime t = TimeAt(e.Location);
			switch (drag)
			{
				case DragMode.Move:
					moveDelta = t - downTime;
					break;
				case DragMode.ResizeBottom:
					newEnd = t.AddMinutes(SlotMinutes);
					if (newEnd <= downAppointment.StartDateTime)
						newEnd = SlotFloor(downAppointment.StartDateTime).AddMinutes(SlotMinutes);
					break;
				case DragMode.ResizeTop:
					newStart = t;
					if (newStart >= downAppointment.EndDateTime)
						newStart = SlotFloor(downAppointment.EndDateTime.AddTicks(-1));
					break;
				case DragMode.Slots:
					if (t.Date == slotDay)
						slotTo = (int)(t.TimeOfDay.TotalMinutes / SlotMinutes);
					break;
			}
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			DragMode mode = drag;
			bool moved = dragging;
			drag = DragMode.None;
			dragging = false;
			if (calendarInfo != null && mode != DragMode.None && mode != DragMode.Slots)
			{
				if (moved)
					FinishDrag(mode);
				else if (mode == DragMode.Move && e.Button == MouseButtons.Left && (ModifierKeys & Keys.Control) == 0)
				{
					if (wasSoleSelected)
					{
						pendingEdit = downAppointment;
						editDelay.Start();
					}
					else if (calendarInfo.SelectedAppointments.Count > 1)
					{
						calendarInfo.SelectedAppointments.Clear();
						downAppointment.Selected = true;
					}
				}
			}
			moveDelta = TimeSpan.Zero;
			Invalidate();
			base.OnMouseUp(e);
		}

		void FinishDrag(DragMode mode)
		{
			if (mode == DragMode.Move && moveDelta != TimeSpan.Zero)
			{
				List<Appointment> moved = new List<Appointment>();
				foreach (Appointment a in calendarInfo.SelectedAppointments.Items.ToArray())
				{
					if (a.Locked)
						continue;
					a.SetTimes(a.StartDateTime + moveDelta, a.EndDateTime + moveDelta);
					moved.Add(a);
				}
				if (moved.Count > 0 && AfterAppointmentsMoved != null)
					AfterAppointmentsMoved(this, new AfterAppointmentsMovedEventArgs(moved.ToArray()));
			}
			else if (mode == DragMode.ResizeBottom && newEnd != downAppointment.EndDateTime)
			{
				downAppointment.EndDateTime = newEnd;
				if (AfterAppointmentResized != null)
					AfterAppointmentResized(this, new AppointmentEventArgs(downAppointment));
			}
			else if (mode == DragMode.ResizeTop && newStart != downAppointment.StartDateTime)
			{
				downAppointment.StartDateTime = newStart;
				if (AfterAppointmentResized != null)
					AfterAppointmentResized(this, new AppointmentEventArgs(downAppointment));
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			editDelay.Stop();
			pendingEdit = null;
			drag = DragMode.None;
			dragging = false;
			base.OnMouseDoubleClick(e);
			if (calendarInfo == null || e.Button != MouseButtons.Left)
				return;
			Appointment a = GetAppointmentFromPoint(e.Location);
			if (a != null)
				calendarInfo.AppointmentDialog(this, a, true, AutoAppointmentDialog);
			else if (SlotArea.Contains(e.Location) && hasSlotSelection)
			{
				DateTime start = slotDay.AddMinutes(Math.Min(slotFrom, slotTo) * SlotMinutes);
				DateTime end = slotDay.AddMinutes((Math.Max(slotFrom, slotTo) + 1) * SlotMinutes);
				calendarInfo.AppointmentDialog(this, new Appointment(start, end, ""), false, AutoAppointmentDialog);
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			SetFirstSlot(FirstSlot - e.Delta / 120 * 3);
		}

		// ----- dropping -----

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			Point p = PointToClient(new Point(e.X, e.Y));
			Rectangle area = SlotArea;
			if (p.Y < area.Y + 8)
				SetFirstSlot(FirstSlot - 1);
			else if (p.Y > area.Bottom - 8)
				SetFirstSlot(FirstSlot + 1);
			TimeSlot slot = e.Effect != DragDropEffects.None ? GetTimeSlotFromPoint(p) : null;
			int index = slot != null ? slot.Index : -1;
			DateTime day = slot != null ? slot.StartTime.Date : DateTime.MinValue;
			if (index != dropSlot || day != dropDay)
			{
				dropSlot = index;
				dropDay = day;
				Invalidate();
			}
		}

		protected override void OnDragLeave(EventArgs e)
		{
			dropSlot = -1;
			Invalidate();
			base.OnDragLeave(e);
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			dropSlot = -1;
			Invalidate();
			base.OnDragDrop(e);
		}

		// ----- keyboard -----

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			switch (e.KeyCode)
			{
				case Keys.Delete:
					DeleteSelected();
					break;
				case Keys.F2:
					if (calendarInfo != null && calendarInfo.SelectedAppointments.Count == 1)
						BeginEdit(calendarInfo.SelectedAppointments[0]);
					break;
				case Keys.Escape:
					drag = DragMode.None;
					dragging = false;
					Invalidate();
					break;
				case Keys.Up:
					SetFirstSlot(FirstSlot - 1);
					break;
				case Keys.Down:
					SetFirstSlot(FirstSlot + 1);
					break;
				case Keys.PageUp:
					SetFirstSlot(FirstSlot - VisibleSlotCount);
					break;
				case Keys.PageDown:
					SetFirstSlot(FirstSlot + VisibleSlotCount);
					break;
				case Keys.Home:
					SetFirstSlot(0);
					break;
				case Keys.End:
					SetFirstSlot(SlotCount);
					break;
			}
		}

		/// <summary>BeforeAppointmentsDeleted (may cancel), the prompt, the removal, AfterAppointmentsDeleted.</summary>
		void DeleteSelected()
		{
			if (calendarInfo == null || calendarInfo.SelectedAppointments.Count == 0)
				return;
			Appointment[] list = calendarInfo.SelectedAppointments.Items.ToArray();
			BeforeAppointmentsDeletedEventArgs args = new BeforeAppointmentsDeletedEventArgs(list);
			if (BeforeAppointmentsDeleted != null)
				BeforeAppointmentsDeleted(this, args);
			if (args.Cancel)
				return;
			if (args.DisplayPromptMsg && MessageBox.Show("Delete the selected appointment(s)?", "Delete",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			foreach (Appointment a in list)
				calendarInfo.Appointments.Remove(a);
			if (AfterAppointmentsDeleted != null)
				AfterAppointmentsDeleted(this, EventArgs.Empty);
		}

		// ----- in-place subject editing -----

		void BeginEdit(Appointment a)
		{
			pendingEdit = null;
			CancelableAppointmentEventArgs args = new CancelableAppointmentEventArgs(a);
			if (BeforeAppointmentEdited != null)
				BeforeAppointmentEdited(this, args);
			if (args.Cancel)
				return;
			Rectangle r = RectOf(a);
			if (r.IsEmpty)
				return;
			editing = a;
			editor = new TextBox();
			editor.Text = a.Subject;
			editor.Bounds = new Rectangle(r.X + 6, Math.Max(SlotArea.Y, r.Y + 1), Math.Max(40, r.Width - 7), Font.Height + 6);
			editor.KeyDown += delegate(object sender, KeyEventArgs k)
			{
				if (k.KeyCode == Keys.Enter)
					EndEdit(true);
				else if (k.KeyCode == Keys.Escape)
					EndEdit(false);
			};
			editor.LostFocus += delegate { EndEdit(true); };
			Controls.Add(editor);
			editor.Focus();
			editor.SelectAll();
		}

		void EndEdit(bool commit)
		{
			if (editor == null)
				return;
			TextBox box = editor;
			editor = null;
			if (commit)
				editing.Subject = box.Text;
			editing = null;
			Controls.Remove(box);
			box.Dispose();
			Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				clock.Dispose();
				editDelay.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>Picks, selects and opens appointments in the day boxes of the week and month views.</summary>
	internal static class DayBoxMouse
	{
		public static void Down(UltraCalendarInfo info, DateTime date, Appointment a, MouseEventArgs e)
		{
			if (info == null || (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right))
				return;
			if (a != null)
			{
				if ((Control.ModifierKeys & Keys.Control) != 0 && e.Button == MouseButtons.Left)
					a.Selected = !a.Selected;
				else if (!a.Selected)
				{
					info.SelectedAppointments.Clear();
					a.Selected = true;
				}
			}
			else if (info.SelectedAppointments.Count > 0)
				info.SelectedAppointments.Clear();
			info.SelectDay(date);
		}
	}

	/// <summary>
	/// Days as boxes with their appointments, for the period that holds the active day; the wheel
	/// and page keys go a period on or back.
	/// </summary>
	public abstract class DayBoxView : LookedScheduleView
	{
		DateTime shownActive;
		DateTime shown;

		protected DayBoxView()
		{
			AutoAppointmentDialog = true;
		}

		/// <summary>Whether a double-click shows the appointment dialog.</summary>
		public bool AutoAppointmentDialog { get; set; }

		/// <summary>The first day of the period that holds the day.</summary>
		protected abstract DateTime PeriodStart(DateTime day);

		/// <summary>The start of the period n periods on from start.</summary>
		protected abstract DateTime Step(DateTime start, int n);

		/// <summary>The day boxes, the first of them for the day first.</summary>
		protected abstract Rectangle[] Boxes(Graphics g, out DateTime first);

		/// <summary>The start of the period shown: it follows the active day whenever that changes.</summary>
		protected DateTime Shown()
		{
			DateTime active = calendarInfo != null ? calendarInfo.ActiveDay.Date : DateTime.Today;
			if (active != shownActive || shown == DateTime.MinValue)
			{
				shownActive = active;
				shown = PeriodStart(active);
			}
			return shown;
		}

		bool HitTest(Point p, out DateTime date, out Appointment appointment)
		{
			DateTime first;
			Rectangle[] boxes = Boxes(null, out first);
			appointment = null;
			date = DateTime.MinValue;
			for (int i = 0; i < boxes.Length; i++)
			{
				if (!boxes[i].Contains(p))
					continue;
				date = first.AddDays(i);
				foreach (KeyValuePair<Appointment, Rectangle> line in ScheduleDraw.BoxLines(boxes[i], date, calendarInfo, Font))
				{
					if (line.Value.Contains(p))
						appointment = line.Key;
				}
				return true;
			}
			return false;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			DateTime date;
			Appointment a;
			if (HitTest(e.Location, out date, out a))
			{
				DateTime keep = Shown();
				DayBoxMouse.Down(calendarInfo, date, a, e);
				shownActive = date;
				shown = keep;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			DateTime date;
			Appointment a;
			if (calendarInfo != null && e.Button == MouseButtons.Left && HitTest(e.Location, out date, out a) && a != null)
				calendarInfo.AppointmentDialog(this, a, true, AutoAppointmentDialog);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			shown = Step(Shown(), e.Delta > 0 ? -1 : 1);
			Invalidate();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
			{
				shown = Step(Shown(), e.KeyCode == Keys.PageUp ? -1 : 1);
				Invalidate();
			}
		}
	}

	/// <summary>The week of the active day as seven day boxes.</summary>
	public class UltraWeekView : DayBoxView
	{
		protected override DateTime PeriodStart(DateTime day)
		{
			return ScheduleDraw.WeekStart(day, calendarInfo != null ? calendarInfo.WeekStart : DayOfWeek.Sunday);
		}

		protected override DateTime Step(DateTime start, int n)
		{
			return start.AddDays(7 * n);
		}

		protected override Rectangle[] Boxes(Graphics g, out DateTime first)
		{
			first = Shown();
			return ScheduleDraw.WeekBoxes(new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			DateTime first;
			Rectangle[] boxes = Boxes(e.Graphics, out first);
			for (int i = 0; i < 7; i++)
			{
				DateTime d = first.AddDays(i);
				ScheduleDraw.PaintDayBox(e.Graphics, boxes[i], d, d.ToString("dddd, MMMM d"), calendarInfo, calendarLook, Font, false);
			}
			base.OnPaint(e);
		}
	}

	/// <summary>The month of the active day as a grid of day boxes.</summary>
	public class UltraMonthViewSingle : DayBoxView
	{
		protected override DateTime PeriodStart(DateTime day)
		{
			return new DateTime(day.Year, day.Month, 1);
		}

		protected override DateTime Step(DateTime start, int n)
		{
			return start.AddMonths(n);
		}

		Rectangle TitleRect
		{
			get { return new Rectangle(0, 0, ClientSize.Width - 1, Font.Height + 6); }
		}

		protected override Rectangle[] Boxes(Graphics g, out DateTime first)
		{
			Rectangle grid = Rectangle.FromLTRB(0, TitleRect.Bottom, ClientSize.Width - 1, ClientSize.Height - 1);
			DayOfWeek weekStart = calendarInfo != null ? calendarInfo.WeekStart : DayOfWeek.Sunday;
			return ScheduleDraw.MonthCells(g, grid, Shown(), weekStart, Font, out first);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			DateTime shown = Shown();
			using (SolidBrush b = new SolidBrush(SystemColors.Control))
				g.FillRectangle(b, TitleRect);
			using (Font bold = new Font(Font, FontStyle.Bold))
				ScheduleDraw.Text(g, shown.ToString("MMMM yyyy"), bold, Color.Black, TitleRect, StringAlignment.Center);
			DateTime cell0;
			Rectangle[] cells = Boxes(g, out cell0);
			for (int i = 0; i < cells.Length; i++)
			{
				DateTime d = cell0.AddDays(i);
				string caption = d.Day == 1 ? d.ToString("MMM d") : d.Day.ToString();
				ScheduleDraw.PaintDayBox(g, cells[i], d, caption, calendarInfo, calendarLook, Font, d.Month != shown.Month);
			}
			base.OnPaint(e);
		}
	}

	/// <summary>
	/// MonthDimensions months side by side, each a grid of day numbers drawn with the day looks
	/// of CalendarLook. Clicking a day makes it the active and only selected day of CalendarInfo;
	/// the arrows in the first and last month titles go a month back or on.
	/// </summary>
	public class UltraMonthViewMulti : LookedScheduleView
	{
		Size monthDimensions = new Size(1, 1);
		DateTime shownActive;
		DateTime firstMonth;

		public UltraMonthViewMulti()
		{
			SetStyle(ControlStyles.Selectable, false);
		}

		public DayOfWeekDisplayStyle DayOfWeekDisplayStyle { get; set; }
		public bool FlatMode { get; set; }
		public Size MinimumDaySize { get; set; }

		/// <summary>Months across and down.</summary>
		public Size MonthDimensions
		{
			get { return monthDimensions; }
			set
			{
				monthDimensions = new Size(Math.Max(1, value.Width), Math.Max(1, value.Height));
				Invalidate();
			}
		}

		int MonthCount { get { return monthDimensions.Width * monthDimensions.Height; } }

		/// <summary>The first month shown: it moves when the active day changes to a day not in view.</summary>
		DateTime FirstMonth()
		{
			DateTime active = calendarInfo != null ? calendarInfo.ActiveDay.Date : DateTime.Today;
			DateTime activeMonth = new DateTime(active.Year, active.Month, 1);
			if (firstMonth == DateTime.MinValue)
				firstMonth = activeMonth;
			if (active != shownActive)
			{
				shownActive = active;
				if (activeMonth < firstMonth)
					firstMonth = activeMonth;
				else if (activeMonth >= firstMonth.AddMonths(MonthCount))
					firstMonth = activeMonth.AddMonths(1 - MonthCount);
			}
			return firstMonth;
		}

		Rectangle Block(int index)
		{
			int columns = monthDimensions.Width;
			int rows = monthDimensions.Height;
			int col = index % columns;
			int row = index / columns;
			return Rectangle.FromLTRB(col * ClientSize.Width / columns, row * ClientSize.Height / rows,
				(col + 1) * ClientSize.Width / columns, (row + 1) * ClientSize.Height / rows);
		}

		int TitleHeight { get { return Font.Height + 2; } }

		Rectangle PreviousArrow { get { Rectangle b = Block(0); return new Rectangle(b.X, b.Y, 16, TitleHeight); } }

		Rectangle NextArrow
		{
			get
			{
				Rectangle b = Block(monthDimensions.Width - 1);
				return new Rectangle(b.Right - 16, b.Y, 16, TitleHeight);
			}
		}

		/// <summary>The cell of each day of a month block, by day number (index 0 unused).</summary>
		Rectangle[] DayCells(int index, out DateTime month)
		{
			month = FirstMonth().AddMonths(index);
			Rectangle b = Block(index);
			int top = b.Y + TitleHeight + Font.Height + 1;
			int cellWidth = Math.Max(1, (b.Width - 4) / 7);
			int cellHeight = Math.Max(1, (b.Bottom - top) / 6);
			int left = b.X + (b.Width - 7 * cellWidth) / 2;
			DayOfWeek first = calendarInfo != null ? calendarInfo.WeekStart : DayOfWeek.Sunday;
			int offset = ((int)month.DayOfWeek - (int)first + 7) % 7;
			int days = DateTime.DaysInMonth(month.Year, month.Month);
			Rectangle[] cells = new Rectangle[days + 1];
			for (int d = 1; d <= days; d++)
			{
				int i = offset + d - 1;
				cells[d] = new Rectangle(left + (i % 7) * cellWidth, top + (i / 7) * cellHeight, cellWidth, cellHeight);
			}
			return cells;
		}

		/// <summary>The day under a point, or null.</summary>
		public Day GetDayFromPoint(int x, int y)
		{
			for (int index = 0; index < MonthCount; index++)
			{
				if (!Block(index).Contains(x, y))
					continue;
				DateTime month;
				Rectangle[] cells = DayCells(index, out month);
				for (int d = 1; d < cells.Length; d++)
				{
					if (cells[d].Contains(x, y))
					{
						DateTime date = month.AddDays(d - 1);
						return calendarInfo != null ? calendarInfo.GetDay(date, true) : new Day(date);
					}
				}
			}
			return null;
		}

		string DayName(DayOfWeek day)
		{
			DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
			string name = format.DayNames[(int)day];
			switch (DayOfWeekDisplayStyle)
			{
				case DayOfWeekDisplayStyle.OneCharacter:
					return name.Substring(0, 1);
				case DayOfWeekDisplayStyle.ThreeLetters:
					return name.Length > 3 ? name.Substring(0, 3) : name;
				default:
					return format.AbbreviatedDayNames[(int)day];
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			DayOfWeek first = calendarInfo != null ? calendarInfo.WeekStart : DayOfWeek.Sunday;
			DateTime active = calendarInfo != null ? calendarInfo.ActiveDay.Date : DateTime.Today;
			List<DateTime> selected = calendarInfo != null ? calendarInfo.SelectedDateRanges.Dates : new List<DateTime>();
			Appearance activeLook = calendarLook != null ? calendarLook.ActiveDayAppearance : new Appearance();
			Appearance todayLook = calendarLook != null ? calendarLook.TodayAppearance : new Appearance();
			using (Font small = new Font(Font.FontFamily, Math.Max(6f, Font.SizeInPoints - 1)))
			{
				for (int index = 0; index < MonthCount; index++)
				{
					DateTime month;
					Rectangle[] cells = DayCells(index, out month);
					Rectangle b = Block(index);
					Rectangle title = new Rectangle(b.X, b.Y, b.Width, TitleHeight);
					using (SolidBrush brush = new SolidBrush(SystemColors.Control))
						g.FillRectangle(brush, title);
					ScheduleDraw.Text(g, month.ToString("MMMM yyyy"), Font, Color.Black, title, StringAlignment.Center);
					int cellWidth = cells[1].Width;
					int left = b.X + (b.Width - 7 * cellWidth) / 2;
					for (int c = 0; c < 7; c++)
					{
						Rectangle r = new Rectangle(left + c * cellWidth, title.Bottom, cellWidth, Font.Height + 1);
						ScheduleDraw.Text(g, DayName((DayOfWeek)(((int)first + c) % 7)), small, Color.DimGray, r, StringAlignment.Center);
					}
					for (int d = 1; d < cells.Length; d++)
						PaintDay(g, cells[d], month.AddDays(d - 1), active, selected, activeLook, todayLook);
				}
			}
			ScheduleDraw.Text(g, "\u25C0", Font, Color.Black, PreviousArrow, StringAlignment.Center);
			ScheduleDraw.Text(g, "\u25B6", Font, Color.Black, NextArrow, StringAlignment.Center);
			base.OnPaint(e);
		}

		void PaintDay(Graphics g, Rectangle r, DateTime date, DateTime active, List<DateTime> selected, Appearance activeLook, Appearance todayLook)
		{
			Color back = Color.Empty;
			Color fore = Color.Black;
			if (selected.Contains(date))
				back = Color.FromArgb(200, 215, 240);
			if (date == DateTime.Today)
				fore = ScheduleDraw.Or(todayLook.ForeColor, Color.Red);
			if (date == active)
			{
				back = ScheduleDraw.Or(activeLook.BackColor, Color.FromArgb(160, 190, 235));
				fore = ScheduleDraw.Or(activeLook.ForeColor, fore);
			}
			Appearance dayLook = calendarLook != null ? calendarLook.DayAppearance(date) : null;
			if (dayLook != null)
			{
				back = ScheduleDraw.Or(dayLook.BackColor, back);
				fore = ScheduleDraw.Or(dayLook.ForeColor, fore);
			}
			if (!back.IsEmpty)
			{
				using (SolidBrush b = new SolidBrush(back))
					g.FillRectangle(b, r);
			}
			using (Font f = dayLook != null ? ScheduleDraw.NewFont(dayLook.FontData, Font) : (Font)Font.Clone())
				ScheduleDraw.Text(g, date.Day.ToString(), f, fore, r, StringAlignment.Center);
			if (date == DateTime.Today)
			{
				using (Pen pen = new Pen(ScheduleDraw.Or(todayLook.ForeColor, Color.Red)))
					g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && PreviousArrow.Contains(e.Location))
			{
				firstMonth = FirstMonth().AddMonths(-1);
				Invalidate();
			}
			else if (e.Button == MouseButtons.Left && NextArrow.Contains(e.Location))
			{
				firstMonth = FirstMonth().AddMonths(1);
				Invalidate();
			}
			else if (calendarInfo != null && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
			{
				Day day = GetDayFromPoint(e.X, e.Y);
				if (day != null)
				{
					FirstMonth();
					calendarInfo.SelectDay(day.Date);
				}
			}
			base.OnMouseDown(e);
		}
	}
}
