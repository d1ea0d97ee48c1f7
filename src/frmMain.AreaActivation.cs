/*
 * Lays out the four label-area input boxes and switches which area is being edited. The Layout
 * handlers pin each area's picture boxes and toolbars to fixed pixel positions. Areas 1 and 3 use
 * a wide strip and areas 2 and 4 a tall one. Each areaNActivate method is a toggle: it clears
 * every area flag, hides the other input boxes and redraws their outlines in grey on gBCDLayout.
 * It then either opens the chosen area in its last edit mode with a blue outline or, if that area
 * was already open, closes it and shows the preview wording. Both paths end by pointing the
 * current text control and picture box fields at that area.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace CDEditor
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Positions area 1's controls on every layout pass, using a 531 by 194 picture area suited
		/// to the wide strip. The image and curved text picture boxes share one rectangle, so only
		/// the one made visible in area1Activate is seen.
		/// </summary>
		private void gBInput1_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			pBImage1.Location = new System.Drawing.Point((int)Image1Properties.Left, (int)Image1Properties.Top);
			pBImage1.Size = new System.Drawing.Size(531,194);
			pBCurvedText1.Location = new System.Drawing.Point((int)CurvedText1Properties.Left, (int)CurvedText1Properties.Top);
			pBCurvedText1.Size = new System.Drawing.Size(531,194);

			// The text toolbar is placed first because the image and curved text toolbars copy its
			// Location on the next lines; swapping the order would copy the old position.
			tBTextEdit1.Left = (int)tBTextEdit1Properties.Left;
			tBTextEdit1.Top = (int)tBTextEdit1Properties.Top;
			tBImageEdit1.Location = tBTextEdit1.Location;
			tBCurvedTextEdit1.Location = tBTextEdit1.Location;
			
			tBTextEdit1.Height = (int)tBTextEdit1Properties.Height;
			tBImageEdit1.Height = tBCurvedTextEdit1.Height = 24;

			// This is computed after the image toolbar has taken its location. It uses that
			// toolbar's current Width, which is not set here, so the button sits flush to its
			// right edge and 2 pixels lower.
			btnOriginalImage1.Left = tBImageEdit1.Left + tBImageEdit1.Width;
			btnOriginalImage1.Top = tBImageEdit1.Top + 2;

			// The switch toolbar sits at x 405 in the wide areas, to the right of the edit toolbar
			// that starts at x 285.
			tBSwitchInput1.Left = (int)tBSwitchInput1Properties.Left;
			tBSwitchInput1.Top = (int)tBSwitchInput1Properties.Top;
			tBSwitchInput1.Height = (int)tBSwitchInput1Properties.Height;

		}

		/// <summary>
		/// Same scheme as area 1 but for a tall area: the picture boxes are 194 by 380, the width
		/// and height of area 1's swapped, and start one pixel lower at y 38.
		/// </summary>
		private void gBInput2_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			pBImage2.Location = new System.Drawing.Point((int)Image2Properties.Left, (int)Image2Properties.Top);
			pBImage2.Size = new System.Drawing.Size(194,380);
			pBCurvedText2.Location = new System.Drawing.Point((int)CurvedText2Properties.Left, (int)CurvedText2Properties.Top);
			pBCurvedText2.Size = new System.Drawing.Size(194,380);

			tBTextEdit2.Left = (int)tBTextEdit2Properties.Left;
			tBTextEdit2.Top = (int)tBTextEdit2Properties.Top;
			tBImageEdit2.Location = tBTextEdit2.Location;
			tBCurvedTextEdit2.Location = tBTextEdit2.Location;

			tBTextEdit2.Height = (int)tBTextEdit2Properties.Height;
			tBImageEdit2.Height = tBCurvedTextEdit2.Height = 24;

			btnOriginalImage2.Left = tBImageEdit2.Left + tBImageEdit2.Width;
			btnOriginalImage2.Top = tBImageEdit2.Top + 2;

			// In the tall areas the switch toolbar goes at x 131, on the same row as the edit
			// toolbars at x 11.
			tBSwitchInput2.Left = (int)tBSwitchInput2Properties.Left;
			tBSwitchInput2.Top = (int)tBSwitchInput2Properties.Top;
			tBSwitchInput2.Height = (int)tBSwitchInput2Properties.Height;
			
		}

		/// <summary>
		/// Uses the same coordinates and sizes as area 1, so areas 1 and 3 look alike.
		/// </summary>
		private void gBInput3_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			pBImage3.Location = new System.Drawing.Point((int)Image3Properties.Left, (int)Image3Properties.Top);
			pBImage3.Size = new System.Drawing.Size(531,194);
			pBCurvedText3.Location = new System.Drawing.Point((int)CurvedText3Properties.Left, (int)CurvedText3Properties.Top);
			pBCurvedText3.Size = new System.Drawing.Size(531,194);

			tBTextEdit3.Left = (int)tBTextEdit3Properties.Left;
			tBTextEdit3.Top = (int)tBTextEdit3Properties.Top;
			tBImageEdit3.Location = tBTextEdit3.Location;
			tBCurvedTextEdit3.Location = tBTextEdit3.Location;

			tBTextEdit3.Height = (int)tBTextEdit3Properties.Height;
			tBImageEdit3.Height = tBCurvedTextEdit3.Height = 24;

			btnOriginalImage3.Left = tBImageEdit3.Left + tBImageEdit3.Width;
			btnOriginalImage3.Top = tBImageEdit3.Top + 2;

			tBSwitchInput3.Left = (int)tBSwitchInput3Properties.Left;
			tBSwitchInput3.Top = (int)tBSwitchInput3Properties.Top;
			tBSwitchInput3.Height = (int)tBSwitchInput3Properties.Height;
		}

		/// <summary>
		/// Uses the same coordinates and sizes as area 2, so areas 2 and 4 look alike.
		/// </summary>
		private void gBInput4_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			pBImage4.Location = new System.Drawing.Point((int)Image4Properties.Left, (int)Image4Properties.Top);
			pBImage4.Size = new System.Drawing.Size(194,380);
			pBCurvedText4.Location = new System.Drawing.Point((int)CurvedText4Properties.Left, (int)CurvedText4Properties.Top);
			pBCurvedText4.Size = new System.Drawing.Size(194,380);

			tBTextEdit4.Left = (int)tBTextEdit4Properties.Left;
			tBTextEdit4.Top = (int)tBTextEdit4Properties.Top;
			tBImageEdit4.Location = tBTextEdit4.Location;
			tBCurvedTextEdit4.Location = tBTextEdit4.Location;

			tBTextEdit4.Height = (int)tBTextEdit4Properties.Height;
			tBImageEdit4.Height = tBCurvedTextEdit4.Height = 24;

			btnOriginalImage4.Left = tBImageEdit4.Left + tBImageEdit4.Width;
			btnOriginalImage4.Top = tBImageEdit4.Top + 2;

			tBSwitchInput4.Left = (int)tBSwitchInput4Properties.Left;
			tBSwitchInput4.Top = (int)tBSwitchInput4Properties.Top;
			tBSwitchInput4.Height = (int)tBSwitchInput4Properties.Height;
		}

		/// <summary>
		/// Toggles the top area (area 1) between editing and preview. The state is read from
		/// gBInput1.Visible, not from area1ON, so the flag and the visibility must be kept in step.
		/// </summary>
		void area1Activate()
		{
			Graphics gBCDLayoutDC = gBCDLayout.CreateGraphics();
			Pen drawPenSmall = new Pen(Color.LightGray, 1);
			Pen drawPenSmallHighlight = new Pen(Color.Blue, 1);
			
			// All four flags are cleared first, so at most one area is on when the method returns.
			// Area 1's flag is set again only if it opens.
			area1ON = area2ON = area3ON = area4ON = false;
			menuItemLayoutRightArea.Checked = menuItemLayoutBottomArea.Checked = menuItemLayoutLeftArea.Checked = false;
			
			// The other input boxes are hidden before the test below, so only area 1's own
			// visibility decides whether this call opens or closes it.
			gBInput2.Visible = gBInput3.Visible = gBInput4.Visible = false;
			
			// Each outline sits one pixel outside the area's bounds. For example, with left2 10
			// and right2 100, the rectangle starts at x 9 with width 92, so its sides fall on 9
			// and 101 and do not cover the area's edge pixels.
			gBCDLayoutDC.DrawRectangle(drawPenSmall, left2-1, top2-1, right2-left2+2, bottom2-top2+2);
			gBCDLayoutDC.DrawRectangle(drawPenSmall, left3-1, top3-1, right3-left3+2, bottom3-top3+2);
			gBCDLayoutDC.DrawRectangle(drawPenSmall, left4-1, top4-1, right4-left4+2, bottom4-top4+2);

			// The area is hidden, so open it. Otherwise the else branch closes it.
			if (this.gBInput1.Visible == false)
			{
				gBCDLayoutDC.DrawRectangle(drawPenSmallHighlight, left1-1, top1-1, right1-left1+2, bottom1-top1+2);
				
				this.gBInput1.Visible = true;
				area1ON = true;
				// The last edit mode codes are 1 for formatted text, 0 for image and 2 for curved
				// text. Any other value matches no branch, so the group box is shown but the
				// panels and menu checks keep their previous state.
				if (this.area1LastEditMode == (byte)AreaEditMode.Text)	//Formatted Text
				{
					// The shared toolbar is bound to this area's text control before it is shown
					// and focused, so its buttons act on area 1.
					TXInput1.ButtonBar = this.buttonBarTop;
					this.buttonBarTop.Visible = true;
					TXInput1.Focus();
					this.pnImageEditTop.Visible = false;
					this.pnCurvedTextEditTop.Visible = false;
					this.pnPreviewWording.Visible = false;
					this.TXInput1.Visible = true;
					this.pBImage1.Visible = false;
					this.pBCurvedText1.Visible = false;
					this.tBTextEdit1.Visible = true;
					this.tBImageEdit1.Visible = false;
					this.btnOriginalImage1.Visible = false;
					this.tBCurvedTextEdit1.Visible = false;
					
					menuItemEditFormattedText.Checked = true;
					menuItemEditImage.Checked = false;
					menuItemEditCurvedText.Checked = false;
					
					// The Format and Table menus are enabled only in formatted text mode; both
					// other modes and the preview disable them.
					menuItemFormat.Enabled = true;
					menuItemTable.Enabled = true;
				}
				else if (this.area1LastEditMode == (byte)AreaEditMode.Image)	//Image
				{
					// The button bar is detached from all four text controls, not only area 1's,
					// so no hidden editor keeps it.
					TXInput1.ButtonBar = null;
					TXInput2.ButtonBar = null;
					TXInput3.ButtonBar = null;
					TXInput4.ButtonBar = null;
					this.buttonBarTop.Visible = false;
					// The image panel's shared controls are loaded with area 1's stored cut-off
					// and dithering. TrackBar.Value throws ArgumentOutOfRangeException if cutOff1
					// lies outside the track bar's Minimum to Maximum range.
					this.trkBCutOff.Value = cutOff1;
					this.cBDithering.Text = Dither_To_String(dithering1);
					this.pnImageEditTop.Visible = true;
					this.pnCurvedTextEditTop.Visible = false;
					this.pnPreviewWording.Visible = false;
					this.TXInput1.Visible = false;
					this.pBImage1.Visible = true;
					this.pBCurvedText1.Visible = false;
					this.tBTextEdit1.Visible = false;
					this.tBImageEdit1.Visible = true;
					this.btnOriginalImage1.Visible = true;
					this.tBCurvedTextEdit1.Visible = false;
					
					menuItemEditFormattedText.Checked = false;
					menuItemEditImage.Checked = true;
					menuItemEditCurvedText.Checked = false;
					
					menuItemFormat.Enabled = false;
					menuItemTable.Enabled = false;
				}
				else if (this.area1LastEditMode == (byte)AreaEditMode.CurvedText)	//Curved Text
				{
					TXInput1.ButtonBar = null;
					TXInput2.ButtonBar = null;
					TXInput3.ButtonBar = null;
					TXInput4.ButtonBar = null;
					this.buttonBarTop.Visible = false;
					this.pnImageEditTop.Visible = false;
					// The shared distance slider takes area 1's stored value. The same range rule
					// as the cut-off slider applies.
					this.trkBDistanceFromCentre.Value = distFromCentre1;
					this.pnCurvedTextEditTop.Visible = true;
					this.pnPreviewWording.Visible = false;
					this.TXInput1.Visible = false;
					this.pBImage1.Visible = false;
					this.pBCurvedText1.Visible = true;
					this.tBTextEdit1.Visible = false;
					this.tBImageEdit1.Visible = false;
					this.btnOriginalImage1.Visible = false;
					this.tBCurvedTextEdit1.Visible = true;
					
					menuItemEditFormattedText.Checked = false;
					menuItemEditImage.Checked = false;
					menuItemEditCurvedText.Checked = true;
					
					menuItemFormat.Enabled = false;
					menuItemTable.Enabled = false;
				}
				
				// Marks Top Area in the Layout menu and clears Preview, matching the open area.
				menuItemLayoutPreview.Checked = false;
				menuItemLayoutTopArea.Checked = true;
			}
			else
			{
				// Closing: the area's outline goes back to grey, all edit panels hide and the
				// preview wording appears.
				gBCDLayoutDC.DrawRectangle(drawPenSmall, left1-1, top1-1, right1-left1+2, bottom1-top1+2);
				
				this.gBInput1.Visible = false;
				this.buttonBarTop.Visible = false;
				this.pnImageEditTop.Visible = false;
				this.pnCurvedTextEditTop.Visible = false;
				this.pnPreviewWording.Visible = true;
				area1ON = false;
				// Focus moves to the layout box because the text control that may hold it is now
				// hidden.
				this.gBCDLayout.Focus();
				this.menuItemLayoutPreview.Checked = true;
				this.menuItemLayoutTopArea.Checked = false;
				
				menuItemEditFormattedText.Checked = false;
				menuItemEditImage.Checked = false;
				menuItemEditCurvedText.Checked = false;
				
				menuItemFormat.Enabled = false;
				menuItemTable.Enabled = false;
			}
			
			// These run on both branches, so after closing the top area the current controls still
			// point at area 1.
			currentTextControl = this.TXInput1;
			currentpBImage = this.pBImage1;
			currentpBCurvedText = this.pBCurvedText1;
			
			gBCDLayoutDC.Dispose();
			drawPenSmall.Dispose();
			drawPenSmallHighlight.Dispose();
		}

		/// <summary>
		/// Toggles the left area (area 2) in the same way as area1Activate, using area 2's controls
		/// and stored settings.
		/// </summary>
		void area2Activate()
		{
			Graphics gBCDLayoutDC = gBCDLayout.CreateGraphics();
			Pen drawPenSmall = new Pen(Color.LightGray, 1);
			Pen drawPenSmallHighlight = new Pen(Color.Blue, 1);
			
			area1ON = area2ON = area3ON = area4ON = false;
			// In the Layout menu, area 2 is Left Area; the other three area items are cleared
			// here.
			menuItemLayoutTopArea.Checked = menuItemLayoutBottomArea.Checked = menuItemLayoutRightArea.Checked = false;
			
			gBInput1.Visible = gBInput3.Visible = gBInput4.Visible = false;
			
			gBCDLayoutDC.DrawRectangle(drawPenSmall, left1-1, top1-1, right1-left1+2, bottom1-top1+2);
			gBCDLayoutDC.DrawRectangle(drawPenSmall, left3-1, top3-1, right3-left3+2, bottom3-top3+2);
			gBCDLayoutDC.DrawRectangle(drawPenSmall, left4-1, top4-1, right4-left4+2, bottom4-top4+2);

			// As in area 1, only area 2's own group box decides the toggle, because the others
			// were just hidden.
			if (this.gBInput2.Visible == false)
			{
				gBCDLayoutDC.DrawRectangle(drawPenSmallHighlight, left2-1, top2-1, right2-left2+2, bottom2-top2+2);
				
				this.gBInput2.Visible = true;
				area2ON = true;
				// Same mode codes as area 1: 1 formatted text, 0 image, 2 curved text; any other
				// value leaves the panels untouched.
				if (this.area2LastEditMode == (byte)AreaEditMode.Text)	//Formatted Text
				{
					TXInput2.ButtonBar = this.buttonBarTop;
					this.buttonBarTop.Visible = true;
					TXInput2.Focus();
					this.pnImageEditTop.Visible = false;
					this.pnCurvedTextEditTop.Visible = false;
					this.pnPreviewWording.Visible = false;
					this.TXInput2.Visible = true;
					this.pBImage2.Visible = false;
					this.pBCurvedText2.Visible = false;
					this.tBTextEdit2.Visible = true;
					this.tBImageEdit2.Visible = false;
					this.btnOriginalImage2.Visible = false;
					this.tBCurvedTextEdit2.Visible = false;
					
					menuItemEditFormattedText.Checked = true;
					menuItemEditImage.Checked = false;
					menuItemEditCurvedText.Checked = false;
					
					menuItemFormat.Enabled = true;
					menuItemTable.Enabled = true;
				}
				else if (this.area2LastEditMode == (byte)AreaEditMode.Image)	//Image
				{
					TXInput1.ButtonBar = null;
					TXInput2.ButtonBar = null;
					TXInput3.ButtonBar = null;
					TXInput4.ButtonBar = null;
					this.buttonBarTop.Visible = false;
					// Loads area 2's own cut-off and dithering into the image panel's shared
					// controls; the track bar range rule applies.
					this.trkBCutOff.Value = cutOff2;
					this.cBDithering.Text = Dither_To_String(dithering2);
					this.pnImageEditTop.Visible = true;
					this.pnCurvedTextEditTop.Visible = false;
					this.pnPreviewWording.Visible = false;
					this.TXInput2.Visible = false;
					this.pBImage2.Visible = true;
					this.pBCurvedText2.Visible = false;
					this.tBTextEdit2.Visible = false;
					this.tBImageEdit2.Visible = true;
					this.btnOriginalImage2.Visible = true;
					this.tBCurvedTextEdit2.Visible = false;
					
					menuItemEditFormattedText.Checked = false;
					menuItemEditImage.Checked = true;
					menuItemEditCurvedText.Checked = false;
					
					menuItemFormat.Enabled = false;
					menuItemTable.Enabled = false;
				}
				else if (this.area2LastEditMode == (byte)AreaEditMode.CurvedText)	//Curved Text
				{
					TXInput1.ButtonBar = null;
					TXInput2.ButtonBar = null;
					TXInput3.ButtonBar = null;
					TXInput4.ButtonBar = null;
					this.buttonBarTop.Visible = false;
					this.pnImageEditTop.Visible = false;
					// The shared distance slider shows area 2's stored value, which must lie
					// within the slider's range.
					this.trkBDistanceFromCentre.Value = distFromCentre2;
					this.pnCurvedTextEditTop.Visible = true;
					this.pnPreviewWording.Visible = false;
					this.TXInput2.Visible = false;
					this.pBImage2.Visible = false;
					this.pBCurvedText2.Visible = true;
					this.tBTextEdit2.Visible = false;
					this.tBImageEdit2.Visible = false;
					this.btnOriginalImage2.Visible = false;
					this.tBCurvedTextEdit2.Visible = true;
					
					menuItemEditFormattedText.Checked = false;
					menuItemEditImage.Checked = false;
					menuItemEditCurvedText.Checked = true;
					
					menuItemFormat.Enabled = false;
					menuItemTable.Enabled = false;
				}
				
				menuItemLayoutPreview.Checked = false;
				// Left Area is checked because area 2 is now open.
				menuItemLayoutLeftArea.Checked = true;
			}
			else
			{
				// Closing area 2 restores its grey outline and returns the window to the preview
				// state.
				gBCDLayoutDC.DrawRectangle(drawPenSmall, left2-1, top2-1, right2-left2+2, bottom2-top2+2);
				
				this.gBInput2.Visible = false;
				this.buttonBarTop.Visible = false;
				this.pnImageEditTop.Visible = false;
				this.pnCurvedTextEditTop.Visible = false;
				this.pnPreviewWording.Visible = true;
				area2ON = false;
				this.gBCDLayout.Focus();
				this.menuItemLayoutPreview.Checked = true;
				this.menuItemLayoutLeftArea.Checked = false;
				
				menuItemEditFormattedText.Checked = false;
				menuItemEditImage.Checked = false;
				menuItemEditCurvedText.Checked = false;
				
				menuItemFormat.Enabled = false;
				menuItemTable.Enabled = false;
			}
			
			// The current controls point at area 2 whether it was opened or closed.
			currentTextControl = this.TXInput2;
			currentpBImage = this.pBImage2;
			currentpBCurvedText = this.pBCurvedText2;
			gBCDLayoutDC.Dispose();
			drawPenSmall.Dispose();
			drawPenSmallHighlight.Dispose();
		}

		/// <summary>
		/// Toggles the bottom area (area 3) in the same way as the other areaNActivate methods,
		/// using area 3's controls and settings.
		/// </summary>
		void area3Activate()
		{
			Graphics gBCDLayoutDC = gBCDLayout.CreateGraphics();
			Pen drawPenSmall = new Pen(Color.LightGray, 1);
			Pen drawPenSmallHighlight = new Pen(Color.Blue, 1);
			
			area1ON = area2ON = area3ON = area4ON = false;
			// Area 3 maps to Bottom Area in the Layout menu, so the Top, Right and Left items are
			// cleared.
			menuItemLayoutTopArea.Checked = menuItemLayoutRightArea.Checked = menuItemLayoutLeftArea.Checked = false;
			
			gBInput1.Visible = gBInput2.Visible = gBInput4.Visible = false;
			
			gBCDLayoutDC.DrawRectangle(drawPenSmall, left1-1, top1-1, right1-left1+2, bottom1-top1+2);
			gBCDLayoutDC.DrawRectangle(drawPenSmall, left2-1, top2-1, right2-left2+2, bottom2-top2+2);
			gBCDLayoutDC.DrawRectangle(drawPenSmall, left4-1, top4-1, right4-left4+2, bottom4-top4+2);

			// Area 3 opens only if its group box was hidden; a second call closes it.
			if (this.gBInput3.Visible == false)
			{
				gBCDLayoutDC.DrawRectangle(drawPenSmallHighlight, left3-1, top3-1, right3-left3+2, bottom3-top3+2);

				this.gBInput3.Visible = true;
				area3ON = true;
				if (this.area3LastEditMode == (byte)AreaEditMode.Text)	//Formatted Text
				{
					TXInput3.ButtonBar = this.buttonBarTop;
					this.buttonBarTop.Visible = true;
					TXInput3.Focus();
					this.pnImageEditTop.Visible = false;
					this.pnCurvedTextEditTop.Visible = false;
					this.pnPreviewWording.Visible = false;
					this.TXInput3.Visible = true;
					this.pBImage3.Visible = false;
					this.pBCurvedText3.Visible = false;
					this.tBTextEdit3.Visible = true;
					this.tBImageEdit3.Visible = false;
					this.btnOriginalImage3.Visible = false;
					this.tBCurvedTextEdit3.Visible = false;
					
					menuItemEditFormattedText.Checked = true;
					menuItemEditImage.Checked = false;
					menuItemEditCurvedText.Checked = false;
					
					menuItemFormat.Enabled = true;
					menuItemTable.Enabled = true;
				}
				else if (this.area3LastEditMode == (byte)AreaEditMode.Image)	//Image
				{
					TXInput1.ButtonBar = null;
					TXInput2.ButtonBar = null;
					TXInput3.ButtonBar = null;
					TXInput4.ButtonBar = null;
					this.buttonBarTop.Visible = false;
					// The shared image controls take area 3's cut-off and dithering; cutOff3 must
					// lie within the track bar's range.
					this.trkBCutOff.Value = cutOff3;
					this.cBDithering.Text = Dither_To_String(dithering3);
					this.pnImageEditTop.Visible = true;
					this.pnCurvedTextEditTop.Visible = false;
					this.pnPreviewWording.Visible = false;
					this.TXInput3.Visible = false;
					this.pBImage3.Visible = true;
					this.pBCurvedText3.Visible = false;
					this.tBTextEdit3.Visible = false;
					this.tBImageEdit3.Visible = true;
					this.btnOriginalImage3.Visible = true;
					this.tBCurvedTextEdit3.Visible = false;
					
					menuItemEditFormattedText.Checked = false;
					menuItemEditImage.Checked = true;
					menuItemEditCurvedText.Checked = false;
					
					menuItemFormat.Enabled = false;
					menuItemTable.Enabled = false;
				}
				else if (this.area3LastEditMode == (byte)AreaEditMode.CurvedText)	//Curved Text
				{
					TXInput1.ButtonBar = null;
					TXInput2.ButtonBar = null;
					TXInput3.ButtonBar = null;
					TXInput4.ButtonBar = null;
					this.buttonBarTop.Visible = false;
					this.pnImageEditTop.Visible = false;
					// Area 3's stored distance goes into the shared slider, under the same range
					// rule.
					this.trkBDistanceFromCentre.Value = distFromCentre3;
					this.pnCurvedTextEditTop.Visible = true;
					this.pnPreviewWording.Visible = false;
					this.TXInput3.Visible = false;
					this.pBImage3.Visible = false;
					this.pBCurvedText3.Visible = true;
					this.tBTextEdit3.Visible = false;
					this.tBImageEdit3.Visible = false;
					this.btnOriginalImage3.Visible = false;
					this.tBCurvedTextEdit3.Visible = true;
					
					menuItemEditFormattedText.Checked = false;
					menuItemEditImage.Checked = false;
					menuItemEditCurvedText.Checked = true;
					
					menuItemFormat.Enabled = false;
					menuItemTable.Enabled = false;
				}
				
				menuItemLayoutPreview.Checked = false;
				// Bottom Area is checked and Preview cleared to match the opened area.
				menuItemLayoutBottomArea.Checked = true;
			}
			else
			{
				// Closing area 3: grey outline, panels hidden, preview wording shown and menus
				// reset.
				gBCDLayoutDC.DrawRectangle(drawPenSmall, left3-1, top3-1, right3-left3+2, bottom3-top3+2);
				
				this.gBInput3.Visible = false;
				this.buttonBarTop.Visible = false;
				this.pnImageEditTop.Visible = false;
				this.pnCurvedTextEditTop.Visible = false;
				this.pnPreviewWording.Visible = true;
				area3ON = false;
				this.gBCDLayout.Focus();
				this.menuItemLayoutPreview.Checked = true;
				this.menuItemLayoutBottomArea.Checked = false;
				
				menuItemEditFormattedText.Checked = false;
				menuItemEditImage.Checked = false;
				menuItemEditCurvedText.Checked = false;
				
				menuItemFormat.Enabled = false;
				menuItemTable.Enabled = false;
			}
			
			// As in the other methods, the current controls end up on area 3 in both branches.
			currentTextControl = this.TXInput3;
			currentpBImage = this.pBImage3;
			currentpBCurvedText = this.pBCurvedText3;
			gBCDLayoutDC.Dispose();
			drawPenSmall.Dispose();
			drawPenSmallHighlight.Dispose();
		}
	}
}
