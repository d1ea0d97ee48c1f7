/*
 * Guides a cartridge change: once shown it moves the carriage to the change position, tells the
 * user to change the cartridge and to confirm, then brings the carriage back on Done or Cancel. A
 * routine that fails, or a fault it reports, shows its message and ends the change.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace CDEditor
{
	/// <summary>
	/// Done stays disabled until the start routine succeeds, and both Done and Cancel test that
	/// state, so the finish routine runs at most once and only after the carriage has moved.
	/// </summary>
	public class frmChangeCartridge : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInstruction;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Button btnCancel;

		public frmChangeCartridge()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblInstruction = new System.Windows.Forms.Label();
			this.btnDone = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInstruction
			// 
			this.lblInstruction.Location = new System.Drawing.Point(12, 12);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(316, 60);
			this.lblInstruction.Text = "Moving the carriage to the change position...";
			// 
			// btnDone
			// 
			this.btnDone.Enabled = false;
			this.btnDone.Location = new System.Drawing.Point(172, 80);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 25);
			this.btnDone.TabIndex = 0;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(253, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmChangeCartridge
			// 
			this.AcceptButton = this.btnDone;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(340, 117);
			this.Controls.Add(this.lblInstruction);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmChangeCartridge";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Cartridge";
			this.Shown += new System.EventHandler(this.frmChangeCartridge_Shown);
			this.ResumeLayout(false);
		}

		private void frmChangeCartridge_Shown(object sender, System.EventArgs e)
		{
			bool detectnocd = false, carriagenothomeposition = false;
			string messageString;
			// Paints the form before the start routine, which runs on the UI thread, so the moving
			// message shows while that routine works.
			Refresh();
			if (!USBComms.Change_Cartridge_Start_Routine(ref detectnocd, ref carriagenothomeposition, false, out messageString))
			{
				Fail(messageString);
				return;
			}
			lblInstruction.Text = "Change the cartridge now.\n\nClick Done when the new cartridge is in place.";
			// Enabling Done also arms Cancel, which from now on brings the carriage back through
			// btnDone_Click.
			btnDone.Enabled = true;
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			bool carriagenotbacktohomeposition = false, cartridgenotpresent = false, endofribbon = false, detectnocd = false;
			string messageString;
			// Disabled first, so neither Done nor Cancel can start the finish routine a second
			// time.
			btnDone.Enabled = false;
			bool finished = USBComms.Change_Cartridge_Finish_Routine(ref carriagenotbacktohomeposition, ref cartridgenotpresent, ref endofribbon, ref detectnocd, out messageString);
			// The routine leaves these flags for its caller to explain, in the words of USBComms.
			ResourceManager manager = new ResourceManager("CDEditor.USBCommsRes", typeof(USBComms).Assembly);
			// Begins with the routine's own message, so with an empty message and only endofribbon
			// set the result is the ribbon text alone, with no leading blank lines.
			StringBuilder builder = new StringBuilder(messageString);
			if (cartridgenotpresent)
				Explain(builder, manager.GetString("CartridgeNotDetected1") + "\n" + manager.GetString("CartridgeNotDetected2"));
			if (carriagenotbacktohomeposition)
				Explain(builder, manager.GetString("CarriageCannotHome"));
			if (endofribbon)
				Explain(builder, manager.GetString("RibbonDepleted"));
			// Any explanation counts as a failure, even when the routine returned true.
			if (!finished || builder.Length > 0)
			{
				Fail(builder.ToString());
				return;
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Once the carriage stands in the change position (Done is offered), Cancel brings it back
		/// as Done does.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The button sets the form's DialogResult to Cancel before this handler runs, and
			// btnDone_Click replaces it with OK when the finish succeeds.
			if (btnDone.Enabled)
				btnDone_Click(sender, e);
		}

		private static void Explain(StringBuilder builder, string text)
		{
			if (builder.Length > 0)
				builder.Append("\n\n");
			builder.Append(text);
		}

		private void Fail(string messageString)
		{
			// An empty message closes the form without a box.
			if (messageString != "")
				MessageBox.Show(this, messageString, "Change Cartridge", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Close();
		}
	}
}
