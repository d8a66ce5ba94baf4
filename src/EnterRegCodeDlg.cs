/*
 * Collects a user name and a code split over three boxes, checks them with
 * ValidateRegistrationCode, and on success writes all four trimmed values under
 * Application.UserAppDataRegistry before closing with OK. A failed check keeps the dialog open and
 * shows a red message, so the user can correct the entry and press OK again. HelpAboutDlg opens it
 * and reads userNameTextBox once it returns OK.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace TaskTrackAnalyst
{
	/// <summary>
	/// Takes the user name and the three registration codes (4, 4 and 6 characters). Codes that
	/// fit the user name are stored where MainForm.CheckRegistration reads them; others are refused.
	/// </summary>
	public class EnterRegCodeDlg : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox userNameTextBox;
		public System.Windows.Forms.TextBox code1TextBox;
		public System.Windows.Forms.TextBox code2TextBox;
		public System.Windows.Forms.TextBox code3TextBox;
		public System.Windows.Forms.Label messageLabel;
		public System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public EnterRegCodeDlg()
		{
			System.Windows.Forms.Label userLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label codeLabel = new System.Windows.Forms.Label();
			this.userNameTextBox = new System.Windows.Forms.TextBox();
			this.code1TextBox = new System.Windows.Forms.TextBox();
			this.code2TextBox = new System.Windows.Forms.TextBox();
			this.code3TextBox = new System.Windows.Forms.TextBox();
			this.messageLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();

			userLabel.Location = new System.Drawing.Point(12, 15);
			userLabel.Size = new System.Drawing.Size(90, 20);
			userLabel.Text = "User Name:";
			codeLabel.Location = new System.Drawing.Point(12, 45);
			codeLabel.Size = new System.Drawing.Size(90, 20);
			codeLabel.Text = "Code:";
			this.userNameTextBox.Location = new System.Drawing.Point(105, 12);
			this.userNameTextBox.Size = new System.Drawing.Size(230, 20);
			this.code1TextBox.Location = new System.Drawing.Point(105, 42);
			// MaxLength of 4, 4 and 6 matches the lengths the check demands, so typing cannot
			// overshoot them; a shorter entry still fails the length test.
			this.code1TextBox.MaxLength = 4;
			this.code1TextBox.Size = new System.Drawing.Size(55, 20);
			this.code2TextBox.Location = new System.Drawing.Point(170, 42);
			this.code2TextBox.MaxLength = 4;
			this.code2TextBox.Size = new System.Drawing.Size(55, 20);
			this.code3TextBox.Location = new System.Drawing.Point(235, 42);
			this.code3TextBox.MaxLength = 6;
			this.code3TextBox.Size = new System.Drawing.Size(100, 20);
			this.messageLabel.ForeColor = System.Drawing.Color.Red;
			this.messageLabel.Location = new System.Drawing.Point(12, 72);
			this.messageLabel.Size = new System.Drawing.Size(323, 20);
			// No DialogResult here, so the form closes only when okButton_Click passes the check
			// and sets it.
			this.okButton.Location = new System.Drawing.Point(175, 100);
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(260, 100);
			this.cancelButton.Text = "Cancel";

			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(350, 135);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { userLabel, codeLabel, this.userNameTextBox, this.code1TextBox, this.code2TextBox, this.code3TextBox, this.messageLabel, this.okButton, this.cancelButton });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Enter Registration Code";
		}

		/// <summary>
		/// True when the three codes fit the hash of the user name. Letters may be typed in either
		/// case.
		/// </summary>
		public bool ValidateRegistrationCode(string user, string code1, string code2, string code3)
		{
			// Null input, a name that is blank after trimming, or a code of the wrong length fails
			// before any hashing is done.
			if (user == null || code1 == null || code2 == null || code3 == null)
				return false;
			if (user.Trim().Length == 0 || code1.Length != 4 || code2.Length != 4 || code3.Length != 6)
				return false;

			MD5 md5 = MD5.Create();
			// The name is trimmed and upper-cased with invariant rules before UTF-8 encoding, so "
			// abc " and "ABC" hash alike and the name may be typed in any case.
			byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(user.Trim().ToUpperInvariant()));
			StringBuilder digits = new StringBuilder();
			// Each of the 16 hash bytes becomes two uppercase hex digits, giving a 32-character
			// string.
			foreach (byte b in hash)
				digits.Append(b.ToString("X2"));

			// The codes join to 4 + 4 + 6 = 14 characters and are compared ordinally, ignoring
			// case, with characters 0–13 of that string. For example, "ab12", "cd34" and "ef5678"
			// pass only if those 14 digits read AB12CD34EF5678.
			return string.Compare(code1 + code2 + code3, digits.ToString(0, 14), StringComparison.OrdinalIgnoreCase) == 0;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Everything is trimmed before the check, and the same trimmed text is what gets
			// stored.
			string user = userNameTextBox.Text.Trim();
			if (!ValidateRegistrationCode(user, code1TextBox.Text.Trim(), code2TextBox.Text.Trim(), code3TextBox.Text.Trim()))
			{
				messageLabel.Text = "The codes do not fit this user name.";
				return;
			}
			// Written only after a successful check, so this dialog never stores a set that fails
			// it.
			Application.UserAppDataRegistry.SetValue("User Name", user);
			Application.UserAppDataRegistry.SetValue("Code 1", code1TextBox.Text.Trim());
			Application.UserAppDataRegistry.SetValue("Code 2", code2TextBox.Text.Trim());
			Application.UserAppDataRegistry.SetValue("Code 3", code3TextBox.Text.Trim());
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
