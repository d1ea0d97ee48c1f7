/*
 * Numbers the four label areas 0 to 3, going clockwise from the top.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum AREA : byte
    {
        Top = 0,
        Right = 1,
        Bottom = 2,
        Left = 3
    }

}
