// Stand-in for the host framework: whether an object may be changed while its device (or its master) is online.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IEvvazaAccessRestrictionsByOnline
    {
        bool IsSessionReadOnly(ICoreObject coreObject);
    }
}
