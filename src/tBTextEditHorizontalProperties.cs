/*
 * Holds the position shared by tBTextEdit1 and tBTextEdit3.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum tBTextEditHorizontalProperties : int
    {
        Left = 285,
        Top = 10,
        Height = 24
    }
}
