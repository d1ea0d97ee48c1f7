/*
 * Decodes the device's status byte, where each value is a single bit and bits 1 and 4 to 7 are
 * reserved. For example, a status of 0x0C means block data is still printing and the cartridge is
 * not at its home position.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum StatusField : byte
    {
        Reset = 0,
        FatalError = (1 << 0),
        Reserved1 = (1 << 1),
        BlockDataNotFinishedPrinting = (1 << 2),
        CartridgeNotHomePosition = (1 << 3),
        Reserved4 = (1 << 4),
        Reserved5 = (1 << 5),
        Reserved6 = (1 << 6),
        Reserved7 = (1 << 7)
    }
}
