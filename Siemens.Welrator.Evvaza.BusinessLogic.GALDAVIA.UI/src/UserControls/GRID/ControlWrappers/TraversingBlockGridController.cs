/*
 * Builds and refreshes the traversing block grid, and answers the frame's create and update
 * commands for it. Execute takes the working context, config object and online flag from each
 * command. It then either builds the grid through CreateControl or, while a grid is open, reloads
 * its data through UpdateControl. Both paths call CreateGridSupportProvider, which turns each row
 * of a TraversingBlockDataCollection into a browsable, listens for its change event and wraps the
 * list in a flat browsing support. CreateControl sets IsOpened and Detach clears it, so a refresh
 * command does nothing until a grid has been created.
 */
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics;
using System.Windows.Forms;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData;

using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.ControlWrappers
{

    /// <summary>
    /// Controller class implementing commands for interacting with the traversing block grid.
    /// This controller only responds to commands concerning the traversing block grid.
    /// </summary>
    internal class TraversingBlockGridController : ICommandTarget, IDlc
    {
        #region Fields
        /// <summary>
        /// Set by Attach and overwritten by every Execute call. It is passed to
        /// BrowsableGridCreator when the grid is built or updated, and Detach sets it to null.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Assigned only in CreateGridSupportProvider, so it always belongs to the most recently
        /// built set of browsables.
        /// </summary>
        private IBrowsingSupport m_BrowsingSupport;
        /// <summary>
        /// Source of the traversing block rows. It is read on every provider build, so the config
        /// object from the latest command decides what the grid shows.
        /// </summary>
        private IConfigBase m_ConfigObject;
        /// <summary>
        /// Copied into the data collection and into every browsable. It becomes false whenever the
        /// command's second object is not a bool.
        /// </summary>
        private bool IsOnline;
        /// <summary>
        /// True from CreateControl until Detach; RefreshControl skips the update while it is false.
        /// </summary>
        internal bool IsOpened;
        #endregion

        #region Properties

        /// <summary>
        /// Set by CreateControl. UpdateControl and the ObjectChanged handler both use it, so they
        /// expect CreateControl to have run first.
        /// </summary>
        internal Grid BrowsableGrid { get; private set; }

        internal Supports RequiredSupports
        {
            get
            {
                // Selection, copy and paste, and restoring a cell value. The same set is passed on
                // create and on update, so the grid keeps these features across refreshes.
                return Supports.Selected | Supports.CopyPaste | Supports.RestoreCellValue;
            }
        }
        #endregion

        #region ICommandTarget Members

        /// <summary>
        /// Accepts every command; Execute returns NotResponsible for any ID it does not handle.
        /// </summary>
        public bool IsResponsible(ICommand command)
        {
            //for new commands, the frame will call a ICommandTarget only if it is explicitly pointed out by the DLC
            return true;
        }

        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            return true;
        }

        /// <summary>
        /// Both command objects are read by index, so the command must carry at least two of them.
        /// </summary>
        public CommandResult Execute(ICommand command)
        {
            if (command == null)
            {
                throw new System.ArgumentNullException("command");
            }

            // The context, config object and online flag are overwritten before the command ID is
            // checked, so even a command that ends as NotResponsible changes them. The config
            // object becomes null when the first command object is not an IConfigBase.
            m_WorkingContext = command.WorkingContext;
            // first choice parameter: this IConfigBase object
            m_ConfigObject = command.CommandObjects[0] as IConfigBase;
            // second choice parameter: online state
            IsOnline = command.CommandObjects[1] is bool ? (bool)command.CommandObjects[1] : false;

            // IDs are compared exactly; any other ID falls through to NotResponsible.
            switch (command.CommandID)
            {
                case "Siemens.Welrator.Evvaza.GALDAVIA.UpdateControl":
                    return RefreshControl();
                case "Siemens.Welrator.Evvaza.GALDAVIA.CreateControl":
                    // The controller itself is returned as the result object of the create
                    // command.
                    CreateControl(this.IsOnline);
                    return new CommandResult(CommandReturnCodes.Ok, this);
            }

            return new CommandResult(CommandReturnCodes.NotResponsible);
        }

        private CommandResult RefreshControl()
        {
            // With no open grid there is nothing for UpdateGrid to work on, so the update is
            // skipped but still reported as Ok.
            if (IsOpened)
            {
                UpdateControl(this.IsOnline);
            }
            return new CommandResult(CommandReturnCodes.Ok);
        }

        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.NotUndoable;
        }

        public string CreateMacro(ICommand command)
        {
            return string.Empty;
        }

        public void GetDescription(ICommand command,
            out MultiLanguageString simpleDescription,
            out MultiLanguageString detailedDescription,
            out MultiLanguageString tooltipText)
        {
            simpleDescription = string.Empty;
            detailedDescription = string.Empty;
            tooltipText = string.Empty;

        }

        #endregion

        #region IDlc Members

        /// <summary>
        /// Returns false for a null context and keeps the one stored before.
        /// </summary>
        public bool Attach(IWorkingContext workingContext)
        {
            //Check whether the passed pointer is valid one.
            if (workingContext != null)
            {
                //assign the IWorkingContext object
                m_WorkingContext = workingContext;
                return true;
            }
            else
                return false;
        }

        public void PostAttach()
        {
        }

        public void PreDetach()
        {
        }

        public void Detach()
        {
            m_WorkingContext = null;
            // Clearing the flag makes later update commands do nothing until CreateControl runs
            // again.
            IsOpened = false;
        }
        public IDlc Clone(IWorkingContext workingContext)
        {
            // The same instance is returned for any context, so every clone shares this
            // controller's grid, config object and flags.
            return this;
        }

        public PreDetachResults CanUnload => PreDetachResults.OK;
        public string ClassName => GetType().Name;

        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of TraversingBlockGridController taking IworkingContext object
        /// and IConfig object as parameters
        /// </summary>
        /// <param name="workingContext">IWorkingContext object</param>
        /// <param name="configBase">IConfig object</param>
        public TraversingBlockGridController(IWorkingContext workingContext, IConfigBase configBase)
        {
            m_ConfigObject = configBase;
        }

        public TraversingBlockGridController()
        {
        }
        #endregion

        #region public methods
        /// <summary>
        /// CreateControl() return the user control (grid) rendered with traversing block values
        /// </summary>
        /// <returns>Control</returns>
        public System.Windows.Forms.Control CreateControl(bool isOnline)
        {
            // The flag is stored before the provider is built, so the new data collection and its
            // browsables use this online state.
            this.IsOnline = isOnline;
            this.IsOpened = true;

            var gridSupportProvider = CreateGridSupportProvider();

            // The grid is kept in BrowsableGrid so that later updates and change-driven rebuilds
            // reach this same grid.
            BrowsableGrid = BrowsableGridCreator.CreateGrid(m_WorkingContext, gridSupportProvider, RequiredSupports);
            // Fill docking makes the grid take up the whole host control.
            BrowsableGrid.Dock = DockStyle.Fill;
            return BrowsableGrid;
        }
        /// <summary>
        /// UpdateControl
        /// </summary>
        /// <returns></returns>
        public void UpdateControl(bool isOnline)
        {
            this.IsOnline = isOnline;
            // A fresh provider reads a new data collection from the config object, so the grid
            // reflects that object's current values.
            var gridSupportProvider = CreateGridSupportProvider();

            // BrowsableGrid is not reassigned here, so the control returned by CreateControl
            // remains the one that gets updated.
            BrowsableGridCreator.UpdateGrid(this.BrowsableGrid, m_WorkingContext, gridSupportProvider, RequiredSupports);
        }

        private System.IServiceProvider CreateGridSupportProvider()
        {
            // Yields one browsable per data row, in the collection's order.
            var dataCollection = new TraversingBlockDataCollection(this.m_ConfigObject, this.IsOnline);

            System.Collections.Generic.List<IBrowsable> browsables = new System.Collections.Generic.List<IBrowsable>();
            foreach (TraversingBlockDataRow dataRow in dataCollection.DataRows)
            {
                ProgramTraversingBlockBrowsable traversingBlockBrowsable = new ProgramTraversingBlockBrowsable(dataRow) { IsOnline = this.IsOnline };
                // A change reported by any browsable rebuilds the whole grid body.
                traversingBlockBrowsable.ObjectChanged += Browsable_ObjectChanged;
                browsables.Add(traversingBlockBrowsable);
            }

            IBrowsableCollection rootBrowsables = new BrowsableCollection(browsables);
            GridBrowsableProvider browsableProvider = new GridBrowsableProvider();
            // FlatList arranges the browsables as a plain list with no nesting.
            m_BrowsingSupport = new StandardBrowsingSupport(rootBrowsables, browsableProvider, ViewDataStructure.FlatList);

            return new GridSupportCreatorProvider(rootBrowsables, m_BrowsingSupport);
        }

        /// <summary>
        /// Casts the grid body to IGridOperation, which assumes the grid has already been created.
        /// </summary>
        private void Browsable_ObjectChanged(object sender, System.EventArgs e)
        {
            ((IGridOperation)this.BrowsableGrid.Body).Rebuild();
        }
        #endregion
    }
}
