/*
 * Holds the 30-unit border width of the table.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public struct table_Attributes
    {
        public const int borderWidth = 30;
    }
}
