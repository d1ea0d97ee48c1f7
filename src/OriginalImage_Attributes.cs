/*
 * Holds a fixed 23 by 22 size under the name OriginalImage_Attributes.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public struct OriginalImage_Attributes
    {
        public const int Width = 23;
        public const int Height = 22;
    }
}
