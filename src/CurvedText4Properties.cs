/*
 * Positions curved text area 4 with the same numbers as area 2, matching the side areas' size.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum CurvedText4Properties : int
    {
        Left = 9,
        Top = 38,
        Width = 192,
        Height = 378
    }
}
