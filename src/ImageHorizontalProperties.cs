/*
 * Holds the offset shared by the horizontal image areas 1 and 3.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum ImageHorizontalProperties : int
    {
        Left = 9,
        Top = 37
    }
}
