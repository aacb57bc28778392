/*
 * Shows a panel with an image, a button that sends the "RamToRom" command to the drive, and an
 * optional info icon with a detail label. Initialize localizes the texts, loads a DPI-scaled info
 * icon, hides the icon and label when the INITDATA parameter is missing or empty, and sets the
 * first enabled state. A click first deals with running master control, which the user may stop
 * before continuing or leave running by cancelling. The command then runs through
 * CommandInterface, and RamToRomFinished and StateChanged keep the button enabled only while
 * online.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens;
using Siemens.Automation.UI.Dpi;
using System.Drawing;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
    /// <summary>
    /// Ram to rom: USER CONTROL COMPONENT
    /// </summary>
    internal class RamToRomCtl : UserControlBase, ICustomControlInitialize
    {

        #region MEMBERS

        /// <summary>
        /// The action button; disabled while the command runs and otherwise enabled only while
        /// online.
        /// </summary>
        private Siemens.Automation.UI.Controls.Button buttonMyAction;
        private Siemens.Automation.UI.Controls.Panel pictureBox1;
        /// <summary>
        /// Info icon and its detail text, placed to the right of the button unless Initialize hides
        /// them.
        /// </summary>
        private Siemens.Automation.UI.Controls.PictureBox pictureBoxWarningCycle;
        private Siemens.Automation.UI.Controls.Label labelWarningCycle;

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
        internal RamToRomCtl(IUserControlFactory factory)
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
        internal RamToRomCtl()
        {
            // Designer path without factory or DPI scaling.
            this.InitializeComponent();
            BaseInit();
        }

        #endregion

        #region ICustomControlInitialize Members

        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // With null parameters the labels, icon and enabled state are left as the designer set
            // them.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);
                // The as cast gives null when INITDATA is absent or is not a string.
                string showInfo = parameters["INITDATA"] as string;
                // The whole condition is true only for a null or empty value; any non-empty string
                // keeps the icon and label visible.
                if (string.IsNullOrEmpty(showInfo) && showInfo!="ShowInfo")
                {
                    this.labelWarningCycle.Visible = false;
                    this.pictureBoxWarningCycle.Visible = false;
                }

                AdaptVertical();

                MultiLanguageString resource = new MultiLanguageString("Text_RamToRomSave", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources));
                buttonMyAction.Text = resource.ToString();


                resource = new MultiLanguageString("Text_RamToRomDetails", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources));
                labelWarningCycle.Text = resource.ToString();

                // The info icon is sized with GetScaledValue(16) for both width and height, which
                // matches the 16 by 16 picture box at normal scaling.
                pictureBoxWarningCycle.BackgroundImage = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_InfoInformation, "Icons.ICO_PE_InfoInformation"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();


                StateChanged(null, null); //initialize enable state
            }
        }
        #endregion

        #region MISC

        private void buttonMyAction_Click(object sender, EventArgs e)
        {
            // While master control runs the user must confirm; otherwise the command is sent
            // straight away.
            if (MastercontrolController.IsRunning)
            {
                string caption = (new MultiLanguageString("Text_MasterCtlActiveCaptionId", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString();

                // Yes stops master control and continues to the save; No returns at once, sends
                // nothing and leaves master control running.
                if (Siemens.Automation.UI.Controls.MessageBox.Show((new MultiLanguageString("Text_MasterCtlActiveMessageId", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources))).ToString(),
                      null, caption, Siemens.Automation.UI.Controls.MessageBoxButtons.YesNo,
                       Siemens.Automation.UI.Controls.MessageBoxIcon.Exclamation,
                       System.Windows.Forms.MessageBoxDefaultButton.Button1).MessageBoxDialogResult ==
                        Siemens.Automation.UI.Controls.MessageBoxDialogResult.Yes)
                {
                    // stop the master control
                    MastercontrolController.ControlWord1 = 0;
                    MastercontrolController.Stop(true);
                    // Blocks the UI thread for one second after stopping, before the command is
                    // sent.
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    return;
                }
            }
            // ram to rom command
            List<String> commands = new List<String>(1);
            commands.Add("RamToRom");

            // Disabled until RamToRomFinished or a state change sets it again.
            buttonMyAction.Enabled = false;
            // The sequence holds the single command, and RamToRomFinished is its completion
            // callback.
            CommandInterface.executeSequence(commands, new EventHandler<CommandEventArg>(RamToRomFinished));         

        }

        /// <summary>
        /// enables the button again after the command has finished
        /// </summary>
        private void RamToRomFinished(object sender, CommandEventArg e)
        {
            // The CommandEventArg is not inspected; whatever the outcome, the button comes back
            // only if the control is still online.
            buttonMyAction.Enabled = IsOnline;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RamToRomCtl));
            this.pictureBox1 = new Automation.UI.Controls.Panel();
            this.buttonMyAction = new Automation.UI.Controls.Button();
            this.pictureBoxWarningCycle = new Automation.UI.Controls.PictureBox();
            this.labelWarningCycle = new Automation.UI.Controls.Label();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources._01_daten_im_antrieb_sichern);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(0, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(232, 70);
            this.pictureBox1.TabStop = false;
            // 
            // buttonMyAction
            // 
            this.buttonMyAction.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDisabled")));
            this.buttonMyAction.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDown")));
            this.buttonMyAction.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconNormal")));
            this.buttonMyAction.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconOver")));
            this.buttonMyAction.Location = new System.Drawing.Point(234, 23);
            this.buttonMyAction.Name = "buttonMyActionRamToRomCtl";
            this.buttonMyAction.TabStop = true;
            this.buttonMyAction.Size = new System.Drawing.Size(162, 20);
            this.buttonMyAction.Text = this.buttonMyAction.Name;
            this.buttonMyAction.UseVisualStyleBackColor = true;
            this.buttonMyAction.Click += new System.EventHandler(this.buttonMyAction_Click);
            // 
            // pictureBoxWarningCycle
            // 
            this.pictureBoxWarningCycle.Location = new System.Drawing.Point(401, 25);
            this.pictureBoxWarningCycle.Name = "pictureBoxWarningCycle";
            this.pictureBoxWarningCycle.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxWarningCycle.TabIndex = 9;
            this.pictureBoxWarningCycle.TabStop = false;

            // 
            // labelWarningCycle
            // 
            this.labelWarningCycle.Location = new System.Drawing.Point(420, 25);
            this.labelWarningCycle.Name = "labelWarningCycle";
            this.labelWarningCycle.Size = new System.Drawing.Size(400, 32);
            this.labelWarningCycle.TabIndex = 1;
            this.labelWarningCycle.Text = "labelWarningCycle";
            this.labelWarningCycle.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            
            // 
            // RamToRomCtl
            // 
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this, new System.Drawing.SizeF(6F, 13F));
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonMyAction);
            this.Controls.Add(this.pictureBoxWarningCycle);
            this.Controls.Add(this.labelWarningCycle);
            this.Name = "RamToRomCtl";
            this.Size = new System.Drawing.Size(758, 65);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
