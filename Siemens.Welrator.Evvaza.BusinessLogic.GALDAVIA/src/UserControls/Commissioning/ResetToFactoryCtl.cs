/*
 * Shows a panel with an image and a button that resets the drive to factory settings. Initialize
 * localizes the button and sets its first enabled state, and StateChanged keeps it enabled only
 * while online. A click is refused with a message while master control runs or the drive is
 * commissioning. Otherwise a confirmation dialog with a checkbox for also saving to ROM is shown,
 * and OK runs "ResetToFactory", optionally followed by "RamToRom", as one sequence.
 * ResetToFactoryFinished then re-enables the button and reads parameter 29003, clearing the
 * control mode setting in the property view when that value is not 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Dialogs;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
    /// <summary>
    /// Reset to factory settings: USER CONTROL COMPONENT
    /// </summary>
    internal class ResetToFactoryCtl : UserControlBase, ICustomControlInitialize
    {

        #region MEMBERS

        /// <summary>
        /// The action button; disabled while the sequence runs and otherwise enabled only while
        /// online.
        /// </summary>
        private Siemens.Automation.UI.Controls.Button buttonMyAction;
        private Siemens.Automation.UI.Controls.Panel pictureBox1;

        /// <summary>
        /// online help topic id
        /// </summary>
        internal override int HelpId
        {
            get
            {
                // The same help topic id is returned by all three commissioning controls in this
                // document.
                return 160002;
            }
        }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Constructor (called by frame application)
        /// </summary>
        internal ResetToFactoryCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Layout is suspended so DPI scaling and designer setup are applied before one layout
            // pass.
            SuspendLayout();
            BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
            this.InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// Constructor (called by visual studio designer for control initialization)
        /// </summary>
        internal ResetToFactoryCtl()
        {
            // Designer path without factory or DPI scaling.
            this.InitializeComponent();
            BaseInit();
        }

        #endregion

        #region ICustomControlInitialize Members

        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // With null parameters the button keeps its designer text and its enabled state is
            // never initialized here.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                AdaptVertical();

                MultiLanguageString resource = new MultiLanguageString("Text_ResetToFactoryStart", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources));
                buttonMyAction.Text = resource.ToString();

                StateChanged(null, null); //initialize enable state
            }
        }
        #endregion

        #region MISC
        /// <summary>
        /// Resets the drive to factory settings after confirmation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMyAction_Click(object sender, EventArgs e)
        {
            // Bitwise flag test: the reset is blocked when the Commissioning flag is set, together
            // with any other DriveState flags, or when master control is running.
            if (MastercontrolController.IsRunning || ((StateObserver.DriveState & DriveState.Commissioning) == DriveState.Commissioning))
            {
                FeedbackAdapter alert = new FeedbackAdapter(WorkingContext);

                // Informational only; no dialog follows and no command is sent.
                alert.ShowMessagebox("CyvetraV90.Messages", "Text_ProgCaptReset", "Text_ProgCaptResetError",
                    null,
                    Siemens.Automation.CommonServices.DisplayStrategy.AsNeeded, false);
            }
            else
            {
                // The using block disposes the dialog once its result and checkbox state have been
                // read.
                using (ResetToFactoryConfirmationDlg dlg = new ResetToFactoryConfirmationDlg())
                {
                    // Giving both buttons a DialogResult makes a click close the modal dialog with
                    // that result; AcceptButton maps Enter to OK, and TopMost false keeps the
                    // dialog from being forced above other windows.
                    dlg.RejectButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    dlg.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
                    dlg.AcceptButton = dlg.OkButton;
                    dlg.TopMost = false;

                    MultiLanguageString resource = new MultiLanguageString("Text_SaveSettingsToRom", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources));
                    // The checkbox offers a save to ROM after the reset; its state is read back
                    // later through RamToRomChecked.
                    dlg.CheckBoxText = resource.ToString();

                    resource = new MultiLanguageString("Text_ProgCaptReset", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources));
                    dlg.Title = resource.ToString();

                    resource = new MultiLanguageString("Text_ResetToFactoryQuestion", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources));
                    dlg.Message = resource.ToString();


                    // Blocks until the dialog closes.
                    dlg.ShowDialog();

                    // Cancel, or closing the window in any other way, sends no command.
                    if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {

                        // A capacity of 2 covers the optional second command.
                        List<String> commands = new List<String>(2);

                        commands.Add("ResetToFactory");

                        // RamToRom is appended after ResetToFactory, so it runs second in the
                        // sequence and acts on the state the reset leaves behind.
                        if (dlg.RamToRomChecked)
                        {
                            commands.Add("RamToRom");
                        }

                        // Disabled until ResetToFactoryFinished or a state change sets it again.
                        buttonMyAction.Enabled = false;
                        CommandInterface.executeSequence(commands, new EventHandler<CommandEventArg>(ResetToFactoryFinished));

                    }
                }
            }
            

            
        }

        /// <summary>
        /// enables the button again and updates the control mode setting
        /// </summary>
        private void ResetToFactoryFinished(object sender, CommandEventArg e)
        {
            // The command outcome in the CommandEventArg is not checked, so the parameter read
            // below happens on every completion.
            buttonMyAction.Enabled = IsOnline;
            // Read parameter 29003 and update the control mode setting accordingly
            Symbol ctrlModeSymbol = Symbols.getSymbol(2, 29003);
            // The read is synchronous, so CurrentValue already holds the drive's value at the
            // comparison.
            SymbolReader.readSync(ctrlModeSymbol);
            // Any value other than 1 clears the setting: for example 2 turns the property off,
            // while 1 leaves it unchanged. A null CurrentValue converts to 0 and also clears it.
            if (Convert.ToInt16(ctrlModeSymbol.CurrentValue)  != 1)
            {
                IPropertyAdapter PA = getPropertyAdapter("CyvetraV90_ControlModeSetting");
                // The property view is refreshed after the change so that the cleared setting is
                // shown.
                PA.PropertyValue = false;
                ((IPropertyViewUpdate)PropertyViewControlWrapper).UpdatePropertyView();
            }
        }

        /// <summary>
        /// Called when the state is changed.
        /// Enables the action button only while online
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {

            //already disposed, gui cannot be accessed anymore
            if (IsDisposed)
                return;

            // Enabled mirrors IsOnline exactly.
            if (IsOnline == false)
            {
                buttonMyAction.Enabled = false;
            }
            else
            {
                buttonMyAction.Enabled = true;
            }

            base.StateChanged(sender, e);
        }
        
        #endregion

        #region Windows Forms Designer generated code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only delegates to the base class.
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetToFactoryCtl));
            this.buttonMyAction = new Siemens.Automation.UI.Controls.Button();
            this.pictureBox1 = new Siemens.Automation.UI.Controls.Panel();
            this.SuspendLayout();
            // 
            // buttonMyAction
            // 
            this.buttonMyAction.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDisabled")));
            this.buttonMyAction.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDown")));
            this.buttonMyAction.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconNormal")));
            this.buttonMyAction.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconOver")));
            this.buttonMyAction.Location = new System.Drawing.Point(234, 22);
            this.buttonMyAction.Name = "buttonMyActionResetToFactoryCtl";
            this.buttonMyAction.Size = new System.Drawing.Size(162, 20);
            this.buttonMyAction.TabIndex = 0;
            this.buttonMyAction.Text = this.buttonMyAction.Name;
            this.buttonMyAction.UseVisualStyleBackColor = true;
            this.buttonMyAction.Click += new System.EventHandler(this.buttonMyAction_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources._03_werkseinstellung_wiederherstellen_nur_RAM);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(0, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(232, 70);
            this.pictureBox1.TabIndex = 13;
            // 
            // ResetToFactoryCtl
            // 
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonMyAction);
            this.Name = "ResetToFactoryCtl";
            this.Size = new System.Drawing.Size(758, 65);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
