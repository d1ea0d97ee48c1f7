/*
 * Reports a raw USB write: 1 on success, a negative value on failure and -99 as the reset value.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum WriteUSBResult : int
    {
        Reset = -99,
        WriteSuccess = 1,
        WriteUnsuccess = -1,
        UnableToGetHandle = -2
    }
}
