/*
 * Declares the main window's controls and the state its handlers share, creates the window and
 * starts the program. Main shows the splash window, hands the .dlp file named on the command line
 * to the first paint and runs the window. The image toolbar of each area inserts, deletes and
 * inverts that area's picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDEditor
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Controls
		/// <summary>
		/// Holds the components that Dispose releases; Dispose checks it for null before using it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnUSBConfig;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.ImageList imageListXP;
		private System.Windows.Forms.GroupBox gBInput1;
		private System.Windows.Forms.Button btnOriginalImage1;
		private System.Windows.Forms.ToolBar tBCurvedTextEdit1;
		private System.Windows.Forms.ToolBarButton tBCurvedTextEdit1Button1;
		private System.Windows.Forms.ImageList imageListTorlafenCurvedText;
		private System.Windows.Forms.ToolBar tBImageEdit1;
		private System.Windows.Forms.ToolBarButton tBImageEdit1Button1;
		private System.Windows.Forms.ToolBarButton tBImageEdit1Button2;
		private System.Windows.Forms.ToolBarButton tBImageEdit1Button3;
		private System.Windows.Forms.ToolBarButton tBImageEdit1Button4;
		private System.Windows.Forms.ImageList imageListTorlafenImage;
		private System.Windows.Forms.ToolBar tBSwitchInput1;
		private System.Windows.Forms.ToolBarButton tBSwitchInput1Button1;
		private System.Windows.Forms.ToolBarButton tBSwitchInput1Button2;
		private System.Windows.Forms.ToolBarButton tBSwitchInput1Button3;
		private System.Windows.Forms.ImageList imageListTorlafenEdit;
		/// <summary>
		/// The curved-text scroll handler disposes this box's picture and sets it to null before
		/// drawing a new one, so an area with empty text is left with no picture.
		/// </summary>
		private System.Windows.Forms.PictureBox pBCurvedText1;
		/// <summary>
		/// InsertImage takes its canvas size from this box's Width and Height, less two pixels each
		/// way.
		/// </summary>
		private System.Windows.Forms.PictureBox pBImage1;
		private TXTextControl.TextControl TXInput1;
		private System.Windows.Forms.ToolBar tBTextEdit1;
		private System.Windows.Forms.ToolBarButton tBTextEdit1Button1;
		private System.Windows.Forms.ToolBarButton tBTextEdit1Button2;
		private System.Windows.Forms.ToolBarButton tBTextEdit1Button3;
		private System.Windows.Forms.ToolBarButton tBTextEdit1Button4;
		private System.Windows.Forms.ToolBarButton tBTextEdit1Button5;
		private System.Windows.Forms.ImageList imageListCurvedText;
		private System.Windows.Forms.ImageList imageListImage;
		private System.Windows.Forms.ImageList imageListEdit;
		/// <summary>
		/// One cut-off slider serves all four areas; DeleteImage loads it from the area's own
		/// cutOff field, so that field must lie between the slider's Minimum and Maximum, or
		/// setting TrackBar.Value throws ArgumentOutOfRangeException.
		/// </summary>
		private System.Windows.Forms.TrackBar trkBCutOff;
		private System.Windows.Forms.GroupBox gBCDLayout;
		private System.Windows.Forms.TextBox tBToff1;
		private System.Windows.Forms.Label lToff1;
		private System.Windows.Forms.Label lTon1;
		private System.Windows.Forms.TextBox tBTon1;
		private System.Windows.Forms.Button btnDemoPrint;
		private System.Windows.Forms.GroupBox gBInput2;
		private System.Windows.Forms.Button btnOriginalImage2;
		private System.Windows.Forms.ToolBar tBImageEdit2;
		private System.Windows.Forms.ToolBarButton tBImageEdit2Button1;
		private System.Windows.Forms.ToolBarButton tBImageEdit2Button2;
		private System.Windows.Forms.ToolBarButton tBImageEdit2Button3;
		private System.Windows.Forms.ToolBarButton tBImageEdit2Button4;
		private System.Windows.Forms.ToolBar tBCurvedTextEdit2;
		private System.Windows.Forms.ToolBarButton tBCurvedTextEdit2Button1;
		private System.Windows.Forms.ToolBar tBSwitchInput2;
		private System.Windows.Forms.ToolBarButton tBSwitchInput2Button1;
		private System.Windows.Forms.ToolBarButton tBSwitchInput2Button2;
		private System.Windows.Forms.ToolBarButton tBSwitchInput2Button3;
		private TXTextControl.TextControl TXInput2;
		private System.Windows.Forms.ToolBar tBTextEdit2;
		private System.Windows.Forms.ToolBarButton tBTextEdit2Button1;
		private System.Windows.Forms.ToolBarButton tBTextEdit2Button2;
		private System.Windows.Forms.ToolBarButton tBTextEdit2Button3;
		private System.Windows.Forms.ToolBarButton tBTextEdit2Button4;
		private System.Windows.Forms.ToolBarButton tBTextEdit2Button5;
		private System.Windows.Forms.PictureBox pBImage2;
		private System.Windows.Forms.PictureBox pBCurvedText2;
		private System.Windows.Forms.GroupBox gBInput3;
		private System.Windows.Forms.Button btnOriginalImage3;
		private System.Windows.Forms.ToolBar tBImageEdit3;
		private System.Windows.Forms.ToolBarButton tBImageEdit3Button1;
		private System.Windows.Forms.ToolBarButton tBImageEdit3Button2;
		private System.Windows.Forms.ToolBarButton tBImageEdit3Button3;
		private System.Windows.Forms.ToolBarButton tBImageEdit3Button4;
		private System.Windows.Forms.ToolBar tBSwitchInput3;
		private System.Windows.Forms.ToolBarButton tBSwitchInput3Button1;
		private System.Windows.Forms.ToolBarButton tBSwitchInput3Button2;
		private System.Windows.Forms.ToolBarButton tBSwitchInput3Button3;
		private TXTextControl.TextControl TXInput3;
		private System.Windows.Forms.ToolBar tBTextEdit3;
		private System.Windows.Forms.ToolBarButton tBTextEdit3Button1;
		private System.Windows.Forms.ToolBarButton tBTextEdit3Button2;
		private System.Windows.Forms.ToolBarButton tBTextEdit3Button3;
		private System.Windows.Forms.ToolBarButton tBTextEdit3Button4;
		private System.Windows.Forms.ToolBarButton tBTextEdit3Button5;
		private System.Windows.Forms.PictureBox pBImage3;
		private System.Windows.Forms.PictureBox pBCurvedText3;
		private System.Windows.Forms.ToolBar tBCurvedTextEdit3;
		private System.Windows.Forms.ToolBarButton tBCurvedTextEdit3Button1;
		private System.Windows.Forms.GroupBox gBInput4;
		private System.Windows.Forms.Button btnOriginalImage4;
		private System.Windows.Forms.ToolBar tBImageEdit4;
		private System.Windows.Forms.ToolBarButton tBImageEdit4Button1;
		private System.Windows.Forms.ToolBarButton tBImageEdit4Button2;
		private System.Windows.Forms.ToolBarButton tBImageEdit4Button3;
		private System.Windows.Forms.ToolBarButton tBImageEdit4Button4;
		private System.Windows.Forms.ToolBar tBCurvedTextEdit4;
		private System.Windows.Forms.ToolBarButton tBCurvedTextEdit4Button1;
		private System.Windows.Forms.ToolBar tBSwitchInput4;
		private System.Windows.Forms.ToolBarButton tBSwitchInput4Button1;
		private System.Windows.Forms.ToolBarButton tBSwitchInput4Button2;
		private System.Windows.Forms.ToolBarButton tBSwitchInput4Button3;
		private TXTextControl.TextControl TXInput4;
		private System.Windows.Forms.ToolBar tBTextEdit4;
		private System.Windows.Forms.ToolBarButton tBTextEdit4Button1;
		private System.Windows.Forms.ToolBarButton tBTextEdit4Button2;
		private System.Windows.Forms.ToolBarButton tBTextEdit4Button3;
		private System.Windows.Forms.ToolBarButton tBTextEdit4Button4;
		private System.Windows.Forms.ToolBarButton tBTextEdit4Button5;
		private System.Windows.Forms.PictureBox pBImage4;
		private System.Windows.Forms.PictureBox pBCurvedText4;
		private TMGDevelopment.PrintForm.PrintForm printFormAreas;
		private System.Windows.Forms.Button btnDebug;
		private System.Windows.Forms.Label lbStartPosOffset;
		private System.Windows.Forms.TextBox tbStartPosOffset;
		private System.Windows.Forms.GroupBox gBDebug;
		private System.Windows.Forms.TextBox tb_W;
		private System.Windows.Forms.Label lb_W;
		private System.Windows.Forms.Label lb_C;
		private System.Windows.Forms.Label lb_B;
		private System.Windows.Forms.Label lb_A;
		private System.Windows.Forms.TextBox tb_C;
		private System.Windows.Forms.TextBox tb_B;
		private System.Windows.Forms.TextBox tb_A;
		private System.Windows.Forms.Label lb_HistoryControl;
		private System.Windows.Forms.TextBox tb_T;
		private System.Windows.Forms.Label lb_T;
		private System.Windows.Forms.TextBox tbRestTime;
		private System.Windows.Forms.Button btn_VerifyEEprom;
		private System.Windows.Forms.Button btnTestSensors;
		private System.Windows.Forms.Button btnTestPrintFromFiles;
		private System.Windows.Forms.Label lTon3;
		private System.Windows.Forms.TextBox tBToff3;
		private System.Windows.Forms.Label lToff3;
		private System.Windows.Forms.TextBox tBTon3;
		private System.Windows.Forms.Label lTon2;
		private System.Windows.Forms.TextBox tBToff2;
		private System.Windows.Forms.Label lToff2;
		private System.Windows.Forms.TextBox tBTon2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnChangeCartridge;
		/// <summary>
		/// One dithering list serves all four areas; DeleteImage sets its Text from the area's
		/// dithering byte through Dither_To_String.
		/// </summary>
		private System.Windows.Forms.ComboBox cBDithering;
		private System.Windows.Forms.Panel pnImageEditTop;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lbCutOff;
		private TXTextControl.ButtonBar buttonBarTop;
		private System.Windows.Forms.Panel pnCurvedTextEditTop;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// One distance slider serves all four areas; its Scroll handler copies Value into the
		/// distance field of the lowest-numbered area whose ON flag is set.
		/// </summary>
		private System.Windows.Forms.TrackBar trkBDistanceFromCentre;
		private System.Windows.Forms.Panel pnPreviewWording;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbPreviewWording;
		private System.Windows.Forms.ToolBar toolBarMain;
		private System.Windows.Forms.ToolBarButton toolBarMainButton1;
		private System.Windows.Forms.ToolBarButton toolBarMainButton2;
		private System.Windows.Forms.ToolBarButton toolBarMainButton3;
		private System.Windows.Forms.ToolBarButton toolBarMainButton4;
		private System.Windows.Forms.ToolBarButton toolBarMainButton5;
		private System.Windows.Forms.ToolBarButton toolBarMainButton6;
		private System.Windows.Forms.ImageList imageListTorlafenLeftMenu;
		private System.Windows.Forms.Button btnCleanPrintHead;
		private System.Windows.Forms.ImageList imageListValdabex1;
		private System.Windows.Forms.OpenFileDialog openFileDialogDLP;
		private System.Windows.Forms.SaveFileDialog saveFileDialogDLP;
		private System.Windows.Forms.OpenFileDialog openFileDialogBIN;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemFileNew;
		private System.Windows.Forms.MenuItem menuItemFileOpen;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItemFileSave;
		private System.Windows.Forms.MenuItem menuItemFileSaveAs;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItemFilePrint;
		private System.Windows.Forms.MenuItem menuItemFilePrintPreview;
		private System.Windows.Forms.MenuItem menuItemFileChangeCartridge;
		private System.Windows.Forms.MenuItem menuItemCleanPrintHead;
		private System.Windows.Forms.MenuItem menuItemFileResetPrinter;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItemFilePreferences;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem menuItemFileExit;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemEditUndo;
		private System.Windows.Forms.MenuItem menuItemEditRedo;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.MenuItem menuItemEditCut;
		private System.Windows.Forms.MenuItem menuItemEditCopy;
		private System.Windows.Forms.MenuItem menuItemEditPaste;
		private System.Windows.Forms.MenuItem menuItem28;
		private System.Windows.Forms.MenuItem menuItemEditDelete;
		private System.Windows.Forms.MenuItem menuItemEditSelectAll;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItemEditImage;
		private System.Windows.Forms.MenuItem menuItemEditFormattedText;
		private System.Windows.Forms.MenuItem menuItemEditCurvedText;
		private System.Windows.Forms.MenuItem menuItemLayout;
		private System.Windows.Forms.MenuItem menuItemLayoutTopArea;
		private System.Windows.Forms.MenuItem menuItemLayoutRightArea;
		private System.Windows.Forms.MenuItem menuItemLayoutBottomArea;
		private System.Windows.Forms.MenuItem menuItemLayoutLeftArea;
		private System.Windows.Forms.MenuItem menuItemLayoutPreview;
		private System.Windows.Forms.MenuItem menuItemFormat;
		private System.Windows.Forms.MenuItem menuItemFormatFont;
		private System.Windows.Forms.MenuItem menuItemFormatParagraph;
		private System.Windows.Forms.MenuItem menuItemFormatBulletsNumbering;
		private System.Windows.Forms.MenuItem menuItem43;
		private System.Windows.Forms.MenuItem menuItemFormatTabs;
		private System.Windows.Forms.MenuItem menuItem44;
		private System.Windows.Forms.MenuItem menuItemFormatBlackOnWhite;
		private System.Windows.Forms.MenuItem menuItemFormatWhiteOnBlack;
		private System.Windows.Forms.MenuItem menuItemTable;
		private System.Windows.Forms.MenuItem menuItemTableInsert;
		private System.Windows.Forms.MenuItem menuItemTableInsertTable;
		private System.Windows.Forms.MenuItem menuItemTableInsertColumnLeft;
		private System.Windows.Forms.MenuItem menuItemTableInsertColumnRight;
		private System.Windows.Forms.MenuItem menuItemTableInsertRowAbove;
		private System.Windows.Forms.MenuItem menuItemTableInsertRowBelow;
		private System.Windows.Forms.MenuItem menuItemTableDelete;
		private System.Windows.Forms.MenuItem menuItemTableDeleteTable;
		private System.Windows.Forms.MenuItem menuItemTableDeleteColumn;
		private System.Windows.Forms.MenuItem menuItemTableDeleteRow;
		private System.Windows.Forms.MenuItem menuItemTableSelect;
		private System.Windows.Forms.MenuItem menuItemTableSelectTable;
		private System.Windows.Forms.MenuItem menuItemTableSelectRow;
		private System.Windows.Forms.MenuItem menuItemTableSelectCell;
		private System.Windows.Forms.MenuItem menuItem83;
		private System.Windows.Forms.MenuItem menuItemTableGridLines;
		private System.Windows.Forms.MenuItem menuItem82;
		private System.Windows.Forms.MenuItem menuItemTableProperties;
		private System.Windows.Forms.MenuItem menuItemTools;
		private System.Windows.Forms.MenuItem menuItemToolsCarriageHomeandClearSettings;
		private System.Windows.Forms.MenuItem menuItemToolsTestPrint;
		private System.Windows.Forms.MenuItem menuItemToolsDebug;
		private System.Windows.Forms.MenuItem menuItemToolsDebugOff;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemHelpHelpTopics;
		private System.Windows.Forms.MenuItem menuItemHelpOrderSupplies;
		private System.Windows.Forms.MenuItem menuItemHelpWebsite;
		private System.Windows.Forms.MenuItem menuItemHelpAbout;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ImageList imageList1;
		#endregion

		#region State
		/// <summary>
		/// The window's own texts, in frmMainRes.resx.
		/// </summary>
		private System.Resources.ResourceManager RM = new System.Resources.ResourceManager("CDEditor.frmMainRes", typeof(frmMain).Assembly);

		// Which area the shared controls act on, and what each area last edited: 0 image, 1 text,
		// 2 curved text.
		private bool area1ON, area2ON, area3ON, area4ON;
		/// <summary>
		/// All four areas start in text mode, stored as a byte through a cast of the enum value.
		/// </summary>
		private byte area1LastEditMode = (byte)AreaEditMode.Text, area2LastEditMode = (byte)AreaEditMode.Text, area3LastEditMode = (byte)AreaEditMode.Text, area4LastEditMode = (byte)AreaEditMode.Text;

		// The four printing areas: PA1 top, PA2 left, PA3 bottom, PA4 right.
		private PrintingArea PA1, PA2, PA3, PA4;

		// Each area's preview rectangle on gBCDLayout, and the preview's scale.
		private int left1, left2, left3, left4;
		private int top1, top2, top3, top4;
		private int right1, right2, right3, right4;
		private int bottom1, bottom2, bottom3, bottom4;
		private float CDLayoutDisplayRatio;

		private TXTextControl.TextControl currentTextControl;
		private System.Windows.Forms.PictureBox currentpBImage;
		private System.Windows.Forms.PictureBox currentpBCurvedText;

		/// <summary>
		/// Set to true by the distance slider on every scroll, and by the image toolbars only when
		/// an action gets through to the end; a cancelled insert, Invert with no picture or an
		/// unknown button tag leaves it as it was.
		/// </summary>
		private bool currentFileDirty;
		private string currentOpenedFile;
		private string frmMainTitle;
		private string appDir;
		private bool onLoad;
		/// <summary>
		/// Stays null when the program is started with no argument, because Main assigns it only
		/// when args has at least one element.
		/// </summary>
		private string startOpenedFilename;

		private byte printIntensity, printIntensityDefault, repeatPrint;
		/// <summary>
		/// A SaveImagesImported value: whether SaveFileDLP saves each imported picture as it was
		/// opened or resized to its area.
		/// </summary>
		private byte saveImagesImportedOption;

		// Each area's picture as saved, the picture resized to its drawing size, where it is drawn
		// inside the picture box, and how it is turned black and white.
		private Image _image1, _image2, _image3, _image4;
		/// <summary>
		/// Made by InsertImage as a new Bitmap at draw_size, built from the area's saved picture;
		/// the old one is disposed on each successful insert.
		/// </summary>
		private Image original_resized_image1, original_resized_image2, original_resized_image3, original_resized_image4;
		/// <summary>
		/// After InsertImage each side is at least 1 pixel, because Math.Max clamps it there.
		/// </summary>
		private Size draw_size1, draw_size2, draw_size3, draw_size4;
		/// <summary>
		/// Offset that centres draw_size inside the canvas, which is the picture box less two
		/// pixels.
		/// </summary>
		private Point draw_location1, draw_location2, draw_location3, draw_location4;
		/// <summary>
		/// False by default; Invert flips it only when the area has a picture.
		/// </summary>
		private bool image_negative1, image_negative2, image_negative3, image_negative4;
		/// <summary>
		/// Every area starts at 50, and DeleteImage writes the area's value back into trkBCutOff.
		/// </summary>
		private byte cutOff1 = 50, cutOff2 = 50, cutOff3 = 50, cutOff4 = 50;
		/// <summary>
		/// Every area starts at 0, the default for a byte field.
		/// </summary>
		private byte dithering1, dithering2, dithering3, dithering4;

		// Each area's curved text, its font and its distance from the disc centre in tenths of a
		// millimetre.
		private string curvedText1, curvedText2, curvedText3, curvedText4;
		/// <summary>
		/// Passed with the area's text and distance to PrintingArea.CurvedText_Draw.
		/// </summary>
		private Font curvedTextFont1, curvedTextFont2, curvedTextFont3, curvedTextFont4;
		/// <summary>
		/// 395 tenths of a millimetre is 39.5 mm; the scroll handler overwrites this with the raw
		/// slider Value, so the slider uses the same unit.
		/// </summary>
		private int distFromCentre1 = 395, distFromCentre2 = 395, distFromCentre3 = 395, distFromCentre4 = 395;
		#endregion

		public frmMain()
		{
			// Builds every control declared above; handlers that read them can run only after this
			// returns.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer components only on an explicit Dispose, not from a finalizer.
			if (disposing && components != null)
				components.Dispose();
			// Called last, so the form's own handle is released after its components.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Shows the splash window, then runs the main window; args[0], when given, is the .dlp
		/// file that the first paint opens.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// Shown before the window is constructed, so it stays visible while the constructor
			// builds the controls.
			Splasher.Show();
			frmMain mainWindow = new frmMain();
			// Any argument after the first is ignored.
			if (args.Length > 0)
				mainWindow.startOpenedFilename = args[0];
			// Blocks until the main window closes; with STAThread, Windows Forms and its common
			// dialogs run on a single-threaded apartment.
			Application.Run(mainWindow);
		}

		#region "Image toolbars"
		/// <summary>
		/// InsertImage asks for a picture and fits it into the area, DeleteImage clears the area's
		/// picture and Invert flips its negative setting; each change redraws the area on the disc
		/// preview and marks the layout as changed.
		/// </summary>
		private void tBImageEdit1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Every button on this toolbar needs a non-null Tag, because ToString is called on it;
			// a tag that matches no case falls to default and returns without marking a change.
			switch (e.Button.Tag.ToString())
			{
				case "InsertImage":
					// On a cancelled dialog or a file that is not a picture, the method returns
					// before the layout is redrawn or the file is marked changed.
					if (!InsertImage(pBImage1, ref _image1, ref original_resized_image1, ref draw_size1, ref draw_location1))
						return;
					// Redraws the top area's picture box from the fields that InsertImage has just
					// set.
					Update_pBImage1();
					break;
				case "DeleteImage":
					// Clears the top area's picture; the two lines after it then reload the shared
					// slider and list from area 1's fields, so they show whatever Image1_Clear
					// left there.
					Image1_Clear();
					trkBCutOff.Value = cutOff1;
					cBDithering.Text = Dither_To_String(dithering1);
					break;
				case "Invert":
					// With no picture there is nothing to invert, so the handler returns and the
					// file is not marked changed.
					if (_image1 == null)
						return;
					// Only the flag changes here; Update_pBImage1 then redraws the picture from
					// it.
					image_negative1 = !image_negative1;
					Update_pBImage1();
					break;
				default:
					return;
			}
			// Reached only by the three handled actions that did not return early.
			currentFileDirty = true;
			// Redraws area 1 on the disc layout so that the change shows there.
			Update_CDLayout_PA1();
		}

		/// <summary>
		/// Same as tBImageEdit1_ButtonClick for the left area.
		/// </summary>
		private void tBImageEdit2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Differs from the top-area handler only in its fields and in calling
			// Update_CDLayout_PA2.
			switch (e.Button.Tag.ToString())
			{
				case "InsertImage":
					if (!InsertImage(pBImage2, ref _image2, ref original_resized_image2, ref draw_size2, ref draw_location2))
						return;
					Update_pBImage2();
					break;
				case "DeleteImage":
					// The shared slider and list take area 2's values after the clear.
					Image2_Clear();
					trkBCutOff.Value = cutOff2;
					cBDithering.Text = Dither_To_String(dithering2);
					break;
				case "Invert":
					if (_image2 == null)
						return;
					image_negative2 = !image_negative2;
					Update_pBImage2();
					break;
				default:
					return;
			}
			// Marked changed only when an action got through without an early return.
			currentFileDirty = true;
			Update_CDLayout_PA2();
		}

		/// <summary>
		/// Same as tBImageEdit1_ButtonClick for the bottom area.
		/// </summary>
		private void tBImageEdit3_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Same flow as the top-area handler, using the area-3 fields and Update_CDLayout_PA3.
			switch (e.Button.Tag.ToString())
			{
				case "InsertImage":
					if (!InsertImage(pBImage3, ref _image3, ref original_resized_image3, ref draw_size3, ref draw_location3))
						return;
					Update_pBImage3();
					break;
				case "DeleteImage":
					// The shared slider and list take area 3's values after the clear.
					Image3_Clear();
					trkBCutOff.Value = cutOff3;
					cBDithering.Text = Dither_To_String(dithering3);
					break;
				case "Invert":
					if (_image3 == null)
						return;
					image_negative3 = !image_negative3;
					Update_pBImage3();
					break;
				default:
					return;
			}
			// Marked changed only when an action got through without an early return.
			currentFileDirty = true;
			Update_CDLayout_PA3();
		}

		/// <summary>
		/// Same as tBImageEdit1_ButtonClick for the right area.
		/// </summary>
		private void tBImageEdit4_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Same flow as the top-area handler, using the area-4 fields and Update_CDLayout_PA4.
			switch (e.Button.Tag.ToString())
			{
				case "InsertImage":
					if (!InsertImage(pBImage4, ref _image4, ref original_resized_image4, ref draw_size4, ref draw_location4))
						return;
					Update_pBImage4();
					break;
				case "DeleteImage":
					// The shared slider and list take area 4's values after the clear.
					Image4_Clear();
					trkBCutOff.Value = cutOff4;
					cBDithering.Text = Dither_To_String(dithering4);
					break;
				case "Invert":
					if (_image4 == null)
						return;
					image_negative4 = !image_negative4;
					Update_pBImage4();
					break;
				default:
					return;
			}
			// Marked changed only when an action got through without an early return.
			currentFileDirty = true;
			Update_CDLayout_PA4();
		}

		/// <summary>
		/// Asks for a picture file and fits it inside pictureBox's drawing canvas (two pixels
		/// smaller than the box, as Update_pBImage draws it), keeping its proportions and centred.
		/// image keeps the picture as SaveFileDLP will save it: as opened, or resized when
		/// saveImagesImportedOption says so. original_resized_image is made from it as OpenFileDLP
		/// does. Returns false when no file is chosen or it is not a picture.
		/// </summary>
		private bool InsertImage(PictureBox pictureBox, ref Image image, ref Image original_resized_image, ref Size draw_size, ref Point draw_location)
		{
			OpenFileDialog openFileDialogImage = new OpenFileDialog();
			// The second filter entry allows any file; a file that is not a picture is then caught
			// when it is loaded below.
			openFileDialogImage.Filter = "Pictures (*.bmp;*.jpg;*.gif;*.png;*.tif)|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff|All files (*.*)|*.*";
			// On cancel, none of the ref arguments have been touched yet, so the area keeps its
			// current picture.
			if (openFileDialogImage.ShowDialog(this) != DialogResult.OK)
				return false;
			Image picture;
			try
			{
				// Image.FromFile throws on a missing file or an unsupported format; the catch
				// below handles every exception the same way.
				picture = Image.FromFile(openFileDialogImage.FileName);
			}
			catch
			{
				// Returns before any ref argument is written, so a failed load keeps the previous
				// picture and sizes.
				MessageBox.Show(RM.GetString("FileCorrupted"), RM.GetString("FileOpenError"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// For example, a 202×152 box gives a 200×150 canvas.
			int width = pictureBox.Width - 2, height = pictureBox.Height - 2;
			// The smaller ratio makes the picture fit both ways, and it also enlarges small
			// pictures: a 400×100 picture in a 200×150 canvas gives ratios 0.5 and 1.5, so the
			// scale is 0.5; a 50×50 picture gives ratios 4 and 3, so the scale is 3.
			float scale = Math.Min((float)width / picture.Width, (float)height / picture.Height);
			// Truncating to int can give 0 for a very thin picture, for example 1000×2 at scale
			// 0.2 gives a height of 0.4; Math.Max raises it to 1, because Bitmap rejects a zero
			// size.
			draw_size = new Size(Math.Max(1, (int)(picture.Width * scale)), Math.Max(1, (int)(picture.Height * scale)));
			// Continuing the 400×100 case, the size is 200×50 and the location is (0, 50); for odd
			// leftovers, integer division drops the half pixel.
			draw_location = new Point((width - draw_size.Width) / 2, (height - draw_size.Height) / 2);
			// The old pictures are disposed only after the new file has loaded, so a failed pick
			// never leaves the area without its picture.
			if (image != null)
				image.Dispose();
			if (original_resized_image != null)
				original_resized_image.Dispose();
			// With ResizedSaving, the saved picture is a new bitmap at draw_size; otherwise the
			// loaded Image itself is kept, and an Image from FromFile holds its file open until it
			// is disposed.
			image = saveImagesImportedOption == (byte)SaveImagesImported.ResizedSaving ? new Bitmap(picture, draw_size) : picture;
			// Always a separate bitmap at draw_size, so it does not depend on how long image
			// lives; under ResizedSaving it is a copy of an image that is already at this size.
			original_resized_image = new Bitmap(image, draw_size);
			// Reached only after both ref images and both sizes have been replaced.
			return true;
		}
		#endregion
	}
}
