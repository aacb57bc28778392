/*
 * Acts as a command target that takes three editor-opening commands, swaps the selected object for
 * a more specific one and forwards each command to a separately loaded command target. It also
 * claims a set of compile, offline-compare, block-search, cross-reference and force-table
 * commands, but only so it can hide and disable them in the UI. The host must call Attach before
 * any command is handled, because every lazily loaded service is fetched through the stored
 * working context's DLC manager. Execute resolves the object through getCommandObject, rewrites
 * the command's object list and target, and re-dispatches the command through the command
 * processor.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA
{
    namespace BusinessLogic.GALDAVIA.Online
    {
        //---------------------------------------------------------------------------
        /// <summary>
        /// This is the exchange command target DLC for the module.
        /// </summary>
        //---------------------------------------------------------------------------

        internal class ExchangeCommandObjectDlc : ICommandTarget, IDlc
        {
            #region private data members

            /// <summary>
            /// Set only by Attach and null until then, so every accessor that loads a service
            /// throws a NullReferenceException if it is read before attaching.
            /// </summary>
            private IWorkingContext m_WorkingContext;
            /// <summary>
            /// Cache for the online service, filled on the first read of OnlineService and kept for
            /// the object's lifetime.
            /// </summary>
            private IOnlineService m_onlineService;

            /// <summary>
            /// The CommandTarget for the diagnostics editor
            /// </summary>
            private ICommandTarget DiagnosticsCommandTarget
            {
                // Loaded anew on every read rather than cached. The as cast yields null when the
                // loaded object is not an ICommandTarget, and that null would then become the
                // forwarded command's target.
                get { return m_WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Browsing.StarterObjectCommandTarget") as ICommandTarget; }
            }
            #endregion

            #region private accessors

            /// <summary>
            /// Get the command processor.
            /// </summary>
            private ICommandProcessor CommandProcessor
            {
                get
                {
                    // The first read resolves the processor through the DLC manager and later
                    // reads reuse the cached instance; if the load yields null, the next read
                    // tries again.
                    if (m_CommandProcessor == null)
                    {
                        m_CommandProcessor =
                        m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                    }
                    return m_CommandProcessor;
                }
            }
            /// <summary>
            /// Backing field for CommandProcessor, declared after the property; null until the
            /// first use.
            /// </summary>
            private ICommandProcessor m_CommandProcessor;
            #endregion

            #region IDlc Members

            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            IDlc IDlc.Clone(IWorkingContext workingContext)
            {
                // Returns no copy, so cloning this DLC gives the caller null.
                return null;
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            bool IDlc.Attach(IWorkingContext workingContext)
            {
                // Stores the context that all lazy service lookups depend on; the attach is
                // reported as successful unconditionally.
                m_WorkingContext = workingContext;

                return true;
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            void IDlc.Detach()
            {
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            void IDlc.PreDetach()
            {
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            public PreDetachResults CanUnload
            {
                // Always reports that unloading is allowed; Detach and PreDetach do nothing.
                get { return PreDetachResults.CanUnload; }
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            void IDlc.PostAttach()
            {

            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            public IWorkingContext WorkingContext
            {
                get { return m_WorkingContext; }
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            public string ClassName
            {
                // Uses the runtime type, so a subclass would report its own full name.
                get { return GetType().FullName; }
            }

            #endregion

            #region ICommandTarget Members

            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            string ICommandTarget.CreateMacro(ICommand command)
            {
                //no macro support within this command target
                return null;
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            CommandResult ICommandTarget.Execute(ICommand command)
            {
                //check arguments
                if (command == null)
                {
                    // The guard comes before the switch because reading command.CommandID would
                    // otherwise fail with a less descriptive NullReferenceException.
                    throw new ArgumentNullException("command");
                }

                // Only the three editor IDs are acted on. Every other ID, including the compile
                // and compare commands that IsResponsible accepts, falls through and still returns
                // Normal.
                switch (command.CommandID)
                {
                    case "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor":
                        // Precondition: the command carries at least one object and the first one
                        // is an ICoreObject, otherwise the indexing or the cast throws. Any
                        // further objects are dropped when the list is replaced below.
                        ICoreObject obj_diag = (ICoreObject)getCommandObject((ICoreObject)command.CommandObjects[0]);
                        // Replaces the whole object list with a single-element list that holds the
                        // resolved object.
                        command.CommandObjects = new List<object> { obj_diag };
                        // Retargets the command to the separately loaded target before
                        // re-dispatching, so the processor hands it to that target rather than to
                        // this one.
                        command.CommandTarget = DiagnosticsCommandTarget;
                        // The processor's outcome is discarded; Execute reports Normal whatever
                        // happens here.
                        CommandProcessor.Execute(command);
                        break;
                    // Same steps and same forward target as the diagnostics case; only the command
                    // ID differs.
                    case "BasicsBrowsing.PnvStarterObjectParameterizationEditor":
                        ICoreObject obj_para = (ICoreObject)getCommandObject((ICoreObject)command.CommandObjects[0]);
                        command.CommandObjects = new List<object> { obj_para };
                        command.CommandTarget = DiagnosticsCommandTarget;
                        CommandProcessor.Execute(command);
                        break;
                    // Same steps and same forward target as the diagnostics case; only the command
                    // ID differs.
                    case "BasicsBrowsing.PnvStarterObjectCommissioningEditor":
                        ICoreObject obj_com = (ICoreObject)getCommandObject((ICoreObject)command.CommandObjects[0]);
                        command.CommandObjects = new List<object> { obj_com };
                        command.CommandTarget = DiagnosticsCommandTarget;
                        CommandProcessor.Execute(command);
                        break;
                }

                // Returned on every path that does not throw, including unrecognized IDs.
                return new CommandResult(CommandReturnCodes.Normal);
            }

            /// <summary>
            /// Resolves the object an editor should open: a device selection is narrowed to its
            /// first child of the target-data type, and any other object passes through unchanged.
            /// For example, a device with children [module, target data A, target data B] yields A,
            /// while a device with no such child is returned as it is.
            /// </summary>
            private object getCommandObject(ICoreObject commandObject)
            {
                //Check if a device has been selected. If yes find the child 'MainNonProgrammableTargetData' object
                if (commandObject.IsTypeOf("Siemens.Welrator.HwConfiguration.Model.DeviceData"))
                {
                    // The using block disposes the collection even when the loop breaks early. A
                    // null collection is skipped, which leaves the device selected.
                    using (ICoreObjectCollection coll = commandObject.GetLinkedObjects("Children", GetLinkedObjectsFlags.None))
                    {
                        if (coll != null)
                        {
                            foreach (ICoreObject coreObj in coll)
                            {
                                if (coreObj.IsTypeOf("Siemens.Welrator.HwConfiguration.Model.MainNonProgrammableTargetData"))
                                {
                                    commandObject = coreObj;
                                    // Stops at the first matching child, so any later matches are
                                    // ignored.
                                    break;
                                }
                            }
                        }
                    }
                }
                // The online service is loaded lazily here, so this call also depends on Attach
                // having run.
                if (OnlineService.IsOnlineObject(commandObject))
                {
                    return commandObject;
                }
                else
                {
                    ICoreObject offlineObj = null;
                    if (offlineObj == null)
                    {
                        return commandObject;
                    }
                    else
                    {
                        return offlineObj;
                    }
                }
            }

            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            void ICommandTarget.GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
            {
                //check arguments
                if (command == null)
                {
                    // Same null guard as in Execute; the out parameters are left unassigned on
                    // this path, which C# allows because the method exits by exception.
                    throw new ArgumentNullException("command");
                }

                // Every branch assigns all three out parameters, as C# requires before a normal
                // return.
                switch (command.CommandID)
                {
                    case "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor":
                        {
                            // The chained assignment gives the simple description, detailed
                            // description and tooltip the same text, converted from the plain
                            // string; no localized text is supplied.
                            simpleDescription = detailedDescription = tooltipText = ("PnvStarterObjectDiagnosticsEditor");
                            break;
                        }
                    case "BasicsBrowsing.PnvStarterObjectParameterizationEditor":
                        {
                            simpleDescription = detailedDescription = tooltipText = ("PnvStarterObjectParameterizationEditor");
                            break;
                        }
                    case "BasicsBrowsing.PnvStarterObjectCommissioningEditor":
                        {
                            simpleDescription = detailedDescription = tooltipText = ("PnvStarterObjectCommissioningEditor");
                            break;
                        }
                    default:
                        {
                            // Unknown IDs get empty descriptions rather than null.
                            simpleDescription = detailedDescription = tooltipText = "";
                            break;
                        }
                }
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            TargetUndoBehavior ICommandTarget.GetUndoBehavior(ICommand argCommand)
            {
                // No command handled by this target can be undone through the command framework.
                return TargetUndoBehavior.NoUndo;
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            bool ICommandTarget.IsResponsible(ICommand command)
            {
                if (command == null)
                {
                    throw new ArgumentNullException("command");
                }

                // Claims the three editor IDs plus the compile, compare, block-search,
                // cross-reference and force-table commands. The latter group is claimed only so
                // that UpdateCommandUI can suppress them, because Execute does nothing for them.
                switch (command.CommandID)
                {
                    case "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor":
                        {
                            return true;
                        }
                    case "BasicsBrowsing.PnvStarterObjectParameterizationEditor":
                        {
                            return true;
                        }
                    case "BasicsBrowsing.PnvStarterObjectCommissioningEditor":
                        {
                            return true;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileHwSw":
                        {
                            return true;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileHw":
                        {
                            return true;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileHwRebuildAll":
                        {
                            return true;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileSw":
                        {
                            return true;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileSwRebuildAll":
                        {
                            return true;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileSwRebuildAll2":
                        {
                            return true;
                        }
                    case "Siemens.Automation.CompareService.ContextMenu.Offline":
                        {
                            return true;
                        }
                    case "IECPL.BlockEditorFrame.SearchAndOpen": //Compare offline/offline
                        {
                            return true;
                        }
                    case "Siemens.Automation.XRef.OpenMainView":
                        {
                            return true;
                        }
                    case "IECPL.VatService.OpenForceTable":
                        {
                            return true;
                        }

                    default:
                        {
                            return false;
                        }
                }
            }
            //---------------------------------------------------------------------------
            //---------------------------------------------------------------------------
            bool ICommandTarget.UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
            {
                if (command == null)
                {
                    throw new ArgumentNullException("command");
                }

                // Both arguments are validated before the switch, since updateUi is written in
                // every matching case.
                if (updateUi == null)
                {
                    throw new ArgumentNullException("updateUi");
                }

                // Each listed command is both hidden and disabled. The three editor IDs have no
                // case here, so their UI state stays as the caller set it.
                switch (command.CommandID)
                {
                    case "Siemens.Automation.DomainServices.CompileService.CompileHwSw":
                        {
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileHw":
                        {
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileHwRebuildAll":
                        {
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileSw":
                        {
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileSwRebuildAll":
                        {
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                    case "Siemens.Automation.DomainServices.CompileService.CompileSwRebuildAll2":
                        {
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                    case "Siemens.Automation.CompareService.ContextMenu.Offline":
                        {
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                    case "IECPL.BlockEditorFrame.SearchAndOpen": //Compare offline/offline
                        {
                            //'switch off' this Command
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                    case "IECPL.VatService.OpenForceTable":
                        {
                            //'switch off' this Command
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                    case "Siemens.Automation.XRef.OpenMainView":
                        {
                            updateUi.Visible = false;
                            updateUi.Enabled = false;
                            break;
                        }
                }

                // Returns true for every ID, including IDs with no case, to signal that the update
                // was handled.
                return true;
            }

            /// <summary>
            /// Get the online-service.
            /// </summary>
            public IOnlineService OnlineService
            {
                get
                {
                    // Same lazy-load pattern as CommandProcessor; a null result from the load is
                    // retried on the next read.
                    if (m_onlineService == null)
                    {
                        m_onlineService =
                        m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineService") as IOnlineService;
                    }
                    return m_onlineService;
                }
            }
            #endregion

        } // class ExchangeCommandObjectDlc

    } // namespace BusinessLogic.GALDAVIA.Online
}
