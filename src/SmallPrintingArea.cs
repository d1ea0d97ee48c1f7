/*
 * Sizes the small printing area at 378 by 192, which is the side areas' size turned 90 degrees.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum SmallPrintingArea : short
    {
        Width = 378,
        Height = 192,
        StartPosition_Fixed = 1258
    }
}
