/*
 * Builds the on-screen disc preview from four print areas and connects the main form's buttons to
 * printing, USB and test routines. Each area update clears that area's bitmap to white, fills it
 * from one of three sources chosen by its last edit mode (a snapshot of its text editor, its
 * picture box image or its curved-text image), records that source in PrintAreaType, and draws the
 * bitmap scaled by CDLayoutDisplayRatio inside a 944-unit disc centred on gBCDLayout. DrawCDLayout
 * paints the disc rings, stores each area's preview rectangle in the shared left/right/top/bottom
 * fields, and calls the four area updates in an order that paints the active area last. The clear
 * methods release image and font resources and reset per-area settings. The button handlers parse
 * the timing text boxes into numbers and pass them, with the areas, to frmPrint or USBComms.
 */
namespace CDEditor
{
	#region Using Directives

	using System;
	using System.IO;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using TMGDevelopment.PrintForm;

	#endregion


	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens a device context for the whole display, multiplies bits per pixel by colour planes
		/// and deletes the context before returning. For example, a 32-bit display with one plane
		/// gives 32 × 1 = 32.
		/// </summary>
		private int ReadColours()
		{
			IntPtr hDC;
			int colors, hTotal, vTotal;

			hDC = DllCall.CreateDC ("DISPLAY", "", "" , IntPtr.Zero); 
			hTotal = DllCall.GetDeviceCaps (hDC, 12); //Bits per pixel
			vTotal = DllCall.GetDeviceCaps (hDC, 14); //Colour planes
			// The result is a bit depth, not a count of colours: a 24-bit display with one plane
			// returns 24.
			colors = hTotal * vTotal;
			DllCall.DeleteDC (hDC);
			return colors;
		}

		/// <summary>
		/// Renders a control into a new bitmap of the control's own size through PrintForm. Borders
		/// and centring are switched off so the control lands at 0,0 and fills the bitmap exactly.
		/// The caller owns the returned bitmap.
		/// </summary>
		private Bitmap GetBitmapFromControl(Control targetControl, PrintForm printForm, float scale)
		{
			Bitmap currentBitmap = new Bitmap(targetControl.Width, targetControl.Height);
			Graphics g = null;
			try
			{
				g = Graphics.FromImage(currentBitmap);
				printForm.PrintBorders = PageElement.None;
				printForm.CenterStyle = TMGDevelopment.PrintForm.CenterStyle.None;
				TXInput1.BackColor = Color.White;
				TXInput1.ForeColor = Color.Black;
				printForm.PrintControl(g, new Rectangle(0, 0, targetControl.Width, targetControl.Height), targetControl, scale);
			}
			finally
			{
				if (g != null)
				{
					g.Dispose();
				}
			}
			return currentBitmap;
		}

