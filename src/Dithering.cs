/*
 * Selects one of three image dithering modes, numbered 0 to 2.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum Dithering : int
    {
        Threshold = 0,
        ErrorDiffusion = 1,
        EdgeDetection = 2
    }
}
