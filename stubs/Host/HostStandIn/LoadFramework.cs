// Stand-in for the host framework: the host's load: runs a device type's registered load services (checks, then the transfer) between a device and its online twin, printing the load messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;

namespace HostStandIn
{
    /// <summary>
    /// Download and upload as the host's load does: the device goes online (its online twin is the online target), each
    /// load service the registry names for the device type ("LoadService") checks first, its load messages are printed
    /// and a message that is not ready for load stops the load unless the start's answer is yes (a message with a
    /// check-again callback is then given the input "True" and checked again); inputs given by message id (the start's
    /// download/upload MESSAGE_ID=INPUT, e.g. an option) are given first; then the transfer steps.
    /// </summary>
    public static class LoadFramework
    {
        private static int s_Id;

        public static List<string> Download(Project project, StandInConfigObject device, IDictionary<string, string> inputs = null)
        {
            var lines = new List<string>();
            var load = new Load(project, device, device.Core, "Download", lines) { Inputs = inputs };
            List<object> services = load.Services;
            foreach (ICheckBeforeDownload check in services.OfType<ICheckBeforeDownload>())
            {
                check.Init(load.Id, load.Command, load.Paths, load.Headline, load.Connection, load.Data, load.Data);
                check.CheckBeforeDownload(load.Id);
            }
            if (load.Refused())
                return lines;
            bool done = true;
            foreach (IDownload download in services.OfType<IDownload>())
            {
                download.Init(load.Id, load.Command, load.Paths, load.Headline, load.Connection, load.State, load.Data, load.Data);
                done &= download.PreTargetDownload(load.Id) && download.PreDeviceDownload(load.Id) && download.Download(load.Id)
                    && download.PostDeviceDownload(load.Id) && download.PostTargetDownload(load.Id);
            }
            foreach (IPostDownload post in services.OfType<IPostDownload>())
            {
                post.Init(load.Id, load.Command, load.Paths, load.Headline, load.Connection, load.State, load.Data, load.Data);
                done &= post.Check(load.Id) && post.DoAction(load.Id);
            }
            Settle();
            services.OfType<IDownload>().ToList().ForEach(s => s.Dispose());
            services.OfType<IPostDownload>().ToList().ForEach(s => s.Dispose());
            services.OfType<ICheckBeforeDownload>().ToList().ForEach(s => s.Dispose());
            lines.Add("download " + (done ? "done" : "failed"));
            return lines;
        }

        /// <summary>Uploads into the device; with <paramref name="intoNew"/> the main upload first creates a new offline device in the project for the online one.</summary>
        public static List<string> Upload(Project project, StandInConfigObject device, bool intoNew, IDictionary<string, string> inputs = null)
        {
            var lines = new List<string>();
            var load = new Load(project, device, intoNew ? null : device.Core, "Upload", lines) { Inputs = inputs };
            List<object> services = load.Services;
            if (intoNew)
            {
                ICoreObject created = null;
                foreach (IMainUpload main in services.OfType<IMainUpload>())
                {
                    var feedback = new FeedbackContext();
                    // The upload goes into the project (its root object, with its config object).
                    if (project.Root.ConfigObject == null)
                        new StandInConfigObject(project.Root, new ConfigObjectTypeInfo("Project", new Siemens.Automation.Basics.DlcVersion(1, 0, 0, 0)), project.Context);
                    load.Command.CommandObjects.Add(project.Root);
                    main.Init(load.Id, load.Data.LoadType, load.Command, feedback, load.Paths.DisplayStrategy, null, load.Headline, load.Connection, project.Root, load.State);
                    main.CheckBeforeUpload(load.Id);
                    created = main.Upload(load.Id) ?? created;
                    main.CheckBeforePostUpload(load.Id, load.Headline);
                    main.PostUploadAction(load.Id);
                    main.Finalize(load.Id);
                    main.Dispose();
                }
                if (created == null)
                {
                    lines.Add("upload: no new device");
                    return lines;
                }
                lines.Add("upload: new device " + ((CoreObject)created).Name + " in " + ((CoreObject)created.Parent).Name);
                load = new Load(project, device, created, "Upload", lines) { Inputs = inputs };
                services = load.Services;
            }
            foreach (ICheckBeforeUpload check in services.OfType<ICheckBeforeUpload>())
            {
                check.Init(load.Id, load.Command, load.Paths, load.Headline, load.Connection, load.State, load.Data);
                check.CheckBeforeUpload(load.Id);
            }
            if (load.Refused())
                return lines;
            bool done = true;
            foreach (IUpload upload in services.OfType<IUpload>())
            {
                upload.Init(load.Id, load.Command, load.Paths, load.Headline, load.Connection, load.State, load.Data);
                done &= upload.Upload(load.Id) && upload.PostUploadAction(load.Id);
                upload.Dispose();
            }
            services.OfType<ICheckBeforeUpload>().ToList().ForEach(s => s.Dispose());
            lines.Add("upload " + (done ? "done" : "failed"));
            return lines;
        }

