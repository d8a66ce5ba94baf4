// Stand-in for Infragistics' toolbars manager (namespace Infragistics.Win.UltraWinToolbars): root
// tools keyed case-insensitively, toolbars and popup menus holding instances of those tools,
// shown as Windows Forms tool strips in the manager's dock areas and as context menus, with
// ToolClick raised by clicks and by the tools' shortcut keys. Written from TaskTrackAnalyst's
// callers only; styles and customisation settings just keep their values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Left, Right, Bottom }
	public enum GrabHandleStyle { Default, None }
	public enum PopupStyle { Default, Menu }
	public enum RuntimeCustomizationOptions { Default, None }
	public enum StateButtonMenuDisplayStyle { Default, DisplayToolImage }
	public enum ToolDisplayStyle { Default, TextOnlyAlways }
	public enum ToolbarStyle { Default, Office2003 }

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool) { Tool = tool; }

		public ToolBase Tool { get; private set; }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class AppearancesHolder
	{
		public Appearance Appearance { get; set; } = new Appearance();
	}

	/// <summary>Settings shared by every instance of a tool; changes show at once on toolbars and menus.</summary>
	public class SharedProps
	{
		readonly ToolBase tool;
		string caption = "";
		bool enabled = true;
		string toolTipText = "";

		internal SharedProps(ToolBase tool)
		{
			this.tool = tool;
			AppearancesSmall = new AppearancesHolder();
			AppearancesLarge = new AppearancesHolder();
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value ?? ""; Changed(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Changed(); }
		}

		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value ?? ""; Changed(); }
		}

		public Shortcut Shortcut { get; set; }
		public ToolDisplayStyle DisplayStyle { get; set; }
		public AppearancesHolder AppearancesSmall { get; private set; }
		public AppearancesHolder AppearancesLarge { get; private set; }

		void Changed()
		{
			if (tool.Manager != null)
				tool.Manager.ToolChanged(tool);
		}
	}

	/// <summary>Settings of one placement of a tool.</summary>
	public class InstanceProps
	{
		/// <summary>A separator comes before the tool.</summary>
		public bool IsFirstInGroup { get; set; }
	}

	public abstract class ToolBase
	{
		internal UltraToolbarsManager Manager;

		protected ToolBase(string key)
		{
			Key = key;
			SharedProps = new SharedProps(this);
			InstanceProps = new InstanceProps();
		}

		public string Key { get; private set; }
		public SharedProps SharedProps { get; private set; }
		public InstanceProps InstanceProps { get; private set; }
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class StateButtonTool : ToolBase
	{
		/// <summary>
		/// The option set key is ignored and the tool has no checked state, so it acts as a plain
		/// button that only raises ToolClick. In Infragistics, a state button tool toggles a
		/// Checked state, and tools that share an option set act as one group.
		/// </summary>
		public StateButtonTool(string key, string optionSetKey) : base(key) { }

		public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
	}

	public class PopupMenuSettings
	{
		public PopupStyle PopupStyle { get; set; }
	}

	/// <summary>A tool that opens a menu of its own tools.</summary>
	public class PopupMenuTool : ToolBase
	{
		public PopupMenuTool(string key) : base(key)
		{
			Tools = new ToolsCollection(null);
			Settings = new PopupMenuSettings();
		}

		public ToolsCollection Tools { get; private set; }
		public PopupMenuSettings Settings { get; private set; }
	}

	public class PopupControlContainerTool : ToolBase
	{
		/// <summary>
		/// Shown as a plain button or menu item that only raises ToolClick. In Infragistics, this
		/// tool opens a popup that holds a control.
		/// </summary>
		public PopupControlContainerTool(string key) : base(key) { }
	}

	public class PopupColorPickerTool : ToolBase
	{
		/// <summary>
		/// Shown as a plain button or menu item that only raises ToolClick. In Infragistics, this
		/// tool opens a colour picker.
		/// </summary>
		public PopupColorPickerTool(string key) : base(key) { }
	}

	/// <summary>Tools found by key, case-insensitively. The manager's collection holds the root tools.</summary>
	public class ToolsCollection
	{
		readonly UltraToolbarsManager manager;
		internal readonly List<ToolBase> List = new List<ToolBase>();

		internal ToolsCollection(UltraToolbarsManager manager) { this.manager = manager; }

		public ToolBase this[string key]
		{
			get
			{
				foreach (ToolBase tool in List)
				{
					if (string.Equals(tool.Key, key, StringComparison.OrdinalIgnoreCase))
						return tool;
				}
				return null;
			}
		}

		public void AddRange(ToolBase[] tools)
		{
			List.AddRange(tools);
			if (manager == null)
				return;
			foreach (ToolBase tool in tools)
				tool.Manager = manager;
			manager.Rebuild();
		}
	}

	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowDockBottom { get; set; }
		public DefaultableBoolean AllowDockLeft { get; set; }
		public DefaultableBoolean AllowDockRight { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
		public DefaultableBoolean FillEntireRow { get; set; }
		public UIElementBorderStyle BorderStyleDocked { get; set; }
		public GrabHandleStyle GrabHandleStyle { get; set; }
	}

	public class UltraToolbar
	{
		internal UltraToolbarsManager Manager;
		bool visible = true;

		public UltraToolbar(string key)
		{
			Key = key;
			Tools = new ToolsCollection(null);
			Settings = new ToolbarSettings();
		}

		public string Key { get; private set; }
		public string Text { get; set; }
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public Size FloatingSize { get; set; }
		public bool ShowInToolbarList { get; set; }
		public ToolsCollection Tools { get; private set; }
		public ToolbarSettings Settings { get; private set; }

		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Manager != null) Manager.Rebuild(); }
		}
	}

	public class ToolbarsCollection
	{
		readonly UltraToolbarsManager manager;
		internal readonly List<UltraToolbar> List = new List<UltraToolbar>();

		internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

		public void AddRange(UltraToolbar[] toolbars)
		{
			foreach (UltraToolbar toolbar in toolbars)
			{
				toolbar.Manager = manager;
				List.Add(toolbar);
			}
			manager.Rebuild();
		}
	}

	/// <summary>An edge of the form that holds the manager's toolbars docked there.</summary>
	public class UltraToolbarsDockArea : Control
	{
		DockedPosition position;
		UltraToolbarsManager manager;

		public DockedPosition DockedPosition
		{
			get { return position; }
			set
			{
				position = value;
				Dock = value == DockedPosition.Left ? DockStyle.Left
					: value == DockedPosition.Right ? DockStyle.Right
					: value == DockedPosition.Bottom ? DockStyle.Bottom
					: DockStyle.Top;
				if (manager != null)
					manager.Rebuild();
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return manager; }
			set
			{
				manager = value;
				if (manager != null)
					manager.AddDockArea(this);
			}
		}
	}

	public class UltraToolbarsManager : Component, ISupportInitialize, IMessageFilter
	{
		const int WM_KEYDOWN = 0x100;
		const int WM_SYSKEYDOWN = 0x104;

		readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
		readonly List<ToolStrip> strips = new List<ToolStrip>();
		readonly Dictionary<Control, string> contextMenuKeys = new Dictionary<Control, string>();
		Control container;
		ImageList imageListSmall;
		ImageList imageListLarge;
		bool filtering;

		public UltraToolbarsManager()
		{
			Tools = new ToolsCollection(this);
			Toolbars = new ToolbarsCollection(this);
		}

		public UltraToolbarsManager(IContainer container) : this()
		{
			container.Add(this);
		}

		public event ToolClickEventHandler ToolClick;

		/// <summary>The root tools; every tool on a toolbar or menu is an instance of the root tool with its key.</summary>
		public ToolsCollection Tools { get; private set; }
		public ToolbarsCollection Toolbars { get; private set; }

		public bool AlwaysShowFullMenus { get; set; }
		public int DesignerFlags { get; set; }
		public bool LockToolbars { get; set; }
		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public bool ShowQuickCustomizeButton { get; set; }
		public ToolbarStyle Style { get; set; }

		public ImageList ImageListSmall
		{
			get { return imageListSmall; }
			set { imageListSmall = value; Rebuild(); }
		}

		public ImageList ImageListLarge
		{
			get { return imageListLarge; }
			set { imageListLarge = value; Rebuild(); }
		}

		/// <summary>The form whose keys reach the tools' shortcuts.</summary>
		public Control DockWithinContainer
		{
			get { return container; }
			set
			{
				container = value;
				if (!filtering && !DesignMode)
				{
					Application.AddMessageFilter(this);
					filtering = true;
				}
			}
		}

		public void BeginInit() { }

		public void EndInit() { }

		/// <summary>A right click on the control shows the tools of the popup menu tool with this key.</summary>
		public void SetContextMenuUltra(Control control, string popupMenuKey)
		{
			if (!contextMenuKeys.ContainsKey(control))
			{
				ContextMenuStrip menu = new ContextMenuStrip();
				menu.Tag = control;
				menu.Opening += ContextMenuOpening;
				// Mono's text boxes come with a built-in menu that would otherwise win.
				control.ContextMenu = null;
				control.ContextMenuStrip = menu;
			}
			contextMenuKeys[control] = popupMenuKey;
		}

		void ContextMenuOpening(object sender, CancelEventArgs e)
		{
			ContextMenuStrip menu = (ContextMenuStrip)sender;
			Control control = (Control)menu.Tag;
			foreach (ToolStripItem old in Snapshot(menu.Items))
				old.Dispose();
			menu.Items.Clear();
			PopupMenuTool popup = Tools[contextMenuKeys[control]] as PopupMenuTool;
			if (popup == null)
			{
				e.Cancel = true;
				return;
			}
			menu.ImageList = imageListSmall;
			AddItems(menu.Items, popup.Tools, true);
			e.Cancel = menu.Items.Count == 0;
		}

		internal void AddDockArea(UltraToolbarsDockArea area)
		{
			if (!dockAreas.Contains(area))
				dockAreas.Add(area);
			Rebuild();
		}

		/// <summary>Builds a tool strip for each visible toolbar in the top dock area, the first row at the top.</summary>
		internal void Rebuild()
		{
			foreach (ToolStrip strip in strips)
			{
				if (strip.Parent != null)
					strip.Parent.Controls.Remove(strip);
				strip.Dispose();
			}
			strips.Clear();
			// Only the top dock area gets tool strips, and every other area is shrunk to nothing,
			// so toolbars never show at the left, right or bottom and never float. In
			// Infragistics, toolbars can dock at any edge of the form and can float.
			UltraToolbarsDockArea top = dockAreas.Find(a => a.DockedPosition == DockedPosition.Top);
			foreach (UltraToolbarsDockArea area in dockAreas)
			{
				if (area.Dock == DockStyle.Top || area.Dock == DockStyle.Bottom)
					area.Height = 0;
				else
					area.Width = 0;
			}
			if (top == null)
				return;

			List<UltraToolbar> shown = Toolbars.List.FindAll(t => t.Visible);
			// Stable sort by row then column keeps the declared order within a row.
			List<UltraToolbar> ordered = new List<UltraToolbar>();
			foreach (UltraToolbar toolbar in shown)
			{
				int i = 0;
				while (i < ordered.Count && (ordered[i].DockedRow < toolbar.DockedRow
					|| (ordered[i].DockedRow == toolbar.DockedRow && ordered[i].DockedColumn <= toolbar.DockedColumn)))
					i++;
				ordered.Insert(i, toolbar);
			}
			int height = 0;
			top.SuspendLayout();
			// Controls docked to the top are stacked from the last added, so the last row goes in first.
			for (int i = ordered.Count - 1; i >= 0; i--)
			{
				ToolStrip strip = new ToolStrip();
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.Dock = DockStyle.Top;
				strip.ImageList = imageListSmall;
				strip.Text = ordered[i].Text;
				AddItems(strip.Items, ordered[i].Tools, false);
				strips.Add(strip);
				top.Controls.Add(strip);
				height += strip.Height;
			}
			top.Height = height;
			top.ResumeLayout();
		}

		void AddItems(ToolStripItemCollection items, ToolsCollection tools, bool inMenu)
		{
			foreach (ToolBase instance in tools.List)
			{
				ToolBase root = Tools[instance.Key] ?? instance;
				if (instance.InstanceProps.IsFirstInGroup && items.Count > 0)
					items.Add(new ToolStripSeparator());
				ToolStripItem item;
				PopupMenuTool popup = root as PopupMenuTool;
				if (popup != null)
				{
					ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
					dropDown.DropDown.ImageList = imageListSmall;
					AddItems(dropDown.DropDownItems, popup.Tools, true);
					item = dropDown;
				}
				else
				{
					item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
					item.Click += ItemClick;
				}
				item.Tag = root;
				Apply(item, root, inMenu);
				items.Add(item);
			}
		}

		void Apply(ToolStripItem item, ToolBase root, bool inMenu)
		{
			SharedProps props = root.SharedProps;
			item.Text = props.Caption;
			item.Enabled = props.Enabled;
			Image image = props.AppearancesSmall.Appearance.GetImage(imageListSmall)
				?? props.AppearancesLarge.Appearance.GetImage(imageListLarge);
			item.AutoToolTip = false;
			item.ToolTipText = props.ToolTipText.Length > 0 ? props.ToolTipText : !inMenu && image != null ? props.Caption : "";
			item.Image = image;
			if (inMenu)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null && props.Shortcut != Shortcut.None)
					menuItem.ShortcutKeyDisplayString = new KeysConverter().ConvertToString((Keys)props.Shortcut);
			}
			else
			{
				// The caption shows beside the image, so that a tool can be told even when its
				// picture is a blank placeholder.
				item.DisplayStyle = image == null || props.DisplayStyle == ToolDisplayStyle.TextOnlyAlways
					? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
			}
		}

		/// <summary>Shows a root tool's new caption, state or tip on all its toolbar and menu items.</summary>
		internal void ToolChanged(ToolBase root)
		{
			foreach (ToolStrip strip in strips)
				Refresh(strip.Items, root, false);
		}

		void Refresh(ToolStripItemCollection items, ToolBase root, bool inMenu)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.Tag == root)
					Apply(item, root, inMenu);
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				if (dropDown != null)
					Refresh(dropDown.DropDownItems, root, true);
			}
		}

		static List<ToolStripItem> Snapshot(ToolStripItemCollection items)
		{
			List<ToolStripItem> list = new List<ToolStripItem>();
			foreach (ToolStripItem item in items)
				list.Add(item);
			return list;
		}

		void ItemClick(object sender, EventArgs e)
		{
			OnToolClick((ToolBase)((ToolStripItem)sender).Tag);
		}

		void OnToolClick(ToolBase tool)
		{
			if (ToolClick != null)
				ToolClick(this, new ToolClickEventArgs(tool));
		}

		/// <summary>A key press in the container's form that matches an enabled root tool's shortcut clicks that tool.</summary>
		public bool PreFilterMessage(ref Message m)
		{
			if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || container == null)
				return false;
			Keys keys = ((Keys)(int)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
			Control target = Control.FromChildHandle(m.HWnd);
			Form form = container as Form ?? container.FindForm();
			if (target == null || target.FindForm() != form)
				return false;
			foreach (ToolBase tool in Tools.List)
			{
				if (tool.SharedProps.Shortcut != Shortcut.None && (Keys)tool.SharedProps.Shortcut == keys && tool.SharedProps.Enabled)
				{
					OnToolClick(tool);
					return true;
				}
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && filtering)
			{
				Application.RemoveMessageFilter(this);
				filtering = false;
			}
			base.Dispose(disposing);
		}
	}
}
