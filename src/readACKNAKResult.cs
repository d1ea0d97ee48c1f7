/*
 * Classifies a read that expects ACK or NAK: a reply keeps the ASCII codes 0x06 and 0x15, a
 * failure is negative, and -99 is the reset value.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum ReadACKNAKResult : int
    {
        Reset = -99,
        NAK = 0x15,
        ACK = 0x6,
        ReadUnsuccess = -1,
        UnableToGetHandle = -2,
        NotControlHeader = -3,
        ContentNotACKNAK = -4
    }
}
