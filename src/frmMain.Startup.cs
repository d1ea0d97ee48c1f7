/*
 * Partial main form of the disc-label editor, covering window layout, settings loading,
 * original-image previews, opening a file passed at startup, and several printer diagnostics. On
 * load it creates the four PrintingArea objects and reads or recreates settings.ini. It then makes
 * the disc layout box square and arranges the four input group boxes around its centre; Resize
 * repeats the same arithmetic. A startup file is opened on the first paint of the layout box,
 * guarded by onLoad, so the layout exists before the areas are redrawn. The diagnostic routines
 * get the firmware revision through USBComms before asking a PrintingArea for its raw print
 * buffer, passing the T/W/A/B/C text box values as bytes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using TXTextControl;

namespace CDEditor
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
        //Read Data Back From USB Circuit And Display It
        private void TestReadStatus()
        {
            // Both result codes start at -99. If the status request does not return 1, dreply
            // keeps -99, matches none of the branches below, and the method ends without any
            // message.
            sbyte status = (sbyte)WriteUSBResult.Reset;
            sbyte dreply = (sbyte)ReadStatusResult.Reset;
            byte p = 0;
            byte f0 = 0;
            byte f1 = 0;
            short y = 0;

            // Read_Status is attempted only after Send_RequestStatus returns 1. It fills two flag
            // bytes and a step count by reference.
            status = USBComms.Send_RequestStatus();
            if (status == (sbyte)WriteUSBResult.WriteSuccess)
                dreply = USBComms.Read_Status(ref f0, ref f1, ref y);

            // Replies -1 and -2 are reported as a connection problem. Replies -5, -6 and -7 end
            // the method with no message.
            if ((dreply == (sbyte)ReadStatusResult.ReadUnsuccess) || (dreply == (sbyte)ReadStatusResult.UnableToGetHandle))
            {
                MessageBox.Show("Either the printer is turned off or not connected to the computer.\nAlso also ensure that the driver is installed correctly.", "Cannot Connect to CD/DVD Printer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((dreply == (sbyte)ReadStatusResult.ControlHeaderButNotNAK) || (dreply == (sbyte)ReadStatusResult.StatusHeaderButNotACK) || (dreply == (sbyte)ReadStatusResult.HeaderNotStatusNorControl))
                return;

            // A reply of 6 carries flags. If bit 0 of f0 is set and f0 bit 2 is also set, one
            // message is shown and the method returns. Otherwise every set bit among the low five
            // bits of f1 shows its own box in turn. For example, f0 = 0x01 with f1 = 0x03 shows
            // the main-switch message and then the cartridge message.
            if (dreply == (sbyte)ReadStatusResult.ACK)
            {
                if ((f0 & 0x01) != 0)
                {
                    if ((f0 & 0x0004) != 0)
                    {
                        MessageBox.Show("Print Not Completed.");
                        return;
                    }
                    if ((f1 & 0x0001) != 0)
                    {
                        MessageBox.Show("The Main Switch is Off.\n\nPlease Switch Back Power Supply and Try Again.", "Power Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if ((f1 & 0x0002) != 0)
                    {
                        MessageBox.Show(RM.GetString("CartridgeNotDetected1") + "\n" + RM.GetString("CartridgeNotDetected2"));
                    }
                    if ((f1 & 0x0004) != 0)
                    {
                        MessageBox.Show("Cartridge Not Home Position!");
                    }
                    if ((f1 & 0x0008) != 0)
                    {
                        MessageBox.Show("Fatal Error!\n\nIf error persists, please contact technical support.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if ((f1 & 0x0010) != 0)
                    {
                        MessageBox.Show("Power Button is pressed!\nPrinting Aborted.");
                    }
                    return;
                }
                // Reached only with bit 0 of f0 clear, because the set case returned above. The
                // step count y read back by Read_Status is then shown.
                if (((f0 & 0x0001) == 0))
                {
                    MessageBox.Show("Rotated " + y.ToString() + " Steps");
                }
            }
            if (dreply == (sbyte)ReadStatusResult.NAK)
                p++;
        }

        //Test Printing Routine
        private void TestPrintRoutine()
        {
			string strError;
			byte[] buffer;
			bool[] isPrintArea = new bool[4] {false, false, false, false};
			byte f1, f2;
			String version;
			uint NumOfBytes;
			short NumOfSteps;
			bool bRedo, bRotate, bTransferData, bReverseDirection, bFlipData;
		    
		    // f1 and f2 start at zero and are passed by reference so Get_FWRevision_Routine can
		    // fill them. They are then forwarded to RawData for the top area.
		    f1 = f2 = 0;
			version = "";
			USBComms.Get_FWRevision_Routine(out version, ref f1, ref f2);
		    
			// Convert.ToByte throws on text that is empty, non-numeric or outside 0–255, so all
			// five boxes must hold a byte value before this call.
			PA1.RawData(out buffer, out NumOfBytes, out NumOfSteps, f1, f2, Convert.ToByte(tb_T.Text), Convert.ToByte(tb_W.Text), Convert.ToByte(tb_A.Text), Convert.ToByte(tb_B.Text), Convert.ToByte(tb_C.Text));

		    // Only area 1 is printed here. A zero byte count stops the method before anything is
		    // sent to the printer.
		    if (NumOfBytes > 0)
				isPrintArea[0] = true;
			
			if (!isPrintArea[0])
			{
				MessageBox.Show("no data to print at area 0!");
				return;
			}
		    
			// These flags go to Print_Routine by ref, so it can write them. They all start false.
			bRedo = bRotate = bTransferData = bReverseDirection = bFlipData = false;
			
			if (!USBComms.Print_Routine(buffer, PA1.PrintAreaType, NumOfBytes, NumOfSteps, 9000, 1, 9000, 1, 9000, 1, 5000, repeatPrint, ref bRedo, ref bRotate, ref bTransferData, ref bReverseDirection, ref bFlipData, out strError))
				MessageBox.Show("Printing not successful");
        }
        
        //Test Printing Area Raw Data
		
		private void TestPrintingAreaRawData()
		{
			byte[] buffer;
			uint NumOfBytes;
			short NumOfSteps;
			byte f1, f2;
			String version;
			
			// Area 1 below is built with the literal flag values 1 and 1. Areas 2–4 use the f1 and
			// f2 filled in by the firmware query.
			f1 = f2 = 0;
			version = "";
			USBComms.Get_FWRevision_Routine(out version, ref f1, ref f2);

			PA1.RawData(out buffer, out NumOfBytes, out NumOfSteps, 1, 1, Convert.ToByte(tb_T.Text), Convert.ToByte(tb_W.Text), Convert.ToByte(tb_A.Text), Convert.ToByte(tb_B.Text), Convert.ToByte(tb_C.Text));

			MessageBox.Show("The number of Bytes For Area 1: " + NumOfBytes.ToString() + "\nThe start position: " + NumOfSteps.ToString());
			
			// An area with data is written to its own .bin file, exactly NumOfBytes bytes of
			// buffer. File.Create overwrites an existing file, while an area with zero bytes
			// leaves any earlier file untouched.
			if (NumOfBytes > 0)
			{
				FileStream Image = File.Create("C:\\rPrintStrip1.bin");
				Image.Write(buffer, 0, (int) NumOfBytes);
				Image.Close();
			}
		    
			// The same buffer variable is reused, and each RawData call assigns it afresh through
			// its out parameter.
			PA2.RawData(out buffer, out NumOfBytes, out NumOfSteps, f1, f2, Convert.ToByte(tb_T.Text), Convert.ToByte(tb_W.Text), Convert.ToByte(tb_A.Text), Convert.ToByte(tb_B.Text), Convert.ToByte(tb_C.Text));

			MessageBox.Show("The number of Bytes For Area 2: " + NumOfBytes.ToString() + "\nThe start position: " + NumOfSteps.ToString());
			
			if (NumOfBytes > 0)
			{
				FileStream Image = File.Create("C:\\rPrintStrip2.bin");
				Image.Write(buffer, 0, (int) NumOfBytes);
				Image.Close();
			}
		    
			PA3.RawData(out buffer, out NumOfBytes, out NumOfSteps, f1, f2, Convert.ToByte(tb_T.Text), Convert.ToByte(tb_W.Text), Convert.ToByte(tb_A.Text), Convert.ToByte(tb_B.Text), Convert.ToByte(tb_C.Text));

			MessageBox.Show("The number of Bytes For Area 3: " + NumOfBytes.ToString() + "\nThe start position: " + NumOfSteps.ToString());

			if (NumOfBytes > 0)
			{
				FileStream Image = File.Create("C:\\rPrintStrip3.bin");
				Image.Write(buffer, 0, (int) NumOfBytes);
				Image.Close();
			}
		    
			PA4.RawData(out buffer, out NumOfBytes, out NumOfSteps, f1, f2, Convert.ToByte(tb_T.Text), Convert.ToByte(tb_W.Text), Convert.ToByte(tb_A.Text), Convert.ToByte(tb_B.Text), Convert.ToByte(tb_C.Text));

			MessageBox.Show("The number of Bytes For Area 4: " + NumOfBytes.ToString() + "\nThe start position: " + NumOfSteps.ToString());

			if (NumOfBytes > 0)
			{
				FileStream Image = File.Create("C:\\rPrintStrip4.bin");
				Image.Write(buffer, 0, (int) NumOfBytes);
				Image.Close();
			}
		}

        //Preview Both Disc And The Original Images
        private void btnPreview_Click(object sender, EventArgs e)
		{   
			// Redraws all four areas on the disc layout in the order PA1 to PA4, which load maps
			// to top, left, bottom and right.
			Update_CDLayout_PA1();
			Update_CDLayout_PA2();
			Update_CDLayout_PA3();
			Update_CDLayout_PA4();			
		}

        //Change Cartridge position
        
        private void btnChangeCartridge_Click(object sender, EventArgs e)
        {
            // Delegates to the menu handler, so the toolbar button and the menu item share one
            // code path.
            menuItemFileChangeCartridge_Click(sender, e);
        }
        
        /// <summary>
        /// A true return from Verify_EEprom_Routine says the EEPROM is verified. A false one says
        /// it has an error when the routine set its flag, then shows strError.
        /// </summary>
        private void btn_VerifyEEprom_Click(object sender, System.EventArgs e)
        {
            bool error = false;
            string strError;
            if (!USBComms.Verify_EEprom_Routine(ref error, out strError))
            {
                if (error)
                    MessageBox.Show("EEprom has error!");

                MessageBox.Show(strError, "Cannot Connect to CD/DVD Printer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show("EEprom verified.");
        }

		/// <summary>
		/// While the button is held, the preview box shows original_resized_image1 drawn at
		/// draw_location1/draw_size1 on a white bitmap. Releasing it restores the normal preview
		/// through Update_pBImage1. The previous image is disposed first so its GDI+ memory is
		/// freed before replacement.
		/// </summary>
		private void btnOriginalImage1_MouseDown(object sender, MouseEventArgs e)
		{
			if (original_resized_image1 != null)
			{
				if (pBImage1.Image != null)
					pBImage1.Image.Dispose();
				
				// The bitmap is two pixels smaller than the box in each direction. For example, a
				// 200×150 box gives a 198×148 bitmap.
				Image preview_image = new Bitmap(pBImage1.Width - 2, pBImage1.Height - 2);
				Graphics preview_graphic =	Graphics.FromImage(preview_image);
				preview_graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				preview_graphic.Clear(Color.White);
				Rectangle rect = new Rectangle(draw_location1, draw_size1);
				preview_graphic.DrawImage(original_resized_image1, rect);
				preview_graphic.Dispose();
				// The box keeps this bitmap until the next press disposes it or Update_pBImage1
				// replaces it.
				pBImage1.Image = preview_image;
				pBImage1.Invalidate();
			}	
		}

		/// <summary>
		/// Restores the normal preview only when an original image exists, matching the guard in
		/// MouseDown.
		/// </summary>
		private void btnOriginalImage1_MouseUp(object sender, MouseEventArgs e)
		{
			if (original_resized_image1 != null)
				Update_pBImage1();
		}

		/// <summary>
		/// Same as area 1, using pBImage2 and original_resized_image2 at draw_location2/draw_size2.
		/// </summary>
		private void btnOriginalImage2_MouseDown(object sender, MouseEventArgs e)
		{
			if (original_resized_image2 != null)
			{
				if (pBImage2.Image != null)
					pBImage2.Image.Dispose();
				
				Image preview_image = new Bitmap(pBImage2.Width - 2, pBImage2.Height - 2);
				Graphics preview_graphic =	Graphics.FromImage(preview_image);
				preview_graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				preview_graphic.Clear(Color.White);
				Rectangle rect = new Rectangle(draw_location2, draw_size2);
				preview_graphic.DrawImage(original_resized_image2, rect);
				preview_graphic.Dispose();
				pBImage2.Image = preview_image;
				pBImage2.Invalidate();
			}
		}

		private void btnOriginalImage2_MouseUp(object sender, MouseEventArgs e)
		{
			if (original_resized_image2 != null)
				Update_pBImage2();
		}

		/// <summary>
		/// Same as area 1, using pBImage3 and original_resized_image3 at draw_location3/draw_size3.
		/// </summary>
		private void btnOriginalImage3_MouseDown(object sender, MouseEventArgs e)
		{
			if (original_resized_image3 != null)
			{
				if (pBImage3.Image != null)
					pBImage3.Image.Dispose();
				
				Image preview_image = new Bitmap(pBImage3.Width - 2, pBImage3.Height - 2);
				Graphics preview_graphic =	Graphics.FromImage(preview_image);
				preview_graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				preview_graphic.Clear(Color.White);
				Rectangle rect = new Rectangle(draw_location3, draw_size3);
				preview_graphic.DrawImage(original_resized_image3, rect);
				preview_graphic.Dispose();
				pBImage3.Image = preview_image;
				pBImage3.Invalidate();
			}
		}

		private void btnOriginalImage3_MouseUp(object sender, MouseEventArgs e)
		{
			if (original_resized_image3 != null)
				Update_pBImage3();
		}

		/// <summary>
		/// Same as area 1, using pBImage4 and original_resized_image4 at draw_location4/draw_size4.
		/// </summary>
		private void btnOriginalImage4_MouseDown(object sender, MouseEventArgs e)
		{
			if (original_resized_image4 != null)
			{
				if (pBImage4.Image != null)
					pBImage4.Image.Dispose();
				
				Image preview_image = new Bitmap(pBImage4.Width - 2, pBImage4.Height - 2);
				Graphics preview_graphic =	Graphics.FromImage(preview_image);
				preview_graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				preview_graphic.Clear(Color.White);
				Rectangle rect = new Rectangle(draw_location4, draw_size4);
				preview_graphic.DrawImage(original_resized_image4, rect);
				preview_graphic.Dispose();
				pBImage4.Image = preview_image;
				pBImage4.Invalidate();
			}
		}

		private void btnOriginalImage4_MouseUp(object sender, MouseEventArgs e)
		{
			if (original_resized_image4 != null)
				Update_pBImage4();
		}

		/// <summary>
		/// currentOpenedFile is set only when OpenFileDLP succeeds. Validate_N_Correct runs in both
		/// cases, including after a failed open.
		/// </summary>
		private void OpenStartFile(string startOpenedFilename)		//Called From Main(string[] args)
		{
			if (!OpenFileDLP(startOpenedFilename))
			{
				MessageBox.Show("File Corrupted or not correct.", "File Open Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				currentOpenedFile = startOpenedFilename;
			}
			Validate_N_Correct();
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			// onLoad stays true until the first paint of gBCDLayout, which then opens any start
			// file and clears the flag.
			onLoad = true;
			btnOriginalImage1.Width = OriginalImage_Attributes.Width;
			btnOriginalImage1.Height = OriginalImage_Attributes.Height;
			btnOriginalImage2.Width = OriginalImage_Attributes.Width;
			btnOriginalImage2.Height = OriginalImage_Attributes.Height;
			btnOriginalImage3.Width = OriginalImage_Attributes.Width;
			btnOriginalImage3.Height = OriginalImage_Attributes.Height;
			btnOriginalImage4.Width = OriginalImage_Attributes.Width;
			btnOriginalImage4.Height = OriginalImage_Attributes.Height;

			frmMainTitle = this.Text;
			// Areas map as PA1 top, PA2 left, PA3 bottom and PA4 right.
			PA1 = new PrintingArea(AREA.Top);
			PA2 = new PrintingArea(AREA.Left);
			PA3 = new PrintingArea(AREA.Bottom);
			PA4 = new PrintingArea(AREA.Right);

			// appDir ends in a separator, so file names can be appended to it directly.
			appDir = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
			
			//	LOAD SETTINGS FILE

			BinaryReader r = null;
					
			// settings.ini is read as a binary record: an Int32 signature, a byte that must equal
			// 5, the print intensity byte and the save-imported-images option byte. Any mismatch
			// or read error throws into the catch, which rewrites the file.
			try
			{
				r = new BinaryReader(File.OpenRead(appDir + "settings.ini"));
				if (r.ReadInt32() != DLP_File_Markers.DLP_File_ID)
					throw new Exception();
				if (r.ReadByte() != DLP_File_Markers.Settings)
					throw new Exception();
				// printIntensityDefault keeps the value loaded from the file alongside the working
				// printIntensity.
				printIntensity = printIntensityDefault = r.ReadByte();
				saveImagesImportedOption = r.ReadByte();
				r.Close();
			}
			catch
			{
				// The reader is closed before the file is recreated, because File.Create cannot
				// open a file that is still held open for reading.
				if (r != null)
					r.Close();
				BinaryWriter w;
				try 
				{
					// The record written has the same layout that is read above. It uses whatever
					// printIntensity and saveImagesImportedOption hold at this point, and the 8 is
					// the stream buffer size.
					w = new BinaryWriter(File.Create(appDir + "settings.ini", 8));
					w.Write(DLP_File_Markers.DLP_File_ID);
					w.Write(DLP_File_Markers.Settings);
					w.Write(printIntensity);
					printIntensityDefault = printIntensity;
					w.Write(saveImagesImportedOption);
					w.Flush();
					w.Close();
				}
				catch
				{
					// A failed write only warns. The form carries on with the in-memory values.
					MessageBox.Show(RM.GetString("UnableCreateSettings"), RM.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			menuItemTools.Visible = false;

			// The layout box is kept square, with its side the smaller of the width right of
			// toolBarMain and the height below buttonBarTop. For example, a 900×700 client with a
			// 60-wide toolbar and a 40-high bar gives 840 against 660, so the side is 660.
			if (ClientRectangle.Width - toolBarMain.Width < ClientRectangle.Height - buttonBarTop.Height)
				gBCDLayout.Width = gBCDLayout.Height = ClientRectangle.Width - toolBarMain.Width;
			else
				gBCDLayout.Width = gBCDLayout.Height = ClientRectangle.Height - buttonBarTop.Height;
			gBCDLayout.Top = buttonBarTop.Height;
			gBCDLayout.Left = toolBarMain.Width;

			// Scale from a 960-unit disc to display pixels after setting aside 18 pixels of the
			// box. A 660-pixel box gives 642/960 ≈ 0.669.
			CDLayoutDisplayRatio = (gBCDLayout.Height - 18) / (float)CDLayout.OutermostD;

			//UPPER INPUTS
			gBInput1.SetBounds(gBCDLayout.Left + gBCDLayout.Width/2 - (529 + SystemInformation.VerticalScrollBarWidth + 2 + 5)/2, gBCDLayout.Top + gBCDLayout.Height/2 + 1, 529 + SystemInformation.VerticalScrollBarWidth + 2 + 5, 194 + tBTextEdit1.Height + 18);
			// gBInput1 is centred horizontally just below the disc centre and gBInput3 just above
			// it. gBInput2 starts just right of the centre and gBInput4 ends just left of it, both
			// centred vertically. The text controls are 529×194 or 192×380 plus a scrollbar width,
			// and those in areas 1 and 3 sit below their tBTextEdit bar.
			TXInput1.SetBounds(3, tBTextEdit1.Height + 14, 529 + SystemInformation.VerticalScrollBarWidth + 2, 194);

			//RIGHT INPUTS
			gBInput2.SetBounds(gBCDLayout.Left + gBCDLayout.Width/2 + 1, gBCDLayout.Top + gBCDLayout.Height/2 - (380 + tBTextEdit2.Height + 18)/2, 192 + SystemInformation.VerticalScrollBarWidth + 2 + 5, 380 + tBTextEdit2.Height + 18);
			TXInput2.SetBounds(3, 14, 192 + SystemInformation.VerticalScrollBarWidth + 2, 380);
			
			//BOTTOM INPUTS
			gBInput3.SetBounds(gBCDLayout.Left + gBCDLayout.Width/2 - (529 + SystemInformation.VerticalScrollBarWidth + 2 + 5)/2, gBCDLayout.Top + gBCDLayout.Height/2 - 1 - (194 + tBTextEdit3.Height + 18), 529 + SystemInformation.VerticalScrollBarWidth + 2 + 5, 194 + tBTextEdit3.Height + 18);
			TXInput3.SetBounds(3, tBTextEdit3.Height + 14, 529 + SystemInformation.VerticalScrollBarWidth + 2, 194);
			
			//LEFT INPUTS
			gBInput4.SetBounds(gBCDLayout.Left + gBCDLayout.Width/2 + 1 - (192 + SystemInformation.VerticalScrollBarWidth + 2 + 5), gBCDLayout.Top + gBCDLayout.Height/2 - (380 + tBTextEdit4.Height + 18)/2, 192 + SystemInformation.VerticalScrollBarWidth + 2 + 5, 380 + tBTextEdit4.Height + 18);
			TXInput4.SetBounds(3, 14, 192 + SystemInformation.VerticalScrollBarWidth + 2, 380);
			
			// The minimum width keeps the right edge of gBInput1 reachable: the toolbar, half the
			// layout box and half the input box, plus a scrollbar margin. The minimum height is
			// fixed at 560.
			MinimumSize = new Size(toolBarMain.Width + gBCDLayout.Width/2 + gBInput1.Width/2 + SystemInformation.VerticalScrollBarWidth + 2, 560);

			//PRINT BUTTON
			btnPrint.Left = gBCDLayout.Right - btnPrint.Width - 3;
			// Print sits in the top-right corner of the layout box, change-cartridge in the
			// top-left and clean-head in the bottom-right, each a few pixels inside the edges.
			btnPrint.Top = gBCDLayout.Top + 7;

            //CHANGE CARTRIDGE
            btnChangeCartridge.Left = gBCDLayout.Left+2;
            btnChangeCartridge.Top = gBCDLayout.Top+7;

            //AUTOCLEAN BUTTON
			btnCleanPrintHead.Left = gBCDLayout.Right - btnCleanPrintHead.Width - 3;
			btnCleanPrintHead.Top = gBCDLayout.Bottom - btnCleanPrintHead.Height - 3;

			// gBDebug sits just right of the layout box, level with its top.
			gBDebug.Left = gBCDLayout.Right;
			gBDebug.Top = gBCDLayout.Top;

			// Tooltip delays are in milliseconds: shown after 500, hidden after 2000, and re-shown
			// after 250 when moving between controls.
			ToolTip tT = new ToolTip();
			tT.AutoPopDelay = 2000;
			tT.InitialDelay = 500;
			tT.ReshowDelay = 250;
			tT.ShowAlways = true;
			tT.SetToolTip(btnOriginalImage1, RM.GetString("PreviewOriginalImage"));
			tT.SetToolTip(btnOriginalImage2, RM.GetString("PreviewOriginalImage"));
			tT.SetToolTip(btnOriginalImage3, RM.GetString("PreviewOriginalImage"));
			tT.SetToolTip(btnOriginalImage4, RM.GetString("PreviewOriginalImage"));
            tT.SetToolTip(btnChangeCartridge, RM.GetString("ChangeCartridge"));
			tT.SetToolTip(btnPrint, RM.GetString("Print"));
			tT.SetToolTip(btnCleanPrintHead, RM.GetString("CleanPrintHead"));
			
			/////////////////////////////////////////////// FINISHING    
			Activate();	
			// The splash screen is closed only after layout and settings are done, as the last
			// step of loading.
			Splasher.Close();
		}

		private void frmMain_Resize(object sender, EventArgs e)
		{
			// Repeats the load-time layout so the disc box stays square and the inputs stay
			// centred on it. Any change to this arithmetic must be made in frmMain_Load too.
			if (ClientRectangle.Width - toolBarMain.Width < ClientRectangle.Height - buttonBarTop.Height)
				gBCDLayout.Width = gBCDLayout.Height = ClientRectangle.Width - toolBarMain.Width;
			else
				gBCDLayout.Width = gBCDLayout.Height = ClientRectangle.Height - buttonBarTop.Height;
			gBCDLayout.Top = buttonBarTop.Height;
			gBCDLayout.Left = toolBarMain.Width;

			CDLayoutDisplayRatio = (gBCDLayout.Height - 18) / (float)CDLayout.OutermostD;

			//UPPER INPUTS
			gBInput1.SetBounds(gBCDLayout.Left + gBCDLayout.Width/2 - (529 + SystemInformation.VerticalScrollBarWidth + 2 + 5)/2, gBCDLayout.Top + gBCDLayout.Height/2 + 1, 529 + SystemInformation.VerticalScrollBarWidth + 2 + 5, 194 + tBTextEdit1.Height + 18);
			TXInput1.SetBounds(3, tBTextEdit1.Height + 14, 529 + SystemInformation.VerticalScrollBarWidth + 2, 194);

			//RIGHT INPUTS
			gBInput2.SetBounds(gBCDLayout.Left + gBCDLayout.Width/2 + 1, gBCDLayout.Top + gBCDLayout.Height/2 - (380 + tBTextEdit2.Height + 18)/2, 192 + SystemInformation.VerticalScrollBarWidth + 2 + 5, 380 + tBTextEdit2.Height + 18);
			TXInput2.SetBounds(3, 14, 192 + SystemInformation.VerticalScrollBarWidth + 2, 380);
			
			//BOTTOM INPUTS
			gBInput3.SetBounds(gBCDLayout.Left + gBCDLayout.Width/2 - (529 + SystemInformation.VerticalScrollBarWidth + 2 + 5)/2, gBCDLayout.Top + gBCDLayout.Height/2 - 1 - (194 + tBTextEdit3.Height + 18), 529 + SystemInformation.VerticalScrollBarWidth + 2 + 5, 194 + tBTextEdit3.Height + 18);
			TXInput3.SetBounds(3, tBTextEdit3.Height + 14, 529 + SystemInformation.VerticalScrollBarWidth + 2, 194);
			
			//LEFT INPUTS
			gBInput4.SetBounds(gBCDLayout.Left + gBCDLayout.Width/2 + 1 - (192 + SystemInformation.VerticalScrollBarWidth + 2 + 5), gBCDLayout.Top + gBCDLayout.Height/2 - (380 + tBTextEdit4.Height + 18)/2, 192 + SystemInformation.VerticalScrollBarWidth + 2 + 5, 380 + tBTextEdit4.Height + 18);
			TXInput4.SetBounds(3, 14, 192 + SystemInformation.VerticalScrollBarWidth + 2, 380);
			
			MinimumSize = new Size(toolBarMain.Width + gBCDLayout.Width/2 + gBInput1.Width/2 + SystemInformation.VerticalScrollBarWidth + 2, 560);

			//PRINT BUTTON
			btnPrint.Left = gBCDLayout.Right - btnPrint.Width - 3;
			btnPrint.Top = gBCDLayout.Top + 7;

            //CHANGE CARTRIDGE
            btnChangeCartridge.Left = gBCDLayout.Left + 2;
            btnChangeCartridge.Top = gBCDLayout.Top + 7;

            //AUTOCLEAN BUTTON
			btnCleanPrintHead.Left = gBCDLayout.Right - btnCleanPrintHead.Width - 3;
			btnCleanPrintHead.Top = gBCDLayout.Bottom - btnCleanPrintHead.Height - 3;

			gBDebug.Left = gBCDLayout.Right;
			gBDebug.Top = gBCDLayout.Top;
		}

		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing is cancelled only when the document is dirty and the user answers No.
			if (currentFileDirty && MessageBox.Show(RM.GetString("ExitApplication"), RM.GetString("Exit"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				e.Cancel = true;
		}

		private void gBCDLayout_Paint(object sender, PaintEventArgs e)
		{
			// DrawCDLayout runs on every paint. The start-file handling below runs on the first
			// paint only.
			DrawCDLayout();
			if (onLoad)
			{
				// Cleared first: the paint runs again under an error message of the open.
				onLoad = false;
				// A null or empty name means no file was passed at startup.
				if ((startOpenedFilename != null) && (startOpenedFilename != ""))
				{
					OpenStartFile(startOpenedFilename);
					Update_CDLayout_PA1();
					Update_CDLayout_PA2();
					Update_CDLayout_PA3();
					Update_CDLayout_PA4();
				}
				// Cleared after the first paint so that opening the start file does not count as
				// an unsaved change.
				currentFileDirty = false;
			}
		}
	}
}
