/*
 * Applies property-set commands to one configuration object. IsResponsible accepts only the
 * Common.SetProperty id. For that id, Execute reads the argument object stored under the
 * MddCommandArgs key and writes each attribute through ChangeOneParameter. For multi-attribute
 * changes, Execute also drives a progress display through UpdateProgressText, whose counter field
 * belongs to the instance and persists across Execute calls. GetDescription reads the undo and
 * redo texts from the same argument object, and GetUndoBehavior always answers Underlying.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.DomainServices;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.DL.CommandArguments;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using System.Collections;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandHandling
{
    /// <summary>
    /// Eet device parameters command target
    /// </summary>
    public class MddCommandTarget : IMddCommandTarget, ICommandTarget
    {
        /// <summary>
        /// Config object
        /// </summary>
        private readonly IConfigObject m_ConfigObject;

        /// <summary>
        /// Hashtable key: Mdd command information
        /// </summary>
        private const string m_MddCommandArgs = "MddCommandArgs";

        /// <summary>
        /// Command id sent by other DLs.
        /// </summary>
        private const string m_CommandSetProperty = "Common.SetProperty";

        /// <summary>
        /// Init method.
        /// </summary>
        /// <param name="configObject"></param>
        public MddCommandTarget(object configObject)
        {
            // A null argument and one that is not an IConfigObject both end here with
            // ArgumentNullException, so every later member can use m_ConfigObject without a check.
            m_ConfigObject = configObject as IConfigObject ?? throw new ArgumentNullException(nameof(configObject));
        }

        /// <summary>
        /// Create command macro
        /// </summary>
        /// <param name="command">command</param>
        /// <returns> command macro</returns>
        string ICommandTarget.CreateMacro(ICommand command)
        {
            // No macro text is produced for any command.
            return string.Empty;
        }

        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="command">command from engineering system</param>
        /// <returns>command result</returns>
        CommandResult ICommandTarget.Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            // The return code starts at the enum's default value and becomes OK only when the
            // requested writes succeed. A different command id, or arguments of neither known
            // type, return it unchanged.
            CommandResult commandResult = new CommandResult(default(CommandReturnCodes));
            if (command.CommandID == m_CommandSetProperty)
            {
                // The single-attribute form is tried first; the multiple form is looked up only
                // when the argument is not a single change.
                MddSingleSymbolChangeArgs SingleSymbolChangeArgs = command.Arguments[m_MddCommandArgs] as MddSingleSymbolChangeArgs;
                if (SingleSymbolChangeArgs != null)
                {
                    string attributeName = SingleSymbolChangeArgs.AttributeName;
                    AttributeAccessCode attributeAccessCode = ChangeOneParameter(attributeName, SingleSymbolChangeArgs.NewValue);
                    commandResult.ReturnValue = attributeAccessCode;
                    // ReturnValue carries the access code even on failure, so callers can inspect
                    // why the write was refused.
                    if (attributeAccessCode.IsOkay)
                    {
                        commandResult.ReturnCode = CommandReturnCodes.OK;
                    }
                }
                else
                {
                    MddMultipleSymbolChangeArgs multipleSymbolChangeArgs = command.Arguments[m_MddCommandArgs] as MddMultipleSymbolChangeArgs;
                    if (multipleSymbolChangeArgs != null)
                    {
                        // Notice the work progress to UI.
                        foreach (KeyValuePair<string, object> item in multipleSymbolChangeArgs.AttributesAndValues)
                        {
                            // Progress is advanced before each write, so it also moves for the
                            // attribute whose write then fails.
                            UpdateProgressText(command);
                            AttributeAccessCode attributeAccessCode = ChangeOneParameter(item.Key, item.Value);
                            commandResult.ReturnValue = attributeAccessCode;
                            // The loop stops at the first refused write; attributes written
                            // earlier in this loop stay written, and ReturnValue holds the failing
                            // code.
                            if (!attributeAccessCode.IsOkay)
                            {
                                return commandResult;
                            }
                        }
                        // An empty dictionary reaches here without any write, giving OK without
                        // ReturnValue being assigned.
                        commandResult.ReturnCode = CommandReturnCodes.OK;
                    }
                }
            }

            return commandResult;
        }

        /// <summary>
        /// Call counter shared by all Execute calls on this instance; it is not reset between
        /// commands, only when it reaches the limit in UpdateProgressText.
        /// </summary>
        private int INCREMENT_PROGRESS = 1;

        private void UpdateProgressText(ICommand command)
        {
            // Without a process state in the arguments, the method returns without touching the
            // counter.
            IDomainServiceProcessState processState = command.Arguments["DomainServiceProcessState"] as IDomainServiceProcessState;
            if (processState != null)
            {
                object BussinessLogic = command.Arguments["Bussinesslogic"];
                Int16 DevicesNumber = Convert.ToInt16(command.Arguments["NumberOfDevices"]);
                // Only calls that find the counter at 1 update the display; the others just
                // advance the counter.
                if (INCREMENT_PROGRESS == 1)
                {
                    // The value returned after the increment is shown as the percentage figure.
                    long actiondescription = processState.IncreaseProgressValue(BussinessLogic, INCREMENT_PROGRESS);
                    StringBuilder actionDescriptModulenBuilder = new StringBuilder();
                    // The text has two lines: the object's name, then a line such as "42%
                    // completed".
                    actionDescriptModulenBuilder.AppendFormat("{0} {1}",
                        m_ConfigObject.ConfigObject.CoreObject.GetName(),
                        Environment.NewLine);

                    actionDescriptModulenBuilder.AppendFormat("{0} {1}{2}",
                        actiondescription + "%",
                        "completed",
                        Environment.NewLine);
                    processState.ActionInfo = actionDescriptModulenBuilder.ToString();
                }

                INCREMENT_PROGRESS++;
                // Example: with NumberOfDevices 2 the limit is 420, so the counter returns to 1
                // after the 419th call and the display is updated on calls 1, 420, 839 and so on.
                if (INCREMENT_PROGRESS == 210 * DevicesNumber)
                {
                    INCREMENT_PROGRESS = 1;
                }
            }
        }

        /// <summary>
        /// Get command description
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="simpleDescription">simpleDescription</param>
        /// <param name="detailedDescription">detailedDescription</param>
        /// <param name="tooltipText">tooltipText</param>
        void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString  tooltipText)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            // These empty texts are what the caller receives when the arguments are missing or of
            // another type.
            simpleDescription = string.Empty;
            detailedDescription = string.Empty;
            tooltipText = string.Empty;
            IUndoRedoTexts textObject = new UndoRedoTexts(simpleDescription, detailedDescription, tooltipText);
            object args = command.Arguments[m_MddCommandArgs];
            if (args != null)
            {
                // Both argument types expose their texts only through the explicit IMddCommandArgs
                // implementation, hence the casts.
                if (args is MddSingleSymbolChangeArgs singleChangeCmdArgs)
                {
                    textObject = ((IMddCommandArgs)singleChangeCmdArgs).UndoRedoTexts;
                }
                else if (args is MddMultipleSymbolChangeArgs multipleChangeCmdArgs)
                {
                    textObject = ((IMddCommandArgs)multipleChangeCmdArgs).UndoRedoTexts;
                }
            }

            simpleDescription = textObject.SimpleDescription;
            detailedDescription = textObject.DetailedDescription;
            tooltipText = textObject.TooltipText;
        }

        /// <summary>
        /// Get undo behavior
        /// </summary>
        /// <param name="command">command</param>
        /// <returns>Undo </returns>
        TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            // Every command gets TargetUndoBehavior.Underlying, whatever its id.
            return TargetUndoBehavior.Underlying;
        }

        /// <summary>
        /// Answer wether the target is reponsible or not.
        /// </summary>
        /// <param name="command">command</param>
        /// <returns>responsible</returns>
        bool ICommandTarget.IsResponsible(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            // Only the Common.SetProperty id is accepted, the same id Execute checks.
            if (command.CommandID == m_CommandSetProperty)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Update command UI
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="updateUi">update</param>
        /// <returns>Updated</returns>
        bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            // The command UI is reported as updated without looking at the command or updateUi.
            return true;
        }

        /// <summary>
        /// Change a single parameter value
        /// </summary>
        /// <param name="attributeName">attribute name</param>
        /// <param name="newValue"> modified value</param>
        /// <returns></returns>
        private AttributeAccessCode ChangeOneParameter(string attributeName, object newValue)
        {
            AttributeAccessCode attributeAccessCode;
            // newValue must not be null, since its runtime type selects the write path.
            Type type = newValue.GetType();
            // Example: a float 1.5f is written as the double 1.5 through SetAnyAttribute.
            if (type == typeof(float))
            {
                // Don't want to support data type of float anymore. Because the Manager has no support for this type.
                // But in this mdd, the data type is defined as float, convert it to double here.
                attributeAccessCode = m_ConfigObject.AttributeAccess.SetAnyAttribute(attributeName, Convert.ToDouble(newValue));
            }
            else if (type == typeof(byte[]))
            {
                // Byte arrays are wrapped in a CoreBlob before the generic write.
                object value = new CoreBlob((byte[])newValue);
                attributeAccessCode = m_ConfigObject.AttributeAccess.SetGenericAttribute(attributeName, value);
            }
            else
            {
                attributeAccessCode = m_ConfigObject.AttributeAccess.SetGenericAttribute(attributeName, newValue);
            }
            return attributeAccessCode;
        }
    }
}
