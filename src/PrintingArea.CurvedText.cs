/*
 * Draws curved text for one of the four bands: the text runs along an arc concentric with the
 * disc, centred on the middle of the band, each letter standing outward from the disc centre and
 * the text reading clockwise round the disc, so it reads left to right at the top.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace CDEditor
{
    public partial class PrintingArea
    {
        /// <summary>
        /// Returns a new white bitmap of the band's size with the text drawn in black.
        /// distFromCentre is the radius of the text's baseline in tenths of a millimetre, so the
        /// slider's 340 to 450 (34 to 45 mm) stays inside the bands, which lie 23 to 47 mm from the
        /// centre. The band's long side is stretched by PrintHead.hdots_per_pixels, as the preview
        /// divides it back, so the arc is drawn with that stretch.
        /// </summary>
        public static Bitmap CurvedText_Draw(string text, Font font, AREA area, int distFromCentre)
        {
            PrintingArea band = new PrintingArea(area);
            Bitmap output = band.Bmp;
            // Layout units, where one unit is PrintHead.mm_per_pixels mm.
            float radius = (float)(distFromCentre / 10.0 / PrintHead.mm_per_pixels);
            float toCentre = (float)CDLayout.CentretoPACentreLength;
            float stretch = (float)PrintHead.hdots_per_pixels;
            bool horizontal = area == AREA.Top || area == AREA.Bottom;
            float width = horizontal ? output.Width / stretch : output.Width;
            float height = horizontal ? output.Height : output.Height / stretch;
            // The disc centre, from the band's top left corner, and the angle of the band's middle
            // as seen from it (screen angles, y pointing down).
            float centreX = width / 2, centreY = height / 2, middle = 0;
            switch (area)
            {
                case AREA.Top: centreY += toCentre; middle = -90; break;
                case AREA.Right: centreX -= toCentre; middle = 0; break;
                case AREA.Bottom: centreY -= toCentre; middle = 90; break;
                case AREA.Left: centreX += toCentre; middle = 180; break;
            }

            Graphics g = Graphics.FromImage(output);
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            float[] widths = new float[text.Length];
            float arc = 0;
            for (int i = 0; i < text.Length; i++)
            {
                widths[i] = g.MeasureString(text[i].ToString(), font, PointF.Empty, format).Width;
                arc += widths[i];
            }
            float ascent = GetAscent(g, font);

            g.ScaleTransform(horizontal ? stretch : 1, horizontal ? 1 : stretch);
            g.TranslateTransform(centreX, centreY);
            // Radians along the arc so far, starting half the text's length before the middle.
            double angle = middle * Math.PI / 180 - arc / 2 / radius;
            for (int i = 0; i < text.Length; i++)
            {
                double letter = angle + widths[i] / 2 / radius;
                GraphicsState state = g.Save();
                g.TranslateTransform((float)(radius * Math.Cos(letter)), (float)(radius * Math.Sin(letter)));
                g.RotateTransform((float)(letter * 180 / Math.PI) + 90);
                g.DrawString(text[i].ToString(), font, Brushes.Black, -widths[i] / 2, -ascent, format);
                g.Restore(state);
                angle += widths[i] / radius;
            }
            g.Dispose();
            return output;
        }
    }
}
