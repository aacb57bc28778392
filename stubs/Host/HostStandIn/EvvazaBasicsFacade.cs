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

        public IConfigObject CreateObject(IConfigObjectTypeInfo type, IConfigObject parent, string name, NameObjectCollection arguments, IFeedbackContext feedbackContext)
        {
            var core = new CoreObject(name, parent?.CoreObject as CoreObject);
            return new StandInConfigObject(core, new ConfigObjectTypeInfo(type.Name, type.Version), (WorkingContext)WorkingContext);
        }

        public IMethodData CreateMethodData(string methodName) => new MethodData(methodName, FeedbackService?.DefaultContext);

        public IFeedbackService FeedbackService => WorkingContext.DlcManager.Load(HostStandIn.FeedbackService.DlcName) as IFeedbackService;

        public IEvvazaMetaService EvvazaMetaService => new MetaService((WorkingContext)WorkingContext);
    }
}
