/*
 * Saves the four-area disc layout to a binary file and handles the main form's menu and control
 * events. These events switch an area between image, formatted-text and curved-text editing,
 * adjust image cut-off and dithering, edit preferences, and run printer maintenance through
 * USBComms. The areaNON flags choose which area the shared controls act on; every handler tests
 * them in order 1 to 4 and acts only on the first one set. The areaNLastEditMode values set by the
 * edit-mode handlers are saved by SaveFileDLP and read by the Edit menu popup. Image setting
 * changes mark currentFileDirty, and only a save that reaches its end clears it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CDEditor
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes the whole layout as one sequential binary stream with no offsets or index. A
		/// loader must read every item back in exactly this order and with exactly these widths, or
		/// every later item is misread.
		/// </summary>
		private void SaveFileDLP(string filename) 
		{
			BinaryWriter writer = null;
			try
			{
                    // File.Create replaces any existing file of that name; the second argument is
                    // the stream's buffer size in bytes.
                    writer = new BinaryWriter(File.Create(filename, 8));

                    // The header is a fixed Int32, written as four little-endian bytes, followed
                    // by a one-byte version number.
                    writer.Write (DLP_File_Markers.DLP_File_ID);
					writer.Write (DLP_File_Markers.Settings);      //Version Number
					// Each setting is written with the width of its declared field type, so
					// changing a field's type moves every later item in the file.
					writer.Write (printIntensity);
					writer.Write (saveImagesImportedOption);
					writer.Write (area1LastEditMode);
					writer.Write (area2LastEditMode);
					writer.Write (area3LastEditMode);
					writer.Write (area4LastEditMode);

					byte [] formattedText1;
					// All four texts are serialized into byte arrays before any of them is
					// written, so a Save failure here leaves only the header in the file.
					TXInput1.Save (out formattedText1, TXTextControl.BinaryStreamType.InternalFormat);

					byte [] formattedText2;
					TXInput2.Save (out formattedText2, TXTextControl.BinaryStreamType.InternalFormat);

					byte [] formattedText3;
					TXInput3.Save (out formattedText3, TXTextControl.BinaryStreamType.InternalFormat);

					byte [] formattedText4;
					TXInput4.Save (out formattedText4, TXTextControl.BinaryStreamType.InternalFormat);

					// Each text block is a marker byte, an Int32 length and the raw bytes; for
					// example, a 1,500-byte text takes 1 + 4 + 1,500 = 1,505 bytes.
					writer.Write (DLP_File_Markers.TXInput1_Present);  //Formatted Text 1 Starts
					writer.Write (formattedText1.Length);
					writer.Write (formattedText1);

					writer.Write (DLP_File_Markers.TXInput2_Present);  //Formatted Text 2 Starts
					writer.Write (formattedText2.Length);
					writer.Write (formattedText2);

					writer.Write (DLP_File_Markers.TXInput3_Present);   //Formatted Text 3 Starts
					writer.Write (formattedText3.Length);
					writer.Write (formattedText3);

					writer.Write (DLP_File_Markers.TXInput4_Present);  //Formatted Text 4 Starts
					writer.Write (formattedText4.Length);
					writer.Write (formattedText4);

				// The serialized text buffers are zeroed once they have been written.
				Array.Clear (formattedText1, 0, formattedText1.Length);
				Array.Clear (formattedText2, 0, formattedText2.Length);
				Array.Clear (formattedText3, 0, formattedText3.Length);
				Array.Clear (formattedText4, 0, formattedText4.Length);

					// Each image slot starts with one of two different marker bytes, one for
					// present and one for absent, so a reader knows from that byte whether image
					// data follows; all four slots share the same layout.
					if (_image1 != null)  
					{
						writer.Write (DLP_File_Markers.Image1_Present);   //Image 1 Starts

						byte [] imageStream;

						System.IO.MemoryStream stream = new System.IO.MemoryStream ();

						// The image is re-encoded as PNG whatever its source format was, and its
						// length is known only after encoding.
						_image1.Save (stream, System.Drawing.Imaging.ImageFormat.Png);

						imageStream = stream.ToArray();
						writer.Write (imageStream.Length);
						writer.Write (imageStream);
						
						// After the image bytes come the negative flag, the cut-off and the
						// dithering mode, then the drawing width, height, X and Y.
						writer.Write (image_negative1);
						writer.Write (cutOff1);
						writer.Write (dithering1);

						writer.Write (draw_size1.Width);
						writer.Write (draw_size1.Height);
						writer.Write (draw_location1.X);
						writer.Write (draw_location1.Y);

						Array.Clear (imageStream, 0, imageStream.Length);
						stream.Close ();
					}
					else
					{
						// An absent image is stored as this single byte with no length, so nothing
						// else is written for the slot.
						writer.Write (DLP_File_Markers.Image1_Absent);
					} 

					if (_image2 != null)  
					{
						writer.Write (DLP_File_Markers.Image2_Present);   //Image 2 Starts

						byte [] imageStream;

						System.IO.MemoryStream stream = new System.IO.MemoryStream ();

						_image2.Save (stream, System.Drawing.Imaging.ImageFormat.Png);

						imageStream = stream.ToArray();
						writer.Write (imageStream.Length);
						writer.Write (imageStream);

						writer.Write (image_negative2);
						writer.Write (cutOff2);
						writer.Write (dithering2);

						writer.Write (draw_size2.Width);
						writer.Write (draw_size2.Height);
						writer.Write (draw_location2.X);
						writer.Write (draw_location2.Y);

						Array.Clear (imageStream, 0, imageStream.Length);
						stream.Close ();
					}
					else
					{
						writer.Write (DLP_File_Markers.Image2_Absent);
					} 
					if (_image3 != null)  
					{
						writer.Write (DLP_File_Markers.Image3_Present);   //Image 3 Starts

						byte [] imageStream;

						System.IO.MemoryStream stream = new System.IO.MemoryStream ();

						_image3.Save (stream, System.Drawing.Imaging.ImageFormat.Png);
						imageStream = stream.ToArray();
						writer.Write (imageStream.Length);
						writer.Write (imageStream);

						writer.Write (image_negative3);
						writer.Write (cutOff3);
						writer.Write (dithering3);

						writer.Write (draw_size3.Width);
						writer.Write (draw_size3.Height);
						writer.Write (draw_location3.X);
						writer.Write (draw_location3.Y);

						Array.Clear (imageStream, 0, imageStream.Length);
						stream.Close ();
					}
					else
					{
						writer.Write (DLP_File_Markers.Image3_Absent);
					} 
					if (_image4 != null) 
					{
						writer.Write (DLP_File_Markers.Image4_Present);   //Image 4 Starts

						byte [] imageStream;

						System.IO.MemoryStream stream = new System.IO.MemoryStream ();

						_image4.Save (stream, System.Drawing.Imaging.ImageFormat.Png);

						imageStream = stream.ToArray();
						writer.Write (imageStream.Length);
						writer.Write (imageStream);

						writer.Write (image_negative4);
						writer.Write (cutOff4);
						writer.Write (dithering4);

						writer.Write (draw_size4.Width);
						writer.Write (draw_size4.Height);
						writer.Write (draw_location4.X);
						writer.Write (draw_location4.Y);

						Array.Clear (imageStream, 0, imageStream.Length);
						stream.Close ();
					}
					else
					{
						writer.Write (DLP_File_Markers.Image4_Absent);
					} 

					// Only null counts as absent, so an empty curved-text string is still saved as
					// present together with its font and distance.
					if (curvedText1 != null)  
					{
						writer.Write (DLP_File_Markers.CurvedText1_Present);   //Curved Text 1 Starts

						// BinaryWriter writes a string as a variable-length byte count followed by
						// UTF-8 bytes.
						writer.Write (curvedText1); 


						System.IO.MemoryStream stream = new System.IO.MemoryStream ();

						System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = 
							new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

						// The font is stored as BinaryFormatter output with an Int32 length in
						// front, so a reader can take exactly those bytes before deserializing.
						serializer.Serialize(stream, curvedTextFont1);

						byte [] fontStream = stream.ToArray();
						writer.Write (fontStream.Length);
						writer.Write (fontStream);

						writer.Write (distFromCentre1);

						Array.Clear (fontStream, 0, fontStream.Length);
						stream.Close ();
					}
					else
					{
						writer.Write (DLP_File_Markers.CurvedText1_Absent);
					} 

					// Curved texts 2 to 4 repeat the slot-1 layout with their own present and
					// absent marker bytes.
					if (curvedText2 != null)  
					{
						writer.Write (DLP_File_Markers.CurvedText2_Present);   //Curved Text 2 Starts

						writer.Write (curvedText2);

						System.IO.MemoryStream stream = new System.IO.MemoryStream ();

						System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = 
							new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

						serializer.Serialize(stream, curvedTextFont2);

						byte [] fontStream = stream.ToArray();
						writer.Write (fontStream.Length);
						writer.Write (fontStream);


						writer.Write (distFromCentre2);

						Array.Clear (fontStream, 0, fontStream.Length);
						stream.Close ();
					}
					else
					{
						writer.Write (DLP_File_Markers.CurvedText2_Absent);
					} 

					if (curvedText3 != null)  
					{
						writer.Write (DLP_File_Markers.CurvedText3_Present);   //Curved Text 3 Starts

						writer.Write (curvedText3);

						System.IO.MemoryStream stream = new System.IO.MemoryStream ();

						System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = 
							new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

						serializer.Serialize(stream, curvedTextFont3);

						byte [] fontStream = stream.ToArray();
						writer.Write (fontStream.Length);
						writer.Write (fontStream);

						writer.Write (distFromCentre3);

						Array.Clear (fontStream, 0, fontStream.Length);
						stream.Close ();
					}
					else
					{
						writer.Write (DLP_File_Markers.CurvedText3_Absent);
					} 

					if (curvedText4 != null)  
					{
						writer.Write (DLP_File_Markers.CurvedText4_Present);   //Curved Text 4 Starts

						writer.Write (curvedText4);

						System.IO.MemoryStream stream = new System.IO.MemoryStream ();

						System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = 
							new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

						serializer.Serialize(stream, curvedTextFont4);

						byte [] fontStream = stream.ToArray();
						writer.Write (fontStream.Length);
						writer.Write (fontStream);

						writer.Write (distFromCentre4);

						Array.Clear (fontStream, 0, fontStream.Length);
						stream.Close ();
					}
					else
					{
						writer.Write (DLP_File_Markers.CurvedText4_Absent);
					} 
					// currentFileDirty is cleared only after every item has been written and the
					// writer closed.
					writer.Flush ();
					writer.Close ();
					currentFileDirty = false;
			}
			catch              
			{
				// Any exception in the method ends up here; currentFileDirty keeps its earlier
				// value, so the layout stays marked as unsaved. The file is closed, not left locked.
				if (writer != null)
					writer.Close ();
				MessageBox.Show (RM.GetString("UnableToSave"),RM.GetString("Error"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}



		/// <summary>
		/// Copies the current settings into the preferences dialog and copies them back only when
		/// the dialog returns OK, so Cancel leaves every setting unchanged.
		/// </summary>
		private void menuItemFilePreferences_Click(object sender, System.EventArgs e)
		{
			frmPreferences preferences = new frmPreferences ();
			preferences.printIntensity= printIntensity;
			preferences.printIntensityDefault= printIntensityDefault;
			preferences.repeatPrint= repeatPrint;
			preferences.saveImagesImportedOption= saveImagesImportedOption;
			preferences.appDir = appDir;

			// appDir goes to the dialog but is never read back.
			if (preferences.ShowDialog (this) == DialogResult.OK) 
			{
				printIntensity = preferences.printIntensity;
				printIntensityDefault = preferences.printIntensityDefault;
				repeatPrint = preferences.repeatPrint;
				saveImagesImportedOption = preferences.saveImagesImportedOption;
			}
			preferences.Dispose ();
		}

		private void menuItemImageImageProperties_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Sends the carriage home and reinitializes the printer, then reports the result from the
		/// routine's return value, error flag and message.
		/// </summary>
		private void menuItemToolsCarriageHomeandClearSettings_Click(object sender, System.EventArgs e)
		{
			bool error = false;
			string errorMsg = "";

			// Three outcomes exist on failure: a set error flag shows the message plus a
			// carriage-move note, a non-empty message alone is shown as is, and an empty message
			// with no error shows nothing.
			if (!USBComms.Carriage_Home_Reinitialize_Status_Routine (ref error, out errorMsg))    // Setup Individual settings of Carriage Home now
			{
				if (error)
				{
					MessageBox.Show (errorMsg + "\n\n" + "Carriage Move Unsuccessful." , "Print Status" ,MessageBoxButtons.OK,MessageBoxIcon.Error);
				    return;
				}
				else if (errorMsg != "")
				{
					MessageBox.Show (errorMsg ,"Print Status" ,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			else
			{
				MessageBox.Show ("Reinitialized.");
			}
		}

		/// <summary>
		/// Parses the debug text boxes as Int16 and starts a test print with the current intensity
		/// and repeat settings.
		/// </summary>
		private void menuItemToolsTestPrint_Click(object sender, System.EventArgs e)
		{
			// Convert.ToInt16 throws on text that is not a whole number or lies outside
			// -32768..32767 (for example "40000"), and nothing here catches it.
			USBComms.TestPrintUSBFlowControl (Convert.ToInt16(tBTon1.Text), Convert.ToInt16(tBToff1.Text), Convert.ToInt16(tBTon2.Text), Convert.ToInt16(tBToff2.Text), Convert.ToInt16(tBTon3.Text), Convert.ToInt16(tBToff3.Text), Convert.ToInt16(tbStartPosOffset.Text), Convert.ToInt16(tbRestTime.Text), printIntensity, repeatPrint);
		}

		/// <summary>
		/// Shows the debug panel only after the login dialog returns OK and the typed password
		/// matches.
		/// </summary>
		private void menuItemToolsDebug_Click(object sender, System.EventArgs e)
		{
			frmDebugLogin login = new frmDebugLogin ();
			if (login.ShowDialog (this) == DialogResult.OK) 
			{
				if (login.txtDebugPassword.Text == "DEBUG_PASSWORD_PLACEHOLDER")
				{
					gBDebug.Visible = true;
					menuItemToolsDebugOff.Visible = true;
					menuItemToolsDebug.Visible = false;
					// The form is widened by the panel's width so the panel becomes visible
					// without shrinking the design area.
					Width = Width + gBDebug.Width;
				}
				else
				{
					MessageBox.Show ("Password Wrong!");
				}
			}
			login.Dispose ();
		}

		/// <summary>
		/// Hides the debug panel and restores the menu item that opens it.
		/// </summary>
		private void menuItemToolsDebugOff_Click(object sender, System.EventArgs e)
		{
			gBDebug.Visible = false;
			menuItemToolsDebugOff.Visible = false;
			menuItemToolsDebug.Visible = true;
		}

		/// <summary>
		/// Switches the active area to image editing: shows the image box and its toolbar, hides
		/// the text and curved-text editors, and loads that area's cut-off and dithering into the
		/// shared controls.
		/// </summary>
		private void menuItemEditImage_Click(object sender, System.EventArgs e)
		{
			// With no area selected there is nothing to switch, so the menu check marks also stay
			// unchanged.
			if (!area1ON && !area2ON && !area3ON && !area4ON)
				return;

			menuItemEditImage.Checked = true;
			menuItemEditFormattedText.Checked = false;
			menuItemEditCurvedText.Checked = false;
			currentTextControl.Visible = false;
			currentpBImage.Visible = true;
			currentpBCurvedText.Visible = false;

			menuItemFormat.Enabled = false;
			menuItemTable.Enabled = false;

			// The else-if chain configures only the first active area, so area 1 takes priority if
			// several flags are set.
			if (area1ON)
			{
				tBImageEdit1.Visible = true;
				btnOriginalImage1.Visible = true;
				tBTextEdit1.Visible = false;
				tBCurvedTextEdit1.Visible = false;
				// Edit mode 0 means image; SaveFileDLP stores this value and the Edit popup tests
				// it.
				area1LastEditMode = (byte)AreaEditMode.Image;
				// Setting Value in code does not raise the track bar's Scroll event, so this does
				// not mark the file dirty; a value outside the bar's Minimum..Maximum throws.
				trkBCutOff.Value = cutOff1;
				cBDithering.Text = Dither_To_String (dithering1);

				pnImageEditTop.Visible = true;

				// The shared button bar is detached from the text control so it does not drive a
				// hidden editor.
				buttonBarTop.Visible = false;
				TXInput1.ButtonBar = null;
				pnCurvedTextEditTop.Visible = false;
				pnPreviewWording.Visible = false;
			}
			else if (area2ON)
			{
				tBImageEdit2.Visible = true;
				btnOriginalImage2.Visible = true;
				tBTextEdit2.Visible = false;
				tBCurvedTextEdit2.Visible = false;
				area2LastEditMode = (byte)AreaEditMode.Image;
				trkBCutOff.Value = cutOff2;
				cBDithering.Text = Dither_To_String (dithering2);

				pnImageEditTop.Visible = true;

				buttonBarTop.Visible = false;
				TXInput2.ButtonBar = null;
				pnCurvedTextEditTop.Visible = false;
				pnPreviewWording.Visible = false;
			}
			else if (area3ON)
			{
				tBImageEdit3.Visible = true;
				btnOriginalImage3.Visible = true;
				tBTextEdit3.Visible = false;
				tBCurvedTextEdit3.Visible = false;
				area3LastEditMode = (byte)AreaEditMode.Image;
				trkBCutOff.Value = cutOff3;
				cBDithering.Text = Dither_To_String (dithering3);

				pnImageEditTop.Visible = true;

				buttonBarTop.Visible = false;
				TXInput3.ButtonBar = null;
				pnCurvedTextEditTop.Visible = false;
				pnPreviewWording.Visible = false;
			}
			else if (area4ON)
			{
				tBImageEdit4.Visible = true;
				btnOriginalImage4.Visible = true;
				tBTextEdit4.Visible = false;
				tBCurvedTextEdit4.Visible = false;
				area4LastEditMode = (byte)AreaEditMode.Image;
				trkBCutOff.Value = cutOff4;
				cBDithering.Text = Dither_To_String (dithering4);

				pnImageEditTop.Visible = true;

				buttonBarTop.Visible = false;
				TXInput4.ButtonBar = null;
				pnCurvedTextEditTop.Visible = false;
				pnPreviewWording.Visible = false;
			}
		}

		/// <summary>
		/// Switches the active area to formatted-text editing and enables the Format and Table
		/// menus, which the other two modes disable.
		/// </summary>
		private void menuItemEditFormattedText_Click(object sender, System.EventArgs e)
		{
			if (!area1ON && !area2ON && !area3ON && !area4ON)
				return;

			menuItemEditImage.Checked = false;
			menuItemEditFormattedText.Checked = true;
			menuItemEditCurvedText.Checked = false;
			currentTextControl.Visible = true;
			currentpBImage.Visible = false;
			currentpBCurvedText.Visible = false;

			menuItemFormat.Enabled = true;
			menuItemTable.Enabled = true;

			if (area1ON)
			{
				tBImageEdit1.Visible = false;
				btnOriginalImage1.Visible = false;
				tBTextEdit1.Visible = true;
				tBCurvedTextEdit1.Visible = false;
				// Edit mode 1 means formatted text, the only mode in which the Edit popup enables
				// clipboard and undo items.
				area1LastEditMode = (byte)AreaEditMode.Text;

				pnImageEditTop.Visible = false;

				buttonBarTop.Visible = true;
				// The single shared button bar is attached to this area's text control so its
				// buttons format this area's text.
				TXInput1.ButtonBar = buttonBarTop;
				TXInput1.Focus ();
				pnCurvedTextEditTop.Visible = false;
				pnPreviewWording.Visible = false;
			}
			else if (area2ON)
			{
				tBImageEdit2.Visible = false;
				btnOriginalImage2.Visible = false;
				tBTextEdit2.Visible = true;
				tBCurvedTextEdit2.Visible = false;
				area2LastEditMode = (byte)AreaEditMode.Text;

				pnImageEditTop.Visible = false;

				buttonBarTop.Visible = true;
				TXInput2.ButtonBar = buttonBarTop;
				TXInput2.Focus ();
				pnCurvedTextEditTop.Visible = false;
				pnPreviewWording.Visible = false;
			}
			else if (area3ON)
			{
				tBImageEdit3.Visible = false;
				btnOriginalImage3.Visible = false;
				tBTextEdit3.Visible = true;
				tBCurvedTextEdit3.Visible = false;
				area3LastEditMode = (byte)AreaEditMode.Text;

				pnImageEditTop.Visible = false;

				buttonBarTop.Visible = true;
				TXInput3.ButtonBar = buttonBarTop;
				TXInput3.Focus ();
				pnCurvedTextEditTop.Visible = false;
				pnPreviewWording.Visible = false;
			}
			else if (area4ON)
			{
				tBImageEdit4.Visible = false;
				btnOriginalImage4.Visible = false;
				tBTextEdit4.Visible = true;
				tBCurvedTextEdit4.Visible = false;
				area4LastEditMode = (byte)AreaEditMode.Text;

				pnImageEditTop.Visible = false;

				buttonBarTop.Visible = true;
				TXInput4.ButtonBar = buttonBarTop;
				TXInput4.Focus ();
				pnCurvedTextEditTop.Visible = false;
				pnPreviewWording.Visible = false;
			}
			// Focus is set again through currentTextControl after the per-area block.
			currentTextControl.Focus ();
		}

		/// <summary>
		/// Switches the active area to curved-text editing and loads that area's distance from the
		/// centre into the shared track bar.
		/// </summary>
		private void menuItemEditCurvedText_Click(object sender, System.EventArgs e)
		{
			if (!area1ON && !area2ON && !area3ON && !area4ON)
				return;

			menuItemEditImage.Checked = false;
			menuItemEditFormattedText.Checked = false;
			menuItemEditCurvedText.Checked = true;	
			currentTextControl.Visible = false;
			currentpBImage.Visible = false;
			currentpBCurvedText.Visible = true;

			menuItemFormat.Enabled = false;
			menuItemTable.Enabled = false;

			if (area1ON)
			{
				tBImageEdit1.Visible = false;
				btnOriginalImage1.Visible = false;
				tBTextEdit1.Visible = false;
				tBCurvedTextEdit1.Visible = true;
				// Edit mode 2 means curved text.
				area1LastEditMode = (byte)AreaEditMode.CurvedText;

				pnImageEditTop.Visible = false;

				buttonBarTop.Visible = false;
				TXInput1.ButtonBar = null;
				// As with the cut-off bar, this value must lie within the track bar's range or the
				// assignment throws.
				trkBDistanceFromCentre.Value = distFromCentre1;
				pnCurvedTextEditTop.Visible = true;
				pnPreviewWording.Visible = false;
			}
			else if (area2ON)
			{
				tBImageEdit2.Visible = false;
				btnOriginalImage2.Visible = false;
				tBTextEdit2.Visible = false;
				tBCurvedTextEdit2.Visible = true;
				area2LastEditMode = (byte)AreaEditMode.CurvedText;

				pnImageEditTop.Visible = false;

				buttonBarTop.Visible = false;
				TXInput2.ButtonBar = null;
				trkBDistanceFromCentre.Value = distFromCentre2;
				pnCurvedTextEditTop.Visible = true;
				pnPreviewWording.Visible = false;
			}
			else if (area3ON)
			{
				tBImageEdit3.Visible = false;
				btnOriginalImage3.Visible = false;
				tBTextEdit3.Visible = false;
				tBCurvedTextEdit3.Visible = true;
				area3LastEditMode = (byte)AreaEditMode.CurvedText;

				pnImageEditTop.Visible = false;

				buttonBarTop.Visible = false;
				TXInput3.ButtonBar = null;
				trkBDistanceFromCentre.Value = distFromCentre3;
				pnCurvedTextEditTop.Visible = true;
				pnPreviewWording.Visible = false;
			}
			else if (area4ON)
			{
				tBImageEdit4.Visible = false;
				btnOriginalImage4.Visible = false;
				tBTextEdit4.Visible = false;
				tBCurvedTextEdit4.Visible = true;
				area4LastEditMode = (byte)AreaEditMode.CurvedText;

				pnImageEditTop.Visible = false;

				buttonBarTop.Visible = false;
				TXInput4.ButtonBar = null;
				trkBDistanceFromCentre.Value = distFromCentre4;
				pnCurvedTextEditTop.Visible = true;
				pnPreviewWording.Visible = false;
			}
		}

		/// <summary>
		/// Opens the cartridge-change dialog modally and returns when it closes.
		/// </summary>
		private void menuItemFileChangeCartridge_Click(object sender, System.EventArgs e)
		{
			frmChangeCartridge fccart_form = new frmChangeCartridge ();
			fccart_form.ShowDialog ();
			fccart_form.Dispose ();
		}

		/// <summary>
		/// Asks for confirmation with OK/Cancel, then runs the same carriage-home reinitialize
		/// routine as the Tools command, using localized titles and messages.
		/// </summary>
		private void menuItemFileResetPrinter_Click(object sender, System.EventArgs e)
		{
			bool error = false;
			string errorMsg = "";

			if (MessageBox.Show (RM.GetString("ResetDevice") + "\n\n" + RM.GetString("Continue"),RM.GetString("Maintenance"),MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.OK) 
			{
				// On failure, the same three cases apply: error flag, message only, or silent when
				// both are empty.
				if (!USBComms.Carriage_Home_Reinitialize_Status_Routine (ref error, out errorMsg))    // Setup Individual settings of Carriage Home now
				{
					if (error)
					{
						MessageBox.Show (errorMsg + "\n\n" +RM.GetString("CarriageMoveFail") ,RM.GetString("Maintenance"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
					else if (errorMsg != "")
					{
						MessageBox.Show (errorMsg ,RM.GetString("Maintenance"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
				}
				else
				{
					MessageBox.Show(RM.GetString("PrinterResetted"), RM.GetString("Maintenance"), MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Runs just before the Edit menu opens, so the enabled state always matches the current
		/// modes.
		/// </summary>
		private void menuItemEdit_Popup(object sender, System.EventArgs e)
		{
			// The test checks every area, not only the first active one, and enables all seven
			// items together when any active area is in formatted-text mode.
			if ((area1ON && area1LastEditMode == (byte)AreaEditMode.Text) || (area2ON && area2LastEditMode == (byte)AreaEditMode.Text) || (area3ON && area3LastEditMode == (byte)AreaEditMode.Text) || (area4ON && area4LastEditMode == (byte)AreaEditMode.Text))
			{
				menuItemEditUndo.Enabled = true;
				menuItemEditRedo.Enabled = true;
				menuItemEditCut.Enabled = true;
				menuItemEditCopy.Enabled = true;
				menuItemEditPaste.Enabled = true;
				menuItemEditDelete.Enabled = true;
				menuItemEditSelectAll.Enabled = true;
			}
			else
			{
				menuItemEditUndo.Enabled = false;
				menuItemEditRedo.Enabled = false;
				menuItemEditCut.Enabled = false;
				menuItemEditCopy.Enabled = false;
				menuItemEditPaste.Enabled = false;
				menuItemEditDelete.Enabled = false;
				menuItemEditSelectAll.Enabled = false;
			}

		}

		/// <summary>
		/// The local appDir hides the form field of the same name; the help file is looked for in
		/// the application's startup folder.
		/// </summary>
		private void menuItemHelpHelpTopics_Click(object sender, System.EventArgs e)
		{
			string appDir = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar;
			Help.ShowHelp (this, appDir + "CDDVDPrinter.chm");
		}

		/// <summary>
		/// Help.ShowHelp is given a fixed web address instead of a help file, which opens that
		/// address.
		/// </summary>
		private void menuItemHelpWebsite_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp (this, "http://www.discmaker.example");
		}

		/// <summary>
		/// Opens a second fixed web address the same way.
		/// </summary>
		private void menuItemHelpOrderSupplies_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp (this, "http://www.suppliesshop.example/");
		}

		/// <summary>
		/// Stores the chosen dithering mode for the first active area, toggles the cut-off bar and
		/// rebuilds that area's preview.
		/// </summary>
		private void cBDithering_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The file is marked dirty even when no area is active and nothing else changes.
			currentFileDirty = true;

			if (area1ON)
			{
				// SelectedIndex maps directly to the stored mode 0, 1 or 2; only mode 1 disables
				// the cut-off bar. Any other index, such as -1, leaves the stored mode unchanged.
				switch (cBDithering.SelectedIndex)
				{
					case 0:
						dithering1 = (byte)Dithering.Threshold;
						trkBCutOff.Enabled = true;
						break;
					case 1:
						dithering1 = (byte)Dithering.ErrorDiffusion;
						trkBCutOff.Enabled = false;
						break;
					case 2:
						dithering1 = (byte)Dithering.EdgeDetection;
						trkBCutOff.Enabled = true;
						break;
				}
				// Without a resized source image there is nothing to redraw, so the preview update
				// is skipped.
				if (original_resized_image1 == null)
					return;
				Update_pBImage1 ();
			}
			else if (area2ON)
			{
				switch (cBDithering.SelectedIndex)
				{
					case 0:
						dithering2 = (byte)Dithering.Threshold;
						trkBCutOff.Enabled = true;
						break;
					case 1:
						dithering2 = (byte)Dithering.ErrorDiffusion;
						trkBCutOff.Enabled = false;
						break;
					case 2:
						dithering2 = (byte)Dithering.EdgeDetection;
						trkBCutOff.Enabled = true;
						break;
				}
				if (original_resized_image2 == null)
					return;
				Update_pBImage2 ();
			}
			else if (area3ON)
			{
				switch (cBDithering.SelectedIndex)
				{
					case 0:
						dithering3 = (byte)Dithering.Threshold;
						trkBCutOff.Enabled = true;
						break;
					case 1:
						dithering3 = (byte)Dithering.ErrorDiffusion;
						trkBCutOff.Enabled = false;
						break;
					case 2:
						dithering3 = (byte)Dithering.EdgeDetection;
						trkBCutOff.Enabled = true;
						break;
				}
				if (original_resized_image3 == null)
					return;
				Update_pBImage3 ();
			}
			else if (area4ON)
			{
				switch (cBDithering.SelectedIndex)
				{
					case 0:
						dithering4 = (byte)Dithering.Threshold;
						trkBCutOff.Enabled = true;
						break;
					case 1:
						dithering4 = (byte)Dithering.ErrorDiffusion;
						trkBCutOff.Enabled = false;
						break;
					case 2:
						dithering4 = (byte)Dithering.EdgeDetection;
						trkBCutOff.Enabled = true;
						break;
				}
				if (original_resized_image4 == null)
					return;
				Update_pBImage4 ();
			}
		}

		/// <summary>
		/// Stores the new cut-off for the first active area, then rebuilds that area's preview and
		/// its disc layout in a second pass.
		/// </summary>
		private void trkBCutOff_Scroll(object sender, System.EventArgs e)
		{
			currentFileDirty = true;

			if (area1ON)
			{
				// The cast keeps only the low eight bits, so the bar's range must stay within
				// 0..255; a value of 300 would be stored as 44.
				cutOff1 = (byte)this.trkBCutOff.Value;
				// The bitmap currently shown is disposed before the new preview is built.
				if (pBImage1.Image != null)
					pBImage1.Image.Dispose();
				if (original_resized_image1 == null)
					return;
			}
			else if (area2ON)
			{
				cutOff2 = (byte)this.trkBCutOff.Value;
				if (pBImage2.Image != null)
					pBImage2.Image.Dispose();
				if (original_resized_image2 == null)
					return;
			}
			else if (area3ON)
			{
				cutOff3 = (byte)this.trkBCutOff.Value;
				if (pBImage3.Image != null)
					pBImage3.Image.Dispose();
				if (original_resized_image3 == null)
					return;
			}
			else if (area4ON)
			{
				cutOff4 = (byte)this.trkBCutOff.Value;
				if (pBImage4.Image != null)
					pBImage4.Image.Dispose();
				if (original_resized_image4 == null)
					return;
			} else
				return;

			// The first pass has already returned when no area is active or the active area has no
			// resized source image, so this pass runs only when a redraw is possible.
			if (area1ON)
			{
				Update_pBImage1 ();
				Update_CDLayout_PA1 ();
			} 
			else if (area2ON)
			{
				Update_pBImage2 ();
				Update_CDLayout_PA2 ();
			}
			else if (area3ON)
			{
				Update_pBImage3 ();
				Update_CDLayout_PA3 ();
			}
			else if (area4ON)
			{
				Update_pBImage4 ();
				Update_CDLayout_PA4 ();
			}
		}
	}
}
