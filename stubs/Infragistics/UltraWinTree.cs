// Stand-in for Infragistics' tree control (namespace Infragistics.Win.UltraWinTree), built on the
// Windows Forms TreeView: keyed nodes (keys unique over the whole tree, found case-insensitively),
// multi-selection, per-node appearances, label edit, delete key, check boxes and drag start.
// Written from TaskTrackAnalyst's callers only; visual settings keep their values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// UltraTree wraps the TreeView's own node list in TreeNodesCollection, whose AddNode checks
	/// keys against the tree's case-insensitive key table, places the node (sorted when
	/// Override.Sort asks), then registers its subtree, while Remove and Clear unregister it first
	/// through Detach. The selection lives in the tree's SelectedNodesCollection, apart from the
	/// TreeView's single SelectedNode, which only marks the active node; the mouse and keyboard
	/// handlers build the new list and SelectNodes raises BeforeSelect and AfterSelect around the
	/// change. Code-driven changes raise the quiet and quietCheck counters, so the TreeView's own
	/// expand, select and check events pass without raising this tree's events. ApplyAppearances,
	/// handed to IdleRefresh.Attach, copies each node's NodeAppearance onto the TreeView node, and
	/// OnDrawNode paints the text and highlight.
	/// </summary>
	public enum SelectType { Default, Extended }
	public enum SortType { Default, Ascending, Descending }
	public enum NodeStyle { Default, Standard, CheckBox, OptionButton, Header }
	public enum NodePosition { BeforeNode, AfterNode }

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
	public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
	public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
	public delegate void BeforeNodeDeleteChangedEventHandler(object sender, BeforeNodesDeletedEventArgs e);
	public delegate void ChangedEventHandler(object sender, EventArgs e);

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
		public UltraTreeNode TreeNode { get; private set; }
	}

	public class CancelableNodeEventArgs : CancelEventArgs
	{
		public CancelableNodeEventArgs(UltraTreeNode node) { TreeNode = node; }
		public UltraTreeNode TreeNode { get; private set; }
	}

	/// <summary>The selection as it is after the change.</summary>
	public class SelectEventArgs : EventArgs
	{
		public SelectEventArgs(SelectedNodesCollection nodes) { NewSelections = nodes; }
		public SelectedNodesCollection NewSelections { get; private set; }
	}

	/// <summary>The selection that is about to be made.</summary>
	public class BeforeSelectEventArgs : EventArgs
	{
		public BeforeSelectEventArgs(SelectedNodesCollection nodes) { NewSelections = nodes; }
		public SelectedNodesCollection NewSelections { get; private set; }
	}

	/// <summary>The nodes the Delete key is about to remove; DisplayPromptMsg asks the user first.</summary>
	public class BeforeNodesDeletedEventArgs : CancelEventArgs
	{
		public BeforeNodesDeletedEventArgs(UltraTreeNode[] nodes)
		{
			Nodes = nodes;
			DisplayPromptMsg = true;
		}

		public UltraTreeNode[] Nodes { get; private set; }
		public bool DisplayPromptMsg { get; set; }
	}

	/// <summary>Settings of a tree, or of one node (there only NodeAppearance and NodeStyle count).</summary>
	public class Override
	{
		internal event EventHandler Changed;
		NodeStyle nodeStyle;
		Appearance nodeAppearance;

		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean LabelEdit { get; set; }
		/// <summary>
		/// Multiline is only stored: OnDrawNode always draws with SingleLine, whereas Infragistics
		/// can wrap a node's text over several lines when it is True.
		/// </summary>
		public DefaultableBoolean Multiline { get; set; }
		public SelectType SelectionType { get; set; }
		/// <summary>Nodes added later go in text order.</summary>
		public SortType Sort { get; set; }

		public NodeStyle NodeStyle
		{
			get { return nodeStyle; }
			set { nodeStyle = value; OnChanged(); }
		}

		public Appearance NodeAppearance
		{
			get
			{
				if (nodeAppearance == null)
					nodeAppearance = new Appearance();
				return nodeAppearance;
			}
		}

		internal bool HasNodeAppearance { get { return nodeAppearance != null; } }

		void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>Images shown left of a node's text (image list indexes); the first one shows.</summary>
	public class NodeImagesCollection
	{
		readonly UltraTreeNode owner;
		readonly List<object> items = new List<object>();

		internal NodeImagesCollection(UltraTreeNode owner) { this.owner = owner; }

		public int Count { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } }

		/// <summary>
		/// Only an int (an image list index) is shown by ShowImage; any other object is kept but
		/// never drawn, whereas Infragistics also draws Image objects placed in LeftImages.
		/// </summary>
		public void Add(object image)
		{
			items.Add(image);
			owner.ShowImage();
		}

		public void Clear()
		{
			items.Clear();
			owner.ShowImage();
		}
	}

	public class UltraTreeNode : System.Windows.Forms.TreeNode
	{
		TreeNodesCollection nodes;
		Override nodeOverride;
		NodeImagesCollection leftImages;
		CheckState checkedState;
		// What the tree last applied of the node's appearance.
		internal Color shownBack = Color.Empty, shownFore = Color.Empty;
		internal string shownFont = "";

		public UltraTreeNode() { }

		internal UltraTreeNode(string key, string text)
		{
			Name = key ?? "";
			Text = text;
		}

		internal UltraTree Tree { get { return TreeView as UltraTree; } }

		public string Key
		{
			get { return Name; }
			set
			{
				UltraTree tree = Tree;
				if (tree != null)
					tree.ChangeKey(this, value ?? "");
				Name = value ?? "";
			}
		}

		public new TreeNodesCollection Nodes
		{
			get
			{
				if (nodes == null)
					nodes = new TreeNodesCollection(null, this);
				return nodes;
			}
		}

		internal TreeNodeCollection BaseNodes { get { return base.Nodes; } }

		public new UltraTreeNode Parent { get { return base.Parent as UltraTreeNode; } }
		public new UltraTreeNode PrevVisibleNode { get { return base.PrevVisibleNode as UltraTreeNode; } }

		public Override Override
		{
			get
			{
				if (nodeOverride == null)
					nodeOverride = new Override();
				return nodeOverride;
			}
		}

		internal Override OverrideIfAny { get { return nodeOverride; } }

		public NodeImagesCollection LeftImages
		{
			get
			{
				if (leftImages == null)
					leftImages = new NodeImagesCollection(this);
				return leftImages;
			}
		}

		internal void ShowImage()
		{
			int index = -1;
			if (leftImages != null && leftImages.Count > 0 && leftImages[0] is int)
				index = (int)leftImages[0];
			if (ImageIndex != index)
				ImageIndex = index;
			if (SelectedImageIndex != index)
				SelectedImageIndex = index;
		}

		/// <summary>Expanding or collapsing in code raises no event; the user's clicks do.</summary>
		public bool Expanded
		{
			get { return IsExpanded; }
			set
			{
				UltraTree tree = Tree;
				if (tree != null)
					tree.quiet++;
				try
				{
					if (value)
						Expand();
					else
						Collapse();
				}
				finally
				{
					if (tree != null)
						tree.quiet--;
				}
			}
		}

		/// <summary>Setting it selects the node (in place of the selection) and raises the select events.</summary>
		public bool Selected
		{
			get
			{
				UltraTree tree = Tree;
				return tree != null && tree.SelectedNodes.Contains(this);
			}
			set
			{
				UltraTree tree = Tree;
				if (tree == null || value == Selected)
					return;
				if (value)
					tree.SelectNodes(new UltraTreeNode[] { this });
				else
					tree.Unselect(this);
			}
		}

		/// <summary>Setting it raises AfterCheck when it changes.</summary>
		public CheckState CheckedState
		{
			get { return checkedState; }
			set
			{
				if (value == checkedState)
					return;
				checkedState = value;
				UltraTree tree = Tree;
				if (tree != null)
					tree.quietCheck++;
				try
				{
					Checked = value != CheckState.Unchecked;
				}
				finally
				{
					if (tree != null)
						tree.quietCheck--;
				}
				if (tree != null)
					tree.OnAfterCheck(this);
			}
		}

		internal void CheckedByUser() { checkedState = Checked ? CheckState.Checked : CheckState.Unchecked; }

		public new void Remove()
		{
			UltraTree tree = Tree;
			if (tree == null)
			{
				base.Remove();
				return;
			}
			tree.Detach(this);
			tree.quiet++;
			try
			{
				base.Remove();
			}
			finally
			{
				tree.quiet--;
			}
		}

		public new void BeginEdit()
		{
			UltraTree tree = Tree;
			if (tree != null)
				tree.BeginEditNode(this);
		}

		internal void BaseBeginEdit() { base.BeginEdit(); }

		public void BringIntoView()
		{
			UltraTree tree = Tree;
			if (tree != null)
				tree.quiet++;
			try
			{
				EnsureVisible();
			}
			finally
			{
				if (tree != null)
					tree.quiet--;
			}
		}

		/// <summary>Moves the node to the end of a node collection.</summary>
		public void Reposition(TreeNodesCollection nodes)
		{
			if (nodes.Owner == this || (nodes.Owner != null && nodes.Owner.IsBelow(this)))
				return;
			Remove();
			nodes.AddNode(this, -1);
		}

		/// <summary>Moves the node just before or after another node.</summary>
		public void Reposition(UltraTreeNode node, NodePosition position)
		{
			if (node == this || node.IsBelow(this))
				return;
			Remove();
			TreeNodesCollection target = node.Parent != null ? node.Parent.Nodes : (node.Tree != null ? node.Tree.Nodes : null);
			if (target == null)
				return;
			target.AddNode(this, position == NodePosition.BeforeNode ? node.Index : node.Index + 1);
		}

		internal bool IsBelow(UltraTreeNode ancestor)
		{
			for (System.Windows.Forms.TreeNode n = base.Parent; n != null; n = n.Parent)
			{
				if (n == ancestor)
					return true;
			}
			return false;
		}

		/// <summary>The node and every node below it.</summary>
		internal IEnumerable<UltraTreeNode> Subtree()
		{
			yield return this;
			foreach (System.Windows.Forms.TreeNode child in base.Nodes)
			{
				UltraTreeNode u = child as UltraTreeNode;
				if (u == null)
					continue;
				foreach (UltraTreeNode n in u.Subtree())
					yield return n;
			}
		}
	}

	/// <summary>The child nodes of a tree or of a node. Add and Insert take the key first.</summary>
	public class TreeNodesCollection
	{
		readonly UltraTree tree;
		readonly UltraTreeNode owner;

		internal TreeNodesCollection(UltraTree tree, UltraTreeNode owner)
		{
			this.tree = tree;
			this.owner = owner;
		}

		internal UltraTreeNode Owner { get { return owner; } }
		UltraTree Tree { get { return owner != null ? owner.Tree : tree; } }
		TreeNodeCollection Inner { get { return owner != null ? owner.BaseNodes : tree.BaseNodes; } }

		public int Count { get { return Inner.Count; } }
		public UltraTreeNode this[int index] { get { return (UltraTreeNode)Inner[index]; } }

		/// <summary>Adds a node whose key and text are both the given string.</summary>
		public UltraTreeNode Add(string key)
		{
			return Add(key, key);
		}

		public UltraTreeNode Add(string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode(key, text);
			AddNode(node, -1);
			return node;
		}

		public UltraTreeNode Insert(int index, string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode(key, text);
			AddNode(node, index);
			return node;
		}

		public void AddRange(UltraTreeNode[] nodes)
		{
			foreach (UltraTreeNode node in nodes)
				AddNode(node, -1);
		}

		public void Clear()
		{
			UltraTree t = Tree;
			if (t == null)
			{
				Inner.Clear();
				return;
			}
			foreach (System.Windows.Forms.TreeNode n in Inner)
			{
				if (n is UltraTreeNode)
					t.Detach((UltraTreeNode)n);
			}
			t.quiet++;
			try
			{
				Inner.Clear();
			}
			finally
			{
				t.quiet--;
			}
		}

		/// <summary>Adds a node at index (-1: at the end, or in text order when the tree sorts).</summary>
		internal void AddNode(UltraTreeNode node, int index)
		{
			UltraTree t = Tree;
			if (t != null)
				t.CheckKeys(node);
			if (index < 0 && t != null && t.Override.Sort != SortType.Default)
				index = SortedIndex(node.Text, t.Override.Sort);
			if (t != null)
				t.quiet++;
			try
			{
				if (index < 0 || index >= Inner.Count)
					Inner.Add(node);
				else
					Inner.Insert(index, node);
			}
			finally
			{
				if (t != null)
					t.quiet--;
			}
			if (t != null)
				t.Attach(node);
		}

		int SortedIndex(string text, SortType sort)
		{
			for (int i = 0; i < Inner.Count; i++)
			{
				int c = string.Compare(text, Inner[i].Text, StringComparison.CurrentCultureIgnoreCase);
				if (sort == SortType.Descending)
					c = -c;
				if (c < 0)
					return i;
			}
			return -1;
		}
	}

	/// <summary>Selected nodes, in the order they were selected. The tree's own list, or a copy.</summary>
	public class SelectedNodesCollection
	{
		readonly UltraTree tree;
		readonly List<UltraTreeNode> items = new List<UltraTreeNode>();

		internal SelectedNodesCollection(UltraTree tree, IEnumerable<UltraTreeNode> nodes)
		{
			this.tree = tree;
			if (nodes != null)
				items.AddRange(nodes);
		}

		internal List<UltraTreeNode> Items { get { return items; } }

		public int Count { get { return items.Count; } }
		public UltraTreeNode this[int index] { get { return items[index]; } }

		internal bool Contains(UltraTreeNode node) { return items.Contains(node); }

		/// <summary>Clears the selection (of the tree, when this is the tree's list).</summary>
		public void Clear()
		{
			items.Clear();
			if (tree != null)
				tree.ShowSelection();
		}

		public object Clone()
		{
			return new SelectedNodesCollection(null, items);
		}

		/// <summary>Orders the nodes as they stand in the tree, top to bottom.</summary>
		public void SortByPosition()
		{
			items.Sort(ComparePosition);
		}

		static int ComparePosition(UltraTreeNode a, UltraTreeNode b)
		{
			List<int> pa = Path(a), pb = Path(b);
			for (int i = 0; i < pa.Count && i < pb.Count; i++)
			{
				if (pa[i] != pb[i])
					return pa[i].CompareTo(pb[i]);
			}
			return pa.Count.CompareTo(pb.Count);
		}

		static List<int> Path(System.Windows.Forms.TreeNode node)
		{
			List<int> path = new List<int>();
			for (System.Windows.Forms.TreeNode n = node; n != null; n = n.Parent)
				path.Insert(0, n.Index);
			return path;
		}
	}

	public class UltraTree : TreeView, ISupportInitialize
	{
		readonly Dictionary<string, UltraTreeNode> keys = new Dictionary<string, UltraTreeNode>(StringComparer.OrdinalIgnoreCase);
		readonly TreeNodesCollection nodes;
		readonly SelectedNodesCollection selected;
		readonly Timer editTimer = new Timer();
		Override treeOverride;
		// Raised by code, not the user: expand, collapse and TreeView selection events stay quiet.
		internal int quiet;
		internal int quietCheck;
		bool internalSelect, keyboardSelect;
		// Mouse gesture state: the node pressed, where, and what a release without drag does.
		UltraTreeNode pressedNode, pendingSingle, pendingEdit;
		Point pressPoint;

		public UltraTree()
		{
			nodes = new TreeNodesCollection(this, null);
			selected = new SelectedNodesCollection(this, null);
			Override = new Override();
			DrawMode = TreeViewDrawMode.OwnerDrawText;
			editTimer.Interval = SystemInformation.DoubleClickTime;
			editTimer.Tick += EditTimerTick;
			IdleRefresh.Attach(this, ApplyAppearances);
		}

		public new event AfterNodeSelectEventHandler AfterSelect;
		public new event BeforeNodeSelectEventHandler BeforeSelect;
		public new event AfterNodeChangedEventHandler AfterExpand;
		public new event AfterNodeChangedEventHandler AfterCollapse;
		public new event AfterNodeChangedEventHandler AfterCheck;
		public new event BeforeNodeChangedEventHandler BeforeLabelEdit;
		public new event AfterNodeChangedEventHandler AfterLabelEdit;
		public event BeforeNodeDeleteChangedEventHandler BeforeDelete;
		public event ChangedEventHandler AfterDelete;
		/// <summary>The user starts dragging a selected node.</summary>
		public event EventHandler SelectionDragStart;

		public new TreeNodesCollection Nodes { get { return nodes; } }
		internal TreeNodeCollection BaseNodes { get { return base.Nodes; } }

		public SelectedNodesCollection SelectedNodes { get { return selected; } }

		/// <summary>
		/// The tree's Appearance is only stored and changes nothing that is drawn, unlike
		/// Infragistics, where it sets the control's colours and font.
		/// </summary>
		public Appearance Appearance { get; set; }
		/// <summary>
		/// The draw filter is only stored and never called while painting, whereas Infragistics
		/// passes each UI element it draws through the filter.
		/// </summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		public Override Override
		{
			get { return treeOverride; }
			set
			{
				if (treeOverride != null)
					treeOverride.Changed -= OverrideChanged;
				treeOverride = value ?? new Override();
				treeOverride.Changed += OverrideChanged;
				OverrideChanged(this, EventArgs.Empty);
			}
		}

		void OverrideChanged(object sender, EventArgs e)
		{
			bool boxes = treeOverride.NodeStyle == NodeStyle.CheckBox;
			if (CheckBoxes != boxes)
				CheckBoxes = boxes;
		}

		/// <summary>The node with the focus.</summary>
		public UltraTreeNode ActiveNode
		{
			get
			{
				UltraTreeNode node = SelectedNode as UltraTreeNode;
				return node != null && node.TreeView == this ? node : null;
			}
			set { SetActive(value); }
		}

		public UltraTreeNode GetNodeByKey(string key)
		{
			UltraTreeNode node;
			if (key != null && keys.TryGetValue(key, out node))
				return node;
			return null;
		}

		public UltraTreeNode GetNodeFromPoint(Point point)
		{
			return GetNodeFromPoint(point.X, point.Y);
		}

		/// <summary>The node whose row holds the point (client coordinates).</summary>
		public UltraTreeNode GetNodeFromPoint(int x, int y)
		{
			if (base.Nodes.Count == 0)
				return null;
			for (System.Windows.Forms.TreeNode n = base.Nodes[0]; n != null; n = n.NextVisibleNode)
			{
				Rectangle b = n.Bounds;
				if (y >= b.Top && y < b.Bottom)
					return n as UltraTreeNode;
			}
			return null;
		}

		/// <summary>
		/// Both have empty bodies here, so nothing is held back between them; Infragistics uses
		/// this pair to defer work while designer code sets properties.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }

		// Keys -------------------------------------------------------------------------------

		/// <summary>Refuses a node whose key, or a key below it, is already in the tree.</summary>
		internal void CheckKeys(UltraTreeNode node)
		{
			HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (UltraTreeNode n in node.Subtree())
			{
				if (n.Key.Length == 0)
					continue;
				if (keys.ContainsKey(n.Key) || !seen.Add(n.Key))
					throw new ArgumentException("Key already exists in the tree: " + n.Key);
			}
		}

		internal void ChangeKey(UltraTreeNode node, string key)
		{
			if (string.Equals(node.Key, key, StringComparison.OrdinalIgnoreCase))
			{
				if (node.Key.Length > 0)
					keys[key] = node;
				return;
			}
			if (key.Length > 0 && keys.ContainsKey(key))
				throw new ArgumentException("Key already exists in the tree: " + key);
			if (node.Key.Length > 0)
				keys.Remove(node.Key);
			if (key.Length > 0)
				keys[key] = node;
		}

		internal void Attach(UltraTreeNode node)
		{
			foreach (UltraTreeNode n in node.Subtree())
			{
				if (n.Key.Length > 0)
					keys[n.Key] = n;
			}
		}

		/// <summary>Forgets the keys and the selection of a node that leaves the tree.</summary>
		internal void Detach(UltraTreeNode node)
		{
			bool changed = false;
			foreach (UltraTreeNode n in node.Subtree())
			{
				if (n.Key.Length > 0)
					keys.Remove(n.Key);
				changed |= selected.Items.Remove(n);
				if (pressedNode == n || pendingSingle == n || pendingEdit == n)
					pressedNode = pendingSingle = pendingEdit = null;
			}
			if (changed)
				ShowSelection();
		}

		// Selection ----------------------------------------------------------------------------

		/// <summary>Makes these nodes the selection, raising BeforeSelect and AfterSelect when it changes.</summary>
		internal void SelectNodes(IList<UltraTreeNode> newNodes)
		{
			UltraTreeNode active = newNodes.Count > 0 ? newNodes[newNodes.Count - 1] : null;
			if (SameSelection(newNodes))
			{
				if (active != null)
					SetActive(active);
				return;
			}
			if (BeforeSelect != null)
				BeforeSelect(this, new BeforeSelectEventArgs(new SelectedNodesCollection(null, newNodes)));
			selected.Items.Clear();
			foreach (UltraTreeNode n in newNodes)
			{
				if (n.TreeView == this)
					selected.Items.Add(n);
			}
			if (active != null && active.TreeView == this)
				SetActive(active);
			ShowSelection();
			if (AfterSelect != null)
				AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection(null, selected.Items)));
		}

		internal void Unselect(UltraTreeNode node)
		{
			List<UltraTreeNode> rest = new List<UltraTreeNode>(selected.Items);
			rest.Remove(node);
			SelectNodes(rest);
		}

		bool SameSelection(IList<UltraTreeNode> newNodes)
		{
			if (newNodes.Count != selected.Count)
				return false;
			foreach (UltraTreeNode n in newNodes)
			{
				if (!selected.Contains(n))
					return false;
			}
			return true;
		}

		void SetActive(UltraTreeNode node)
		{
			if (SelectedNode == node)
				return;
			internalSelect = true;
			try
			{
				SelectedNode = node;
			}
			finally
			{
				internalSelect = false;
			}
		}

		/// <summary>Selection by the user: plain, Ctrl (toggle) or Shift (range) when extended.</summary>
		void SelectByUser(UltraTreeNode node, Keys modifiers)
		{
			bool extended = treeOverride.SelectionType == SelectType.Extended;
			List<UltraTreeNode> list = new List<UltraTreeNode>();
			if (extended && (modifiers & Keys.Shift) != 0 && selected.Count > 0)
			{
				UltraTreeNode anchor = selected[0];
				list.Add(anchor);
				foreach (UltraTreeNode n in VisibleBetween(anchor, node))
				{
					if (!list.Contains(n))
						list.Add(n);
				}
			}
			else if (extended && (modifiers & Keys.Control) != 0)
			{
				list.AddRange(selected.Items);
				if (!list.Remove(node))
					list.Add(node);
			}
			else
			{
				list.Add(node);
			}
			SelectNodes(list);
			SetActive(node);
		}

		IEnumerable<UltraTreeNode> VisibleBetween(UltraTreeNode a, UltraTreeNode b)
		{
			List<UltraTreeNode> between = new List<UltraTreeNode>();
			bool inside = false;
			for (System.Windows.Forms.TreeNode n = base.Nodes.Count > 0 ? base.Nodes[0] : null; n != null; n = n.NextVisibleNode)
			{
				bool end = n == a || n == b;
				if (end || inside)
				{
					if (n is UltraTreeNode)
						between.Add((UltraTreeNode)n);
				}
				if (end)
				{
					if (inside || a == b)
						break;
					inside = true;
				}
			}
			if (between.Count > 0 && between[0] == b)
				between.Reverse();
			return between;
		}

		/// <summary>Shows the selected nodes highlighted (OnDrawNode draws them).</summary>
		internal void ShowSelection()
		{
			Invalidate();
		}

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			keyboardSelect = false;
			if (internalSelect)
				return;
			// The mouse selects at the press (OnMouseDown), and only code and keys move the focus.
			if (e.Action == TreeViewAction.ByMouse)
			{
				e.Cancel = true;
				return;
			}
			keyboardSelect = e.Action == TreeViewAction.ByKeyboard && quiet == 0;
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			if (internalSelect || !keyboardSelect)
				return;
			keyboardSelect = false;
			UltraTreeNode node = e.Node as UltraTreeNode;
			if (node != null)
				SelectByUser(node, Control.ModifierKeys & Keys.Shift);
		}

		// Mouse -------------------------------------------------------------------------------

		protected override void OnMouseDown(MouseEventArgs e)
		{
			editTimer.Stop();
			pressedNode = pendingSingle = pendingEdit = null;
			UltraTreeNode node = GetNodeFromPoint(e.X, e.Y);
			TreeViewHitTestLocations where = node != null ? HitTest(e.X, e.Y).Location : TreeViewHitTestLocations.None;
			bool onRow = node != null && where != TreeViewHitTestLocations.PlusMinus && where != TreeViewHitTestLocations.StateImage;
			if (onRow && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
			{
				if (!Focused)
					Focus();
				Keys modifiers = e.Button == MouseButtons.Left ? Control.ModifierKeys : Keys.None;
				bool wasSelected = selected.Contains(node);
				bool soleActive = wasSelected && selected.Count == 1 && ActiveNode == node;
				if (modifiers == Keys.None && wasSelected)
				{
					// Pressing a selected node keeps the selection, so that all of it can be dragged.
					SetActive(node);
					if (e.Button == MouseButtons.Left && selected.Count > 1)
						pendingSingle = node;
				}
				else
				{
					SelectByUser(node, modifiers);
				}
				if (e.Button == MouseButtons.Left && e.Clicks == 1)
				{
					pressedNode = node;
					pressPoint = e.Location;
					if (soleActive && modifiers == Keys.None)
						pendingEdit = node;
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (pressedNode != null && (e.Button & MouseButtons.Left) != 0)
			{
				Size drag = SystemInformation.DragSize;
				if (Math.Abs(e.X - pressPoint.X) > drag.Width / 2 || Math.Abs(e.Y - pressPoint.Y) > drag.Height / 2)
				{
					UltraTreeNode node = pressedNode;
					pressedNode = pendingSingle = pendingEdit = null;
					if (selected.Contains(node) && SelectionDragStart != null)
						SelectionDragStart(this, EventArgs.Empty);
				}
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (pendingSingle != null && pendingSingle.TreeView == this)
				SelectNodes(new UltraTreeNode[] { pendingSingle });
			// A click on the node that already had the focus alone starts a rename, unless a
			// second click makes it a double click.
			if (pendingEdit != null && pendingEdit.TreeView == this && treeOverride.LabelEdit == DefaultableBoolean.True)
				editTimer.Start();
			pressedNode = pendingSingle = null;
			base.OnMouseUp(e);
		}

		void EditTimerTick(object sender, EventArgs e)
		{
			editTimer.Stop();
			UltraTreeNode node = pendingEdit;
			pendingEdit = null;
			if (node != null && node == ActiveNode)
				BeginEditNode(node);
		}

		// Keys ---------------------------------------------------------------------------------

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2 && ActiveNode != null)
			{
				BeginEditNode(ActiveNode);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None)
			{
				DeleteSelected();
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		/// <summary>The Delete key: BeforeDelete (may cancel; may ask the user), removal, AfterDelete.</summary>
		void DeleteSelected()
		{
			if (treeOverride.AllowDelete != DefaultableBoolean.True || selected.Count == 0)
				return;
			UltraTreeNode[] doomed = selected.Items.ToArray();
			BeforeNodesDeletedEventArgs args = new BeforeNodesDeletedEventArgs(doomed);
			if (BeforeDelete != null)
				BeforeDelete(this, args);
			if (args.Cancel)
				return;
			if (args.DisplayPromptMsg)
			{
				string what = doomed.Length == 1 ? "the node \"" + doomed[0].Text + "\"" : doomed.Length + " nodes";
				if (MessageBox.Show(this, "Delete " + what + "?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			}
			foreach (UltraTreeNode node in doomed)
				node.Remove();
			if (AfterDelete != null)
				AfterDelete(this, EventArgs.Empty);
		}

		// Label edit --------------------------------------------------------------------------

		/// <summary>Starts renaming a node in place when Override.LabelEdit allows it.</summary>
		internal void BeginEditNode(UltraTreeNode node)
		{
			if (treeOverride.LabelEdit != DefaultableBoolean.True || node.TreeView != this)
				return;
			editTimer.Stop();
			node.BringIntoView();
			LabelEdit = true;
			node.BaseBeginEdit();
		}

		protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
		{
			UltraTreeNode node = e.Node as UltraTreeNode;
			CancelableNodeEventArgs args = new CancelableNodeEventArgs(node);
			if (BeforeLabelEdit != null)
				BeforeLabelEdit(this, args);
			if (args.Cancel)
			{
				e.CancelEdit = true;
				LabelEdit = false;
			}
		}

		/// <summary>The edit ends: the new text (if any) is in the node when AfterLabelEdit is raised.</summary>
		protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
		{
			LabelEdit = false;
			UltraTreeNode node = e.Node as UltraTreeNode;
			if (e.Label != null && !e.CancelEdit)
				node.Text = e.Label;
			e.CancelEdit = true;
			if (AfterLabelEdit != null)
				AfterLabelEdit(this, new NodeEventArgs(node));
		}

		// Expand, collapse, check ---------------------------------------------------------------

		protected override void OnAfterExpand(TreeViewEventArgs e)
		{
			if (quiet == 0 && AfterExpand != null && e.Node is UltraTreeNode)
				AfterExpand(this, new NodeEventArgs((UltraTreeNode)e.Node));
		}

		protected override void OnAfterCollapse(TreeViewEventArgs e)
		{
			if (quiet == 0 && AfterCollapse != null && e.Node is UltraTreeNode)
				AfterCollapse(this, new NodeEventArgs((UltraTreeNode)e.Node));
		}

		/// <summary>A node whose own style is not a check box (a day header, say) can't be ticked.</summary>
		protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
		{
			UltraTreeNode node = e.Node as UltraTreeNode;
			Override own = node == null ? null : node.OverrideIfAny;
			if (quietCheck == 0 && own != null && own.NodeStyle != NodeStyle.Default && own.NodeStyle != NodeStyle.CheckBox)
				e.Cancel = true;
			base.OnBeforeCheck(e);
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			UltraTreeNode node = e.Node as UltraTreeNode;
			if (quietCheck > 0 || node == null)
				return;
			node.CheckedByUser();
			OnAfterCheck(node);
		}

		internal void OnAfterCheck(UltraTreeNode node)
		{
			if (AfterCheck != null)
				AfterCheck(this, new NodeEventArgs(node));
		}

		// Appearances ----------------------------------------------------------------------------

		/// <summary>Gives each node the font and colours of its NodeAppearance.</summary>
		void ApplyAppearances()
		{
			foreach (System.Windows.Forms.TreeNode root in base.Nodes)
			{
				UltraTreeNode u = root as UltraTreeNode;
				if (u == null)
					continue;
				foreach (UltraTreeNode n in u.Subtree())
					ApplyAppearance(n);
			}
		}

		void ApplyAppearance(UltraTreeNode node)
		{
			Override o = node.OverrideIfAny;
			Appearance a = o != null && o.HasNodeAppearance ? o.NodeAppearance : null;
			Color back = a != null ? a.BackColor : Color.Empty;
			Color fore = a != null ? a.ForeColor : Color.Empty;
			if (node.shownBack != back)
			{
				node.BackColor = back;
				node.shownBack = back;
			}
			if (node.shownFore != fore)
			{
				node.ForeColor = fore;
				node.shownFore = fore;
			}
			FontData f = a != null ? a.FontData : null;
			string fontKey = f == null ? "" : f.Bold + "," + f.Italic + "," + f.Underline + "," + f.Strikeout + "," + f.Name + "," + f.SizeInPoints;
			if (node.shownFont != fontKey)
			{
				Font font = f != null ? f.Apply(Font) : Font;
				node.NodeFont = font == Font ? null : font;
				node.shownFont = fontKey;
			}
		}

		/// <summary>Draws a node's text: selection highlight, colours, font, and the strike-out and
		/// underline lines, which the renderer leaves out.</summary>
		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			UltraTreeNode node = e.Node as UltraTreeNode;
			Rectangle r = e.Bounds;
			if (node == null || r.Width <= 0 || r.Height <= 0)
			{
				e.DrawDefault = true;
				return;
			}
			Font font = node.NodeFont ?? Font;
			bool highlight = selected.Contains(node) && (Focused || !HideSelection);
			Color fore = highlight ? SystemColors.HighlightText : (node.ForeColor.IsEmpty ? ForeColor : node.ForeColor);
			Color back = highlight ? SystemColors.Highlight : node.BackColor;
			if (!back.IsEmpty)
			{
				using (Brush brush = new SolidBrush(back))
					e.Graphics.FillRectangle(brush, r);
			}
			TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
			TextRenderer.DrawText(e.Graphics, node.Text, font, r, fore, flags);
			if ((font.Style & (FontStyle.Strikeout | FontStyle.Underline)) != 0)
			{
				Size size = TextRenderer.MeasureText(e.Graphics, node.Text, font, r.Size, flags);
				int right = r.Left + Math.Min(size.Width, r.Width) - 1;
				int top = r.Top + (r.Height - size.Height) / 2;
				using (Pen pen = new Pen(fore))
				{
					if ((font.Style & FontStyle.Strikeout) != 0)
						e.Graphics.DrawLine(pen, r.Left + 1, top + size.Height / 2 + 1, right, top + size.Height / 2 + 1);
					if ((font.Style & FontStyle.Underline) != 0)
						e.Graphics.DrawLine(pen, r.Left + 1, top + size.Height - 2, right, top + size.Height - 2);
				}
			}
			if ((e.State & TreeNodeStates.Focused) != 0)
				ControlPaint.DrawFocusRectangle(e.Graphics, r, fore, back.IsEmpty ? BackColor : back);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				editTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
