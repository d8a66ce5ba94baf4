// Stand-in for Infragistics' print document and print preview dialog (namespace
// Infragistics.Win.Printing): a PrintDocument that draws a header and a footer on every page and
// hands the PrintPage handlers the body area between them as MarginBounds, and a dialog that
// shows the Windows Forms print preview of a document and prints it from there. Written from
// TaskTrackAnalyst's callers only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>Space kept around a part of the page, in hundredths of an inch.</summary>
	public class SectionPadding
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}

	/// <summary>A part of the page: header, footer, body or the page itself.</summary>
	public class PageSection
	{
		public PageSection() { Padding = new SectionPadding(); }

		/// <summary>Texts at the left, centre and right; [Page #], [Date Printed] and [Time Printed] are filled in.</summary>
		public string TextLeft { get; set; } = "";
		public string TextCenter { get; set; } = "";
		public string TextRight { get; set; } = "";
		public SectionPadding Padding { get; private set; }
		public object Tag { get; set; }

		internal bool HasText
		{
			get { return !string.IsNullOrEmpty(TextLeft) || !string.IsNullOrEmpty(TextCenter) || !string.IsNullOrEmpty(TextRight); }
		}
	}

	public class UltraPrintDocument : PrintDocument
	{
		int pageNumber;
		DateTime printed;

		public UltraPrintDocument()
		{
			Header = new PageSection();
			Footer = new PageSection();
			PageBody = new PageSection();
			Page = new PageSection();
			Appearance = new Appearance();
		}

		public UltraPrintDocument(IContainer container) : this()
		{
			container.Add(this);
		}

		public PageSection Header { get; private set; }
		public PageSection Footer { get; private set; }
		public PageSection PageBody { get; private set; }
		public PageSection Page { get; private set; }
		public Appearance Appearance { get; set; }

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			pageNumber = 0;
			printed = DateTime.Now;
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			PrinterPage.Print(this, e, PrintOnePage);
		}

		/// <summary>Draws the header and footer, then raises PrintPage with the body rectangle as MarginBounds.</summary>
		void PrintOnePage(PrintPageEventArgs e)
		{
			pageNumber++;
			Graphics g = e.Graphics;
			Rectangle area = e.MarginBounds;
			using (Font headerFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold))
			using (Font footerFont = new Font(FontFamily.GenericSansSerif, 8))
			{
				int headerHeight = DrawSection(g, Header, headerFont, area, true);
				int footerHeight = DrawSection(g, Footer, footerFont, area, false);
				area = new Rectangle(area.Left + PageBody.Padding.Left,
					area.Top + headerHeight + PageBody.Padding.Top,
					area.Width - PageBody.Padding.Left - PageBody.Padding.Right,
					area.Height - headerHeight - footerHeight - PageBody.Padding.Top - PageBody.Padding.Bottom);
			}
			PrintPageEventArgs body = new PrintPageEventArgs(g, area, e.PageBounds, e.PageSettings);
			base.OnPrintPage(body);
			e.HasMorePages = body.HasMorePages;
			e.Cancel = body.Cancel;
		}

		/// <summary>Draws a header (at the top of the area) or a footer (at its bottom) and returns the height it takes.</summary>
		int DrawSection(Graphics g, PageSection section, Font font, Rectangle area, bool top)
		{
			if (!section.HasText)
				return 0;
			int textHeight = (int)Math.Ceiling(font.GetHeight(g));
			int height = textHeight + section.Padding.Top + section.Padding.Bottom;
			int y = top ? area.Top + section.Padding.Top : area.Bottom - section.Padding.Bottom - textHeight;
			RectangleF line = new RectangleF(area.Left + section.Padding.Left, y,
				area.Width - section.Padding.Left - section.Padding.Right, textHeight);
			DrawText(g, Fill(section.TextLeft), font, line, StringAlignment.Near);
			DrawText(g, Fill(section.TextCenter), font, line, StringAlignment.Center);
			DrawText(g, Fill(section.TextRight), font, line, StringAlignment.Far);
			return height;
		}

		static void DrawText(Graphics g, string text, Font font, RectangleF line, StringAlignment alignment)
		{
			if (string.IsNullOrEmpty(text))
				return;
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = alignment;
				format.FormatFlags = StringFormatFlags.NoWrap;
				g.DrawString(text, font, Brushes.Black, line, format);
			}
		}

		string Fill(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			return text.Replace("[Page #]", pageNumber.ToString())
				.Replace("[Date Printed]", printed.ToShortDateString())
				.Replace("[Time Printed]", printed.ToShortTimeString());
		}
	}

	/// <summary>
	/// Under Mono a printer's Graphics places text about 1.44 times its coordinates and clips text in
	/// a layout rectangle away, while lines land right and the preview draws right. So a page that
	/// goes to a printer is drawn on a white bitmap of the page, one pixel a unit (1/100 inch) as on
	/// the preview's page, and the bitmap is drawn onto the printer's page. On a finer bitmap
	/// libgdiplus measures text otherwise, and a note would break across pages unlike its preview.
	/// </summary>
	internal static class PrinterPage
	{
		internal static void Print(PrintDocument document, PrintPageEventArgs e, Action<PrintPageEventArgs> draw)
		{
			if (document.PrintController.IsPreview)
			{
				draw(e);
				return;
			}
			Rectangle page = e.PageBounds;
			using (Bitmap bitmap = new Bitmap(page.Width, page.Height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.White);
					PrintPageEventArgs onBitmap = new PrintPageEventArgs(g, e.MarginBounds, page, e.PageSettings);
					draw(onBitmap);
					e.HasMorePages = onBitmap.HasMorePages;
					e.Cancel = onBitmap.Cancel;
				}
				e.Graphics.DrawImage(bitmap, page);
			}
		}
	}

	/// <summary>Shows the print preview of its document.</summary>
	public class UltraPrintPreviewDialog : Component
	{
		public UltraPrintPreviewDialog() { }

		public UltraPrintPreviewDialog(IContainer container)
		{
			container.Add(this);
		}

		public PrintDocument Document { get; set; }
		public string Name { get; set; }

		public DialogResult ShowDialog()
		{
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				// A preview leaves its own print controller on the document; the next preview and
				// printing need the document's standard one back.
				Document.PrintController = new StandardPrintController();
				dialog.Document = Document;
				dialog.Width = 800;
				dialog.Height = 700;
				// Under Mono the preview's Print button (Tag 0 of its ToolBar) prints nothing, so
				// the document is printed here.
				foreach (Control c in dialog.Controls)
				{
					ToolBar bar = c as ToolBar;
					if (bar != null)
						bar.ButtonClick += delegate(object sender, ToolBarButtonClickEventArgs e)
						{
							if (e.Button.Tag is int && (int)e.Button.Tag == 0)
							{
								Document.PrintController = new StandardPrintController();
								Document.Print();
							}
						};
				}
				DialogResult result = dialog.ShowDialog();
				Document.PrintController = new StandardPrintController();
				return result;
			}
		}
	}
}
