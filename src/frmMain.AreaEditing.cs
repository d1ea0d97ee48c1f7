/*
 * Handles selection, editing and redraw for the four disc regions in the main window. A click on
 * the layout preview recomputes each region's on-screen bounds from PA1 to PA4. It then routes to
 * an areaNActivate method or to areaDeactivateAll, which set the areaNON flags, outline the
 * regions and show the matching input group and edit tools. The currentTXInput-style lookups read
 * those flags, so menu and toolbar handlers act on whichever region was activated last. Content
 * edits mark the file dirty and re-render the region through Update_CDLayout_PAn, Update_pBImagen
 * or PrintingArea.CurvedText_Draw, while toolbar buttons are routed by their Tag string to shared
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Diagnostics;

namespace CDEditor
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region "Area Activation Functions"

		/// <summary>
		/// Toggles the right-hand region: if its input group is hidden it becomes the only active
		/// region, otherwise it is turned off and the preview view returns. The bounds left1 to
		/// bottom4 come from the last gBCDLayout_MouseDown, so activation from the menu reuses
		/// those values. Outlines are drawn one pixel outside each bound, e.g. left4 = 100 and
		/// right4 = 300 give a rectangle starting at x 99 with width 202.
		/// </summary>
		private void area4Activate()
		{
			Graphics g = gBCDLayout.CreateGraphics();
			Pen darkPen = new Pen(Color.LightGray, 1);
			Pen highlightPen = new Pen(Color.Blue, 1);

			// All flags and the other area menu checks are cleared up front and only the show
			// branch sets area4ON again, so after a toggle-off no region is active.
			area1ON = area2ON = area3ON = area4ON = false;
			menuItemLayoutTopArea.Checked = menuItemLayoutLeftArea.Checked = menuItemLayoutBottomArea.Checked = false;
			gBInput1.Visible = gBInput2.Visible = gBInput3.Visible = false;
			g.DrawRectangle(darkPen, left1 - 1, top1 - 1, right1 - left1 + 2, bottom1 - top1 + 2);
			g.DrawRectangle(darkPen, left2 - 1, top2 - 1, right2 - left2 + 2, bottom2 - top2 + 2);
			g.DrawRectangle(darkPen, left3 - 1, top3 - 1, right3 - left3 + 2, bottom3 - top3 + 2);
			// The visibility of gBInput4 holds the toggle state: hidden means activate, visible
			// means deactivate.
			if (gBInput4.Visible==false)
			{
				g.DrawRectangle(highlightPen, left4 - 1, top4 - 1, right4 - left4 + 2, bottom4 - top4 + 2);
				gBInput4.Visible = true;
				area4ON = true;
				// area4LastEditMode picks the editor to restore: 1 shows the formatted text
				// control with the shared button bar, 0 the monochrome image editor, 2 the curved
				// text editor. Any other value leaves the edit panels as they were and only
				// updates the layout menu checks below.
				if(area4LastEditMode == (byte)AreaEditMode.Text)
				{
					TXInput4.ButtonBar = this.buttonBarTop;
					this.buttonBarTop.Visible = true;
					this.TXInput4.Focus();
					pnImageEditTop.Visible =  false;
					pnCurvedTextEditTop.Visible = false;
					this.pnPreviewWording.Visible = false;
					this.TXInput4.Visible = true;
					pBImage4.Visible =  false;
					pBCurvedText4.Visible = false;
					tBTextEdit4.Visible = true;
					tBImageEdit4.Visible = false;
					this.btnOriginalImage4.Visible = false;
					tBCurvedTextEdit4.Visible = false;
					menuItemEditFormattedText.Checked = true;
					menuItemEditImage.Checked = false;
					menuItemEditCurvedText.Checked = false;
					menuItemFormat.Enabled = true;
					menuItemTable.Enabled = true;
				}
				else if(area4LastEditMode == (byte)AreaEditMode.Image)
				{
					// With no text editor shown, the button bar is detached from all four text
					// controls before it is hidden, so its buttons drive none of them.
					TXInput1.ButtonBar = null;
					TXInput2.ButtonBar = null;
					TXInput3.ButtonBar = null;
					TXInput4.ButtonBar = null;
					this.buttonBarTop.Visible = false;
					// The image tools are shared by all regions, so they are loaded with this
					// region's cut-off and dithering before the panel is shown; the cast truncates
					// cutOff4 toward zero.
					this.trkBCutOff.Value = (int)cutOff4;
					this.cBDithering.Text = Dither_To_String(dithering4);
					pnImageEditTop.Visible = true;
					pnCurvedTextEditTop.Visible = false;
					pnPreviewWording.Visible = false;
					TXInput4.Visible = false;
					pBImage4.Visible = true;
					pBCurvedText4.Visible = false;
					tBTextEdit4.Visible = false;
					tBImageEdit4.Visible = true;
					this.btnOriginalImage4.Visible = true;
					tBCurvedTextEdit4.Visible = false;
					menuItemEditFormattedText.Checked = false;
					menuItemEditImage.Checked = true;
					menuItemEditCurvedText.Checked = false;
					menuItemFormat.Enabled = false;
					menuItemTable.Enabled = false;
				}
				else if(area4LastEditMode == (byte)AreaEditMode.CurvedText)
				{
					TXInput1.ButtonBar = null;
					TXInput2.ButtonBar = null;
					TXInput3.ButtonBar = null;
					TXInput4.ButtonBar = null;
					this.buttonBarTop.Visible = false;
					pnImageEditTop.Visible = false;
					// The shared distance slider is set to this region's stored value;
					// tBCurvedTextEdit4_ButtonClick reads it back into distFromCentre4.
					trkBDistanceFromCentre.Value = distFromCentre4;
					pnCurvedTextEditTop.Visible = true;
					pnPreviewWording.Visible = false;
					TXInput4.Visible = false;
					pBImage4.Visible = false;
					pBCurvedText4.Visible = true;
					tBTextEdit4.Visible = false;
					tBImageEdit4.Visible = false;
					this.btnOriginalImage4.Visible = false;
					tBCurvedTextEdit4.Visible = true;
					menuItemEditFormattedText.Checked = false;
					menuItemEditImage.Checked = false;
					menuItemEditCurvedText.Checked = true;
					menuItemFormat.Enabled = false;
					menuItemTable.Enabled = false;
				}
				menuItemLayoutPreview.Checked = false;
				menuItemLayoutRightArea.Checked = true;

			}
			else
			{
				// Toggle-off path: the blue outline is overdrawn in light grey and the preview
				// wording panel replaces all edit panels.
				g.DrawRectangle(darkPen, left4 - 1, top4 - 1, right4 - left4 + 2, bottom4 - top4 + 2);
				gBInput4.Visible = false;
				this.buttonBarTop.Visible = false;
				this.pnImageEditTop.Visible = false;
				this.pnCurvedTextEditTop.Visible = false;
				this.pnPreviewWording.Visible = true;
				area4ON = false;
				this.gBCDLayout.Focus();
				menuItemLayoutPreview.Checked = true;
				menuItemLayoutRightArea.Checked = false;
				menuItemEditFormattedText.Checked = false;
				menuItemEditImage.Checked = false;
				menuItemEditCurvedText.Checked = false;
				menuItemFormat.Enabled = false;
				menuItemTable.Enabled = false;
			}
			// These run on both paths, so after a toggle-off the current references still point at
			// area 4 while area4ON is false; the currentTXInput-style lookups go by the flags and
			// return null in that state.
			currentTextControl = TXInput4;
			currentpBImage = pBImage4;
			currentpBCurvedText = pBCurvedText4;
			g.Dispose();
			darkPen.Dispose();
			highlightPen.Dispose();
		}

		/// <summary>
		/// Returns the window to the preview state: no region active, every outline grey, every
		/// input group and edit panel hidden, and the current control references cleared. Reached
		/// from a click outside all regions and from the Preview layout menu item.
		/// </summary>
		private void areaDeactivateAll()
		{
			Graphics g = gBCDLayout.CreateGraphics();
			Pen darkPen = new Pen(Color.LightGray, 1);
			
			area1ON = area2ON = area3ON = area4ON = false;
			this.gBCDLayout.Focus();
			menuItemLayoutPreview.Checked = true;
			menuItemLayoutTopArea.Checked = menuItemLayoutRightArea.Checked = menuItemLayoutBottomArea.Checked = menuItemLayoutLeftArea.Checked = false;
			gBInput1.Visible = gBInput2.Visible = gBInput3.Visible = gBInput4.Visible = false;
			g.DrawRectangle(darkPen, left1 - 1, top1 - 1, right1 - left1 + 2, bottom1 - top1 + 2);
			g.DrawRectangle(darkPen, left2 - 1, top2 - 1, right2 - left2 + 2, bottom2 - top2 + 2);
			g.DrawRectangle(darkPen, left3 - 1, top3 - 1, right3 - left3 + 2, bottom3 - top3 + 2);
			g.DrawRectangle(darkPen, left4 - 1, top4 - 1, right4 - left4 + 2, bottom4 - top4 + 2);
			darkPen.Dispose();
			g.Dispose();

			// Detaching the button bar from every text control keeps it from driving an editor
			// that is no longer visible.
			TXInput1.ButtonBar = null;
			TXInput2.ButtonBar = null;
			TXInput3.ButtonBar = null;
			TXInput4.ButtonBar = null;
			this.buttonBarTop.Visible = false;
			this.pnImageEditTop.Visible = false;
			this.pnCurvedTextEditTop.Visible = false;
			this.pnPreviewWording.Visible = true;
			this.currentTextControl = null;
			this.currentpBImage = null;
			this.currentpBCurvedText = null;
			menuItemEditFormattedText.Checked = false;
			menuItemEditImage.Checked = false;
			menuItemEditCurvedText.Checked = false;
			menuItemFormat.Enabled = false;
			menuItemTable.Enabled = false;
		}
		#endregion "Area Activation Functions"

		#region "Mouse Event Handlers"

		/// <summary>
		/// Bounds are recomputed on each click so they follow the current control size and
		/// CDLayoutDisplayRatio, and the activation methods draw their outlines from these fields.
		/// Each left and top is the offset that centres a span of 944 scaled units in gBCDLayout,
		/// plus the region's own scaled position. For example Width 600, ratio 0.5 and PA1.Left 100
		/// give left1 = (600 - 472) / 2 + 50 = 114.
		/// </summary>
		private void gBCDLayout_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			left1 = (int)((gBCDLayout.Width - (float)CDLayout.OuterD * CDLayoutDisplayRatio) / 2 + PA1.Left * CDLayoutDisplayRatio);
			// Areas 1 and 3 divide their scaled width by 1.0758874177634694 and areas 2 and 4
			// their scaled height; the other extent is the bitmap size times the ratio alone.
			right1 = left1 + (int)(PA1.Bmp.Width * CDLayoutDisplayRatio / PrintHead.hdots_per_pixels);
			top1 = (int)((gBCDLayout.Height - (float)CDLayout.OuterD * CDLayoutDisplayRatio) / 2 + PA1.Top * CDLayoutDisplayRatio);
			bottom1 = top1 + (int)(PA1.Bmp.Height * CDLayoutDisplayRatio);
			
			left2 = (int)((gBCDLayout.Width - (float)CDLayout.OuterD * CDLayoutDisplayRatio) / 2 + PA2.Left * CDLayoutDisplayRatio);
			right2 = left2 + (int)(PA2.Bmp.Width * CDLayoutDisplayRatio);
			top2 = (int)((gBCDLayout.Height - (float)CDLayout.OuterD * CDLayoutDisplayRatio) / 2 + PA2.Top * CDLayoutDisplayRatio);
			bottom2 = top2 + (int)(PA2.Bmp.Height * CDLayoutDisplayRatio / PrintHead.hdots_per_pixels);
			
			left3 = (int)((gBCDLayout.Width - (float)CDLayout.OuterD * CDLayoutDisplayRatio) / 2 + PA3.Left * CDLayoutDisplayRatio);
			right3 = left3 + (int)(PA3.Bmp.Width * CDLayoutDisplayRatio / PrintHead.hdots_per_pixels);
			top3 = (int)((gBCDLayout.Height - (float)CDLayout.OuterD * CDLayoutDisplayRatio) / 2 + PA3.Top * CDLayoutDisplayRatio);
			bottom3 = top3 + (int)(PA3.Bmp.Height * CDLayoutDisplayRatio);

			// Area 4 is computed last. The hit tests that follow check areas 1 to 4 in order,
			// inclusive on every edge, so where bounds overlap the lower-numbered area wins, and a
			// click inside none of them deactivates all.
			left4 = (int)((gBCDLayout.Width - (float)CDLayout.OuterD * CDLayoutDisplayRatio) / 2 + PA4.Left * CDLayoutDisplayRatio);
			right4 = (int)(left4 + PA4.Bmp.Width * CDLayoutDisplayRatio);
			top4 = (int)((gBCDLayout.Height - (float)CDLayout.OuterD * CDLayoutDisplayRatio) / 2 + PA4.Top * CDLayoutDisplayRatio);
			bottom4 = top4 + (int)(PA4.Bmp.Height * CDLayoutDisplayRatio / PrintHead.hdots_per_pixels);

			//area 1 (Top side) activate
			if(e.X >= left1 && e.X <= right1 && e.Y >= top1 && e.Y <= bottom1)
				area1Activate();
			else if(e.X >= left2 && e.X <= right2 && e.Y >= top2 && e.Y <= bottom2)
				area2Activate();
			else if(e.X >= left3 && e.X <= right3 && e.Y >= top3 && e.Y <= bottom3)
				area3Activate();
			else if(e.X >= left4 && e.X <= right4 && e.Y >= top4 && e.Y <= bottom4)
				area4Activate();
			else
				areaDeactivateAll();
		}
		#endregion

		#region "General TextControl, PictureBox and Image Manipulation"

		/// <summary>
		/// Flags are checked in order 1 to 4 and the first set flag wins; null means no region is
		/// active, and callers such as menuItemTableInsertTable_Click must stop there.
		/// </summary>
		private TextControl currentTXInput()
		{
			if(area1ON == true) return TXInput1;
			else if(area2ON == true) return TXInput2;
			else if(area3ON == true) return TXInput3;
			else if(area4ON == true) return TXInput4;
			else return null;
		}

		/// <summary>
		/// Same flag order as currentTXInput, returning the region's image picture box or null.
		/// </summary>
		private PictureBox currentpBImageInput()
		{
			if(area1ON == true) return pBImage1;
			else if(area2ON == true) return pBImage2;
			else if(area3ON == true) return pBImage3;
			else if(area4ON == true) return pBImage4;
			else return null;
		}

		/// <summary>
		/// Same flag order again, returning the region's curved text picture box or null.
		/// </summary>
		private PictureBox currentpBCurvedTextInput()
		{
			if(area1ON == true) return pBCurvedText1;
			else if(area2ON == true) return pBCurvedText2;
			else if(area3ON == true) return pBCurvedText3;
			else if(area4ON == true) return pBCurvedText4;
			else return null;
		}
		#endregion "General TextControl, PictureBox and Image Manipulation"


		#region "Text Change handlers"

		/// <summary>
		/// Every edit in a region's text control marks the document unsaved and re-renders that
		/// region's preview; the other three handlers do the same for their own region.
		/// </summary>
		private void TXInput1_Changed(object sender, System.EventArgs e)
		{
			currentFileDirty = true;
			Update_CDLayout_PA1();
		}

		private void TXInput2_Changed(object sender, System.EventArgs e)
		{
			currentFileDirty = true;
			Update_CDLayout_PA2();
		}

		private void TXInput3_Changed(object sender, System.EventArgs e)
		{
			currentFileDirty = true;
			Update_CDLayout_PA3();
		}

		private void TXInput4_Changed(object sender, System.EventArgs e)
		{
			currentFileDirty = true;
			Update_CDLayout_PA4();
		}
		#endregion

		#region "Main Toolbar Event Handler"
		/// <summary>
		/// Each toolbar button needs a Tag, since a null Tag throws on ToString; tags not listed
		/// here are ignored.
		/// </summary>
		private void toolBarMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(e.Button.Tag.ToString())
			{
				case "New":
					menuItemFileNew_Click(sender, e);
					break;
				case "Open":
					menuItemFileOpen_Click(sender, e);
					break;
				case "Save":
					menuItemFileSave_Click(sender, e);
					break;
				case "Print":
					menuItemPrint_Click(sender, e);
					break;
				// Zoom resizes the whole window by 10 pixels per click. While the layout group is
				// no wider than gBInput1, the width is instead set from the toolbar width, half of
				// each group and a scroll bar, e.g. toolbar 40, layout 300, input 400 and scroll
				// bar 17 give 40 + 150 + 200 + 17 + 2 = 409.
				case "ZoomIn":
					this.Height += 10;
					if(gBCDLayout.Width <= gBInput1.Width) this.Width = toolBarMain.Width + gBCDLayout.Width / 2 + gBInput1.Width / 2 + SystemInformation.VerticalScrollBarWidth + 2;
					else this.Width += 10;
					break;
				case "ZoomOut":
					this.Height -= 10;
					if(gBCDLayout.Width <= gBInput1.Width) this.Width = toolBarMain.Width + gBCDLayout.Width / 2 + gBInput1.Width / 2 + SystemInformation.VerticalScrollBarWidth + 2;
					else this.Width -= 10;
					break;
			}
		}
		#endregion

		#region "Text Editing Tool Bars"

		/// <summary>
		/// All four per-region text toolbars forward to one handler that dispatches by button Tag,
		/// so a toolbar's buttons behave the same whichever region it sits in.
		/// </summary>
		private void tBTextEdit1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			tBTextEdit_ButtonClickGeneral(sender, e);
		}

		private void tBTextEdit2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			tBTextEdit_ButtonClickGeneral(sender, e);
		}

		private void tBTextEdit3_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			tBTextEdit_ButtonClickGeneral(sender, e);
		}

		private void tBTextEdit4_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			tBTextEdit_ButtonClickGeneral(sender, e);
		}

		/// <summary>
		/// Cut, Copy, Paste, Undo and Redo tags go to the edit menu handlers; any other tag does
		/// nothing.
		/// </summary>
		private void tBTextEdit_ButtonClickGeneral(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(e.Button.Tag.ToString())
			{
				case "Cut":
					menuItemEditCut_Click(sender, e);
					break;
				case "Copy":
					menuItemEditCopy_Click(sender, e);
					break;
				case "Paste":
					menuItemEditPaste_Click(sender, e);
					break;
				case "Undo":
					menuItemEditUndo_Click(sender, e);
					break;
				case "Redo":
					menuItemEditRedo_Click(sender, e);
					break;
			}
		}
		#endregion "Text Editing Tool Bars"
	
		#region "Edit Mode Switch"
		/// <summary>
		/// Each region's mode switch toolbar forwards to the shared handler below.
		/// </summary>
		private void tBSwitchInput1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			tBSwitchInput_ButtonClick_General(sender, e);
		}

		private void tBSwitchInput2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			tBSwitchInput_ButtonClick_General(sender, e);
		}

		private void tBSwitchInput3_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			tBSwitchInput_ButtonClick_General(sender, e);
		}

		private void tBSwitchInput4_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			tBSwitchInput_ButtonClick_General(sender, e);
		}

		/// <summary>
		/// Image, Text and CurvedText tags go to the edit menu handlers that switch the editing
		/// mode; other tags are ignored.
		/// </summary>
		private void tBSwitchInput_ButtonClick_General(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(e.Button.Tag.ToString())
			{
				case "Image":
					menuItemEditImage_Click(sender, e);
					break;
				case "Text":
					menuItemEditFormattedText_Click(sender, e);
					break;
				case "CurvedText":
					menuItemEditCurvedText_Click(sender, e);
					break;
			}
		}
		#endregion

		#region "Update Image"

		/// <summary>
		/// Rebuilds area 1's image preview from original_resized_image1 with its dithering, cut-off
		/// and negative settings. cutOff1 is kept as a percentage and passed as a fraction, so 50
		/// becomes 0.5.
		/// </summary>
		private void Update_pBImage1()
		{
			Image image_on_paper = PrintingArea.MonochromeConvert((Bitmap)original_resized_image1, dithering1, cutOff1 / 100f, image_negative1);
			// The previous preview bitmap is disposed before being replaced so its GDI+ resources
			// are released at once.
			if (pBImage1.Image != null) pBImage1.Image.Dispose();
			// The canvas is two pixels smaller than the picture box in each direction, e.g. a 200
			// by 100 box gets a 198 by 98 bitmap. It is cleared to white so space outside the
			// drawing rectangle stays blank.
			Image image_on_printableArea = new Bitmap(pBImage1.Width - 2, pBImage1.Height - 2);
			Graphics g = Graphics.FromImage(image_on_printableArea);
			g.InterpolationMode = InterpolationMode.High;
			g.Clear(Color.White);
			// draw_location1 and draw_size1 place and scale the converted picture inside the
			// canvas, resampled with high-quality interpolation when sizes differ.
			Rectangle drawing_rect = new Rectangle(draw_location1, draw_size1);
			g.DrawImage(image_on_paper, drawing_rect);
			g.Dispose();
			image_on_paper.Dispose();
			pBImage1.Image = image_on_printableArea;
			pBImage1.Invalidate();
		}

		/// <summary>
		/// Same steps as Update_pBImage1 with area 2's source image, settings and placement.
		/// </summary>
		private void Update_pBImage2()
		{
			Image image_on_paper = PrintingArea.MonochromeConvert((Bitmap)original_resized_image2, dithering2, cutOff2 / 100f, image_negative2);
			if (pBImage2.Image != null) pBImage2.Image.Dispose();
			Image image_on_printableArea = new Bitmap(pBImage2.Width - 2, pBImage2.Height - 2);
			Graphics g = Graphics.FromImage(image_on_printableArea);
			g.InterpolationMode = InterpolationMode.High;
			g.Clear(Color.White);
			Rectangle drawing_rect = new Rectangle(draw_location2, draw_size2);
			g.DrawImage(image_on_paper, drawing_rect);
			g.Dispose();
			image_on_paper.Dispose();
			pBImage2.Image = image_on_printableArea;
			pBImage2.Invalidate();
		}
			
		/// <summary>
		/// Same steps for area 3.
		/// </summary>
		private void Update_pBImage3()
		{
			Image image_on_paper = PrintingArea.MonochromeConvert((Bitmap)original_resized_image3, dithering3, cutOff3 / 100f, image_negative3);
			if (pBImage3.Image != null) pBImage3.Image.Dispose();
			Image image_on_printableArea = new Bitmap(pBImage3.Width - 2, pBImage3.Height - 2);
			Graphics g = Graphics.FromImage(image_on_printableArea);
			g.InterpolationMode = InterpolationMode.High;
			g.Clear(Color.White);
			Rectangle drawing_rect = new Rectangle(draw_location3, draw_size3);
			g.DrawImage(image_on_paper, drawing_rect);
			g.Dispose();
			image_on_paper.Dispose();
			pBImage3.Image = image_on_printableArea;
			pBImage3.Invalidate();
		}

		/// <summary>
		/// Same steps for area 4.
		/// </summary>
		private void Update_pBImage4()
		{
			Image image_on_paper = PrintingArea.MonochromeConvert((Bitmap)original_resized_image4, dithering4, cutOff4 / 100f, image_negative4);
			if (pBImage4.Image != null) pBImage4.Image.Dispose();
			Image image_on_printableArea = new Bitmap(pBImage4.Width - 2, pBImage4.Height - 2);
			Graphics g = Graphics.FromImage(image_on_printableArea);
			g.InterpolationMode = InterpolationMode.High;
			g.Clear(Color.White);
			Rectangle drawing_rect = new Rectangle(draw_location4, draw_size4);
			g.DrawImage(image_on_paper, drawing_rect);
			g.Dispose();
			image_on_paper.Dispose();
			pBImage4.Image = image_on_printableArea;
			pBImage4.Invalidate();
		}
		#endregion "Update Image"

		#region "Curved Text"
		/// <summary>
		/// The slider value is stored into distFromCentre1 on every button click, before the Tag is
		/// checked, so any button on this toolbar updates it.
		/// </summary>
		private void tBCurvedTextEdit1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			distFromCentre1 = trkBDistanceFromCentre.Value;
			switch(e.Button.Tag.ToString())
			{
				case "EnterText":
				{
					// The dialog is prefilled with text, font and dirty flag only when text
					// already exists; a first entry starts from the dialog's own defaults.
					frmEnterCurvedText enterCurvedTextDialog = new frmEnterCurvedText();
					if(curvedText1 != null)
					{
						enterCurvedTextDialog.textBox1.Text = curvedText1;
						enterCurvedTextDialog.currentFontName = curvedTextFont1.Name;
						enterCurvedTextDialog.currentFontStyle = curvedTextFont1.Style;
						enterCurvedTextDialog.currentFileDirty = currentFileDirty;
					}
					if (enterCurvedTextDialog.ShowDialog(this) == DialogResult.OK)
					{
						// On OK the dirty flag is taken from the dialog, so the dialog decides
						// whether the entry counts as a change.
						currentFileDirty = enterCurvedTextDialog.currentFileDirty;
						curvedText1 = enterCurvedTextDialog.textBox1.Text;
						// The font size is always 26 points; only the family and style come from
						// the dialog.
						curvedTextFont1 = new Font(enterCurvedTextDialog.currentFontName, 26f, enterCurvedTextDialog.currentFontStyle);
						if(pBCurvedText1.Image != null) pBCurvedText1.Image.Dispose();
						// The top region is drawn with AREA.Top at the stored distance, replacing
						// the image disposed just before.
						pBCurvedText1.Image = PrintingArea.CurvedText_Draw(curvedText1, curvedTextFont1, AREA.Top, distFromCentre1);
						pBCurvedText1.Invalidate();
					}
					// The dialog is disposed after both OK and cancel, since a form shown with
					// ShowDialog is not disposed when it closes.
					enterCurvedTextDialog.Dispose();
					break;
				}
			}
		}
	
		/// <summary>
		/// Same flow as tBCurvedTextEdit1_ButtonClick for the left region, drawing with AREA.Left
		/// and distFromCentre2.
		/// </summary>
		private void tBCurvedTextEdit2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			distFromCentre2 = trkBDistanceFromCentre.Value;
			switch(e.Button.Tag.ToString())
			{
				case "EnterText":
				{
					frmEnterCurvedText enterCurvedTextDialog = new frmEnterCurvedText();
					if(curvedText2 != null)
					{
						enterCurvedTextDialog.textBox1.Text = curvedText2;
						enterCurvedTextDialog.currentFontName = curvedTextFont2.Name;
						enterCurvedTextDialog.currentFontStyle = curvedTextFont2.Style;
						enterCurvedTextDialog.currentFileDirty = currentFileDirty;
					}
					if (enterCurvedTextDialog.ShowDialog(this) == DialogResult.OK)
					{
						currentFileDirty = enterCurvedTextDialog.currentFileDirty;
						curvedText2 = enterCurvedTextDialog.textBox1.Text;
						curvedTextFont2 = new Font(enterCurvedTextDialog.currentFontName, 26f, enterCurvedTextDialog.currentFontStyle);
						if(pBCurvedText2.Image != null) pBCurvedText2.Image.Dispose();
						pBCurvedText2.Image = PrintingArea.CurvedText_Draw(curvedText2, curvedTextFont2, AREA.Left, distFromCentre2);
						pBCurvedText2.Invalidate();
					}
					enterCurvedTextDialog.Dispose();
					break;
				}
			}
		}

		/// <summary>
		/// Same flow for the bottom region, drawing with AREA.Bottom and distFromCentre3.
		/// </summary>
		private void tBCurvedTextEdit3_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			distFromCentre3 = trkBDistanceFromCentre.Value;
			switch(e.Button.Tag.ToString())
			{
				case "EnterText":
				{
					frmEnterCurvedText enterCurvedTextDialog = new frmEnterCurvedText();
					if(curvedText3 != null)
					{
						enterCurvedTextDialog.textBox1.Text = curvedText3;
						enterCurvedTextDialog.currentFontName = curvedTextFont3.Name;
						enterCurvedTextDialog.currentFontStyle = curvedTextFont3.Style;
						enterCurvedTextDialog.currentFileDirty = currentFileDirty;
					}
					if (enterCurvedTextDialog.ShowDialog(this) == DialogResult.OK)
					{
						currentFileDirty = enterCurvedTextDialog.currentFileDirty;
						curvedText3 = enterCurvedTextDialog.textBox1.Text;
						curvedTextFont3 = new Font(enterCurvedTextDialog.currentFontName, 26f, enterCurvedTextDialog.currentFontStyle);
						if(pBCurvedText3.Image != null) pBCurvedText3.Image.Dispose();
						pBCurvedText3.Image = PrintingArea.CurvedText_Draw(curvedText3, curvedTextFont3, AREA.Bottom, distFromCentre3);
						pBCurvedText3.Invalidate();
					}
					enterCurvedTextDialog.Dispose();
					break;
				}
			}
		}

		/// <summary>
		/// Same flow for the right region, drawing with AREA.Right and distFromCentre4.
		/// </summary>
		private void tBCurvedTextEdit4_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			distFromCentre4 = trkBDistanceFromCentre.Value;
			switch(e.Button.Tag.ToString())
			{
				case "EnterText":
				{
					frmEnterCurvedText enterCurvedTextDialog = new frmEnterCurvedText();
					if(curvedText4 != null)
					{
						enterCurvedTextDialog.textBox1.Text = curvedText4;
						enterCurvedTextDialog.currentFontName = curvedTextFont4.Name;
						enterCurvedTextDialog.currentFontStyle = curvedTextFont4.Style;
						enterCurvedTextDialog.currentFileDirty = currentFileDirty;
					}
					if (enterCurvedTextDialog.ShowDialog(this) == DialogResult.OK)
					{
						currentFileDirty = enterCurvedTextDialog.currentFileDirty;
						curvedText4 = enterCurvedTextDialog.textBox1.Text;
						curvedTextFont4 = new Font(enterCurvedTextDialog.currentFontName, 26f, enterCurvedTextDialog.currentFontStyle);
						if(pBCurvedText4.Image != null) pBCurvedText4.Image.Dispose();
						pBCurvedText4.Image = PrintingArea.CurvedText_Draw(curvedText4, curvedTextFont4, AREA.Right, distFromCentre4);
						pBCurvedText4.Invalidate();
					}
					enterCurvedTextDialog.Dispose();
					break;
				}
			}
		}
		#endregion "Curved Text"

		#region "Layout menu"
		/// <summary>
		/// Layout menu items call the same activation methods as clicks on the preview, using the
		/// bounds from the last click on the layout.
		/// </summary>
		private void menuItemLayoutTopArea_Click(object sender, System.EventArgs e)
		{
			area1Activate();
		}

		private void menuItemLayoutLeftArea_Click(object sender, System.EventArgs e)
		{
			area2Activate();
		}

		private void menuItemLayoutBottomArea_Click(object sender, System.EventArgs e)
		{
			area3Activate();
		}

		/// <summary>
		/// Choosing Right while it is already active turns it off, through area4Activate's toggle.
		/// </summary>
		private void menuItemLayoutRightArea_Click(object sender, System.EventArgs e)
		{
			area4Activate();
		}

		/// <summary>
		/// Returns to the preview state with no region active.
		/// </summary>
		private void menuItemLayoutPreview_Click(object sender, System.EventArgs e)
		{
			areaDeactivateAll();
		}
		#endregion

		#region "Print"
		/// <summary>
		/// Printing from the menu runs the same code as the print button.
		/// </summary>
		private void menuItemPrint_Click(object sender, System.EventArgs e)
		{
			btnPrint_Click(sender, e);
		}
		#endregion

		#region "Table menu click handler"
		/// <summary>
		/// Inserts a table into the active region's text control through frmInsertTable, then sets
		/// cell borders from the Grid Lines menu state. Nothing happens when no region is active or
		/// when Tables.GetItem() already finds a table at the input position.
		/// </summary>
		private void menuItemTableInsertTable_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if(currentTextControl == null) return;
			if(currentTextControl.Tables.GetItem() != null) return;
			frmInsertTable insertTableDialog = new frmInsertTable();
			insertTableDialog.tx = currentTextControl;
			// The position before the dialog marks where the new table starts. After OK the caret
			// goes back there so GetItem() finds the new table, then on to finish so typing
			// continues after the insertion.
			int start    = currentTextControl.InputPosition.TextPosition;
			if (insertTableDialog.ShowDialog() == DialogResult.OK)
			{
				currentTextControl.Focus();
				int finish = currentTextControl.InputPosition.TextPosition;
				currentTextControl.InputPosition = new InputPosition(start);
				// Border widths are set column by column: 30 on every side when Grid Lines is
				// checked, 0 otherwise, so the table follows the menu state at insertion time.
				foreach (TableColumn item in currentTextControl.Tables.GetItem().Columns)
				{
					if (menuItemTableGridLines.Checked)
					{
						item.CellFormat.BottomBorderWidth = table_Attributes.borderWidth;
						item.CellFormat.LeftBorderWidth = table_Attributes.borderWidth;
						item.CellFormat.RightBorderWidth = table_Attributes.borderWidth;
						item.CellFormat.TopBorderWidth = table_Attributes.borderWidth;
					}
					else
					{
						item.CellFormat.BottomBorderWidth = 0;
						item.CellFormat.LeftBorderWidth = 0;
						item.CellFormat.RightBorderWidth = 0;
						item.CellFormat.TopBorderWidth = 0;
					}
				}
				currentTextControl.InputPosition = new InputPosition(finish);
				currentTextControl.Focus();
			}
			insertTableDialog.Dispose();
		}
		#endregion
	}
}
