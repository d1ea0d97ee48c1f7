/*
 * Asks for the password of the debug panel; frmMain checks what was typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDEditor
{
	public class frmDebugLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPassword;
		/// <summary>
		/// Public so the caller can read what was typed once the dialog closes; the box shows each
		/// typed character as an asterisk.
		/// </summary>
		public System.Windows.Forms.TextBox txtDebugPassword;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmDebugLogin()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtDebugPassword = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(12, 15);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(70, 20);
			this.lblPassword.Text = "Password:";
			// 
			// txtDebugPassword
			// 
			this.txtDebugPassword.Location = new System.Drawing.Point(85, 12);
			this.txtDebugPassword.Name = "txtDebugPassword";
			this.txtDebugPassword.PasswordChar = '*';
			this.txtDebugPassword.Size = new System.Drawing.Size(160, 20);
			this.txtDebugPassword.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(89, 45);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(170, 45);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmDebugLogin
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(257, 82);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtDebugPassword);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDebugLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Debug Login";
			this.ResumeLayout(false);
		}
	}
}
