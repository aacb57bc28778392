// Stand-in for the host framework: the host's load (download, upload): runs a device type's registered load services, checks first, then the transfer, and keeps the load messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;

namespace HostStandIn
{
    /// <summary>
    /// The host's load of one device: each load service the registry names for the device type (a DLC implementing the
    /// download or upload interfaces) is initialized with the device as offline target and its online object as online
    /// target (the load goes online for its run when the device is not online), runs its checks, which add load messages
    /// under category lines; the user's inputs (message id → text) are given to the messages, a message with a check-again
    /// callback is asked again; when no message is an error or an unconfirmed warning, the transfer runs in the host's order
    /// of steps; then the services are disposed.
    /// </summary>
    public static class LoadFramework
    {
        public class Result
        {
            /// <summary>Whether the checks let the load through, so that the transfer ran.</summary>
            public bool Transferred { get; set; }
            /// <summary>Whether the transfer ran and every service reported success.</summary>
            public bool Done { get; set; }
            /// <summary>The load messages (category, message id, parameters, status, input) and the feedback logged during the load.</summary>
            public List<string> Messages { get; } = new List<string>();
        }

        public static Result Download(Project project, StandInConfigObject device, IDictionary<string, string> inputs) => Run(project, device, inputs, true);

        public static Result Upload(Project project, StandInConfigObject device, IDictionary<string, string> inputs) => Run(project, device, inputs, false);

        private static Result Run(Project project, StandInConfigObject device, IDictionary<string, string> inputs, bool download)
        {
            var result = new Result();
            var online = (OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName);
            bool wasOnline = online.FindOnlineObject(device.Core) != null;
            if (!wasOnline)
                online.GoOnline(device.Core);
            var process = new LoadProcess(device.Core, online.FindOnlineObject(device.Core), download ? "Download" : "Upload");
            var headline = new LoadMessageHeadline();
            var paths = new MessagePathFactory(new FeedbackContext(), device.Core.Name);
            int logged = FeedbackContext.Messages.Count;
            var services = new List<object>();
            int id = 0;
            foreach (XElement entry in project.Registry.Entries(Project.DeviceType(device), "LoadService"))
            {
                object service = project.Context.DlcManager.Load((string)entry.Attribute("class"));
                if (download ? service is ICheckBeforeDownload && service is IDownload : service is ICheckBeforeUpload && service is IUpload)
                    services.Add(service);
            }
            try
            {
                foreach (object service in services)
                {
                    id++;
                    if (service is ICheckBeforeDownload check)
                    {
                        check.Init(id, null, paths, headline, process, process, process);
                        check.CheckBeforeDownload(id);
                    }
                    else
                    {
                        ((ICheckBeforeUpload)service).Init(id, null, paths, headline, process, process, process);
                        ((ICheckBeforeUpload)service).CheckBeforeUpload(id);
                    }
                }
                headline.Answer(inputs);
                result.Messages.AddRange(headline.Lines);
                if (services.Count > 0 && headline.ReadyForLoad)
                {
                    result.Transferred = result.Done = true;
                    id = 0;
                    foreach (object service in services)
                    {
                        id++;
                        if (service is IDownload transfer)
                        {
                            transfer.Init(id, null, paths, headline, process, process, process, process);
                            if (transfer.CanCalculateTotalDownloadSize(id))
                                transfer.CalculateTotalDownloadSize(id);
                            result.Done &= transfer.PreTargetDownload(id) && transfer.PreDeviceDownload(id) && transfer.Download(id)
                                && transfer.PostDeviceDownload(id) && transfer.PostTargetDownload(id);
                            transfer.Dispose();
                        }
                        else
                        {
                            var upload = (IUpload)service;
                            upload.Init(id, null, paths, headline, process, process, process);
                            if (upload.CanCalculateTotalUploadSize(id))
                                upload.CalculateTotalUploadSize(id);
                            result.Done &= upload.Upload(id) && upload.PostUploadAction(id);
                            upload.Dispose();
                        }
                    }
                }
            }
            finally
            {
                foreach (object service in services)
                {
                    if (service is ICheckBeforeDownload check)
                        check.Dispose();
                    else
                        ((ICheckBeforeUpload)service).Dispose();
                }
                if (!wasOnline)
                    online.GoOffline(device.Core);
            }
            result.Messages.AddRange(FeedbackContext.Messages.Skip(logged).Select(m => m.Text));
            return result;
        }

