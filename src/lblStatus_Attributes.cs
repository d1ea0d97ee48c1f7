/*
 * Holds the fixed Left and Top position of lblStatus.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public struct lblStatus_Attributes
    {
        public const int Left = 220;
        public const int Top = 38; 
    }
}
