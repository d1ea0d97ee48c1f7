/*
 * Chooses which of the four areas is placed on top, numbered 0 to 3.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum Orientation : byte
    {
        Area1OnTop = 0,
        Area2OnTop = 1,
        Area3OnTop = 2,
        Area4OnTop = 3
    }
}
