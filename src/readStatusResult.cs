/*
 * Classifies a status read: ACK and NAK keep their ASCII codes, while -5 to -7 mark a header that
 * does not match the content expected with it.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum ReadStatusResult : int
    {
        Reset = -99,
        NAK = 0x15,
        ACK = 0x6,
        ReadUnsuccess = -1,
        UnableToGetHandle = -2,
        ControlHeaderButNotNAK = -5,
        StatusHeaderButNotACK = -6,
        HeaderNotStatusNorControl = -7
    }
}
