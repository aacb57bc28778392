// Stand-in for the host framework: the browsing's command target that opens the parameterization, diagnostics and commissioning editors of a starter object.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

namespace HostStandIn
{
    public class StarterObjectCommandTarget : StandInDlc, ICommandTarget
    {
        public const string DlcName = "Siemens.Welrator.HwConfiguration.Basics.Browsing.StarterObjectCommandTarget";

        /// <summary>The editors opened in this run: the command (editor) and the object it was opened for.</summary>
        public static List<KeyValuePair<string, ICoreObject>> OpenedEditors { get; } = new List<KeyValuePair<string, ICoreObject>>();

        public bool IsResponsible(ICommand command) => command.CommandID.StartsWith("BasicsBrowsing.PnvStarterObject");

        public CommandResult Execute(ICommand command)
        {
            ICoreObject target = command.CommandObjects.OfType<ICoreObject>().FirstOrDefault();
            if (target == null)
                return new CommandResult(CommandReturnCodes.NotExecuted);
            OpenedEditors.Add(new KeyValuePair<string, ICoreObject>(command.CommandID, target));
            System.Console.WriteLine("editor " + command.CommandID + " opened for " + target);
            return new CommandResult(CommandReturnCodes.Success);
        }

        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi) => true;
        public TargetUndoBehavior GetUndoBehavior(ICommand command) => TargetUndoBehavior.NotUndoable;
        public string CreateMacro(ICommand command) => null;

        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = detailedDescription = tooltipText = new MultiLanguageString(command.CommandID);
        }
    }
}
