/*
 * Acts as a command target for an editor view that claims the common cut, copy, paste and delete
 * commands without carrying them out. IsResponsible and UpdateCommandUI accept only those four
 * command IDs, while Execute reports Ok for any command and the description texts come back empty.
 * The class keeps no state.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.EditorViews
{
    internal class GenericEditorViewCommandTarget : ICommandTarget
    {
        #region Implementation of ICommandTarget
        string ICommandTarget.CreateMacro(ICommand command)
        {
            // No macro text is produced for any command.
            return null;
        }

        CommandResult ICommandTarget.Execute(ICommand command)
        {
            // Returns Ok for every command, including IDs that IsResponsible rejects, and performs
            // no action.
            return new CommandResult(CommandReturnCodes.Ok);
        }

        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // All three outputs are set from string.Empty through an implicit conversion to
            // MultiLanguageString.
            simpleDescription = string.Empty;
            detailedDescription = string.Empty;
            tooltipText = string.Empty;
        }

        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.TargetIsIndependent;
        }

        bool ICommandTarget.IsResponsible(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            bool returnValue;

            // Matching is exact and case-sensitive, so "Common.Copy" yields true while
            // "common.copy" or "Common.Undo" fall to false.
            switch (command.CommandID)
            {
                case "Common.Cut":
                case "Common.Copy":
                case "Common.Paste":
                case "Common.Delete":
                    returnValue = true;
                    break;
                default:
                    returnValue = false;
                    break;
            }
            return returnValue;
        }

        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            if (updateUi == null)
            {
                throw new ArgumentNullException("updateUi");
            }

            bool returnValue;

            // Uses the same four IDs as IsResponsible, so both lists must change together;
            // updateUi is checked for null but never used.
            switch (command.CommandID)
            {
                case "Common.Cut":
                case "Common.Copy":
                case "Common.Paste":
                case "Common.Delete":
                    returnValue = true;
                    break;
                default:
                    returnValue = false;
                    break;
            }

            return returnValue;
        }
        #endregion
    }
}
