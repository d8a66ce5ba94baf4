// Stand-in for Infragistics' status bar (namespace Infragistics.Win.UltraWinStatusBar), built on the
// Windows Forms StatusBar with panels found by key (case-insensitively).
// Written from TaskTrackAnalyst's callers only; visual settings keep their values.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	public enum PanelSizingMode { Automatic, Adjustable }

	public class UltraStatusPanel : StatusBarPanel
	{
		PanelSizingMode sizingMode;

		public string Key { get; set; }

		/// <summary>Automatic panels fit their text; adjustable ones keep their width.</summary>
		public PanelSizingMode SizingMode
		{
			get { return sizingMode; }
			set
			{
				sizingMode = value;
				AutoSize = value == PanelSizingMode.Automatic ? StatusBarPanelAutoSize.Contents : StatusBarPanelAutoSize.None;
			}
		}
	}

	public class PanelsCollection
	{
		readonly UltraStatusBar bar;
		readonly List<UltraStatusPanel> panels = new List<UltraStatusPanel>();

		internal PanelsCollection(UltraStatusBar bar) { this.bar = bar; }

		/// <summary>The panel with this key (case-insensitive), or null.</summary>
		public UltraStatusPanel this[string key]
		{
			get
			{
				foreach (UltraStatusPanel p in panels)
				{
					if (string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase))
						return p;
				}
				return null;
			}
		}

		public void AddRange(UltraStatusPanel[] items)
		{
			panels.AddRange(items);
			bar.BasePanels.AddRange(items);
		}
	}

	public class UltraStatusBar : StatusBar
	{
		readonly PanelsCollection panels;

		public UltraStatusBar()
		{
			panels = new PanelsCollection(this);
			ShowPanels = true;
		}

		public new PanelsCollection Panels { get { return panels; } }
		internal StatusBarPanelCollection BasePanels { get { return base.Panels; } }

		public AlphaBlendMode AlphaBlendMode { get; set; }
		public UIElementBorderStyle BorderStylePanel { get; set; }

		public DefaultableBoolean SizeGripVisible
		{
			get { return SizingGrip ? DefaultableBoolean.True : DefaultableBoolean.False; }
			set { SizingGrip = value != DefaultableBoolean.False; }
		}

		readonly Dictionary<Control, string> statusTexts = new Dictionary<Control, string>();

		/// <summary>Text kept for a control (the program sets it only for the bar itself).</summary>
		public void SetStatusBarText(Control control, string text)
		{
			statusTexts[control] = text;
		}
	}
}
