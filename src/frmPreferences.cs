/*
 * Shows and edits the print intensity, the default intensity, the number of repeat prints and how
 * imported images are saved. On OK it writes the default intensity and the save option to
 * appDir + "settings.ini" in the record frmMain_Load reads, so they are the defaults at the next
 * start.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CDEditor
{
	/// <summary>
	/// Modal dialog: the caller fills the public fields before showing it and reads them back after
	/// an OK result, and Cancel leaves them as they were, since only btnOK_Click writes them.
	/// </summary>
	public class frmPreferences : System.Windows.Forms.Form
	{
		/// <summary>
		/// Like repeatPrint, this is held only for the caller: neither value is written to
		/// settings.ini, so both go back to their defaults at the next start.
		/// </summary>
		public byte printIntensity;
		public byte printIntensityDefault;
		public byte repeatPrint;
		/// <summary>
		/// A SaveImagesImported value, kept as a byte as frmMain keeps it.
		/// </summary>
		public byte saveImagesImportedOption;
		/// <summary>
		/// Joined to "settings.ini" by plain concatenation, so it must end with a directory
		/// separator.
		/// </summary>
		public string appDir;

		private System.Windows.Forms.Label lblPrintIntensity;
		private System.Windows.Forms.NumericUpDown nUDPrintIntensity;
		private System.Windows.Forms.Label lblPrintIntensityDefault;
		private System.Windows.Forms.NumericUpDown nUDPrintIntensityDefault;
		private System.Windows.Forms.Label lblRepeatPrint;
		private System.Windows.Forms.NumericUpDown nUDRepeatPrint;
		private System.Windows.Forms.GroupBox gBSaveImagesImported;
		private System.Windows.Forms.RadioButton rBOriginalSaving;
		private System.Windows.Forms.RadioButton rBResizedSaving;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmPreferences()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblPrintIntensity = new System.Windows.Forms.Label();
			this.nUDPrintIntensity = new System.Windows.Forms.NumericUpDown();
			this.lblPrintIntensityDefault = new System.Windows.Forms.Label();
			this.nUDPrintIntensityDefault = new System.Windows.Forms.NumericUpDown();
			this.lblRepeatPrint = new System.Windows.Forms.Label();
			this.nUDRepeatPrint = new System.Windows.Forms.NumericUpDown();
			this.gBSaveImagesImported = new System.Windows.Forms.GroupBox();
			this.rBOriginalSaving = new System.Windows.Forms.RadioButton();
			this.rBResizedSaving = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gBSaveImagesImported.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPrintIntensity
			// 
			this.lblPrintIntensity.Location = new System.Drawing.Point(12, 14);
			this.lblPrintIntensity.Name = "lblPrintIntensity";
			this.lblPrintIntensity.Size = new System.Drawing.Size(170, 20);
			this.lblPrintIntensity.Text = "Print intensity:";
			// 
			// nUDPrintIntensity
			// 
			this.nUDPrintIntensity.Location = new System.Drawing.Point(190, 12);
			this.nUDPrintIntensity.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nUDPrintIntensity.Name = "nUDPrintIntensity";
			this.nUDPrintIntensity.Size = new System.Drawing.Size(70, 20);
			this.nUDPrintIntensity.TabIndex = 0;
			// 
			// lblPrintIntensityDefault
			// 
			this.lblPrintIntensityDefault.Location = new System.Drawing.Point(12, 44);
			this.lblPrintIntensityDefault.Name = "lblPrintIntensityDefault";
			this.lblPrintIntensityDefault.Size = new System.Drawing.Size(170, 20);
			this.lblPrintIntensityDefault.Text = "Default print intensity:";
			// 
			// nUDPrintIntensityDefault
			// 
			this.nUDPrintIntensityDefault.Location = new System.Drawing.Point(190, 42);
			this.nUDPrintIntensityDefault.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nUDPrintIntensityDefault.Name = "nUDPrintIntensityDefault";
			this.nUDPrintIntensityDefault.Size = new System.Drawing.Size(70, 20);
			this.nUDPrintIntensityDefault.TabIndex = 1;
			// 
			// lblRepeatPrint
			// 
			this.lblRepeatPrint.Location = new System.Drawing.Point(12, 74);
			this.lblRepeatPrint.Name = "lblRepeatPrint";
			this.lblRepeatPrint.Size = new System.Drawing.Size(170, 20);
			this.lblRepeatPrint.Text = "Repeat prints of text areas:";
			// 
			// nUDRepeatPrint
			// 
			this.nUDRepeatPrint.Location = new System.Drawing.Point(190, 72);
			this.nUDRepeatPrint.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nUDRepeatPrint.Name = "nUDRepeatPrint";
			this.nUDRepeatPrint.Size = new System.Drawing.Size(70, 20);
			this.nUDRepeatPrint.TabIndex = 2;
			// 
			// gBSaveImagesImported
			// 
			this.gBSaveImagesImported.Controls.Add(this.rBOriginalSaving);
			this.gBSaveImagesImported.Controls.Add(this.rBResizedSaving);
			this.gBSaveImagesImported.Location = new System.Drawing.Point(12, 104);
			this.gBSaveImagesImported.Name = "gBSaveImagesImported";
			this.gBSaveImagesImported.Size = new System.Drawing.Size(248, 72);
			this.gBSaveImagesImported.TabIndex = 3;
			this.gBSaveImagesImported.TabStop = false;
			this.gBSaveImagesImported.Text = "Save imported images";
			// 
			// rBOriginalSaving
			// 
			this.rBOriginalSaving.Location = new System.Drawing.Point(10, 20);
			this.rBOriginalSaving.Name = "rBOriginalSaving";
			this.rBOriginalSaving.Size = new System.Drawing.Size(230, 20);
			this.rBOriginalSaving.TabIndex = 0;
			this.rBOriginalSaving.Text = "At their original size";
			// 
			// rBResizedSaving
			// 
			this.rBResizedSaving.Location = new System.Drawing.Point(10, 44);
			this.rBResizedSaving.Name = "rBResizedSaving";
			this.rBResizedSaving.Size = new System.Drawing.Size(230, 20);
			this.rBResizedSaving.TabIndex = 1;
			this.rBResizedSaving.Text = "Resized to fit their area";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(104, 188);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(185, 188);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// frmPreferences
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(272, 225);
			this.Controls.Add(this.lblPrintIntensity);
			this.Controls.Add(this.nUDPrintIntensity);
			this.Controls.Add(this.lblPrintIntensityDefault);
			this.Controls.Add(this.nUDPrintIntensityDefault);
			this.Controls.Add(this.lblRepeatPrint);
			this.Controls.Add(this.nUDRepeatPrint);
			this.Controls.Add(this.gBSaveImagesImported);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPreferences";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Preferences";
			this.Load += new System.EventHandler(this.frmPreferences_Load);
			this.gBSaveImagesImported.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void frmPreferences_Load(object sender, System.EventArgs e)
		{
			// Every box has Maximum 255 and the default Minimum 0, so any byte fits without Value
			// throwing.
			nUDPrintIntensity.Value = printIntensity;
			nUDPrintIntensityDefault.Value = printIntensityDefault;
			nUDRepeatPrint.Value = repeatPrint;
			// An option that matches neither value leaves both buttons clear, and OK then stores
			// OriginalSaving.
			rBOriginalSaving.Checked = saveImagesImportedOption == (byte)SaveImagesImported.OriginalSaving;
			rBResizedSaving.Checked = saveImagesImportedOption == (byte)SaveImagesImported.ResizedSaving;
		}

		/// <summary>
		/// Takes the values shown and writes the record that frmMain_Load reads: the Int32
		/// signature, the byte 5, the default intensity and the save option.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			printIntensity = Shown(nUDPrintIntensity);
			printIntensityDefault = Shown(nUDPrintIntensityDefault);
			repeatPrint = Shown(nUDRepeatPrint);
			saveImagesImportedOption = (byte)(rBResizedSaving.Checked ? SaveImagesImported.ResizedSaving : SaveImagesImported.OriginalSaving);
			try
			{
				// File.Create replaces any earlier settings file.
				BinaryWriter w = new BinaryWriter(File.Create(appDir + "settings.ini", 8));
				w.Write(DLP_File_Markers.DLP_File_ID);
				w.Write(DLP_File_Markers.Settings);
				w.Write(printIntensityDefault);
				w.Write(saveImagesImportedOption);
				w.Close();
			}
			catch (Exception ex)
			{
				// A failed write is only reported: the dialog still closes with OK, so the caller
				// gets the new values even though the next start will not.
				MessageBox.Show(ex.Message, "Preferences", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The value that box shows. Under Mono, NumericUpDown.Value takes typed text only once it
		/// validates, and leaving the box does not validate it.
		/// </summary>
		private static byte Shown(NumericUpDown box)
		{
			decimal value;
			// For example, typed "300" parses and is clamped to 255, and "-5" to 0, while text
			// that does not parse leaves Value as it was.
			if (decimal.TryParse(box.Text, out value))
				box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
			return (byte)box.Value;
		}
	}
}
