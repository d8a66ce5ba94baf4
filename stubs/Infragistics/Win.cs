// Stand-in for Infragistics' Windows Forms controls (namespace Infragistics.Win): the shared
// appearance, draw-filter and enum types that TaskTrackAnalyst uses, on top of Windows Forms.
// Written from the program's callers only; visual settings keep their values.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum HAlign { Default, Left, Center, Right }
	public enum VAlign { Default, Top, Middle, Bottom }
	public enum UIElementButtonStyle { Default, Flat, FlatBorderless, ButtonSoft }
	public enum UIElementBorderStyle { Default, None, Etched, InsetSoft }
	public enum AlphaBlendMode { Default, Disabled, Standard }

	[Flags]
	public enum DrawPhase
	{
		None = 0,
		BeforeDrawElement = 1,
		AfterDrawElement = 2,
		BeforeDrawFocus = 4,
	}

	/// <summary>Font settings of an appearance; each flag may stay at Default.</summary>
	public class FontData
	{
		public string Name;
		public float SizeInPoints;
		public DefaultableBoolean Bold;
		public DefaultableBoolean Italic;
		public DefaultableBoolean Underline;
		public DefaultableBoolean Strikeout;

		public string BoldAsString
		{
			get { return Bold.ToString(); }
			set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
		}

		public string StrikeoutAsString
		{
			get { return Strikeout.ToString(); }
			set { Strikeout = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
		}

		/// <summary>The font that these settings make of a base font.</summary>
		public Font Apply(Font font)
		{
			FontStyle style = font.Style;
			style = Flag(style, FontStyle.Bold, Bold);
			style = Flag(style, FontStyle.Italic, Italic);
			style = Flag(style, FontStyle.Underline, Underline);
			style = Flag(style, FontStyle.Strikeout, Strikeout);
			string name = string.IsNullOrEmpty(Name) ? font.FontFamily.Name : Name;
			float size = SizeInPoints > 0 ? SizeInPoints : font.SizeInPoints;
			if (style == font.Style && name == font.FontFamily.Name && size == font.SizeInPoints)
				return font;
			return new Font(name, size, style, GraphicsUnit.Point);
		}

		static FontStyle Flag(FontStyle style, FontStyle flag, DefaultableBoolean value)
		{
			if (value == DefaultableBoolean.True) return style | flag;
			if (value == DefaultableBoolean.False) return style & ~flag;
			return style;
		}
	}

	/// <summary>Colours, font and image of an element. Image holds an image or an index into the owner's ImageList.</summary>
	public class Appearance
	{
		public Appearance() { FontData = new FontData(); }
		public Appearance(string key) : this() { Key = key; }

		public Color BackColor;
		public Color ForeColor;
		public int AlphaLevel;
		public object Image;
		public HAlign ImageHAlign;
		public VAlign ImageVAlign;
		public string Key = "";
		public object Tag;
		public FontData FontData;

		public void Reset()
		{
			BackColor = Color.Empty;
			ForeColor = Color.Empty;
			AlphaLevel = 0;
			Image = null;
			FontData = new FontData();
		}

		public void ResetImage() { Image = null; }

		/// <summary>The picture of Image, looked up in the image list when it is an index.</summary>
		public Image GetImage(ImageList list)
		{
			if (Image is Image) return (Image)Image;
			if (Image is int && list != null && (int)Image >= 0 && (int)Image < list.Images.Count)
				return list.Images[(int)Image];
			return null;
		}
	}

	/// <summary>What a draw filter is handed: the element, the device context, its text and rectangle.</summary>
	public struct UIElementDrawParams
	{
		public object Element;
		public IntPtr hdc;
		public string Text;
		public DrawRequest DrawRequest;
	}

	public struct DrawRequest
	{
		public Rectangle Rect;
	}

	public interface IUIElementDrawFilter
	{
		DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
		bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
	}

	/// <summary>Base class for draw filters that handle only some phases.</summary>
	public abstract class UIElementDrawFilter : IUIElementDrawFilter
	{
		public virtual DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			return DrawPhase.AfterDrawElement;
		}

		public virtual bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			return false;
		}
	}

	/// <summary>
	/// Appearances tell no one when they change, so a control that shows one refreshes it at each
	/// idle moment while it has a window and is visible.
	/// </summary>
	internal static class IdleRefresh
	{
		public static void Attach(Control control, Action refresh)
		{
			EventHandler idle = delegate
			{
				if (control.Visible)
					refresh();
			};
			control.HandleCreated += delegate { Application.Idle += idle; };
			control.HandleDestroyed += delegate { Application.Idle -= idle; };
		}
	}

	/// <summary>Base of the controls that are not built on a single Windows Forms control.</summary>
	public class UltraControlBase : Control
	{
		public IUIElementDrawFilter DrawFilter;
	}
}

namespace Infragistics.Shared
{
	// The program imports this namespace and uses nothing from it.
	internal class NamespaceMarker { }
}

namespace Infragistics.Win.UltraWinPrintPreviewDialog
{
	// The program imports this namespace and uses nothing from it.
	internal class NamespaceMarker { }
}