        /// <summary>The load's dialog stays until the work the load started on the main thread (its progresses) is done: a second without one.</summary>
        private static void Settle()
        {
            var quiet = System.Diagnostics.Stopwatch.StartNew();
            for (var all = System.Diagnostics.Stopwatch.StartNew(); quiet.ElapsedMilliseconds < 1000 && all.ElapsedMilliseconds < 120000; System.Threading.Thread.Sleep(20))
            {
                System.Windows.Forms.Application.DoEvents();
                if (FeedbackContext.Progresses > 0)
                    quiet.Restart();
            }
        }

        /// <summary>One load: its id, command, connection (the online twin and the offline target), messages and progress.</summary>
        private sealed class Load
        {
            private readonly List<string> m_Lines;

            public Load(Project project, StandInConfigObject device, ICoreObject offline, string loadType, List<string> lines)
            {
                m_Lines = lines;
                Id = ++s_Id;
                var online = (OnlineService)project.Context.DlcManager.Load(OnlineService.DlcName);
                if (online.FindOnlineObject(device.Core) == null)
                {
                    online.GoOnline(device.Core);
                    lines.Add(device.Core.Name + ": " + online.GetOnlineState(device.Core));
                }
                Connection = new LoadConnection(offline, online.FindOnlineObject(device.Core));
                Data = new LoadData(loadType);
                var processor = (ICommandProcessor)project.Context.DlcManager.Load(CommandProcessor.DlcName);
                Command = processor.CreateCommand("Application." + loadType, new List<object>());
                Paths = new MessagePathFactory(new FeedbackContext(), device.Core.Name);
                Services = project.Registry.Entries(Project.DeviceType(device), "LoadService")
                    .Select(e => project.Context.DlcManager.Load((string)e.Attribute("class"))).Cast<object>().ToList();
            }

            public int Id { get; }
            public ICommand Command { get; }
            public MessagePathFactory Paths { get; }
            public LoadMessageHeadline Headline { get; } = new LoadMessageHeadline();
            public LoadConnection Connection { get; }
            public LoadData Data { get; }
            public LoadProgress State { get; } = new LoadProgress();
            public List<object> Services { get; }

            /// <summary>The user's inputs to load messages by message id (an option such as RAM to ROM), given before the confirmation.</summary>
            public IDictionary<string, string> Inputs { get; set; }

            /// <summary>Prints the load messages; true when one is not ready for load and the start's answer does not confirm it.</summary>
            public bool Refused()
            {
                foreach (LoadMessage message in Headline.Lines.SelectMany(l => l.Messages).Where(m => Inputs != null && Inputs.ContainsKey(m.MessageId)))
                {
                    message.InputValue = Inputs[message.MessageId];
                    message.CheckAgain?.Invoke(message);
                }
                bool confirm = string.Equals(Host.Answer, "yes", StringComparison.OrdinalIgnoreCase);
                foreach (LoadMessage message in Headline.Lines.SelectMany(l => l.Messages).Where(m => m.ReadyForLoad != LoadMessageStatus.LoadIfOK && confirm))
                {
                    message.InputValue = bool.TrueString;
                    if (message.CheckAgain == null || !message.CheckAgain(message))
                        message.ReadyForLoad = LoadMessageStatus.LoadIfOK;
                }
                foreach (LoadMessageCategoryLine line in Headline.Lines.Where(l => l.Messages.Count > 0))
                {
                    m_Lines.Add("load message " + line.Name);
                    m_Lines.AddRange(line.Messages.Select(m => "  " + m));
                }
                bool refused = Headline.Lines.SelectMany(l => l.Messages).Any(m => m.ReadyForLoad != LoadMessageStatus.LoadIfOK);
                if (refused)
                    m_Lines.Add(Data.LoadType.ToLowerInvariant() + " not confirmed");
                return refused;
            }
        }
    }

