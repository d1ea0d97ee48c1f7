/*
 * Positions image area 3 with the same numbers as image area 1.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum Image3Properties : int
    {
        Left = 9,
        Top = 37,
        Width = 529,
        Height = 192
    }
}
