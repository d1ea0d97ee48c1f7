/*
 * Reports a command's outcome: 1 on success, -1 on failure and -99 as the reset value.
 */
using System.Windows.Forms; 

namespace CDEditor
{
    public enum CommandResult : int
    {
        Reset = -99,
        Success = 1,
        Fail = -1
    }
}
