/*
 * Hosts a traversing-block grid and a button that opens a modal fixed stop configuration dialog.
 * Initialize keeps the property container and parameters for that dialog. It runs the
 * CreateControl command and adds the grid from the returned controller as a child control.
 * StateChanged runs the UpdateControl command when the control is online but was not already
 * online when Initialize ran, and it clears that marker while offline. Both commands go through
 * CreateCommand, which passes the configuration object and the current online state to the command
 * and executes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.ControlWrappers;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.TraversingBlocks.ProgramTraversingBlocks
{
    internal class ProgramTraversingBlocksCtl : UserControlBase, ICustomControlInitialize
    {

        /// <summary>
        /// Stored in Initialize only for the fixed stop dialog, and null if Initialize received no
        /// parameters.
        /// </summary>
        private IPropertyContainer m_PropertyContainer;
        private NameObjectCollection m_Parameters;

        /// <summary>
        /// Set from the CreateControl command result and supplies the grid shown in this control.
        /// </summary>
        TraversingBlockGridController m_TraversingBlockGridController;
        Siemens.Automation.UI.Controls.Button Button_FixedStopConfigBtn;

        internal override int HelpId
        {
            get
            {
                return 160016;
            }
        }

        /// <summary>
        /// Konstruktor für den Designer. Er darf nicht verwendet werden.
        /// Wird diese Klasse mit Hilfe dieses Konstruktors erzeugt und weiterverarbeitet, sind alle Methoden dieser Klasse zu überprüfen.
        /// </summary>
        internal ProgramTraversingBlocksCtl()
        {
            // Designer constructor: no factory is passed to the base and no DPI scaling is
            // applied.
            InitializeComponent();
            BaseInit();
        }

        internal ProgramTraversingBlocksCtl(IUserControlFactory factory)
            : base(factory)
        {

            // DPI scaling is applied before the designer controls exist, inside one layout
            // suspension.
            this.SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);

            InitializeComponent();
            BaseInit();
            this.ResumeLayout();
        }

        /// <summary>
        /// True when Initialize ran while online, so the StateChanged call at its end does not also
        /// issue UpdateControl. It is cleared whenever the control is seen offline.
        /// </summary>
        bool IsAlreadyloadedInOlineState;
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            IsAlreadyloadedInOlineState = false;
            this.SuspendLayout();
            if (parameters != null)
            {
                this.baseInitialize(propertyContainer, parameters);

                m_PropertyContainer = propertyContainer;
                m_Parameters = parameters;

                // Text Translation:
                Button_FixedStopConfigBtn.Text = new MultiLanguageString(V90PNResources.TextLabel_FixedStopConfiguration).ToString();

                // Create the Grid Controller:
                ICommand command = CreateCommand("Siemens.Welrator.Evvaza.GALDAVIA.CreateControl");
                // When the command processor or the command is unavailable, no grid controller is
                // set and no grid is added.
                if (command != null)
                {
                    m_TraversingBlockGridController = command.CommandResult.ReturnValue as TraversingBlockGridController;
                    Controls.Add(m_TraversingBlockGridController.BrowsableGrid);
                }

                if (IsOnline)
                {
                    IsAlreadyloadedInOlineState = true;
                }
            }

            // Runs even without parameters. When Initialize ran online, the flag set above makes
            // this call skip UpdateControl.
            StateChanged(null, null);
            
            this.ResumeLayout();
        }

        /// <summary>
        /// After base disposal, the grid controller, if one was created, is marked as no longer
        /// opened.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            base.Dispose(Disposing);
            if (m_TraversingBlockGridController != null)
            {
                m_TraversingBlockGridController.IsOpened = false;
            }
        }

        private void FixedStopConfigBtn_Click(object sender, EventArgs e)
        {
            // Uses the container and parameters saved in Initialize, which are null if Initialize
            // got no parameters.
            FixedStopConfigDialogWindow fixedStopConfigDialogWindow = new FixedStopConfigDialogWindow(m_PropertyContainer, m_Parameters);

            fixedStopConfigDialogWindow.ShowDialog();
        }


        protected override void StateChanged(object sender, StateEventArg e)
        {
            base.StateChanged(sender, e);
            // Example: opened offline, the flag is false, so going online later runs
            // UpdateControl. Going offline again resets the flag.
            if (IsOnline && !IsAlreadyloadedInOlineState)
            {
                CreateCommand("Siemens.Welrator.Evvaza.GALDAVIA.UpdateControl");
            }
            else if (!IsOnline)
            {
                IsAlreadyloadedInOlineState = false;
            }
        }

        /// <summary>
        /// Returns null when the command processor cannot be loaded or yields no command. Otherwise
        /// the command is executed before it is returned, so callers read its CommandResult
        /// directly.
        /// </summary>
        private ICommand CreateCommand(string commandName)
        {
            
            ICommandProcessor commandProcessor = this.m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;

            ICommand command = commandProcessor?.CreateCommand(commandName);
            if (command != null)
            {
                // Object 0 is the configuration object and object 1 the online state at the time
                // of the call.
                command.CommandObjects = new List<object>() { ConfigObject, IsOnline };
                command.WorkingContext = m_WorkingContext;

                commandProcessor.Execute(command);

                return command;
            }

            return null;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgramTraversingBlocksCtl));

            this.Button_FixedStopConfigBtn = new Siemens.Automation.UI.Controls.Button();
            this.Button_FixedStopConfigBtn.Location = new System.Drawing.Point(725, 0);
            this.Button_FixedStopConfigBtn.Text = "Fixed Stop Configuration";
            this.Button_FixedStopConfigBtn.Name = "TraversingBlockSelectionButton";
            this.Button_FixedStopConfigBtn.Size = new System.Drawing.Size(280, 25);
            this.Button_FixedStopConfigBtn.UseVisualStyleBackColor = true;
            this.Button_FixedStopConfigBtn.Click += new System.EventHandler(this.FixedStopConfigBtn_Click);

            this.Controls.Add(this.Button_FixedStopConfigBtn);


            this.Size = new System.Drawing.Size(750, 700);
            this.Name = "ProgramTraversingBlocksCtl";
        }
    }
}
