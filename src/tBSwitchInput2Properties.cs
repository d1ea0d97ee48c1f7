/*
 * Positions tBSwitchInput2 with the same numbers as the vertical set.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBSwitchInput2Properties : int
    {
        Left = 131,
        Top = 13,
        Height = 24
    }
}
