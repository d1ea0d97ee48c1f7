/*
 * Holds the offset shared by the vertical image areas 2 and 4.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum ImageVerticalProperties : int
    {
        Left = 9,
        Top = 38
    }
}
