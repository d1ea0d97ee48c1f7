/*
 * Shows the splash window while the main window loads: Main shows it before the main window is
 * created, and frmMain_Load closes it as its last step. The picture is a blank placeholder of
 * Splash_Attributes' size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDEditor
{
	public class Splasher
	{
		private static Form splash;

		/// <summary>
		/// Shows the splash window and paints it and its picture at once, since no message loop
		/// runs until the main window starts.
		/// </summary>
		public static void Show()
		{
			splash = new Form();
			splash.FormBorderStyle = FormBorderStyle.None;
			splash.StartPosition = FormStartPosition.CenterScreen;
			splash.ShowInTaskbar = false;
			splash.ClientSize = new Size(Splash_Attributes.Width, Splash_Attributes.Height);
			PictureBox picture = new PictureBox();
			picture.Dock = DockStyle.Fill;
			picture.Image = new Bitmap(Splash_Attributes.Width, Splash_Attributes.Height);
			using (Graphics g = Graphics.FromImage(picture.Image))
				g.Clear(Color.White);
			splash.Controls.Add(picture);
			splash.Show();
			splash.Refresh();
			picture.Refresh();
		}

		/// <summary>
		/// Closes the splash window, if one is shown.
		/// </summary>
		public static void Close()
		{
			if (splash == null)
				return;
			splash.Close();
			splash.Dispose();
			splash = null;
		}
	}
}
