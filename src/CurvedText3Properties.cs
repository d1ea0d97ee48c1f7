/*
 * Positions curved text area 3 with the same numbers as area 1, matching the bottom area's size.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum CurvedText3Properties : int
    {
        Left = 9,
        Top = 37,
        Width = 529,
        Height = 192
    }
}
