/*
 * Static helpers over DpiAwarenessHelper: one applies auto-scale dimension and mode to a user
 * control, the other rescales a bitmap from its logical size to device size.
 */
using System.Drawing;
using Siemens.Automation.UI.Dpi;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls
{
    class DpiWrapper
    {
        internal static void ApplyDpiScaling(Siemens.Automation.UI.Controls.UserControl userCtl)
        {
            DpiAwarenessHelper.ApplyAutoScaleDimension(userCtl);
            DpiAwarenessHelper.ApplyAutoScaleMode(userCtl);

        }

        internal static Image GetScaledImagesForHDPI(Bitmap image)
        {
            return DpiAwarenessHelper.ScaleBitmapToSize(image, DpiAwarenessHelper.LogicalToDeviceSize(GetSizeOfImage(image), 0));

        }

        internal static System.Drawing.Size GetSizeOfImage(Bitmap image)
        {
            // get size of image
            System.Drawing.Size size = image.Size;
            return size;

        }

    }
}
