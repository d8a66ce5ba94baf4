/*
 * Sets up the status editor and three tree tabs on MainForm: it only assigns properties and wires
 * events, and never reads or changes data. Thirty-seven status image buttons are placed on a grid
 * of 25-pixel cells spaced 30 pixels apart. Each of them except statusImageButton37 shows one
 * image from imageList1, and all of them raise the same statusImageButton_Click handler. A name
 * box, a show-image checkbox, and Accept and Cancel buttons complete the editor. statusTree1 lists
 * the statuses and has its own context menu, editing, deletion and drag-and-drop hooks. Three more
 * tab pages each pair a read-only text editor with a tree, and their layout depends on the order
 * in which the controls are added. Every control field must already be assigned before
 * InitializeStatuses runs, because each line dereferences one and would throw
 * NullReferenceException on a null field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;  
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinPrintPreviewDialog;

namespace TaskTrackAnalyst
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lays out the status editor and tree tabs; image buttons use a 30-pixel grid, columns x =
		/// 10 through 220.
		/// </summary>
		private void InitializeStatuses()
		{
			// Each Appearance is built with a key string equal to the number in its name, and that
			// same number later becomes its Image index, so appearance46 ends up showing image 46
			// of imageList1. The declaration order does not match the order in which buttons use
			// them, and each appearance is attached to exactly one button below.
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance("46");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance("45");
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance("44");
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance("55");
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance("58");
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance("57");
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance("60");
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance("59");
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance("61");
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance("65");
			Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance("63");
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance("62");
			Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance("67");
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance("34");
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance("53");
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance("66");
			Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance("70");
			Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance("69");
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance("40");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance("38");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance("43");
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance("42");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance("33");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance("37");
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance("54");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance("30");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("3");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("2");
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance("36");
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance("48");
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance("49");
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance("50");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance("29");
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance("52");
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance("51");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance("1");
			// The two root nodes for statusTree1 are created up front; they get their text and are
			// added to the tree in a single AddRange call further down.
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode11 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode12 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			// Three separate Override objects go to statusTree1, resourceTree2 and contactsTree2
			// respectively, so each tree's delete, edit, selection and sort settings are
			// configured independently of the others.
			Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.UltraWinTree.Override _override3 = new Infragistics.Win.UltraWinTree.Override();
			//
			// statusImageButton37
			// 
			this.statusImageButton37.Location = new System.Drawing.Point(130, 130);
			// statusImageButton37 closes the fifth row at x = 130, where the 30-pixel step is (130
			// − 10) / 30 = column 4 from zero. Only its position, size, tag and click hook are
			// set; no Appearance or ImageList is given to it.
			this.statusImageButton37.Name = "statusImageButton37";
			this.statusImageButton37.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton37.TabIndex = 76;
			this.statusImageButton37.Tag = "3";
			// All 37 buttons subscribe to this one handler, and the Click event carries no data of
			// its own, so anything that differs per button has to come from the sender object,
			// such as its Tag or Appearance.
			this.statusImageButton37.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton36
			// 
			appearance46.Image = 46;
			// Image holds an integer index rather than a picture; together with the ImageList
			// assigned two lines below, entry 46 of imageList1 is drawn centred both horizontally
			// and vertically inside the 25 by 25 button.
			appearance46.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance46.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton36.Appearance = appearance46;
			// Every image button gets the same ButtonSoft style, so the whole grid looks alike and
			// no button stands out by its border.
			this.statusImageButton36.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton36.ImageList = this.imageList1;
			// Row y = 130 is the last and shortest row: it holds only five buttons, at x = 10, 40,
			// 70, 100 and 130, while each row above has eight, from x = 10 to 220.
			this.statusImageButton36.Location = new System.Drawing.Point(100, 130);
			this.statusImageButton36.Name = "statusImageButton36";
			this.statusImageButton36.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton36.TabIndex = 75;
			// Tag is a string, not a number. Most buttons carry "3", statusImageButton9 carries
			// "29", and statusImageButton1 and 2 carry an empty string, so any code reading Tag
			// meets three different values across the grid.
			this.statusImageButton36.Tag = "3";
			this.statusImageButton36.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton35
			// 
			appearance45.Image = 45;
			appearance45.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance45.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton35.Appearance = appearance45;
			this.statusImageButton35.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton35.ImageList = this.imageList1;
			// Positions follow x = 10 + 30 × column and y = 10 + 30 × row, counting from zero;
			// statusImageButton35 at (70, 130) is column 2 of row 4. The 5-pixel gap between
			// buttons is the 30-pixel step minus the 25-pixel size.
			this.statusImageButton35.Location = new System.Drawing.Point(70, 130);
			this.statusImageButton35.Name = "statusImageButton35";
			this.statusImageButton35.Size = new System.Drawing.Size(25, 25);
			// TabIndex falls by one with each block, from 76 for statusImageButton37 to 40 for
			// statusImageButton1, so keyboard tabbing visits the buttons in exactly the reverse of
			// the order they appear here.
			this.statusImageButton35.TabIndex = 74;
			this.statusImageButton35.Tag = "3";
			this.statusImageButton35.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton34
			// 
			appearance44.Image = 44;
			appearance44.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance44.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton34.Appearance = appearance44;
			this.statusImageButton34.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton34.ImageList = this.imageList1;
			// statusImageButton34 takes column 1 of the last row and shows image 44; its
			// appearance comes from the third declaration at the top.
			this.statusImageButton34.Location = new System.Drawing.Point(40, 130);
			this.statusImageButton34.Name = "statusImageButton34";
			this.statusImageButton34.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton34.TabIndex = 73;
			this.statusImageButton34.Tag = "3";
			this.statusImageButton34.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton33
			// 
			appearance55.Image = 55;
			appearance55.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance55.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton33.Appearance = appearance55;
			this.statusImageButton33.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton33.ImageList = this.imageList1;
			// statusImageButton33 opens the fifth row at x = 10 but shows image 55. Button
			// numbers, image numbers and grid cells are three independent orderings, so locate a
			// button by its Location, not by its number.
			this.statusImageButton33.Location = new System.Drawing.Point(10, 130);
			this.statusImageButton33.Name = "statusImageButton33";
			this.statusImageButton33.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton33.TabIndex = 72;
			this.statusImageButton33.Tag = "3";
			this.statusImageButton33.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton32
			// 
			appearance58.Image = 58;
			appearance58.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance58.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton32.Appearance = appearance58;
			this.statusImageButton32.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton32.ImageList = this.imageList1;
			// Row y = 100 is listed from right to left: statusImageButton32 at x = 220, the eighth
			// and last column, down to statusImageButton25 at x = 10.
			this.statusImageButton32.Location = new System.Drawing.Point(220, 100);
			this.statusImageButton32.Name = "statusImageButton32";
			this.statusImageButton32.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton32.TabIndex = 71;
			this.statusImageButton32.Tag = "3";
			this.statusImageButton32.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton31
			// 
			appearance57.Image = 57;
			appearance57.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance57.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton31.Appearance = appearance57;
			this.statusImageButton31.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton31.ImageList = this.imageList1;
			// Column x = 190 is index 6, since (190 − 10) / 30 = 6; statusImageButton31 shows
			// image 57 there.
			this.statusImageButton31.Location = new System.Drawing.Point(190, 100);
			this.statusImageButton31.Name = "statusImageButton31";
			this.statusImageButton31.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton31.TabIndex = 70;
			this.statusImageButton31.Tag = "3";
			this.statusImageButton31.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton30
			// 
			appearance60.Image = 60;
			appearance60.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance60.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton30.Appearance = appearance60;
			this.statusImageButton30.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton30.ImageList = this.imageList1;
			// statusImageButton30 fills column 5 of the fourth row with image 60, which is out of
			// step with its neighbours 57 and 59.
			this.statusImageButton30.Location = new System.Drawing.Point(160, 100);
			this.statusImageButton30.Name = "statusImageButton30";
			this.statusImageButton30.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton30.TabIndex = 69;
			this.statusImageButton30.Tag = "3";
			this.statusImageButton30.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton29
			// 
			appearance59.Image = 59;
			appearance59.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance59.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton29.Appearance = appearance59;
			this.statusImageButton29.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton29.ImageList = this.imageList1;
			// statusImageButton29 sits at (130, 100), directly above statusImageButton37 at (130,
			// 130), the last cell of the bottom row.
			this.statusImageButton29.Location = new System.Drawing.Point(130, 100);
			this.statusImageButton29.Name = "statusImageButton29";
			this.statusImageButton29.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton29.TabIndex = 68;
			this.statusImageButton29.Tag = "3";
			this.statusImageButton29.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton28
			// 
			appearance61.Image = 61;
			appearance61.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance61.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton28.Appearance = appearance61;
			this.statusImageButton28.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton28.ImageList = this.imageList1;
			// statusImageButton28 at (100, 100) shows image 61; its TabIndex of 67 follows 66 for
			// statusImageButton27 just to its left.
			this.statusImageButton28.Location = new System.Drawing.Point(100, 100);
			this.statusImageButton28.Name = "statusImageButton28";
			this.statusImageButton28.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton28.TabIndex = 67;
			this.statusImageButton28.Tag = "3";
			this.statusImageButton28.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton27
			// 
			appearance65.Image = 65;
			appearance65.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance65.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton27.Appearance = appearance65;
			this.statusImageButton27.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton27.ImageList = this.imageList1;
			// statusImageButton27 occupies column 2 of row 3 and shows image 65.
			this.statusImageButton27.Location = new System.Drawing.Point(70, 100);
			this.statusImageButton27.Name = "statusImageButton27";
			this.statusImageButton27.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton27.TabIndex = 66;
			this.statusImageButton27.Tag = "3";
			this.statusImageButton27.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton26
			// 
			appearance63.Image = 63;
			appearance63.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance63.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton26.Appearance = appearance63;
			this.statusImageButton26.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton26.ImageList = this.imageList1;
			// statusImageButton26 at (40, 100) uses image 63, while the next button, 25, uses 62,
			// so image order here runs opposite to the column order.
			this.statusImageButton26.Location = new System.Drawing.Point(40, 100);
			this.statusImageButton26.Name = "statusImageButton26";
			this.statusImageButton26.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton26.TabIndex = 65;
			this.statusImageButton26.Tag = "3";
			this.statusImageButton26.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton25
			// 
			appearance62.Image = 62;
			appearance62.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance62.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton25.Appearance = appearance62;
			this.statusImageButton25.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton25.ImageList = this.imageList1;
			// statusImageButton25 starts row y = 100 at x = 10, and its TabIndex 64 makes it the
			// first button of this row reached by Tab.
			this.statusImageButton25.Location = new System.Drawing.Point(10, 100);
			this.statusImageButton25.Name = "statusImageButton25";
			this.statusImageButton25.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton25.TabIndex = 64;
			this.statusImageButton25.Tag = "3";
			this.statusImageButton25.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton24
			// 
			appearance67.Image = 67;
			appearance67.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance67.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton24.Appearance = appearance67;
			this.statusImageButton24.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton24.ImageList = this.imageList1;
			// statusImageButton24 ends row y = 70 at x = 220; the rest of that row, buttons 23
			// down to 17, comes after two blocks that belong to other rows.
			this.statusImageButton24.Location = new System.Drawing.Point(220, 70);
			this.statusImageButton24.Name = "statusImageButton24";
			this.statusImageButton24.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton24.TabIndex = 63;
			this.statusImageButton24.Tag = "3";
			this.statusImageButton24.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton16
			// 
			appearance34.Image = 34;
			appearance34.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance34.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton16.Appearance = appearance34;
			this.statusImageButton16.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton16.ImageList = this.imageList1;
			// statusImageButton16 is listed among the third-row buttons but sits at (220, 40), the
			// last cell of the second row. Its TabIndex of 62 falls between statusImageButton4 at
			// (100, 10) with 61 and statusImageButton24 at (220, 70) with 63, so keyboard focus
			// jumps across rows here.
			this.statusImageButton16.Location = new System.Drawing.Point(220, 40);
			this.statusImageButton16.Name = "statusImageButton16";
			this.statusImageButton16.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton16.TabIndex = 62;
			this.statusImageButton16.Tag = "3";
			this.statusImageButton16.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton4
			// 
			appearance53.Image = 53;
			appearance53.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance53.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton4.Appearance = appearance53;
			this.statusImageButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton4.ImageList = this.imageList1;
			// statusImageButton4 belongs to the first row at y = 10, between statusImageButton3 at
			// x = 70 and statusImageButton5 at x = 130, even though its block appears amid the
			// third row.
			this.statusImageButton4.Location = new System.Drawing.Point(100, 10);
			this.statusImageButton4.Name = "statusImageButton4";
			this.statusImageButton4.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton4.TabIndex = 61;
			this.statusImageButton4.Tag = "3";
			this.statusImageButton4.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton23
			// 
			appearance66.Image = 66;
			appearance66.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance66.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton23.Appearance = appearance66;
			this.statusImageButton23.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton23.ImageList = this.imageList1;
			// statusImageButton23 at (190, 70) resumes the third row, which continues leftwards
			// block by block down to x = 10.
			this.statusImageButton23.Location = new System.Drawing.Point(190, 70);
			this.statusImageButton23.Name = "statusImageButton23";
			this.statusImageButton23.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton23.TabIndex = 60;
			this.statusImageButton23.Tag = "3";
			this.statusImageButton23.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton22
			// 
			appearance70.Image = 70;
			appearance70.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance70.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton22.Appearance = appearance70;
			this.statusImageButton22.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton22.ImageList = this.imageList1;
			// statusImageButton22 takes column 5 of row y = 70 with image 70, the highest image
			// index used in the grid.
			this.statusImageButton22.Location = new System.Drawing.Point(160, 70);
			this.statusImageButton22.Name = "statusImageButton22";
			this.statusImageButton22.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton22.TabIndex = 59;
			this.statusImageButton22.Tag = "3";
			this.statusImageButton22.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton21
			// 
			appearance69.Image = 69;
			appearance69.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance69.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton21.Appearance = appearance69;
			this.statusImageButton21.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton21.ImageList = this.imageList1;
			// statusImageButton21 at (130, 70) shows image 69 and sits in the same column as
			// buttons 5, 13, 29 and 37.
			this.statusImageButton21.Location = new System.Drawing.Point(130, 70);
			this.statusImageButton21.Name = "statusImageButton21";
			this.statusImageButton21.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton21.TabIndex = 58;
			this.statusImageButton21.Tag = "3";
			this.statusImageButton21.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton20
			// 
			appearance40.Image = 40;
			appearance40.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance40.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton20.Appearance = appearance40;
			this.statusImageButton20.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton20.ImageList = this.imageList1;
			// statusImageButton20 at (100, 70) is column 3, because (100 − 10) / 30 = 3.
			this.statusImageButton20.Location = new System.Drawing.Point(100, 70);
			this.statusImageButton20.Name = "statusImageButton20";
			this.statusImageButton20.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton20.TabIndex = 57;
			this.statusImageButton20.Tag = "3";
			this.statusImageButton20.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton19
			// 
			appearance38.Image = 38;
			appearance38.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance38.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton19.Appearance = appearance38;
			this.statusImageButton19.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton19.ImageList = this.imageList1;
			// statusImageButton19 at (70, 70) shows image 38.
			this.statusImageButton19.Location = new System.Drawing.Point(70, 70);
			this.statusImageButton19.Name = "statusImageButton19";
			this.statusImageButton19.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton19.TabIndex = 56;
			this.statusImageButton19.Tag = "3";
			this.statusImageButton19.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton18
			// 
			appearance43.Image = 43;
			appearance43.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance43.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton18.Appearance = appearance43;
			this.statusImageButton18.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton18.ImageList = this.imageList1;
			// statusImageButton18 at (40, 70) shows image 43, with TabIndex 55 just after its
			// left-hand neighbour's 54.
			this.statusImageButton18.Location = new System.Drawing.Point(40, 70);
			this.statusImageButton18.Name = "statusImageButton18";
			this.statusImageButton18.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton18.TabIndex = 55;
			this.statusImageButton18.Tag = "3";
			this.statusImageButton18.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton17
			// 
			appearance42.Image = 42;
			appearance42.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance42.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton17.Appearance = appearance42;
			this.statusImageButton17.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton17.ImageList = this.imageList1;
			// statusImageButton17 opens row y = 70 at x = 10 and carries the lowest TabIndex in
			// that row, 54.
			this.statusImageButton17.Location = new System.Drawing.Point(10, 70);
			this.statusImageButton17.Name = "statusImageButton17";
			this.statusImageButton17.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton17.TabIndex = 54;
			this.statusImageButton17.Tag = "3";
			this.statusImageButton17.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton15
			// 
			appearance33.Image = 33;
			appearance33.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance33.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton15.Appearance = appearance33;
			this.statusImageButton15.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton15.ImageList = this.imageList1;
			// statusImageButton15 at (190, 40) is in the second row, next to statusImageButton16
			// at x = 220 that was placed earlier.
			this.statusImageButton15.Location = new System.Drawing.Point(190, 40);
			this.statusImageButton15.Name = "statusImageButton15";
			this.statusImageButton15.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton15.TabIndex = 53;
			this.statusImageButton15.Tag = "3";
			this.statusImageButton15.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton14
			// 
			appearance37.Image = 37;
			appearance37.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance37.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton14.Appearance = appearance37;
			this.statusImageButton14.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton14.ImageList = this.imageList1;
			// statusImageButton14 at (160, 40) shows image 37.
			this.statusImageButton14.Location = new System.Drawing.Point(160, 40);
			this.statusImageButton14.Name = "statusImageButton14";
			this.statusImageButton14.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton14.TabIndex = 52;
			this.statusImageButton14.Tag = "3";
			this.statusImageButton14.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton5
			// 
			appearance54.Image = 54;
			appearance54.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance54.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton5.Appearance = appearance54;
			this.statusImageButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton5.ImageList = this.imageList1;
			// statusImageButton5 returns to the first row at (130, 10), another block whose
			// position does not follow its place in the listing.
			this.statusImageButton5.Location = new System.Drawing.Point(130, 10);
			this.statusImageButton5.Name = "statusImageButton5";
			this.statusImageButton5.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton5.TabIndex = 51;
			this.statusImageButton5.Tag = "3";
			this.statusImageButton5.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton12
			// 
			appearance30.Image = 30;
			appearance30.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance30.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton12.Appearance = appearance30;
			this.statusImageButton12.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton12.ImageList = this.imageList1;
			// statusImageButton12 at (100, 40) shows image 30.
			this.statusImageButton12.Location = new System.Drawing.Point(100, 40);
			this.statusImageButton12.Name = "statusImageButton12";
			this.statusImageButton12.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton12.TabIndex = 50;
			this.statusImageButton12.Tag = "3";
			this.statusImageButton12.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton11
			// 
			appearance3.Image = 3;
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton11.Appearance = appearance3;
			this.statusImageButton11.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton11.ImageList = this.imageList1;
			// statusImageButton11 at (70, 40) shows image 3, which is also the value of its Tag
			// string.
			this.statusImageButton11.Location = new System.Drawing.Point(70, 40);
			this.statusImageButton11.Name = "statusImageButton11";
			this.statusImageButton11.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton11.TabIndex = 49;
			this.statusImageButton11.Tag = "3";
			this.statusImageButton11.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton10
			// 
			appearance2.Image = 2;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton10.Appearance = appearance2;
			this.statusImageButton10.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton10.ImageList = this.imageList1;
			// statusImageButton10 at (40, 40) shows image 2 from imageList1.
			this.statusImageButton10.Location = new System.Drawing.Point(40, 40);
			this.statusImageButton10.Name = "statusImageButton10";
			this.statusImageButton10.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton10.TabIndex = 48;
			this.statusImageButton10.Tag = "3";
			this.statusImageButton10.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton13
			// 
			appearance36.Image = 36;
			appearance36.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance36.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton13.Appearance = appearance36;
			this.statusImageButton13.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton13.ImageList = this.imageList1;
			// statusImageButton13 fills (130, 40), the cell between buttons 12 and 14, although it
			// is listed after both.
			this.statusImageButton13.Location = new System.Drawing.Point(130, 40);
			this.statusImageButton13.Name = "statusImageButton13";
			this.statusImageButton13.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton13.TabIndex = 47;
			this.statusImageButton13.Tag = "3";
			this.statusImageButton13.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton8
			// 
			appearance48.Image = 48;
			appearance48.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance48.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton8.Appearance = appearance48;
			this.statusImageButton8.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton8.ImageList = this.imageList1;
			// statusImageButton8 ends the first row at x = 220, the rightmost column shared by
			// every full row.
			this.statusImageButton8.Location = new System.Drawing.Point(220, 10);
			this.statusImageButton8.Name = "statusImageButton8";
			this.statusImageButton8.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton8.TabIndex = 46;
			this.statusImageButton8.Tag = "3";
			this.statusImageButton8.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton7
			// 
			appearance49.Image = 49;
			appearance49.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance49.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton7.Appearance = appearance49;
			this.statusImageButton7.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton7.ImageList = this.imageList1;
			// statusImageButton7 at (190, 10) shows image 49.
			this.statusImageButton7.Location = new System.Drawing.Point(190, 10);
			this.statusImageButton7.Name = "statusImageButton7";
			this.statusImageButton7.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton7.TabIndex = 45;
			this.statusImageButton7.Tag = "3";
			this.statusImageButton7.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton6
			// 
			appearance50.Image = 50;
			appearance50.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance50.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton6.Appearance = appearance50;
			this.statusImageButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton6.ImageList = this.imageList1;
			// statusImageButton6 at (160, 10) has TabIndex 44, so in tab order it comes right
			// after statusImageButton9 at (10, 40), which has 43.
			this.statusImageButton6.Location = new System.Drawing.Point(160, 10);
			this.statusImageButton6.Name = "statusImageButton6";
			this.statusImageButton6.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton6.TabIndex = 44;
			this.statusImageButton6.Tag = "3";
			this.statusImageButton6.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton9
			// 
			appearance29.Image = 29;
			appearance29.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance29.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton9.Appearance = appearance29;
			this.statusImageButton9.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton9.ImageList = this.imageList1;
			// statusImageButton9 opens the second row at (10, 40) and shows image 29.
			this.statusImageButton9.Location = new System.Drawing.Point(10, 40);
			this.statusImageButton9.Name = "statusImageButton9";
			this.statusImageButton9.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton9.TabIndex = 43;
			// This is the only Tag besides "3" and the empty string; here it equals the button's
			// image index of 29, just as statusImageButton11's Tag "3" equals its image index of
			// 3.
			this.statusImageButton9.Tag = "29";
			this.statusImageButton9.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton3
			// 
			appearance52.Image = 52;
			appearance52.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance52.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton3.Appearance = appearance52;
			this.statusImageButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton3.ImageList = this.imageList1;
			// statusImageButton3 at (70, 10) shows image 52 and has TabIndex 42.
			this.statusImageButton3.Location = new System.Drawing.Point(70, 10);
			this.statusImageButton3.Name = "statusImageButton3";
			this.statusImageButton3.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton3.TabIndex = 42;
			this.statusImageButton3.Tag = "3";
			this.statusImageButton3.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton2
			// 
			appearance51.Image = 51;
			appearance51.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance51.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton2.Appearance = appearance51;
			this.statusImageButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton2.ImageList = this.imageList1;
			// statusImageButton2 at (40, 10) shows image 51.
			this.statusImageButton2.Location = new System.Drawing.Point(40, 10);
			this.statusImageButton2.Name = "statusImageButton2";
			this.statusImageButton2.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton2.TabIndex = 41;
			// statusImageButton2 and statusImageButton1 are the only buttons with an empty Tag, so
			// anything that reads the Tag sees nothing here, where every other button has a number
			// string.
			this.statusImageButton2.Tag = "";
			this.statusImageButton2.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusImageButton1
			// 
			appearance1.Image = 1;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.statusImageButton1.Appearance = appearance1;
			this.statusImageButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.statusImageButton1.ImageList = this.imageList1;
			// statusImageButton1 is the top-left cell, (10, 10), with the lowest TabIndex, 40, so
			// it is the first image button reached by Tab.
			this.statusImageButton1.Location = new System.Drawing.Point(10, 10);
			this.statusImageButton1.Name = "statusImageButton1";
			this.statusImageButton1.Size = new System.Drawing.Size(25, 25);
			this.statusImageButton1.TabIndex = 40;
			this.statusImageButton1.Tag = "";
			this.statusImageButton1.Click += new System.EventHandler(this.statusImageButton_Click);
			// 
			// statusShowImageCheckbox
			// 
			this.statusShowImageCheckbox.Location = new System.Drawing.Point(20, 45);
			// Only position, size, caption and the CheckedChanged hook are set; the checked state
			// is left at the control's default.
			this.statusShowImageCheckbox.Name = "statusShowImageCheckbox";
			this.statusShowImageCheckbox.Size = new System.Drawing.Size(90, 20);
			this.statusShowImageCheckbox.TabIndex = 12;
			this.statusShowImageCheckbox.Text = "Show Image";
			// CheckedChanged fires whenever the checked state flips, whether the user clicks or
			// code assigns it.
			this.statusShowImageCheckbox.CheckedChanged += new System.EventHandler(this.statusShowImageCheckbox_CheckedChanged);
			// 
			// statusAcceptButton
			// 
			this.statusAcceptButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			// Accept and Cancel both start disabled, so neither can be clicked until some handler
			// sets Enabled to true.
			this.statusAcceptButton.Enabled = false;
			// Anchored Bottom and Left, the button keeps a fixed distance from its container's
			// bottom and left edges, so it moves down as the container grows taller but never
			// shifts sideways.
			this.statusAcceptButton.Location = new System.Drawing.Point(195, 285);
			this.statusAcceptButton.Name = "statusAcceptButton";
			this.statusAcceptButton.Size = new System.Drawing.Size(75, 30);
			this.statusAcceptButton.TabIndex = 7;
			this.statusAcceptButton.Text = "Accept";
			this.statusAcceptButton.Click += new System.EventHandler(this.statusAcceptButton_Click);
			// 
			// statusCancelButton
			// 
			this.statusCancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.statusCancelButton.Enabled = false;
			// Cancel sits at x = 30 and Accept at x = 195 on the same y = 285 line, both 75 by 30;
			// Cancel's TabIndex 6 puts it before Accept's 7 in tab order.
			this.statusCancelButton.Location = new System.Drawing.Point(30, 285);
			this.statusCancelButton.Name = "statusCancelButton";
			this.statusCancelButton.Size = new System.Drawing.Size(75, 30);
			this.statusCancelButton.TabIndex = 6;
			this.statusCancelButton.Text = "Cancel";
			this.statusCancelButton.Click += new System.EventHandler(this.statusCancelButton_Click);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(15, 15);
			// label15 is only the caption for statusName; TabIndex 0 and 1 put the caption and the
			// name box first in this group's tab order.
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(40, 16);
			this.label15.TabIndex = 0;
			this.label15.Text = "Name";
			// 
			// statusName
			// 
			this.statusName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			// statusName starts at x = 55, right after the 40-pixel label at x = 15. With Top,
			// Left and Right anchoring, its width grows by exactly as much as its container does
			// while its left edge stays put.
			this.statusName.Location = new System.Drawing.Point(55, 15);
			this.statusName.Name = "statusName";
			this.statusName.Size = new System.Drawing.Size(220, 20);
			this.statusName.TabIndex = 1;
			this.statusName.Text = "";
			// TextChanged is raised for assignments from code as well as for typing, so the
			// handler also runs whenever code loads a name into this box.
			this.statusName.TextChanged += new System.EventHandler(this.statusName_TextChanged);
			// 
			// splitter19
			// 
			this.splitter19.Location = new System.Drawing.Point(296, 0);
			// splitter19 starts at x = 296, the same as statusTree1's width, and is 5 pixels wide
			// and 339 tall to match the tree. TabStop false keeps it out of keyboard tabbing.
			this.splitter19.Name = "splitter19";
			this.splitter19.Size = new System.Drawing.Size(5, 339);
			this.splitter19.TabIndex = 1;
			this.splitter19.TabStop = false;
			// 
			// statusTree1
			// 
			this.statusTree1.AllowDrop = true;
			// The context menu is attached through ultraToolbarsManager1 by the string key "Status
			// Menu". Right-clicking shows whatever tool the manager holds under that exact key, so
			// renaming it there means changing it here too.
			this.ultraToolbarsManager1.SetContextMenuUltra(this.statusTree1, "Status Menu");
			// Docked Left, the tree keeps its 296-pixel width and full height, and the splitter
			// beside it lets the user drag that width.
			this.statusTree1.Dock = System.Windows.Forms.DockStyle.Left;
			// HideSelection false keeps the selected node highlighted when focus moves to the name
			// box or the Accept and Cancel buttons.
			this.statusTree1.HideSelection = false;
			this.statusTree1.ImageList = this.imageList1;
			this.statusTree1.Location = new System.Drawing.Point(0, 0);
			this.statusTree1.Name = "statusTree1";
			// The tree starts with two root nodes, "Complete" and "Running"; no keys or images are
			// set for them here.
			ultraTreeNode11.Text = "Complete";
			ultraTreeNode12.Text = "Running";
			this.statusTree1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
																								   ultraTreeNode11,
																								   ultraTreeNode12});
			// _override1 lets the user delete nodes, rename them in place and select several at
			// once. Without these permissions, users could not start the deletions and label edits
			// that the BeforeDelete, AfterDelete, BeforeLabelEdit and AfterLabelEdit hooks below
			// respond to.
			_override1.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			_override1.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
			_override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.statusTree1.Override = _override1;
			this.statusTree1.ShowLines = false;
			this.statusTree1.Size = new System.Drawing.Size(296, 339);
			this.statusTree1.TabIndex = 0;
			// AfterDelete pairs with the BeforeDelete hook below, so the class sees a deletion
			// both before and after the nodes are removed.
			this.statusTree1.AfterDelete += new Infragistics.Win.UltraWinTree.ChangedEventHandler(this.statusTree1_AfterDelete);
			// SelectionDragStart, DragOver, DragDrop, DragLeave and QueryContinueDrag together
			// cover a drag made inside this tree, and AllowDrop set to true is what lets the tree
			// act as a drop target.
			this.statusTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.statusTree1_DragOver);
			this.statusTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.statusTree1_AfterSelect);
			this.statusTree1.SelectionDragStart += new System.EventHandler(this.statusTree1_SelectionDragStart);
			// MouseEnterAutoSelect is shared by statusTree1, resourceTree2 and contactsTree2, so
			// any change to it affects all three trees.
			this.statusTree1.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
			// BeforeSelect and AfterSelect are both hooked, so the class runs code both just
			// before the selection changes and just after.
			this.statusTree1.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.statusTree1_BeforeSelect);
			this.statusTree1.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.statusTree1_BeforeDelete);
			// MouseDown is hooked separately from the drag events and runs on every button press
			// over the tree.
			this.statusTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusTree1_MouseDown);
			this.statusTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.statusTree1_DragDrop);
			this.statusTree1.BeforeLabelEdit += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.statusTree1_BeforeLabelEdit);
			this.statusTree1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.statusTree1_QueryContinueDrag);
			this.statusTree1.DragLeave += new System.EventHandler(this.statusTree1_DragLeave);
			// AfterLabelEdit goes to statusTree_AfterNodeChanged, whose name does not follow the
			// statusTree1_ pattern of the other handlers; search for that name when tracing what
			// happens after a rename.
			this.statusTree1.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.statusTree_AfterNodeChanged);
			// 
			// ultraTabPageControl15
			// 
			this.ultraTabPageControl15.Controls.Add(this.ultraTextEditor10);
			this.ultraTabPageControl15.Controls.Add(this.splitter20);
			this.ultraTabPageControl15.Controls.Add(this.resourceTree2);
			// The page's Location of (-10000, -10000) is far outside any visible area. Its size of
			// 598 by 339 equals 296 for the tree, plus 5 for the splitter, plus 297 for the
			// editor.
			this.ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl15.Name = "ultraTabPageControl15";
			this.ultraTabPageControl15.Size = new System.Drawing.Size(598, 339);
			// 
			// ultraTextEditor10
			// 
			this.ultraTextEditor10.Dock = System.Windows.Forms.DockStyle.Fill;
			// The editor's Location (301, 0) and width 297 match what Fill docking gives: 301 =
			// 296 + 5, and 297 = 598 − 301.
			this.ultraTextEditor10.Location = new System.Drawing.Point(301, 0);
			// Multiline with ReadOnly makes the editor a display-only panel; nothing here puts
			// text into it.
			this.ultraTextEditor10.Multiline = true;
			this.ultraTextEditor10.Name = "ultraTextEditor10";
			this.ultraTextEditor10.ReadOnly = true;
			this.ultraTextEditor10.Size = new System.Drawing.Size(297, 339);
			this.ultraTextEditor10.TabIndex = 2;
			// 
			// splitter20
			// 
			this.splitter20.Location = new System.Drawing.Point(296, 0);
			// splitter20 repeats splitter19's geometry: x = 296, 5 by 339, and no tab stop.
			this.splitter20.Name = "splitter20";
			this.splitter20.Size = new System.Drawing.Size(5, 339);
			this.splitter20.TabIndex = 1;
			this.splitter20.TabStop = false;
			// 
			// resourceTree2
			// 
			this.resourceTree2.Dock = System.Windows.Forms.DockStyle.Left;
			// resourceTree2 uses the same imageList1 as the status buttons and statusTree1, so
			// image indexes on its nodes refer to the same pictures.
			this.resourceTree2.HideSelection = false;
			this.resourceTree2.ImageList = this.imageList1;
			this.resourceTree2.Location = new System.Drawing.Point(0, 0);
			this.resourceTree2.Name = "resourceTree2";
			// _override2 sets only Extended selection; unlike statusTree1's override, it sets
			// neither AllowDelete nor LabelEdit here.
			_override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.resourceTree2.Override = _override2;
			this.resourceTree2.ShowLines = false;
			this.resourceTree2.Size = new System.Drawing.Size(296, 339);
			this.resourceTree2.TabIndex = 0;
			// AllowDrop is never set on resourceTree2, so it keeps the control's default of false:
			// it can start drags through SelectionDragStart but does not accept drops.
			this.resourceTree2.SelectionDragStart += new System.EventHandler(this.resourceTree2_SelectionDragStart);
			this.resourceTree2.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
			// BeforeDelete goes to taskTree_BeforeDelete, and BeforeLabelEdit goes to
			// CommonBeforeLabelEdit, which contactsTree2 also uses, so changes to those handlers
			// reach beyond this tab.
			this.resourceTree2.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.taskTree_BeforeDelete);
			this.resourceTree2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resourceTree2_MouseDown);
			this.resourceTree2.BeforeLabelEdit += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.CommonBeforeLabelEdit);
			// 
			// ultraTabPageControl19
			// 
			this.ultraTabPageControl19.Controls.Add(this.ultraTextEditor11);
			this.ultraTabPageControl19.Controls.Add(this.splitter21);
			this.ultraTabPageControl19.Controls.Add(this.contactsTree2);
			// This page also starts off-screen at (-10000, -10000) with the same 598 by 339 size,
			// so its three controls use the same widths as page 15's.
			this.ultraTabPageControl19.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl19.Name = "ultraTabPageControl19";
			this.ultraTabPageControl19.Size = new System.Drawing.Size(598, 339);
			// 
			// ultraTextEditor11
			// 
			this.ultraTextEditor11.Dock = System.Windows.Forms.DockStyle.Fill;
			// As on page 15, x = 301 and width 297 are what Fill docking leaves beside the
			// 296-pixel tree and the 5-pixel splitter.
			this.ultraTextEditor11.Location = new System.Drawing.Point(301, 0);
			this.ultraTextEditor11.Multiline = true;
			this.ultraTextEditor11.Name = "ultraTextEditor11";
			this.ultraTextEditor11.ReadOnly = true;
			this.ultraTextEditor11.Size = new System.Drawing.Size(297, 339);
			this.ultraTextEditor11.TabIndex = 2;
			// 
			// splitter21
			// 
			this.splitter21.Location = new System.Drawing.Point(296, 0);
			// splitter21 sits at x = 296 between contactsTree2 and ultraTextEditor11, matching the
			// tree's width.
			this.splitter21.Name = "splitter21";
			this.splitter21.Size = new System.Drawing.Size(5, 339);
			this.splitter21.TabIndex = 1;
			this.splitter21.TabStop = false;
			// 
			// contactsTree2
			// 
			this.contactsTree2.AllowDrop = true;
			// contactsTree2 is docked Left at 296 pixels and, like statusTree1, has AllowDrop set
			// to true.
			this.contactsTree2.Dock = System.Windows.Forms.DockStyle.Left;
			this.contactsTree2.HideSelection = false;
			this.contactsTree2.ImageList = this.imageList1;
			this.contactsTree2.Location = new System.Drawing.Point(0, 0);
			this.contactsTree2.Name = "contactsTree2";
			// _override3 allows deletion and Extended selection and sorts nodes in ascending
			// order, so the order in which nodes are added does not decide the order they are
			// shown in.
			_override3.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			_override3.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			_override3.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
			this.contactsTree2.Override = _override3;
			this.contactsTree2.ShowLines = false;
			// With both ShowLines and ShowRootLines false, no connecting lines are drawn between
			// nodes or at the root level.
			this.contactsTree2.ShowRootLines = false;
			this.contactsTree2.Size = new System.Drawing.Size(296, 339);
			this.contactsTree2.TabIndex = 0;
			// contactsTree2 hooks SelectionDragStart, MouseEnter, MouseDown and BeforeLabelEdit,
			// so it can start drags, reacts to the mouse, and passes label edits through
			// CommonBeforeLabelEdit.
			this.contactsTree2.SelectionDragStart += new System.EventHandler(this.contactsTree2_SelectionDragStart);
			this.contactsTree2.MouseEnter += new System.EventHandler(this.MouseEnterAutoSelect);
			this.contactsTree2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contactsTree2_MouseDown);
			this.contactsTree2.BeforeLabelEdit += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.CommonBeforeLabelEdit);
			// 
			// ultraTabPageControl61
			// 
			this.ultraTabPageControl61.Controls.Add(this.ultraTextEditor13);
			this.ultraTabPageControl61.Controls.Add(this.splitter23);
			this.ultraTabPageControl61.Controls.Add(this.filtersTree2);
			// Like the other pages, ultraTabPageControl61 starts at (-10000, -10000), outside any
			// visible area.
			this.ultraTabPageControl61.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl61.Name = "ultraTabPageControl61";
		}
	}
}
