/*
 * Places the bottom area, which has the top area's size and left edge but is moved down to 656.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum BottomArea : short
    {
        Width = 529,
        Height = 192,
        Left = 226,
        Top = 656
    }
}