    public class LoadConnection : ILoadConnection
    {
        public LoadConnection(ICoreObject offlineTarget, ICoreObject onlineTarget)
        {
            OfflineTarget = offlineTarget;
            OnlineTarget = onlineTarget;
        }

        public ICoreObject OfflineTarget { get; }
        public ICoreObject OnlineTarget { get; }
    }

    public class LoadData : ILoadData, ILoadCommonData
    {
        public LoadData(string loadType) { LoadType = loadType; }
        public string LoadType { get; }
    }

    /// <summary>The load's messages by category; the host's category of online/offline differences is always there.</summary>
    public class LoadMessageHeadline : ILoadMessageHeadline
    {
        public const string OfflineOnlineDifferents = "OfflineOnlineDifferents";

        public LoadMessageHeadline() { AddCategoryLine(OfflineOnlineDifferents, null, OfflineOnlineDifferents); }

        public List<LoadMessageCategoryLine> Lines { get; } = new List<LoadMessageCategoryLine>();

        public ILoadMessageCategoryLine LookForCategoryLine(string categoryName) => Lines.FirstOrDefault(l => l.Name == categoryName);

        public ILoadMessageCategoryLine AddCategoryLine(string categoryName, string serviceId, string messageId)
        {
            var line = new LoadMessageCategoryLine(categoryName);
            Lines.Add(line);
            return line;
        }

        public void RemoveCategoryLine(ILoadMessageCategoryLine categoryLine) => Lines.Remove(categoryLine as LoadMessageCategoryLine);

        public ILoadMessageCategoryLine this[string categoryName] => LookForCategoryLine(categoryName);
    }

    public class LoadMessageCategoryLine : ILoadMessageCategoryLine
    {
        public LoadMessageCategoryLine(string name) { Name = name; }

        public string Name { get; }
        public List<LoadMessage> Messages { get; } = new List<LoadMessage>();

        public ILoadMessageFeedBack AddMessage(ICoreObject target, string serviceId, string messageId, string[] messageParameters, CheckAgain checkAgain)
        {
            var message = new LoadMessage(target, serviceId, messageId, messageParameters, checkAgain);
            Messages.Add(message);
            return message;
        }

        public ILoadMessageFeedBack AddMessage(ICoreObject target, string serviceId, string messageId, string[] messageParameters) =>
            AddMessage(target, serviceId, messageId, messageParameters, null);

        public ILoadMessage LookForMessage(ICoreObject target, string serviceId, string messageId) =>
            Messages.FirstOrDefault(m => m.Target == target && m.ServiceId == serviceId && m.MessageId == messageId);
    }

    public class LoadMessage : ILoadMessageFeedBack
    {
        public LoadMessage(ICoreObject target, string serviceId, string messageId, string[] parameters, CheckAgain checkAgain)
        {
            Target = target;
            ServiceId = serviceId;
            MessageId = messageId;
            Parameters = parameters ?? new string[0];
            CheckAgain = checkAgain;
        }

        public ICoreObject Target { get; }
        public string ServiceId { get; }
        public string MessageId { get; }
        public string[] Parameters { get; }
        public CheckAgain CheckAgain { get; }
        /// <summary>A message whose service sets no status is not ready for load (the load stops unless the user confirms it).</summary>
        public LoadMessageStatus ReadyForLoad { get; set; } = LoadMessageStatus.APPLICATION_ERROR;
        public string InputValue { get; set; }

        public override string ToString() =>
            "[" + ReadyForLoad + "] " + (Target as CoreObject)?.Name + ": " + ServiceId + " " + MessageId + (Parameters.Length > 0 ? ": " + string.Join(", ", Parameters) : "");
    }

    /// <summary>The load's progress: the sizes its owners announced and the progress they made.</summary>
    public class LoadProgress : IDomainServiceProcessState, IDomainServiceProcessStateControl
    {
        public long Maximum { get; private set; }
        public long Value { get; private set; }
        public Siemens.Automation.DomainServices.ProcessState ActualProcessState => Siemens.Automation.DomainServices.ProcessState.Continued;
        public string ActionInfo { get; set; }
        public ProgressAnimationType AnimationType { get; set; }
        public void AddMaxProgressSize(object owner, long size) => Maximum += size;
        public long IncreaseProgressValue(object owner, long value) => Value += value;
        void IDomainServiceProcessStateControl.IncreaseProgressValue(object owner, long value) => IncreaseProgressValue(owner, value);
    }
}
