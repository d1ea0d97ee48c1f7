/*
 * Asks for the number of rows and columns and, on OK, inserts a table of that size at the input
 * position of tx.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDEditor
{
	public class frmInsertTable : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before OK is clicked, since btnOK_Click inserts into it.
		/// </summary>
		public TXTextControl.TextControl tx;

		private System.Windows.Forms.Label lblRows;
		private System.Windows.Forms.NumericUpDown nUDRows;
		private System.Windows.Forms.Label lblColumns;
		private System.Windows.Forms.NumericUpDown nUDColumns;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmInsertTable()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblRows = new System.Windows.Forms.Label();
			this.nUDRows = new System.Windows.Forms.NumericUpDown();
			this.lblColumns = new System.Windows.Forms.Label();
			this.nUDColumns = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblRows
			// 
			this.lblRows.Location = new System.Drawing.Point(12, 14);
			this.lblRows.Name = "lblRows";
			this.lblRows.Size = new System.Drawing.Size(80, 20);
			this.lblRows.Text = "Rows:";
			// 
			// nUDRows
			// 
			this.nUDRows.Location = new System.Drawing.Point(100, 12);
			this.nUDRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nUDRows.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
			this.nUDRows.Name = "nUDRows";
			this.nUDRows.Size = new System.Drawing.Size(60, 20);
			this.nUDRows.TabIndex = 0;
			this.nUDRows.Value = new decimal(new int[] { 2, 0, 0, 0 });
			// 
			// lblColumns
			// 
			this.lblColumns.Location = new System.Drawing.Point(12, 44);
			this.lblColumns.Name = "lblColumns";
			this.lblColumns.Size = new System.Drawing.Size(80, 20);
			this.lblColumns.Text = "Columns:";
			// 
			// nUDColumns
			// 
			this.nUDColumns.Location = new System.Drawing.Point(100, 42);
			this.nUDColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nUDColumns.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
			this.nUDColumns.Name = "nUDColumns";
			this.nUDColumns.Size = new System.Drawing.Size(60, 20);
			this.nUDColumns.TabIndex = 1;
			this.nUDColumns.Value = new decimal(new int[] { 2, 0, 0, 0 });
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(12, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(93, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// frmInsertTable
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(180, 113);
			this.Controls.Add(this.lblRows);
			this.Controls.Add(this.nUDRows);
			this.Controls.Add(this.lblColumns);
			this.Controls.Add(this.nUDColumns);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInsertTable";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Insert Table";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The up-down limits keep rows between 1 and 50 and columns between 1 and 20; the
			// third argument is passed as it stands.
			tx.Tables.Add((int)nUDRows.Value, (int)nUDColumns.Value, 10);
			DialogResult = DialogResult.OK;
		}
	}
}
