/*
 * Carries the same codes as ReadACKNAKResult, used for a firmware revision read.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum ReadFWRevisionResult : int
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
