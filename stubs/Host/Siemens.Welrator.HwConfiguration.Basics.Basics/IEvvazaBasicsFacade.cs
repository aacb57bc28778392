// Stand-in for the host framework: the facade of the configuration basics: config objects of core objects and the common services.
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IEvvazaBasicsFacade
    {
        IWorkingContext WorkingContext { get; }
        IConfigBase GetConfigObject(ICoreObject coreObject);
        /// <summary>Creates a config object of the type under the parent, named after name.</summary>
        IConfigObject CreateObject(IConfigObjectTypeInfo type, IConfigObject parent, string name, NameObjectCollection arguments, IFeedbackContext feedbackContext);
        IMethodData CreateMethodData(string methodName);
        IFeedbackService FeedbackService { get; }
        IEvvazaMetaService EvvazaMetaService { get; }
    }
}
