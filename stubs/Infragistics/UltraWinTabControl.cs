// Stand-in for Infragistics' tab control (namespaces Infragistics.Win.UltraWinTabControl and
// Infragistics.Win.UltraWinTabs): a control that draws its own tab strip (on top or on the left)
// and shows the selected tab's page together with the controls of the shared-controls page.
// Written from TaskTrackAnalyst's callers only; styles and view styles just keep their values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
	public enum TabLayoutStyle
	{
		SingleRowFixed,
		SingleRowFixedWithScrolling,
		SingleRowJustified,
		MultiRowAutoSize,
		MultiRowFixed,
		MultiRowNoScrollOrCompress,
		MultiRowTabsPerRow,
	}

	public enum TabOrientation { TopLeft, LeftTop }
}

namespace Infragistics.Win.UltraWinTabControl
{
	using Infragistics.Win.UltraWinTabs;

	public enum UltraTabControlStyle { Default, Flat, FormStyle, Office2000, Office2003, ExcelSelected, RoundedSoft, VisualStudio2005 }

	public enum ViewStyle { Default, Standard, MicrosoftOffice2000, Office2003, VisualStudio }

	public class SelectedTabChangingEventArgs : CancelEventArgs
	{
		public SelectedTabChangingEventArgs(UltraTab tab) { Tab = tab; }

