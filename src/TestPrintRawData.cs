/*
 * Holds the four test strips that Tools > Test Print sends, one for each area, in the layout that
 * PrintingArea.RawData produces: 240 zero bytes, then 24 bytes a 192-dot column with bit 7 the top
 * dot, then 1200 zero bytes. Each strip is a plain pattern, so a print shows at a glance which area
 * went where.
 */
namespace CDEditor
{
    using System;

    public class TestPrintRawData
    {
        /// <summary>
        /// A solid band.
        /// </summary>
        public static byte[] A_Test = Strip(delegate(int column, int row) { return 0xFF; });
        /// <summary>
        /// Upright bars 8 dots wide.
        /// </summary>
        public static byte[] B_Test = Strip(delegate(int column, int row) { return (column / 8) % 2 == 0 ? 0xFF : 0; });
        /// <summary>
        /// Lengthwise bars 8 dots high.
        /// </summary>
        public static byte[] C_Test = Strip(delegate(int column, int row) { return row % 2 == 0 ? 0xFF : 0; });
        /// <summary>
        /// A chequerboard of 8-dot squares.
        /// </summary>
        public static byte[] D_Test = Strip(delegate(int column, int row) { return (column / 8 + row) % 2 == 0 ? 0xFF : 0; });

        /// <summary>
        /// Builds a strip of SmallPrintingArea.Width columns; pattern gives the byte for each column
        /// and each of its 24 rows of 8 dots.
        /// </summary>
        private static byte[] Strip(Func<int, int, int> pattern)
        {
            int columns = (int)SmallPrintingArea.Width;
            byte[] strip = new byte[240 + columns * 24 + 1200];
            for (int column = 0; column < columns; column++)
            {
                for (int row = 0; row < 24; row++)
                {
                    strip[240 + column * 24 + row] = (byte)pattern(column, row);
                }
            }
            return strip;
        }
    }
}
