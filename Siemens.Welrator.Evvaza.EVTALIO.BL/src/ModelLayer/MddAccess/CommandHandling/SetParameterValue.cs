/*
 * Writes new values into MDD symbols of a configuration object by building and running a
 * "Common.SetProperty" command through a command processor taken from the object's working
 * context. Each value first goes through an MDD type converter for the symbol's data type, and
 * only the converted value is used from then on. The single-symbol path also rejects values that
 * are not keys of an enumerated symbol's children. Validation failures and command outcomes both
 * become an IResult through GetResult, which maps an AttributeAccessCode return value onto a
 * ResponseCode.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using BL.DomainLayer.Interfaces;
    using BL.Helper.Converter;
    using BL.ModelLayer.Enumeration;
    using BL.ModelLayer.Interfaces;
    using BL.ModelLayer.MddAccess.ErrorHandling;
    using Automation.Basics;
    using Automation.Basics.DataBinding;
    using Automation.CommonServices;
    using DL.CommandArguments;
    using DL.CommandHandling;
    using HwConfiguration.Basics.Basics;

    /// <summary>
    /// Capsules write access to a property value.
    /// </summary>
    [SuppressMessage(
        "StyleCop.CSharp.ReadabilityRules",
        "SA1121:UseBuiltInTypeAlias",
        Justification = "Is okay at this place.")]
    public class SetParameterValue : ISetParameterValue
    {
        #region Membervariables

        /// <summary>
        /// Target of every command this instance creates; set once in the constructor and never
        /// null after it returns.
        /// </summary>
        private readonly IConfigObject m_ConfigObject;
        /// <summary>
        /// Resolved only when the config object also implements IConfigBase. When it stays null,
        /// both setters still validate and convert the values but execute no command.
        /// </summary>
        private readonly ICommandProcessor m_CommandProcessor;
        /// <summary>
        /// Converts incoming values to a symbol's data type in place; one instance serves every
        /// call.
        /// </summary>
        private readonly IMddTypeConverter m_TypeConverter;

        /// <summary>
        /// Name of the command that both setters create.
        /// </summary>
        private const string CommandSetProperty = "Common.SetProperty";
        /// <summary>
        /// Argument key under which the single- or multi-symbol change arguments are added to the
        /// command's arguments.
        /// </summary>
        private const string MddCommandArgs = "MddCommandArgs";

        #endregion

        #region Ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="SetParameterValue"/> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">If configObject is null</exception>
        /// <param name="configObject">The configuration object.</param>
        public SetParameterValue(object configObject)
        {
            if (configObject == null)
            {
                throw new ArgumentNullException(nameof(configObject));
            }
            // An object that is not an IConfigObject is rejected with the same
            // ArgumentNullException as a null one.
            var config = configObject as IConfigObject ?? throw new ArgumentNullException(nameof(configObject));

            m_ConfigObject = config;
            var configBase = configObject as IConfigBase;
            // The null-conditional only covers a config object that is not an IConfigBase; in that
            // case the processor stays null.
            m_CommandProcessor = configBase?.EvvazaBasicsFacade.WorkingContext.DlcResolver.Get<ICommandProcessor>();
            m_TypeConverter = new MddTypeConverter();
        }

        #endregion CTOR
        #region ISetParameterValue interface implementations
        /// <summary>
        /// Sets the new value to the given MDD item and its instance.
        /// </summary>
        /// <param name="mddItem">The MDD item.</param>
        /// <param name="newValue">The new value.</param>
        /// <returns>The result of the operation.</returns>
        IResult ISetParameterValue.SetParameter(ISymbol mddItem, object newValue)
        {
            if (mddItem == null)
            {
                throw new ArgumentNullException(nameof(mddItem));
            }
            if (newValue == null)
            {
                throw new ArgumentNullException(nameof(newValue));
            }

            // newValue is passed by ref, so after this call it holds the converted value. That
            // converted value is what gets checked against enum keys, written into the undo text
            // and sent in the command.
            var commandResult = this.IsValidValue(mddItem, ref newValue);
            // A conversion failure returns at once with an InvalidValue result, before any command
            // is created.
            if (commandResult.ReturnCode == CommandReturnCodes.Error)
            {
                return GetResult(commandResult);
            }

            // Instantiate the command.
            if (m_CommandProcessor != null)
            {
                // For enumerated symbols the string form of the converted value must be a key of
                // GetEnumeratedChildren. For example, with keys "0" and "1", a new value of 2
                // yields InvalidValue. This check also lets GetUndoRedoTexts index the children by
                // the new value.
                if (mddItem.SymbolSubType == SymbolSubType.ENUMERATED && !mddItem.GetEnumeratedChildren().ContainsKey(newValue.ToString()))
                {
                    var attributeAccess = new AttributeAccessCode();
                    attributeAccess.Set(AttributeAccessCode.AccessCode.InvalidValue);
                    return GetResult(new CommandResult(CommandReturnCodes.Error) { ReturnValue = attributeAccess });
                }

                var command = m_CommandProcessor.CreateCommand(CommandSetProperty);

                command.CommandTarget = new MddCommandTarget(m_ConfigObject);
                // The adapter carries the symbol's value from before the change, read here before
                // execution.
                var mddPropertyAdapter = new MddPropertyAdapter(mddItem.Name, mddItem.CurrentValue);
                command.Arguments = new PEPropertySetValueCmdArgsCollection(mddPropertyAdapter, newValue);
                var undoRedotexts = this.GetUndoRedoTexts(mddItem, newValue);
                // The MDD change arguments carry the new value together with undo/redo text built
                // from the old and new values.
                IMddCommandArgs mddCommandArgs = new MddSingleSymbolChangeArgs(mddItem.Name, newValue, undoRedotexts);
                command.Arguments.Add(MddCommandArgs, mddCommandArgs);

                // Execute the command and set the result.
                commandResult = m_CommandProcessor.Execute(command).CommandResult;
            }

            // Without a command processor this returns the validation result. GetResult gives null
            // for it unless its ReturnValue is an AttributeAccessCode.
            return GetResult(commandResult);
        }

        /// <summary>
        /// Sets the new values to the given MDD items and their instance.
        /// </summary>
        /// <param name="symbolAndValueDictionary">The MDD items and their given values.</param>
        /// <returns>The result of the operation.</returns>
        IResult ISetParameterValue.SetParameters(IDictionary<ISymbol, object> symbolAndValueDictionary)
        {
            // Delegates without a mediator, so no load-state arguments are added to the command.
            return ((ISetParameterValue)this).SetParameters(symbolAndValueDictionary, null);
        }

        /// <summary>
        /// Sets the new values to the given MDD items and their instance.
        /// </summary>
        /// <param name="symbolAndValueDictionary">The MDD items and their given values.</param>
        /// <param name="mediator">The mediator</param>
        /// <returns>The result of the operation.</returns>
        IResult ISetParameterValue.SetParameters(IDictionary<ISymbol, object> symbolAndValueDictionary, IFC2Mediator mediator)
        {
            if (symbolAndValueDictionary == null)
            {
                throw new ArgumentNullException(nameof(symbolAndValueDictionary));
            }

            Dictionary<string, object> symbolValueDictionary;
            // All values are converted before anything runs, and the first failure aborts. A batch
            // therefore goes out as one command or not at all.
            var commandResult = this.AreAllValuesValid(symbolAndValueDictionary, out symbolValueDictionary);
            if (commandResult.ReturnCode == CommandReturnCodes.Error)
            {
                return GetResult(commandResult);
            }

            if (m_CommandProcessor != null)
            {
                var command = m_CommandProcessor.CreateCommand(CommandSetProperty);
                command.CommandTarget = new MddCommandTarget(m_ConfigObject);
                // A multi-symbol change has no single property, so the adapter gets a fixed name
                // and no current value, and the set-value arguments carry no new value. The real
                // values travel in the MddMultipleSymbolChangeArgs.
                var mddPropertyAdapter = new MddPropertyAdapter("Upload variable", null);
                command.Arguments = new PEPropertySetValueCmdArgsCollection(mddPropertyAdapter, null);

                // The undo text comes from the resource "Text_UploadFromDevice" rather than from
                // the individual values.
                IUndoRedoTexts undoRedotexts = new UndoRedoTexts(
                new MultiLanguageString("Text_UploadFromDevice", typeof(Automation.FrameApplication.Resources)),
                    string.Empty,
                    string.Empty);
                IMddCommandArgs mddCommandArgs = new MddMultipleSymbolChangeArgs(symbolValueDictionary, undoRedotexts);
                command.Arguments.Add(MddCommandArgs, mddCommandArgs);
                // When a mediator is given, the process state, business logic and device count
                // from its load properties are also passed as command arguments.
                if (mediator != null)
                {
                    command.Arguments.Add("DomainServiceProcessState", mediator.LoadProperties.DomainServiceProcessState);
                    command.Arguments.Add("Bussinesslogic", mediator.LoadProperties.Bussinesslogic);
                    command.Arguments.Add("NumberOfDevices", mediator.LoadProperties.NoOfDevices);
                }

                commandResult = m_CommandProcessor.Execute(command).CommandResult;
            }

            return GetResult(commandResult);
        }

        #endregion ISetParameterValue interface implementations

        #region Private Methods

        /// <summary>
        /// Builds the text "ParameterNb-Label: old -&gt; new". Enumerated symbols also show each
        /// value's description. Example: ParameterNb "p10", Label "Mode", current 1 described
        /// "Off", new 2 described "On" gives "p10-Mode: 1 Off -&gt; 2 On".
        /// </summary>
        private IUndoRedoTexts GetUndoRedoTexts(ISymbol symbol, object newValue)
        {
            string undoText;
            var currentValue = symbol.CurrentValue;

            if (symbol.SymbolSubType == SymbolSubType.ENUMERATED)
            {
                var currentStringValue = currentValue.ToString();
                var children = symbol.GetEnumeratedChildren();
                // Indexing by the new value relies on the key check that SetParameter makes before
                // calling this method.
                var newStringValue = children[newValue.ToString()];

                // The current value may not be a listed key. Then only its raw form appears, e.g.
                // "p10-Mode: 7 -> 2 On".
                if (children.ContainsKey(currentStringValue))
                {
                    var currentKeyword = children[currentStringValue];
                    undoText = string.Format(
                        "{0}-{1}: {2} {3} -> {4} {5}",
                        symbol.AdditionalAttributes.ParameterNb,
                        symbol.Label,
                        currentStringValue,
                        currentKeyword,
                        newValue,
                        newStringValue);
                }
                else
                {
                    undoText = string.Format(
                        "{0}-{1}: {2} -> {3} {4}",
                        symbol.AdditionalAttributes.ParameterNb,
                        symbol.Label,
                        currentStringValue,
                        newValue,
                        newStringValue);
                }
            }
            else
            {
                // Example for a non-enumerated symbol: ParameterNb "p5", Label "Speed", changing
                // 100 to 250 gives "p5-Speed: 100 -> 250".
                undoText = string.Format("{0}-{1}: {2} -> {3}", symbol.AdditionalAttributes.ParameterNb, symbol.Label, currentValue, newValue);
            }

            return new UndoRedoTexts(new MultiLanguageString(undoText), string.Empty, string.Empty);
        }

        /// <summary>
        /// Returns the result of executed action.
        /// </summary>
        /// <param name="commandResult">The command result.</param>
        /// <returns>Result object.</returns>
        private IResult GetResult(CommandResult commandResult)
        {
            IResult result = null;

            // Only an AttributeAccessCode return value produces a result; any other return value,
            // or none, gives null.
            var responseCode = commandResult.ReturnValue as AttributeAccessCode;
            if (responseCode != null)
            {
                ResponseCode rCode;
                // The access code is matched to ResponseCode by its string form. Codes whose name
                // does not exist in ResponseCode leave the result null.
                if (Enum.TryParse(responseCode.Code.ToString(), out rCode))
                {
                    result = new Result(rCode) { ErrorDescription = responseCode.ErrorDescription };
                }
            }

            return result;
        }

        /// <summary>
        /// Determines whether [is valid value] [the specified MDD item].
        /// </summary>
        /// <param name="mddItem">The MDD item.</param>
        /// <param name="newValue">The new value.</param>
        /// <returns>Command result with success state or
        /// command result with failed state and a value, that contains error information.</returns>
        private CommandResult IsValidValue(
            ISymbol mddItem,
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Can't be changed")]
            ref object newValue)
        {
            // The converter may replace newValue with a value of mddItem.DataType, and the caller
            // sees the replaced value through the ref parameter.
            var isSuccess = m_TypeConverter.ConvertTo(mddItem.DataType, ref newValue);
            var commandResult = new CommandResult(CommandReturnCodes.Success);
            if (!isSuccess)
            {
                var attributeAccess = new AttributeAccessCode();
                attributeAccess.Set(AttributeAccessCode.AccessCode.InvalidValue);
                commandResult = new CommandResult(CommandReturnCodes.Error);
                commandResult.ReturnValue = attributeAccess;
            }

            return commandResult;
        }

        /// <summary>
        /// Determines whether [is valid value] [the specified MDD item].
        /// </summary>
        /// <param name="symbolValueDictionary">The symbol value dictionary.</param>
        /// <param name="attributeValueDictionary">The symbol and their converted values</param>
        /// <returns>
        /// Command result with success state or
        /// command result with failed state and a value, that contains error information.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "Is not really complex.")]
        private CommandResult AreAllValuesValid(IDictionary<ISymbol, object> symbolValueDictionary, out Dictionary<string, object> attributeValueDictionary)
        {
            // An empty dictionary yields Success and an empty output map.
            var commandResult = new CommandResult(CommandReturnCodes.Success);
            attributeValueDictionary = new Dictionary<string, object>();
            foreach (var keyValue in symbolValueDictionary)
            {
                var currentValue = keyValue.Value;
                // Works on a local copy because dictionary entries cannot be passed by ref; the
                // converted copy is what goes into the output map.
                commandResult = this.IsValidValue(keyValue.Key, ref currentValue);

                if (commandResult.ReturnCode == CommandReturnCodes.Error)
                {
                    // The partly filled output map is still assigned, but both callers discard it
                    // on Error.
                    return commandResult;
                }

                // Entries are keyed by symbol name, so two symbols with the same Name make
                // Dictionary.Add throw an ArgumentException.
                attributeValueDictionary.Add(keyValue.Key.Name, currentValue);
            }

            return commandResult;
        }
        #endregion
    }
}
