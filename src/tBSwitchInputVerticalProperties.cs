/*
 * Holds the position shared by tBSwitchInput2 and tBSwitchInput4.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBSwitchInputVerticalProperties : int
    {
        Left = 131,
        Top = 13,
        Height = 24
    }
}
