/*
 * Places the right area at the left area's size and top, moved across to 656.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum RightArea : short
    {
        Width = 192,
        Height = 378,
        Left = 656,
        Top = 296
    }
}
