/*
 * Positions curved text area 1, using the same numbers as image area 1 and the top area's 529 by
 * 192 size.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum CurvedText1Properties : int
    {
        Left = 9,
        Top = 37,
        Width = 529,
        Height = 192
    }
}
