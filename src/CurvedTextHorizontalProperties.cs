/*
 * Holds the offset shared by the horizontal curved text areas 1 and 3.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum CurvedTextHorizontalProperties : int
    {
        Left = 9,
        Top = 37
    }
}
