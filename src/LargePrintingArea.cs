/*
 * Sizes the large printing area to match the top and bottom areas at 529 by 192.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum LargePrintingArea : short
    {
        Width = 529,
        Height =  192,
        StartPosition_Fixed = 1098
    }
}
