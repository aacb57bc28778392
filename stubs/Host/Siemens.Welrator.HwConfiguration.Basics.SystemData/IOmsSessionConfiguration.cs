// Stand-in for the host framework: where the object-model sessions find the product models of controllers.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData
{
    public interface IOmsSessionConfiguration
    {
        IASModelDescription ResolveProductModel(ICoreObject controller);
    }
}
