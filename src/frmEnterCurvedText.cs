/*
 * Asks for a curved text and the family and style of its font; the caller fixes the size. On OK,
 * currentFileDirty becomes true when the text or the font changed, and stays as handed in
 * otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDEditor
{
	public class frmEnterCurvedText : System.Windows.Forms.Form
	{
		/// <summary>
		/// The caller sets these before showing the form and reads them after OK, when btnOK_Click
		/// replaces the name and style with the user's choice.
		/// </summary>
		public string currentFontName = "Arial";
		public FontStyle currentFontStyle = FontStyle.Regular;
		public bool currentFileDirty;

		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.ComboBox cBFontName;
		private System.Windows.Forms.CheckBox chkBBold;
		private System.Windows.Forms.CheckBox chkBItalic;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		private string originalText;

		public frmEnterCurvedText()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.lblFont = new System.Windows.Forms.Label();
			this.cBFontName = new System.Windows.Forms.ComboBox();
			this.chkBBold = new System.Windows.Forms.CheckBox();
			this.chkBItalic = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(12, 12);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(330, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// lblFont
			// 
			this.lblFont.Location = new System.Drawing.Point(12, 45);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(40, 20);
			this.lblFont.Text = "Font:";
			// 
			// cBFontName
			// 
			this.cBFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cBFontName.Location = new System.Drawing.Point(55, 42);
			this.cBFontName.Name = "cBFontName";
			this.cBFontName.Size = new System.Drawing.Size(150, 21);
			this.cBFontName.Sorted = true;
			this.cBFontName.TabIndex = 1;
			// 
			// chkBBold
			// 
			this.chkBBold.Location = new System.Drawing.Point(215, 43);
			this.chkBBold.Name = "chkBBold";
			this.chkBBold.Size = new System.Drawing.Size(60, 20);
			this.chkBBold.TabIndex = 2;
			this.chkBBold.Text = "Bold";
			// 
			// chkBItalic
			// 
			this.chkBItalic.Location = new System.Drawing.Point(280, 43);
			this.chkBItalic.Name = "chkBItalic";
			this.chkBItalic.Size = new System.Drawing.Size(62, 20);
			this.chkBItalic.TabIndex = 3;
			this.chkBItalic.Text = "Italic";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(186, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(267, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// frmEnterCurvedText
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(354, 113);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.lblFont);
			this.Controls.Add(this.cBFontName);
			this.Controls.Add(this.chkBBold);
			this.Controls.Add(this.chkBItalic);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEnterCurvedText";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Enter Curved Text";
			this.Load += new System.EventHandler(this.frmEnterCurvedText_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the text and font handed in, and remembers them to tell a change on OK.
		/// </summary>
		private void frmEnterCurvedText_Load(object sender, System.EventArgs e)
		{
			// Taken in Load, after the caller has set textBox1, so OK compares against the text
			// handed in.
			originalText = textBox1.Text;
			foreach (FontFamily family in FontFamily.Families)
				cBFontName.Items.Add(family.Name);
			// A name not among the installed families is added, so the selection below still finds
			// it.
			if (!cBFontName.Items.Contains(currentFontName))
				cBFontName.Items.Add(currentFontName);
			cBFontName.SelectedItem = currentFontName;
			// Only Bold and Italic survive: a style handed in as Bold and Underline comes back as
			// Bold, and the comparison on OK then marks the file dirty.
			chkBBold.Checked = (currentFontStyle & FontStyle.Bold) != 0;
			chkBItalic.Checked = (currentFontStyle & FontStyle.Italic) != 0;
			// Sets OK's state for the text handed in, so an empty text starts with OK disabled.
			textBox1_TextChanged(sender, e);
		}

		/// <summary>
		/// OK is offered only for some text, since an empty curved text has nothing to draw.
		/// </summary>
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			btnOK.Enabled = textBox1.Text != "";
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string fontName = (string)cBFontName.SelectedItem;
			FontStyle fontStyle = (chkBBold.Checked ? FontStyle.Bold : FontStyle.Regular) | (chkBItalic.Checked ? FontStyle.Italic : FontStyle.Regular);
			// This only ever sets the flag, so an OK with nothing changed leaves a true value
			// true.
			if (textBox1.Text != originalText || fontName != currentFontName || fontStyle != currentFontStyle)
				currentFileDirty = true;
			currentFontName = fontName;
			currentFontStyle = fontStyle;
			DialogResult = DialogResult.OK;
		}
	}
}
