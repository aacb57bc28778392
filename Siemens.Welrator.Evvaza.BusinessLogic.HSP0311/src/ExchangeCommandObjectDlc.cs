/*
 * Intercepts a fixed set of command IDs and either forwards them with swapped command objects,
 * reissues them to a named ACF, or suppresses them. For the diagnostics, parameterization and
 * commissioning editor commands, Execute resolves the first command object via getCommandObject
 * and re-executes the same command against the diagnostics command target. For RAM-to-ROM and
 * quit-errors it builds a new command aimed at the AcfName ACF of the object's config object. Four
 * further commands are claimed by IsResponsible but only hidden and disabled in UpdateCommandUI.
 * IDlc.Attach must run first, since every service is loaded through the working context's
 * DlcManager that it stores.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311
{
    namespace BusinessLogic.HSP0311.Online
    {
        /// <summary>
        /// Exchanges the command objects (in this case command objects are HwConfig objects)
        /// This serves mainly for exchanging the command objects,
        /// due to fact that several EvvaZa commands can be only executed on DeviceData objects.  
        /// 
        /// It is build that way:
        /// Command and the Command Context comes from the outside (it can be whatever command)
        /// Command context contains the command objects (hwconfig objects)
        /// </summary>
        class ExchangeCommandObjectDlc : ICommandTarget, IDlc
        {
            #region Properties

            /// <summary>
            /// Diagnosis command target
            /// </summary>
            private ICommandTarget DiagnosticsCommandTarget
            {
                // This target is loaded through DlcManager on every access rather than cached.
                // Because it is cast with as, a loaded object that does not implement
                // ICommandTarget yields null.
                get
                {
                    _ = m_WorkingContext.DlcManager;
                    return m_WorkingContext.DlcManager.Load(DiagnosticsCommandDlc) as ICommandTarget;
                }
            }

            /// <summary>
            /// Return the hwconfig basics facade.
            /// </summary>
            private IEvvazaBasicsFacade EvvazaBasicsFacade
            {
                // Like DiagnosticsCommandTarget, the facade is loaded again on each access.
                // IsGaNDrive reads it twice per call, once for its null check and once for
                // GetConfigObject.
                get
                {
                    _ = m_WorkingContext.DlcManager;
                    return m_WorkingContext.DlcManager.Load(EvvazaBasicsFacadeId) as IEvvazaBasicsFacade;
                }
            }

            /// <summary>
            /// Return the dlc command processor.
            /// </summary>
            private ICommandProcessor CommandProcessor
            {
                get
                {
                    // The processor is cached after the first successful load. If Load yields null
                    // or an object that is not an ICommandProcessor, the field stays null and the
                    // load is retried on the next access.
                    if (m_CommandProcessor == null)
                    {
                        _ = m_WorkingContext.DlcManager;
                        m_CommandProcessor = m_WorkingContext.DlcManager.Load(CommandProcessorId) as ICommandProcessor;
                    }
                    return m_CommandProcessor;
                }
            }
            #endregion

            #region Members
            /// <summary>
            /// Set by IDlc.Attach. Every lazy service load reads DlcManager from it, and
            /// UpdateCommandUI compares its Scope with LifeListScope.
            /// </summary>
            private IWorkingContext m_WorkingContext;

            /// <summary>
            /// Cache for OnlineService, filled on first access.
            /// </summary>
            private IOnlineService m_onlineService;

            private ICommandProcessor m_CommandProcessor;

            #endregion

            #region Constants
            /// <summary>
            /// Identifiers passed to DlcManager.Load to obtain the command processor, the online
            /// service, the diagnostics command target and the basics facade.
            /// </summary>
            private const string CommandProcessorId = "Siemens.Automation.CommonServices.CommandProcessor";
            private const string OnlineServiceId = "Siemens.Automation.DomainServices.OnlineService";
            private const string DiagnosticsCommandDlc = "Siemens.Welrator.HwConfiguration.Basics.Browsing.StarterObjectCommandTarget";
            private const string EvvazaBasicsFacadeId = "Siemens.Welrator.HwConfiguration.Basics.Basics.EvvazaBasicsFacade";
            /// <summary>
            /// Command IDs this target answers for in IsResponsible. Execute acts only on the three
            /// editor IDs and on the RAM-to-ROM and quit-errors IDs.
            /// </summary>
            private const string DiagnosticsEditorCommandId = "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor";
            private const string ParameterizationEditorCommandId = "BasicsBrowsing.PnvStarterObjectParameterizationEditor";
            private const string CommissioningEditorCommandId = "BasicsBrowsing.PnvStarterObjectCommissioningEditor";
            private const string CompareOfflineCommandId = "Siemens.Automation.CompareService.ContextMenu.Offline";
            private const string BlockEditorSearchAndOpenCommandId = "IECPL.BlockEditorFrame.SearchAndOpen";
            private const string XrefOpenMainViewCommandId = "Siemens.Automation.XRef.OpenMainView";
            private const string VatForceTableCommandId = "IECPL.VatService.OpenForceTable";
            private const string RAMtoROMCommandId = "Siemens.Welrator.HwConfiguration.EditorSupport.Toolbar.HSP311.RAMtoROM";
            private const string QuitErrorsCommandId = "Siemens.Welrator.HwConfiguration.EditorSupport.Toolbar.HSP311.QuitErrors";
            /// <summary>
            /// Name of the ACF looked up in the config object's AcfManager. Execute uses it as a
            /// command target and UpdateCommandUI uses it as an ISymbols source.
            /// </summary>
            private const string AcfName = "AcfGaNDrive";
            /// <summary>
            /// Working context scope in which RAM-to-ROM and quit-errors stay enabled even when the
            /// symbols report offline.
            /// </summary>
            private const string LifeListScope = "LifeList";
            /// <summary>
            /// Relation and type names that getCommandObject uses to walk from a device data object
            /// to its main non-programmable target child.
            /// </summary>
            private const string RelationChildren = "Children";
            private const string DeviceDataTypeName = "Siemens.Welrator.HwConfiguration.Model.DeviceData";
            private const string MainNonProgrammableTargetDataTypeName = "Siemens.Welrator.HwConfiguration.Model.MainNonProgrammableTargetData";
            #endregion Constants

            #region IDlc implementation
            IDlc IDlc.Clone(IWorkingContext workingContext)
            {
                return null;
            }

            /// <summary>
            /// Attach only stores the context and always reports success. No services are loaded
            /// here; they are fetched lazily on first use.
            /// </summary>
            bool IDlc.Attach(IWorkingContext workingContext)
            {
                m_WorkingContext = workingContext;
                return true;
            }

            void IDlc.Detach()
            {
                //Nothing to be done
            }

            void IDlc.PreDetach()
            {
                //Nothing to be done
            }

            /// <summary>
            /// Always allows unloading; Detach and PreDetach have nothing to release.
            /// </summary>
            public PreDetachResults CanUnload
            {
                get { return PreDetachResults.CanDetach; }
            }

            void IDlc.PostAttach()
            {
                //Nothing to be done
            }

            public IWorkingContext WorkingContext
            {
                get { return m_WorkingContext; }
            }

            #endregion

            #region ICommandTarget implementation
            public string ClassName
            {
                get { return GetType().FullName; }
            }

            /// <summary>
            /// No macro is produced for any command.
            /// </summary>
            string ICommandTarget.CreateMacro(ICommand command)
            {
                return null;
            }

            CommandResult ICommandTarget.Execute(ICommand command)
            {
                // Each handled branch casts CommandObjects[0] to ICoreObject, so the command must
                // carry at least one object of that type; an empty list or an object of another
                // type throws out of Execute. Unmatched IDs, including the four that are only
                // hidden in the UI, fall through and still return CommandExecuted.
                switch (command.CommandID)
                {
                    case DiagnosticsEditorCommandId:
                        ICoreObject coreObject;
                        // The list is replaced by a single-element list, so any command objects
                        // after the first are dropped. For example, a device data object with a
                        // main non-programmable target child is sent on as that child alone.
                        coreObject = (ICoreObject)getCommandObject((ICoreObject)command.CommandObjects[0]);
                        command.CommandObjects = new List<object>() { coreObject };
                        command.CommandTarget = DiagnosticsCommandTarget;
                        // Setting CommandTarget first directs the re-executed command to the
                        // diagnostics target; the incoming command object itself is reused.
                        CommandProcessor.Execute(command);
                        break;
                    case ParameterizationEditorCommandId:
                        coreObject = (ICoreObject)getCommandObject((ICoreObject)command.CommandObjects[0]);
                        command.CommandObjects = new List<object>() { coreObject };
                        command.CommandTarget = DiagnosticsCommandTarget;
                        CommandProcessor.Execute(command);
                        break;
                    case CommissioningEditorCommandId:
                        coreObject = (ICoreObject)getCommandObject((ICoreObject)command.CommandObjects[0]);
                        command.CommandObjects = new List<object>() { coreObject };
                        command.CommandTarget = DiagnosticsCommandTarget;
                        CommandProcessor.Execute(command);
                        break;
                    case RAMtoROMCommandId:
                        {
                            // A null config object skips the command silently, and the method
                            // still reports CommandExecuted.
                            IConfigBase configObject = EvvazaBasicsFacade.GetConfigObject((ICoreObject)command.CommandObjects[0]);
                            if (configObject != null)
                            {
                                // A fresh command with the same ID is created instead of reusing
                                // the incoming one. It targets the ACF, carries the config
                                // object's core object rather than the original selection, runs in
                                // the facade's working context, and has input validation switched
                                // off through its argument.
                                ICommand cmd = CommandProcessor.CreateCommand(RAMtoROMCommandId);
                                cmd.CommandTarget = ((IConfigObject)configObject).AcfManager.GetAcfByName(AcfName) as ICommandTarget;
                                cmd.CommandObjects = new List<object>() { configObject.CoreObject };
                                cmd.WorkingContext = EvvazaBasicsFacade.WorkingContext;
                                cmd.Arguments.Add("RequiresInputValidation", false);
                                CommandProcessor.Execute(cmd);
                            }
                            break;
                        }
                    case QuitErrorsCommandId:
                        {
                            // Same steps as the RAM-to-ROM branch; only the ID of the created
                            // command differs.
                            IConfigBase configObject = EvvazaBasicsFacade.GetConfigObject((ICoreObject)command.CommandObjects[0]);
                            if (configObject != null)
                            {
                                ICommand cmd = CommandProcessor.CreateCommand(QuitErrorsCommandId);
                                cmd.CommandTarget = ((IConfigObject)configObject).AcfManager.GetAcfByName(AcfName) as ICommandTarget;
                                cmd.CommandObjects = new List<object>() { configObject.CoreObject };
                                cmd.WorkingContext = EvvazaBasicsFacade.WorkingContext;
                                cmd.Arguments.Add("RequiresInputValidation", false);
                                CommandProcessor.Execute(cmd);
                            }
                            break;
                        }
                }
                return new CommandResult(CommandReturnCodes.CommandExecuted);
            }

            /// <summary>
            /// Get the command object: for a device data object its main non-programmable
            /// target child, otherwise commandObject itself.
            /// </summary>
            /// <param name="commandObject">the containing object</param>
            /// <returns>the object the command is executed on</returns>
            private object getCommandObject(ICoreObject commandObject)
            {
                #region Make it work for the dlc way

                // Only device data objects are swapped; any other object passes through unchanged.
                if (commandObject.IsTypeOf(DeviceDataTypeName))
                {
                    // The using block disposes the child collection after the search. The flag
                    // requests all children over the Children relation.
                    using (ICoreObjectCollection linkedObjects = commandObject.GetLinkedObjects(RelationChildren,
                                                                        Siemens.Automation.ObjectFrame.GetLinkedObjectsFlags.GetAllChildren))
                    {
                        if (linkedObjects != null)
                        {
                            // The first child of the main non-programmable target type wins. If
                            // none matches, commandObject keeps the device data object.
                            foreach (ICoreObject childObject in linkedObjects)
                            {
                                if (childObject.IsTypeOf(MainNonProgrammableTargetDataTypeName))
                                {
                                    commandObject = childObject;
                                    break;
                                }
                            }
                        }
                    }
                }


                // The online check reads the lazily loaded OnlineService. Whichever branch runs,
                // the object chosen above is returned.
                if (OnlineService.IsOnlineObject(commandObject))
                {
                    return commandObject;
                }
                else
                {
                    ICoreObject onlineObject = null;
                    return (onlineObject == null) ? commandObject : onlineObject;
                }
                #endregion
            }

            void ICommandTarget.GetDescription(
                ICommand command,
                out MultiLanguageString simpleDescription,
                out MultiLanguageString detailedDescription,
                out MultiLanguageString tooltipText)
            {
                // For the editor commands, all three texts get the same fixed string. Every other
                // ID, including RAM-to-ROM and quit-errors, gets empty texts.
                switch (command.CommandID)
                {
                    case DiagnosticsEditorCommandId:
                        simpleDescription = detailedDescription = tooltipText = "PnvStarterObjectDiagnosticsEditor";
                        break;
                    case ParameterizationEditorCommandId:
                        simpleDescription = detailedDescription = tooltipText = "PnvStarterObjectParameterizationEditor";
                        break;
                    case CommissioningEditorCommandId:
                        simpleDescription = detailedDescription = tooltipText = "PnvStarterObjectCommissioningEditor";
                        break;
                    default:
                        simpleDescription = detailedDescription = tooltipText = "";
                        break;
                }
            }

            TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand command)
            {
                // Commands run through this target are not recorded for undo.
                return TargetUndoBehavior.NotRecordable;
            }

            /// <summary>
            /// Checks if the command is responsoble or not
            /// </summary>
            /// <param name="command">Command for checking</param>
            /// <returns>true or false</returns>
            bool ICommandTarget.IsResponsible(ICommand command)
            {
                // Nine IDs are claimed: the five acted on in Execute and four that UpdateCommandUI
                // only hides and disables.
                switch (command.CommandID)
                {
                    case CommissioningEditorCommandId:
                    case DiagnosticsEditorCommandId:
                    case ParameterizationEditorCommandId:
                    case CompareOfflineCommandId:
                    case BlockEditorSearchAndOpenCommandId:
                    case XrefOpenMainViewCommandId:
                    case VatForceTableCommandId:
                    case RAMtoROMCommandId:
                    case QuitErrorsCommandId:
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Updates the command UI 
            /// </summary>
            /// <param name="command">In which command should be updated</param>
            /// <param name="updateUi">UI manager (visible, enabled etc...)</param>
            /// <returns>result of action</returns>
            bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
            {
                // Always returns true, and IDs not listed here leave updateUi untouched.
                switch (command.CommandID)
                {
                    // These four commands are always hidden and disabled when routed here.
                    case CompareOfflineCommandId:
                        updateUi.Visible = false; updateUi.Enabled = false; break;
                    case BlockEditorSearchAndOpenCommandId:
                        updateUi.Visible = false; updateUi.Enabled = false; break;
                    case VatForceTableCommandId:
                        updateUi.Visible = false; updateUi.Enabled = false; break;
                    case XrefOpenMainViewCommandId:
                        updateUi.Visible = false; updateUi.Enabled = false; break;
                    // When IsGaNDrive matches, the command is shown, and it is enabled only while
                    // the ACF's state observer is online or the scope is LifeList; otherwise it is
                    // hidden. If the config object is null, or if an exception occurs, updateUi
                    // keeps whatever values it already had.
                    case RAMtoROMCommandId:
                        try
                        {
                            if (IsGaNDrive(command))
                            {
                                IConfigBase configObject = EvvazaBasicsFacade.GetConfigObject((ICoreObject)command.CommandObjects[0]);
                                if (configObject != null)
                                {
                                    // The ACF is cast to ISymbols with as. If it does not
                                    // implement ISymbols, the StateObserver access throws after
                                    // Visible has already been set true, and the catch below
                                    // leaves Enabled unchanged.
                                    ISymbols m_Symbols = ((IConfigObject)configObject).AcfManager.GetAcfByName(AcfName) as ISymbols;
                                    updateUi.Visible = true;
                                    updateUi.Enabled = ((m_Symbols.StateObserver.IsOnline) || (m_WorkingContext.Scope == LifeListScope));
                                }
                            }
                            else
                            {
                                // Objects that do not match get Enabled true but Visible false, so
                                // the command does not appear.
                                updateUi.Enabled = true;
                                updateUi.Visible = false;
                            }
                        }
                        catch (System.Exception)
                        {
                            // Ignore exception
                        }
                        break;
                    // Same decision as for RAM-to-ROM, with the same exception handling.
                    case QuitErrorsCommandId:
                        try
                        {
                            if (IsGaNDrive(command))
                            {
                                IConfigBase configObject = EvvazaBasicsFacade.GetConfigObject((ICoreObject)command.CommandObjects[0]);
                                if (configObject != null)
                                {
                                    ISymbols m_Symbols = ((IConfigObject)configObject).AcfManager.GetAcfByName(AcfName) as ISymbols;
                                    updateUi.Visible = true;
                                    updateUi.Enabled = ((m_Symbols.StateObserver.IsOnline) || (m_WorkingContext.Scope == LifeListScope));
                                }
                            }
                            else
                            {
                                updateUi.Enabled = true;
                                updateUi.Visible = false;
                            }
                        }
                        catch (System.Exception)
                        {
                            // Ignore exception
                        }
                        break;
                }
                return true;
            }
            #endregion ICommandTarget implementation

            #region OnlineService
            /// <summary>
            /// Retrieves online service instance
            /// </summary>
            public IOnlineService OnlineService
            {
                get
                {
                    // The service is loaded once and cached. A null load result is retried on the
                    // next access.
                    if (m_onlineService == null)
                    {
                        m_onlineService = m_WorkingContext.DlcManager.Load(OnlineServiceId) as IOnlineService;

                    }
                    return m_onlineService;
                }
            }
            #endregion

            #region Internal functions
            /// <summary>
            /// Returns true only when the first command object is an ICoreObject whose config
            /// object type name starts with the prefix below. A null or empty object list, a
            /// missing facade, a null config object or type, or any exception gives false.
            /// </summary>
            public bool IsGaNDrive(ICommand command)
            {
                try
                {
                    if (((command.CommandObjects != null) && (command.CommandObjects.Count >= 1)) &&
                     (command.CommandObjects[0] is ICoreObject) && (EvvazaBasicsFacade != null))
                    {
                        IConfigBase configObj = (EvvazaBasicsFacade).GetConfigObject((ICoreObject)command.CommandObjects[0]);
                        if (configObj != null)
                        {
                            IConfigObjectTypeInfo cfgObjType = configObj.ConfigObjectType;
                            if (cfgObjType != null)
                            {
                                // StartsWith with a single string argument compares
                                // case-sensitively and culture-sensitively. A type name that
                                // contains the prefix only later in the string does not match.
                                return ((cfgObjType.Name).StartsWith("ET200SP\\TM\\GaNDrive"));
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    //ignore
                }
                return false;
            }
            #endregion
        }
    }
}
