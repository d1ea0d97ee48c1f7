/*
 * Holds one carriage position constant, named for cleaning the print head.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public struct carriage_Pos
    {
        public const int CleanPrintHead = 360;
    }
}
