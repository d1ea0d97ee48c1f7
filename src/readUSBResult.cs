/*
 * Reports a raw USB read: 1 on success, a negative value on failure and -99 as the reset value.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum ReadUSBResult : int
    {
        Reset = -99,
        ReadSuccess = 1,
        ReadUnsuccess = -1,
        UnableToGetHandle = -2
    }
}
