/*
 * Names the three kinds of content an area can hold: image, text or curved text.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum AreaEditMode : byte
    {
        Image = 0,
        Text = 1, 
        CurvedText = 2
    }
}
