// Stand-in for the host framework: the configuration view of a core object.
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IConfigBase
    {
        ICoreObject CoreObject { get; }
        IConfigObjectTypeInfo ConfigObjectType { get; }
        IAcfManager AcfManager { get; }
        IConfigObject ConfigObject { get; }
        IAttributeAccess AttributeAccess { get; }
        IEvvazaBasicsFacade EvvazaBasicsFacade { get; }
        OperationalModes OperationalMode { get; }
        ILinkAccess LinkAccess { get; }
    }
}
