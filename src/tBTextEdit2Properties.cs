/*
 * Positions tBTextEdit2 with the same numbers as the vertical set.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBTextEdit2Properties : int
    {
        Left = 11,
        Top = 13,
        Height = 24
    }
}
