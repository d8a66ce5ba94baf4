/*
 * Sets the layout, icons and event wiring for the priority editor's controls, then begins the same
 * setup for the status tab page. The priority editor has a grid of flat image buttons, a
 * show-image checkbox, a name box, Accept and Cancel buttons, and a priority tree that supports
 * drag and drop, in-place renaming and deletion. The status page repeats that layout: a tree, a
 * splitter and a details panel holding its own image grid. Every icon button, the preview and the
 * tree draw from the shared imageList1, so an integer Image on an Appearance is an index into that
 * one list. The method only assigns properties and subscribes handlers, so every control field
 * must already be constructed before it runs; otherwise the first property access throws a
 * NullReferenceException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.Cryptography;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Icon buttons sit on a 30-pixel grid (x 10 to 220); each grid shares one click handler.
		/// </summary>
		private void InitializePriorities()
		{
			//
			// priorityImageButton34
			//
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance("55");
			// An integer Image is an index into the button's ImageList (imageList1, assigned
			// below), not a stored picture, so inserting or removing images in imageList1 shifts
			// the icon every button in both grids shows.
			appearance55.Image = 55;
			// Centering on both axes keeps the icon in the middle of the 25x25 button whatever
			// pixel size the list's images have.
			appearance55.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance55.ImageVAlign = Infragistics.Win.VAlign.Middle;
			// Each button receives the fresh Appearance created just above, so no two buttons in
			// this method share an Appearance object and restyling one leaves the rest unchanged.
			this.priorityImageButton34.Appearance = appearance55;
			// FlatBorderless draws no button frame, so the grid looks like a plain palette of
			// icons on the white panel rather than a row of raised buttons.
			this.priorityImageButton34.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton34.ImageList = this.imageList1;
			// Grid cell from the location: column (10-10)/30 = 0, row (130-10)/30 = 4, so this is
			// the first cell of the fifth and last row.
			this.priorityImageButton34.Location = new System.Drawing.Point(10, 130);
			this.priorityImageButton34.Name = "priorityImageButton34";
			// A 25-pixel button on a 30-pixel pitch leaves a 5-pixel gap between neighbouring
			// buttons, both across and down.
			this.priorityImageButton34.Size = new System.Drawing.Size(25, 25);
			// Keyboard order follows TabIndex, not screen position; the priority buttons count
			// down from 32 here to 1 on priorityImageButton2, independent of where each sits.
			this.priorityImageButton34.TabIndex = 32;
			// Tag is stored as a string, so any code that compares it must treat it as text or
			// parse it first.
			this.priorityImageButton34.Tag = "3";
			// Every priority icon button subscribes the same priorityImageButton_Click, so that
			// handler can tell which icon was picked only through its sender argument.
			this.priorityImageButton34.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton33
			//
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance("58");
			appearance58.Image = 58;
			appearance58.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance58.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton33.Appearance = appearance58;
			this.priorityImageButton33.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton33.ImageList = this.imageList1;
			// Column (220-10)/30 = 7, the last of eight, row (100-10)/30 = 3; the right edge at
			// 220+25 = 245 is the widest x any grid button reaches.
			this.priorityImageButton33.Location = new System.Drawing.Point(220, 100);
			this.priorityImageButton33.Name = "priorityImageButton33";
			this.priorityImageButton33.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton33.TabIndex = 31;
			this.priorityImageButton33.Tag = "3";
			this.priorityImageButton33.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton32
			//
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance("57");
			appearance57.Image = 57;
			appearance57.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance57.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton32.Appearance = appearance57;
			this.priorityImageButton32.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton32.ImageList = this.imageList1;
			// Buttons are configured out of screen order: this one is column 6 of row 3, just left
			// of priorityImageButton33 set up before it.
			this.priorityImageButton32.Location = new System.Drawing.Point(190, 100);
			this.priorityImageButton32.Name = "priorityImageButton32";
			this.priorityImageButton32.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton32.TabIndex = 30;
			this.priorityImageButton32.Tag = "3";
			this.priorityImageButton32.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton31
			//
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance("60");
			appearance60.Image = 60;
			appearance60.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance60.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton31.Appearance = appearance60;
			this.priorityImageButton31.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton31.ImageList = this.imageList1;
			// Column (160-10)/30 = 5 of row 3; within this row the button numbers rise with x,
			// unlike the top two rows.
			this.priorityImageButton31.Location = new System.Drawing.Point(160, 100);
			this.priorityImageButton31.Name = "priorityImageButton31";
			this.priorityImageButton31.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton31.TabIndex = 29;
			this.priorityImageButton31.Tag = "3";
			this.priorityImageButton31.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton30
			//
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance("59");
			appearance59.Image = 59;
			appearance59.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance59.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton30.Appearance = appearance59;
			this.priorityImageButton30.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton30.ImageList = this.imageList1;
			this.priorityImageButton30.Location = new System.Drawing.Point(130, 100);
			this.priorityImageButton30.Name = "priorityImageButton30";
			this.priorityImageButton30.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton30.TabIndex = 28;
			this.priorityImageButton30.Tag = "3";
			this.priorityImageButton30.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton29
			//
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance("61");
			// Image indices jump around (61 here, 59 and 65 on the neighbouring blocks), so the
			// icon in a cell depends only on this number, not on the button's name or position.
			appearance61.Image = 61;
			appearance61.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance61.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton29.Appearance = appearance61;
			this.priorityImageButton29.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton29.ImageList = this.imageList1;
			this.priorityImageButton29.Location = new System.Drawing.Point(100, 100);
			this.priorityImageButton29.Name = "priorityImageButton29";
			this.priorityImageButton29.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton29.TabIndex = 27;
			this.priorityImageButton29.Tag = "3";
			this.priorityImageButton29.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton28
			//
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance("65");
			appearance65.Image = 65;
			appearance65.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance65.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton28.Appearance = appearance65;
			this.priorityImageButton28.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton28.ImageList = this.imageList1;
			this.priorityImageButton28.Location = new System.Drawing.Point(70, 100);
			this.priorityImageButton28.Name = "priorityImageButton28";
			this.priorityImageButton28.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton28.TabIndex = 26;
			this.priorityImageButton28.Tag = "3";
			this.priorityImageButton28.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton27
			//
			Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance("63");
			appearance63.Image = 63;
			appearance63.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance63.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton27.Appearance = appearance63;
			this.priorityImageButton27.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton27.ImageList = this.imageList1;
			// Column (40-10)/30 = 1 of row 3; with 26 at column 0 and 28 to 33 after it, buttons
			// 26 to 33 fill all eight cells of y = 100.
			this.priorityImageButton27.Location = new System.Drawing.Point(40, 100);
			this.priorityImageButton27.Name = "priorityImageButton27";
			this.priorityImageButton27.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton27.TabIndex = 25;
			this.priorityImageButton27.Tag = "3";
			this.priorityImageButton27.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton26
			//
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance("62");
			appearance62.Image = 62;
			appearance62.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance62.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton26.Appearance = appearance62;
			this.priorityImageButton26.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton26.ImageList = this.imageList1;
			this.priorityImageButton26.Location = new System.Drawing.Point(10, 100);
			this.priorityImageButton26.Name = "priorityImageButton26";
			this.priorityImageButton26.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton26.TabIndex = 24;
			this.priorityImageButton26.Tag = "3";
			this.priorityImageButton26.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton16
			//
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance("34");
			// Image 34 appears on this button only; each cell gets its own index and no two
			// priority buttons show the same icon in this method.
			appearance34.Image = 34;
			appearance34.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance34.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton16.Appearance = appearance34;
			this.priorityImageButton16.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton16.ImageList = this.imageList1;
			// y = 40 is row 1, and x = 220 makes this the closing cell of that row.
			this.priorityImageButton16.Location = new System.Drawing.Point(220, 40);
			this.priorityImageButton16.Name = "priorityImageButton16";
			this.priorityImageButton16.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton16.TabIndex = 22;
			this.priorityImageButton16.Tag = "3";
			this.priorityImageButton16.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton8
			//
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance("53");
			appearance53.Image = 53;
			appearance53.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance53.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton8.Appearance = appearance53;
			this.priorityImageButton8.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton8.ImageList = this.imageList1;
			// Although its name number falls among second-row buttons, this one sits in the top
			// row at column 3; locate a cell by its Location, never by the name's number.
			this.priorityImageButton8.Location = new System.Drawing.Point(100, 10);
			this.priorityImageButton8.Name = "priorityImageButton8";
			this.priorityImageButton8.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton8.TabIndex = 21;
			this.priorityImageButton8.Tag = "3";
			this.priorityImageButton8.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton23
			//
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance("66");
			appearance66.Image = 66;
			appearance66.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance66.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton23.Appearance = appearance66;
			this.priorityImageButton23.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton23.ImageList = this.imageList1;
			// (190,70) is column 6 of row 2; this row's buttons run 17 to 23 from x = 10 to x =
			// 190.
			this.priorityImageButton23.Location = new System.Drawing.Point(190, 70);
			this.priorityImageButton23.Name = "priorityImageButton23";
			this.priorityImageButton23.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton23.TabIndex = 20;
			this.priorityImageButton23.Tag = "3";
			this.priorityImageButton23.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton22
			//
			Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance("70");
			appearance70.Image = 70;
			appearance70.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance70.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton22.Appearance = appearance70;
			this.priorityImageButton22.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton22.ImageList = this.imageList1;
			// Column (160-10)/30 = 5 of row 2.
			this.priorityImageButton22.Location = new System.Drawing.Point(160, 70);
			this.priorityImageButton22.Name = "priorityImageButton22";
			this.priorityImageButton22.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton22.TabIndex = 19;
			this.priorityImageButton22.Tag = "3";
			this.priorityImageButton22.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton21
			//
			Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance("69");
			appearance69.Image = 69;
			appearance69.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance69.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton21.Appearance = appearance69;
			this.priorityImageButton21.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton21.ImageList = this.imageList1;
			// TabIndex 18 here and 17 on the button to its left keep row 2's tab order falling as
			// x falls, opposite to the reading direction.
			this.priorityImageButton21.Location = new System.Drawing.Point(130, 70);
			this.priorityImageButton21.Name = "priorityImageButton21";
			this.priorityImageButton21.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton21.TabIndex = 18;
			this.priorityImageButton21.Tag = "3";
			this.priorityImageButton21.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton20
			//
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance("40");
			appearance40.Image = 40;
			appearance40.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance40.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton20.Appearance = appearance40;
			this.priorityImageButton20.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton20.ImageList = this.imageList1;
			// Column 3 of row 2, sitting under priorityImageButton12 at (100,40) and
			// priorityImageButton8 at (100,10), so one x value lines up a column across all rows.
			this.priorityImageButton20.Location = new System.Drawing.Point(100, 70);
			this.priorityImageButton20.Name = "priorityImageButton20";
			this.priorityImageButton20.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton20.TabIndex = 17;
			this.priorityImageButton20.Tag = "3";
			this.priorityImageButton20.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton19
			//
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance("38");
			appearance38.Image = 38;
			appearance38.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance38.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton19.Appearance = appearance38;
			this.priorityImageButton19.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton19.ImageList = this.imageList1;
			this.priorityImageButton19.Location = new System.Drawing.Point(70, 70);
			this.priorityImageButton19.Name = "priorityImageButton19";
			this.priorityImageButton19.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton19.TabIndex = 16;
			this.priorityImageButton19.Tag = "3";
			this.priorityImageButton19.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton18
			//
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance("43");
			appearance43.Image = 43;
			appearance43.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance43.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton18.Appearance = appearance43;
			this.priorityImageButton18.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton18.ImageList = this.imageList1;
			this.priorityImageButton18.Location = new System.Drawing.Point(40, 70);
			this.priorityImageButton18.Name = "priorityImageButton18";
			this.priorityImageButton18.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton18.TabIndex = 15;
			this.priorityImageButton18.Tag = "3";
			this.priorityImageButton18.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton17
			//
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance("42");
			appearance42.Image = 42;
			appearance42.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance42.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton17.Appearance = appearance42;
			this.priorityImageButton17.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton17.ImageList = this.imageList1;
			// Row 2 starts at x = 10 with priorityImageButton17, the lowest-numbered button in
			// that row.
			this.priorityImageButton17.Location = new System.Drawing.Point(10, 70);
			this.priorityImageButton17.Name = "priorityImageButton17";
			this.priorityImageButton17.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton17.TabIndex = 14;
			this.priorityImageButton17.Tag = "3";
			this.priorityImageButton17.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton15
			//
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance("33");
			appearance33.Image = 33;
			appearance33.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance33.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton15.Appearance = appearance33;
			this.priorityImageButton15.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton15.ImageList = this.imageList1;
			// Column (190-10)/30 = 6 of row 1.
			this.priorityImageButton15.Location = new System.Drawing.Point(190, 40);
			this.priorityImageButton15.Name = "priorityImageButton15";
			this.priorityImageButton15.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton15.TabIndex = 13;
			this.priorityImageButton15.Tag = "3";
			this.priorityImageButton15.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton14
			//
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance("37");
			appearance37.Image = 37;
			appearance37.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance37.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton14.Appearance = appearance37;
			this.priorityImageButton14.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton14.ImageList = this.imageList1;
			this.priorityImageButton14.Location = new System.Drawing.Point(160, 40);
			this.priorityImageButton14.Name = "priorityImageButton14";
			this.priorityImageButton14.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton14.TabIndex = 12;
			this.priorityImageButton14.Tag = "3";
			this.priorityImageButton14.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton13
			//
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance("54");
			appearance54.Image = 54;
			appearance54.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance54.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton13.Appearance = appearance54;
			this.priorityImageButton13.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton13.ImageList = this.imageList1;
			// (130,10) puts this button in the top row at column 4, between priorityImageButton8
			// at x = 100 and priorityImageButton5 at x = 160.
			this.priorityImageButton13.Location = new System.Drawing.Point(130, 10);
			this.priorityImageButton13.Name = "priorityImageButton13";
			this.priorityImageButton13.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton13.TabIndex = 11;
			this.priorityImageButton13.Tag = "3";
			this.priorityImageButton13.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton12
			//
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance("30");
			appearance30.Image = 30;
			appearance30.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance30.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton12.Appearance = appearance30;
			this.priorityImageButton12.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton12.ImageList = this.imageList1;
			this.priorityImageButton12.Location = new System.Drawing.Point(100, 40);
			this.priorityImageButton12.Name = "priorityImageButton12";
			this.priorityImageButton12.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton12.TabIndex = 10;
			this.priorityImageButton12.Tag = "3";
			this.priorityImageButton12.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton11
			//
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("3");
			// Small indices such as 3 here and 2 on the next button come from the same imageList1
			// as the larger ones; the list is one shared index space for all grids.
			appearance3.Image = 3;
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton11.Appearance = appearance3;
			this.priorityImageButton11.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton11.ImageList = this.imageList1;
			this.priorityImageButton11.Location = new System.Drawing.Point(70, 40);
			this.priorityImageButton11.Name = "priorityImageButton11";
			this.priorityImageButton11.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton11.TabIndex = 9;
			this.priorityImageButton11.Tag = "3";
			this.priorityImageButton11.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton10
			//
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("2");
			appearance2.Image = 2;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton10.Appearance = appearance2;
			this.priorityImageButton10.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton10.ImageList = this.imageList1;
			this.priorityImageButton10.Location = new System.Drawing.Point(40, 40);
			this.priorityImageButton10.Name = "priorityImageButton10";
			this.priorityImageButton10.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton10.TabIndex = 8;
			this.priorityImageButton10.Tag = "3";
			this.priorityImageButton10.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton9
			//
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance("36");
			appearance36.Image = 36;
			appearance36.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance36.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton9.Appearance = appearance36;
			this.priorityImageButton9.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton9.ImageList = this.imageList1;
			// priorityImageButton9 sits at (130,40), between buttons 12 and 14 in row 1, yet its
			// TabIndex 7 is lower than both, so tabbing does not walk this row left to right.
			this.priorityImageButton9.Location = new System.Drawing.Point(130, 40);
			this.priorityImageButton9.Name = "priorityImageButton9";
			this.priorityImageButton9.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton9.TabIndex = 7;
			this.priorityImageButton9.Tag = "3";
			this.priorityImageButton9.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton7
			//
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance("48");
			appearance48.Image = 48;
			appearance48.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance48.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton7.Appearance = appearance48;
			this.priorityImageButton7.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton7.ImageList = this.imageList1;
			// (220,10) is the top-right cell, column 7 of row 0.
			this.priorityImageButton7.Location = new System.Drawing.Point(220, 10);
			this.priorityImageButton7.Name = "priorityImageButton7";
			this.priorityImageButton7.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton7.TabIndex = 6;
			this.priorityImageButton7.Tag = "3";
			this.priorityImageButton7.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton6
			//
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance("49");
			appearance49.Image = 49;
			appearance49.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance49.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton6.Appearance = appearance49;
			this.priorityImageButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton6.ImageList = this.imageList1;
			this.priorityImageButton6.Location = new System.Drawing.Point(190, 10);
			this.priorityImageButton6.Name = "priorityImageButton6";
			this.priorityImageButton6.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton6.TabIndex = 5;
			this.priorityImageButton6.Tag = "3";
			this.priorityImageButton6.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton5
			//
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance("50");
			appearance50.Image = 50;
			appearance50.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance50.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton5.Appearance = appearance50;
			this.priorityImageButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton5.ImageList = this.imageList1;
			// Column (160-10)/30 = 5 of the top row.
			this.priorityImageButton5.Location = new System.Drawing.Point(160, 10);
			this.priorityImageButton5.Name = "priorityImageButton5";
			this.priorityImageButton5.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton5.TabIndex = 4;
			this.priorityImageButton5.Tag = "3";
			this.priorityImageButton5.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton4
			//
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance("29");
			appearance29.Image = 29;
			appearance29.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance29.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton4.Appearance = appearance29;
			this.priorityImageButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton4.ImageList = this.imageList1;
			// (10,40) is the first cell of row 1, although its name number is the lowest among
			// that row's buttons.
			this.priorityImageButton4.Location = new System.Drawing.Point(10, 40);
			this.priorityImageButton4.Name = "priorityImageButton4";
			this.priorityImageButton4.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton4.TabIndex = 3;
			this.priorityImageButton4.Tag = "29";
			this.priorityImageButton4.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton3
			//
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance("52");
			appearance52.Image = 52;
			appearance52.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance52.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton3.Appearance = appearance52;
			this.priorityImageButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton3.ImageList = this.imageList1;
			// Column (70-10)/30 = 2 of the top row.
			this.priorityImageButton3.Location = new System.Drawing.Point(70, 10);
			this.priorityImageButton3.Name = "priorityImageButton3";
			this.priorityImageButton3.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton3.TabIndex = 2;
			this.priorityImageButton3.Tag = "3";
			this.priorityImageButton3.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityImageButton2
			//
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance("51");
			appearance51.Image = 51;
			appearance51.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance51.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.priorityImageButton2.Appearance = appearance51;
			this.priorityImageButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.priorityImageButton2.ImageList = this.imageList1;
			// Column 1 of the top row; its TabIndex 1 makes it the first grid button reached by
			// Tab.
			this.priorityImageButton2.Location = new System.Drawing.Point(40, 10);
			this.priorityImageButton2.Name = "priorityImageButton2";
			this.priorityImageButton2.Size = new System.Drawing.Size(25, 25);
			this.priorityImageButton2.TabIndex = 1;
			this.priorityImageButton2.Tag = "";
			this.priorityImageButton2.Click += new System.EventHandler(this.priorityImageButton_Click);
			//
			// priorityShowImageCheckbox
			//
			this.priorityShowImageCheckbox.Location = new System.Drawing.Point(20, 45);
			this.priorityShowImageCheckbox.Name = "priorityShowImageCheckbox";
			this.priorityShowImageCheckbox.Size = new System.Drawing.Size(90, 20);
			this.priorityShowImageCheckbox.TabIndex = 12;
			this.priorityShowImageCheckbox.Text = "Show Image";
			this.priorityShowImageCheckbox.CheckedChanged += new System.EventHandler(this.priorityShowImageCheckbox_CheckedChanged);
			//
			// priorityAcceptButton
			//
			this.priorityAcceptButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			// The button starts disabled; clicks cannot reach priorityAcceptButton_Click until
			// other code sets Enabled to true.
			this.priorityAcceptButton.Enabled = false;
			this.priorityAcceptButton.Location = new System.Drawing.Point(195, 285);
			this.priorityAcceptButton.Name = "priorityAcceptButton";
			this.priorityAcceptButton.Size = new System.Drawing.Size(75, 30);
			// With Cancel at TabIndex 6 and Accept at 7, Tab reaches Cancel first, matching their
			// left-to-right placement at x = 30 and x = 195.
			this.priorityAcceptButton.TabIndex = 7;
			this.priorityAcceptButton.Text = "Accept";
			this.priorityAcceptButton.Click += new System.EventHandler(this.priorityAcceptButton_Click);
			//
			// priorityCancelButton
			//
			this.priorityCancelButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			// Disabled at start like Accept, so priorityCancelButton_Click also runs only after
			// something enables it.
			this.priorityCancelButton.Enabled = false;
			this.priorityCancelButton.Location = new System.Drawing.Point(30, 285);
			this.priorityCancelButton.Name = "priorityCancelButton";
			this.priorityCancelButton.Size = new System.Drawing.Size(75, 30);
			this.priorityCancelButton.TabIndex = 6;
			this.priorityCancelButton.Text = "Cancel";
			this.priorityCancelButton.Click += new System.EventHandler(this.priorityCancelButton_Click);
			//
			// label32
			//
			this.label32.Location = new System.Drawing.Point(15, 15);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(40, 16);
			this.label32.TabIndex = 0;
			this.label32.Text = "Name";
			//
			// priorityName
			//
			this.priorityName.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			// Anchored Top, Left and Right, the box keeps its left edge at x = 55 and stretches as
			// the panel widens; at its initial width of 220 its right edge is at 275.
			this.priorityName.Location = new System.Drawing.Point(55, 15);
			this.priorityName.Name = "priorityName";
			this.priorityName.Size = new System.Drawing.Size(220, 20);
			this.priorityName.TabIndex = 1;
			this.priorityName.Text = "";
			// TextChanged fires on every keystroke and on every assignment to Text, so code that
			// fills the box from a selected node also triggers priorityName_TextChanged.
			this.priorityName.TextChanged += new System.EventHandler(this.priorityName_TextChanged);
			//
			// splitter16
			//
			this.splitter16.Location = new System.Drawing.Point(296, 0);
			this.splitter16.Name = "splitter16";
			this.splitter16.Size = new System.Drawing.Size(5, 339);
			this.splitter16.TabIndex = 1;
			// TabStop false leaves the splitter out of keyboard navigation.
			this.splitter16.TabStop = false;
			//
			// priorityTree1
			//
			this.priorityTree1.AllowDrop = true;
			// Attaches the toolbar manager's tool keyed "Priority Menu" as the tree's right-click
			// menu; that key has to match a popup tool defined on ultraToolbarsManager1.
			this.ultraToolbarsManager1.SetContextMenuUltra(this.priorityTree1, "Priority Menu");
			this.priorityTree1.Dock = System.Windows.Forms.DockStyle.Left;
			// HideSelection false keeps the selected node highlighted while focus is in the
			// details panel, so the node being edited stays visible.
			this.priorityTree1.HideSelection = false;
			// Sharing imageList1 with the icon buttons means a node's image index and a button's
			// Image index pick the same icon.
			this.priorityTree1.ImageList = this.imageList1;
			this.priorityTree1.Location = new System.Drawing.Point(0, 0);
			this.priorityTree1.Name = "priorityTree1";
			// An Override assigned to the tree acts as the default for every node that does not
			// set its own value.
			Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
			// AllowDelete lets the user remove selected nodes, which raises the BeforeDelete and
			// AfterDelete events wired below.
			override1.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			// LabelEdit enables in-place renaming of nodes, which raises the BeforeLabelEdit and
			// AfterLabelEdit events wired below.
			override1.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
			// Extended selection allows several nodes at once with Ctrl and Shift, so the delete
			// and drag handlers may receive more than one node.
			override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.priorityTree1.Override = override1;
			this.priorityTree1.ShowLines = false;
			this.priorityTree1.Size = new System.Drawing.Size(296, 339);
			this.priorityTree1.TabIndex = 0;
			// Deletion reaches two handlers: priorityTree1_BeforeDelete, wired further down, sees
			// the nodes before they are removed, and priorityTree1_AfterDelete runs once they are
			// gone.
			this.priorityTree1.AfterDelete += new Infragistics.Win.UltraWinTree.ChangedEventHandler(this.priorityTree1_AfterDelete);
			this.priorityTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.priorityTree1_DragOver);
			// AfterSelect fires after the selection has changed; BeforeSelect, wired a few lines
			// down, fires first, so any handling of the node being left belongs there.
			this.priorityTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.priorityTree1_AfterSelect);
			// SelectionDragStart is raised when the user starts dragging selected nodes; because
			// AllowDrop is also set, the same tree is the drop target for moving nodes within it.
			this.priorityTree1.SelectionDragStart += new System.EventHandler(this.priorityTree1_SelectionDragStart);
			// MouseEnter goes to MouseEnterAutoSelect, a handler not tied to this tree by name, so
			// changes to it affect every control that subscribes it.
			this.priorityTree1.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
			this.priorityTree1.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.priorityTree1_BeforeSelect);
			this.priorityTree1.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.priorityTree1_BeforeDelete);
			// MouseDown runs for every mouse button, right clicks included, in addition to the
			// selection events.
			this.priorityTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.priorityTree1_MouseDown);
			this.priorityTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.priorityTree1_DragDrop);
			// The start of a rename goes to the shared CommonBeforeLabelEdit, while the finished
			// edit goes to priorityTree_AfterNodeChanged through AfterLabelEdit.
			this.priorityTree1.BeforeLabelEdit += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.CommonBeforeLabelEdit);
			// QueryContinueDrag is raised repeatedly on the drag source while a drag is in
			// progress, which lets priorityTree1_QueryContinueDrag react to keys such as Escape.
			this.priorityTree1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.priorityTree1_QueryContinueDrag);
			// DragLeave fires when the pointer leaves the tree during a drag without dropping, the
			// counterpart to DragOver.
			this.priorityTree1.DragLeave += new System.EventHandler(this.priorityTree1_DragLeave);
			this.priorityTree1.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.priorityTree_AfterNodeChanged);
			//
			// ultraTabPageControl23
			//
			this.ultraTabPageControl23.Controls.Add(this.statusDetailsPanel);
			this.ultraTabPageControl23.Controls.Add(this.splitter19);
			this.ultraTabPageControl23.Controls.Add(this.statusTree1);
			// The far-off location keeps the page out of view until its owning tab control
			// positions it for display.
			this.ultraTabPageControl23.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl23.Name = "ultraTabPageControl23";
			// The width 598 equals 296 for the tree plus 5 for the splitter plus 297 for the
			// details panel, the same split used on the priority side.
			this.ultraTabPageControl23.Size = new System.Drawing.Size(598, 339);
			//
			// statusDetailsPanel
			//
			this.statusDetailsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.statusDetailsPanel.Controls.Add(this.statusImagePreview);
			this.statusDetailsPanel.Controls.Add(this.statusImagePanel);
			this.statusDetailsPanel.Controls.Add(this.statusShowImageCheckbox);
			this.statusDetailsPanel.Controls.Add(this.statusAcceptButton);
			this.statusDetailsPanel.Controls.Add(this.statusCancelButton);
			this.statusDetailsPanel.Controls.Add(this.label15);
			this.statusDetailsPanel.Controls.Add(this.statusName);
			this.statusDetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			// Disabling the whole details panel disables every child added above in one step, so
			// the name box, checkbox, image grid and buttons stay inert until the panel is
			// enabled.
			this.statusDetailsPanel.Enabled = false;
			// 301 = 296 + 5, the point just right of the splitter; since Dock is Fill, the layout
			// recomputes this position on every resize.
			this.statusDetailsPanel.Location = new System.Drawing.Point(301, 0);
			this.statusDetailsPanel.Name = "statusDetailsPanel";
			this.statusDetailsPanel.Size = new System.Drawing.Size(297, 339);
			this.statusDetailsPanel.TabIndex = 5;
			//
			// statusImagePreview
			//
			this.statusImagePreview.AcceptsFocus = false;
			// Unlike the grid buttons, this Appearance has no key and no Image, so the preview
			// shows nothing until code assigns an index from imageList1.
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImagePreview.Appearance = appearance1;
			this.statusImagePreview.BackColor = System.Drawing.Color.White;
			this.statusImagePreview.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.statusImagePreview.ImageList = this.imageList1;
			this.statusImagePreview.Location = new System.Drawing.Point(115, 45);
			this.statusImagePreview.Name = "statusImagePreview";
			this.statusImagePreview.ShowFocusRect = false;
			this.statusImagePreview.ShowOutline = false;
			this.statusImagePreview.Size = new System.Drawing.Size(25, 25);
			this.statusImagePreview.TabIndex = 14;
			// The preview starts hidden, so its image appears only after code sets Visible to
			// true.
			this.statusImagePreview.Visible = false;
			//
			// statusImagePanel
			//
			this.statusImagePanel.BackColor = System.Drawing.Color.White;
			this.statusImagePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// Forty status buttons fill the cells a 30-pixel pitch allows: x from 10 to 220 gives
			// (220-10)/30+1 = 8 columns, y from 10 to 130 gives 5 rows, and 8x5 = 40.
			this.statusImagePanel.Controls.Add(this.statusImageButton40);
			this.statusImagePanel.Controls.Add(this.statusImageButton39);
			this.statusImagePanel.Controls.Add(this.statusImageButton38);
			this.statusImagePanel.Controls.Add(this.statusImageButton37);
			this.statusImagePanel.Controls.Add(this.statusImageButton36);
			this.statusImagePanel.Controls.Add(this.statusImageButton35);
			this.statusImagePanel.Controls.Add(this.statusImageButton34);
			this.statusImagePanel.Controls.Add(this.statusImageButton33);
			this.statusImagePanel.Controls.Add(this.statusImageButton32);
			this.statusImagePanel.Controls.Add(this.statusImageButton31);
			this.statusImagePanel.Controls.Add(this.statusImageButton30);
			this.statusImagePanel.Controls.Add(this.statusImageButton29);
			this.statusImagePanel.Controls.Add(this.statusImageButton28);
			this.statusImagePanel.Controls.Add(this.statusImageButton27);
			this.statusImagePanel.Controls.Add(this.statusImageButton26);
			this.statusImagePanel.Controls.Add(this.statusImageButton25);
			this.statusImagePanel.Controls.Add(this.statusImageButton24);
			this.statusImagePanel.Controls.Add(this.statusImageButton16);
			this.statusImagePanel.Controls.Add(this.statusImageButton4);
			this.statusImagePanel.Controls.Add(this.statusImageButton23);
			this.statusImagePanel.Controls.Add(this.statusImageButton22);
			this.statusImagePanel.Controls.Add(this.statusImageButton21);
			this.statusImagePanel.Controls.Add(this.statusImageButton20);
			this.statusImagePanel.Controls.Add(this.statusImageButton19);
			this.statusImagePanel.Controls.Add(this.statusImageButton18);
			this.statusImagePanel.Controls.Add(this.statusImageButton17);
			this.statusImagePanel.Controls.Add(this.statusImageButton15);
			this.statusImagePanel.Controls.Add(this.statusImageButton14);
			this.statusImagePanel.Controls.Add(this.statusImageButton5);
			this.statusImagePanel.Controls.Add(this.statusImageButton12);
			this.statusImagePanel.Controls.Add(this.statusImageButton11);
			this.statusImagePanel.Controls.Add(this.statusImageButton10);
			this.statusImagePanel.Controls.Add(this.statusImageButton13);
			this.statusImagePanel.Controls.Add(this.statusImageButton8);
			this.statusImagePanel.Controls.Add(this.statusImageButton7);
			this.statusImagePanel.Controls.Add(this.statusImageButton6);
			this.statusImagePanel.Controls.Add(this.statusImageButton9);
			this.statusImagePanel.Controls.Add(this.statusImageButton3);
			this.statusImagePanel.Controls.Add(this.statusImageButton2);
			this.statusImagePanel.Controls.Add(this.statusImageButton1);
			// Placed at (20,80), the panel's bottom edge is at 80+165 = 245 inside the details
			// panel.
			this.statusImagePanel.Location = new System.Drawing.Point(20, 80);
			this.statusImagePanel.Name = "statusImagePanel";
			this.statusImagePanel.Size = new System.Drawing.Size(260, 165);
			this.statusImagePanel.TabIndex = 13;
			//
			// statusImageButton40
			//
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance("56");
			appearance56.Image = 56;
			appearance56.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance56.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton40.Appearance = appearance56;
			this.statusImageButton40.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.statusImageButton40.ImageList = this.imageList1;
			// (220,130) is column 7 of row 4, the bottom-right cell of the 8x5 grid.
			this.statusImageButton40.Location = new System.Drawing.Point(220, 130);
			this.statusImageButton40.Name = "statusImageButton40";
			this.statusImageButton40.Size = new System.Drawing.Size(25, 25);
			// TabIndex orders controls only within their parent, so the status buttons' values
			// from 79 downward never interleave with the priority grid's own sequence.
			this.statusImageButton40.TabIndex = 79;
			this.statusImageButton40.Tag = "3";
			this.statusImageButton40.Click += new System.EventHandler(this.statusImageButton_Click);
			//
			// statusImageButton39
			//
			Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance("72");
			appearance72.Image = 72;
			appearance72.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance72.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton39.Appearance = appearance72;
			this.statusImageButton39.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.statusImageButton39.ImageList = this.imageList1;
			this.statusImageButton39.Location = new System.Drawing.Point(190, 130);
			this.statusImageButton39.Name = "statusImageButton39";
			this.statusImageButton39.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton39.TabIndex = 78;
			this.statusImageButton39.Tag = "3";
			this.statusImageButton39.Click += new System.EventHandler(this.statusImageButton_Click);
			//
			// statusImageButton38
			//
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance("64");
			appearance64.Image = 64;
			appearance64.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance64.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton38.Appearance = appearance64;
			this.statusImageButton38.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.statusImageButton38.ImageList = this.imageList1;
			// Column (160-10)/30 = 5 of row 4, two cells left of statusImageButton40.
			this.statusImageButton38.Location = new System.Drawing.Point(160, 130);
			this.statusImageButton38.Name = "statusImageButton38";
			this.statusImageButton38.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton38.TabIndex = 77;
			this.statusImageButton38.Tag = "3";
			this.statusImageButton38.Click += new System.EventHandler(this.statusImageButton_Click);
			//
			// statusImageButton37
			//
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance("47");
			appearance47.Image = 47;
			appearance47.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance47.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton37.Appearance = appearance47;
			this.statusImageButton37.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			// This assignment gives appearance47's integer Image a list to index into; like every
			// other grid button, the icon comes from imageList1.
			this.statusImageButton37.ImageList = this.imageList1;
		}
	}
}
