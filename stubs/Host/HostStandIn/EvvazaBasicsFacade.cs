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

        public IMethodData CreateMethodData() => new MethodData(FeedbackService?.DefaultContext);

        public IFeedbackService FeedbackService => WorkingContext.DlcManager.Load(HostStandIn.FeedbackService.DlcName) as IFeedbackService;

        public IEvvazaMetaService EvvazaMetaService => new MetaService((WorkingContext)WorkingContext);

        public bool IsAttached => WorkingContext != null;

        /// <summary>Creates a config object of the type below the parent (named by the "Name" parameter, else after the type) and gives it its ACFs.</summary>
        public IConfigObject CreateObject(IConfigObjectTypeInfo typeInfo, IConfigObject parent, string creationMode, NameObjectCollection parameters, IFeedbackContext feedbackContext)
        {
            var context = (WorkingContext)WorkingContext;
            var core = new CoreObject(parameters?["Name"] as string ?? typeInfo.Name, parent?.CoreObject as CoreObject);
            var config = new StandInConfigObject(core, typeInfo as ConfigObjectTypeInfo ?? new ConfigObjectTypeInfo(typeInfo.Name, typeInfo.Version), context);
            context.Project?.ConfigObjects.Add(config);
            return config;
        }

        public ILocationNavigator CreateLocationNavigator(IConfigBase configObject, object argument, string locationKind) =>
            new LocationNavigator(configObject?.CoreObject as CoreObject, locationKind);

        private sealed class LocationNavigator : ILocationNavigator
        {
            private readonly CoreObject m_Target;
            private readonly string m_Kind;
            public LocationNavigator(CoreObject target, string kind) { m_Target = target; m_Kind = kind; }
            public MultiLanguageString LocationText => new MultiLanguageString(m_Kind + " " + m_Target?.Name);
            public event System.EventHandler Changed;
            public bool CanGoto(IWorkingContext workingContext) => m_Target != null;
            public void Goto(IWorkingContext workingContext, IMessageCell messageCell) => System.Console.WriteLine("goto " + LocationText);
        }
    }
}
