/*
 * Gives the disc's diameters in pixels; at 0.125mm per pixel, OutermostD 960 is 120mm and InnerD
 * 320 is 40mm.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum CDLayout : short
    {
        //converting between mm and pixels : one pixel = 0.125mm (1/8mm)
        OutermostD = 960,
        OuterD = 944,
        InnerD = 320,
        InnermostD1 = 264,
        InnermostD2 = 120,
        CentretoPACentreLength = 280
    }
}
