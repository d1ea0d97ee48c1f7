/*
 * Decodes the device's error byte, where each value is a single bit, so several errors can be
 * OR-ed together and Reset 0 means none. For example, DetectNoCD together with EndOfRibbon gives
 * 64 + 32 = 0x60.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum ErrorField : byte
    {
        Reset = 0,
        DetectNo24V = (1 << 0),
        CartridgeNotPresent = (1 << 1),
        CarriageNotBackToHomePosition = (1 << 2),
        EEpromError = (1 << 3),
        PowerOFFed = (1 << 4),
        EndOfRibbon = (1 << 5),
        DetectNoCD = (1 << 6),
        Reserved7 = (1 << 7)
    }
}
