/*
 * Holds the EEPROM address of the print category; the enum is byte-backed, so addresses must fit
 * in 0 to 255.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum EEprom_Address : byte
    {
        PrintCategory = 0x3B
    }
}
