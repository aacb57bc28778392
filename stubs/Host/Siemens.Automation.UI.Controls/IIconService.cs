// Stand-in for the host framework: the icon service.
using Siemens.Automation.Basics;

namespace Siemens.Automation.UI.Controls
{
    public interface IIconService
    {
        ImageResource GrayScale(ImageResource image);
    }
}
