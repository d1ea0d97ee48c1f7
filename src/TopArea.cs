/*
 * Places the top area; the bottom area uses the same size and left edge.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum TopArea : short
    {
        Width = 529,
        Height = 192,
        Left = 226,
        Top = 96
    }
}
