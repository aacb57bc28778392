// Stand-in for the host framework: the browsing command target that opens a drive's starter editors (commissioning, parameterization, diagnostics).
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace HostStandIn
{
    public class StarterObjectCommandTarget : StandInDlc, ICommandTarget
    {
        public const string DlcName = "Siemens.Welrator.HwConfiguration.Basics.Browsing.StarterObjectCommandTarget";

        /// <summary>The editors opened: the command id and the object it was opened for.</summary>
        public static List<Tuple<string, object>> Opened { get; } = new List<Tuple<string, object>>();

        public bool IsResponsible(ICommand command) => command.CommandID.StartsWith("BasicsBrowsing.PnvStarterObject", StringComparison.Ordinal);

        /// <summary>The stand-in has no editors of its own: it notes and prints which editor opened for which object.</summary>
        public CommandResult Execute(ICommand command)
        {
            object target = command.CommandObjects?.Cast<object>().FirstOrDefault();
            Opened.Add(Tuple.Create(command.CommandID, target));
            Console.WriteLine("editor " + command.CommandID + " opened for " + target);
            return new CommandResult(CommandReturnCodes.Normal);
        }

        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi) => true;
        public TargetUndoBehavior GetUndoBehavior(ICommand command) => default(TargetUndoBehavior);
        public string CreateMacro(ICommand command) => null;

        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText) =>
            simpleDescription = detailedDescription = tooltipText = new MultiLanguageString(command.CommandID);
    }
}
