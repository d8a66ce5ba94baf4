// Stand-in for Infragistics' text editor (namespace Infragistics.Win.UltraWinEditors), built on the
// Windows Forms TextBox. Written from TaskTrackAnalyst's callers only; visual settings keep their values.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		Appearance appearance = new Appearance();

		public Appearance Appearance
		{
			get { return appearance; }
			set { appearance = value ?? new Appearance(); }
		}

		public bool AlwaysInEditMode { get; set; }

		public ScrollBars Scrollbars
		{
			get { return ScrollBars; }
			set { ScrollBars = value; }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
