// Stand-in for Infragistics' button (namespace Infragistics.Win.Misc), built on the Windows Forms
// Button: it shows its Appearance.Image (an index into its ImageList, or a picture).
// Written from TaskTrackAnalyst's callers only; visual settings keep their values.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
		Appearance appearance = new Appearance();
		// What the shown image was made from.
		object shownImage;
		ImageList shownList;

		public UltraButton()
		{
			IdleRefresh.Attach(this, ShowImage);
		}

		public Appearance Appearance
		{
			get { return appearance; }
			set
			{
				appearance = value ?? new Appearance();
				ShowImage();
			}
		}

		/// <summary>The list that Appearance.Image indexes (kept apart from the button's own image).</summary>
		public new ImageList ImageList { get; set; }

		public bool AcceptsFocus { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public bool ShowFocusRect { get; set; }
		public bool ShowOutline { get; set; }

		/// <summary>Puts the appearance's image on the button (Appearance.Image may change at any time).</summary>
		void ShowImage()
		{
			if (Equals(appearance.Image, shownImage) && ImageList == shownList)
				return;
			shownImage = appearance.Image;
			shownList = ImageList;
			Image = appearance.GetImage(ImageList);
		}
	}
}
