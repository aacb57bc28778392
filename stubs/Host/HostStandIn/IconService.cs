// Stand-in for the host framework: the icon service: derived images such as the gray look of disabled buttons.
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;

namespace HostStandIn
{
    public class IconService : StandInDlc, IIconService
    {
        public const string DlcName = "Siemens.Automation.CommonServices.IconService";

        public ImageResource GrayScale(ImageResource image) => image?.GrayScale();
    }
}
