/*
 * Holds the fixed Left and Top position of lbStatusInfo.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public struct lbStatusInfo_Attributes
    {
        public const int Left = 4;
        public const int Top = 220; 
    }
}
