/*
 * Runs the printer's sensor test and shows the state of each sensor it reports, with the
 * routine's message when it fails; Test Again runs it once more.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDEditor
{
	public class frmTestSensors : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCartridge;
		private System.Windows.Forms.Label lblRibbon;
		private System.Windows.Forms.Label lblDisc;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnTestAgain;
		private System.Windows.Forms.Button btnClose;

		public frmTestSensors()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblCartridge = new System.Windows.Forms.Label();
			this.lblRibbon = new System.Windows.Forms.Label();
			this.lblDisc = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnTestAgain = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCartridge
			// 
			this.lblCartridge.Location = new System.Drawing.Point(12, 12);
			this.lblCartridge.Name = "lblCartridge";
			this.lblCartridge.Size = new System.Drawing.Size(316, 20);
			// 
			// lblRibbon
			// 
			this.lblRibbon.Location = new System.Drawing.Point(12, 36);
			this.lblRibbon.Name = "lblRibbon";
			this.lblRibbon.Size = new System.Drawing.Size(316, 20);
			// 
			// lblDisc
			// 
			this.lblDisc.Location = new System.Drawing.Point(12, 60);
			this.lblDisc.Name = "lblDisc";
			this.lblDisc.Size = new System.Drawing.Size(316, 20);
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 88);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(316, 80);
			// 
			// btnTestAgain
			// 
			this.btnTestAgain.Location = new System.Drawing.Point(172, 176);
			this.btnTestAgain.Name = "btnTestAgain";
			this.btnTestAgain.Size = new System.Drawing.Size(75, 25);
			this.btnTestAgain.TabIndex = 0;
			this.btnTestAgain.Text = "Test Again";
			this.btnTestAgain.Click += new System.EventHandler(this.btnTestAgain_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(253, 176);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 25);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			// 
			// frmTestSensors
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(340, 213);
			this.Controls.Add(this.lblCartridge);
			this.Controls.Add(this.lblRibbon);
			this.Controls.Add(this.lblDisc);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnTestAgain);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTestSensors";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Test Sensors";
			this.Load += new System.EventHandler(this.btnTestAgain_Click);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Load is wired to this handler as well, so the sensor test runs once before the dialog
		/// first shows, and again on each Test Again click.
		/// </summary>
		private void btnTestAgain_Click(object sender, System.EventArgs e)
		{
			bool cartridgenotpresent = false, endofribbon = false, detectnocd = false;
			string messageString;
			// The flags start false, so a label reads "present" unless the routine sets its flag.
			// messageString is shown only when the routine returns false.
			bool tested = USBComms.Test_Sensors_Routine(ref cartridgenotpresent, ref endofribbon, ref detectnocd, out messageString);
			lblCartridge.Text = "Cartridge: " + (cartridgenotpresent ? "not detected" : "present");
			lblRibbon.Text = "Ribbon: " + (endofribbon ? "run out" : "present");
			lblDisc.Text = "Disc: " + (detectnocd ? "not detected" : "present");
			lblMessage.Text = tested ? "Sensor test passed." : messageString;
		}
	}
}
