using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TaskTrackAnalyst.Tests
{
	public class PrintTests
	{
		/// <summary>
		/// Clicks a print tool and answers the print preview it opens: its document is rendered
		/// with a PreviewPrintController, then the preview is closed. Gives the pages.
		/// </summary>
		static List<Bitmap> Preview(Program p, string tool)
		{
			List<Bitmap> pages = null;
			Program.Answer<PrintPreviewDialog>(d =>
			{
				PreviewPrintController controller = new PreviewPrintController();
				d.Document.PrintController = controller;
				d.Document.Print();
				pages = new List<Bitmap>();
				foreach (PreviewPageInfo page in controller.GetPreviewPageInfo())
					pages.Add(new Bitmap(page.Image));
				d.Close();
			});
			p.Tool(tool);
			Assert.True(pages != null, "no print preview");
			return pages;
		}

		/// <summary>The bands of printed lines on a page, top to bottom.</summary>
		static int Lines(Bitmap page)
		{
			int lines = 0;
			bool inLine = false;
			for (int y = 0; y < page.Height; y++)
			{
				bool ink = false;
				for (int x = 0; x < page.Width && !ink; x++)
					ink = page.GetPixel(x, y).GetBrightness() < 0.5f;
				if (ink && !inLine)
					lines++;
				inLine = ink;
			}
			return lines;
		}

		/// <summary>Whether anything is printed right of the right margin (an inch from the edge).</summary>
		static bool InkPastMargin(Bitmap page)
		{
			for (int x = page.Width - 95; x < page.Width; x++)
				for (int y = 0; y < page.Height; y++)
					if (page.GetPixel(x, y).GetBrightness() < 0.5f)
						return true;
			return false;
		}

		/// <summary>
		/// lines: a page of exactly that many printed lines (header and footer included); 0: notes
		/// over several pages, each printed; -1: one page. Every page has more than its header and footer.
		/// </summary>
		[Theory]
		[InlineData("Print Tasks", 5)]
		[InlineData("Print Diary", 0)]
		[InlineData("Print This Day", -1)]
		[InlineData("Print This Week", -1)]
		[InlineData("Print This Month", -1)]
		[InlineData("Print Contact List", 3)]
		[InlineData("Print This Contact's Details", 0)]
		[InlineData("Print Task Details", 0)]
		[InlineData("Print This Todo List", 12)]
		[InlineData("Print This Log", 10)]
		public void PrintToolShowsItsPagesInThePreview(string tool, int lines)
		{
			Program.Run(() =>
			{
				LogData l = new LogData("hD-print.tta");
				Program p = l.P;
				string text = "";
				for (int i = 0; i < 200; i++)
					text += "Notes are printed in full on as many pages as they take. ";
				l.Beta.notes = text;
				l.Ann.notes = text;
				p.Set("selectedDay", l.D);
				p.Call("ShowSelectedDaySchedule");
				switch (tool)
				{
					case "Print Tasks":
						p.Set("selectedTree", p.Get<UltraTree>("taskTree1"));
						break;
					case "Print Diary":
						Sched.SelectTab(p, "overviewWorkTabControl", "Diary");
						UltraTextEditor editor = p.Get<UltraTextEditor>("diaryTextEditor");
						editor.Text = text;
						p.Call("diaryTextEditor_Leave", editor, EventArgs.Empty);
						p.Call("DisplayDiary", editor, l.D);
						break;
					case "Print Contact List":
						Sched.SelectTab(p, "mainTabControl", "Contacts");
						p.Set("selectedTree", p.Get<UltraTree>("allContactsTree"));
						break;
					case "Print This Contact's Details":
						p.Set("selectedAllContactId", l.Ann.ID);
						break;
					case "Print Task Details":
						p.Set("selectedTaskId", l.Beta.ID);
						break;
					case "Print This Todo List":
						Sched.SelectTab(p, "overviewWorkTabControl", "Todo");
						p.Set("selectedTree", p.Get<UltraTree>("todoTree1"));
						break;
					case "Print This Log":
						Sched.SelectTab(p, "overviewWorkTabControl", "List by Date");
						Sched.SelectTab(p, "overviewWorkListByDateTabControl", "Week");
						p.Set("selectedTree", p.Get<UltraTree>("workTree2"));
						break;
				}
				List<Bitmap> pages = Preview(p, tool);
				foreach (Bitmap page in pages)
				{
					Assert.False(InkPastMargin(page), tool + " prints past the margin");
					Assert.True(Lines(page) > 2, tool + " prints an empty page");
				}
				if (lines > 0)
					Assert.Equal(new[] { 1, lines }, new[] { pages.Count, Lines(pages[0]) });
				else
					Assert.True(lines < 0 ? pages.Count == 1 : pages.Count > 1, tool + ": " + pages.Count + " pages");
				p.Close();
			});
		}
	}
}
