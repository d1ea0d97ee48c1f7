/*
 * Exercises the main form end to end through the MainWindow helper: saving and opening layouts,
 * including hand-written files, inserting and dithering pictures, printing, formatted text and
 * tables, cartridge changes, help and settings. Each test instance gets its own temporary folder,
 * made in the constructor and deleted with its contents in Dispose, and the Printer is reset on
 * both sides. A modal dialog is answered by arming AnswerDialog, AnswerFileDialog or AnswerMessage
 * before the click that opens it, since that click does not return until the dialog closes.
 * Several tests steer the printer's output and reported status through environment variables set
 * in the test process.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CDEditor;
using Xunit;

namespace CDEditor.Tests
{
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// A GUID without hyphens makes the folder name unique, so no two test instances share
        /// files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cdeditor-" + Guid.NewGuid().ToString("N"));

        public MainWindowTests()
        {
            Directory.CreateDirectory(folder);
            Printer.Reset();
        }

        public void Dispose()
        {
            Printer.Reset();
            Directory.Delete(folder, true);
        }

        /// <summary>A picture file: a black band across the middle of a white picture of that size.</summary>
        private string Picture(int width, int height)
        {
            // The size is part of the file name, so two sizes give two files, while asking again
            // for one size overwrites it.
            string path = Path.Combine(folder, "picture" + width + "x" + height + ".png");
            using (Bitmap picture = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    // The band shades from black at the left edge to gray at the right and covers
                    // the middle half of the height; for 400 by 100 it fills rows 25 to 74.
                    using (LinearGradientBrush band = new LinearGradientBrush(new Point(0, 0), new Point(width, 0), Color.Black, Color.Gray))
                        g.FillRectangle(band, 0, height / 4, width, height / 2);
                }
                picture.Save(path, ImageFormat.Png);
            }
            return path;
        }

        private static void InsertImage(MainWindow window, int area, string path)
        {
            window.Call("area" + area + "Activate");
            window.Click("menuItemEditImage_Click");
            MainWindow.AnswerFileDialog(path);
            // The file dialog answer is armed before toolbar button 1 is pressed, since that press
            // is expected to open the dialog; the answer's timer fires while the dialog runs
            // modally.
            window.ClickToolBar("tBImageEdit" + area + "_ButtonClick", "tBImageEdit" + area + "Button1");
        }

        private static void EnterCurvedText(MainWindow window, int area, string text)
        {
            window.Call("area" + area + "Activate");
            window.Click("menuItemEditCurvedText_Click");
            // As with the file dialog, the curved text answer is armed before the toolbar press
            // that opens the dialog.
            MainWindow.AnswerDialog(form => form is frmEnterCurvedText, delegate(Form dialog)
            {
                ((frmEnterCurvedText)dialog).textBox1.Text = text;
                dialog.AcceptButton.PerformClick();
            });
            window.ClickToolBar("tBCurvedTextEdit" + area + "_ButtonClick", "tBCurvedTextEdit" + area + "Button1");
        }

        private static void TypeText(MainWindow window, int area, string text)
        {
            window.Call("area" + area + "Activate");
            // Text goes in through SelectedText at the caret rather than by replacing the
            // control's whole text.
            window.Get<TXTextControl.TextControl>("TXInput" + area).SelectedText = text;
        }

        private static Bitmap Preview(MainWindow window, int area)
        {
            // A new Bitmap copies the current image, so later redraws of the preview leave the
            // copy unchanged.
            return new Bitmap(window.Get<PictureBox>("pBImage" + area).Image);
        }

        private static bool SamePixels(Bitmap a, Bitmap b)
        {
            // Only a's size is walked, so b must be at least as large or GetPixel throws; the loop
            // stops at the first differing pixel.
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return false;
            return true;
        }

        [Fact]
        public void LayoutSavedAsAndOpenedAgainComesBackTheSame()
        {
            string layout = Path.Combine(folder, "label.dlp"), empty = Path.Combine(folder, "empty.dlp");
            using (MainWindow window = new MainWindow())
            {
                TypeText(window, 1, "Holiday photos 2026");
                InsertImage(window, 2, Picture(120, 300));
                EnterCurvedText(window, 3, "Around the disc");
                // The image size is read before saving, since after reopening only the size can be
                // compared, not the same object.
                Size imageSize = window.Get<Image>("_image2").Size;
                // The answer is armed first because Save As opens the file dialog and does not
                // return until it closes.
                MainWindow.AnswerFileDialog(layout);
                window.Click("menuItemFileSaveAs_Click");
                Assert.True(File.Exists(layout));

                window.Click("menuItemFileNew_Click");
                Assert.Equal("", window.Get<TXTextControl.TextControl>("TXInput1").Text);
                Assert.Null(window.Get<Image>("_image2"));

                MainWindow.AnswerFileDialog(layout);
                window.Click("menuItemFileOpen_Click");
                Assert.Equal("Holiday photos 2026", window.Get<TXTextControl.TextControl>("TXInput1").Text);
                Assert.Equal(imageSize, window.Get<Image>("_image2").Size);
                Assert.Equal((byte)0, window.Get<byte>("area2LastEditMode"));
                Assert.Equal("Around the disc", window.Get<string>("curvedText3"));
                Assert.Equal((byte)2, window.Get<byte>("area3LastEditMode"));
                // EnterCurvedText never moves the distance, so 395 is what area 3 must reopen
                // with.
                Assert.Equal(395, window.Get<int>("distFromCentre3"));
                Assert.NotNull(window.Get<PictureBox>("pBCurvedText3").Image);

                // A layout whose sections are marked empty leaves no text, image or curved text of the one before.
                using (BinaryWriter writer = new BinaryWriter(File.Create(empty)))
                {
                    // The file starts with the program's own DLP_File_Markers values, and the byte
                    // run after them is written as it stands; opening it must leave areas 1 to 3
                    // with no text, image or curved text from the layout before.
                    writer.Write(DLP_File_Markers.DLP_File_ID);
                    writer.Write(DLP_File_Markers.Settings);
                    writer.Write(new byte[] { 5, 0, 1, 1, 1, 1, 13, 23, 32, 37, 42, 47, 67, 89, 147, 169, 233, 249 });
                }
                MainWindow.AnswerFileDialog(empty);
                window.Click("menuItemFileOpen_Click");
                Assert.Equal("", window.Get<TXTextControl.TextControl>("TXInput1").Text);
                Assert.Null(window.Get<Image>("_image2"));
                Assert.Null(window.Get<string>("curvedText3"));
            }
        }

        [Fact]
        public void DamagedOrLockedLayoutIsRefused()
        {
            // This file starts like the empty layout but stops after six bytes and ends with a
            // byte of 99, which the reader must refuse.
            string layout = Path.Combine(folder, "damaged.dlp");
            using (BinaryWriter writer = new BinaryWriter(File.Create(layout)))
            {
                writer.Write(DLP_File_Markers.DLP_File_ID);
                writer.Write(DLP_File_Markers.Settings);
                writer.Write(new byte[] { 5, 0, 1, 1, 1, 1 });
                writer.Write((byte)99);
            }
            using (MainWindow window = new MainWindow())
            {
                // OpenFileDLP is called directly and must return false rather than throw; the
                // second call holds the file open with FileShare.None so the form cannot read it
                // at all.
                Assert.False((bool)window.Call("OpenFileDLP", layout));
                using (File.Open(layout, FileMode.Open, FileAccess.Read, FileShare.None))
                    Assert.False((bool)window.Call("OpenFileDLP", layout));
            }
        }

        [Fact]
        public void EmptyCurvedTextKeepsNoDisposedPictureWhenTheDistanceMoves()
        {
            string layout = Path.Combine(folder, "empty-curve.dlp");
            using (BinaryWriter writer = new BinaryWriter(File.Create(layout)))
            {
                writer.Write(DLP_File_Markers.DLP_File_ID);
                writer.Write(DLP_File_Markers.Settings);
                writer.Write(new byte[] { 5, 0, 2, 1, 1, 1, 13, 23, 32, 37, 42, 47, 67, 89, 139 });
                // BinaryWriter writes the empty string as a single zero length byte, so the curved
                // text section holds no text.
                writer.Write("");
                MemoryStream font = new MemoryStream();
                new BinaryFormatter().Serialize(font, new Font("DejaVu Sans", 26));
                // The font goes in as its BinaryFormatter bytes preceded by their count as a
                // 32-bit int.
                writer.Write((int)font.Length);
                writer.Write(font.ToArray());
                writer.Write(395);
                writer.Write(new byte[] { 169, 233, 249 });
            }
            using (MainWindow window = new MainWindow())
            {
                // After the open, the distance slider handler runs with no curved text to draw,
                // and the picture box must be left with no image rather than one that was
                // disposed.
                Assert.True((bool)window.Call("OpenFileDLP", layout));
                window.Call("area1Activate");
                window.Click("trkBDistanceFromCentre_Scroll");
                Assert.Null(window.Get<PictureBox>("pBCurvedText1").Image);
            }
        }

        [Fact]
        public void InsertImageFitsThePictureIntoTheAreaAndInvertChangesItsPreview()
        {
            using (MainWindow window = new MainWindow())
            {
                // A 400 by 100 picture must be scaled to touch the box on one side inside a 2
                // pixel margin, keep its 4 to 1 ratio within 2.5 percent and lie wholly inside the
                // box; a box 302 wide gives 300 by 75, and 300 * 100 / 75 = 400.
                InsertImage(window, 1, Picture(400, 100));
                PictureBox box = window.Get<PictureBox>("pBImage1");
                Size size = window.Get<Size>("draw_size1");
                Point location = window.Get<Point>("draw_location1");
                Assert.True(size.Width == box.Width - 2 || size.Height == box.Height - 2);
                Assert.InRange(size.Width * 100 / size.Height, 390, 410);
                Assert.True(location.X >= 0 && location.Y >= 0 && location.X + size.Width <= box.Width - 2 && location.Y + size.Height <= box.Height - 2);
                Assert.True(window.Get<bool>("currentFileDirty"));

                // A file that is not a picture is refused and leaves the area as it was.
                File.WriteAllText(Path.Combine(folder, "notes.png"), "not a picture");
                // Both the file dialog answer and the error box answer are armed before the press,
                // and the draw size must be unchanged after the refusal.
                MainWindow.AnswerFileDialog(Path.Combine(folder, "notes.png"));
                MainWindow.AnswerDialog(form => form.Text == "File Open Error", dialog => dialog.Close());
                window.ClickToolBar("tBImageEdit1_ButtonClick", "tBImageEdit1Button1");
                Assert.Equal(size, window.Get<Size>("draw_size1"));

                Bitmap before = Preview(window, 1);
                window.ClickToolBar("tBImageEdit1_ButtonClick", "tBImageEdit1Button4");
                Assert.True(window.Get<bool>("image_negative1"));
                // The middle of the drawn picture lies in the band, so inverting must change that
                // pixel's colour.
                Point middle = new Point(location.X + size.Width / 2, location.Y + size.Height / 2);
                Assert.NotEqual(before.GetPixel(middle.X, middle.Y), Preview(window, 1).GetPixel(middle.X, middle.Y));
            }
        }

        [Fact]
        public void DitheringChoiceAndCutOffChangeThePreview()
        {
            using (MainWindow window = new MainWindow())
            {
                InsertImage(window, 4, Picture(100, 200));
                Bitmap threshold = Preview(window, 4);

                // Setting Value does not raise Scroll, so the handler is called by hand to copy 90
                // into cutOff4 and redraw.
                window.Get<TrackBar>("trkBCutOff").Value = 90;
                window.Click("trkBCutOff_Scroll");
                Assert.Equal((byte)90, window.Get<byte>("cutOff4"));
                Bitmap cutOff = Preview(window, 4);
                Assert.False(SamePixels(threshold, cutOff));

                // No handler is called here: the assertion expects the combo box's own change of
                // SelectedIndex to reach dithering4.
                window.Get<ComboBox>("cBDithering").SelectedIndex = (int)Dithering.EdgeDetection;
                Assert.Equal((byte)Dithering.EdgeDetection, window.Get<byte>("dithering4"));
                Assert.False(SamePixels(cutOff, Preview(window, 4)));

                // Toolbar button 2 must put the slider back to 50 and the dithering choice back to
                // Threshold.
                window.ClickToolBar("tBImageEdit4_ButtonClick", "tBImageEdit4Button2");
                Assert.Equal(50, window.Get<TrackBar>("trkBCutOff").Value);
                Assert.Equal((int)Dithering.Threshold, window.Get<ComboBox>("cBDithering").SelectedIndex);
            }
        }

        [Fact]
        public void PrintSendsEachInkedAreaToThePrinter()
        {
            // The output variable names the temporary folder, so the printed files land where
            // Dispose deletes them.
            Environment.SetEnvironmentVariable("CDPRINTER_OUTPUT", folder);
            using (MainWindow window = new MainWindow())
            {
                TypeText(window, 1, "Top text");
                EnterCurvedText(window, 3, "Bottom curve");
                window.Click("btnPrint_Click");
            }
            // Only areas 1 and 3 hold ink, so exactly two files, block0 and block2, are expected;
            // sorting fixes their order.
            string[] printed = Directory.GetFiles(folder, "*.pbm");
            Array.Sort(printed);
            Assert.Equal(2, printed.Length);
            Assert.EndsWith("block0.pbm", printed[0]);
            Assert.EndsWith("block2.pbm", printed[1]);
        }

        /// <summary>
        /// Walks every descendant depth first and returns the first control of type T that matches,
        /// or null when none does.
        /// </summary>
        private static T Child<T>(Control parent, Predicate<T> matches) where T : Control
        {
            foreach (Control control in MainWindow.All(parent))
                if (control is T && matches((T)control))
                    return (T)control;
            return null;
        }

        [Fact]
        public void FormattedTextDeletesTheSelectionListsParagraphsAndTurnsWhiteOnBlack()
        {
            using (MainWindow window = new MainWindow())
            {
                TypeText(window, 1, "First line\nSecond line");
                TXTextControl.TextControl text = window.Get<TXTextControl.TextControl>("TXInput1");
                TXTextControl.ButtonBar bar = window.Get<TXTextControl.ButtonBar>("buttonBarTop");
                // The first combo box 50 pixels wide in the button bar must read 15.75 before any
                // change.
                Assert.Equal("15.75", Child<ComboBox>(bar, box => box.Width == 50).Text);

                // Deleting the first six characters removes First and the space, leaving line.
                text.Select(0, 6);
                window.Click("menuItemEditDelete_Click");
                Assert.Equal("line\nSecond line", text.Text);

                text.SelectAll();
                // The numbering button puts 1. and 2. before the two paragraphs; Bullets then
                // swaps them for bullet marks, and a second Bullets press removes them.
                Child<Button>(bar, button => button.Text == "1. 2.").PerformClick();
                Assert.Equal("1. line\n2. Second line", text.Text);
                Child<Button>(bar, button => button.Text == "Bullets").PerformClick();
                Assert.Equal("\u2022 line\n\u2022 Second line", text.Text);
                Child<Button>(bar, button => button.Text == "Bullets").PerformClick();
                Assert.Equal("line\nSecond line", text.Text);

                // The dialog's check box is the control a click on it reaches.
                text.Select(0, 0);
                // With the caret in the first paragraph and nothing selected, the Format menu's
                // Bullets dialog must mark that paragraph only.
                MainWindow.AnswerDialog(form => form.Text == "Bullets", delegate(Form dialog)
                {
                    CheckBox bullets = Child<CheckBox>(dialog, box => true);
                    Assert.Same(bullets, dialog.GetChildAtPoint(new Point(bullets.Left + 6, bullets.Top + bullets.Height / 2)));
                    bullets.Checked = true;
                    dialog.AcceptButton.PerformClick();
                });
                window.Click("menuItemFormatBulletsNumbering_Click");
                Assert.Equal("\u2022 line\nSecond line", text.Text);

                // A pixel 30 pixels in from the right edge of area 1's bitmap at mid height is
                // read after each format change: black for white on black, white for black on
                // white.
                PrintingArea top = window.Get<PrintingArea>("PA1");
                window.Click("menuItemFormatWhiteOnBlack_Click");
                Assert.Equal(Color.Black.ToArgb(), top.Bmp.GetPixel(top.Bmp.Width - 30, top.Bmp.Height / 2).ToArgb());
                window.Click("menuItemFormatBlackOnWhite_Click");
                Assert.Equal(Color.White.ToArgb(), top.Bmp.GetPixel(top.Bmp.Width - 30, top.Bmp.Height / 2).ToArgb());
            }
        }

        [Fact]
        public void TableGrowsShrinksAndLeavesTheTextWhenDeleted()
        {
            using (MainWindow window = new MainWindow())
            {
                TypeText(window, 1, "Title\n");
                TXTextControl.TextControl text = window.Get<TXTextControl.TextControl>("TXInput1");
                MainWindow.AnswerDialog(form => form is frmInsertTable, dialog => dialog.AcceptButton.PerformClick());
                window.Click("menuItemTableInsertTable_Click");
                // The default Insert Table answer gives one column and two rows, each cell a tab
                // and each row a line end, after Title and its line break.
                Assert.Equal("Title\n\t\n\t\n", text.Text);

                // Index 7 falls just after the first row's tab; the caret is set again before each
                // delete because the edits move it.
                text.Select(7, 0);
                // A column and a row are added for three rows of two cells, then one of each is
                // deleted to get back the first table.
                window.Click("menuItemTableInsertColumnRight_Click");
                window.Click("menuItemTableInsertRowBelow_Click");
                Assert.Equal("Title\n\t\t\n\t\t\n\t\t\n", text.Text);
                text.Select(7, 0);
                window.Click("menuItemTableDeleteColumn_Click");
                text.Select(7, 0);
                window.Click("menuItemTableDeleteRow_Click");
                Assert.Equal("Title\n\t\n\t\n", text.Text);

                // Select Table, then a click inside the table, as a user deletes it.
                window.Click("menuItemTableSelectTable_Click");
                Assert.Equal("\t\n\t\n", text.SelectedText);
                // ClickAt presses and releases at character 7, inside the table, so Delete Table
                // removes it and the control then reports no table.
                MainWindow.ClickAt(text, text.GetPositionFromCharIndex(7));
                window.Click("menuItemTableDeleteTable_Click");
                Assert.Equal("Title\n", text.Text);
                Assert.Null(text.Tables.GetItem());
            }
        }

        /// <summary>Runs Change Cartridge, pressing button once the carriage stands in the change position.</summary>
        private static void ChangeCartridge(MainWindow window, Func<Form, IButtonControl> button)
        {
            // The timer ignores the dialog while its accept button is disabled, so the press
            // happens only after that button becomes usable.
            MainWindow.AnswerDialog(form => form is frmChangeCartridge && ((Control)form.AcceptButton).Enabled, dialog => button(dialog).PerformClick());
            window.Click("btnChangeCartridge_Click");
        }

        [Fact]
        public void ChangeCartridgeExplainsWhatTheFinishFindsAndCancelBringsTheCarriageBack()
        {
            // The expected texts come from the resource set in the USBComms assembly, so the test
            // does not depend on their wording or language.
            System.Resources.ResourceManager texts = new System.Resources.ResourceManager("CDEditor.USBCommsRes", typeof(USBComms).Assembly);
            using (MainWindow window = new MainWindow())
            {
                string message = null;
                // Status 0x01 with error 0x04 must bring the CarriageCannotHome text; error 0x02
                // must bring the two CartridgeNotDetected lines joined by a newline.
                Environment.SetEnvironmentVariable("CDPRINTER_STATUS", "0x01");
                Environment.SetEnvironmentVariable("CDPRINTER_ERROR", "0x04");
                MainWindow.AnswerMessage("Change Cartridge", DialogResult.OK, text => message = text);
                ChangeCartridge(window, dialog => dialog.AcceptButton);
                Assert.Equal(texts.GetString("CarriageCannotHome"), message);
                Environment.SetEnvironmentVariable("CDPRINTER_ERROR", "0x02");
                MainWindow.AnswerMessage("Change Cartridge", DialogResult.OK, text => message = text);
                ChangeCartridge(window, dialog => dialog.AcceptButton);
                Assert.Equal(texts.GetString("CartridgeNotDetected1") + "\n" + texts.GetString("CartridgeNotDetected2"), message);

                Printer.Reset();
                ChangeCartridge(window, dialog => dialog.CancelButton);
                byte status = 0, error = 0;
                short steps = 0;
                // After a reset and Cancel, the status is requested and read back straight from
                // USBComms, and bit 0x08 must be clear.
                USBComms.Send_RequestStatus();
                USBComms.Read_Status(ref status, ref error, ref steps);
                Assert.Equal(0, status & 0x08);
            }
        }

        [Fact]
        public void HelpOpensTheHelpFileBesideTheProgramAndTheSuppliersAddressAndAboutNamesTheProgram()
        {
            // The help viewer: a script that notes what it is handed.
            string viewer = Path.Combine(folder, "viewer"), handed = Path.Combine(folder, "handed");
            // The script appends its first argument to the handed file, one line per launch; chmod
            // makes it runnable.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" >> " + handed + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            // The test expects the program to launch the program this variable names; finally
            // clears it again.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            System.Resources.ResourceManager texts = new System.Resources.ResourceManager("CDEditor.frmMainRes", typeof(frmMain).Assembly);
            try
            {
                using (MainWindow window = new MainWindow())
                {
                    window.Click("menuItemHelpHelpTopics_Click");
                    window.Click("menuItemHelpOrderSupplies_Click");
                    string about = null;
                    MainWindow.AnswerMessage(texts.GetString("SoftwareInformation"), DialogResult.OK, text => about = text);
                    window.Click("menuItemHelpAbout_Click");
                    Assert.Equal(texts.GetString("SWNameVersion"), about);
                }
                // The viewer runs as separate processes, so the test polls every 100 ms, at most
                // 50 times or about 5 seconds, for two lines.
                for (int wait = 0; wait < 50 && (!File.Exists(handed) || File.ReadAllLines(handed).Length < 2); wait++)
                    System.Threading.Thread.Sleep(100);
                string[] lines = File.ReadAllLines(handed);
                // The two launches may finish in either order, so the lines are sorted before
                // comparing.
                Array.Sort(lines);
                // The help file is expected under Application.StartupPath and must exist there.
                string help = Path.Combine(Application.StartupPath, "CDDVDPrinter.chm");
                Assert.Equal(new[] { help, "http://www.suppliesshop.example/" }, lines);
                Assert.True(File.Exists(help));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
            }
        }

        [Fact]
        public void SettingsAreCreatedAtTheFirstStartAndReadAtTheNext()
        {
            // The file sits beside the program and is deleted before and after, so this run is a
            // first start.
            string settings = Path.Combine(Application.StartupPath, "settings.ini");
            File.Delete(settings);
            using (MainWindow window = new MainWindow())
            {
                Assert.True(File.Exists(settings));
                MainWindow.AnswerDialog(form => form is frmPreferences, delegate(Form dialog)
                {
                    ((NumericUpDown)dialog.Controls["nUDPrintIntensityDefault"]).Value = 9;
                    // Typed, as a user does: the box's text only.
                    dialog.Controls["nUDRepeatPrint"].Text = "2";
                    ((RadioButton)dialog.Controls["gBSaveImagesImported"].Controls["rBResizedSaving"]).Checked = true;
                    dialog.AcceptButton.PerformClick();
                });
                window.Click("menuItemFilePreferences_Click");
                // The typed 2 must reach repeatPrint although only the box's text changed, not its
                // Value.
                Assert.Equal((byte)2, window.Get<byte>("repeatPrint"));
            }
            using (MainWindow window = new MainWindow())
            {
                // A second window reads the saved file: the default intensity 9 must also become
                // the current intensity, and the resized-saving choice must persist.
                Assert.Equal((byte)9, window.Get<byte>("printIntensityDefault"));
                Assert.Equal((byte)9, window.Get<byte>("printIntensity"));
                Assert.Equal((byte)SaveImagesImported.ResizedSaving, window.Get<byte>("saveImagesImportedOption"));
            }
            File.Delete(settings);
        }
    }
}
