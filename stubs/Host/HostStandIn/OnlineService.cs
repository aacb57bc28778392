// Stand-in for the host framework: the online service: takes a device online (an online twin of its core object, with its own ACFs) and offline, telling the registered notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;

namespace HostStandIn
{
    public class OnlineService : StandInDlc, IOnlineService, ICommandTarget
    {
        public const string DlcName = "Siemens.Automation.DomainServices.OnlineService";

        private readonly List<IOnlineNotification> m_Notifications = new List<IOnlineNotification>();
        private readonly Dictionary<CoreObject, CoreObject> m_OnlineOf = new Dictionary<CoreObject, CoreObject>();
        private readonly Dictionary<CoreObject, CoreObject> m_OfflineOf = new Dictionary<CoreObject, CoreObject>();

        public void RegisterForOnline(IOnlineNotification notification)
        {
            if (!m_Notifications.Contains(notification))
                m_Notifications.Add(notification);
        }

        public void UnregisterForOnline(IOnlineNotification notification) => m_Notifications.Remove(notification);

        /// <summary>Creates the online twin of an offline device, with the ACFs of its device type, and tells the notifications; true when online.</summary>
        public bool GoOnline(CoreObject offline)
        {
            if (m_OnlineOf.ContainsKey(offline))
                return true;
            var context = (WorkingContext)WorkingContext;
            var targets = new CoreObjectCollection(new List<ICoreObject> { offline });
            foreach (IOnlineNotification notification in m_Notifications.ToList())
                notification.GoingOnline(targets);
            var online = new CoreObject(offline.Name, null);
            foreach (KeyValuePair<string, object> attribute in offline.Attributes)
                online.Attributes[attribute.Key] = attribute.Value;
            online.TypeNames.AddRange(offline.TypeNames);
            // An HSP0311 drive's online object answers the result of the last write of its data set 204 (1: done, none failed
            // yet; see Sps7Connection), not the project's value.
            if (online.Attributes.ContainsKey("ErrorWriteDataSet204"))
                online.Attributes["ErrorWriteDataSet204"] = 1.0;
            // Its links lead where the offline object's do (into the project).
            foreach (KeyValuePair<string, List<ICoreObject>> link in offline.Links)
                online.Links[link.Key] = new List<ICoreObject>(link.Value);
            // The online twin of a drive's head module is the host's online target of it.
            if (offline.TypeNames.Contains("MainNonProgrammableTargetData"))
                online.TypeNames.Add("MainNonProgrammableOnlineTargetData");
            var config = new StandInConfigObject(online, (ConfigObjectTypeInfo)offline.ConfigObject.ConfigObjectType, context)
            {
                // Online, routed to its offline object for the online/offline compare of the pages.
                OperationalMode = Siemens.Welrator.HwConfiguration.Basics.Basics.OperationalModes.Online
                    | Siemens.Welrator.HwConfiguration.Basics.Basics.OperationalModes.ConfigRoutingOnlineOffline
            };
            // A described device's online object shows the device's values.
            if (offline.Attributes.ContainsKey(DeviceDescription.PackageAttribute))
                config.DeviceValues = new DescribedDeviceValues(config, ((StandInConnectionService)context.DlcManager.Load(StandInConnectionService.DlcName)).DriveOf(offline));
            m_OnlineOf[offline] = online;
            m_OfflineOf[online] = offline;
            context.Project?.CreateAcfs(config);
            foreach (IOnlineNotification notification in m_Notifications.OrderBy(n => n.GetUpdatePriority(offline)).ToList())
                notification.GoneOnline(offline);
            return true;
        }

        /// <summary>Asks the notifications whether the device may go offline; if all agree, tells them and drops the online twin.</summary>
        public bool GoOffline(CoreObject offline)
        {
            if (!m_OnlineOf.TryGetValue(offline, out CoreObject online))
                return true;
            if (m_Notifications.ToList().Any(n => !n.CanGoOffline(offline)))
                return false;
            var targets = new CoreObjectCollection(new List<ICoreObject> { offline });
            foreach (IOnlineNotification notification in m_Notifications.ToList())
                notification.GoingOffline(targets);
            m_OnlineOf.Remove(offline);
            m_OfflineOf.Remove(online);
            return true;
        }

        /// <summary>Whether any device is online.</summary>
        public bool IsOnline => m_OnlineOf.Count > 0;
        public bool IsOnlineObject(ICoreObject coreObject) => coreObject is CoreObject core && m_OfflineOf.ContainsKey(core);
        public bool IsOfflineTarget(ICoreObject coreObject) => !IsOnlineObject(coreObject);

        public ICoreObject FindOfflineObject(ICoreObject coreObject) =>
            coreObject is CoreObject core && m_OfflineOf.TryGetValue(core, out CoreObject offline) ? offline : coreObject;

        public ICoreObject FindOnlineObject(ICoreObject coreObject) =>
            IsOnlineObject(coreObject) ? coreObject : coreObject is CoreObject core && m_OnlineOf.TryGetValue(core, out CoreObject online) ? online : null;

        public ICoreObject GetOnlineObject(ICoreObject offlineObject) => FindOnlineObject(offlineObject);
        public ICoreObject GetOnlineObject(ICoreObject offlineObject, bool createIfMissing, OnlineCreateMode createMode) => FindOnlineObject(offlineObject);


        public TargetOnlineState GetOnlineState(ICoreObject target) =>
            FindOnlineObject(target) != null ? TargetOnlineState.OnlineTarget : TargetOnlineState.Offline;

        // The host's commands Application.GoOnline / Application.GoOffline on the core objects given.
        bool ICommandTarget.IsResponsible(ICommand command) => command.CommandID == "Application.GoOnline" || command.CommandID == "Application.GoOffline";

        CommandResult ICommandTarget.Execute(ICommand command)
        {
            bool online = command.CommandID == "Application.GoOnline";
            bool done = command.CommandObjects.OfType<CoreObject>().Select(c => (CoreObject)FindOfflineObject(c))
                .Aggregate(true, (all, c) => (online ? GoOnline(c) : GoOffline(c)) && all);
            return new CommandResult(done ? CommandReturnCodes.Success : CommandReturnCodes.Failed);
        }

        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi) => true;
        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command) => TargetUndoBehavior.NotUndoable;
        string ICommandTarget.CreateMacro(ICommand command) => null;

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = detailedDescription = tooltipText = new MultiLanguageString(command.CommandID);
        }
    }
}
