/*
 * Chooses whether imported images are saved at their original size or resized.
 */
using System.Windows.Forms;

namespace CDEditor
{
    public enum SaveImagesImported : int
    {
        OriginalSaving = 0,
        ResizedSaving = 1
    }
}
