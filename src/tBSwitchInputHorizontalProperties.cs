/*
 * Holds the position shared by tBSwitchInput1 and tBSwitchInput3.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBSwitchInputHorizontalProperties : int
    {
        Left = 405,
        Top = 10,
        Height = 24
    }
}
