/*
 * Converts between millimetres, pixels, motor steps and the head's horizontal and vertical dots,
 * and also holds fixed head limits. The derived ratios all follow from mm_per_pixels and
 * mm_per_steps.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public struct PrintHead
    {
        /// <summary>
        /// This matches the 192 height of the top and bottom areas and the 192 width of the side
        /// areas.
        /// </summary>
        public const int PrintWidth = 192;
        public const int Rotate90degSteps = 156;
        public const double Safety_Ribbon_Start = 240;
        public const double Safety_Ribbon_End = 1200;
        public const double mm_per_vdots = .125; //1vdot = 0.125mm
        public const double vdots_per_pixels = 1;
        public const double mm_per_pixels = .125; //1pixels = 0.125mm = 1vdot (after rotating clockwise 90deg)
        public const double mm_per_steps = .05809158; //1step = 0.05809158mm
        public const double steps_per_hdots = 2;
        /// <summary>
        /// This equals steps_per_hdots times mm_per_steps: 2 × 0.05809158 = 0.11618316.
        /// </summary>
        public const double mm_per_hdots = .11618316; //1hdot = 0.11618316mm  
        /// <summary>
        /// Written as a literal rather than computed, so it stays 2.1517748 / 2 even if
        /// mm_per_steps changes.
        /// </summary>
        public const double hdots_per_pixels = 1.0758874177634694; //steps_per_pixels / steps_per_hdots
        /// <summary>
        /// This is the same as hdots_per_pixels because vdots_per_pixels is 1.
        /// </summary>
        public const double hdots_per_vdots = 1.0758874177634694;
        public const double steps_per_pixels = mm_per_pixels / mm_per_steps; //0.125/0.05809158 = 2.151774835526939 steps = 1 pixels
    }
}
