/*
 * Checks the print pipeline from a painted area to the printer. RawData turns a bitmap band into
 * 24-byte columns, and MonochromeConvert reduces grey pictures to black and white. USBFlowControl
 * writes one PBM file per inked area, and Print_Routine and WriteEEpromData_Routine turn status
 * and error codes into messages. The code under test reads the printer's state from environment
 * variables and writes what it prints into the folder named by CDPRINTER_OUTPUT, where
 * Printer.ReadBlock turns the files back into strips. Each test gets a fresh folder and starts and
 * ends with those variables cleared.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using CDEditor;
using Xunit;

namespace CDEditor.Tests
{
    public class PrintCoreTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance, so files left by other tests cannot show up in this
        /// test's Directory.GetFiles counts.
        /// </summary>
        private readonly string output = Path.Combine(Path.GetTempPath(), "cdprinter-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Expected messages are read from the same resources the code under test uses, so the
        /// asserts follow whatever text those resources hold.
        /// </summary>
        private readonly ResourceManager messages = new ResourceManager("CDEditor.USBCommsRes", typeof(USBComms).Assembly);

        public PrintCoreTests()
        {
            Directory.CreateDirectory(output);
            // Environment variables are process-wide, so leftovers from an earlier test are
            // cleared before the output folder is named.
            Printer.Reset();
            Environment.SetEnvironmentVariable("CDPRINTER_OUTPUT", output);
        }

        public void Dispose()
        {
            // Clears the variables again so a status or error code set here does not reach the
            // next test, then removes the folder with its files.
            Printer.Reset();
            Directory.Delete(output, true);
        }

        /// <summary>A white area with a black block in columns 100 to 109, rows 0 to 7.</summary>
        private static PrintingArea InkedArea(AREA area)
        {
            PrintingArea printingArea = new PrintingArea(area);
            using (Graphics g = Graphics.FromImage(printingArea.Bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 100, 0, 10, 8);
            }
            // Marked as an image area; BlankArea leaves the type as the constructor sets it.
            printingArea.PrintAreaType = AreaEditMode.Image;
            return printingArea;
        }

        private static PrintingArea BlankArea(AREA area)
        {
            PrintingArea printingArea = new PrintingArea(area);
            using (Graphics g = Graphics.FromImage(printingArea.Bmp))
                g.Clear(Color.White);
            return printingArea;
        }

        [Fact]
        public void RawDataPacksTheInkedColumnsBetweenTheMargins()
        {
            byte[] strip;
            uint length;
            short position;
            // The fourth argument is 1 here and 2 below and sets how often each column is
            // repeated. At 1 the strip holds 10 blank columns, the 10 inked columns and 50 blank
            // columns of 24 bytes each, 1680 bytes in all, with ink starting at byte 240.
            InkedArea(AREA.Top).RawData(out strip, out length, out position, 1, 0, 0, 0, 0, 0, 0);

            // The top band is flipped upside down, so rows 0 to 7 land in the last byte of each column.
            Assert.Equal(240u + 10 * 24 + 1200, length);
            Assert.Equal(200, position);
            for (int i = 0; i < strip.Length; i++)
            {
                // Worked case: byte 263 is column 10 at offset 23, so it must be 0xFF, while byte
                // 264 starts column 11 at offset 0 and must be 0.
                bool inked = i >= 240 && i < 480 && (i - 240) % 24 == 23;
                Assert.Equal(inked ? (byte)0xFF : (byte)0, strip[i]);
            }

            byte[] doubled;
            InkedArea(AREA.Top).RawData(out doubled, out length, out position, 2, 0, 0, 0, 0, 0, 0);
            Assert.Equal(2u * (240 + 10 * 24 + 1200), length);
            Assert.Equal(2 * strip.Length, doubled.Length);
            // At factor 2 the first 480 bytes, the ten leading columns twice over, are asserted as
            // 0xFF rather than 0.
            for (int i = 0; i < 480; i++)
                Assert.Equal(255, doubled[i]);
            for (int i = 240; i < strip.Length; i++)
            {
                // Source column c lands at doubled columns 2c and 2c+1, so byte 263 of column 10
                // appears at 503 and again at 527.
                Assert.Equal(strip[i], doubled[i + 24 * (i / 24)]);
                Assert.Equal(strip[i], doubled[i + 24 * (i / 24 + 1)]);
            }

            // An area with no ink yields no strip at all: null, length 0 and position -1.
            BlankArea(AREA.Left).RawData(out strip, out length, out position, 1, 0, 0, 0, 0, 0, 0);
            Assert.Null(strip);
            Assert.Equal(0u, length);
            Assert.Equal(-1, position);
        }

        [Fact]
        public void MonochromeConvertDithersAndInverts()
        {
            Bitmap source = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(source))
            {
                g.Clear(Color.FromArgb(230, 230, 230));
                g.FillRectangle(new SolidBrush(Color.FromArgb(20, 20, 20)), 10, 10, 20, 20);
            }

            // At threshold 0.5 the light grey 230 background turns white and the grey 20 square
            // black; the last argument inverts the result.
            Bitmap threshold = PrintingArea.MonochromeConvert(source, (byte)Dithering.Threshold, 0.5f, false);
            Assert.Equal(Color.White.ToArgb(), threshold.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), threshold.GetPixel(20, 20).ToArgb());

            Bitmap negative = PrintingArea.MonochromeConvert(source, (byte)Dithering.Threshold, 0.5f, true);
            Assert.Equal(Color.Black.ToArgb(), negative.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.White.ToArgb(), negative.GetPixel(20, 20).ToArgb());

            // A grey gradient, row y at grey level y, diffuses into white dots whose share in
            // each band of 32 rows follows the band's grey level.
            Bitmap gradient = new Bitmap(32, 256);
            for (int y = 0; y < 256; y++)
                for (int x = 0; x < 32; x++)
                    gradient.SetPixel(x, y, Color.FromArgb(y, y, y));
            Bitmap diffused = PrintingArea.MonochromeConvert(gradient, (byte)Dithering.ErrorDiffusion, 0.5f, false);
            for (int band = 0; band < 8; band++)
            {
                int white = 0;
                for (int y = band * 32; y < band * 32 + 32; y++)
                    for (int x = 0; x < 32; x++)
                        if (diffused.GetPixel(x, y).ToArgb() == Color.White.ToArgb())
                            white++;
                // Band b holds grey levels 32b to 32b+31, averaging 32b+15.5. Band 0 must
                // therefore be about 6 percent white and band 7 about 94 percent, each within 0.06
                // of that share of its 1024 pixels.
                Assert.InRange(white / 1024.0, (band * 32 + 15.5) / 255 - 0.06, (band * 32 + 15.5) / 255 + 0.06);
            }

            // Edge detection marks the square's border apart from the flat parts, inside a white frame.
            Bitmap edges = PrintingArea.MonochromeConvert(source, (byte)Dithering.EdgeDetection, 0.5f, false);
            // Column 10 is the square's left border, where the output must differ from the flat
            // interior at (20,20), while the flat background at (5,5) matches the interior.
            Assert.NotEqual(edges.GetPixel(20, 20).ToArgb(), edges.GetPixel(10, 20).ToArgb());
            Assert.Equal(edges.GetPixel(5, 5).ToArgb(), edges.GetPixel(20, 20).ToArgb());
            // The outer pixel stays white in both plain and negative output, while inverting flips
            // the interior.
            Assert.Equal(Color.White.ToArgb(), edges.GetPixel(0, 0).ToArgb());
            Bitmap negativeEdges = PrintingArea.MonochromeConvert(source, (byte)Dithering.EdgeDetection, 0.5f, true);
            Assert.NotEqual(edges.GetPixel(20, 20).ToArgb(), negativeEdges.GetPixel(20, 20).ToArgb());
            Assert.Equal(Color.White.ToArgb(), negativeEdges.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void PrintFlowSendsOnlyTheInkedAreasToThePrinter()
        {
            PrintingArea top = InkedArea(AREA.Top), left = BlankArea(AREA.Left), bottom = InkedArea(AREA.Bottom), right = BlankArea(AREA.Right);

            // Top and bottom carry ink, left and right are blank, and the call must report
            // success.
            Assert.True(USBComms.USBFlowControl(1, 1, 1, 1, 1, 1, top, left, bottom, right, 0, 1, 5, 0, 0, 0, 0, 0, 0));

            // Only two files may appear, named after the areas' places in the argument list: top
            // is block0 and bottom is block2. Sorting fixes their order.
            string[] printed = Directory.GetFiles(output, "*.pbm");
            Array.Sort(printed);
            Assert.Equal(2, printed.Length);
            Assert.EndsWith("block0.pbm", printed[0]);
            Assert.EndsWith("block2.pbm", printed[1]);
            byte[] strip;
            uint length;
            short position;
            top.RawData(out strip, out length, out position, 1, 0, 0, 0, 0, 0, 0);
            // Each printed picture, read back as 24-byte columns, must equal the area's own strip
            // at factor 1.
            Assert.Equal(strip, Printer.ReadBlock(printed[0]));
            bottom.RawData(out strip, out length, out position, 1, 0, 0, 0, 0, 0, 0);
            Assert.Equal(strip, Printer.ReadBlock(printed[1]));
        }

        [Fact]
        public void PrintRoutineReportsNoDiscAndNoConnection()
        {
            // 1680 bytes, the size of the inked top strip above, sent as text at position 1100.
            byte[] strip = new byte[1680];
            bool unfinished = false, notHome = false, noCartridge = false, cannotHome = false, endOfRibbon = false;
            string message;

            // Status 0x01 with error 0x40 must end the print with the no-disc message, its two
            // parts split by a blank line.
            Environment.SetEnvironmentVariable("CDPRINTER_STATUS", "0x01");
            Environment.SetEnvironmentVariable("CDPRINTER_ERROR", "0x40");
            Assert.False(USBComms.Print_Routine(strip, AreaEditMode.Text, (uint)strip.Length, 1100, 1, 1, 1, 1, 1, 1, 1, 0,
                ref unfinished, ref notHome, ref noCartridge, ref cannotHome, ref endOfRibbon, out message));
            Assert.Equal(messages.GetString("CDNotDetected1") + "\n\n" + messages.GetString("CDNotDetected2"), message);

            // Reset also clears CDPRINTER_OUTPUT, so this second call has no folder to write to,
            // and the final empty-folder check covers the first call.
            Printer.Reset();
            Environment.SetEnvironmentVariable("CDPRINTER_NOT_CONNECTED", "1");
            Assert.False(USBComms.Print_Routine(strip, AreaEditMode.Text, (uint)strip.Length, 1100, 1, 1, 1, 1, 1, 1, 1, 0,
                ref unfinished, ref notHome, ref noCartridge, ref cannotHome, ref endOfRibbon, out message));
            // The connection message joins its two lines with a single newline, unlike the other
            // messages.
            Assert.Equal(messages.GetString("NotConnected1") + "\n" + messages.GetString("NotConnected2"), message);
            Assert.Empty(Directory.GetFiles(output));
        }

        [Fact]
        public void IntensityWriteStopsOnPowerOffAndEepromErrorButNotOnRibbonEnd()
        {
            string message;
            Environment.SetEnvironmentVariable("CDPRINTER_STATUS", "0x01");
            Environment.SetEnvironmentVariable("CDPRINTER_ERROR", "0x20");
            // Status stays 0x01 for all three calls, and error 0x20 lets the write succeed with an
            // empty message.
            Assert.True(USBComms.WriteEEpromData_Routine(59, 1, new byte[] { 5 }, out message));
            Assert.Equal("", message);

            Environment.SetEnvironmentVariable("CDPRINTER_ERROR", "0x10");
            // Errors 0x10 and then 0x08 each stop the write, with the power-button and
            // reset-printer messages respectively.
            Assert.False(USBComms.WriteEEpromData_Routine(59, 1, new byte[] { 5 }, out message));
            Assert.Equal(messages.GetString("PowerButtonOFF1") + "\n\n" + messages.GetString("PowerButtonOFF2"), message);

            Environment.SetEnvironmentVariable("CDPRINTER_ERROR", "0x08");
            Assert.False(USBComms.WriteEEpromData_Routine(59, 1, new byte[] { 5 }, out message));
            Assert.Equal(messages.GetString("ResetPrinter"), message);
        }
    }
}
