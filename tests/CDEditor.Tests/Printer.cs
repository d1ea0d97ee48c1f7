/*
 * Test helpers that clear the printer's six controlling environment variables and rebuild a column
 * strip from a printed PBM file, so tests can compare printed output with RawData.
 */
using System;
using System.IO;

namespace CDEditor.Tests
{
    /// <summary>Sets the printer stand-in's settings and reads back what it printed.</summary>
    internal static class Printer
    {
        public static void Reset()
        {
            // Setting a variable to null removes it from the process.
            foreach (string name in new[] { "CDPRINTER_STATUS", "CDPRINTER_ERROR", "CDPRINTER_FW", "CDPRINTER_RIBBON", "CDPRINTER_NOT_CONNECTED", "CDPRINTER_OUTPUT" })
                Environment.SetEnvironmentVariable(name, null);
        }

        /// <summary>Turns a printed PBM picture back into the strip of 24 bytes a column.</summary>
        public static byte[] ReadBlock(string path)
        {
            byte[] file = File.ReadAllBytes(path);
            int at = 0, lines = 0;
            // Skips three header lines; the third holds width and height, and pixel data starts
            // right after it.
            while (lines < 3)
                if (file[at++] == '\n')
                    lines++;
            string[] size = System.Text.Encoding.ASCII.GetString(file, 0, at).Split('\n')[2].Split(' ');
            int columns = int.Parse(size[0]), rowBytes = (columns + 7) / 8;
            byte[] strip = new byte[columns * 24];
            // A column has 24 bytes for 192 rows. A set PBM bit at row y sets bit 7 - y%8 of byte
            // y/8, so row 10 of column 3 sets bit 5 of strip[73].
            for (int y = 0; y < 192; y++)
                for (int x = 0; x < columns; x++)
                    if ((file[at + y * rowBytes + x / 8] & (0x80 >> (x % 8))) != 0)
                        strip[x * 24 + y / 8] |= (byte)(1 << (7 - y % 8));
            return strip;
        }
    }
}