        /// <summary>The targets, the kind and the process state (always continued, progress counted) of one load.</summary>
        private sealed class LoadProcess : ILoadConnection, ILoadData, ILoadCommonData, IDomainServiceProcessState, IDomainServiceProcessStateControl
        {
            private long m_Progress;

            public LoadProcess(ICoreObject offline, ICoreObject online, string loadType)
            {
                OfflineTarget = offline;
                OnlineTarget = online;
                LoadType = loadType;
            }

            public ICoreObject OfflineTarget { get; }
            public ICoreObject OnlineTarget { get; }
            public string LoadType { get; }
            public ProcessState ActualProcessState => ProcessState.Continued;
            public string ActionInfo { get; set; }
            public ProgressAnimationType AnimationType { get; set; }
            public long MaxProgress { get; private set; }
            public long IncreaseProgressValue(object owner, long value) => m_Progress += value;
            public void AddMaxProgressSize(object owner, long size) => MaxProgress += size;
            void IDomainServiceProcessStateControl.IncreaseProgressValue(object owner, long value) => m_Progress += value;
        }

        /// <summary>The message tree of a load: category lines holding messages; ready when no message is an error or an unconfirmed warning.</summary>
        private sealed class LoadMessageHeadline : ILoadMessageHeadline
        {
            private readonly List<CategoryLine> m_Lines = new List<CategoryLine>();

            public ILoadMessageCategoryLine LookForCategoryLine(string categoryName) => m_Lines.FirstOrDefault(l => l.Name == categoryName);

            public ILoadMessageCategoryLine AddCategoryLine(string categoryName, string serviceId, string messageId)
            {
                var line = new CategoryLine(categoryName);
                m_Lines.Add(line);
                return line;
            }

            public void RemoveCategoryLine(ILoadMessageCategoryLine categoryLine) => m_Lines.Remove(categoryLine as CategoryLine);

            public ILoadMessageCategoryLine this[string categoryName] => LookForCategoryLine(categoryName);

            private IEnumerable<Message> Messages => m_Lines.SelectMany(l => l.Messages);

            /// <summary>Gives each message the user's input for its id; a message with a check-again callback is asked again.</summary>
            public void Answer(IDictionary<string, string> inputs)
            {
                foreach (Message message in Messages)
                    if (inputs.TryGetValue(message.MessageId, out string input))
                    {
                        message.InputValue = input;
                        message.CheckAgain?.Invoke(message);
                    }
            }

            public bool ReadyForLoad => Messages.All(m => m.ReadyForLoad == LoadMessageStatus.CONFIRMED);

            /// <summary>A status as the load dialog shows it (the enum has several names per value).</summary>
            private static string Status(LoadMessageStatus status) =>
                status == LoadMessageStatus.CONFIRMED ? "ready" : status == LoadMessageStatus.APPLICATION_WARNING ? "warning" : "error";

            public IEnumerable<string> Lines => m_Lines.SelectMany(l => l.Messages.Select(m => l.Name + ": " + m.MessageId
                + (m.Parameters?.Length > 0 ? " (" + string.Join(", ", m.Parameters) + ")" : "") + " " + Status(m.ReadyForLoad) + (m.InputValue != null ? " = " + m.InputValue : "")));
        }

        private sealed class CategoryLine : ILoadMessageCategoryLine
        {
            public CategoryLine(string name) { Name = name; }

            public string Name { get; }
            public List<Message> Messages { get; } = new List<Message>();

            public ILoadMessageFeedBack AddMessage(ICoreObject target, string serviceId, string messageId, string[] messageParameters, CheckAgain checkAgain)
            {
                var message = new Message { Target = target, ServiceId = serviceId, MessageId = messageId, Parameters = messageParameters, CheckAgain = checkAgain };
                Messages.Add(message);
                return message;
            }

            public ILoadMessageFeedBack AddMessage(ICoreObject target, string serviceId, string messageId, string[] messageParameters) =>
                AddMessage(target, serviceId, messageId, messageParameters, null);

            public ILoadMessage LookForMessage(ICoreObject target, string serviceId, string messageId) =>
                Messages.FirstOrDefault(m => m.Target == target && m.ServiceId == serviceId && m.MessageId == messageId);
        }

        private sealed class Message : ILoadMessageFeedBack
        {
            public ICoreObject Target { get; set; }
            public string ServiceId { get; set; }
            public string MessageId { get; set; }
            public string[] Parameters { get; set; }
            public CheckAgain CheckAgain { get; set; }
            public LoadMessageStatus ReadyForLoad { get; set; }
            public string InputValue { get; set; }
        }
    }
}
