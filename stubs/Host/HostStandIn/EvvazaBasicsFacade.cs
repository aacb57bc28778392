// Stand-in for the host framework: the configuration basics facade: config objects of core objects, method data and the common services.
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class EvvazaBasicsFacade : StandInDlc, IEvvazaBasicsFacade
    {
        public const string DlcName = "Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade";

        IWorkingContext IEvvazaBasicsFacade.WorkingContext => WorkingContext;

        public IConfigBase GetConfigObject(ICoreObject coreObject) => (coreObject as CoreObject)?.ConfigObject;

        public IMethodData CreateMethodData(string methodName) => new MethodData(methodName, FeedbackService?.DefaultContext);

        public IMethodData CreateMethodData() => CreateMethodData(null);

        /// <summary>Data kept per object while the project is open.</summary>
        public ICacheService CacheService { get; } = new CacheService();

        public ILinkNavigator LinkNavigator { get; } = new LinkNavigator();

        public ILocationNavigator CreateLocationNavigator(IConfigBase configObject, object parameter, string editor) =>
            new StandInLocationNavigator(configObject?.CoreObject, editor, null);

        /// <summary>Creates a config object of the given type below the parent, named by the "Name" parameter.</summary>
        public IConfigObject CreateObject(IConfigObjectTypeInfo type, IConfigObject parent, string reason, NameObjectCollection parameters, IFeedbackContext feedbackContext)
        {
            var core = new CoreObject((parameters?["Name"] as string) ?? type.Name, (CoreObject)parent.CoreObject);
            if (parameters?["PositionNumber"] != null)
                core.Attributes["PositionNumber"] = parameters["PositionNumber"];
            return new StandInConfigObject(core, new ConfigObjectTypeInfo(type.Name, type.Version), (WorkingContext)WorkingContext);
        }

        public IFeedbackService FeedbackService => WorkingContext.DlcManager.Load(HostStandIn.FeedbackService.DlcName) as IFeedbackService;

        public IEvvazaMetaService EvvazaMetaService => new MetaService((WorkingContext)WorkingContext);
    }
}
