/*
 * Checks for each of the four areas that CurvedText_Draw puts the label further from the disc
 * centre at distance 450 than at 340, by comparing the ink centres of the two bitmaps it returns.
 */
using System.Drawing;
using CDEditor;
using Xunit;

namespace CDEditor.Tests
{
    public class CurvedTextTests
    {
        /// <summary>
        /// Each row gives the step pointing away from the centre in bitmap coordinates, where y
        /// grows downward, so Top uses -1.
        /// </summary>
        [Theory]
        [InlineData(AREA.Top, 0, -1)]
        [InlineData(AREA.Right, 1, 0)]
        [InlineData(AREA.Bottom, 0, 1)]
        [InlineData(AREA.Left, -1, 0)]
        public void TextMovesOutwardAsTheDistanceGrows(AREA area, int outwardX, int outwardY)
        {
            Font font = new Font("DejaVu Sans", 20);
            PointF near = InkCentre(PrintingArea.CurvedText_Draw("Curved label", font, area, 340));
            PointF far = InkCentre(PrintingArea.CurvedText_Draw("Curved label", font, area, 450));

            // The ink shift along that step must exceed 20 pixels; for Left, a move from x 300 to
            // x 270 gives 30.
            Assert.True((far.X - near.X) * outwardX + (far.Y - near.Y) * outwardY > 20);
        }

        /// <summary>The mean position of the inked pixels; fails when nothing is inked.</summary>
        private static PointF InkCentre(Bitmap bitmap)
        {
            float x = 0, y = 0;
            int ink = 0;
            for (int i = 0; i < bitmap.Width; i++)
                for (int j = 0; j < bitmap.Height; j++)
                    if (bitmap.GetPixel(i, j).GetBrightness() < 0.5f)
                    {
                        x += i;
                        y += j;
                        ink++;
                    }
            Assert.True(ink > 100);
            return new PointF(x / ink, y / ink);
        }
    }
}