		/// <summary>The tab about to be selected.</summary>
		public UltraTab Tab { get; private set; }
	}

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }

		/// <summary>The tab now selected.</summary>
		public UltraTab Tab { get; private set; }
	}

	public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);
	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	/// <summary>The page shown under a tab.</summary>
	public class UltraTabPageControl : Panel
	{
	}

	/// <summary>The page whose controls are shown on every tab.</summary>
	public class UltraTabSharedControlsPage : Panel
	{
	}

	public class UltraTab
	{
		internal UltraTabControl Owner;
		internal Rectangle Bounds;
		Appearance appearance = new Appearance();
		string text = "";
		bool visible = true;

		public UltraTab() { }

		public UltraTab(bool unused) { }

		public string Key { get; set; } = "";

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; if (Owner != null) Owner.TabsChanged(); }
		}

		public UltraTabPageControl TabPage { get; set; }

		/// <summary>The tab's look; reading it means the caller may change it, so the strip is repainted.</summary>
		public Appearance Appearance
		{
			get { if (Owner != null) Owner.Invalidate(); return appearance; }
			set { appearance = value ?? new Appearance(); if (Owner != null) Owner.Invalidate(); }
		}

		internal Appearance AppearanceForDrawing { get { return appearance; } }

		/// <summary>Extra look of the tab while it is selected.</summary>
		public Appearance ActiveAppearance { get; set; } = new Appearance();

		/// <summary>Width of the tab along the strip; 0 sizes it to its text.</summary>
		public int FixedWidth { get; set; }

		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Owner != null) Owner.TabsChanged(); }
		}

		public bool Selected
		{
			get { return Owner != null && Owner.SelectedTab == this; }
			set
			{
				if (value && Owner != null)
					Owner.SelectedTab = this;
			}
		}
	}

	/// <summary>The tabs of a tab control, found by position or by key (case-insensitive).</summary>
	public class UltraTabsCollection
	{
		readonly UltraTabControl owner;
		readonly List<UltraTab> list = new List<UltraTab>();

		internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

		internal List<UltraTab> List { get { return list; } }

		public int Count { get { return list.Count; } }

		public UltraTab this[int index] { get { return list[index]; } }

		public UltraTab this[string key]
		{
			get
			{
				foreach (UltraTab tab in list)
				{
					if (string.Equals(tab.Key, key, StringComparison.OrdinalIgnoreCase))
						return tab;
				}
				return null;
			}
		}

		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs)
			{
				tab.Owner = owner;
				list.Add(tab);
			}
			owner.TabsAdded();
		}

		/// <summary>Adds a tab with a new empty page of its own.</summary>
		public UltraTab Add(string key, string text)
		{
			UltraTab tab = new UltraTab();
			tab.Key = key;
			tab.Text = text;
			tab.TabPage = new UltraTabPageControl();
			owner.Controls.Add(tab.TabPage);
			AddRange(new UltraTab[] { tab });
			return tab;
		}

		public void Remove(UltraTab tab)
		{
			if (!list.Remove(tab))
				return;
			owner.TabRemoved(tab);
			tab.Owner = null;
		}

		public void Clear()
		{
			foreach (UltraTab tab in list.ToArray())
				Remove(tab);
		}
	}

	/// <summary>The controls shown on every tab.</summary>
	public class SharedControlsCollection
	{
		internal readonly List<Control> List = new List<Control>();

		public void AddRange(Control[] controls)
		{
			List.AddRange(controls);
		}
	}

	public class UltraTabControl : UltraControlBase, ISupportInitialize
	{
		UltraTab selected;
		UltraTabSharedControlsPage sharedPage;
		Rectangle pageArea;
		bool laying;

		public UltraTabControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			Tabs = new UltraTabsCollection(this);
			SharedControls = new SharedControlsCollection();
		}

		public event SelectedTabChangingEventHandler SelectedTabChanging;
		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabsCollection Tabs { get; private set; }
		public SharedControlsCollection SharedControls { get; private set; }

		public UltraTabSharedControlsPage SharedControlsPage
		{
			get { return sharedPage; }
			set { sharedPage = value; PerformLayout(); }
		}

		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance SelectedTabAppearance { get; set; } = new Appearance();
		public Appearance TabHeaderAreaAppearance { get; set; } = new Appearance();
		public ImageList ImageList { get; set; }
		public int MinTabWidth { get; set; }
		public int TabsPerRow { get; set; }
		/// <summary>
		/// This stub only stores AllowTabMoving, and no code here lets tabs be dragged. In
		/// Infragistics, setting it lets the user drag tabs to reorder them.
		/// </summary>
		public bool AllowTabMoving { get; set; }
		public UltraTabControlStyle Style { get; set; }
		public ViewStyle ViewStyle { get; set; }

		TabLayoutStyle layoutStyle;
		public TabLayoutStyle TabLayoutStyle
		{
			get { return layoutStyle; }
			set { layoutStyle = value; TabsChanged(); }
		}

		TabOrientation orientation;
		public TabOrientation TabOrientation
		{
			get { return orientation; }
			set { orientation = value; TabsChanged(); }
		}

		/// <summary>The selected tab. Setting it raises SelectedTabChanging (which may cancel) and then SelectedTabChanged.</summary>
		public UltraTab SelectedTab
		{
			get { return selected; }
			set
			{
				if (value == selected)
					return;
				SelectedTabChangingEventArgs changing = new SelectedTabChangingEventArgs(value);
				if (SelectedTabChanging != null)
					SelectedTabChanging(this, changing);
				if (changing.Cancel)
					return;
				selected = value;
				PerformLayout();
				Invalidate();
				if (SelectedTabChanged != null)
					SelectedTabChanged(this, new SelectedTabChangedEventArgs(value));
			}
		}

		/// <summary>The visible tab whose header contains the point (client coordinates), or null.</summary>
		public UltraTab TabFromPoint(Point point)
		{
			foreach (UltraTab tab in Tabs.List)
			{
				if (tab.Visible && tab.Bounds.Contains(point))
					return tab;
			}
			return null;
		}

		public void BeginInit() { }

		public void EndInit() { }

		internal void TabsAdded()
		{
			// A control with tabs always has one selected; the first one is taken quietly.
			if (selected == null)
				selected = FirstVisible();
			TabsChanged();
		}

		internal void TabsChanged()
		{
			PerformLayout();
			Invalidate();
		}

		internal void TabRemoved(UltraTab tab)
		{
			if (tab.TabPage != null && tab.TabPage.Parent == this)
			{
				// The shared controls go back to their page before the tab's page leaves.
				if (sharedPage != null)
				{
					foreach (Control c in SharedList())
					{
						if (c.Parent == tab.TabPage)
							sharedPage.Controls.Add(c);
					}
				}
				Controls.Remove(tab.TabPage);
			}
			if (selected == tab)
				SelectedTab = FirstVisible();
			TabsChanged();
		}

		UltraTab FirstVisible()
		{
			foreach (UltraTab tab in Tabs.List)
			{
				if (tab.Visible)
					return tab;
			}
			return null;
		}

		List<Control> SharedList()
		{
			List<Control> all = new List<Control>(SharedControls.List);
			if (sharedPage != null)
			{
				foreach (Control c in sharedPage.Controls)
				{
					if (!all.Contains(c))
						all.Add(c);
				}
			}
			return all;
		}

		Font HeaderFont
		{
			get { return TabHeaderAreaAppearance.FontData.Apply(Font); }
		}

		bool Vertical
		{
			get { return orientation == TabOrientation.LeftTop; }
		}

		/// <summary>Works out each tab's rectangle and the page area.</summary>
		void LayoutTabs()
		{
			Font font = HeaderFont;
			int thickness = font.Height + 8;
			if (ImageList != null)
				thickness = Math.Max(thickness, ImageList.ImageSize.Height + 8);
			List<UltraTab> shown = new List<UltraTab>();
			foreach (UltraTab tab in Tabs.List)
			{
				if (tab.Visible)
					shown.Add(tab);
				else
					tab.Bounds = Rectangle.Empty;
			}

			if (Vertical)
			{
				int y = 0;
				foreach (UltraTab tab in shown)
				{
					int length = TabLength(tab, font);
					tab.Bounds = new Rectangle(0, y, thickness, length);
					y += length;
				}
				int stripWidth = shown.Count > 0 ? thickness : 0;
				pageArea = new Rectangle(stripWidth + 1, 1, Math.Max(0, Width - stripWidth - 2), Math.Max(0, Height - 2));
				return;
			}

			// Tabs across the top, in one row or wrapped over several.
			bool multiRow = layoutStyle.ToString().StartsWith("MultiRow");
			int perRow = layoutStyle == TabLayoutStyle.MultiRowTabsPerRow && TabsPerRow > 0 ? TabsPerRow : int.MaxValue;
			bool justify = layoutStyle == TabLayoutStyle.SingleRowJustified || layoutStyle == TabLayoutStyle.MultiRowTabsPerRow;
			List<List<UltraTab>> rows = new List<List<UltraTab>>();
			List<int> widths = new List<int>();
			List<UltraTab> row = null;
			int x = 0;
			foreach (UltraTab tab in shown)
			{
				int w = TabLength(tab, font);
				if (row == null || row.Count >= perRow || (multiRow && row.Count > 0 && x + w > Width))
				{
					row = new List<UltraTab>();
					rows.Add(row);
					x = 0;
				}
				row.Add(tab);
				widths.Add(w);
				x += w;
			}
			int index = 0;
			for (int r = 0; r < rows.Count; r++)
			{
				int total = 0;
				for (int i = 0; i < rows[r].Count; i++)
					total += widths[index + i];
				// A row that is too long is squeezed; a justified row is stretched to the full width.
				float scale = (total > Width || justify) && total > 0 ? (float)Width / total : 1f;
				float fx = 0;
				for (int i = 0; i < rows[r].Count; i++)
				{
					float w = widths[index + i] * scale;
					rows[r][i].Bounds = new Rectangle((int)fx, r * thickness, (int)(fx + w) - (int)fx, thickness);
					fx += w;
				}
				index += rows[r].Count;
			}
			int stripHeight = rows.Count * thickness;
			pageArea = new Rectangle(1, stripHeight + 1, Math.Max(0, Width - 2), Math.Max(0, Height - stripHeight - 2));
		}

		int TabLength(UltraTab tab, Font font)
		{
			if (tab.FixedWidth > 0)
				return tab.FixedWidth;
			int length = TextRenderer.MeasureText(tab.Text, tab.AppearanceForDrawing.FontData.Apply(font)).Width + 16;
			if (tab.AppearanceForDrawing.GetImage(ImageList) != null)
				length += ImageList.ImageSize.Width + 4;
			return Math.Max(length, MinTabWidth);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			if (laying)
				return;
			laying = true;
			try
			{
				LayoutTabs();
				ShowPage();
			}
			finally
			{
				laying = false;
			}
			base.OnLayout(levent);
		}

		/// <summary>Shows the selected tab's page (holding the shared controls) in the page area and hides the other pages.</summary>
		void ShowPage()
		{
			Control page = selected != null && selected.TabPage != null ? (Control)selected.TabPage : sharedPage;
			if (page != null && page != sharedPage)
			{
				foreach (Control c in SharedList())
				{
					if (c.Parent != page)
					{
						page.Controls.Add(c);
						// In front, so that a control filling the page is docked after the page's own controls.
						page.Controls.SetChildIndex(c, 0);
					}
				}
			}
			foreach (Control c in Controls)
			{
				if (c == page)
				{
					c.Bounds = pageArea;
					c.Visible = true;
				}
				else if (c is UltraTabPageControl || c is UltraTabSharedControlsPage)
				{
					c.Visible = false;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Color back = Appearance.BackColor.IsEmpty ? SystemColors.Control : Appearance.BackColor;
			using (SolidBrush brush = new SolidBrush(back))
				g.FillRectangle(brush, ClientRectangle);
			Font font = HeaderFont;
			foreach (UltraTab tab in Tabs.List)
			{
				if (tab.Visible && tab != selected)
					DrawTab(g, tab, font, false);
			}
			if (selected != null && selected.Visible)
				DrawTab(g, selected, font, true);
			Rectangle frame = Rectangle.Inflate(pageArea, 1, 1);
			frame.Width -= 1;
			frame.Height -= 1;
			g.DrawRectangle(SystemPens.ControlDark, frame);
			base.OnPaint(e);
		}

		void DrawTab(Graphics g, UltraTab tab, Font baseFont, bool isSelected)
		{
			Appearance look = tab.AppearanceForDrawing;
			Rectangle r = tab.Bounds;
			Color back = look.BackColor.IsEmpty ? SystemColors.ControlLight : look.BackColor;
			Color fore = look.ForeColor.IsEmpty ? SystemColors.ControlText : look.ForeColor;
			Font font = look.FontData.Apply(baseFont);
			if (isSelected)
			{
				back = SelectedTabAppearance.BackColor.IsEmpty ? SystemColors.Window : SelectedTabAppearance.BackColor;
				if (!SelectedTabAppearance.ForeColor.IsEmpty)
					fore = SelectedTabAppearance.ForeColor;
				if (!tab.ActiveAppearance.ForeColor.IsEmpty)
					fore = tab.ActiveAppearance.ForeColor;
				font = tab.ActiveAppearance.FontData.Apply(SelectedTabAppearance.FontData.Apply(font));
			}
			using (SolidBrush brush = new SolidBrush(back))
				g.FillRectangle(brush, r);
			g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);

			Rectangle text = Rectangle.Inflate(r, -3, -3);
			Image image = look.GetImage(ImageList);
			if (image != null)
			{
				if (Vertical)
				{
					g.DrawImage(image, text.X + (text.Width - image.Width) / 2, text.Bottom - image.Height, image.Width, image.Height);
					text.Height -= image.Height + 2;
				}
				else
				{
					g.DrawImage(image, text.X, text.Y + (text.Height - image.Height) / 2, image.Width, image.Height);
					text.X += image.Width + 2;
					text.Width -= image.Width + 2;
				}
			}
			using (StringFormat format = new StringFormat())
			using (SolidBrush brush = new SolidBrush(fore))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				format.FormatFlags = StringFormatFlags.NoWrap;
				if (Vertical)
				{
					// Text on a left tab reads from bottom to top.
					System.Drawing.Drawing2D.GraphicsState state = g.Save();
					g.TranslateTransform(text.X, text.Bottom);
					g.RotateTransform(-90);
					g.DrawString(tab.Text, font, brush, new RectangleF(0, 0, text.Height, text.Width), format);
					g.Restore(state);
				}
				else
				{
					g.DrawString(tab.Text, font, brush, text, format);
				}
			}
			if (isSelected && Focused && DrawFilter == null)
				ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -2, -2));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				UltraTab tab = TabFromPoint(e.Location);
				if (tab != null)
				{
					Focus();
					SelectedTab = tab;
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			Invalidate();
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			Invalidate();
			base.OnLostFocus(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up)
				Step(-1);
			else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
				Step(1);
			base.OnKeyDown(e);
		}

		/// <summary>Ctrl+Tab and Ctrl+Shift+Tab move to the next or previous tab while the focus is inside.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.Tab))
			{
				Step(1);
				return true;
			}
			if (keyData == (Keys.Control | Keys.Shift | Keys.Tab))
			{
				Step(-1);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		void Step(int direction)
		{
			List<UltraTab> shown = Tabs.List.FindAll(t => t.Visible);
			if (shown.Count == 0)
				return;
			int i = shown.IndexOf(selected);
			i = (i + direction + shown.Count) % shown.Count;
			SelectedTab = shown[i];
		}
	}
}
