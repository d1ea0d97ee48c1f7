/*
 * Positions tBSwitchInput4 with the same numbers as the vertical set.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBSwitchInput4Properties : int
    {
        Left = 131,
        Top = 13,
        Height = 24
    }
}
