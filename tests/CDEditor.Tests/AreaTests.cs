/*
 * Drives the main form through the MainWindow helper to check how the disc layout reacts to a
 * user. A mouse press at an area's middle opens that area's editor, and a press away from the
 * areas leaves area mode. The toolbar and Edit menu switch an area between picture, formatted text
 * and curved text. The preview draws each area's ink only where that area lies, and zoom moves the
 * form height and the display ratio together. Each test builds its own window in a using block so
 * its Dispose runs, and the Printer is reset around every test.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CDEditor;
using Xunit;

namespace CDEditor.Tests
{
    /// <summary>The disc view: picking an area, its mode, the preview of the four areas and zoom.</summary>
    public class AreaTests : IDisposable
    {
        public AreaTests()
        {
            // xUnit builds a new instance for every test, so the Printer is reset before each test
            // here and again after it in Dispose.
            Printer.Reset();
        }

        public void Dispose()
        {
            Printer.Reset();
        }

        /// <summary>
        /// Takes the midpoint of the rectangle the form keeps in fields left, right, top and bottom
        /// followed by the area number; for example left2 = 100, right2 = 200, top2 = 50 and
        /// bottom2 = 90 give (150, 70), with integer division rounding down.
        /// </summary>
        private static Point Centre(MainWindow window, int area)
        {
            return new Point((window.Get<int>("left" + area) + window.Get<int>("right" + area)) / 2, (window.Get<int>("top" + area) + window.Get<int>("bottom" + area)) / 2);
        }

        private static void ClickOnDisc(MainWindow window, Point point)
        {
            // Calls the disc's mouse-down handler directly with one left-button press and the form
            // as sender, so no real mouse event is needed.
            window.Call("gBCDLayout_MouseDown", window.Form, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
        }

        [Fact]
        public void ClickOnAnAreaOpensItAndBesideTheAreasGoesBackToTheWholeDisc()
        {
            using (MainWindow window = new MainWindow())
            {
                ClickOnDisc(window, Centre(window, 2));
                Assert.True(window.Get<bool>("area2ON"));
                Assert.True(window.Get<GroupBox>("gBInput2").Visible);
                Assert.Same(window.Get<TXTextControl.TextControl>("TXInput2"), window.Call("currentTXInput"));

                // A press near the corner of the disc box, away from area 2, is expected to leave
                // area mode and hide area 2's input group.
                ClickOnDisc(window, new Point(3, 3));
                Assert.False(window.Get<bool>("area2ON"));
                Assert.False(window.Get<GroupBox>("gBInput2").Visible);

                // The Layout menu can open an area too: its Right Area item gives area 4, and
                // Preview then leaves no current text control.
                window.Click("menuItemLayoutRightArea_Click");
                Assert.True(window.Get<bool>("area4ON"));
                window.Click("menuItemLayoutPreview_Click");
                Assert.Null(window.Call("currentTXInput"));
            }
        }

        [Fact]
        public void AreaModeShowsItsEditorAndTheMenusThatGoWithIt()
        {
            using (MainWindow window = new MainWindow())
            {
                // Area 1 is activated before its toolbar is pressed; button 1 gives picture mode
                // 0, which hides the text control and disables the Format menu.
                window.Call("area1Activate");
                window.ClickToolBar("tBSwitchInput1_ButtonClick", "tBSwitchInput1Button1");
                Assert.Equal((byte)0, window.Get<byte>("area1LastEditMode"));
                Assert.True(window.Get<PictureBox>("pBImage1").Visible);
                Assert.False(window.Get<TXTextControl.TextControl>("TXInput1").Visible);
                Assert.False(window.Get<MenuItem>("menuItemFormat").Enabled);
                // The Edit menu sets its items' enabled state as it pops up, so the popup handler
                // runs before Cut is checked.
                window.Click("menuItemEdit_Popup");
                Assert.False(window.Get<MenuItem>("menuItemEditCut").Enabled);

                window.ClickToolBar("tBSwitchInput1_ButtonClick", "tBSwitchInput1Button3");
                Assert.Equal((byte)2, window.Get<byte>("area1LastEditMode"));
                Assert.True(window.Get<PictureBox>("pBCurvedText1").Visible);
                Assert.False(window.Get<PictureBox>("pBImage1").Visible);

                // The Edit menu's formatted text item gives mode 1 and makes Format and Cut usable
                // again.
                window.Click("menuItemEditFormattedText_Click");
                Assert.Equal((byte)1, window.Get<byte>("area1LastEditMode"));
                Assert.True(window.Get<TXTextControl.TextControl>("TXInput1").Visible);
                Assert.True(window.Get<MenuItem>("menuItemFormat").Enabled);
                window.Click("menuItemEdit_Popup");
                Assert.True(window.Get<MenuItem>("menuItemEditCut").Enabled);
            }
        }

        /// <summary>How many dark pixels the screen shows around the middle of an area of the disc.</summary>
        private static int DarkPixels(MainWindow window, int area)
        {
            GroupBox disc = window.Get<GroupBox>("gBCDLayout");
            // Centre gives a point inside the disc box; PointToScreen turns it into screen
            // coordinates for CopyFromScreen, so the form must be shown and painted first.
            Point middle = disc.PointToScreen(Centre(window, area));
            int dark = 0;
            using (Bitmap shown = new Bitmap(40, 40))
            {
                using (Graphics g = Graphics.FromImage(shown))
                    g.CopyFromScreen(middle.X - 20, middle.Y - 20, 0, 0, shown.Size);
                for (int x = 0; x < 40; x++)
                    for (int y = 0; y < 40; y++)
                        if (shown.GetPixel(x, y).GetBrightness() < 0.3)
                            dark++;
            }
            return dark;
        }

        [Fact]
        public void DiscPreviewShowsEachAreaWhereItLies()
        {
            using (MainWindow window = new MainWindow())
            {
                window.Call("area3Activate");
                TXTextControl.TextControl text = window.Get<TXTextControl.TextControl>("TXInput3");
                // Two centred lines of full-block characters give area 3 a solid dark patch to
                // find on the screen.
                text.SelectedText = "\n\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\n\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588\u2588";
                text.SelectAll();
                text.SelectionAlignment = HorizontalAlignment.Center;
                // Preview, Refresh and DoEvents make the disc repaint now, before the screen is
                // read.
                window.Click("menuItemLayoutPreview_Click");
                window.Get<GroupBox>("gBCDLayout").Refresh();
                Application.DoEvents();

                int dark = DarkPixels(window, 3);
                // Between 100 and 1600 dark pixels means area 3 shows ink at its middle, while
                // area 1, left empty, must show none.
                Assert.InRange(dark, 100, 1600);
                Assert.Equal(0, DarkPixels(window, 1));

                // A culture that writes decimals with a comma shows the same preview.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // Only the current culture changes, so the repaint must give exactly the dark
                // count found before.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    window.Get<GroupBox>("gBCDLayout").Refresh();
                    Application.DoEvents();
                    Assert.Equal(dark, DarkPixels(window, 3));
                }
                finally
                {
                    // The culture is put back even when an assertion fails, so later tests run
                    // under the culture they started with.
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void ZoomInAndOutGrowAndShrinkTheDisc()
        {
            using (MainWindow window = new MainWindow())
            {
                // Toolbar button 5 must grow the form by exactly 10 pixels and raise the ratio;
                // button 6 must undo both exactly, the float ratio included.
                int height = window.Form.Height;
                float ratio = window.Get<float>("CDLayoutDisplayRatio");
                window.ClickToolBar("toolBarMain_ButtonClick", "toolBarMainButton5");
                Assert.Equal(height + 10, window.Form.Height);
                Assert.True(window.Get<float>("CDLayoutDisplayRatio") > ratio);
                window.ClickToolBar("toolBarMain_ButtonClick", "toolBarMainButton6");
                Assert.Equal(height, window.Form.Height);
                Assert.Equal(ratio, window.Get<float>("CDLayoutDisplayRatio"));
            }
        }
    }
}
