// Stand-in for the host framework: gives icons in the size for the screen's DPI.
using System.Drawing;
using Siemens.Automation.UI.Dpi;

namespace Siemens.Automation.Basics
{
    public static class IconsProvider
    {
        /// <summary>The icon at 16 pixels scaled to the screen's DPI; the name identifies it in the host's cache.</summary>
        public static Icon GetScaledIconForHDPI(Icon icon, string name)
        {
            int size = DpiAwarenessHelper.GetScaledValue(16);
            return new Icon(icon, size, size);
        }
    }
}
