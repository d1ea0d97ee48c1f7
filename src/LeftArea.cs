/*
 * Places the left area; its width and height are the top area's swapped, giving 192 by 378.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum LeftArea : short
    {
        Width = 192 ,
        Height = 378,
        Left = 96,
        Top = 296
    }
}
