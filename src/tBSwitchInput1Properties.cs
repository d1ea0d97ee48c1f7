/*
 * Positions tBSwitchInput1 with the same numbers as the horizontal set.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBSwitchInput1Properties : int
    {
        Left = 405,
        Top = 10,
        Height = 24
    }
}
