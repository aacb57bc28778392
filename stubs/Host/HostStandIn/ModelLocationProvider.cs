// Stand-in for the host framework: where object-model sessions find the product models of controllers; no product model is installed here.
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.SystemData;

namespace HostStandIn
{
    public class ModelLocationProvider : StandInDlc, IOmsSessionConfiguration
    {
        public const string DlcName = "Siemens.Welrator.HwConfiguration.Basics.SystemData.ModelLocationProvider";

        public IASModelDescription ResolveProductModel(ICoreObject controller) => null;
    }
}
