/*
 * Positions tBTextEdit1 with the same numbers as the horizontal set.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBTextEdit1Properties : int
    {
        Left = 285,
        Top = 10,
        Height = 24
    }
}
