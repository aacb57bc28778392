// Stand-in for the host framework: a config object: a core object with its attributes, links, events, ACFs and methods.
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IConfigObject
    {
        IConfigBase ConfigObject { get; }
        ICoreObject CoreObject { get; }
        IConfigObjectTypeInfo ConfigObjectType { get; }
        IAcfManager AcfManager { get; }
        IAttributeAccess AttributeAccess { get; }
        IConfigObjectEvents Events { get; }
        ILinkAccess LinkAccess { get; }
        IBaseActions BaseActions { get; }
        IEvvazaBasicsFacade EvvazaBasicsFacade { get; }
        OperationalModes OperationalMode { get; }
    }
}
