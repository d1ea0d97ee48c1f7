/*
 * Builds the main window's controls, menus and event wiring; four area group boxes start hidden,
 * each holding image, formatted-text and curved-text editors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Diagnostics;

using TMGDevelopment.PrintForm;
using TXTextControl;
using System.Drawing.Imaging;
using System.Media;
using System.Runtime.InteropServices;

namespace CDEditor
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout and track-bar initialisation stay suspended until every control is configured,
		/// then resume together at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.btnUSBConfig = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.imageListXP = new System.Windows.Forms.ImageList(this.components);
			this.gBInput1 = new System.Windows.Forms.GroupBox();
			this.btnOriginalImage1 = new System.Windows.Forms.Button();
			this.tBCurvedTextEdit1 = new System.Windows.Forms.ToolBar();
			this.tBCurvedTextEdit1Button1 = new System.Windows.Forms.ToolBarButton();
			this.imageListTorlafenCurvedText = new System.Windows.Forms.ImageList(this.components);
			this.tBImageEdit1 = new System.Windows.Forms.ToolBar();
			this.tBImageEdit1Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit1Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit1Button3 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit1Button4 = new System.Windows.Forms.ToolBarButton();
			this.imageListTorlafenImage = new System.Windows.Forms.ImageList(this.components);
			this.tBSwitchInput1 = new System.Windows.Forms.ToolBar();
			this.tBSwitchInput1Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput1Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput1Button3 = new System.Windows.Forms.ToolBarButton();
			this.imageListTorlafenEdit = new System.Windows.Forms.ImageList(this.components);
			this.pBCurvedText1 = new System.Windows.Forms.PictureBox();
			this.pBImage1 = new System.Windows.Forms.PictureBox();
			this.TXInput1 = new TXTextControl.TextControl();
			this.tBTextEdit1 = new System.Windows.Forms.ToolBar();
			this.tBTextEdit1Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit1Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit1Button3 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit1Button4 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit1Button5 = new System.Windows.Forms.ToolBarButton();
			this.imageListCurvedText = new System.Windows.Forms.ImageList(this.components);
			this.imageListImage = new System.Windows.Forms.ImageList(this.components);
			this.imageListEdit = new System.Windows.Forms.ImageList(this.components);
			this.trkBCutOff = new System.Windows.Forms.TrackBar();
			this.gBCDLayout = new System.Windows.Forms.GroupBox();
			this.tBToff1 = new System.Windows.Forms.TextBox();
			this.lToff1 = new System.Windows.Forms.Label();
			this.lTon1 = new System.Windows.Forms.Label();
			this.tBTon1 = new System.Windows.Forms.TextBox();
			this.btnDemoPrint = new System.Windows.Forms.Button();
			this.gBInput2 = new System.Windows.Forms.GroupBox();
			this.btnOriginalImage2 = new System.Windows.Forms.Button();
			this.tBImageEdit2 = new System.Windows.Forms.ToolBar();
			this.tBImageEdit2Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit2Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit2Button3 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit2Button4 = new System.Windows.Forms.ToolBarButton();
			this.tBCurvedTextEdit2 = new System.Windows.Forms.ToolBar();
			this.tBCurvedTextEdit2Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput2 = new System.Windows.Forms.ToolBar();
			this.tBSwitchInput2Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput2Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput2Button3 = new System.Windows.Forms.ToolBarButton();
			this.TXInput2 = new TXTextControl.TextControl();
			this.tBTextEdit2 = new System.Windows.Forms.ToolBar();
			this.tBTextEdit2Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit2Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit2Button3 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit2Button4 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit2Button5 = new System.Windows.Forms.ToolBarButton();
			this.pBImage2 = new System.Windows.Forms.PictureBox();
			this.pBCurvedText2 = new System.Windows.Forms.PictureBox();
			this.gBInput3 = new System.Windows.Forms.GroupBox();
			this.btnOriginalImage3 = new System.Windows.Forms.Button();
			this.tBImageEdit3 = new System.Windows.Forms.ToolBar();
			this.tBImageEdit3Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit3Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit3Button3 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit3Button4 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput3 = new System.Windows.Forms.ToolBar();
			this.tBSwitchInput3Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput3Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput3Button3 = new System.Windows.Forms.ToolBarButton();
			this.TXInput3 = new TXTextControl.TextControl();
			this.tBTextEdit3 = new System.Windows.Forms.ToolBar();
			this.tBTextEdit3Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit3Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit3Button3 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit3Button4 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit3Button5 = new System.Windows.Forms.ToolBarButton();
			this.pBImage3 = new System.Windows.Forms.PictureBox();
			this.pBCurvedText3 = new System.Windows.Forms.PictureBox();
			this.tBCurvedTextEdit3 = new System.Windows.Forms.ToolBar();
			this.tBCurvedTextEdit3Button1 = new System.Windows.Forms.ToolBarButton();
			this.gBInput4 = new System.Windows.Forms.GroupBox();
			this.btnOriginalImage4 = new System.Windows.Forms.Button();
			this.tBImageEdit4 = new System.Windows.Forms.ToolBar();
			this.tBImageEdit4Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit4Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit4Button3 = new System.Windows.Forms.ToolBarButton();
			this.tBImageEdit4Button4 = new System.Windows.Forms.ToolBarButton();
			this.tBCurvedTextEdit4 = new System.Windows.Forms.ToolBar();
			this.tBCurvedTextEdit4Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput4 = new System.Windows.Forms.ToolBar();
			this.tBSwitchInput4Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput4Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBSwitchInput4Button3 = new System.Windows.Forms.ToolBarButton();
			this.TXInput4 = new TXTextControl.TextControl();
			this.tBTextEdit4 = new System.Windows.Forms.ToolBar();
			this.tBTextEdit4Button1 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit4Button2 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit4Button3 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit4Button4 = new System.Windows.Forms.ToolBarButton();
			this.tBTextEdit4Button5 = new System.Windows.Forms.ToolBarButton();
			this.pBImage4 = new System.Windows.Forms.PictureBox();
			this.pBCurvedText4 = new System.Windows.Forms.PictureBox();
			this.printFormAreas = new TMGDevelopment.PrintForm.PrintForm(this.components);
			this.btnDebug = new System.Windows.Forms.Button();
			this.lbStartPosOffset = new System.Windows.Forms.Label();
			this.tbStartPosOffset = new System.Windows.Forms.TextBox();
			this.gBDebug = new System.Windows.Forms.GroupBox();
			this.tb_W = new System.Windows.Forms.TextBox();
			this.lb_W = new System.Windows.Forms.Label();
			this.lb_C = new System.Windows.Forms.Label();
			this.lb_B = new System.Windows.Forms.Label();
			this.lb_A = new System.Windows.Forms.Label();
			this.tb_C = new System.Windows.Forms.TextBox();
			this.tb_B = new System.Windows.Forms.TextBox();
			this.tb_A = new System.Windows.Forms.TextBox();
			this.lb_HistoryControl = new System.Windows.Forms.Label();
			this.tb_T = new System.Windows.Forms.TextBox();
			this.lb_T = new System.Windows.Forms.Label();
			this.tbRestTime = new System.Windows.Forms.TextBox();
			this.btn_VerifyEEprom = new System.Windows.Forms.Button();
			this.btnTestSensors = new System.Windows.Forms.Button();
			this.btnTestPrintFromFiles = new System.Windows.Forms.Button();
			this.lTon3 = new System.Windows.Forms.Label();
			this.tBToff3 = new System.Windows.Forms.TextBox();
			this.lToff3 = new System.Windows.Forms.Label();
			this.tBTon3 = new System.Windows.Forms.TextBox();
			this.lTon2 = new System.Windows.Forms.Label();
			this.tBToff2 = new System.Windows.Forms.TextBox();
			this.lToff2 = new System.Windows.Forms.Label();
			this.tBTon2 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnChangeCartridge = new System.Windows.Forms.Button();
			this.cBDithering = new System.Windows.Forms.ComboBox();
			this.pnImageEditTop = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.lbCutOff = new System.Windows.Forms.Label();
			this.buttonBarTop = new TXTextControl.ButtonBar();
			this.pnCurvedTextEditTop = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.trkBDistanceFromCentre = new System.Windows.Forms.TrackBar();
			this.pnPreviewWording = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lbPreviewWording = new System.Windows.Forms.Label();
			this.toolBarMain = new System.Windows.Forms.ToolBar();
			this.toolBarMainButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarMainButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarMainButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarMainButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarMainButton5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarMainButton6 = new System.Windows.Forms.ToolBarButton();
			this.imageListTorlafenLeftMenu = new System.Windows.Forms.ImageList(this.components);
			this.btnCleanPrintHead = new System.Windows.Forms.Button();
			this.imageListValdabex1 = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialogDLP = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialogDLP = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogBIN = new System.Windows.Forms.OpenFileDialog();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemFileNew = new System.Windows.Forms.MenuItem();
			this.menuItemFileOpen = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItemFileSave = new System.Windows.Forms.MenuItem();
			this.menuItemFileSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItemFilePrint = new System.Windows.Forms.MenuItem();
			this.menuItemFilePrintPreview = new System.Windows.Forms.MenuItem();
			this.menuItemFileChangeCartridge = new System.Windows.Forms.MenuItem();
			this.menuItemCleanPrintHead = new System.Windows.Forms.MenuItem();
			this.menuItemFileResetPrinter = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItemFilePreferences = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItemFileExit = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemEditUndo = new System.Windows.Forms.MenuItem();
			this.menuItemEditRedo = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItemEditCut = new System.Windows.Forms.MenuItem();
			this.menuItemEditCopy = new System.Windows.Forms.MenuItem();
			this.menuItemEditPaste = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuItemEditDelete = new System.Windows.Forms.MenuItem();
			this.menuItemEditSelectAll = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemEditImage = new System.Windows.Forms.MenuItem();
			this.menuItemEditFormattedText = new System.Windows.Forms.MenuItem();
			this.menuItemEditCurvedText = new System.Windows.Forms.MenuItem();
			this.menuItemLayout = new System.Windows.Forms.MenuItem();
			this.menuItemLayoutTopArea = new System.Windows.Forms.MenuItem();
			this.menuItemLayoutRightArea = new System.Windows.Forms.MenuItem();
			this.menuItemLayoutBottomArea = new System.Windows.Forms.MenuItem();
			this.menuItemLayoutLeftArea = new System.Windows.Forms.MenuItem();
			this.menuItemLayoutPreview = new System.Windows.Forms.MenuItem();
			this.menuItemFormat = new System.Windows.Forms.MenuItem();
			this.menuItemFormatFont = new System.Windows.Forms.MenuItem();
			this.menuItemFormatParagraph = new System.Windows.Forms.MenuItem();
			this.menuItemFormatBulletsNumbering = new System.Windows.Forms.MenuItem();
			this.menuItem43 = new System.Windows.Forms.MenuItem();
			this.menuItemFormatTabs = new System.Windows.Forms.MenuItem();
			this.menuItem44 = new System.Windows.Forms.MenuItem();
			this.menuItemFormatBlackOnWhite = new System.Windows.Forms.MenuItem();
			this.menuItemFormatWhiteOnBlack = new System.Windows.Forms.MenuItem();
			this.menuItemTable = new System.Windows.Forms.MenuItem();
			this.menuItemTableInsert = new System.Windows.Forms.MenuItem();
			this.menuItemTableInsertTable = new System.Windows.Forms.MenuItem();
			this.menuItemTableInsertColumnLeft = new System.Windows.Forms.MenuItem();
			this.menuItemTableInsertColumnRight = new System.Windows.Forms.MenuItem();
			this.menuItemTableInsertRowAbove = new System.Windows.Forms.MenuItem();
			this.menuItemTableInsertRowBelow = new System.Windows.Forms.MenuItem();
			this.menuItemTableDelete = new System.Windows.Forms.MenuItem();
			this.menuItemTableDeleteTable = new System.Windows.Forms.MenuItem();
			this.menuItemTableDeleteColumn = new System.Windows.Forms.MenuItem();
			this.menuItemTableDeleteRow = new System.Windows.Forms.MenuItem();
			this.menuItemTableSelect = new System.Windows.Forms.MenuItem();
			this.menuItemTableSelectTable = new System.Windows.Forms.MenuItem();
			this.menuItemTableSelectRow = new System.Windows.Forms.MenuItem();
			this.menuItemTableSelectCell = new System.Windows.Forms.MenuItem();
			this.menuItem83 = new System.Windows.Forms.MenuItem();
			this.menuItemTableGridLines = new System.Windows.Forms.MenuItem();
			this.menuItem82 = new System.Windows.Forms.MenuItem();
			this.menuItemTableProperties = new System.Windows.Forms.MenuItem();
			this.menuItemTools = new System.Windows.Forms.MenuItem();
			this.menuItemToolsCarriageHomeandClearSettings = new System.Windows.Forms.MenuItem();
			this.menuItemToolsTestPrint = new System.Windows.Forms.MenuItem();
			this.menuItemToolsDebug = new System.Windows.Forms.MenuItem();
			this.menuItemToolsDebugOff = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelpHelpTopics = new System.Windows.Forms.MenuItem();
			this.menuItemHelpOrderSupplies = new System.Windows.Forms.MenuItem();
			this.menuItemHelpWebsite = new System.Windows.Forms.MenuItem();
			this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.gBInput1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkBCutOff)).BeginInit();
			this.gBInput2.SuspendLayout();
			this.gBInput3.SuspendLayout();
			this.gBInput4.SuspendLayout();
			this.gBDebug.SuspendLayout();
			this.pnImageEditTop.SuspendLayout();
			this.pnCurvedTextEditTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkBDistanceFromCentre)).BeginInit();
			this.pnPreviewWording.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnUSBConfig
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnUSBConfig, System.Drawing.Color.Empty );
			this.btnUSBConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUSBConfig.Location = new System.Drawing.Point( 29, 18 );
			this.btnUSBConfig.Name = "btnUSBConfig";
			this.btnUSBConfig.Size = new System.Drawing.Size( 86, 28 );
			this.btnUSBConfig.TabIndex = 1;
			this.btnUSBConfig.Text = "USB Config";
			this.printFormAreas.SetUseLegacyPrinting( this.btnUSBConfig, false );
			this.btnUSBConfig.Click += new System.EventHandler( this.btnUSBConfig_Click );
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.Color.Gray;
			this.printFormAreas.SetBackColorWhilePrinting( this.btnPrint, System.Drawing.Color.Empty );
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrint.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F );
			this.btnPrint.Image = ( (System.Drawing.Image)( resources.GetObject( "btnPrint.Image" ) ) );
			this.btnPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPrint.Location = new System.Drawing.Point( 144, 148 );
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size( 60, 57 );
			this.btnPrint.TabIndex = 2;
			this.printFormAreas.SetUseLegacyPrinting( this.btnPrint, false );
			this.btnPrint.Click += new System.EventHandler( this.btnPrint_Click );
			// 
			// btnPreview
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnPreview, System.Drawing.Color.Empty );
			this.btnPreview.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPreview.Location = new System.Drawing.Point( 115, 46 );
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size( 87, 37 );
			this.btnPreview.TabIndex = 3;
			this.btnPreview.Text = "Refresh CD Layout";
			this.printFormAreas.SetUseLegacyPrinting( this.btnPreview, false );
			this.btnPreview.Click += new System.EventHandler( this.btnPreview_Click );
			// 
			// imageListXP
			// 
			this.imageListXP.ImageSize = new System.Drawing.Size( 25, 25 );
			this.imageListXP.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListXP.ImageStream" ) ) );
			this.imageListXP.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// gBInput1
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.gBInput1, System.Drawing.Color.Empty );
			this.gBInput1.CausesValidation = false;
			this.gBInput1.Controls.Add( this.btnOriginalImage1 );
			this.gBInput1.Controls.Add( this.tBCurvedTextEdit1 );
			this.gBInput1.Controls.Add( this.tBImageEdit1 );
			this.gBInput1.Controls.Add( this.tBSwitchInput1 );
			this.gBInput1.Controls.Add( this.pBCurvedText1 );
			this.gBInput1.Controls.Add( this.pBImage1 );
			this.gBInput1.Controls.Add( this.TXInput1 );
			this.gBInput1.Controls.Add( this.tBTextEdit1 );
			this.gBInput1.Location = new System.Drawing.Point( 86, 212 );
			this.gBInput1.Name = "gBInput1";
			this.gBInput1.Size = new System.Drawing.Size( 68, 277 );
			this.gBInput1.TabIndex = 0;
			this.gBInput1.TabStop = false;
			this.gBInput1.Text = "Area 1";
			this.printFormAreas.SetUseLegacyPrinting( this.gBInput1, false );
			this.gBInput1.Visible = false;
			this.gBInput1.Layout += new System.Windows.Forms.LayoutEventHandler( this.gBInput1_Layout );
			// 
			// btnOriginalImage1
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnOriginalImage1, System.Drawing.Color.Empty );
			this.btnOriginalImage1.Image = ( (System.Drawing.Image)( resources.GetObject( "btnOriginalImage1.Image" ) ) );
			this.btnOriginalImage1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOriginalImage1.Location = new System.Drawing.Point( 374, 12 );
			this.btnOriginalImage1.Name = "btnOriginalImage1";
			this.btnOriginalImage1.Size = new System.Drawing.Size( 28, 25 );
			this.btnOriginalImage1.TabIndex = 38;
			this.btnOriginalImage1.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.btnOriginalImage1, false );
			this.btnOriginalImage1.Visible = false;
			this.btnOriginalImage1.MouseUp += new System.Windows.Forms.MouseEventHandler( this.btnOriginalImage1_MouseUp );
			this.btnOriginalImage1.MouseDown += new System.Windows.Forms.MouseEventHandler( this.btnOriginalImage1_MouseDown );
			// 
			// tBCurvedTextEdit1
			// 
			this.tBCurvedTextEdit1.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBCurvedTextEdit1, System.Drawing.Color.Transparent );
			this.tBCurvedTextEdit1.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBCurvedTextEdit1Button1} );
			this.tBCurvedTextEdit1.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBCurvedTextEdit1.Divider = false;
			this.tBCurvedTextEdit1.Dock = System.Windows.Forms.DockStyle.None;
			this.tBCurvedTextEdit1.DropDownArrows = true;
			this.tBCurvedTextEdit1.ImageList = this.imageListTorlafenCurvedText;
			this.tBCurvedTextEdit1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBCurvedTextEdit1.Location = new System.Drawing.Point( 672, 18 );
			this.tBCurvedTextEdit1.Name = "tBCurvedTextEdit1";
			this.tBCurvedTextEdit1.ShowToolTips = true;
			this.tBCurvedTextEdit1.Size = new System.Drawing.Size( 67, 28 );
			this.tBCurvedTextEdit1.TabIndex = 37;
			this.printFormAreas.SetUseLegacyPrinting( this.tBCurvedTextEdit1, true );
			this.tBCurvedTextEdit1.Visible = false;
			this.tBCurvedTextEdit1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBCurvedTextEdit1_ButtonClick );
			// 
			// tBCurvedTextEdit1Button1
			// 
			this.tBCurvedTextEdit1Button1.ImageIndex = 0;
			this.tBCurvedTextEdit1Button1.Tag = "EnterText";
			this.tBCurvedTextEdit1Button1.Text = "Enter Text";
			this.tBCurvedTextEdit1Button1.ToolTipText = "Enter Text";
			// 
			// imageListTorlafenCurvedText
			// 
			this.imageListTorlafenCurvedText.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListTorlafenCurvedText.ImageSize = new System.Drawing.Size( 16, 16 );
			this.imageListTorlafenCurvedText.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListTorlafenCurvedText.ImageStream" ) ) );
			this.imageListTorlafenCurvedText.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tBImageEdit1
			// 
			this.tBImageEdit1.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBImageEdit1, System.Drawing.Color.Transparent );
			this.tBImageEdit1.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBImageEdit1Button1,
            this.tBImageEdit1Button2,
            this.tBImageEdit1Button3,
            this.tBImageEdit1Button4} );
			this.tBImageEdit1.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBImageEdit1.Divider = false;
			this.tBImageEdit1.Dock = System.Windows.Forms.DockStyle.None;
			this.tBImageEdit1.DropDownArrows = true;
			this.tBImageEdit1.ImageList = this.imageListTorlafenImage;
			this.tBImageEdit1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBImageEdit1.Location = new System.Drawing.Point( 269, 9 );
			this.tBImageEdit1.Name = "tBImageEdit1";
			this.tBImageEdit1.ShowToolTips = true;
			this.tBImageEdit1.Size = new System.Drawing.Size( 92, 28 );
			this.tBImageEdit1.TabIndex = 36;
			this.printFormAreas.SetUseLegacyPrinting( this.tBImageEdit1, true );
			this.tBImageEdit1.Visible = false;
			this.tBImageEdit1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBImageEdit1_ButtonClick );
			// 
			// tBImageEdit1Button1
			// 
			this.tBImageEdit1Button1.ImageIndex = 0;
			this.tBImageEdit1Button1.Tag = "InsertImage";
			this.tBImageEdit1Button1.Text = "Insert/Change Image";
			this.tBImageEdit1Button1.ToolTipText = "Insert/Change Image";
			// 
			// tBImageEdit1Button2
			// 
			this.tBImageEdit1Button2.ImageIndex = 1;
			this.tBImageEdit1Button2.Tag = "DeleteImage";
			this.tBImageEdit1Button2.Text = "Delete The Image";
			this.tBImageEdit1Button2.ToolTipText = "Delete The Image";
			// 
			// tBImageEdit1Button3
			// 
			this.tBImageEdit1Button3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tBImageEdit1Button3.Tag = "";
			// 
			// tBImageEdit1Button4
			// 
			this.tBImageEdit1Button4.ImageIndex = 2;
			this.tBImageEdit1Button4.Tag = "Invert";
			this.tBImageEdit1Button4.Text = "Invert";
			this.tBImageEdit1Button4.ToolTipText = "Invert Image";
			// 
			// imageListTorlafenImage
			// 
			this.imageListTorlafenImage.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListTorlafenImage.ImageSize = new System.Drawing.Size( 16, 16 );
			this.imageListTorlafenImage.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListTorlafenImage.ImageStream" ) ) );
			this.imageListTorlafenImage.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tBSwitchInput1
			// 
			this.tBSwitchInput1.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBSwitchInput1, System.Drawing.Color.Transparent );
			this.tBSwitchInput1.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBSwitchInput1Button1,
            this.tBSwitchInput1Button2,
            this.tBSwitchInput1Button3} );
			this.tBSwitchInput1.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBSwitchInput1.Divider = false;
			this.tBSwitchInput1.Dock = System.Windows.Forms.DockStyle.None;
			this.tBSwitchInput1.DropDownArrows = true;
			this.tBSwitchInput1.ImageList = this.imageListTorlafenEdit;
			this.tBSwitchInput1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBSwitchInput1.Location = new System.Drawing.Point( 576, 12 );
			this.tBSwitchInput1.Name = "tBSwitchInput1";
			this.tBSwitchInput1.ShowToolTips = true;
			this.tBSwitchInput1.Size = new System.Drawing.Size( 86, 27 );
			this.tBSwitchInput1.TabIndex = 35;
			this.printFormAreas.SetUseLegacyPrinting( this.tBSwitchInput1, true );
			this.tBSwitchInput1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBSwitchInput1_ButtonClick );
			// 
			// tBSwitchInput1Button1
			// 
			this.tBSwitchInput1Button1.ImageIndex = 6;
			this.tBSwitchInput1Button1.Tag = "Image";
			this.tBSwitchInput1Button1.ToolTipText = "Switch to Image Edit Mode";
			// 
			// tBSwitchInput1Button2
			// 
			this.tBSwitchInput1Button2.ImageIndex = 7;
			this.tBSwitchInput1Button2.Tag = "Text";
			this.tBSwitchInput1Button2.ToolTipText = "Switch to Formatted Text Edit Mode";
			// 
			// tBSwitchInput1Button3
			// 
			this.tBSwitchInput1Button3.ImageIndex = 8;
			this.tBSwitchInput1Button3.Tag = "CurvedText";
			this.tBSwitchInput1Button3.ToolTipText = "Switch to Curved Text Edit Mode";
			// 
			// imageListTorlafenEdit
			// 
			this.imageListTorlafenEdit.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListTorlafenEdit.ImageSize = new System.Drawing.Size( 16, 16 );
			this.imageListTorlafenEdit.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListTorlafenEdit.ImageStream" ) ) );
			this.imageListTorlafenEdit.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pBCurvedText1
			// 
			this.pBCurvedText1.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.pBCurvedText1, System.Drawing.Color.Empty );
			this.pBCurvedText1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pBCurvedText1.BackgroundImage" ) ) );
			this.pBCurvedText1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBCurvedText1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pBCurvedText1.Location = new System.Drawing.Point( 115, 28 );
			this.pBCurvedText1.Name = "pBCurvedText1";
			this.pBCurvedText1.Size = new System.Drawing.Size( 39, 27 );
			this.pBCurvedText1.TabIndex = 34;
			this.pBCurvedText1.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.pBCurvedText1, false );
			this.pBCurvedText1.Visible = false;
			// 
			// pBImage1
			// 
			this.pBImage1.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.pBImage1, System.Drawing.Color.Empty );
			this.pBImage1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pBImage1.BackgroundImage" ) ) );
			this.pBImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBImage1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pBImage1.Location = new System.Drawing.Point( 19, 28 );
			this.pBImage1.Name = "pBImage1";
			this.pBImage1.Size = new System.Drawing.Size( 29, 27 );
			this.pBImage1.TabIndex = 30;
			this.pBImage1.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.pBImage1, false );
			this.pBImage1.Visible = false;
			// 
			// TXInput1
			// 
			this.TXInput1.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.TXInput1, System.Drawing.Color.Empty );
			this.TXInput1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TXInput1.Font = new System.Drawing.Font( "Arial", 15.75F, System.Drawing.FontStyle.Bold );
			this.TXInput1.ForeColor = System.Drawing.Color.Black;
			this.TXInput1.Location = new System.Drawing.Point( 3, 71 );
			this.TXInput1.Name = "TXInput1";
			this.TXInput1.PageMargins.Bottom = 0;
			this.TXInput1.PageMargins.Left = 0;
			this.TXInput1.PageMargins.Right = 0;
			this.TXInput1.PageMargins.Top = 0;
			this.TXInput1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TXInput1.Size = new System.Drawing.Size( 62, 203 );
			this.TXInput1.TabIndex = 0;
			this.TXInput1.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.TXInput1, false );
			this.TXInput1.Changed += new System.EventHandler( this.TXInput1_Changed );
			// 
			// tBTextEdit1
			// 
			this.tBTextEdit1.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBTextEdit1, System.Drawing.Color.Transparent );
			this.tBTextEdit1.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBTextEdit1Button1,
            this.tBTextEdit1Button2,
            this.tBTextEdit1Button3,
            this.tBTextEdit1Button4,
            this.tBTextEdit1Button5} );
			this.tBTextEdit1.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBTextEdit1.Divider = false;
			this.tBTextEdit1.Dock = System.Windows.Forms.DockStyle.None;
			this.tBTextEdit1.DropDownArrows = true;
			this.tBTextEdit1.ImageList = this.imageListTorlafenEdit;
			this.tBTextEdit1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBTextEdit1.Location = new System.Drawing.Point( 432, 12 );
			this.tBTextEdit1.Name = "tBTextEdit1";
			this.tBTextEdit1.ShowToolTips = true;
			this.tBTextEdit1.Size = new System.Drawing.Size( 144, 27 );
			this.tBTextEdit1.TabIndex = 29;
			this.printFormAreas.SetUseLegacyPrinting( this.tBTextEdit1, true );
			this.tBTextEdit1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBTextEdit1_ButtonClick );
			// 
			// tBTextEdit1Button1
			// 
			this.tBTextEdit1Button1.ImageIndex = 0;
			this.tBTextEdit1Button1.Tag = "Cut";
			this.tBTextEdit1Button1.ToolTipText = "Cut";
			// 
			// tBTextEdit1Button2
			// 
			this.tBTextEdit1Button2.ImageIndex = 1;
			this.tBTextEdit1Button2.Tag = "Copy";
			this.tBTextEdit1Button2.ToolTipText = "Copy";
			// 
			// tBTextEdit1Button3
			// 
			this.tBTextEdit1Button3.ImageIndex = 2;
			this.tBTextEdit1Button3.Tag = "Paste";
			this.tBTextEdit1Button3.ToolTipText = "Paste";
			// 
			// tBTextEdit1Button4
			// 
			this.tBTextEdit1Button4.ImageIndex = 4;
			this.tBTextEdit1Button4.Tag = "Undo";
			this.tBTextEdit1Button4.ToolTipText = "Undo";
			// 
			// tBTextEdit1Button5
			// 
			this.tBTextEdit1Button5.ImageIndex = 5;
			this.tBTextEdit1Button5.Tag = "Redo";
			this.tBTextEdit1Button5.ToolTipText = "Redo";
			// 
			// imageListCurvedText
			// 
			this.imageListCurvedText.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListCurvedText.ImageSize = new System.Drawing.Size( 16, 16 );
			this.imageListCurvedText.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListCurvedText.ImageStream" ) ) );
			this.imageListCurvedText.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListImage
			// 
			this.imageListImage.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListImage.ImageSize = new System.Drawing.Size( 16, 16 );
			this.imageListImage.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListImage.ImageStream" ) ) );
			this.imageListImage.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListEdit
			// 
			this.imageListEdit.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListEdit.ImageSize = new System.Drawing.Size( 16, 16 );
			this.imageListEdit.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListEdit.ImageStream" ) ) );
			this.imageListEdit.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// trkBCutOff
			// 
			this.trkBCutOff.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.trkBCutOff, System.Drawing.Color.Empty );
			this.trkBCutOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.trkBCutOff.LargeChange = 20;
			this.trkBCutOff.Location = new System.Drawing.Point( 365, 1 );
			this.trkBCutOff.Maximum = 100;
			this.trkBCutOff.Name = "trkBCutOff";
			this.trkBCutOff.Size = new System.Drawing.Size( 173, 39 );
			this.trkBCutOff.TabIndex = 38;
			this.trkBCutOff.TickFrequency = 10;
			this.printFormAreas.SetUseLegacyPrinting( this.trkBCutOff, true );
			this.trkBCutOff.Value = 50;
			this.trkBCutOff.Scroll += new System.EventHandler( this.trkBCutOff_Scroll );
			// 
			// gBCDLayout
			// 
			this.gBCDLayout.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.gBCDLayout.BackColor = System.Drawing.SystemColors.Control;
			this.printFormAreas.SetBackColorWhilePrinting( this.gBCDLayout, System.Drawing.Color.Empty );
			this.gBCDLayout.Location = new System.Drawing.Point( 67, -10 );
			this.gBCDLayout.Name = "gBCDLayout";
			this.gBCDLayout.Size = new System.Drawing.Size( 135, 158 );
			this.gBCDLayout.TabIndex = 9;
			this.gBCDLayout.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.gBCDLayout, false );
			this.gBCDLayout.Paint += new System.Windows.Forms.PaintEventHandler( this.gBCDLayout_Paint );
			this.gBCDLayout.MouseDown += new System.Windows.Forms.MouseEventHandler( this.gBCDLayout_MouseDown );
			// 
			// tBToff1
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tBToff1, System.Drawing.Color.Empty );
			this.tBToff1.Location = new System.Drawing.Point( 154, 157 );
			this.tBToff1.Name = "tBToff1";
			this.tBToff1.Size = new System.Drawing.Size( 44, 22 );
			this.tBToff1.TabIndex = 0;
			this.tBToff1.Text = "150";
			this.printFormAreas.SetUseLegacyPrinting( this.tBToff1, true );
			// 
			// lToff1
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lToff1, System.Drawing.Color.Empty );
			this.lToff1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lToff1.Location = new System.Drawing.Point( 115, 157 );
			this.lToff1.Name = "lToff1";
			this.lToff1.Size = new System.Drawing.Size( 39, 20 );
			this.lToff1.TabIndex = 1;
			this.lToff1.Text = "Toff1";
			this.printFormAreas.SetUseLegacyPrinting( this.lToff1, false );
			// 
			// lTon1
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lTon1, System.Drawing.Color.Empty );
			this.lTon1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lTon1.Location = new System.Drawing.Point( 29, 157 );
			this.lTon1.Name = "lTon1";
			this.lTon1.Size = new System.Drawing.Size( 38, 16 );
			this.lTon1.TabIndex = 16;
			this.lTon1.Text = "Ton1";
			this.printFormAreas.SetUseLegacyPrinting( this.lTon1, false );
			// 
			// tBTon1
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tBTon1, System.Drawing.Color.Empty );
			this.tBTon1.Location = new System.Drawing.Point( 67, 157 );
			this.tBTon1.Name = "tBTon1";
			this.tBTon1.Size = new System.Drawing.Size( 45, 22 );
			this.tBTon1.TabIndex = 15;
			this.tBTon1.Text = "5000";
			this.printFormAreas.SetUseLegacyPrinting( this.tBTon1, true );
			// 
			// btnDemoPrint
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnDemoPrint, System.Drawing.Color.Empty );
			this.btnDemoPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDemoPrint.Location = new System.Drawing.Point( 115, 18 );
			this.btnDemoPrint.Name = "btnDemoPrint";
			this.btnDemoPrint.Size = new System.Drawing.Size( 87, 28 );
			this.btnDemoPrint.TabIndex = 17;
			this.btnDemoPrint.Text = "Demo Print";
			this.printFormAreas.SetUseLegacyPrinting( this.btnDemoPrint, false );
			this.btnDemoPrint.Click += new System.EventHandler( this.btnDemoPrint_Click );
			// 
			// gBInput2
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.gBInput2, System.Drawing.Color.Empty );
			this.gBInput2.Controls.Add( this.btnOriginalImage2 );
			this.gBInput2.Controls.Add( this.tBImageEdit2 );
			this.gBInput2.Controls.Add( this.tBCurvedTextEdit2 );
			this.gBInput2.Controls.Add( this.tBSwitchInput2 );
			this.gBInput2.Controls.Add( this.TXInput2 );
			this.gBInput2.Controls.Add( this.tBTextEdit2 );
			this.gBInput2.Controls.Add( this.pBImage2 );
			this.gBInput2.Controls.Add( this.pBCurvedText2 );
			this.gBInput2.Location = new System.Drawing.Point( 154, 212 );
			this.gBInput2.Name = "gBInput2";
			this.gBInput2.Size = new System.Drawing.Size( 67, 277 );
			this.gBInput2.TabIndex = 1;
			this.gBInput2.TabStop = false;
			this.gBInput2.Text = "Area 2";
			this.printFormAreas.SetUseLegacyPrinting( this.gBInput2, false );
			this.gBInput2.Visible = false;
			this.gBInput2.Layout += new System.Windows.Forms.LayoutEventHandler( this.gBInput2_Layout );
			// 
			// btnOriginalImage2
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnOriginalImage2, System.Drawing.Color.Empty );
			this.btnOriginalImage2.Image = ( (System.Drawing.Image)( resources.GetObject( "btnOriginalImage2.Image" ) ) );
			this.btnOriginalImage2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOriginalImage2.Location = new System.Drawing.Point( 163, 67 );
			this.btnOriginalImage2.Name = "btnOriginalImage2";
			this.btnOriginalImage2.Size = new System.Drawing.Size( 28, 25 );
			this.btnOriginalImage2.TabIndex = 40;
			this.btnOriginalImage2.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.btnOriginalImage2, false );
			this.btnOriginalImage2.Visible = false;
			this.btnOriginalImage2.MouseUp += new System.Windows.Forms.MouseEventHandler( this.btnOriginalImage2_MouseUp );
			this.btnOriginalImage2.MouseDown += new System.Windows.Forms.MouseEventHandler( this.btnOriginalImage2_MouseDown );
			// 
			// tBImageEdit2
			// 
			this.tBImageEdit2.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBImageEdit2, System.Drawing.Color.Transparent );
			this.tBImageEdit2.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBImageEdit2Button1,
            this.tBImageEdit2Button2,
            this.tBImageEdit2Button3,
            this.tBImageEdit2Button4} );
			this.tBImageEdit2.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBImageEdit2.Divider = false;
			this.tBImageEdit2.Dock = System.Windows.Forms.DockStyle.None;
			this.tBImageEdit2.DropDownArrows = true;
			this.tBImageEdit2.ImageList = this.imageListTorlafenImage;
			this.tBImageEdit2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBImageEdit2.Location = new System.Drawing.Point( 58, 65 );
			this.tBImageEdit2.Name = "tBImageEdit2";
			this.tBImageEdit2.ShowToolTips = true;
			this.tBImageEdit2.Size = new System.Drawing.Size( 92, 27 );
			this.tBImageEdit2.TabIndex = 39;
			this.printFormAreas.SetUseLegacyPrinting( this.tBImageEdit2, true );
			this.tBImageEdit2.Visible = false;
			this.tBImageEdit2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBImageEdit2_ButtonClick );
			// 
			// tBImageEdit2Button1
			// 
			this.tBImageEdit2Button1.ImageIndex = 0;
			this.tBImageEdit2Button1.Tag = "InsertImage";
			this.tBImageEdit2Button1.Text = "Insert/Change Image";
			this.tBImageEdit2Button1.ToolTipText = "Insert/Change Image";
			// 
			// tBImageEdit2Button2
			// 
			this.tBImageEdit2Button2.ImageIndex = 1;
			this.tBImageEdit2Button2.Tag = "DeleteImage";
			this.tBImageEdit2Button2.Text = "Delete The Image";
			this.tBImageEdit2Button2.ToolTipText = "Delete The Image";
			// 
			// tBImageEdit2Button3
			// 
			this.tBImageEdit2Button3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tBImageEdit2Button3.Tag = "";
			// 
			// tBImageEdit2Button4
			// 
			this.tBImageEdit2Button4.ImageIndex = 2;
			this.tBImageEdit2Button4.Tag = "Invert";
			this.tBImageEdit2Button4.Text = "Invert";
			this.tBImageEdit2Button4.ToolTipText = "Invert Image";
			// 
			// tBCurvedTextEdit2
			// 
			this.tBCurvedTextEdit2.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBCurvedTextEdit2, System.Drawing.Color.Transparent );
			this.tBCurvedTextEdit2.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBCurvedTextEdit2Button1} );
			this.tBCurvedTextEdit2.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBCurvedTextEdit2.Divider = false;
			this.tBCurvedTextEdit2.Dock = System.Windows.Forms.DockStyle.None;
			this.tBCurvedTextEdit2.DropDownArrows = true;
			this.tBCurvedTextEdit2.ImageList = this.imageListTorlafenCurvedText;
			this.tBCurvedTextEdit2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBCurvedTextEdit2.Location = new System.Drawing.Point( 221, 55 );
			this.tBCurvedTextEdit2.Name = "tBCurvedTextEdit2";
			this.tBCurvedTextEdit2.ShowToolTips = true;
			this.tBCurvedTextEdit2.Size = new System.Drawing.Size( 67, 28 );
			this.tBCurvedTextEdit2.TabIndex = 38;
			this.printFormAreas.SetUseLegacyPrinting( this.tBCurvedTextEdit2, true );
			this.tBCurvedTextEdit2.Visible = false;
			this.tBCurvedTextEdit2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBCurvedTextEdit2_ButtonClick );
			// 
			// tBCurvedTextEdit2Button1
			// 
			this.tBCurvedTextEdit2Button1.ImageIndex = 0;
			this.tBCurvedTextEdit2Button1.Tag = "EnterText";
			this.tBCurvedTextEdit2Button1.Text = "Enter Text";
			this.tBCurvedTextEdit2Button1.ToolTipText = "Enter Text";
			// 
			// tBSwitchInput2
			// 
			this.tBSwitchInput2.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBSwitchInput2, System.Drawing.Color.Transparent );
			this.tBSwitchInput2.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBSwitchInput2Button1,
            this.tBSwitchInput2Button2,
            this.tBSwitchInput2Button3} );
			this.tBSwitchInput2.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBSwitchInput2.Divider = false;
			this.tBSwitchInput2.Dock = System.Windows.Forms.DockStyle.None;
			this.tBSwitchInput2.DropDownArrows = true;
			this.tBSwitchInput2.ImageList = this.imageListTorlafenEdit;
			this.tBSwitchInput2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBSwitchInput2.Location = new System.Drawing.Point( 163, 15 );
			this.tBSwitchInput2.Name = "tBSwitchInput2";
			this.tBSwitchInput2.ShowToolTips = true;
			this.tBSwitchInput2.Size = new System.Drawing.Size( 87, 28 );
			this.tBSwitchInput2.TabIndex = 36;
			this.printFormAreas.SetUseLegacyPrinting( this.tBSwitchInput2, true );
			this.tBSwitchInput2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBSwitchInput2_ButtonClick );
			// 
			// tBSwitchInput2Button1
			// 
			this.tBSwitchInput2Button1.ImageIndex = 6;
			this.tBSwitchInput2Button1.Tag = "Image";
			this.tBSwitchInput2Button1.ToolTipText = "Switch to Image Edit Mode";
			// 
			// tBSwitchInput2Button2
			// 
			this.tBSwitchInput2Button2.ImageIndex = 7;
			this.tBSwitchInput2Button2.Tag = "Text";
			this.tBSwitchInput2Button2.ToolTipText = "Switch to Formatted Text Edit Mode";
			// 
			// tBSwitchInput2Button3
			// 
			this.tBSwitchInput2Button3.ImageIndex = 8;
			this.tBSwitchInput2Button3.Tag = "CurvedText";
			this.tBSwitchInput2Button3.ToolTipText = "Switch to Curved Text Edit Mode";
			// 
			// TXInput2
			// 
			this.TXInput2.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.TXInput2, System.Drawing.Color.Empty );
			this.TXInput2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TXInput2.Font = new System.Drawing.Font( "Arial", 15.75F, System.Drawing.FontStyle.Bold );
			this.TXInput2.ForeColor = System.Drawing.Color.Black;
			this.TXInput2.Location = new System.Drawing.Point( 3, 71 );
			this.TXInput2.Name = "TXInput2";
			this.TXInput2.PageMargins.Bottom = 0;
			this.TXInput2.PageMargins.Left = 0;
			this.TXInput2.PageMargins.Right = 0;
			this.TXInput2.PageMargins.Top = 0;
			this.TXInput2.PageSize = new System.Drawing.Size( 800, 1100 );
			this.TXInput2.Size = new System.Drawing.Size( 61, 203 );
			this.TXInput2.TabIndex = 0;
			this.TXInput2.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.TXInput2, false );
			this.TXInput2.Changed += new System.EventHandler( this.TXInput2_Changed );
			// 
			// tBTextEdit2
			// 
			this.tBTextEdit2.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBTextEdit2, System.Drawing.Color.Transparent );
			this.tBTextEdit2.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBTextEdit2Button1,
            this.tBTextEdit2Button2,
            this.tBTextEdit2Button3,
            this.tBTextEdit2Button4,
            this.tBTextEdit2Button5} );
			this.tBTextEdit2.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBTextEdit2.Divider = false;
			this.tBTextEdit2.Dock = System.Windows.Forms.DockStyle.None;
			this.tBTextEdit2.DropDownArrows = true;
			this.tBTextEdit2.ImageList = this.imageListTorlafenEdit;
			this.tBTextEdit2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBTextEdit2.Location = new System.Drawing.Point( 17, 15 );
			this.tBTextEdit2.Name = "tBTextEdit2";
			this.tBTextEdit2.ShowToolTips = true;
			this.tBTextEdit2.Size = new System.Drawing.Size( 146, 28 );
			this.tBTextEdit2.TabIndex = 30;
			this.printFormAreas.SetUseLegacyPrinting( this.tBTextEdit2, true );
			this.tBTextEdit2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBTextEdit2_ButtonClick );
			// 
			// tBTextEdit2Button1
			// 
			this.tBTextEdit2Button1.ImageIndex = 0;
			this.tBTextEdit2Button1.Tag = "Cut";
			this.tBTextEdit2Button1.ToolTipText = "Cut";
			// 
			// tBTextEdit2Button2
			// 
			this.tBTextEdit2Button2.ImageIndex = 1;
			this.tBTextEdit2Button2.Tag = "Copy";
			this.tBTextEdit2Button2.ToolTipText = "Copy";
			// 
			// tBTextEdit2Button3
			// 
			this.tBTextEdit2Button3.ImageIndex = 2;
			this.tBTextEdit2Button3.Tag = "Paste";
			this.tBTextEdit2Button3.ToolTipText = "Paste";
			// 
			// tBTextEdit2Button4
			// 
			this.tBTextEdit2Button4.ImageIndex = 4;
			this.tBTextEdit2Button4.Tag = "Undo";
			this.tBTextEdit2Button4.ToolTipText = "Undo";
			// 
			// tBTextEdit2Button5
			// 
			this.tBTextEdit2Button5.ImageIndex = 5;
			this.tBTextEdit2Button5.Tag = "Redo";
			this.tBTextEdit2Button5.ToolTipText = "Redo";
			// 
			// pBImage2
			// 
			this.pBImage2.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.pBImage2, System.Drawing.Color.Empty );
			this.pBImage2.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pBImage2.BackgroundImage" ) ) );
			this.pBImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBImage2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pBImage2.Location = new System.Drawing.Point( 10, 37 );
			this.pBImage2.Name = "pBImage2";
			this.pBImage2.Size = new System.Drawing.Size( 28, 28 );
			this.pBImage2.TabIndex = 31;
			this.pBImage2.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.pBImage2, false );
			this.pBImage2.Visible = false;
			// 
			// pBCurvedText2
			// 
			this.pBCurvedText2.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.pBCurvedText2, System.Drawing.Color.Empty );
			this.pBCurvedText2.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pBCurvedText2.BackgroundImage" ) ) );
			this.pBCurvedText2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBCurvedText2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pBCurvedText2.Location = new System.Drawing.Point( 29, 28 );
			this.pBCurvedText2.Name = "pBCurvedText2";
			this.pBCurvedText2.Size = new System.Drawing.Size( 38, 27 );
			this.pBCurvedText2.TabIndex = 35;
			this.pBCurvedText2.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.pBCurvedText2, false );
			this.pBCurvedText2.Visible = false;
			// 
			// gBInput3
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.gBInput3, System.Drawing.Color.Empty );
			this.gBInput3.CausesValidation = false;
			this.gBInput3.Controls.Add( this.btnOriginalImage3 );
			this.gBInput3.Controls.Add( this.tBImageEdit3 );
			this.gBInput3.Controls.Add( this.tBSwitchInput3 );
			this.gBInput3.Controls.Add( this.TXInput3 );
			this.gBInput3.Controls.Add( this.tBTextEdit3 );
			this.gBInput3.Controls.Add( this.pBImage3 );
			this.gBInput3.Controls.Add( this.pBCurvedText3 );
			this.gBInput3.Controls.Add( this.tBCurvedTextEdit3 );
			this.gBInput3.Location = new System.Drawing.Point( 221, 212 );
			this.gBInput3.Name = "gBInput3";
			this.gBInput3.Size = new System.Drawing.Size( 67, 277 );
			this.gBInput3.TabIndex = 2;
			this.gBInput3.TabStop = false;
			this.gBInput3.Text = "Area 3";
			this.printFormAreas.SetUseLegacyPrinting( this.gBInput3, false );
			this.gBInput3.Visible = false;
			this.gBInput3.Layout += new System.Windows.Forms.LayoutEventHandler( this.gBInput3_Layout );
			// 
			// btnOriginalImage3
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnOriginalImage3, System.Drawing.Color.Empty );
			this.btnOriginalImage3.Image = ( (System.Drawing.Image)( resources.GetObject( "btnOriginalImage3.Image" ) ) );
			this.btnOriginalImage3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOriginalImage3.Location = new System.Drawing.Point( 221, 39 );
			this.btnOriginalImage3.Name = "btnOriginalImage3";
			this.btnOriginalImage3.Size = new System.Drawing.Size( 27, 26 );
			this.btnOriginalImage3.TabIndex = 41;
			this.btnOriginalImage3.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.btnOriginalImage3, false );
			this.btnOriginalImage3.Visible = false;
			this.btnOriginalImage3.MouseUp += new System.Windows.Forms.MouseEventHandler( this.btnOriginalImage3_MouseUp );
			this.btnOriginalImage3.MouseDown += new System.Windows.Forms.MouseEventHandler( this.btnOriginalImage3_MouseDown );
			// 
			// tBImageEdit3
			// 
			this.tBImageEdit3.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBImageEdit3, System.Drawing.Color.Transparent );
			this.tBImageEdit3.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBImageEdit3Button1,
            this.tBImageEdit3Button2,
            this.tBImageEdit3Button3,
            this.tBImageEdit3Button4} );
			this.tBImageEdit3.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBImageEdit3.Divider = false;
			this.tBImageEdit3.Dock = System.Windows.Forms.DockStyle.None;
			this.tBImageEdit3.DropDownArrows = true;
			this.tBImageEdit3.ImageList = this.imageListTorlafenImage;
			this.tBImageEdit3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBImageEdit3.Location = new System.Drawing.Point( 115, 37 );
			this.tBImageEdit3.Name = "tBImageEdit3";
			this.tBImageEdit3.ShowToolTips = true;
			this.tBImageEdit3.Size = new System.Drawing.Size( 93, 28 );
			this.tBImageEdit3.TabIndex = 40;
			this.printFormAreas.SetUseLegacyPrinting( this.tBImageEdit3, true );
			this.tBImageEdit3.Visible = false;
			this.tBImageEdit3.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBImageEdit3_ButtonClick );
			// 
			// tBImageEdit3Button1
			// 
			this.tBImageEdit3Button1.ImageIndex = 0;
			this.tBImageEdit3Button1.Tag = "InsertImage";
			this.tBImageEdit3Button1.Text = "Insert/Change Image";
			this.tBImageEdit3Button1.ToolTipText = "Insert/Change Image";
			// 
			// tBImageEdit3Button2
			// 
			this.tBImageEdit3Button2.ImageIndex = 1;
			this.tBImageEdit3Button2.Tag = "DeleteImage";
			this.tBImageEdit3Button2.Text = "Delete The Image";
			this.tBImageEdit3Button2.ToolTipText = "Delete The Image";
			// 
			// tBImageEdit3Button3
			// 
			this.tBImageEdit3Button3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tBImageEdit3Button3.Tag = "";
			// 
			// tBImageEdit3Button4
			// 
			this.tBImageEdit3Button4.ImageIndex = 2;
			this.tBImageEdit3Button4.Tag = "Invert";
			this.tBImageEdit3Button4.Text = "Invert";
			this.tBImageEdit3Button4.ToolTipText = "Invert Image";
			// 
			// tBSwitchInput3
			// 
			this.tBSwitchInput3.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBSwitchInput3, System.Drawing.Color.Transparent );
			this.tBSwitchInput3.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBSwitchInput3Button1,
            this.tBSwitchInput3Button2,
            this.tBSwitchInput3Button3} );
			this.tBSwitchInput3.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBSwitchInput3.Divider = false;
			this.tBSwitchInput3.Dock = System.Windows.Forms.DockStyle.None;
			this.tBSwitchInput3.DropDownArrows = true;
			this.tBSwitchInput3.ImageList = this.imageListTorlafenEdit;
			this.tBSwitchInput3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBSwitchInput3.Location = new System.Drawing.Point( 576, 12 );
			this.tBSwitchInput3.Name = "tBSwitchInput3";
			this.tBSwitchInput3.ShowToolTips = true;
			this.tBSwitchInput3.Size = new System.Drawing.Size( 86, 27 );
			this.tBSwitchInput3.TabIndex = 37;
			this.printFormAreas.SetUseLegacyPrinting( this.tBSwitchInput3, true );
			this.tBSwitchInput3.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBSwitchInput3_ButtonClick );
			// 
			// tBSwitchInput3Button1
			// 
			this.tBSwitchInput3Button1.ImageIndex = 6;
			this.tBSwitchInput3Button1.Tag = "Image";
			this.tBSwitchInput3Button1.ToolTipText = "Switch to Image Edit Mode";
			// 
			// tBSwitchInput3Button2
			// 
			this.tBSwitchInput3Button2.ImageIndex = 7;
			this.tBSwitchInput3Button2.Tag = "Text";
			this.tBSwitchInput3Button2.ToolTipText = "Switch to Formatted Text Edit Mode";
			// 
			// tBSwitchInput3Button3
			// 
			this.tBSwitchInput3Button3.ImageIndex = 8;
			this.tBSwitchInput3Button3.Tag = "CurvedText";
			this.tBSwitchInput3Button3.ToolTipText = "Switch to Curved Text Edit Mode";
			// 
			// TXInput3
			// 
			this.TXInput3.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.TXInput3, System.Drawing.Color.Empty );
			this.TXInput3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TXInput3.Font = new System.Drawing.Font( "Arial", 15.75F, System.Drawing.FontStyle.Bold );
			this.TXInput3.ForeColor = System.Drawing.Color.Black;
			this.TXInput3.Location = new System.Drawing.Point( 3, 71 );
			this.TXInput3.Name = "TXInput3";
			this.TXInput3.PageMargins.Bottom = 0;
			this.TXInput3.PageMargins.Left = 0;
			this.TXInput3.PageMargins.Right = 0;
			this.TXInput3.PageMargins.Top = 0;
			this.TXInput3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TXInput3.Size = new System.Drawing.Size( 61, 203 );
			this.TXInput3.TabIndex = 0;
			this.TXInput3.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.TXInput3, false );
			this.TXInput3.Changed += new System.EventHandler( this.TXInput3_Changed );
			// 
			// tBTextEdit3
			// 
			this.tBTextEdit3.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBTextEdit3, System.Drawing.Color.Transparent );
			this.tBTextEdit3.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBTextEdit3Button1,
            this.tBTextEdit3Button2,
            this.tBTextEdit3Button3,
            this.tBTextEdit3Button4,
            this.tBTextEdit3Button5} );
			this.tBTextEdit3.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBTextEdit3.Divider = false;
			this.tBTextEdit3.Dock = System.Windows.Forms.DockStyle.None;
			this.tBTextEdit3.DropDownArrows = true;
			this.tBTextEdit3.ImageList = this.imageListTorlafenEdit;
			this.tBTextEdit3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBTextEdit3.Location = new System.Drawing.Point( 432, 12 );
			this.tBTextEdit3.Name = "tBTextEdit3";
			this.tBTextEdit3.ShowToolTips = true;
			this.tBTextEdit3.Size = new System.Drawing.Size( 144, 27 );
			this.tBTextEdit3.TabIndex = 31;
			this.printFormAreas.SetUseLegacyPrinting( this.tBTextEdit3, true );
			this.tBTextEdit3.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBTextEdit3_ButtonClick );
			// 
			// tBTextEdit3Button1
			// 
			this.tBTextEdit3Button1.ImageIndex = 0;
			this.tBTextEdit3Button1.Tag = "Cut";
			this.tBTextEdit3Button1.ToolTipText = "Cut";
			// 
			// tBTextEdit3Button2
			// 
			this.tBTextEdit3Button2.ImageIndex = 1;
			this.tBTextEdit3Button2.Tag = "Copy";
			this.tBTextEdit3Button2.ToolTipText = "Copy";
			// 
			// tBTextEdit3Button3
			// 
			this.tBTextEdit3Button3.ImageIndex = 2;
			this.tBTextEdit3Button3.Tag = "Paste";
			this.tBTextEdit3Button3.ToolTipText = "Paste";
			// 
			// tBTextEdit3Button4
			// 
			this.tBTextEdit3Button4.ImageIndex = 4;
			this.tBTextEdit3Button4.Tag = "Undo";
			this.tBTextEdit3Button4.ToolTipText = "Undo";
			// 
			// tBTextEdit3Button5
			// 
			this.tBTextEdit3Button5.ImageIndex = 5;
			this.tBTextEdit3Button5.Tag = "Redo";
			this.tBTextEdit3Button5.ToolTipText = "Redo";
			// 
			// pBImage3
			// 
			this.pBImage3.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.pBImage3, System.Drawing.Color.Empty );
			this.pBImage3.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pBImage3.BackgroundImage" ) ) );
			this.pBImage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBImage3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pBImage3.Location = new System.Drawing.Point( 10, 18 );
			this.pBImage3.Name = "pBImage3";
			this.pBImage3.Size = new System.Drawing.Size( 28, 28 );
			this.pBImage3.TabIndex = 32;
			this.pBImage3.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.pBImage3, false );
			this.pBImage3.Visible = false;
			// 
			// pBCurvedText3
			// 
			this.pBCurvedText3.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.pBCurvedText3, System.Drawing.Color.Empty );
			this.pBCurvedText3.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pBCurvedText3.BackgroundImage" ) ) );
			this.pBCurvedText3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBCurvedText3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pBCurvedText3.Location = new System.Drawing.Point( 29, 37 );
			this.pBCurvedText3.Name = "pBCurvedText3";
			this.pBCurvedText3.Size = new System.Drawing.Size( 38, 28 );
			this.pBCurvedText3.TabIndex = 36;
			this.pBCurvedText3.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.pBCurvedText3, false );
			this.pBCurvedText3.Visible = false;
			// 
			// tBCurvedTextEdit3
			// 
			this.tBCurvedTextEdit3.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBCurvedTextEdit3, System.Drawing.Color.Transparent );
			this.tBCurvedTextEdit3.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBCurvedTextEdit3Button1} );
			this.tBCurvedTextEdit3.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBCurvedTextEdit3.Divider = false;
			this.tBCurvedTextEdit3.Dock = System.Windows.Forms.DockStyle.None;
			this.tBCurvedTextEdit3.DropDownArrows = true;
			this.tBCurvedTextEdit3.ImageList = this.imageListTorlafenCurvedText;
			this.tBCurvedTextEdit3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBCurvedTextEdit3.Location = new System.Drawing.Point( 269, 28 );
			this.tBCurvedTextEdit3.Name = "tBCurvedTextEdit3";
			this.tBCurvedTextEdit3.ShowToolTips = true;
			this.tBCurvedTextEdit3.Size = new System.Drawing.Size( 67, 27 );
			this.tBCurvedTextEdit3.TabIndex = 39;
			this.printFormAreas.SetUseLegacyPrinting( this.tBCurvedTextEdit3, true );
			this.tBCurvedTextEdit3.Visible = false;
			this.tBCurvedTextEdit3.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBCurvedTextEdit3_ButtonClick );
			// 
			// tBCurvedTextEdit3Button1
			// 
			this.tBCurvedTextEdit3Button1.ImageIndex = 0;
			this.tBCurvedTextEdit3Button1.Tag = "EnterText";
			this.tBCurvedTextEdit3Button1.Text = "Enter Text";
			this.tBCurvedTextEdit3Button1.ToolTipText = "Enter Text";
			// 
			// gBInput4
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.gBInput4, System.Drawing.Color.Empty );
			this.gBInput4.Controls.Add( this.btnOriginalImage4 );
			this.gBInput4.Controls.Add( this.tBImageEdit4 );
			this.gBInput4.Controls.Add( this.tBCurvedTextEdit4 );
			this.gBInput4.Controls.Add( this.tBSwitchInput4 );
			this.gBInput4.Controls.Add( this.TXInput4 );
			this.gBInput4.Controls.Add( this.tBTextEdit4 );
			this.gBInput4.Controls.Add( this.pBImage4 );
			this.gBInput4.Controls.Add( this.pBCurvedText4 );
			this.gBInput4.Location = new System.Drawing.Point( 288, 212 );
			this.gBInput4.Name = "gBInput4";
			this.gBInput4.Size = new System.Drawing.Size( 67, 277 );
			this.gBInput4.TabIndex = 3;
			this.gBInput4.TabStop = false;
			this.gBInput4.Text = "Area 4";
			this.printFormAreas.SetUseLegacyPrinting( this.gBInput4, false );
			this.gBInput4.Visible = false;
			this.gBInput4.Layout += new System.Windows.Forms.LayoutEventHandler( this.gBInput4_Layout );
			// 
			// btnOriginalImage4
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnOriginalImage4, System.Drawing.Color.Empty );
			this.btnOriginalImage4.Image = ( (System.Drawing.Image)( resources.GetObject( "btnOriginalImage4.Image" ) ) );
			this.btnOriginalImage4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOriginalImage4.Location = new System.Drawing.Point( 259, 55 );
			this.btnOriginalImage4.Name = "btnOriginalImage4";
			this.btnOriginalImage4.Size = new System.Drawing.Size( 28, 26 );
			this.btnOriginalImage4.TabIndex = 42;
			this.btnOriginalImage4.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.btnOriginalImage4, false );
			this.btnOriginalImage4.Visible = false;
			this.btnOriginalImage4.MouseUp += new System.Windows.Forms.MouseEventHandler( this.btnOriginalImage4_MouseUp );
			this.btnOriginalImage4.MouseDown += new System.Windows.Forms.MouseEventHandler( this.btnOriginalImage4_MouseDown );
			// 
			// tBImageEdit4
			// 
			this.tBImageEdit4.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBImageEdit4, System.Drawing.Color.Transparent );
			this.tBImageEdit4.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBImageEdit4Button1,
            this.tBImageEdit4Button2,
            this.tBImageEdit4Button3,
            this.tBImageEdit4Button4} );
			this.tBImageEdit4.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBImageEdit4.Divider = false;
			this.tBImageEdit4.Dock = System.Windows.Forms.DockStyle.None;
			this.tBImageEdit4.DropDownArrows = true;
			this.tBImageEdit4.ImageList = this.imageListTorlafenImage;
			this.tBImageEdit4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBImageEdit4.Location = new System.Drawing.Point( 134, 55 );
			this.tBImageEdit4.Name = "tBImageEdit4";
			this.tBImageEdit4.ShowToolTips = true;
			this.tBImageEdit4.Size = new System.Drawing.Size( 93, 28 );
			this.tBImageEdit4.TabIndex = 41;
			this.printFormAreas.SetUseLegacyPrinting( this.tBImageEdit4, true );
			this.tBImageEdit4.Visible = false;
			this.tBImageEdit4.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBImageEdit4_ButtonClick );
			// 
			// tBImageEdit4Button1
			// 
			this.tBImageEdit4Button1.ImageIndex = 0;
			this.tBImageEdit4Button1.Tag = "InsertImage";
			this.tBImageEdit4Button1.Text = "Insert/Change Image";
			this.tBImageEdit4Button1.ToolTipText = "Insert/Change Image";
			// 
			// tBImageEdit4Button2
			// 
			this.tBImageEdit4Button2.ImageIndex = 1;
			this.tBImageEdit4Button2.Tag = "DeleteImage";
			this.tBImageEdit4Button2.Text = "Delete The Image";
			this.tBImageEdit4Button2.ToolTipText = "Delete The Image";
			// 
			// tBImageEdit4Button3
			// 
			this.tBImageEdit4Button3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tBImageEdit4Button3.Tag = "";
			// 
			// tBImageEdit4Button4
			// 
			this.tBImageEdit4Button4.ImageIndex = 2;
			this.tBImageEdit4Button4.Tag = "Invert";
			this.tBImageEdit4Button4.Text = "Invert";
			this.tBImageEdit4Button4.ToolTipText = "Invert Image";
			// 
			// tBCurvedTextEdit4
			// 
			this.tBCurvedTextEdit4.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBCurvedTextEdit4, System.Drawing.Color.Transparent );
			this.tBCurvedTextEdit4.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBCurvedTextEdit4Button1} );
			this.tBCurvedTextEdit4.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBCurvedTextEdit4.Divider = false;
			this.tBCurvedTextEdit4.Dock = System.Windows.Forms.DockStyle.None;
			this.tBCurvedTextEdit4.DropDownArrows = true;
			this.tBCurvedTextEdit4.ImageList = this.imageListTorlafenCurvedText;
			this.tBCurvedTextEdit4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBCurvedTextEdit4.Location = new System.Drawing.Point( 58, 175 );
			this.tBCurvedTextEdit4.Name = "tBCurvedTextEdit4";
			this.tBCurvedTextEdit4.ShowToolTips = true;
			this.tBCurvedTextEdit4.Size = new System.Drawing.Size( 28, 28 );
			this.tBCurvedTextEdit4.TabIndex = 40;
			this.printFormAreas.SetUseLegacyPrinting( this.tBCurvedTextEdit4, true );
			this.tBCurvedTextEdit4.Visible = false;
			this.tBCurvedTextEdit4.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBCurvedTextEdit4_ButtonClick );
			// 
			// tBCurvedTextEdit4Button1
			// 
			this.tBCurvedTextEdit4Button1.ImageIndex = 0;
			this.tBCurvedTextEdit4Button1.Tag = "EnterText";
			this.tBCurvedTextEdit4Button1.Text = "Enter Text";
			this.tBCurvedTextEdit4Button1.ToolTipText = "Enter Text";
			// 
			// tBSwitchInput4
			// 
			this.tBSwitchInput4.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBSwitchInput4, System.Drawing.Color.Transparent );
			this.tBSwitchInput4.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBSwitchInput4Button1,
            this.tBSwitchInput4Button2,
            this.tBSwitchInput4Button3} );
			this.tBSwitchInput4.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBSwitchInput4.Divider = false;
			this.tBSwitchInput4.Dock = System.Windows.Forms.DockStyle.None;
			this.tBSwitchInput4.DropDownArrows = true;
			this.tBSwitchInput4.ImageList = this.imageListTorlafenEdit;
			this.tBSwitchInput4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBSwitchInput4.Location = new System.Drawing.Point( 163, 15 );
			this.tBSwitchInput4.Name = "tBSwitchInput4";
			this.tBSwitchInput4.ShowToolTips = true;
			this.tBSwitchInput4.Size = new System.Drawing.Size( 87, 28 );
			this.tBSwitchInput4.TabIndex = 38;
			this.printFormAreas.SetUseLegacyPrinting( this.tBSwitchInput4, true );
			this.tBSwitchInput4.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBSwitchInput4_ButtonClick );
			// 
			// tBSwitchInput4Button1
			// 
			this.tBSwitchInput4Button1.ImageIndex = 6;
			this.tBSwitchInput4Button1.Tag = "Image";
			this.tBSwitchInput4Button1.ToolTipText = "Switch to Image Edit Mode";
			// 
			// tBSwitchInput4Button2
			// 
			this.tBSwitchInput4Button2.ImageIndex = 7;
			this.tBSwitchInput4Button2.Tag = "Text";
			this.tBSwitchInput4Button2.ToolTipText = "Switch to Formatted Text Edit Mode";
			// 
			// tBSwitchInput4Button3
			// 
			this.tBSwitchInput4Button3.ImageIndex = 8;
			this.tBSwitchInput4Button3.Tag = "CurvedText";
			this.tBSwitchInput4Button3.ToolTipText = "Switch to Curved Text Edit Mode";
			// 
			// TXInput4
			// 
			this.TXInput4.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.TXInput4, System.Drawing.Color.Empty );
			this.TXInput4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TXInput4.Font = new System.Drawing.Font( "Arial", 15.75F, System.Drawing.FontStyle.Bold );
			this.TXInput4.ForeColor = System.Drawing.Color.Black;
			this.TXInput4.Location = new System.Drawing.Point( 3, 71 );
			this.TXInput4.Name = "TXInput4";
			this.TXInput4.PageMargins.Bottom = 0;
			this.TXInput4.PageMargins.Left = 0;
			this.TXInput4.PageMargins.Right = 0;
			this.TXInput4.PageMargins.Top = 0;
			this.TXInput4.PageSize = new System.Drawing.Size( 200, 1100 );
			this.TXInput4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TXInput4.Size = new System.Drawing.Size( 61, 203 );
			this.TXInput4.TabIndex = 0;
			this.TXInput4.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.TXInput4, false );
			this.TXInput4.Changed += new System.EventHandler( this.TXInput4_Changed );
			// 
			// tBTextEdit4
			// 
			this.tBTextEdit4.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.tBTextEdit4, System.Drawing.Color.Transparent );
			this.tBTextEdit4.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tBTextEdit4Button1,
            this.tBTextEdit4Button2,
            this.tBTextEdit4Button3,
            this.tBTextEdit4Button4,
            this.tBTextEdit4Button5} );
			this.tBTextEdit4.ButtonSize = new System.Drawing.Size( 10, 10 );
			this.tBTextEdit4.Divider = false;
			this.tBTextEdit4.Dock = System.Windows.Forms.DockStyle.None;
			this.tBTextEdit4.DropDownArrows = true;
			this.tBTextEdit4.ImageList = this.imageListTorlafenEdit;
			this.tBTextEdit4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tBTextEdit4.Location = new System.Drawing.Point( 17, 15 );
			this.tBTextEdit4.Name = "tBTextEdit4";
			this.tBTextEdit4.ShowToolTips = true;
			this.tBTextEdit4.Size = new System.Drawing.Size( 146, 28 );
			this.tBTextEdit4.TabIndex = 31;
			this.printFormAreas.SetUseLegacyPrinting( this.tBTextEdit4, true );
			this.tBTextEdit4.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tBTextEdit4_ButtonClick );
			// 
			// tBTextEdit4Button1
			// 
			this.tBTextEdit4Button1.ImageIndex = 0;
			this.tBTextEdit4Button1.Tag = "Cut";
			this.tBTextEdit4Button1.ToolTipText = "Cut";
			// 
			// tBTextEdit4Button2
			// 
			this.tBTextEdit4Button2.ImageIndex = 1;
			this.tBTextEdit4Button2.Tag = "Copy";
			this.tBTextEdit4Button2.ToolTipText = "Copy";
			// 
			// tBTextEdit4Button3
			// 
			this.tBTextEdit4Button3.ImageIndex = 2;
			this.tBTextEdit4Button3.Tag = "Paste";
			this.tBTextEdit4Button3.ToolTipText = "Paste";
			// 
			// tBTextEdit4Button4
			// 
			this.tBTextEdit4Button4.ImageIndex = 4;
			this.tBTextEdit4Button4.Tag = "Undo";
			this.tBTextEdit4Button4.ToolTipText = "Undo";
			// 
			// tBTextEdit4Button5
			// 
			this.tBTextEdit4Button5.ImageIndex = 5;
			this.tBTextEdit4Button5.Tag = "Redo";
			this.tBTextEdit4Button5.ToolTipText = "Redo";
			// 
			// pBImage4
			// 
			this.pBImage4.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.pBImage4, System.Drawing.Color.Empty );
			this.pBImage4.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pBImage4.BackgroundImage" ) ) );
			this.pBImage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBImage4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pBImage4.Location = new System.Drawing.Point( 10, 37 );
			this.pBImage4.Name = "pBImage4";
			this.pBImage4.Size = new System.Drawing.Size( 28, 28 );
			this.pBImage4.TabIndex = 33;
			this.pBImage4.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.pBImage4, false );
			this.pBImage4.Visible = false;
			// 
			// pBCurvedText4
			// 
			this.pBCurvedText4.BackColor = System.Drawing.Color.White;
			this.printFormAreas.SetBackColorWhilePrinting( this.pBCurvedText4, System.Drawing.Color.Empty );
			this.pBCurvedText4.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pBCurvedText4.BackgroundImage" ) ) );
			this.pBCurvedText4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBCurvedText4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pBCurvedText4.Location = new System.Drawing.Point( 29, 28 );
			this.pBCurvedText4.Name = "pBCurvedText4";
			this.pBCurvedText4.Size = new System.Drawing.Size( 38, 27 );
			this.pBCurvedText4.TabIndex = 37;
			this.pBCurvedText4.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.pBCurvedText4, false );
			this.pBCurvedText4.Visible = false;
			// 
			// btnDebug
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnDebug, System.Drawing.Color.Empty );
			this.btnDebug.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDebug.Location = new System.Drawing.Point( 115, 83 );
			this.btnDebug.Name = "btnDebug";
			this.btnDebug.Size = new System.Drawing.Size( 87, 37 );
			this.btnDebug.TabIndex = 21;
			this.btnDebug.Text = "Debug";
			this.printFormAreas.SetUseLegacyPrinting( this.btnDebug, false );
			this.btnDebug.Click += new System.EventHandler( this.btnDebug_Click );
			// 
			// lbStartPosOffset
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lbStartPosOffset, System.Drawing.Color.Empty );
			this.lbStartPosOffset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbStartPosOffset.Location = new System.Drawing.Point( 29, 216 );
			this.lbStartPosOffset.Name = "lbStartPosOffset";
			this.lbStartPosOffset.Size = new System.Drawing.Size( 105, 27 );
			this.lbStartPosOffset.TabIndex = 22;
			this.lbStartPosOffset.Text = "StartPos Offset";
			this.lbStartPosOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.printFormAreas.SetUseLegacyPrinting( this.lbStartPosOffset, false );
			// 
			// tbStartPosOffset
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tbStartPosOffset, System.Drawing.Color.Empty );
			this.tbStartPosOffset.Location = new System.Drawing.Point( 58, 237 );
			this.tbStartPosOffset.Name = "tbStartPosOffset";
			this.tbStartPosOffset.Size = new System.Drawing.Size( 48, 22 );
			this.tbStartPosOffset.TabIndex = 23;
			this.tbStartPosOffset.Text = "0";
			this.tbStartPosOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.printFormAreas.SetUseLegacyPrinting( this.tbStartPosOffset, true );
			// 
			// gBDebug
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.gBDebug, System.Drawing.Color.Empty );
			this.gBDebug.Controls.Add( this.tb_W );
			this.gBDebug.Controls.Add( this.lb_W );
			this.gBDebug.Controls.Add( this.lb_C );
			this.gBDebug.Controls.Add( this.lb_B );
			this.gBDebug.Controls.Add( this.lb_A );
			this.gBDebug.Controls.Add( this.tb_C );
			this.gBDebug.Controls.Add( this.tb_B );
			this.gBDebug.Controls.Add( this.tb_A );
			this.gBDebug.Controls.Add( this.lb_HistoryControl );
			this.gBDebug.Controls.Add( this.tb_T );
			this.gBDebug.Controls.Add( this.lb_T );
			this.gBDebug.Controls.Add( this.tbRestTime );
			this.gBDebug.Controls.Add( this.btn_VerifyEEprom );
			this.gBDebug.Controls.Add( this.btnTestSensors );
			this.gBDebug.Controls.Add( this.btnTestPrintFromFiles );
			this.gBDebug.Controls.Add( this.lTon3 );
			this.gBDebug.Controls.Add( this.tBToff3 );
			this.gBDebug.Controls.Add( this.lToff3 );
			this.gBDebug.Controls.Add( this.tBTon3 );
			this.gBDebug.Controls.Add( this.lTon2 );
			this.gBDebug.Controls.Add( this.tBToff2 );
			this.gBDebug.Controls.Add( this.lToff2 );
			this.gBDebug.Controls.Add( this.tBTon2 );
			this.gBDebug.Controls.Add( this.btnDebug );
			this.gBDebug.Controls.Add( this.btnUSBConfig );
			this.gBDebug.Controls.Add( this.btnPreview );
			this.gBDebug.Controls.Add( this.btnDemoPrint );
			this.gBDebug.Controls.Add( this.tbStartPosOffset );
			this.gBDebug.Controls.Add( this.lbStartPosOffset );
			this.gBDebug.Controls.Add( this.lTon1 );
			this.gBDebug.Controls.Add( this.tBToff1 );
			this.gBDebug.Controls.Add( this.lToff1 );
			this.gBDebug.Controls.Add( this.tBTon1 );
			this.gBDebug.Controls.Add( this.label2 );
			this.gBDebug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gBDebug.Location = new System.Drawing.Point( 413, 129 );
			this.gBDebug.Name = "gBDebug";
			this.gBDebug.Size = new System.Drawing.Size( 221, 351 );
			this.gBDebug.TabIndex = 28;
			this.gBDebug.TabStop = false;
			this.gBDebug.Text = "Debug";
			this.printFormAreas.SetUseLegacyPrinting( this.gBDebug, false );
			this.gBDebug.Visible = false;
			// 
			// tb_W
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tb_W, System.Drawing.Color.Empty );
			this.tb_W.Location = new System.Drawing.Point( 125, 286 );
			this.tb_W.Name = "tb_W";
			this.tb_W.Size = new System.Drawing.Size( 29, 22 );
			this.tb_W.TabIndex = 62;
			this.tb_W.Text = "2";
			this.printFormAreas.SetUseLegacyPrinting( this.tb_W, true );
			// 
			// lb_W
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lb_W, System.Drawing.Color.Empty );
			this.lb_W.Location = new System.Drawing.Point( 106, 286 );
			this.lb_W.Name = "lb_W";
			this.lb_W.Size = new System.Drawing.Size( 19, 19 );
			this.lb_W.TabIndex = 61;
			this.lb_W.Text = "W";
			this.printFormAreas.SetUseLegacyPrinting( this.lb_W, false );
			// 
			// lb_C
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lb_C, System.Drawing.Color.Empty );
			this.lb_C.Location = new System.Drawing.Point( 134, 314 );
			this.lb_C.Name = "lb_C";
			this.lb_C.Size = new System.Drawing.Size( 20, 18 );
			this.lb_C.TabIndex = 60;
			this.lb_C.Text = "C";
			this.printFormAreas.SetUseLegacyPrinting( this.lb_C, false );
			// 
			// lb_B
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lb_B, System.Drawing.Color.Empty );
			this.lb_B.Location = new System.Drawing.Point( 77, 314 );
			this.lb_B.Name = "lb_B";
			this.lb_B.Size = new System.Drawing.Size( 19, 18 );
			this.lb_B.TabIndex = 59;
			this.lb_B.Text = "B";
			this.printFormAreas.SetUseLegacyPrinting( this.lb_B, false );
			// 
			// lb_A
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lb_A, System.Drawing.Color.Empty );
			this.lb_A.Location = new System.Drawing.Point( 19, 314 );
			this.lb_A.Name = "lb_A";
			this.lb_A.Size = new System.Drawing.Size( 19, 18 );
			this.lb_A.TabIndex = 58;
			this.lb_A.Text = "A";
			this.printFormAreas.SetUseLegacyPrinting( this.lb_A, false );
			// 
			// tb_C
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tb_C, System.Drawing.Color.Empty );
			this.tb_C.Location = new System.Drawing.Point( 154, 314 );
			this.tb_C.Name = "tb_C";
			this.tb_C.Size = new System.Drawing.Size( 28, 22 );
			this.tb_C.TabIndex = 57;
			this.tb_C.Text = "4";
			this.printFormAreas.SetUseLegacyPrinting( this.tb_C, true );
			// 
			// tb_B
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tb_B, System.Drawing.Color.Empty );
			this.tb_B.Location = new System.Drawing.Point( 96, 314 );
			this.tb_B.Name = "tb_B";
			this.tb_B.Size = new System.Drawing.Size( 29, 22 );
			this.tb_B.TabIndex = 56;
			this.tb_B.Text = "2";
			this.printFormAreas.SetUseLegacyPrinting( this.tb_B, true );
			// 
			// tb_A
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tb_A, System.Drawing.Color.Empty );
			this.tb_A.Location = new System.Drawing.Point( 38, 314 );
			this.tb_A.Name = "tb_A";
			this.tb_A.Size = new System.Drawing.Size( 29, 22 );
			this.tb_A.TabIndex = 55;
			this.tb_A.Text = "20";
			this.printFormAreas.SetUseLegacyPrinting( this.tb_A, true );
			// 
			// lb_HistoryControl
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lb_HistoryControl, System.Drawing.Color.Empty );
			this.lb_HistoryControl.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lb_HistoryControl.Location = new System.Drawing.Point( 58, 268 );
			this.lb_HistoryControl.Name = "lb_HistoryControl";
			this.lb_HistoryControl.Size = new System.Drawing.Size( 105, 18 );
			this.lb_HistoryControl.TabIndex = 54;
			this.lb_HistoryControl.Text = "History Control";
			this.printFormAreas.SetUseLegacyPrinting( this.lb_HistoryControl, false );
			// 
			// tb_T
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tb_T, System.Drawing.Color.Empty );
			this.tb_T.Location = new System.Drawing.Point( 67, 286 );
			this.tb_T.Name = "tb_T";
			this.tb_T.Size = new System.Drawing.Size( 29, 22 );
			this.tb_T.TabIndex = 53;
			this.tb_T.Text = "3";
			this.printFormAreas.SetUseLegacyPrinting( this.tb_T, true );
			// 
			// lb_T
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lb_T, System.Drawing.Color.Empty );
			this.lb_T.Location = new System.Drawing.Point( 48, 286 );
			this.lb_T.Name = "lb_T";
			this.lb_T.Size = new System.Drawing.Size( 14, 19 );
			this.lb_T.TabIndex = 52;
			this.lb_T.Text = "T";
			this.printFormAreas.SetUseLegacyPrinting( this.lb_T, false );
			// 
			// tbRestTime
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tbRestTime, System.Drawing.Color.Empty );
			this.tbRestTime.Location = new System.Drawing.Point( 144, 237 );
			this.tbRestTime.Name = "tbRestTime";
			this.tbRestTime.Size = new System.Drawing.Size( 48, 22 );
			this.tbRestTime.TabIndex = 30;
			this.tbRestTime.Text = "5000";
			this.tbRestTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.printFormAreas.SetUseLegacyPrinting( this.tbRestTime, true );
			// 
			// btn_VerifyEEprom
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btn_VerifyEEprom, System.Drawing.Color.Empty );
			this.btn_VerifyEEprom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_VerifyEEprom.Location = new System.Drawing.Point( 29, 120 );
			this.btn_VerifyEEprom.Name = "btn_VerifyEEprom";
			this.btn_VerifyEEprom.Size = new System.Drawing.Size( 173, 28 );
			this.btn_VerifyEEprom.TabIndex = 34;
			this.btn_VerifyEEprom.Text = "Verify EEprom";
			this.printFormAreas.SetUseLegacyPrinting( this.btn_VerifyEEprom, false );
			this.btn_VerifyEEprom.Click += new System.EventHandler( this.btn_VerifyEEprom_Click );
			// 
			// btnTestSensors
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnTestSensors, System.Drawing.Color.Empty );
			this.btnTestSensors.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnTestSensors.Location = new System.Drawing.Point( 29, 83 );
			this.btnTestSensors.Name = "btnTestSensors";
			this.btnTestSensors.Size = new System.Drawing.Size( 86, 37 );
			this.btnTestSensors.TabIndex = 33;
			this.btnTestSensors.Text = "Test Sensors";
			this.printFormAreas.SetUseLegacyPrinting( this.btnTestSensors, false );
			this.btnTestSensors.Click += new System.EventHandler( this.btnTestSensors_Click );
			// 
			// btnTestPrintFromFiles
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.btnTestPrintFromFiles, System.Drawing.Color.Empty );
			this.btnTestPrintFromFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnTestPrintFromFiles.Location = new System.Drawing.Point( 29, 46 );
			this.btnTestPrintFromFiles.Name = "btnTestPrintFromFiles";
			this.btnTestPrintFromFiles.Size = new System.Drawing.Size( 86, 37 );
			this.btnTestPrintFromFiles.TabIndex = 32;
			this.btnTestPrintFromFiles.Text = "Test Print From Files";
			this.printFormAreas.SetUseLegacyPrinting( this.btnTestPrintFromFiles, false );
			this.btnTestPrintFromFiles.Click += new System.EventHandler( this.btnTestPrintFromFiles_Click );
			// 
			// lTon3
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lTon3, System.Drawing.Color.Empty );
			this.lTon3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lTon3.Location = new System.Drawing.Point( 29, 194 );
			this.lTon3.Name = "lTon3";
			this.lTon3.Size = new System.Drawing.Size( 38, 16 );
			this.lTon3.TabIndex = 31;
			this.lTon3.Text = "Ton3";
			this.printFormAreas.SetUseLegacyPrinting( this.lTon3, false );
			// 
			// tBToff3
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tBToff3, System.Drawing.Color.Empty );
			this.tBToff3.Location = new System.Drawing.Point( 154, 194 );
			this.tBToff3.Name = "tBToff3";
			this.tBToff3.Size = new System.Drawing.Size( 44, 22 );
			this.tBToff3.TabIndex = 28;
			this.tBToff3.Text = "22000";
			this.printFormAreas.SetUseLegacyPrinting( this.tBToff3, true );
			// 
			// lToff3
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lToff3, System.Drawing.Color.Empty );
			this.lToff3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lToff3.Location = new System.Drawing.Point( 115, 194 );
			this.lToff3.Name = "lToff3";
			this.lToff3.Size = new System.Drawing.Size( 39, 19 );
			this.lToff3.TabIndex = 29;
			this.lToff3.Text = "Toff3";
			this.printFormAreas.SetUseLegacyPrinting( this.lToff3, false );
			// 
			// tBTon3
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tBTon3, System.Drawing.Color.Empty );
			this.tBTon3.Location = new System.Drawing.Point( 67, 194 );
			this.tBTon3.Name = "tBTon3";
			this.tBTon3.Size = new System.Drawing.Size( 45, 22 );
			this.tBTon3.TabIndex = 30;
			this.tBTon3.Text = "3500";
			this.printFormAreas.SetUseLegacyPrinting( this.tBTon3, true );
			// 
			// lTon2
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lTon2, System.Drawing.Color.Empty );
			this.lTon2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lTon2.Location = new System.Drawing.Point( 29, 175 );
			this.lTon2.Name = "lTon2";
			this.lTon2.Size = new System.Drawing.Size( 38, 17 );
			this.lTon2.TabIndex = 27;
			this.lTon2.Text = "Ton2";
			this.printFormAreas.SetUseLegacyPrinting( this.lTon2, false );
			// 
			// tBToff2
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tBToff2, System.Drawing.Color.Empty );
			this.tBToff2.Location = new System.Drawing.Point( 154, 175 );
			this.tBToff2.Name = "tBToff2";
			this.tBToff2.Size = new System.Drawing.Size( 44, 22 );
			this.tBToff2.TabIndex = 24;
			this.tBToff2.Text = "150";
			this.printFormAreas.SetUseLegacyPrinting( this.tBToff2, true );
			// 
			// lToff2
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lToff2, System.Drawing.Color.Empty );
			this.lToff2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lToff2.Location = new System.Drawing.Point( 115, 175 );
			this.lToff2.Name = "lToff2";
			this.lToff2.Size = new System.Drawing.Size( 39, 20 );
			this.lToff2.TabIndex = 25;
			this.lToff2.Text = "Toff2";
			this.printFormAreas.SetUseLegacyPrinting( this.lToff2, false );
			// 
			// tBTon2
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.tBTon2, System.Drawing.Color.Empty );
			this.tBTon2.Location = new System.Drawing.Point( 67, 175 );
			this.tBTon2.Name = "tBTon2";
			this.tBTon2.Size = new System.Drawing.Size( 45, 22 );
			this.tBTon2.TabIndex = 26;
			this.tBTon2.Text = "4500";
			this.printFormAreas.SetUseLegacyPrinting( this.tBTon2, true );
			// 
			// label2
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.label2, System.Drawing.Color.Empty );
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point( 134, 216 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 72, 27 );
			this.label2.TabIndex = 30;
			this.label2.Text = "Rest Time";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.printFormAreas.SetUseLegacyPrinting( this.label2, false );
			// 
			// btnChangeCartridge
			// 
			this.btnChangeCartridge.BackColor = System.Drawing.Color.Gray;
			this.printFormAreas.SetBackColorWhilePrinting( this.btnChangeCartridge, System.Drawing.Color.Empty );
			this.btnChangeCartridge.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnChangeCartridge.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F );
			this.btnChangeCartridge.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnChangeCartridge.Image = ( (System.Drawing.Image)( resources.GetObject( "btnChangeCartridge.Image" ) ) );
			this.btnChangeCartridge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnChangeCartridge.Location = new System.Drawing.Point( 67, 148 );
			this.btnChangeCartridge.Name = "btnChangeCartridge";
			this.btnChangeCartridge.Size = new System.Drawing.Size( 60, 57 );
			this.btnChangeCartridge.TabIndex = 29;
			this.printFormAreas.SetUseLegacyPrinting( this.btnChangeCartridge, false );
			this.btnChangeCartridge.Click += new System.EventHandler( this.btnChangeCartridge_Click );
			// 
			// cBDithering
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.cBDithering, System.Drawing.Color.Empty );
			this.cBDithering.ItemHeight = 16;
			this.cBDithering.Items.AddRange( new object[] {
            "Threshold",
            "Error Diffusion",
            "Edge Detection"} );
			this.cBDithering.Location = new System.Drawing.Point( 115, 1 );
			this.cBDithering.Name = "cBDithering";
			this.cBDithering.Size = new System.Drawing.Size( 135, 24 );
			this.cBDithering.TabIndex = 39;
			this.cBDithering.Text = "Threshold";
			this.printFormAreas.SetUseLegacyPrinting( this.cBDithering, true );
			this.cBDithering.SelectedIndexChanged += new System.EventHandler( this.cBDithering_SelectedIndexChanged );
			// 
			// pnImageEditTop
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.pnImageEditTop, System.Drawing.Color.Empty );
			this.pnImageEditTop.Controls.Add( this.label3 );
			this.pnImageEditTop.Controls.Add( this.lbCutOff );
			this.pnImageEditTop.Controls.Add( this.cBDithering );
			this.pnImageEditTop.Controls.Add( this.trkBCutOff );
			this.pnImageEditTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnImageEditTop.Location = new System.Drawing.Point( 64, 27 );
			this.pnImageEditTop.Name = "pnImageEditTop";
			this.pnImageEditTop.Size = new System.Drawing.Size( 857, 28 );
			this.pnImageEditTop.TabIndex = 30;
			this.printFormAreas.SetUseLegacyPrinting( this.pnImageEditTop, false );
			this.pnImageEditTop.Visible = false;
			// 
			// label3
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.label3, System.Drawing.Color.Empty );
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point( 19, 3 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 96, 19 );
			this.label3.TabIndex = 41;
			this.label3.Text = "Dithering Type";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.printFormAreas.SetUseLegacyPrinting( this.label3, false );
			// 
			// lbCutOff
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.lbCutOff, System.Drawing.Color.Empty );
			this.lbCutOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbCutOff.Location = new System.Drawing.Point( 269, 3 );
			this.lbCutOff.Name = "lbCutOff";
			this.lbCutOff.Size = new System.Drawing.Size( 105, 19 );
			this.lbCutOff.TabIndex = 40;
			this.lbCutOff.Text = "Intensity Cut-off";
			this.lbCutOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.printFormAreas.SetUseLegacyPrinting( this.lbCutOff, false );
			// 
			// buttonBarTop
			// 
			this.buttonBarTop.BackColor = System.Drawing.SystemColors.Control;
			this.printFormAreas.SetBackColorWhilePrinting( this.buttonBarTop, System.Drawing.Color.Empty );
			this.buttonBarTop.BorderStyle = TXTextControl.ButtonBarBorderStyle.Three_D;
			this.buttonBarTop.ButtonOffsets = new int[] {
        10,
        0,
        0,
        0,
        0,
        10,
        0,
        0,
        0,
        10,
        0,
        10,
        10,
        10,
        10,
        0,
        0,
        0,
        0,
        0};
			this.buttonBarTop.ButtonPositions = new TXTextControl.Button[] {
        TXTextControl.Button.FontName,
        TXTextControl.Button.FontSize,
        TXTextControl.Button.Bold,
        TXTextControl.Button.Italic,
        TXTextControl.Button.Underline,
        TXTextControl.Button.AlignLeft,
        TXTextControl.Button.Center,
        TXTextControl.Button.AlignRight,
        TXTextControl.Button.Justify,
        TXTextControl.Button.Bullets,
        TXTextControl.Button.Numbers,
        0,
        0,
        0,
        0,
        0,
        0,
        0,
        0,
        0};
			this.buttonBarTop.ButtonSeparators = new bool[] {
        false,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false};
			this.buttonBarTop.CausesValidation = false;
			this.buttonBarTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonBarTop.Location = new System.Drawing.Point( 64, 0 );
			this.buttonBarTop.Name = "buttonBarTop";
			this.buttonBarTop.Size = new System.Drawing.Size( 857, 27 );
			this.buttonBarTop.TabIndex = 8;
			this.buttonBarTop.Text = "buttonBarTop";
			this.printFormAreas.SetUseLegacyPrinting( this.buttonBarTop, false );
			this.buttonBarTop.Visible = false;
			// 
			// pnCurvedTextEditTop
			// 
			this.pnCurvedTextEditTop.BackColor = System.Drawing.SystemColors.Control;
			this.printFormAreas.SetBackColorWhilePrinting( this.pnCurvedTextEditTop, System.Drawing.Color.Empty );
			this.pnCurvedTextEditTop.Controls.Add( this.label4 );
			this.pnCurvedTextEditTop.Controls.Add( this.label5 );
			this.pnCurvedTextEditTop.Controls.Add( this.trkBDistanceFromCentre );
			this.pnCurvedTextEditTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnCurvedTextEditTop.Location = new System.Drawing.Point( 64, 55 );
			this.pnCurvedTextEditTop.Name = "pnCurvedTextEditTop";
			this.pnCurvedTextEditTop.Size = new System.Drawing.Size( 857, 29 );
			this.pnCurvedTextEditTop.TabIndex = 31;
			this.printFormAreas.SetUseLegacyPrinting( this.pnCurvedTextEditTop, false );
			this.pnCurvedTextEditTop.Visible = false;
			this.printFormAreas.SetVisibleWhilePrinting( this.pnCurvedTextEditTop, false );
			// 
			// label4
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.label4, System.Drawing.Color.Empty );
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point( 19, 3 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 96, 19 );
			this.label4.TabIndex = 41;
			this.label4.Text = "Curved Text";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.printFormAreas.SetUseLegacyPrinting( this.label4, false );
			// 
			// label5
			// 
			this.printFormAreas.SetBackColorWhilePrinting( this.label5, System.Drawing.Color.Empty );
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point( 230, 3 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 144, 19 );
			this.label5.TabIndex = 40;
			this.label5.Text = "Distance From Centre";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.printFormAreas.SetUseLegacyPrinting( this.label5, false );
			// 
			// trkBDistanceFromCentre
			// 
			this.trkBDistanceFromCentre.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.trkBDistanceFromCentre, System.Drawing.Color.Empty );
			this.trkBDistanceFromCentre.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.trkBDistanceFromCentre.LargeChange = 20;
			this.trkBDistanceFromCentre.Location = new System.Drawing.Point( 365, 1 );
			this.trkBDistanceFromCentre.Maximum = 450;
			this.trkBDistanceFromCentre.Minimum = 340;
			this.trkBDistanceFromCentre.Name = "trkBDistanceFromCentre";
			this.trkBDistanceFromCentre.Size = new System.Drawing.Size( 173, 39 );
			this.trkBDistanceFromCentre.TabIndex = 38;
			this.trkBDistanceFromCentre.TickFrequency = 10;
			this.printFormAreas.SetUseLegacyPrinting( this.trkBDistanceFromCentre, true );
			this.trkBDistanceFromCentre.Value = 395;
			this.trkBDistanceFromCentre.Scroll += new System.EventHandler( this.trkBDistanceFromCentre_Scroll );
			// 
			// pnPreviewWording
			// 
			this.pnPreviewWording.BackColor = System.Drawing.SystemColors.Control;
			this.printFormAreas.SetBackColorWhilePrinting( this.pnPreviewWording, System.Drawing.Color.Empty );
			this.pnPreviewWording.Controls.Add( this.pictureBox1 );
			this.pnPreviewWording.Controls.Add( this.lbPreviewWording );
			this.pnPreviewWording.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnPreviewWording.Location = new System.Drawing.Point( 64, 84 );
			this.pnPreviewWording.Name = "pnPreviewWording";
			this.pnPreviewWording.Size = new System.Drawing.Size( 857, 29 );
			this.pnPreviewWording.TabIndex = 32;
			this.printFormAreas.SetUseLegacyPrinting( this.pnPreviewWording, false );
			this.printFormAreas.SetVisibleWhilePrinting( this.pnPreviewWording, false );
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
			this.printFormAreas.SetBackColorWhilePrinting( this.pictureBox1, System.Drawing.Color.Empty );
			this.pictureBox1.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBox1.Image" ) ) );
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point( 403, 2 );
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size( 183, 23 );
			this.pictureBox1.TabIndex = 34;
			this.pictureBox1.TabStop = false;
			this.printFormAreas.SetUseLegacyPrinting( this.pictureBox1, false );
			// 
			// lbPreviewWording
			// 
			this.lbPreviewWording.BackColor = System.Drawing.SystemColors.Control;
			this.printFormAreas.SetBackColorWhilePrinting( this.lbPreviewWording, System.Drawing.Color.Empty );
			this.lbPreviewWording.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbPreviewWording.Font = new System.Drawing.Font( "Times New Roman", 18F );
			this.lbPreviewWording.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbPreviewWording.Location = new System.Drawing.Point( 0, 0 );
			this.lbPreviewWording.Name = "lbPreviewWording";
			this.lbPreviewWording.Size = new System.Drawing.Size( 857, 29 );
			this.lbPreviewWording.TabIndex = 40;
			this.lbPreviewWording.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.printFormAreas.SetUseLegacyPrinting( this.lbPreviewWording, false );
			// 
			// toolBarMain
			// 
			this.toolBarMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarMain.AutoSize = false;
			this.printFormAreas.SetBackColorWhilePrinting( this.toolBarMain, System.Drawing.Color.Transparent );
			this.toolBarMain.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.toolBarMainButton1,
            this.toolBarMainButton2,
            this.toolBarMainButton3,
            this.toolBarMainButton4,
            this.toolBarMainButton5,
            this.toolBarMainButton6} );
			this.toolBarMain.ButtonSize = new System.Drawing.Size( 45, 45 );
			this.toolBarMain.Divider = false;
			this.toolBarMain.Dock = System.Windows.Forms.DockStyle.Left;
			this.toolBarMain.DropDownArrows = true;
			this.toolBarMain.ImageList = this.imageListTorlafenLeftMenu;
			this.toolBarMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toolBarMain.Location = new System.Drawing.Point( 0, 0 );
			this.toolBarMain.Name = "toolBarMain";
			this.toolBarMain.ShowToolTips = true;
			this.toolBarMain.Size = new System.Drawing.Size( 64, 614 );
			this.toolBarMain.TabIndex = 33;
			this.printFormAreas.SetUseLegacyPrinting( this.toolBarMain, true );
			this.toolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.toolBarMain_ButtonClick );
			// 
			// toolBarMainButton1
			// 
			this.toolBarMainButton1.ImageIndex = 0;
			this.toolBarMainButton1.Tag = "New";
			this.toolBarMainButton1.Text = "New";
			this.toolBarMainButton1.ToolTipText = "New Project";
			// 
			// toolBarMainButton2
			// 
			this.toolBarMainButton2.ImageIndex = 1;
			this.toolBarMainButton2.Tag = "Open";
			this.toolBarMainButton2.Text = "Open";
			this.toolBarMainButton2.ToolTipText = "Open Project";
			// 
			// toolBarMainButton3
			// 
			this.toolBarMainButton3.ImageIndex = 2;
			this.toolBarMainButton3.Tag = "Save";
			this.toolBarMainButton3.Text = "Save";
			this.toolBarMainButton3.ToolTipText = "Save Project";
			// 
			// toolBarMainButton4
			// 
			this.toolBarMainButton4.ImageIndex = 3;
			this.toolBarMainButton4.Tag = "Print";
			this.toolBarMainButton4.Text = "Print";
			this.toolBarMainButton4.ToolTipText = "Print to CD/DVD";
			// 
			// toolBarMainButton5
			// 
			this.toolBarMainButton5.ImageIndex = 4;
			this.toolBarMainButton5.Tag = "ZoomIn";
			this.toolBarMainButton5.Text = "Zoom In";
			this.toolBarMainButton5.ToolTipText = "Zoom In";
			// 
			// toolBarMainButton6
			// 
			this.toolBarMainButton6.ImageIndex = 5;
			this.toolBarMainButton6.Tag = "ZoomOut";
			this.toolBarMainButton6.Text = "Zoom Out";
			this.toolBarMainButton6.ToolTipText = "Zoom Out";
			// 
			// imageListTorlafenLeftMenu
			// 
			this.imageListTorlafenLeftMenu.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListTorlafenLeftMenu.ImageSize = new System.Drawing.Size( 25, 25 );
			this.imageListTorlafenLeftMenu.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListTorlafenLeftMenu.ImageStream" ) ) );
			this.imageListTorlafenLeftMenu.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnCleanPrintHead
			// 
			this.btnCleanPrintHead.BackColor = System.Drawing.SystemColors.Control;
			this.printFormAreas.SetBackColorWhilePrinting( this.btnCleanPrintHead, System.Drawing.Color.Empty );
			this.btnCleanPrintHead.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnCleanPrintHead.BackgroundImage" ) ) );
			this.btnCleanPrintHead.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCleanPrintHead.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F );
			this.btnCleanPrintHead.Image = ( (System.Drawing.Image)( resources.GetObject( "btnCleanPrintHead.Image" ) ) );
			this.btnCleanPrintHead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCleanPrintHead.Location = new System.Drawing.Point( 221, 148 );
			this.btnCleanPrintHead.Name = "btnCleanPrintHead";
			this.btnCleanPrintHead.Size = new System.Drawing.Size( 60, 57 );
			this.btnCleanPrintHead.TabIndex = 34;
			this.printFormAreas.SetUseLegacyPrinting( this.btnCleanPrintHead, false );
			this.btnCleanPrintHead.Visible = false;
			this.btnCleanPrintHead.Click += new System.EventHandler( this.btnCleanPrintHead_Click );
			// 
			// imageListValdabex1
			// 
			this.imageListValdabex1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListValdabex1.ImageSize = new System.Drawing.Size( 25, 25 );
			this.imageListValdabex1.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListValdabex1.ImageStream" ) ) );
			this.imageListValdabex1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// openFileDialogDLP
			// 
			this.openFileDialogDLP.Filter = "DiscLabels files(*.dlp)|*.dlp";
			// 
			// saveFileDialogDLP
			// 
			this.saveFileDialogDLP.DefaultExt = "dlp";
			this.saveFileDialogDLP.FileName = "DiscLabels1.dlp";
			this.saveFileDialogDLP.Filter = "DiscLabels files(*.dlp)|*.dlp";
			// 
			// openFileDialogBIN
			// 
			this.openFileDialogBIN.Filter = "BIN files(*.bin)|*.bin";
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemFileNew,
            this.menuItemFileOpen,
            this.menuItem14,
            this.menuItemFileSave,
            this.menuItemFileSaveAs,
            this.menuItem16,
            this.menuItemFilePrint,
            this.menuItemFilePrintPreview,
            this.menuItemFileChangeCartridge,
            this.menuItemCleanPrintHead,
            this.menuItemFileResetPrinter,
            this.menuItem21,
            this.menuItemFilePreferences,
            this.menuItem22,
            this.menuItemFileExit} );
			this.menuItemFile.Text = "&File";
			// 
			// menuItemFileNew
			// 
			this.menuItemFileNew.Index = 0;
			this.menuItemFileNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.menuItemFileNew.Text = "&New";
			this.menuItemFileNew.Click += new System.EventHandler( this.menuItemFileNew_Click );
			// 
			// menuItemFileOpen
			// 
			this.menuItemFileOpen.Index = 1;
			this.menuItemFileOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.menuItemFileOpen.Text = "&Open...";
			this.menuItemFileOpen.Click += new System.EventHandler( this.menuItemFileOpen_Click );
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 2;
			this.menuItem14.Text = "-";
			// 
			// menuItemFileSave
			// 
			this.menuItemFileSave.Index = 3;
			this.menuItemFileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItemFileSave.Text = "&Save";
			this.menuItemFileSave.Click += new System.EventHandler( this.menuItemFileSave_Click );
			// 
			// menuItemFileSaveAs
			// 
			this.menuItemFileSaveAs.Index = 4;
			this.menuItemFileSaveAs.Text = "Save &As...";
			this.menuItemFileSaveAs.Click += new System.EventHandler( this.menuItemFileSaveAs_Click );
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 5;
			this.menuItem16.Text = "-";
			// 
			// menuItemFilePrint
			// 
			this.menuItemFilePrint.Index = 6;
			this.menuItemFilePrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuItemFilePrint.Text = "&Print...";
			this.menuItemFilePrint.Click += new System.EventHandler( this.menuItemPrint_Click );
			// 
			// menuItemFilePrintPreview
			// 
			this.menuItemFilePrintPreview.Index = 7;
			this.menuItemFilePrintPreview.Text = "Pr&int Preview...";
			this.menuItemFilePrintPreview.Visible = false;
			// 
			// menuItemFileChangeCartridge
			// 
			this.menuItemFileChangeCartridge.Index = 8;
			this.menuItemFileChangeCartridge.Text = "&Change Cartridge...";
			this.menuItemFileChangeCartridge.Click += new System.EventHandler( this.menuItemFileChangeCartridge_Click );
			// 
			// menuItemCleanPrintHead
			// 
			this.menuItemCleanPrintHead.Index = 9;
			this.menuItemCleanPrintHead.Text = "C&lean PrintHead...";
			this.menuItemCleanPrintHead.Click += new System.EventHandler( this.menuItemCleanPrintHead_Click );
			// 
			// menuItemFileResetPrinter
			// 
			this.menuItemFileResetPrinter.Index = 10;
			this.menuItemFileResetPrinter.Text = "&Reset Printer...";
			this.menuItemFileResetPrinter.Click += new System.EventHandler( this.menuItemFileResetPrinter_Click );
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 11;
			this.menuItem21.Text = "-";
			// 
			// menuItemFilePreferences
			// 
			this.menuItemFilePreferences.Index = 12;
			this.menuItemFilePreferences.Text = "Pre&ferences...";
			this.menuItemFilePreferences.Click += new System.EventHandler( this.menuItemFilePreferences_Click );
			// 
			// menuItem22
			// 
			this.menuItem22.Index = 13;
			this.menuItem22.Text = "-";
			// 
			// menuItemFileExit
			// 
			this.menuItemFileExit.Index = 14;
			this.menuItemFileExit.Text = "E&xit";
			this.menuItemFileExit.Click += new System.EventHandler( this.menuItemFileExit_Click );
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Index = 1;
			this.menuItemEdit.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemEditUndo,
            this.menuItemEditRedo,
            this.menuItem24,
            this.menuItemEditCut,
            this.menuItemEditCopy,
            this.menuItemEditPaste,
            this.menuItem28,
            this.menuItemEditDelete,
            this.menuItemEditSelectAll,
            this.menuItem1,
            this.menuItemEditImage,
            this.menuItemEditFormattedText,
            this.menuItemEditCurvedText} );
			this.menuItemEdit.Text = "&Edit";
			this.menuItemEdit.Popup += new System.EventHandler( this.menuItemEdit_Popup );
			// 
			// menuItemEditUndo
			// 
			this.menuItemEditUndo.Enabled = false;
			this.menuItemEditUndo.Index = 0;
			this.menuItemEditUndo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			this.menuItemEditUndo.Text = "&Undo";
			this.menuItemEditUndo.Click += new System.EventHandler( this.menuItemEditUndo_Click );
			// 
			// menuItemEditRedo
			// 
			this.menuItemEditRedo.Enabled = false;
			this.menuItemEditRedo.Index = 1;
			this.menuItemEditRedo.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
			this.menuItemEditRedo.Text = "&Redo";
			this.menuItemEditRedo.Click += new System.EventHandler( this.menuItemEditRedo_Click );
			// 
			// menuItem24
			// 
			this.menuItem24.Index = 2;
			this.menuItem24.Text = "-";
			// 
			// menuItemEditCut
			// 
			this.menuItemEditCut.Enabled = false;
			this.menuItemEditCut.Index = 3;
			this.menuItemEditCut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.menuItemEditCut.Text = "Cu&t";
			this.menuItemEditCut.Click += new System.EventHandler( this.menuItemEditCut_Click );
			// 
			// menuItemEditCopy
			// 
			this.menuItemEditCopy.Enabled = false;
			this.menuItemEditCopy.Index = 4;
			this.menuItemEditCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menuItemEditCopy.Text = "&Copy";
			this.menuItemEditCopy.Click += new System.EventHandler( this.menuItemEditCopy_Click );
			// 
			// menuItemEditPaste
			// 
			this.menuItemEditPaste.Enabled = false;
			this.menuItemEditPaste.Index = 5;
			this.menuItemEditPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuItemEditPaste.Text = "&Paste";
			this.menuItemEditPaste.Click += new System.EventHandler( this.menuItemEditPaste_Click );
			// 
			// menuItem28
			// 
			this.menuItem28.Index = 6;
			this.menuItem28.Text = "-";
			// 
			// menuItemEditDelete
			// 
			this.menuItemEditDelete.Enabled = false;
			this.menuItemEditDelete.Index = 7;
			this.menuItemEditDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.menuItemEditDelete.Text = "D&elete";
			this.menuItemEditDelete.Click += new System.EventHandler( this.menuItemEditDelete_Click );
			// 
			// menuItemEditSelectAll
			// 
			this.menuItemEditSelectAll.Enabled = false;
			this.menuItemEditSelectAll.Index = 8;
			this.menuItemEditSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.menuItemEditSelectAll.Text = "Select &All";
			this.menuItemEditSelectAll.Click += new System.EventHandler( this.menuItemEditSelectAll_Click );
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 9;
			this.menuItem1.Text = "-";
			// 
			// menuItemEditImage
			// 
			this.menuItemEditImage.Index = 10;
			this.menuItemEditImage.Text = "&Image";
			this.menuItemEditImage.Click += new System.EventHandler( this.menuItemEditImage_Click );
			// 
			// menuItemEditFormattedText
			// 
			this.menuItemEditFormattedText.Index = 11;
			this.menuItemEditFormattedText.Text = "&Formatted Text";
			this.menuItemEditFormattedText.Click += new System.EventHandler( this.menuItemEditFormattedText_Click );
			// 
			// menuItemEditCurvedText
			// 
			this.menuItemEditCurvedText.Index = 12;
			this.menuItemEditCurvedText.Text = "Cur&ved Text";
			this.menuItemEditCurvedText.Click += new System.EventHandler( this.menuItemEditCurvedText_Click );
			// 
			// menuItemLayout
			// 
			this.menuItemLayout.Index = 2;
			this.menuItemLayout.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemLayoutTopArea,
            this.menuItemLayoutRightArea,
            this.menuItemLayoutBottomArea,
            this.menuItemLayoutLeftArea,
            this.menuItemLayoutPreview} );
			this.menuItemLayout.Text = "&Layout";
			// 
			// menuItemLayoutTopArea
			// 
			this.menuItemLayoutTopArea.Index = 0;
			this.menuItemLayoutTopArea.Text = "&Top Area";
			this.menuItemLayoutTopArea.Click += new System.EventHandler( this.menuItemLayoutTopArea_Click );
			// 
			// menuItemLayoutRightArea
			// 
			this.menuItemLayoutRightArea.Index = 1;
			this.menuItemLayoutRightArea.Text = "&Right Area";
			this.menuItemLayoutRightArea.Click += new System.EventHandler( this.menuItemLayoutRightArea_Click );
			// 
			// menuItemLayoutBottomArea
			// 
			this.menuItemLayoutBottomArea.Index = 2;
			this.menuItemLayoutBottomArea.Text = "&Bottom Area";
			this.menuItemLayoutBottomArea.Click += new System.EventHandler( this.menuItemLayoutBottomArea_Click );
			// 
			// menuItemLayoutLeftArea
			// 
			this.menuItemLayoutLeftArea.Index = 3;
			this.menuItemLayoutLeftArea.Text = "&Left Area";
			this.menuItemLayoutLeftArea.Click += new System.EventHandler( this.menuItemLayoutLeftArea_Click );
			// 
			// menuItemLayoutPreview
			// 
			this.menuItemLayoutPreview.Checked = true;
			this.menuItemLayoutPreview.Index = 4;
			this.menuItemLayoutPreview.Text = "&Preview";
			this.menuItemLayoutPreview.Click += new System.EventHandler( this.menuItemLayoutPreview_Click );
			// 
			// menuItemFormat
			// 
			this.menuItemFormat.Enabled = false;
			this.menuItemFormat.Index = 3;
			this.menuItemFormat.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemFormatFont,
            this.menuItemFormatParagraph,
            this.menuItemFormatBulletsNumbering,
            this.menuItem43,
            this.menuItemFormatTabs,
            this.menuItem44,
            this.menuItemFormatBlackOnWhite,
            this.menuItemFormatWhiteOnBlack} );
			this.menuItemFormat.Text = "F&ormat";
			this.menuItemFormat.Popup += new System.EventHandler( this.menuItemFormat_Popup );
			// 
			// menuItemFormatFont
			// 
			this.menuItemFormatFont.Index = 0;
			this.menuItemFormatFont.Text = "&Font..";
			this.menuItemFormatFont.Visible = false;
			this.menuItemFormatFont.Click += new System.EventHandler( this.menuItemFormatFont_Click );
			// 
			// menuItemFormatParagraph
			// 
			this.menuItemFormatParagraph.Index = 1;
			this.menuItemFormatParagraph.Text = "&Paragraph...";
			this.menuItemFormatParagraph.Click += new System.EventHandler( this.menuItemFormatParagraph_Click );
			// 
			// menuItemFormatBulletsNumbering
			// 
			this.menuItemFormatBulletsNumbering.Index = 2;
			this.menuItemFormatBulletsNumbering.Text = "Bullets and &Numbering...";
			this.menuItemFormatBulletsNumbering.Click += new System.EventHandler( this.menuItemFormatBulletsNumbering_Click );
			// 
			// menuItem43
			// 
			this.menuItem43.Index = 3;
			this.menuItem43.Text = "-";
			// 
			// menuItemFormatTabs
			// 
			this.menuItemFormatTabs.Index = 4;
			this.menuItemFormatTabs.Text = "&Tabs...";
			this.menuItemFormatTabs.Click += new System.EventHandler( this.menuItemFormatTabs_Click );
			// 
			// menuItem44
			// 
			this.menuItem44.Index = 5;
			this.menuItem44.Text = "-";
			// 
			// menuItemFormatBlackOnWhite
			// 
			this.menuItemFormatBlackOnWhite.Checked = true;
			this.menuItemFormatBlackOnWhite.Index = 6;
			this.menuItemFormatBlackOnWhite.Text = "&Black On White";
			this.menuItemFormatBlackOnWhite.Click += new System.EventHandler( this.menuItemFormatBlackOnWhite_Click );
			// 
			// menuItemFormatWhiteOnBlack
			// 
			this.menuItemFormatWhiteOnBlack.Index = 7;
			this.menuItemFormatWhiteOnBlack.Text = "&White On Black";
			this.menuItemFormatWhiteOnBlack.Click += new System.EventHandler( this.menuItemFormatWhiteOnBlack_Click );
			// 
			// menuItemTable
			// 
			this.menuItemTable.Enabled = false;
			this.menuItemTable.Index = 4;
			this.menuItemTable.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemTableInsert,
            this.menuItemTableDelete,
            this.menuItemTableSelect,
            this.menuItem83,
            this.menuItemTableGridLines,
            this.menuItem82,
            this.menuItemTableProperties} );
			this.menuItemTable.Text = "T&able";
			this.menuItemTable.Popup += new System.EventHandler( this.menuItemTable_Popup );
			// 
			// menuItemTableInsert
			// 
			this.menuItemTableInsert.Index = 0;
			this.menuItemTableInsert.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemTableInsertTable,
            this.menuItemTableInsertColumnLeft,
            this.menuItemTableInsertColumnRight,
            this.menuItemTableInsertRowAbove,
            this.menuItemTableInsertRowBelow} );
			this.menuItemTableInsert.Text = "&Insert";
			this.menuItemTableInsert.Popup += new System.EventHandler( this.menuItemTableInsert_Popup );
			// 
			// menuItemTableInsertTable
			// 
			this.menuItemTableInsertTable.Index = 0;
			this.menuItemTableInsertTable.Text = "&Table...";
			this.menuItemTableInsertTable.Click += new System.EventHandler( this.menuItemTableInsertTable_Click );
			// 
			// menuItemTableInsertColumnLeft
			// 
			this.menuItemTableInsertColumnLeft.Index = 1;
			this.menuItemTableInsertColumnLeft.Text = "Column to the &Left";
			this.menuItemTableInsertColumnLeft.Click += new System.EventHandler( this.menuItemTableInsertColumnLeft_Click );
			// 
			// menuItemTableInsertColumnRight
			// 
			this.menuItemTableInsertColumnRight.Index = 2;
			this.menuItemTableInsertColumnRight.Text = "Column to the &Right";
			this.menuItemTableInsertColumnRight.Click += new System.EventHandler( this.menuItemTableInsertColumnRight_Click );
			// 
			// menuItemTableInsertRowAbove
			// 
			this.menuItemTableInsertRowAbove.Index = 3;
			this.menuItemTableInsertRowAbove.Text = "Row &Above";
			this.menuItemTableInsertRowAbove.Click += new System.EventHandler( this.menuItemTableInsertRowAbove_Click );
			// 
			// menuItemTableInsertRowBelow
			// 
			this.menuItemTableInsertRowBelow.Index = 4;
			this.menuItemTableInsertRowBelow.Text = "Row &Below";
			this.menuItemTableInsertRowBelow.Click += new System.EventHandler( this.menuItemTableInsertRowBelow_Click );
			// 
			// menuItemTableDelete
			// 
			this.menuItemTableDelete.Index = 1;
			this.menuItemTableDelete.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemTableDeleteTable,
            this.menuItemTableDeleteColumn,
            this.menuItemTableDeleteRow} );
			this.menuItemTableDelete.Text = "&Delete";
			this.menuItemTableDelete.Popup += new System.EventHandler( this.menuItemTableDelete_Popup );
			// 
			// menuItemTableDeleteTable
			// 
			this.menuItemTableDeleteTable.Index = 0;
			this.menuItemTableDeleteTable.Text = "&Table";
			this.menuItemTableDeleteTable.Click += new System.EventHandler( this.menuItemTableDeleteTable_Click );
			// 
			// menuItemTableDeleteColumn
			// 
			this.menuItemTableDeleteColumn.Index = 1;
			this.menuItemTableDeleteColumn.Text = "&Column";
			this.menuItemTableDeleteColumn.Click += new System.EventHandler( this.menuItemTableDeleteColumn_Click );
			// 
			// menuItemTableDeleteRow
			// 
			this.menuItemTableDeleteRow.Index = 2;
			this.menuItemTableDeleteRow.Text = "&Row";
			this.menuItemTableDeleteRow.Click += new System.EventHandler( this.menuItemTableDeleteRow_Click );
			// 
			// menuItemTableSelect
			// 
			this.menuItemTableSelect.Index = 2;
			this.menuItemTableSelect.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemTableSelectTable,
            this.menuItemTableSelectRow,
            this.menuItemTableSelectCell} );
			this.menuItemTableSelect.Text = "&Select";
			this.menuItemTableSelect.Popup += new System.EventHandler( this.menuItemTableSelect_Popup );
			// 
			// menuItemTableSelectTable
			// 
			this.menuItemTableSelectTable.Index = 0;
			this.menuItemTableSelectTable.Text = "&Table";
			this.menuItemTableSelectTable.Click += new System.EventHandler( this.menuItemTableSelectTable_Click );
			// 
			// menuItemTableSelectRow
			// 
			this.menuItemTableSelectRow.Index = 1;
			this.menuItemTableSelectRow.Text = "&Row";
			this.menuItemTableSelectRow.Click += new System.EventHandler( this.menuItemTableSelectRow_Click );
			// 
			// menuItemTableSelectCell
			// 
			this.menuItemTableSelectCell.Index = 2;
			this.menuItemTableSelectCell.Text = "&Cell";
			this.menuItemTableSelectCell.Click += new System.EventHandler( this.menuItemTableSelectCell_Click );
			// 
			// menuItem83
			// 
			this.menuItem83.Index = 3;
			this.menuItem83.Text = "-";
			// 
			// menuItemTableGridLines
			// 
			this.menuItemTableGridLines.Checked = true;
			this.menuItemTableGridLines.Index = 4;
			this.menuItemTableGridLines.Text = "&Grid Lines";
			this.menuItemTableGridLines.Click += new System.EventHandler( this.menuItemTableGridLines_Click );
			// 
			// menuItem82
			// 
			this.menuItem82.Index = 5;
			this.menuItem82.Text = "-";
			// 
			// menuItemTableProperties
			// 
			this.menuItemTableProperties.Index = 6;
			this.menuItemTableProperties.Text = "&Properties...";
			this.menuItemTableProperties.Click += new System.EventHandler( this.menuItemTableProperties_Click );
			// 
			// menuItemTools
			// 
			this.menuItemTools.Index = 5;
			this.menuItemTools.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemToolsCarriageHomeandClearSettings,
            this.menuItemToolsTestPrint,
            this.menuItemToolsDebug,
            this.menuItemToolsDebugOff} );
			this.menuItemTools.Text = "&Tools";
			// 
			// menuItemToolsCarriageHomeandClearSettings
			// 
			this.menuItemToolsCarriageHomeandClearSettings.Index = 0;
			this.menuItemToolsCarriageHomeandClearSettings.Text = "Carriage &Home and Clear Settings";
			this.menuItemToolsCarriageHomeandClearSettings.Click += new System.EventHandler( this.menuItemToolsCarriageHomeandClearSettings_Click );
			// 
			// menuItemToolsTestPrint
			// 
			this.menuItemToolsTestPrint.Index = 1;
			this.menuItemToolsTestPrint.Text = "&Test Print";
			this.menuItemToolsTestPrint.Click += new System.EventHandler( this.menuItemToolsTestPrint_Click );
			// 
			// menuItemToolsDebug
			// 
			this.menuItemToolsDebug.Index = 2;
			this.menuItemToolsDebug.Text = "De&bug";
			this.menuItemToolsDebug.Click += new System.EventHandler( this.menuItemToolsDebug_Click );
			// 
			// menuItemToolsDebugOff
			// 
			this.menuItemToolsDebugOff.Index = 3;
			this.menuItemToolsDebugOff.Text = "Debug &Off";
			this.menuItemToolsDebugOff.Visible = false;
			this.menuItemToolsDebugOff.Click += new System.EventHandler( this.menuItemToolsDebugOff_Click );
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 6;
			this.menuItemHelp.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemHelpHelpTopics,
            this.menuItemHelpOrderSupplies,
            this.menuItemHelpWebsite,
            this.menuItemHelpAbout} );
			this.menuItemHelp.Text = "&Help";
			// 
			// menuItemHelpHelpTopics
			// 
			this.menuItemHelpHelpTopics.Index = 0;
			this.menuItemHelpHelpTopics.Text = "&Help Topics";
			this.menuItemHelpHelpTopics.Click += new System.EventHandler( this.menuItemHelpHelpTopics_Click );
			// 
			// menuItemHelpOrderSupplies
			// 
			this.menuItemHelpOrderSupplies.Index = 1;
			this.menuItemHelpOrderSupplies.Text = "&Order Supplies";
			this.menuItemHelpOrderSupplies.Click += new System.EventHandler( this.menuItemHelpOrderSupplies_Click );
			// 
			// menuItemHelpWebsite
			// 
			this.menuItemHelpWebsite.Index = 2;
			this.menuItemHelpWebsite.Text = "Dranetro &Website";
			this.menuItemHelpWebsite.Visible = false;
			this.menuItemHelpWebsite.Click += new System.EventHandler( this.menuItemHelpWebsite_Click );
			// 
			// menuItemHelpAbout
			// 
			this.menuItemHelpAbout.Index = 3;
			this.menuItemHelpAbout.Text = "&About CD/DVD Printer Application";
			this.menuItemHelpAbout.Click += new System.EventHandler( this.menuItemHelpAbout_Click );
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemLayout,
            this.menuItemFormat,
            this.menuItemTable,
            this.menuItemTools,
            this.menuItemHelp} );
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size( 96, 96 );
			this.imageList1.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList1.ImageStream" ) ) );
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmMain
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size( 6, 15 );
			this.BackColor = System.Drawing.SystemColors.Control;
			this.printFormAreas.SetBackColorWhilePrinting( this, System.Drawing.Color.Transparent );
			this.ClientSize = new System.Drawing.Size( 921, 614 );
			this.Controls.Add( this.gBInput1 );
			this.Controls.Add( this.gBInput2 );
			this.Controls.Add( this.gBInput3 );
			this.Controls.Add( this.gBInput4 );
			this.Controls.Add( this.btnCleanPrintHead );
			this.Controls.Add( this.gBDebug );
			this.Controls.Add( this.btnChangeCartridge );
			this.Controls.Add( this.btnPrint );
			this.Controls.Add( this.pnPreviewWording );
			this.Controls.Add( this.pnCurvedTextEditTop );
			this.Controls.Add( this.pnImageEditTop );
			this.Controls.Add( this.buttonBarTop );
			this.Controls.Add( this.gBCDLayout );
			this.Controls.Add( this.toolBarMain );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size( 555, 560 );
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CD/DVD Printer Application";
			this.printFormAreas.SetUseLegacyPrinting( this, false );
			this.Resize += new System.EventHandler( this.frmMain_Resize );
			this.Closing += new System.ComponentModel.CancelEventHandler( this.frmMain_Closing );
			this.Load += new System.EventHandler( this.frmMain_Load );
			this.gBInput1.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.trkBCutOff ) ).EndInit();
			this.gBInput2.ResumeLayout( false );
			this.gBInput3.ResumeLayout( false );
			this.gBInput4.ResumeLayout( false );
			this.gBDebug.ResumeLayout( false );
			this.pnImageEditTop.ResumeLayout( false );
			this.pnCurvedTextEditTop.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.trkBDistanceFromCentre ) ).EndInit();
			this.pnPreviewWording.ResumeLayout( false );
			this.ResumeLayout( false );

		}
	}
}