		/// <summary>
		/// Repaints area 1 into PA1.Bmp, which is the bitmap later passed to the print dialog, and
		/// then draws it onto the disc preview. It must run after DrawCDLayout has painted the
		/// background, or the next background fill will cover it.
		/// </summary>
		private void Update_CDLayout_PA1()
		{
			// Create Graphics
			TXInput1.CreateGraphics().Dispose();
			Graphics graph = Graphics.FromImage(PA1.Bmp);
			graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

			// Clear Graphics
			// An opaque white fill wipes whatever the previous mode drew, so switching an area
			// from image to text leaves no trace of the old picture.
			Color BackgroundColour = Color.FromArgb(255,255,255,255);
			SolidBrush Background = new SolidBrush(BackgroundColour);
			graph.FillRectangle(Background, 0,0,PA1.Bmp.Width,PA1.Bmp.Height);

			// Mode 1 means text and 0 means image; any other value falls through to curved text.
			if (area1LastEditMode == (byte)AreaEditMode.Text)
			{
				// The selection is collapsed before the snapshot so the selection highlight is not
				// captured in the bitmap, then restored so the user's editing state is unchanged.
				int originalPosition = TXInput1.Selection.Start;
				int originalLength = TXInput1.Selection.Length;
				if (originalLength > 0)
				{
					TXInput1.Select(0, 0);
				}
				// A scale of 1.0 keeps one bitmap pixel per control pixel, and DrawImageUnscaled
				// places the snapshot at the area's top-left corner.
				using (Bitmap snapshot = GetBitmapFromControl(TXInput1, printFormAreas, 1.0f))
					graph.DrawImageUnscaled(snapshot, 0, 0);
				if (originalLength > 0)
				{
					TXInput1.Select(originalPosition, originalLength);
				}
				PA1.PrintAreaType = AreaEditMode.Text;
			}
			else
			{
				if (area1LastEditMode == (byte)AreaEditMode.Image)
				{
					// With no picture loaded the area stays white but is still marked as an image
					// area.
					if (pBImage1.Image != null)
						graph.DrawImageUnscaled(pBImage1.Image, 0,0);
					PA1.PrintAreaType = AreaEditMode.Image;
				}
				else
				{
					if (pBCurvedText1.Image != null)
						graph.DrawImageUnscaled(pBCurvedText1.Image, 0,0);
					PA1.PrintAreaType = AreaEditMode.CurvedText;
				}
			}

			graph.Dispose();
			Background.Dispose();
			// The preview is drawn straight onto the group box surface, so it is lost whenever the
			// box repaints until DrawCDLayout runs again.
			Graphics gBCDLayoutDC=gBCDLayout.CreateGraphics();
			// Position = (box size − 944 × ratio) / 2 + area offset × ratio. With a box width of
			// 500, a ratio of 0.5 and Left = 100, this gives (500 − 472) / 2 + 50 = 64. For areas
			// 1 and 3 only the width is also divided by 1.0758874177634694, so a 400-pixel-wide
			// bitmap becomes 400 × 0.5 / 1.0759 ≈ 185 pixels.
			gBCDLayoutDC.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

			// Locate the areas in the correct position on the CD Layout. Use ratio so the object drawn on the small CD Layout will look the same in the Printhead view area
			gBCDLayoutDC.DrawImage(PA1.Bmp, 
				new Rectangle((int)((gBCDLayout.Width - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA1.Left*CDLayoutDisplayRatio), (int)((gBCDLayout.Height - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA1.Top*CDLayoutDisplayRatio), 
				(int)(PA1.Bmp.Width*CDLayoutDisplayRatio/PrintHead.hdots_per_pixels), 
				(int)(PA1.Bmp.Height*CDLayoutDisplayRatio)), new Rectangle(0,0,PA1.Bmp.Width, PA1.Bmp.Height), GraphicsUnit.Pixel);
			gBCDLayoutDC.Dispose();
		}

		/// <summary>
		/// Does the same as the area 1 update, but the 1.0758874177634694 divisor applies to the
		/// preview height instead of the width.
		/// </summary>
		private void Update_CDLayout_PA2()
		{
			// Create Graphics
			TXInput2.CreateGraphics().Dispose();
			Graphics graph = Graphics.FromImage(PA2.Bmp);
			graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

			// Clear Graphics
			Color BackgroundColour = Color.FromArgb(255,255,255,255);
			SolidBrush Background = new SolidBrush(BackgroundColour);
			graph.FillRectangle(Background, 0,0,PA2.Bmp.Width, PA2.Bmp.Height);

			// If Area 2 is text
			if (area2LastEditMode == (byte)AreaEditMode.Text)
			{
				int orig = TXInput2.Selection.Start;
				int len = TXInput2.Selection.Length;
				if (len > 0)
				{
					TXInput2.Select(0, 0);
				}
				using (Bitmap snapshot = GetBitmapFromControl(TXInput2, printFormAreas, 1.0f))
					graph.DrawImageUnscaled(snapshot, 0, 0);
				if (len > 0)
				{
					TXInput2.Select(orig, len);
				}
				PA2.PrintAreaType = AreaEditMode.Text;
			}
			else
			{
				if (area2LastEditMode == (byte)AreaEditMode.Image)
				{
					if (pBImage2.Image != null)
						graph.DrawImageUnscaled(pBImage2.Image, 0,0);
					PA2.PrintAreaType = AreaEditMode.Image;
				}
				else
				{
					if (pBCurvedText2.Image != null)
						graph.DrawImageUnscaled(pBCurvedText2.Image, 0,0);
					PA2.PrintAreaType = AreaEditMode.CurvedText;
				}
			}

			graph.Dispose();
			Background.Dispose();
			Graphics gBCDLayoutDC=gBCDLayout.CreateGraphics();
			// With a ratio of 0.5 and a 300-pixel-high bitmap, the preview height is 300 × 0.5 /
			// 1.0759 ≈ 139, while the width is simply halved.
			gBCDLayoutDC.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
			gBCDLayoutDC.DrawImage(PA2.Bmp, 
				new Rectangle((int)((gBCDLayout.Width - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA2.Left*CDLayoutDisplayRatio), 
				(int)((gBCDLayout.Height - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA2.Top*CDLayoutDisplayRatio), 
				(int)(PA2.Bmp.Width*CDLayoutDisplayRatio), 
				(int)(PA2.Bmp.Height*CDLayoutDisplayRatio/PrintHead.hdots_per_pixels)), 
				new Rectangle(0,0,PA2.Bmp.Width, PA2.Bmp.Height), GraphicsUnit.Pixel);
			gBCDLayoutDC.Dispose();
		}

		/// <summary>
		/// Does the same as the area 1 update for area 3, with the width divided in the same way as
		/// area 1.
		/// </summary>
		private void Update_CDLayout_PA3()
		{
			// Create Graphics
			TXInput3.CreateGraphics().Dispose();

			Graphics graph = Graphics.FromImage(PA3.Bmp);
			graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

			// Clear Graphics
			Color BackgroundColour = Color.FromArgb(255,255,255,255);
			SolidBrush Background = new SolidBrush(BackgroundColour);
			graph.FillRectangle(Background, 0,0,PA3.Bmp.Width, PA3.Bmp.Height);

			if (area3LastEditMode == (byte)AreaEditMode.Text)
			{
				int original = TXInput3.Selection.Start;
				int len = TXInput3.Selection.Length;
				if (len > 0)
				{
					TXInput3.Select(0, 0);
				}
				using (Bitmap snapshot = GetBitmapFromControl(TXInput3, printFormAreas, 1.0f))
					graph.DrawImageUnscaled(snapshot, 0, 0);
				if (len > 0)
				{
					TXInput3.Select(original, len);
				}
				PA3.PrintAreaType = AreaEditMode.Text;
			}
			else
			{
				if (area3LastEditMode == (byte)AreaEditMode.Image)
				{
					if (pBImage3.Image != null)
						graph.DrawImageUnscaled(pBImage3.Image, 0,0);
					PA3.PrintAreaType = AreaEditMode.Image;
				}
				else
				{
					if (pBCurvedText3.Image != null)
						graph.DrawImageUnscaled(pBCurvedText3.Image, 0,0);
					PA3.PrintAreaType = AreaEditMode.CurvedText;
				}
			}

			graph.Dispose();
			Background.Dispose();
			Graphics gBCDLayoutDC=gBCDLayout.CreateGraphics();
			gBCDLayoutDC.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
			gBCDLayoutDC.DrawImage(PA3.Bmp, 
				new Rectangle((int)((gBCDLayout.Width - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA3.Left*CDLayoutDisplayRatio), 
				(int)((gBCDLayout.Height - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA3.Top*CDLayoutDisplayRatio), 
				(int)(PA3.Bmp.Width*CDLayoutDisplayRatio/PrintHead.hdots_per_pixels), 
				(int)(PA3.Bmp.Height*CDLayoutDisplayRatio)), 
				new Rectangle(0,0,PA3.Bmp.Width, PA3.Bmp.Height), GraphicsUnit.Pixel);
			gBCDLayoutDC.Dispose();
		}

		/// <summary>
		/// Does the same as the area 2 update for area 4, with the divisor applied to the height.
		/// </summary>
		private void Update_CDLayout_PA4()
		{
			// Create Graphics
			TXInput4.CreateGraphics().Dispose();
			Graphics graph = Graphics.FromImage(PA4.Bmp);
			graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

			// Clear Graphics
			Color BackgroundColour = Color.FromArgb(255,255,255,255);
			SolidBrush Background = new SolidBrush(BackgroundColour);
			graph.FillRectangle(Background, 0,0,PA4.Bmp.Width,PA4.Bmp.Height);

			if (area4LastEditMode == (byte)AreaEditMode.Text)
			{
				int original = TXInput4.Selection.Start;
				int len = TXInput4.Selection.Length;
				if (len > 0)
				{
					TXInput4.Select(0, 0);
				}
				using (Bitmap snapshot = GetBitmapFromControl(TXInput4, printFormAreas, 1.0f))
					graph.DrawImageUnscaled(snapshot, 0, 0);
				if (len > 0)
				{
					TXInput4.Select(original, len);
				}
				PA4.PrintAreaType = AreaEditMode.Text;
			}
			else
			{
				if (area4LastEditMode == (byte)AreaEditMode.Image)
				{
					if (pBImage4.Image != null)
						graph.DrawImageUnscaled(pBImage4.Image, 0,0);
					PA4.PrintAreaType = AreaEditMode.Image;
				}
				else
				{
					if (pBCurvedText4.Image != null)
						graph.DrawImageUnscaled(pBCurvedText4.Image, 0,0);
					PA4.PrintAreaType = AreaEditMode.CurvedText;
				}
			}

			graph.Dispose();
			Background.Dispose();
			Graphics gBCDLayoutDC=gBCDLayout.CreateGraphics();
			gBCDLayoutDC.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
			gBCDLayoutDC.DrawImage(PA4.Bmp, 
				new Rectangle((int)((gBCDLayout.Width - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA4.Left*CDLayoutDisplayRatio), 
				(int)((gBCDLayout.Height - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA4.Top*CDLayoutDisplayRatio), 
				(int)(PA4.Bmp.Width*CDLayoutDisplayRatio), 
				(int)(PA4.Bmp.Height*CDLayoutDisplayRatio/PrintHead.hdots_per_pixels)), 
				new Rectangle(0,0,PA4.Bmp.Width, PA4.Bmp.Height), GraphicsUnit.Pixel);
			gBCDLayoutDC.Dispose();
		}

		#region Image functions
		/// <summary>
		/// Returns image area 1 to its empty state. It disposes and nulls the working image, the
		/// resized original and the displayed image, then restores the defaults: not negative, a
		/// cut-off of 50, threshold dithering, and zero draw size and location.
		/// </summary>
		private void Image1_Clear()
		{
			if (_image1 != null)
			{
				_image1.Dispose();
				_image1 = null;
			}
			if (original_resized_image1 != null)
			{
				original_resized_image1.Dispose();
				original_resized_image1 = null;
			}
			// The picture box image is disposed before it is nulled, so its GDI resources are
			// released at once rather than waiting for collection.
			if (pBImage1.Image != null)
			{
				pBImage1.Image.Dispose();
				pBImage1.Image = null;
			}
			// Invalidate makes the box repaint empty. It also leaves Image null, so
			// Update_CDLayout_PA1 skips drawing in image mode.
			pBImage1.Invalidate();
			image_negative1 = false;
			cutOff1 = 50;
			dithering1 = (byte)Dithering.Threshold;
			draw_size1.Width = 0;
			draw_size1.Height = 0;
			draw_location1.X = 0;
			draw_location1.Y = 0;
		}

		/// <summary>
		/// Does the same as Image1_Clear for area 2's fields and picture box.
		/// </summary>
		private void Image2_Clear()
		{
			if (_image2 != null)
			{
				_image2.Dispose();
				_image2 = null;
			}
			if (original_resized_image2 != null)
			{
				original_resized_image2.Dispose();
				original_resized_image2 = null;
			}
			if (pBImage2.Image != null)
			{
				pBImage2.Image.Dispose();
				pBImage2.Image = null;
			}
			pBImage2.Invalidate();
			image_negative2 = false;
			cutOff2 = 50;
			dithering2 = (byte)Dithering.Threshold;
			draw_size2.Width = 0;
			draw_size2.Height = 0;
			draw_location2.X = 0;
			draw_location2.Y = 0;
		}

		/// <summary>
		/// Does the same as Image1_Clear for area 3's fields and picture box.
		/// </summary>
		private void Image3_Clear()
		{
			if (_image3 != null)
			{
				_image3.Dispose();
				_image3 = null;
			}
			if (original_resized_image3 != null)
			{
				original_resized_image3.Dispose();
				original_resized_image3 = null;
			}
			if (pBImage3.Image != null)
			{
				pBImage3.Image.Dispose();
				pBImage3.Image = null;
			}
			pBImage3.Invalidate();
			image_negative3 = false;
			cutOff3 = 50;
			dithering3 = (byte)Dithering.Threshold;
			draw_size3.Width = 0;
			draw_size3.Height = 0;
			draw_location3.X = 0;
			draw_location3.Y = 0;
		}

		/// <summary>
		/// Does the same as Image1_Clear for area 4's fields and picture box.
		/// </summary>
		private void Image4_Clear()
		{
			if (_image4 != null)
			{
				_image4.Dispose();
				_image4 = null;
			}
			if (original_resized_image4 != null)
			{
				original_resized_image4.Dispose();
				original_resized_image4 = null;
			}
			if (pBImage4.Image != null)
			{
				pBImage4.Image.Dispose();
				pBImage4.Image = null;
			}
			pBImage4.Invalidate();
			image_negative4 = false;
			cutOff4 = 50;
			dithering4 = (byte)Dithering.Threshold;
			draw_size4.Width = 0;
			draw_size4.Height = 0;
			draw_location4.X = 0;
			draw_location4.Y = 0;
		}
		#endregion

		#region Curved Text Functions
		/// <summary>
		/// Resets curved text area 1: the text is nulled, the distance from centre goes back to
		/// 395, and the font and rendered image are disposed.
		/// </summary>
		private void CurvedText1_Clear()
		{
			curvedText1 = null;
			distFromCentre1 = 395;
			if (curvedTextFont1 != null)
			{
				curvedTextFont1.Dispose();
				curvedTextFont1 = null;
			}
			// Once this image is null, Update_CDLayout_PA1 draws nothing for a curved-text area
			// and leaves it white.
			if (this.pBCurvedText1.Image != null)
			{
				this.pBCurvedText1.Image.Dispose();
				this.pBCurvedText1.Image = null;
			}
			this.pBCurvedText1.Invalidate();
		}

		/// <summary>
		/// Does the same as CurvedText1_Clear for area 2.
		/// </summary>
		private void CurvedText2_Clear()
		{
			curvedText2 = null;
			distFromCentre2 = 395;
			if (curvedTextFont2 != null)
			{
				curvedTextFont2.Dispose();
				curvedTextFont2 = null;
			}
			if (this.pBCurvedText2.Image != null)
			{
				this.pBCurvedText2.Image.Dispose();
				this.pBCurvedText2.Image = null;
			}
			this.pBCurvedText2.Invalidate();
		}

		/// <summary>
		/// Does the same as CurvedText1_Clear for area 3.
		/// </summary>
		private void CurvedText3_Clear()
		{
			curvedText3 = null;
			distFromCentre3 = 395;
			if (curvedTextFont3 != null)
			{
				curvedTextFont3.Dispose();
				curvedTextFont3 = null;
			}
			if (this.pBCurvedText3.Image != null)
			{
				this.pBCurvedText3.Image.Dispose();
				this.pBCurvedText3.Image = null;
			}
			this.pBCurvedText3.Invalidate();
		}

		/// <summary>
		/// Does the same as CurvedText1_Clear for area 4.
		/// </summary>
		private void CurvedText4_Clear()
		{
			curvedText4 = null;
			distFromCentre4 = 395;
			if (curvedTextFont4 != null)
			{
				curvedTextFont4.Dispose();
				curvedTextFont4 = null;
			}
			if (this.pBCurvedText4.Image != null)
			{
				this.pBCurvedText4.Image.Dispose();
				this.pBCurvedText4.Image = null;
			}
			this.pBCurvedText4.Invalidate();
		}
		#endregion

		/// <summary>
		/// Maps a stored dithering byte to its localised name from the resource manager. A byte
		/// matching none of the three DitherType values returns null.
		/// </summary>
		private string Dither_To_String(byte dithering)
		{
			string RetVal = null;
			switch (dithering)
			{
				case (byte)Dithering.Threshold:
					RetVal = RM.GetString("Threshold");
					break;
				case (byte)Dithering.ErrorDiffusion:
					RetVal = RM.GetString("ErrorDiffusion");
					break;
				case (byte)Dithering.EdgeDetection:
					RetVal = RM.GetString("EdgeDetection");
					break;
			}
			return RetVal;
		}

		/// <summary>
		/// Redraws the whole preview: the grey background, the disc rings, a light grey outline
		/// around every area and the four area images. The active area gets a blue outline and is
		/// painted last.
		/// </summary>
		private void DrawCDLayout()
		{
			Graphics graph = gBCDLayout.CreateGraphics();
			SolidBrush background= new SolidBrush(Color.FromArgb(128,128,128));

			// The fill leaves 2 pixels at the left and 7 at the top uncovered. The 5 and 10
			// subtracted from the size take off those margins plus 3 pixels at the right and
			// bottom.
			graph.FillRectangle(background, 2, 7, gBCDLayout.Width - 5, gBCDLayout.Height - 10);

			System.Drawing.Pen LayoutOutline = new Pen(Color.Black, 1.0f);

			// Create 2 concentric rings to create 'valley'
			System.Drawing.Drawing2D.GraphicsPath EllipsePath1 = new System.Drawing.Drawing2D.GraphicsPath();
			// All five circles share one centre, with diameters of 960, 944, 320, 264 and 120
			// units scaled by the display ratio. The 944 circle is the same one the area updates
			// use as their origin.
			EllipsePath1.AddArc(
				(gBCDLayout.Width - ((float)CDLayout.OutermostD*CDLayoutDisplayRatio))/2.0f,
				(gBCDLayout.Height - ((float)CDLayout.OutermostD*CDLayoutDisplayRatio))/2.0f,
				((float)CDLayout.OutermostD*CDLayoutDisplayRatio), 
				((float)CDLayout.OutermostD*CDLayoutDisplayRatio),0,360);
			Region Ring1 = new Region(EllipsePath1);

			System.Drawing.Drawing2D.GraphicsPath EllipsePath2 = new System.Drawing.Drawing2D.GraphicsPath();
			EllipsePath2.AddArc(
				(gBCDLayout.Width - ((float)CDLayout.OuterD*CDLayoutDisplayRatio))/2.0f,
				(gBCDLayout.Height - ((float)CDLayout.OuterD*CDLayoutDisplayRatio))/2.0f,
				((float)CDLayout.OuterD*CDLayoutDisplayRatio), 
				((float)CDLayout.OuterD*CDLayoutDisplayRatio),0,360);
			Region Ring2 = new Region(EllipsePath2);

			// Inner Circle and Ring
			System.Drawing.Drawing2D.GraphicsPath EllipsePath3 = new System.Drawing.Drawing2D.GraphicsPath();
			EllipsePath3.AddArc(
				(gBCDLayout.Width - ((float)CDLayout.InnerD*CDLayoutDisplayRatio))/2.0f,
				(gBCDLayout.Height - ((float)CDLayout.InnerD*CDLayoutDisplayRatio))/2.0f,
				((float)CDLayout.InnerD*CDLayoutDisplayRatio), 
				((float)CDLayout.InnerD*CDLayoutDisplayRatio),0,360);
			Region Ring3 = new Region(EllipsePath3);

			System.Drawing.Drawing2D.GraphicsPath EllipsePath4 = new System.Drawing.Drawing2D.GraphicsPath();
			EllipsePath4.AddArc(
				(gBCDLayout.Width - ((float)CDLayout.InnermostD1*CDLayoutDisplayRatio))/2.0f,
				(gBCDLayout.Height - ((float)CDLayout.InnermostD1*CDLayoutDisplayRatio))/2.0f,
				((float)CDLayout.InnermostD1*CDLayoutDisplayRatio), 
				((float)CDLayout.InnermostD1*CDLayoutDisplayRatio),0,360);
			Region Ring4 = new Region(EllipsePath4);

			System.Drawing.Drawing2D.GraphicsPath EllipsePath5 = new System.Drawing.Drawing2D.GraphicsPath();
			EllipsePath5.AddArc(
				(gBCDLayout.Width - ((float)CDLayout.InnermostD2*CDLayoutDisplayRatio))/2.0f,
				(gBCDLayout.Height - ((float)CDLayout.InnermostD2*CDLayoutDisplayRatio))/2.0f,
				((float)CDLayout.InnermostD2*CDLayoutDisplayRatio), 
				((float)CDLayout.InnermostD2*CDLayoutDisplayRatio),0,360);
			Region Circle1 = new Region(EllipsePath5);

			// Create the gap in between rings
			Ring1.Exclude(Ring2);
			Ring2.Exclude(Ring3);
			Ring3.Exclude(Ring4);
			Ring4.Exclude(Circle1);

			// After the excludes, Ring1 is the band between 944 and 960, Ring2 spans 320 to 944,
			// Ring3 spans 264 to 320 and Ring4 spans 120 to 264. Circle1 is never filled, so the
			// centre keeps the grey background.
			graph.FillRegion(new SolidBrush(Color.SteelBlue), Ring1);
			// Point(int) packs x into the low 16 bits and y into the high 16 bits, so Point(0) is
			// (0,0), Point(500) is (500,0) and Point(1000) is (1000,0). This makes each gradient
			// run horizontally across the box.
			graph.FillRegion(new LinearGradientBrush(new Point(0), new Point(1000), Color.FromArgb(236, 245, 254), Color.SteelBlue), Ring2);
			graph.FillRegion(new LinearGradientBrush(new Point(500), new Point(1000), Color.SteelBlue, Color.Navy), Ring3);
			graph.FillRegion(new LinearGradientBrush(new Point(500), new Point(1000), Color.Violet, Color.Blue), Ring4);

            // These use the same formulas as the area updates, so each outline surrounds its
            // image. The eight fields are shared state that other members of the form may read.
            left1 = (int)((gBCDLayout.Width - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA1.Left*CDLayoutDisplayRatio);
			right1 = left1 + (int)(PA1.Bmp.Width*CDLayoutDisplayRatio/PrintHead.hdots_per_pixels);
			top1 = (int)((gBCDLayout.Height - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA1.Top*CDLayoutDisplayRatio);
			bottom1 = top1 + (int)(PA1.Bmp.Height*CDLayoutDisplayRatio);

			left2 = (int)((gBCDLayout.Width - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA2.Left*CDLayoutDisplayRatio);
			right2 = left2 + (int)(PA2.Bmp.Width*CDLayoutDisplayRatio);
			top2 = (int)((gBCDLayout.Height - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA2.Top*CDLayoutDisplayRatio);
			bottom2 = top2 + (int)(PA2.Bmp.Height*CDLayoutDisplayRatio/PrintHead.hdots_per_pixels);
			
			left3 = (int)((gBCDLayout.Width - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA3.Left*CDLayoutDisplayRatio);
			right3 = left3 + (int)(PA3.Bmp.Width*CDLayoutDisplayRatio/PrintHead.hdots_per_pixels);
			top3 = (int)((gBCDLayout.Height - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA3.Top*CDLayoutDisplayRatio);
			bottom3 = top3 + (int)(PA3.Bmp.Height*CDLayoutDisplayRatio);
			
			left4 = (int)((gBCDLayout.Width - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA4.Left*CDLayoutDisplayRatio);
			right4 = (int)(left4 + PA4.Bmp.Width*CDLayoutDisplayRatio);
			top4 = (int)((gBCDLayout.Height - (float)CDLayout.OuterD*CDLayoutDisplayRatio)/2.0f + PA4.Top*CDLayoutDisplayRatio);
			bottom4 = top4 + (int)(PA4.Bmp.Height*CDLayoutDisplayRatio/PrintHead.hdots_per_pixels);

			Pen outlinePen = new Pen(Color.LightGray, 1);
			// Each outline sits one pixel outside its area on every side, hence the −1 offset and
			// the +2 on width and height.
			graph.DrawRectangle(outlinePen, left1 - 1, top1 - 1, right1 - left1 + 2, bottom1 - top1 + 2);
			graph.DrawRectangle(outlinePen, left2 - 1, top2 - 1, right2 - left2 + 2, bottom2 - top2 + 2);
			graph.DrawRectangle(outlinePen, left3 - 1, top3 - 1, right3 - left3 + 2, bottom3 - top3 + 2);
			graph.DrawRectangle(outlinePen, left4 - 1, top4 - 1, right4 - left4 + 2, bottom4 - top4 + 2); 
			outlinePen.Dispose();

			outlinePen = new Pen(Color.Blue);
			// Areas drawn later cover earlier ones where they overlap. The active area is
			// therefore painted last, its partner (1 with 2, 3 with 4) just before it, and the
			// blue outline goes on the active area just before its image. For example, with
			// area1ON the order is 3, 4, 2, the blue outline, then 1. Area 1 is checked first,
			// then 2, 3 and 4, and when no area is on, all four are drawn in order with no blue
			// outline.
			if (area1ON || area2ON)
			{
				Update_CDLayout_PA3();
				Update_CDLayout_PA4();

				if (area1ON)
				{
					Update_CDLayout_PA2();
                    graph.DrawRectangle(outlinePen, left1 - 1, top1 - 1, right1 - left1 + 2, bottom1 - top1 + 2); 
					Update_CDLayout_PA1();
				}
				else
				{
					Update_CDLayout_PA1();
                    graph.DrawRectangle(outlinePen, left2 - 1, top2 - 1, right2 - left2 + 2, bottom2 - top2 + 2); 
					Update_CDLayout_PA2();
				}
			}
			else
			{
				if (area3ON || area4ON)
				{
					Update_CDLayout_PA1();
					Update_CDLayout_PA2();

					if (area3ON)
					{
						Update_CDLayout_PA4();
                        graph.DrawRectangle(outlinePen, left3 - 1, top3 - 1, right3 - left3 + 2, bottom3 - top3 + 2); 
						Update_CDLayout_PA3();
					}
					else
					{
						Update_CDLayout_PA3();
                        graph.DrawRectangle(outlinePen, left4 - 1, top4 - 1, right4 - left4 + 2, bottom4 - top4 + 2); 
						Update_CDLayout_PA4();
					}
				}
				else
				{
					Update_CDLayout_PA1();
					Update_CDLayout_PA2();
					Update_CDLayout_PA3();
					Update_CDLayout_PA4();
				}
			}
			outlinePen.Dispose();
			graph.Dispose();
			background.Dispose();
			LayoutOutline.Dispose();
		}

		/// <summary>
		/// Asks USBComms to read the printer's USB descriptor.
		/// </summary>
		private void btnUSBConfig_Click(object sender, System.EventArgs e)
		{
			USBComms.GetUSBDescriptor();
		}

		/// <summary>
		/// Parses the three on/off timing pairs, the start offset and the rest time as Int16 values
		/// and T, W, A, B and C as bytes. A non-numeric or out-of-range entry, such as 300 in a
		/// byte box, throws before the dialog opens. All four area objects are passed along with
		/// the intensity and repeat settings.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			frmPrint prnt = new frmPrint(Convert.ToInt16(tBTon1.Text), Convert.ToInt16(tBToff1.Text),
				Convert.ToInt16(tBTon2.Text), Convert.ToInt16(tBToff2.Text),
				Convert.ToInt16(tBTon3.Text), Convert.ToInt16(tBToff3.Text),
				PA1, PA2, PA3, PA4,
				Convert.ToInt16(tbStartPosOffset.Text), Convert.ToInt16(tbRestTime.Text),
				printIntensity, repeatPrint,
				Convert.ToByte(tb_T.Text), Convert.ToByte(tb_W.Text), Convert.ToByte(tb_A.Text), Convert.ToByte(tb_B.Text), Convert.ToByte(tb_C.Text));
			// The dialog is modal, so it is disposed only after the user closes it.
			prnt.ShowDialog(this);
			prnt.Dispose();
		}

		
		/// <summary>
		/// Sends a file's raw bytes to the printer using the current timing, offset, rest time,
		/// intensity and repeat settings, after the user confirms in a print dialog.
		/// </summary>
		private void btnTestPrintFromFiles_Click(object sender, System.EventArgs e)
		{
			DialogResult result = openFileDialogBIN.ShowDialog();
			
			if (result == DialogResult.OK)
			{	// Get a BinaryReader for the file
				BinaryReader br = new BinaryReader(File.OpenRead(openFileDialogBIN.FileName));
				// The whole file is read into memory in one call; the length is cast to int, so
				// the file must fit in an int-sized array.
				byte[] fileData = br.ReadBytes((int)br.BaseStream.Length);
				br.Close();

				// Created with no arguments, the print dialog acts only as a confirmation. Data is
				// sent only when it returns OK.
				frmPrint prnt = new frmPrint();
				if (prnt.ShowDialog(this) == DialogResult.OK)
				{
					USBComms.TestPrintFromFilesUSBFlowControl(fileData, Convert.ToInt16(tBTon1.Text), Convert.ToInt16(tBToff1.Text),
						Convert.ToInt16(tBTon2.Text), Convert.ToInt16(tBToff2.Text),
						Convert.ToInt16(tBTon3.Text), Convert.ToInt16(tBToff3.Text),
						Convert.ToInt16(tbStartPosOffset.Text), Convert.ToInt16(tbRestTime.Text), printIntensity, repeatPrint);
				}
				prnt.Dispose();
			}
		}

		/// <summary>
		/// Opens the sensor test form modally.
		/// </summary>
		private void btnTestSensors_Click(object sender, System.EventArgs e)
		{
			frmTestSensors testSensors = new frmTestSensors();
			testSensors.ShowDialog();
			testSensors.Dispose();
		}

		/// <summary>
		/// Runs the printer's demo routine with the three timing pairs. A false result shows the
		/// routine's debug message above a fixed failure line.
		/// </summary>
		private void btnDemoPrint_Click(object sender, System.EventArgs e)
		{
			string debugMessage;
			if(!USBComms.DemoPrint_Routine(Convert.ToInt16(tBTon1.Text), Convert.ToInt16(tBToff1.Text),
				Convert.ToInt16(tBTon2.Text), Convert.ToInt16(tBToff2.Text),
				Convert.ToInt16(tBTon3.Text), Convert.ToInt16(tBToff3.Text), out debugMessage))
			{
				MessageBox.Show(debugMessage + "\n\nUnable To Print");
			}
		}

		/// <summary>
		/// Runs the raw data test for the printing areas.
		/// </summary>
		private void btnDebug_Click(object sender, System.EventArgs e)
		{
			TestPrintingAreaRawData();
		}

		/// <summary>
		/// Runs one rotation routine and reports the outcome. The routine sets the flags passed by
		/// reference, and on failure the first set flag, checked in the order below, picks the
		/// message. A failure with none of the four flags set shows nothing.
		/// </summary>
		private void TestRotation()
		{
			bool advanceErrorFlag = false;
			bool errorTagNotAtHomePos = false;
			bool noCartDetected = false;
			bool carriageNotBackToHomeFlag = false;
			bool updateFWFlag = false;
			short totalMotorSteps = 0;
			string debugMessage;
			
			if(!USBComms.Rotation_Routine(0, 3, ref advanceErrorFlag, ref errorTagNotAtHomePos, ref noCartDetected, ref carriageNotBackToHomeFlag, ref updateFWFlag, ref totalMotorSteps, out debugMessage))
			{
				if(advanceErrorFlag)
				{
					MessageBox.Show("Current Print Has Stopped Abruptly.");
				}
				else if(errorTagNotAtHomePos)
				{
					MessageBox.Show("Carriage Not At Home Position.");
				}
				else if(noCartDetected)
				{
					// Only the cartridge message is localised; the other messages are fixed
					// English text.
					MessageBox.Show(RM.GetString("CartridgeNotDetected1") + "\n" + RM.GetString("CartridgeNotDetected2"));
				}
				else if(carriageNotBackToHomeFlag)
				{
					MessageBox.Show("Carriage Not Back to Home Position. Serious Error!!");
				}
			}
			else
			{
				MessageBox.Show("Successful Rotation");
			}
		}
	}
}
