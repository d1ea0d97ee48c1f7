/*
 * Holds one of four printable bands on the disc label and turns its artwork into the printer's
 * byte strip. Each band owns a bitmap sized for its slot. RawData turns that bitmap so every band
 * becomes a 192-pixel-tall strip and trims blank columns at both ends. It then packs each column
 * into 24 bytes with fixed padding around them, and for some device revisions doubles every
 * column. Static helpers turn images black and white by threshold, by edge detection or by
 * inversion, and measure fonts, working either in place on locked 24-bit data or pixel by pixel.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CDEditor
{    
    public partial class PrintingArea
    {
        /// <summary>
        /// Artwork for this band, created once in the constructor at the band's size; RawData and
        /// RotateImage work on clones, so they never change it.
        /// </summary>
        public Bitmap Bmp;
        /// <summary>
        /// Chooses the orientation RawData applies before packing, so it must match the slot sizes
        /// chosen in the constructor.
        /// </summary>
        public AREA Area;

        protected AreaEditMode printAreaType;
        protected short width;
        protected short height;
        protected short left, top;

        #region Accessors

        #region PrintAreaType
        public AreaEditMode PrintAreaType
        {
            get { return printAreaType; }
            set { printAreaType = value; }
        }
        #endregion

        #region Width
        /// <summary>
        /// Setting Width or Height does not resize Bmp; RasterBnW builds its clone rectangle from
        /// these values, so they must stay within the bitmap's size.
        /// </summary>
        public short Width
        {
            get { return width; }
            set { width = value; }
        }
        #endregion

        #region Height
        public short Height
        {
            get { return height; }
            set { height = value; }
        }
        #endregion

        #region Left
        public short Left
        {
            get { return left; }
            set { left = value; }
        }
        #endregion

        #region Top
        public short Top
        {
            get { return top; }
            set { top = value; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Top and Bottom bands are 529 by 192 and the side bands 192 by 378, so after RawData
        /// turns the side bands all four are 192 tall. Sizes and offsets are set only for the four
        /// listed areas.
        /// </summary>
        public PrintingArea(AREA area)
        {
            switch (area)
            {
                case AREA.Top:
                    Width = (short)TopArea.Width;
                    Height = (short)TopArea.Height;
                    Left = (short)TopArea.Left;
                    Top = (short)TopArea.Top;
                    break;

                case AREA.Bottom:
                    Width = (short)BottomArea.Width;
                    Height = (short)BottomArea.Height;
                    Left = (short)BottomArea.Left;
                    Top = (short)BottomArea.Top;
                    break;

                case AREA.Right:
                    Width = (short)RightArea.Width;
                    Height = (short)RightArea.Height;
                    Left = (short)RightArea.Left;
                    Top = (short)RightArea.Top;
                    break;

                case AREA.Left:
                    Width = (short)LeftArea.Width;
                    Height = (short)LeftArea.Height;
                    Left = (short)LeftArea.Left;
                    Top = (short)LeftArea.Top;
                    break;
            }
            // Bmp is created only after the switch, so its size comes from the values just chosen.
            Bmp = new System.Drawing.Bitmap(Width, Height);
            Area = area;
        }

        /// <summary>
        /// Only 90, 180 and 270 rotate; any other angle returns an unrotated copy. The caller owns
        /// and must dispose the returned clone.
        /// </summary>
        public Bitmap RotateImage(short angle)
        {
            Bitmap processingSrc = (Bitmap)Bmp.Clone();

            switch (angle)
            {
                case 90:
                    processingSrc.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 180:
                    processingSrc.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 270:
                    processingSrc.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }
            return processingSrc;
        }
        /// <summary>
        /// Clone converts to 1 bit per pixel through GDI+, using the stored Width and Height rather
        /// than the bitmap's own size.
        /// </summary>
        public Bitmap RasterBnW()
        {
            PixelFormat format = PixelFormat.Format1bppIndexed;
            Bitmap processingSrc;
            Rectangle rect = new Rectangle(0, 0, Width, Height);

            processingSrc = Bmp.Clone(rect, format);

            return processingSrc;
        }

        #region ProportionCorrectionsH
        /// <summary>
        /// Widens the image by the fixed factor and truncates, so a 529-pixel width becomes 569;
        /// the height is unchanged. The new bitmap belongs to the caller.
        /// </summary>
        static Bitmap StretchH_Correction_Bitmap(Bitmap original_Bitmap)
        {
            //stretch horizontal
            Bitmap stretchedBitmap = new Bitmap((int)(original_Bitmap.Width * PrintHead.hdots_per_pixels), original_Bitmap.Height);
            Graphics graphics = Graphics.FromImage(stretchedBitmap);
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.DrawImage(original_Bitmap, 0, 0, stretchedBitmap.Width, stretchedBitmap.Height);
            graphics.Dispose();

            return stretchedBitmap;
        }

        /// <summary>
        /// Same scaling as the horizontal version, applied to the height: 192 becomes 206.
        /// </summary>
        static Bitmap StretchV_Correction_Bitmap(Bitmap original_Bitmap)
        {
            //stretch vertical
            Bitmap stretchedBitmap = new Bitmap(original_Bitmap.Width, (int)(original_Bitmap.Height * PrintHead.hdots_per_pixels));
            Graphics graphics = Graphics.FromImage(stretchedBitmap);
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.DrawImage(original_Bitmap, 0, 0, stretchedBitmap.Width, stretchedBitmap.Height);
            graphics.Dispose();

            return stretchedBitmap;
        }
        #endregion

        /// <summary>
        /// Returns the packed strip, its byte count and a start position. An all-blank band gives a
        /// null array, zero bytes and position -1. Only majRev and minRev change the output among
        /// the remaining parameters.
        /// </summary>
        public void RawData(out byte[] rPrintStrip_Final, out uint numbytes, out short position,
            byte majRev, byte minRev, byte border_thickness, byte width_skip, byte A, byte B, byte C)
        {
            byte[] rPrintStrip;

            // These turns leave every band 192 pixels tall: Top and Bottom stay 529 wide, while
            // Left and Right become 378 wide by 192 tall.
            Bitmap processingSrc = (Bitmap) Bmp.Clone();
            switch (Area)
            {
                case AREA.Top:
                    processingSrc.RotateFlip(RotateFlipType.RotateNoneFlipY);
                    break;

                case AREA.Right:
                    processingSrc.RotateFlip(RotateFlipType.Rotate270FlipY);
                    break;

                case AREA.Bottom:
                    processingSrc.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    break;

                case AREA.Left:
                    processingSrc.RotateFlip(RotateFlipType.Rotate90FlipY);
                    break;
            }

            int x, y, r, cnt = 0;
            byte Pixels8 = 0;
            bool found = false;

            // Mirroring makes the first scan start at the far end, so the x it stops at counts the
            // blank columns at that end.
            processingSrc.RotateFlip(RotateFlipType.RotateNoneFlipX);

            for (x = 0; x < processingSrc.PhysicalDimension.Width; x++)
            {
                for (y = 0; y < processingSrc.PhysicalDimension.Height; y += 8)
                {
                    Pixels8 = 0;
                    for (r = 0; r < 8; r++)
                    {
                        Color pixeltempcol = processingSrc.GetPixel(x, y + r);
                        int pixeltempint = pixeltempcol.ToArgb();
                        // A pixel counts as ink when its luma is 196 or less, so light greys print
                        // as blank.
                        if (GreyScale_8bits(pixeltempint) <= 196)
                        {
                            // The top pixel of each group of eight goes in bit 7, so 24 bytes hold
                            // one 192-pixel column from top to bottom.
                            Pixels8 |= (byte)(1 << (7 - r));
                        }
                    }
                    cnt++;
                    if (Pixels8 != 0)
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }

            // cnt reaches width times height over 8 only when every byte was scanned and the last
            // was empty, so this detects a band with no ink at all; for 529 by 192 that is 12696
            // bytes.
            if (cnt == processingSrc.PhysicalDimension.Width * processingSrc.PhysicalDimension.Height / 8f && Pixels8 == 0)
            {
                position = -1; // Array position

                processingSrc.Dispose();

                rPrintStrip_Final = null;
                numbytes = 0; // Array Length

                return;
            }

            processingSrc.RotateFlip(RotateFlipType.RotateNoneFlipX);
            // Bytes the blank far-end columns would have used: 19 blank columns at 24 bytes each
            // give 456.
            int CBefore = (int)(x * processingSrc.PhysicalDimension.Height / 8f);

            // Packing stops before the blank far-end columns: with width 529 and 19 blank columns,
            // packing ends before column 510.
            short printwidth = (short)(processingSrc.PhysicalDimension.Width - x);

            Pixels8 = 0;
            cnt = 0;
            found = false;

            for (x = 0; x < processingSrc.PhysicalDimension.Width; x++)
            {
                for (y = 0; y < processingSrc.PhysicalDimension.Height; y += 8)
                {
                    Pixels8 = 0;
                    for (r = 0; r < 8; r++)
                    {
                        Color pixeltempcol = processingSrc.GetPixel(x, y + r);
                        int pixeltempint = pixeltempcol.ToArgb();
                        if (GreyScale_8bits(pixeltempint) <= 196)
                        {
                            Pixels8 |= (byte)(1 << (7 - r));
                        }
                    }
                    cnt++;
                    if (Pixels8 != 0)
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }

            // After flipping back, the same scan counts the blank columns at the start; 10 blank
            // columns give 240 bytes.
            int CAfter = (int)(x * processingSrc.PhysicalDimension.Height / 8f);

            // The start position is twice the number of leading blank columns, so 10 blank columns
            // give 20.
            position = (short)(x * 2.0);
            // Packed data plus 240 leading and 1200 trailing zero bytes. With 10 and 19 blank
            // columns: 12696 - 456 - 240 + 1440 = 13440, which is 240 + 500 columns times 24 +
            // 1200.
            numbytes = (uint)(Convert.ToUInt32((processingSrc.PhysicalDimension.Width * processingSrc.PhysicalDimension.Height/8f - CBefore - CAfter)) + 1200 + 240);

            rPrintStrip = new byte[numbytes];

            // Writing begins after 240 zero bytes, and x still holds the first column with ink.
            cnt = 0;
            while (cnt < 240)
            {
                rPrintStrip[cnt++] = 0;
            }
            // Packs each kept column as 24 bytes in the same bit order the scans used.
            for (; x < printwidth; x++)
            {
                for (y = 0; y < processingSrc.PhysicalDimension.Height; y += 8)
                {
                    Pixels8 = 0;
                    for (r = 0; r < 8; r++)
                    {
                        Color pixeltempcol = processingSrc.GetPixel(x, y + r);
                        int pixeltempint = pixeltempcol.ToArgb();
                        if (GreyScale_8bits(pixeltempint) <= 196)
                        {
                            Pixels8 |= (byte)(1 << (7 - r));
                        }
                    }
                    rPrintStrip[cnt++] = Pixels8;
                }
            }   
            // Zero-fills whatever remains after the column data, which in every case is the 1200
            // trailing bytes.
            while (cnt < rPrintStrip.Length)
            {
                rPrintStrip[cnt++] = 0;
            }

            // Revisions 0.0 and 1.0 take the strip unchanged; any other revision gets a strip
            // twice as long.
            if ( ( majRev == 0 && minRev == 0 ) ||
                ( majRev == 1 && minRev == 0 ) )
            {
                rPrintStrip_Final = new byte[rPrintStrip.Length];

                cnt = 0;
                for (; cnt < rPrintStrip.Length; cnt++)
                {
                    rPrintStrip_Final[cnt] = rPrintStrip[cnt];
                }
            }
            else
            {
                rPrintStrip_Final = new byte[2 * rPrintStrip.Length];

                cnt = 0;
                for (; cnt < rPrintStrip.Length; cnt++)
                {
                    // Block g of 24 bytes lands at offset 48g, so bytes 0 to 23 stay at 0 to 23
                    // and bytes 24 to 47 move to 48 to 71.
                    rPrintStrip_Final[cnt + 24 * (cnt / 24)] = rPrintStrip[cnt];
                }

                cnt = 0;
                for (; cnt < rPrintStrip.Length; cnt++)
                {
                    // The second copy of block g goes at 48g + 24, directly after the first, so
                    // each column appears twice in a row.
                    rPrintStrip_Final[cnt + 24 * (1 + cnt / 24)] = rPrintStrip[cnt];
                }

                numbytes *= 2;
                cnt = 0;
                // The 240 leading bytes doubled to 480; these are then set to 255 instead of 0.
                while (cnt < 240 * 2)
                {
                    rPrintStrip_Final[cnt++] = 255;
                }
            }
            processingSrc.Dispose();
        }

        /*Set/Read 1 bit array*/
        static void Set_Pixel(byte[] rPrintStrip, int x, int y, byte onoff)
        {
            // Treats the buffer as columns of 192 bits with y counted upward from the bottom. For
            // x 1 and y 0 the bit index is 383, so byte 47, bit 7, which is mask 1.
            int pos = (191 - y + 192 * x) / 8;
            byte bit = (byte)((191 - y + 192 * x) % 8);
            byte stripByte = rPrintStrip[pos];
            if (onoff == 1)
            {
                stripByte |= (byte)(1 << (7 - bit));
            }
            else
            {
                stripByte &= (byte)~(1 << (7 - bit));
            }
            rPrintStrip[pos] = stripByte;
        }

        static bool Read_Pixel(byte[] rPrintStrip, int x, int y)
        {
            // Uses the same bit indexing as Set_Pixel, so the two agree on where a pixel is
            // stored.
            int pos = (191 - y + 192 * x) / 8;
            byte bit = (byte)((191 - y + 192 * x) % 8);
            byte stripByte = rPrintStrip[pos];
            if (((stripByte >> (7 - bit)) & 1) == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ignores alpha and weights red, green and blue by 0.299, 0.587 and 0.114; white gives 255
        /// and black 0.
        /// </summary>
        static byte GreyScale_8bits(int argb)
        {
            byte red = (byte)((argb & 0xff0000) >> 16);
            byte green = (byte)((argb & 0xff00) >> 8);
            byte blue = (byte)((argb & 0xff));
            return (byte)(0.299 * red + 0.587 * green + 0.114 * blue);
        }

        /// <summary>
        /// A threshold of 0.5 through Convert.ToByte rounds 127.5 to 128; a ratio outside 0 to 1
        /// throws. An unknown dithertype returns a blank bitmap of the source size. The caller owns
        /// the result.
        /// </summary>
        public static Bitmap MonochromeConvert(Bitmap source, byte dithertype, float ratio, bool negative)
        {
            Bitmap output = new Bitmap(source.Width, source.Height);

            switch (dithertype)
            {
                case (byte)Dithering.Threshold:
                    output.Dispose();
                    output = (Bitmap)source.Clone();
                    ThresholdDither(output, Convert.ToByte(ratio * 255d));
                    break;

                case (byte)Dithering.ErrorDiffusion:
                    output.Dispose();
                    output = ErrorDiffused(source, ratio);
                    break;

                case (byte)Dithering.EdgeDetection:
                    output.Dispose();
                    output = (Bitmap)source.Clone();
                    EdgeDetectDifference(output, Convert.ToByte(ratio * 255d));
                    ThresholdDither(output, Convert.ToByte(ratio * 255d));

                    // The border is drawn in the opposite colour when negative is set, so after
                    // the later inversion it is white either way.
                    if (!negative) DrawOutline(ref output, Color.White);
                    else DrawOutline(ref output, Color.Black);
                    break;
            }
            // Inversion runs last, so it reverses the whole result, including any border.
            if (negative) Invert(output);

            return output;
        }

        /// <summary>
        /// Sets each pixel in place to pure black when its luma is below the threshold, else to
        /// pure white.
        /// </summary>
        public static unsafe bool ThresholdDither(Bitmap b, byte nThreshold)
        {
            BitmapData srcData = b.LockBits(new System.Drawing.Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int stride1 = srcData.Stride;
            IntPtr Scan00 = srcData.Scan0;

            byte* p = (byte*)(void*)Scan00;

            // Padding bytes at the end of each locked row, skipped so each row starts at its own
            // stride.
            int nOffset = stride1 - b.Width * 3;

            byte red, green, blue;

            for (int y = 0; y < b.Height; ++y)
            {
                for (int x = 0; x < b.Width; ++x)
                {
                    blue = p[0];
                    green = p[1];
                    red = p[2];

                    // Unlike RawData's test of 196 or less, this uses a strict less-than, so a
                    // pixel exactly at the threshold turns white.
                    if ((byte)((0.299 * red) + (0.587 * green) + (0.114 * blue)) < nThreshold)
                    {
                        p[2] = p[1] = p[0] = 0;
                    }
                    else
                    {
                        p[2] = p[1] = p[0] = 255;
                    }

                    p += 3;
                }
                p += nOffset;
            }
            b.UnlockBits(srcData);

            return true;
        }

        public static unsafe bool EdgeDetectDifference(Bitmap b, byte nThreshold)
        {
            // Reads come from a clone so values already written to b do not feed into later
            // neighbours.
            Bitmap srcBitmap = (Bitmap)b.Clone();

            BitmapData dstData = b.LockBits(new System.Drawing.Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData srcData = srcBitmap.LockBits(new System.Drawing.Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int stride1 = dstData.Stride;
            IntPtr Scan01 = dstData.Scan0;
            IntPtr Scan02 = srcData.Scan0;

            byte* dstP = (byte*)(void*)Scan01;
            byte* srcP = (byte*)(void*)Scan02;

            int nOffset = stride1 - b.Width * 3;
            int nWidth = b.Width * 3;
            int nPixel = 0;
            int nPixel2 = 0;

            // move past first row
            dstP += stride1;
            // Both pointers skip row 0; the first and last rows and columns keep their original
            // bytes.
            srcP += stride1;
            for (int y = 1; y < b.Height - 1; ++y)
            {
                // skip past first column
                dstP += 3;
                srcP += 3;
                // Steps through single bytes rather than pixels, so each colour channel is
                // compared with the same channel of its neighbours.
                for (int x = 3; x < nWidth - 3; ++x)
                {
                    // The output is the largest absolute difference between opposite neighbours
                    // across both diagonals, vertically and horizontally.
                    nPixel2 = Math.Abs(*(srcP - stride1 + 3) - *(srcP + stride1 - 3));
                    nPixel = Math.Abs(*(srcP + stride1 + 3) - *(srcP - stride1 - 3));

                    if (nPixel > nPixel2)
                        nPixel2 = nPixel;

                    nPixel = Math.Abs(*(srcP - stride1) - *(srcP + stride1));
                    if (nPixel > nPixel2)
                        nPixel2 = nPixel;

                    nPixel = Math.Abs(*(srcP + 3) - *(srcP - 3));
                    if (nPixel > nPixel2)
                        nPixel2 = nPixel;

                    // Differences below the threshold become 0, which leaves flat regions dark.
                    if (nPixel2 < nThreshold)
                        nPixel2 = 0;

                    *dstP = (byte)nPixel2;

                    ++dstP;
                    ++srcP;
                }
                // Moves past the last pixel and the row padding to the second pixel of the next
                // row.
                dstP += 3 + nOffset;
                srcP += 3 + nOffset;
            }

            b.UnlockBits(dstData);
            srcBitmap.UnlockBits(srcData);
            srcBitmap.Dispose();

            return true;
        }

        /// <summary>
        /// Draws a 1-pixel frame just inside the bitmap's edges; width minus 1 keeps the right and
        /// bottom lines inside it.
        /// </summary>
        private static void DrawOutline(ref Bitmap outputBitmap, Color color1)
        {
            Pen pen = new Pen(color1, 1);

            Graphics tmp = Graphics.FromImage(outputBitmap);
            tmp.DrawRectangle(pen, 0, 0, outputBitmap.Width - 1, outputBitmap.Height - 1);
            tmp.Dispose();
            pen.Dispose();
        }

        /*->Error Diffused method->*/
        private static Bitmap ErrorDiffused(Bitmap source, float ratio)
        {
            // Works row by row, comparing the luma of source plus the error carried in with the
            // ratio threshold. err holds the error, in grey levels, carried to each later pixel.
            int ni, nj;
            float[,] err = new float[source.Width, source.Height];
            Bitmap output = new Bitmap(source.Width, source.Height);

            for (nj = 0; nj < source.Height; nj++)
            {
                for (ni = 0; ni < source.Width; ni++)
                {
                    float grey = GreyScale_8bits(source.GetPixel(ni, nj).ToArgb()) + err[ni, nj];
                    if (grey < (byte)(ratio * 255f))
                    {
                        output.SetPixel(ni, nj, Color.Black);
                    }
                    else
                    {
                        output.SetPixel(ni, nj, Color.White);
                    }

                    float error = grey - output.GetPixel(ni, nj).R;

                    // Spreads the difference to the right, below, below-left and below-right
                    // neighbours in shares of 7, 5, 3 and 1 sixteenths, skipping neighbours
                    // outside the image.
                    if (ni < source.Width - 1)
                        err[ni + 1, nj] += error * 7 / 16;

                    if (nj < source.Height - 1)
                    {
                        err[ni, nj + 1] += error * 5 / 16;

                        if (ni > 0)
                            err[ni - 1, nj + 1] += error * 3 / 16;

                        if (ni < source.Width - 1)
                            err[ni + 1, nj + 1] += error / 16;
                    }
                }
            }

            return output;
        }
        /*<-Error Diffused method<-*/
        public static Bitmap ConvertToGrayscale(Bitmap source)
        {
            // Uses weights 0.3, 0.59 and 0.11 and writes an opaque grey, so any source alpha is
            // dropped; the caller owns the new bitmap.
            Bitmap output = new Bitmap(source.Width, source.Height);

            for (int j = 0; j < output.Height; ++j)
                for (int i = 0; i < output.Width; ++i)
                {
                    Color pixel = source.GetPixel(i, j);
                    int bwPixel = (int)(pixel.R * 0.3 + pixel.G * 0.59 + pixel.B * 0.11);

                    output.SetPixel(i, j, Color.FromArgb(bwPixel, bwPixel, bwPixel));
                }

            return output;
        }

        /// <summary>
        /// Replaces every colour byte with 255 minus its value in place, skipping row padding.
        /// </summary>
        public static unsafe bool Invert(Bitmap b)
        {
            BitmapData srcData = b.LockBits(new System.Drawing.Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int stride1 = srcData.Stride;
            IntPtr Scan01 = srcData.Scan0;

            byte* p = (byte*)(void*)Scan01;

            int nOffset = stride1 - b.Width * 3;
            int nWidth = b.Width * 3;

            for (int y = 0; y < b.Height; ++y)
            {
                for (int x = 0; x < nWidth; ++x)
                {
                    p[0] = (byte)(255 - p[0]);
                    ++p;
                }
                p += nOffset;
            }

            b.UnlockBits(srcData);
            return true;
        }

        /// <summary>
        /// Converts the font size to page units at 100 per inch for Display units, otherwise at the
        /// horizontal DPI: 12 points give 16.67 and, at 96 DPI, 16.
        /// </summary>
        private static float PointsToPageUnits(Graphics grfx, Font font)
        {
            float dx;

            if (grfx.PageUnit == GraphicsUnit.Display)
                dx = 100 * font.SizeInPoints / 72;
            else
                dx = grfx.DpiX * font.SizeInPoints / 72;

            return dx;
        }

        //Get the ascending height of a font
        private static float GetAscent(Graphics grfx, Font font)
        {
            // Scales the font's line height by its design ascent over line spacing; an ascent of
            // 1600 over a spacing of 2000 on a 20-unit line gives 16.
            return font.GetHeight(grfx) *
                font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetLineSpacing(font.Style);
        }
    }
}
