/*
 * Scales the preview by half, so a 960-wide layout is shown at 480.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public struct previewImage
    {
        public const float Ratio = .5f;
    }
}
