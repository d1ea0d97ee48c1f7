/*
 * Positions curved text area 2 at the side areas' upright 192 by 378 size.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum CurvedText2Properties : int
    {
        Left = 9,
        Top = 38,
        Width = 192,
        Height = 378
    }
}
