/*
 * Positions tBTextEdit4 with the same numbers as the vertical set.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBTextEdit4Properties : int
    {
        Left = 11,
        Top = 13,
        Height = 24
    }
}
