/*
 * Holds the square 310 by 310 size of the splash.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public struct Splash_Attributes
    {
        public const int Width = 310;
        public const int Height = 310;
    }
}
