/*
 * Prints the layout: once shown, it runs USBComms.USBFlowControl with the values handed in while it
 * shows that printing is under way, and closes when the flow ends; Cancel asks the flow to stop at
 * its next step. Made without arguments, it only asks the user to confirm a test print of a file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CDEditor
{
	public class frmPrint : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.BackgroundWorker bWPrint;

		private short Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, startPosOffset, restTime;
		private PrintingArea PA1, PA2, PA3, PA4;
		private byte printIntensity, repeatPrint, t, w, a, b, c;

		/// <summary>
		/// Asks to confirm a test print and returns OK or Cancel.
		/// </summary>
		public frmPrint()
		{
			InitializeComponent();
		}

		public frmPrint(short Ton1, short Toff1, short Ton2, short Toff2, short Ton3, short Toff3,
			PrintingArea PA1, PrintingArea PA2, PrintingArea PA3, PrintingArea PA4,
			short startPosOffset, short restTime, byte printIntensity, byte repeatPrint,
			byte t, byte w, byte a, byte b, byte c)
		{
			InitializeComponent();
			this.Ton1 = Ton1; this.Toff1 = Toff1; this.Ton2 = Ton2; this.Toff2 = Toff2; this.Ton3 = Ton3; this.Toff3 = Toff3;
			this.PA1 = PA1; this.PA2 = PA2; this.PA3 = PA3; this.PA4 = PA4;
			this.startPosOffset = startPosOffset; this.restTime = restTime;
			this.printIntensity = printIntensity; this.repeatPrint = repeatPrint;
			this.t = t; this.w = w; this.a = a; this.b = b; this.c = c;
			lblStatus.Text = "Printing, please wait...";
			btnOK.Visible = false;
			ControlBox = false;
			CancelButton = null;
			btnCancel.DialogResult = DialogResult.None;
			btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			Shown += new System.EventHandler(this.frmPrint_Shown);
		}

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.bWPrint = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(12, 12);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(276, 40);
			this.lblStatus.Text = "Place a disc in the printer, then click OK to print.";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(132, 60);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(213, 60);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// bWPrint
			// 
			this.bWPrint.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWPrint_DoWork);
			this.bWPrint.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWPrint_RunWorkerCompleted);
			// 
			// frmPrint
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(300, 97);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrint";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Clears a cancel left from the last print, lets the paints that showing the dialog left
		/// pending run (the flow may show a message from its thread at once), then runs the flow off
		/// the window's thread so Cancel stays clickable.
		/// </summary>
		private void frmPrint_Shown(object sender, System.EventArgs e)
		{
			USBComms.CancelPrint = false;
			Application.DoEvents();
			bWPrint.RunWorkerAsync();
		}

		private void bWPrint_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			e.Result = USBComms.USBFlowControl(Ton1, Toff1, Ton2, Toff2, Ton3, Toff3, PA1, PA2, PA3, PA4,
				startPosOffset, restTime, printIntensity, repeatPrint, t, w, a, b, c);
		}

		private void bWPrint_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
				MessageBox.Show(this, e.Error.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
			DialogResult = (e.Error == null && (bool)e.Result) ? DialogResult.OK : DialogResult.Abort;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			USBComms.CancelPrint = true;
			lblStatus.Text = "Cancelling...";
			btnCancel.Enabled = false;
		}
	}
}
