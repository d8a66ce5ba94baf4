using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Where a dragged node would land relative to the highlighted node.
	/// </summary>
	public enum DropLinePositionEnum
	{
		OnNode,
		AboveNode,
		BelowNode
	}

	/// <summary>
	/// Keeps the drop target of a tree drag: the node under the mouse and whether the drop goes
	/// above, on or below it. The top and bottom EdgeSensitivity pixels of a node mean above and
	/// below. Invalidate asks the tree to repaint when the target changes.
	/// </summary>
	public class UltraTree_DropHightLight_DrawFilter_Class : IUIElementDrawFilter
	{
		public delegate void QueryStateAllowedForNodeEventHandler(object sender, QueryStateAllowedForNodeEventArgs e);

		public class QueryStateAllowedForNodeEventArgs : EventArgs
		{
			public UltraTreeNode Node;

			public QueryStateAllowedForNodeEventArgs(UltraTreeNode node)
			{
				Node = node;
			}
		}

		public event EventHandler Invalidate;
		public event QueryStateAllowedForNodeEventHandler QueryStateAllowedForNode;

		public UltraTreeNode DropHightLightNode;
		public DropLinePositionEnum DropLinePosition;
		public int EdgeSensitivity;

		/// <summary>
		/// Makes node the drop target; point is in the tree's client coordinates.
		/// </summary>
		public void SetDropHighlightNode(UltraTreeNode node, Point point)
		{
			if (QueryStateAllowedForNode != null)
				QueryStateAllowedForNode(this, new QueryStateAllowedForNodeEventArgs(node));

			DropLinePositionEnum position = PositionInNode(node.Bounds, point);
			if (node == DropHightLightNode && position == DropLinePosition)
				return;
			DropHightLightNode = node;
			DropLinePosition = position;
			OnInvalidate();
		}

		public void ClearDropHighlight()
		{
			if (DropHightLightNode == null)
				return;
			DropHightLightNode = null;
			DropLinePosition = DropLinePositionEnum.OnNode;
			OnInvalidate();
		}

		protected virtual DropLinePositionEnum PositionInNode(Rectangle bounds, Point point)
		{
			if (point.Y < bounds.Top + EdgeSensitivity)
				return DropLinePositionEnum.AboveNode;
			if (point.Y >= bounds.Bottom - EdgeSensitivity)
				return DropLinePositionEnum.BelowNode;
			return DropLinePositionEnum.OnNode;
		}

		private void OnInvalidate()
		{
			if (Invalidate != null)
				Invalidate(this, EventArgs.Empty);
		}

		public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			return DropHightLightNode == null ? DrawPhase.None : DrawPhase.AfterDrawElement;
		}

		/// <summary>
		/// Over the target node's element: a frame for a drop on it, a line above or below it.
		/// </summary>
		public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			if (drawParams.Element != DropHightLightNode || drawParams.hdc == IntPtr.Zero)
				return false;
			Rectangle r = drawParams.DrawRequest.Rect;
			using (Graphics g = Graphics.FromHdc(drawParams.hdc))
			{
				if (DropLinePosition == DropLinePositionEnum.OnNode)
					g.DrawRectangle(SystemPens.Highlight, r.X, r.Y, r.Width - 1, r.Height - 1);
				else
				{
					int y = DropLinePosition == DropLinePositionEnum.AboveNode ? r.Top : r.Bottom - 1;
					g.DrawLine(SystemPens.ControlText, r.Left, y, r.Right, y);
				}
			}
			return false;
		}
	}

	/// <summary>
	/// Drop target of the filters tree: conditions are dropped into a filter, so every drop is
	/// on the node.
	/// </summary>
	public class FilterTree_DropHightLight_DrawFilter_Class : UltraTree_DropHightLight_DrawFilter_Class
	{
		protected override DropLinePositionEnum PositionInNode(Rectangle bounds, Point point)
		{
			return DropLinePositionEnum.OnNode;
		}
	}
}
