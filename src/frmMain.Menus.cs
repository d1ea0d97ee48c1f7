/*
 * Runs the Table, Format, Edit, File and Help menus of the main form of a label editor with four
 * print areas. Every handler first refreshes the shared currentTextControl field from
 * currentTXInput(), and then acts on whichever text control that returns. The popup handlers use
 * the same lookup to enable or disable items before a menu opens. The File handlers reset, load
 * and save the whole layout. Opening reads the binary file section by section into each area's
 * text, image and curved-text fields, then Validate_N_Correct resets out-of-range settings, and
 * the Update_CDLayout_PA calls redraw all four areas. currentOpenedFile and currentFileDirty
 * record which file the layout belongs to and whether it has changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;
using TXTextControl;


namespace CDEditor
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Resolves type names while curved-text fonts are deserialized. Only the three exact type
		/// names listed map to a type, and the assembly name is ignored. Any other name throws
		/// SerializationException, which the catch in OpenFileDLP turns into a false result, so the
		/// whole open fails.
		/// </summary>
		private sealed class FontOnlyBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName == "System.Drawing.Font")
					return typeof(Font);
				if (typeName == "System.Drawing.FontStyle")
					return typeof(FontStyle);
				if (typeName == "System.Drawing.GraphicsUnit")
					return typeof(GraphicsUnit);
				throw new SerializationException("Unexpected type in font data: " + typeName);
			}
		}

		#region TABLEMENU

		/// <summary>
		/// Adds a column to the left of the caret's column in the table that Tables.GetItem()
		/// returns. menuItemTableInsert_Popup enables this item only when such a table exists and
		/// Columns.CanAdd is true.
		/// </summary>
		private void menuItemTableInsertColumnLeft_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null) 
            {
                currentTextControl.Tables.GetItem().Columns.Add(TableAddPosition.Left);
            }
		}
		
		private void menuItemTableInsertColumnRight_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null)
            {
                currentTextControl.Tables.GetItem().Columns.Add(TableAddPosition.Right);
            }
		}

		/// <summary>
		/// A count of 1 inserts exactly one row above the caret's row. The Below handler mirrors
		/// this.
		/// </summary>
		private void menuItemTableInsertRowAbove_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null)
            {
                currentTextControl.Tables.GetItem().Rows.Add(TableAddPosition.Above, 1);
            }
		}

		private void menuItemTableInsertRowBelow_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null)
            {
                currentTextControl.Tables.GetItem().Rows.Add(TableAddPosition.Below, 1);
            }
		}

		/// <summary>
		/// With no active text control, the whole table menu is disabled and unchecked. Otherwise
		/// inserting a table is always offered here, Properties is offered only when the caret is
		/// inside a table, and the grid-lines check mirrors the control's Tables.GridLines flag.
		/// </summary>
		private void menuItemTable_Popup(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();

			if (currentTextControl == null)
			{
				menuItemTableInsertTable.Enabled = false;
				menuItemTableProperties.Enabled = false;
				menuItemTableGridLines.Checked = false;
				return;
			}

			menuItemTableInsertTable.Enabled = true;
			menuItemTableProperties.Enabled = (currentTextControl.Tables.GetItem() != null);
			menuItemTableGridLines.Checked = currentTextControl.Tables.GridLines;
			
		}

		private void menuItemTableInsert_Popup(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			
			if (currentTextControl == null)
			{
				menuItemTableInsertColumnLeft.Enabled = false;
				menuItemTableInsertColumnRight.Enabled = false;
				menuItemTableInsertRowAbove.Enabled = false;
				menuItemTableInsertRowBelow.Enabled = false;
				return;
			}

			
			// This refines the enabled state that menuItemTable_Popup set, using Tables.CanAdd. It
			// runs before the early return below, so it applies even when the caret is outside a
			// table.
			menuItemTableInsertTable.Enabled = currentTextControl.Tables.CanAdd;

			Table objTable = currentTextControl.Tables.GetItem();

			if (objTable == null)
			{
				menuItemTableInsertColumnLeft.Enabled = false;
				menuItemTableInsertColumnRight.Enabled = false;
				menuItemTableInsertRowAbove.Enabled = false;
				menuItemTableInsertRowBelow.Enabled = false;
				return;
			}
			
			menuItemTableInsertColumnLeft.Enabled = objTable.Columns.CanAdd;
			menuItemTableInsertColumnRight.Enabled = objTable.Columns.CanAdd;
			menuItemTableInsertRowAbove.Enabled = objTable.Rows.CanAdd;
			menuItemTableInsertRowBelow.Enabled = objTable.Rows.CanAdd;
		}

		/// <summary>
		/// Deleting a whole table is gated on Columns.CanRemove, the same test used for deleting a
		/// column. Row deletion has its own Rows.CanRemove test.
		/// </summary>
		private void menuItemTableDelete_Popup(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			
			if (currentTextControl == null)
			{
				menuItemTableDeleteTable.Enabled = false;
				menuItemTableDeleteColumn.Enabled = false;
				menuItemTableDeleteRow.Enabled = false;
				return;
			}

			Table objTable = currentTextControl.Tables.GetItem();

			if (objTable == null)
			{
				menuItemTableDeleteTable.Enabled = false;
				menuItemTableDeleteColumn.Enabled = false;
				menuItemTableDeleteRow.Enabled = false;
				return;
			}
			
			menuItemTableDeleteTable.Enabled = objTable.Columns.CanRemove;
			menuItemTableDeleteColumn.Enabled = objTable.Columns.CanRemove;
			menuItemTableDeleteRow.Enabled = objTable.Rows.CanRemove;
		}

		private void menuItemTableDeleteTable_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null)
            {
                currentTextControl.Tables.Remove(); 
            }
		}

		private void menuItemTableDeleteColumn_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null)
            {
                currentTextControl.Tables.GetItem().Columns.Remove(); 
            }
		}

		private void menuItemTableDeleteRow_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null)
            {
                currentTextControl.Tables.GetItem().Rows.Remove(); 
            }
		}

	
		/// <summary>
		/// The row and cell are looked up only inside a table. Each Select item is enabled only
		/// when its own object exists, and the click handlers below rely on that when they chain
		/// the GetItem calls.
		/// </summary>
		private void menuItemTableSelect_Popup(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			
			if (currentTextControl == null)
			{
				menuItemTableSelectTable.Enabled = false;
				menuItemTableSelectRow.Enabled = false;
				menuItemTableSelectCell.Enabled = false;
				return;
			}

			Table objTable = null;
			TableRow objRow = null;
			TableCell objCell = null;
			
			objTable = currentTextControl.Tables.GetItem();

			if (objTable != null)
			{
				objRow = objTable.Rows.GetItem();
				objCell = objTable.Cells.GetItem();
			}

			menuItemTableSelectTable.Enabled = (objTable != null);
			menuItemTableSelectRow.Enabled = (objRow != null);
			menuItemTableSelectCell.Enabled = (objCell != null); 
		}

		private void menuItemTableSelectTable_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null)
            {
                currentTextControl.Tables.GetItem().Select();
            }
		}

		private void menuItemTableSelectRow_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null)
            {
                currentTextControl.Tables.GetItem().Rows.GetItem().Select();
            }
		}

		private void menuItemTableSelectCell_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
            if (currentTextControl != null)
            {
                currentTextControl.Tables.GetItem().Cells.GetItem().Select();
            }
		}

		/// <summary>
		/// Switches grid lines for every table in the control, not just the one at the caret. It
		/// sets all four border widths of every column together with the GridLines flag, so the
		/// borders and the check mark in menuItemTable_Popup always change as a pair. With no text
		/// control, nothing happens.
		/// </summary>
		private void menuItemTableGridLines_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl == null)
			{
				return;
			}

			if (currentTextControl.Tables.GridLines)
			{
				foreach (Table objTable in currentTextControl.Tables)
				{
					foreach (TableColumn objColumn in objTable.Columns)
					{
						objColumn.CellFormat.BottomBorderWidth = 0;
						objColumn.CellFormat.LeftBorderWidth = 0;
						objColumn.CellFormat.RightBorderWidth = 0;
						objColumn.CellFormat.TopBorderWidth = 0;
					}
				}
				currentTextControl.Tables.GridLines = false;
			}
			else
			{
				foreach (Table objTable in currentTextControl.Tables)
				{
					foreach (TableColumn objColumn in objTable.Columns)
					{
						objColumn.CellFormat.BottomBorderWidth = table_Attributes.borderWidth;
						objColumn.CellFormat.LeftBorderWidth = table_Attributes.borderWidth;
						objColumn.CellFormat.RightBorderWidth = table_Attributes.borderWidth;
						objColumn.CellFormat.TopBorderWidth = table_Attributes.borderWidth;
					}
				}
				currentTextControl.Tables.GridLines = true;
			}
		}

		private void menuItemTableProperties_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.TableFormatDialog();
			}
		}

		#endregion

		#region FORMATMENU

		/// <summary>
		/// Every Format item is enabled or disabled together, based only on whether a text control
		/// is active.
		/// </summary>
		private void menuItemFormat_Popup(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			
			if (currentTextControl == null)
			{
				menuItemFormatFont.Enabled = false;
				menuItemFormatParagraph.Enabled = false;
				menuItemFormatBulletsNumbering.Enabled = false;
				menuItemFormatTabs.Enabled = false;
				menuItemFormatBlackOnWhite.Enabled = false;
				menuItemFormatWhiteOnBlack.Enabled = false;
				return;
			}
			menuItemFormatFont.Enabled = true;
			menuItemFormatParagraph.Enabled = true;
			menuItemFormatBulletsNumbering.Enabled = true;
			menuItemFormatTabs.Enabled = true;
			menuItemFormatBlackOnWhite.Enabled = true;
			menuItemFormatWhiteOnBlack.Enabled = true;
		}

		private void menuItemFormatFont_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.FontDialog();
			}
		}

		private void menuItemFormatParagraph_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.ParagraphFormatDialog();
			}
		}

		private void menuItemFormatBulletsNumbering_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.ListFormatDialog();
			}
		}

		private void menuItemFormatTabs_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.TabDialog();
			}
		}

	
		/// <summary>
		/// Recolours the entire text of the control while keeping the user's selection. The start
		/// and length are saved, SelectAll applies black on white to everything, and Select then
		/// restores the old range. The two colour items behave as a radio pair: clicking one checks
		/// it and unchecks the other.
		/// </summary>
		private void menuItemFormatBlackOnWhite_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			
			int intOldPos = currentTextControl.Selection.Start;
			int intOldLen = currentTextControl.Selection.Length;
		
			currentTextControl.SelectAll();
			currentTextControl.Selection.ForeColor = Color.Black;
			currentTextControl.Selection.TextBackColor = Color.White;
			currentTextControl.Select(intOldPos, intOldLen);
			menuItemFormatBlackOnWhite.Checked = true;
			menuItemFormatWhiteOnBlack.Checked = false;
		}

		/// <summary>
		/// This is the inverse of the black-on-white handler: the same save, select-all and restore
		/// sequence, but with white text on a black background.
		/// </summary>
		private void menuItemFormatWhiteOnBlack_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			
			int intOldPos = currentTextControl.Selection.Start;
			int intOldLen = currentTextControl.Selection.Length;
		
			currentTextControl.SelectAll();
			currentTextControl.Selection.ForeColor = Color.White;
			currentTextControl.Selection.TextBackColor = Color.Black;
			currentTextControl.Select(intOldPos, intOldLen);
			menuItemFormatBlackOnWhite.Checked = false;
			menuItemFormatWhiteOnBlack.Checked = true;
		}

		#endregion
		#region EDITMENU

		/// <summary>
		/// Like the other Edit handlers, this one only forwards to the text control's own command.
		/// It does nothing when no control is active.
		/// </summary>
		private void menuItemEditUndo_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.Undo();
			}
		}

		private void menuItemEditRedo_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.Redo();
			}
		}

		private void menuItemEditCut_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.Cut();
			}
		}

		private void menuItemEditCopy_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.Copy();
			}
		}

		private void menuItemEditPaste_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.Paste();
			}
		}

		private void menuItemEditDelete_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.Clear();
			}
		}

		private void menuItemEditSelectAll_Click(object sender, System.EventArgs e)
		{
			currentTextControl = currentTXInput();
			if (currentTextControl != null)
			{
				currentTextControl.SelectAll();
			}
		}
		#endregion
		#region FILEMENU

		/// <summary>
		/// Closes the main form. Any close handling happens in the form's own events.
		/// </summary>
		private void menuItemFileExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	
		private void menuItemHelpAbout_Click(object sender, System.EventArgs e)
		{
			// Both strings come from the RM resource manager, so the About box text depends on the
			// loaded resources.
			MessageBox.Show(RM.GetString("SWNameVersion"), RM.GetString("SoftwareInformation"));
		}
		/// <summary>
		/// Clearing currentOpenedFile makes the next Save ask for a file name. Print intensity, the
		/// image-import option and every area's last edit mode (1) are reset. Then each area's
		/// text, image and curved text are cleared, all areas are deactivated and redrawn, and the
		/// layout is marked clean only after all of this.
		/// </summary>
		private void menuItemFileNew_Click(object sender, System.EventArgs e)
		{
			currentOpenedFile = null;
			
			this.Text = frmMainTitle;
			
			printIntensity = printIntensityDefault;
			saveImagesImportedOption = (byte)SaveImagesImported.OriginalSaving;    
			
			area1LastEditMode = (byte)AreaEditMode.Text;
			area2LastEditMode = (byte)AreaEditMode.Text;
			area3LastEditMode = (byte)AreaEditMode.Text;
			area4LastEditMode = (byte)AreaEditMode.Text;

			TXInput1.ResetContents();
			TXInput2.ResetContents();
			TXInput3.ResetContents();
			TXInput4.ResetContents();
			
			Image1_Clear();
			Image2_Clear();
			Image3_Clear();
			Image4_Clear();
			
			CurvedText1_Clear();
			CurvedText2_Clear();
			CurvedText3_Clear();
			CurvedText4_Clear();
			
			areaDeactivateAll();
			Update_CDLayout_PA1();
			Update_CDLayout_PA2();
			Update_CDLayout_PA3();
			Update_CDLayout_PA4();
			currentFileDirty = false;
		}

		/// <summary>
		/// Validate_N_Correct runs after both success and failure.
		/// </summary>
		private void menuItemFileOpen_Click(object sender, System.EventArgs e)
		{
			DialogResult objResult;
            objResult=openFileDialogDLP.ShowDialog(); 

			if (objResult == System.Windows.Forms.DialogResult.OK)
			{
				// OpenFileDLP writes each field as soon as it reads it, so a failed open can leave
				// some areas from the bad file and others from the old layout. Calling the New
				// handler returns everything to defaults.
				if (OpenFileDLP(openFileDialogDLP.FileName) == false)
				{
					MessageBox.Show(RM.GetString("FileCorrupted"), RM.GetString("FileOpenError"), 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					
					menuItemFileNew_Click(sender, e);
				}
				else
				{
					currentOpenedFile = openFileDialogDLP.FileName;
					this.Text = frmMainTitle + " - " + GetFileNameFromPath(currentOpenedFile);
					Update_CDLayout_PA1();
					Update_CDLayout_PA2();
					Update_CDLayout_PA3();
					Update_CDLayout_PA4();
				}
				Validate_N_Correct();
			}
		}
		/// <summary>
		/// Returns the text after the last backslash. For example, "dir\\disc.dlp" gives
		/// "disc.dlp". With no backslash, LastIndexOf returns -1, so Substring(0) returns the whole
		/// string.
		/// </summary>
		private string GetFileNameFromPath(string s)
		{
			return s.Substring(s.LastIndexOf("\\")+1);
		}
		
		/// <summary>
		/// Checks the values just loaded against the ranges of the shared track bars. An area's
		/// image settings are reset when its cut-off falls outside trkBCutOff's Minimum..Maximum or
		/// its dithering is not 0, 1 or 2. Its curved text is reset when its distance falls outside
		/// trkBDistanceFromCentre's range. For example, if trkBCutOff.Maximum were 100, a stored
		/// cut-off of 150 would make that area's Clear method run.
		/// </summary>
		private void Validate_N_Correct()
		{
			if (cutOff1 < trkBCutOff.Minimum ||
				cutOff1 > trkBCutOff.Maximum || 
				(dithering1 != (byte)Dithering.Threshold && dithering1 != (byte)Dithering.ErrorDiffusion && dithering1 != (byte)Dithering.EdgeDetection))
			{
				//Set to default parameters
				Image1_Clear();				
			}

			if (cutOff2 < trkBCutOff.Minimum || 
				cutOff2 > trkBCutOff.Maximum || 
				(dithering2 != (byte)Dithering.Threshold && dithering2 != (byte)Dithering.ErrorDiffusion && dithering2 != (byte)Dithering.EdgeDetection))
			{
				//Set to default parameters
				Image2_Clear();				
			}

			if (cutOff3 < trkBCutOff.Minimum || 
				cutOff3 > trkBCutOff.Maximum || 
				(dithering3 != (byte)Dithering.Threshold && dithering3 != (byte)Dithering.ErrorDiffusion && dithering3 != (byte)Dithering.EdgeDetection))
			{
				//Set to default parameters
				Image3_Clear();				
			}

			if (cutOff4 < trkBCutOff.Minimum || 
				cutOff4 > trkBCutOff.Maximum || 
				(dithering4 != (byte)Dithering.Threshold && dithering4 != (byte)Dithering.ErrorDiffusion && dithering4 != (byte)Dithering.EdgeDetection))
			{
				//Set to default parameters
				Image4_Clear();				
			}			

			if (distFromCentre1 < trkBDistanceFromCentre.Minimum ||
				distFromCentre1 > trkBDistanceFromCentre.Maximum)
			{
				//Set to default parameters
				CurvedText1_Clear();				
			}

			if (distFromCentre2 < trkBDistanceFromCentre.Minimum ||
				distFromCentre2 > trkBDistanceFromCentre.Maximum)
			{
				//Set to default parameters
				CurvedText2_Clear();				
			}

			if (distFromCentre3 < trkBDistanceFromCentre.Minimum ||
				distFromCentre3 > trkBDistanceFromCentre.Maximum)
			{
				//Set to default parameters
				CurvedText3_Clear();				
			}

			if (distFromCentre4 < trkBDistanceFromCentre.Minimum ||
				distFromCentre4 > trkBDistanceFromCentre.Maximum)
			{
				//Set to default parameters
				CurvedText4_Clear();				
			}
		}

		/// <summary>
		/// Expected layout: an Int32 signature, the byte 5, six one-byte settings, then twelve
		/// sections in fixed order (four texts, four images, four curved texts). Each section
		/// starts with a marker byte. One value means data follows, a paired second value means the
		/// section is empty, and any other value closes the file and returns false. Any exception
		/// during reading also returns false. On success, the form title is updated and the layout
		/// is marked clean.
		/// </summary>
		private bool OpenFileDLP(string filename)
		{
			int intTextControlLength;
			byte marker;
			BinaryReader objFile = null; 

			try
			{
            objFile = new System.IO.BinaryReader(File.OpenRead(filename));
				// Both header checks must pass before any form state is touched. A mismatch here
				// leaves the current layout unchanged.
				if (objFile.ReadInt32() != DLP_File_Markers.DLP_File_ID)
				{
					objFile.Close();
					return false;
				}
				
				if (objFile.ReadByte() != DLP_File_Markers.Settings)
				{
					objFile.Close();
					return false;
				}

				//1 byte
				printIntensity = objFile.ReadByte();
				
				//1 byte
				saveImagesImportedOption = objFile.ReadByte();

				//1 byte
				area1LastEditMode = objFile.ReadByte();
			
				//1 byte
				area2LastEditMode = objFile.ReadByte();
			
				//1 byte
				area3LastEditMode = objFile.ReadByte();
			
				//1 byte
				area4LastEditMode = objFile.ReadByte();


				//1 byte
				marker =  objFile.ReadByte();

				//txtX1
				if (marker == DLP_File_Markers.TXInput1_Present)
				{
					//4 byte
					intTextControlLength =  objFile.ReadInt32();
					
					// A text section is an Int32 length followed by that many bytes of RTF, which
					// TXInput1 loads directly. The buffer is zeroed after the load.
					byte[] tempBytes = objFile.ReadBytes(intTextControlLength);
					TXInput1.Load(tempBytes,BinaryStreamType.RichTextFormat);
					System.Array.Clear(tempBytes,0,tempBytes.Length);
				}
				else if (marker == DLP_File_Markers.TXInput1_Absent)
				{
					TXInput1.ResetContents();
				}
				else
				{
					objFile.Close();
					return false;
				}


				//1 byte
				marker =  objFile.ReadByte();
				
				//txtX2
				if (marker == DLP_File_Markers.TXInput2_Present)
				{
					//4 byte
					intTextControlLength =  objFile.ReadInt32();
					
					// Area two's text uses markers 17 (present) and 23 (empty), read right after
					// area one's section.
					byte[] tempBytes = objFile.ReadBytes(intTextControlLength);
					TXInput2.Load(tempBytes, BinaryStreamType.RichTextFormat);
					System.Array.Clear(tempBytes,0,tempBytes.Length);
				}
				else if (marker == DLP_File_Markers.TXInput2_Absent)
				{
					TXInput2.ResetContents();
				}
				else
				{
					objFile.Close();
					return false;
				}

				//1 byte
				marker =  objFile.ReadByte();
				
				//txtX3
				if (marker == DLP_File_Markers.TXInput3_Present)
				{
					//4 byte
					intTextControlLength =  objFile.ReadInt32();
					
					// Area three's text uses markers 24 and 32. The format is the same
					// length-prefixed RTF.
					byte[] tempBytes = objFile.ReadBytes(intTextControlLength);
					TXInput3.Load(tempBytes, BinaryStreamType.RichTextFormat);
					System.Array.Clear(tempBytes,0,tempBytes.Length);
				}
				else if (marker == DLP_File_Markers.TXInput3_Absent)
				{
					TXInput3.ResetContents();
				}
				else
				{
					objFile.Close();
					return false;
				}

				//1 byte
				marker =  objFile.ReadByte();
				
				//txtX4
				if (marker == DLP_File_Markers.TXInput4_Present)
				{
					//4 byte
					intTextControlLength =  objFile.ReadInt32();
					
					// Area four's text uses markers 33 and 37. This is the last text section
					// before the images.
					byte[] tempBytes = objFile.ReadBytes(intTextControlLength);
					TXInput4.Load(tempBytes, BinaryStreamType.RichTextFormat);
					System.Array.Clear(tempBytes,0,tempBytes.Length);
				}
				else if (marker == DLP_File_Markers.TXInput4_Absent)
				{
					TXInput4.ResetContents();
				}
				else
				{
					objFile.Close();
					return false;
				}

	
				//1 byte
				marker =  objFile.ReadByte();
				
				//pb1
				if (marker == DLP_File_Markers.Image1_Present)
				{
					// An image section is an Int32 length and the image bytes, then the negative
					// flag (bool), cut-off byte and dithering byte, then the width, height, X and
					// Y as Int32 values. The previous image is disposed before it is replaced.
					int imageArrayLength =  objFile.ReadInt32();

			
					byte[] tempBytes = objFile.ReadBytes(imageArrayLength);
					MemoryStream tempMemStream = new MemoryStream(tempBytes);

					if (_image1 != null)
						_image1.Dispose();
					using (Image loaded = Image.FromStream(tempMemStream))
						_image1 = new Bitmap(loaded);
					
					//1 byte
					image_negative1 = objFile.ReadBoolean();
					
					//1 byte
					cutOff1 =  objFile.ReadByte();
					
					//1 byte
					dithering1 =  objFile.ReadByte();
					
					//4 byte
					draw_size1.Width =  objFile.ReadInt32();
					
					//4 byte
					draw_size1.Height =  objFile.ReadInt32();
					
					//4 byte
					draw_location1.X =  objFile.ReadInt32();
					
					//4 byte
					draw_location1.Y =  objFile.ReadInt32();
			
					System.Array.Clear(tempBytes, 0, tempBytes.Length);
					tempMemStream.Close();

					if (original_resized_image1 != null)
						original_resized_image1.Dispose();
					// Scales the loaded image to the stored draw size. A zero or negative width or
					// height from the file makes the Bitmap constructor throw, which ends in the
					// catch below.
					original_resized_image1 = new Bitmap(_image1, draw_size1);
					
					Update_pBImage1();
				}
				else if (marker == DLP_File_Markers.Image1_Absent)
				{
					Image1_Clear();
				}
				else
				{
					objFile.Close();
					return false;
				}
				
				//1 byte
				marker =  objFile.ReadByte();
				
				//pb2
				if (marker == DLP_File_Markers.Image2_Present)
				{
					// Area two's image uses markers 43 and 47. Its field order is the same as area
					// one's.
					int imageArrayLength =  objFile.ReadInt32();
					
					byte[] tempBytes = objFile.ReadBytes(imageArrayLength);
					MemoryStream tempMemStream = new MemoryStream(tempBytes);

					if (_image2 != null)
						_image2.Dispose();
					using (Image loaded = Image.FromStream(tempMemStream))
						_image2 = new Bitmap(loaded);
						
					//1 byte
					image_negative2 = objFile.ReadBoolean();

					//1 byte
					cutOff2 =  objFile.ReadByte();
							
					//1 byte
					dithering2 =  objFile.ReadByte();
							
					//4 byte
					draw_size2.Width =  objFile.ReadInt32();
							
					//4 byte
					draw_size2.Height =  objFile.ReadInt32();
							
					//4 byte
					draw_location2.X =  objFile.ReadInt32();
							
					//4 byte
					draw_location2.Y =  objFile.ReadInt32();
			
					System.Array.Clear(tempBytes, 0, tempBytes.Length);
					tempMemStream.Close();

					if (original_resized_image2 != null)
						original_resized_image2.Dispose();
					original_resized_image2 = new Bitmap(_image2, draw_size2);
					Update_pBImage2();
				}
				else if (marker == DLP_File_Markers.Image2_Absent)
				{
					Image2_Clear();
				}
				else
				{
					objFile.Close();
					return false;
				}

				//1 byte
				marker =  objFile.ReadByte();
				
				//pb3
				if (marker == DLP_File_Markers.Image3_Present)
				{
					// Area three's image uses markers 54 and 67.
					int imageArrayLength =  objFile.ReadInt32();
					
					byte[] tempBytes = objFile.ReadBytes(imageArrayLength);
					MemoryStream tempMemStream = new MemoryStream(tempBytes);

					if (_image3 != null)
						_image3.Dispose();
					using (Image loaded = Image.FromStream(tempMemStream))
						_image3 = new Bitmap(loaded);
						
					//1 byte
					image_negative3 = objFile.ReadBoolean();

					//1 byte
					cutOff3 =  objFile.ReadByte();
							
					//1 byte
					dithering3 =  objFile.ReadByte();
							
					//4 byte
					draw_size3.Width =  objFile.ReadInt32();
							
					//4 byte
					draw_size3.Height =  objFile.ReadInt32();
							
					//4 byte
					draw_location3.X =  objFile.ReadInt32();
							
					//4 byte
					draw_location3.Y =  objFile.ReadInt32();
			
					System.Array.Clear(tempBytes, 0, tempBytes.Length);
					tempMemStream.Close();

					if (original_resized_image3 != null)
						original_resized_image3.Dispose();
					original_resized_image3 = new Bitmap(_image3, draw_size3);
					Update_pBImage3();
				}
				else if (marker == DLP_File_Markers.Image3_Absent)
				{
					Image3_Clear();
				}
				else
				{
					objFile.Close();
					return false;
				}
			
				//1 byte
				marker =  objFile.ReadByte();
				
				//pb4
				if (marker == DLP_File_Markers.Image4_Present)
				{
					// Area four's image uses markers 87 and 89. This is the last image section
					// before the curved texts.
					int imageArrayLength =  objFile.ReadInt32();
					
					byte[] tempBytes = objFile.ReadBytes(imageArrayLength);
					MemoryStream tempMemStream = new MemoryStream(tempBytes);
				
					if (_image4 != null)
						_image4.Dispose();
					using (Image loaded = Image.FromStream(tempMemStream))
						_image4 = new Bitmap(loaded);

					//1 byte
					image_negative4 = objFile.ReadBoolean();
						
					//1 byte
					cutOff4 =  objFile.ReadByte();
						
					//1 byte
					dithering4 =  objFile.ReadByte();
						
					//4 byte
					draw_size4.Width =  objFile.ReadInt32();
						
					//4 byte
					draw_size4.Height =  objFile.ReadInt32();
						
					//4 byte
					draw_location4.X =  objFile.ReadInt32();
						
					//4 byte
					draw_location4.Y =  objFile.ReadInt32();
			
					System.Array.Clear(tempBytes, 0, tempBytes.Length);
					tempMemStream.Close();
					
					if (original_resized_image4 != null)
						original_resized_image4.Dispose();					
					original_resized_image4 = new Bitmap(_image4, draw_size4);

					Update_pBImage4();
				}
				else if (marker == DLP_File_Markers.Image4_Absent)
				{
					Image4_Clear();
				}
				else
				{
					objFile.Close();
					return false;
				}
				
				//1 byte
				marker =  objFile.ReadByte();
				
				//curvedtext1
				if (marker == DLP_File_Markers.CurvedText1_Present)
				{
					// A curved-text section is a string in BinaryReader's length-prefixed form,
					// then an Int32 length and that many BinaryFormatter bytes holding the Font,
					// then the Int32 distance from centre. FontOnlyBinder limits which types the
					// formatter may create.
					curvedText1 = objFile.ReadString();
					int dataLength = objFile.ReadInt32();

					byte[] tempBytes = objFile.ReadBytes(dataLength);
					MemoryStream tempMemStream = new MemoryStream(tempBytes);
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binForm = 
						new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binForm.Binder = new FontOnlyBinder();
					curvedTextFont1 = (Font)binForm.Deserialize(tempMemStream);
					tempMemStream.Close();

					System.Array.Clear(tempBytes,0,tempBytes.Length);

					//4 byte
					distFromCentre1 =  objFile.ReadInt32();

					if (pBCurvedText1.Image != null)
						pBCurvedText1.Image.Dispose();
					// The old picture is disposed, then a new one is drawn with
					// PrintingArea.CurvedText_Draw at the top position. Invalidate makes the
					// picture box repaint.
					pBCurvedText1.Image = PrintingArea.CurvedText_Draw(curvedText1, curvedTextFont1, AREA.Top, distFromCentre1);
					pBCurvedText1.Invalidate();
				}
				else if (marker == DLP_File_Markers.CurvedText1_Absent)
				{
					CurvedText1_Clear();
				}
				else
				{
					objFile.Close();
					return false;
				}

				//1 byte
				marker =  objFile.ReadByte();
				
				//curvedtext2
				if (marker == DLP_File_Markers.CurvedText2_Present)
				{
					// Area two's curved text uses markers 155 and 169 and is drawn at AREA.Left.
					curvedText2 = objFile.ReadString();
					int dataLength = objFile.ReadInt32();

					byte[] tempBytes = objFile.ReadBytes(dataLength);
					MemoryStream tempMemStream = new MemoryStream(tempBytes);
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binForm = 
						new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binForm.Binder = new FontOnlyBinder();
					curvedTextFont2 = (Font)binForm.Deserialize(tempMemStream);
					tempMemStream.Close();

					System.Array.Clear(tempBytes,0,tempBytes.Length);

					//4 byte
					distFromCentre2 =  objFile.ReadInt32();

					if (pBCurvedText2.Image != null)
						pBCurvedText2.Image.Dispose();
					
					pBCurvedText2.Image = PrintingArea.CurvedText_Draw(curvedText2, curvedTextFont2, AREA.Left, distFromCentre2);
					pBCurvedText2.Invalidate();
				}
				else if (marker == DLP_File_Markers.CurvedText2_Absent)
				{
					CurvedText2_Clear();
				}
				else
				{
					objFile.Close();
					return false;
				}

				//1 byte
				marker =  objFile.ReadByte();
				
				//curvedtext3
				if (marker == DLP_File_Markers.CurvedText3_Present)
				{
					// Area three's curved text uses markers 179 and 233 and is drawn at
					// AREA.Bottom.
					curvedText3 = objFile.ReadString();
					int dataLength = objFile.ReadInt32();

					byte[] tempBytes = objFile.ReadBytes(dataLength);
					MemoryStream tempMemStream = new MemoryStream(tempBytes);
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binForm = 
						new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binForm.Binder = new FontOnlyBinder();
					curvedTextFont3 = (Font)binForm.Deserialize(tempMemStream);
					tempMemStream.Close();

					System.Array.Clear(tempBytes,0,tempBytes.Length);

					//4 byte
					distFromCentre3 =  objFile.ReadInt32();
				
					if (pBCurvedText3.Image != null)
						pBCurvedText3.Image.Dispose();

					pBCurvedText3.Image = PrintingArea.CurvedText_Draw(curvedText3, curvedTextFont3, AREA.Bottom, distFromCentre3);
					pBCurvedText3.Invalidate();
				}
				else if (marker == DLP_File_Markers.CurvedText3_Absent)
				{
					CurvedText3_Clear();
				}
				else
				{
					objFile.Close();
					return false;
				}

				//1 byte
				marker =  objFile.ReadByte();
				
				//curvedtext4
				if (marker == DLP_File_Markers.CurvedText4_Present)
				{
					// Area four's curved text uses markers 237 and 249 and is drawn at AREA.Right.
					// This is the final section; no more bytes are read after it.
					curvedText4 = objFile.ReadString();
					int dataLength = objFile.ReadInt32();

					byte[] tempBytes = objFile.ReadBytes(dataLength);
					MemoryStream tempMemStream = new MemoryStream(tempBytes);
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binForm = 
						new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binForm.Binder = new FontOnlyBinder();
					curvedTextFont4 = (Font)binForm.Deserialize(tempMemStream);
					tempMemStream.Close();

					System.Array.Clear(tempBytes,0,tempBytes.Length);

					//4 byte
					distFromCentre4 =  objFile.ReadInt32();

					if (pBCurvedText4.Image != null)
						pBCurvedText4.Image.Dispose();

					pBCurvedText4.Image = PrintingArea.CurvedText_Draw(curvedText4, curvedTextFont4, AREA.Right, distFromCentre4);
					pBCurvedText4.Invalidate();
				}
				else if (marker == DLP_File_Markers.CurvedText4_Absent)
				{
					CurvedText4_Clear();
				}
				else
				{
					objFile.Close();
					return false;
				}


			}
			catch
			{
				// This handles reads past the end of the file, image data that cannot be decoded,
				// invalid bitmap sizes and fonts rejected by the binder. Fields assigned before
				// the failure keep their new values. A file that cannot be opened ends here too.
				if (objFile != null)
					objFile.Close();
				return false;
			}	
				
			objFile.Close();
			
			// The title is set here, and menuItemFileOpen_Click sets the same text again after a
			// successful open.
			this.Text = this.frmMainTitle + " - " + GetFileNameFromPath(filename);
			
			currentFileDirty = false;

			return true;
		}

		/// <summary>
		/// The first save of a new layout asks for a file name and then remembers it. Later saves
		/// write straight to currentOpenedFile. Unlike Save As, this handler does not change the
		/// window title.
		/// </summary>
		private void menuItemFileSave_Click(object sender, System.EventArgs e)
		{
			if (currentOpenedFile == null)
			{
				DialogResult objResult;
				objResult=saveFileDialogDLP.ShowDialog(); 
				if (objResult == System.Windows.Forms.DialogResult.OK)
				{
					SaveFileDLP(saveFileDialogDLP.FileName);
					currentOpenedFile = saveFileDialogDLP.FileName;
				}
			}
			else
			{
				SaveFileDLP(currentOpenedFile);
			}
		}

		/// <summary>
		/// Always asks for a file name. After saving, the chosen path becomes the current file and
		/// appears in the title.
		/// </summary>
		private void menuItemFileSaveAs_Click(object sender, System.EventArgs e)
		{
			DialogResult objResult;
			objResult=saveFileDialogDLP.ShowDialog(); 
			if (objResult == System.Windows.Forms.DialogResult.OK)
			{
				SaveFileDLP(saveFileDialogDLP.FileName);
				currentOpenedFile = saveFileDialogDLP.FileName;
				this.Text = this.frmMainTitle + " - " + GetFileNameFromPath(currentOpenedFile);
			}
		}
		#endregion
	}
}
