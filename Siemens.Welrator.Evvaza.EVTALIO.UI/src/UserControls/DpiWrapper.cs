/*
 * Scales a bitmap for high-DPI displays by converting its pixel size from logical to device units
 * and resizing the bitmap to that size.
 */
using System.Drawing;
using Siemens.Automation.UI.Dpi;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls
{
	internal static class DpiWrapper
	{
		internal static Image GetScaledImagesForHDPI(this Bitmap image)
		{
			return DpiAwarenessHelper.ScaleBitmapToSize(image, DpiAwarenessHelper.LogicalToDeviceSize(GetSizeOfImage(image), 0));
		}

		internal static Size GetSizeOfImage(Bitmap image)
		{
			return image.Size;
		}
	}
}
