// Stand-in for the host framework: the command processor: routes a command to its target and records its writes as one undo unit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

namespace HostStandIn
{
    public class CommandProcessor : StandInDlc, ICommandProcessor
    {
        public const string DlcName = "Siemens.Automation.CommonServices.CommandProcessor";

        /// <summary>The host's own targets by command id (e.g. the online service for Application.GoOnline).</summary>
        public static Dictionary<string, string> HostTargets { get; } = new Dictionary<string, string>
        {
            { "Application.GoOnline", OnlineService.DlcName },
            { "Application.GoOffline", OnlineService.DlcName },
        };

        public ICommand CreateCommand(string commandId) => CreateCommand(commandId, null, null);
        public ICommand CreateCommand(string commandId, IList commandObjects) => CreateCommand(commandId, commandObjects, null);
        public ICommand CreateCommand(string commandId, IList commandObjects, NameObjectCollection arguments) =>
            new Command(commandId, commandObjects, arguments, WorkingContext);

        public ICommand Execute(ICommand command)
        {
            ICommandTarget target = command.CommandTarget ?? FindTarget(command);
            if (target == null)
            {
                command.CommandResult = new CommandResult(CommandReturnCodes.NotResponsible);
                return command;
            }
            command.CommandTarget = target;
            var context = (WorkingContext)WorkingContext;
            int mark = context.Persistence.Mark;
            command.CommandResult = target.Execute(command) ?? new CommandResult(CommandReturnCodes.Success);
            TargetUndoBehavior undo = target.GetUndoBehavior(command);
            if (undo != TargetUndoBehavior.NotUndoable && undo != TargetUndoBehavior.Ignore)
            {
                // the undo list shows the target's description of the command, else its id
                target.GetDescription(command, out MultiLanguageString description, out _, out _);
                string text = description?.ToString();
                ((UndoManager)WorkingContext.DlcManager.Load(UndoManager.DlcName)).Record(string.IsNullOrEmpty(text) ? command.CommandID : text, mark, context.Persistence.Mark);
            }
            return command;
        }

        /// <summary>
        /// The registry's targets for the command id on the device types of the command objects, then the
        /// host's own targets, then any ACF of the command objects' config objects that is responsible.
        /// </summary>
        public ICommandTarget FindTarget(ICommand command)
        {
            var context = (WorkingContext)WorkingContext;
            List<StandInConfigObject> configs = command.CommandObjects.OfType<object>()
                .Select(o => o is CoreObject core ? core.ConfigObject : o as StandInConfigObject).Where(c => c != null).ToList();
            foreach (StandInConfigObject config in configs.Concat(context.Project?.Devices ?? Enumerable.Empty<StandInConfigObject>()))
            {
                StandInConfigObject device = config.Device;
                foreach (XElement entry in context.Project.Registry.Entries(Project.DeviceType(device), "CommandTarget")
                             .Where(e => (string)e.Attribute("command") == command.CommandID))
                {
                    Type type = entry.Attribute("acf") != null ? null : DlcManager.FindType((string)entry.Attribute("class"));
                    object target = entry.Attribute("acf") != null
                        ? device.AcfManager.GetAcfByName((string)entry.Attribute("acf"))
                        : typeof(IDlc).IsAssignableFrom(type)
                            ? WorkingContext.DlcManager.Load((string)entry.Attribute("class"))
                            : Activator.CreateInstance(type, device);
                    if (target is ICommandTarget commandTarget && commandTarget.IsResponsible(command))
                        return commandTarget;
                }
            }
            if (HostTargets.TryGetValue(command.CommandID, out string host) && WorkingContext.DlcManager.Load(host) is ICommandTarget hostTarget)
                return hostTarget;
            return configs.SelectMany(c => c.Acfs.Acfs).OfType<ICommandTarget>().FirstOrDefault(t => t.IsResponsible(command));
        }
    }
}
