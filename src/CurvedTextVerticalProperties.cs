/*
 * Holds the offset shared by the vertical curved text areas 2 and 4, one unit lower than the
 * horizontal ones.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum CurvedTextVerticalProperties : int
    {
        Left = 9,
        Top = 38
    }
}
