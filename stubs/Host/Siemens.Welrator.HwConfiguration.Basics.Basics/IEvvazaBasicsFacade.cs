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
        IMethodData CreateMethodData(string methodName);
        IMethodData CreateMethodData();
        ICacheService CacheService { get; }
        ILinkNavigator LinkNavigator { get; }
        ILocationNavigator CreateLocationNavigator(IConfigBase configObject, object parameter, string editor);
        IConfigObject CreateObject(IConfigObjectTypeInfo type, IConfigObject parent, string reason, NameObjectCollection parameters, IFeedbackContext feedbackContext);
        IActionManager CreateEditActionManager();
        IEditActionData CreateEditActionData();
        IFeedbackService FeedbackService { get; }
        IEvvazaMetaService EvvazaMetaService { get; }
        bool IsAttached { get; }
    }
}
