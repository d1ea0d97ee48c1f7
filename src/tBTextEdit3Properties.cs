/*
 * Positions tBTextEdit3 with the same numbers as the horizontal set.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBTextEdit3Properties : int
    {
        Left = 285,
        Top = 10,
        Height = 24
    }
}
