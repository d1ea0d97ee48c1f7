/*
 * Holds the position shared by tBTextEdit2 and tBTextEdit4.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBTextEditVerticalProperties : int
    {
        Left = 11,
        Top = 13,
        Height = 24
    }
}
