// Stand-in for the host framework: an image or icon resource, convertible to a bitmap.
using System.Drawing;
using System.Drawing.Imaging;

namespace Siemens.Automation.Basics
{
    public class ImageResource
    {
        private readonly Image m_Image;

        public ImageResource(Icon icon) { m_Image = icon.ToBitmap(); }
        public ImageResource(Image image) { m_Image = image; }

        public Bitmap Bitmap() => new Bitmap(m_Image);

        /// <summary>A gray copy of the image, as shown for disabled buttons.</summary>
        public ImageResource GrayScale()
        {
            var gray = new Bitmap(m_Image.Width, m_Image.Height);
            using (Graphics g = Graphics.FromImage(gray))
            {
                var matrix = new ColorMatrix(new[]
                {
                    new[] { .3f, .3f, .3f, 0, 0 }, new[] { .59f, .59f, .59f, 0, 0 }, new[] { .11f, .11f, .11f, 0, 0 },
                    new[] { 0f, 0, 0, 1, 0 }, new[] { 0f, 0, 0, 0, 1 }
                });
                var attributes = new ImageAttributes();
                attributes.SetColorMatrix(matrix);
                g.DrawImage(m_Image, new Rectangle(0, 0, gray.Width, gray.Height), 0, 0, gray.Width, gray.Height, GraphicsUnit.Pixel, attributes);
            }
            return new ImageResource(gray);
        }
    }
}
