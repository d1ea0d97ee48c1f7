/*
 * Positions image area 1 at the top area's 529 by 192 size.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum Image1Properties : int
    {
        Left = 9,
        Top = 37,
        Width = 529,
        Height = 192
    }
}
