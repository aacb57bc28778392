// Stand-in for the host framework: the configuration basics facade: config objects of core objects, method data and the common services.
using System.Collections.Generic;
using System.Linq;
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

        public IActionManager CreateEditActionManager() => new ActionManager(false);

        public IEditActionData CreateEditActionData() => new EditActionData();

        public IFeedbackService FeedbackService => WorkingContext.DlcManager.Load(HostStandIn.FeedbackService.DlcName) as IFeedbackService;

        public IEvvazaMetaService EvvazaMetaService => new MetaService((WorkingContext)WorkingContext);

        public bool IsAttached => WorkingContext != null;

        /// <summary>Creates a config object of the type below the parent (named by the "Name" parameter, else after the type) and gives it its ACFs.</summary>
        public IConfigObject CreateObject(IConfigObjectTypeInfo typeInfo, IConfigObject parent, string creationMode, NameObjectCollection parameters, IFeedbackContext feedbackContext)
        {
            var context = (WorkingContext)WorkingContext;
            var core = new CoreObject(parameters?["Name"] as string ?? typeInfo.Name, parent?.CoreObject as CoreObject);
            if (parameters?["PositionNumber"] != null)
                core.Attributes["PositionNumber"] = parameters["PositionNumber"];
            // The new object starts with its type's attributes (the catalogue's: order number, firmware, subtype…).
            foreach (KeyValuePair<string, string> attribute in (typeInfo as ConfigObjectTypeInfo)?.TypeAttributes ?? new Dictionary<string, string>())
                core.Attributes[attribute.Key] = attribute.Value;
            var config = new StandInConfigObject(core, typeInfo as ConfigObjectTypeInfo ?? new ConfigObjectTypeInfo(typeInfo.Name, typeInfo.Version), context);
            context.Project?.ConfigObjects.Add(config);
            // A device of a registered type (the type of a device of the project) gets the type's ACFs.
            StandInConfigObject device = context.Project?.Devices.FirstOrDefault(d => d.ConfigObjectType == typeInfo);
            if (device != null)
            {
                core.Attributes["DeviceType"] = Project.DeviceType(device);
                context.Project.Devices.Add(config);
                context.Project.CreateAcfs(config);
            }
            return config;
        }
    }
}
