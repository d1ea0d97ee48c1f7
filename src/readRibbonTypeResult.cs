/*
 * Extends the ACK/NAK read codes with two ribbon-specific failures, -11 and -12, which stay apart
 * from the shared -1 to -4.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum ReadRibbonTypeResult : int
    {
        Reset = -99,
        NAK = 0x15,
        ACK = 0x6,
        ReadUnsuccess = -1,
        UnableToGetHandle = -2,
        NotControlHeader = -3,
        ContentNotACKNAK = -4,
        NoCartridgeOrError = -11,
        OutOfRangeUnexpectedError = -12
    }
}
