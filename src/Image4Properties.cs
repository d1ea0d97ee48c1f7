/*
 * Positions image area 4 with the same numbers as image area 2.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum Image4Properties : int
    {
        Left = 9,
        Top = 38,
        Width = 192,
        Height = 378
    }
}
