// Stand-in for the host framework: scales sizes, points and images from 96 DPI to the screen's DPI.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Dpi
{
    public static class DpiAwarenessHelper
    {
        private static float? s_Factor;

        /// <summary>The screen's DPI over 96.</summary>
        public static float Factor
        {
            get
            {
                if (s_Factor == null)
                {
                    try
                    {
                        using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
                            s_Factor = g.DpiX / 96f;
                    }
                    catch (Exception)
                    {
                        s_Factor = 1f;
                    }
                }
                return s_Factor.Value;
            }
        }

        public static int GetScaledValue(int value) => (int)Math.Round(value * Factor);
        public static float GetScaledValue(float value) => value * Factor;
        public static Point GetScaledPoint(Point point) => new Point(GetScaledValue(point.X), GetScaledValue(point.Y));
        public static Point[] GetScaledPointArray(Point[] points) => points.Select(GetScaledPoint).ToArray();
        /// <summary>A size at 96 DPI in pixels of the given DPI; 0 takes the screen's.</summary>
        public static Size LogicalToDeviceSize(this Size size, int deviceDpi = 0)
        {
            float factor = deviceDpi > 0 ? deviceDpi / 96f : Factor;
            return new Size((int)Math.Round(size.Width * factor), (int)Math.Round(size.Height * factor));
        }

        public static Bitmap ScaleBitmapToSize(Image image, Size size)
        {
            var scaled = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(scaled))
                g.DrawImage(image, 0, 0, size.Width, size.Height);
            return scaled;
        }

        public static Bitmap GetBitmapFromImageResource(Image image) =>
            ScaleBitmapToSize(image, new Size(GetScaledValue(image.Width), GetScaledValue(image.Height)));

        public static Icon GetIconFromImageResource(Icon icon) => new Icon(icon, GetScaledValue(icon.Width), GetScaledValue(icon.Height));

        public static void AddControl(Control parent, Control child) => parent.Controls.Add(child);

        public static void ApplyAutoScaleMode(ContainerControl control, AutoScaleMode mode = AutoScaleMode.Dpi) => control.AutoScaleMode = mode;

        public static void ApplyAutoScaleDimension(ContainerControl control) => control.AutoScaleDimensions = new SizeF(96f, 96f);
        /// <summary>A design laid out at 96 DPI: the dimensions the control's own mode measures at 96 DPI, so it scales from 96 DPI to
        /// the screen's as the overload above; the designer's values are no measure of that mode (set before: Dpi or None).</summary>
        public static void ApplyAutoScaleDimension(ContainerControl control, SizeF designDimensions) =>
            control.AutoScaleDimensions = new SizeF(control.CurrentAutoScaleDimensions.Width / Factor, control.CurrentAutoScaleDimensions.Height / Factor);
    }
}
