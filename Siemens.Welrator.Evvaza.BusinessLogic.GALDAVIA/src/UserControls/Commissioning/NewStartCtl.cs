/*
 * Shows a panel with an image and one button that restarts the connected drive. StateChanged keeps
 * the button enabled only while online, and Initialize sets its localized text and its first
 * enabled state. A click is refused with a message while master control runs or the drive is
 * commissioning; otherwise, after confirmation, it cancels the state observer and runs a
 * one-command "Restart" sequence through CommandInterface. NewSartFinished then, in a project
 * scope, either goes online again and resets the observer, or goes offline when the sequence
 * reports "FALSE", and finally refreshes the button state.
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
using System.Threading;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
    /// <summary>
    /// New start of the software: USER CONTROL COMPONENT
    /// </summary>
    internal class NewStartCtl : UserControlBase, ICustomControlInitialize
    {

        #region MEMBERS

        /// <summary>
        /// The single action button; its Text holds the designer name until Initialize replaces it,
        /// and its Enabled follows the online state.
        /// </summary>
        private Siemens.Automation.UI.Controls.Button buttonMyAction;
        /// <summary>
        /// Panel used only to show the illustration image as its background.
        /// </summary>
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
        internal NewStartCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Layout is suspended so that DPI scaling and designer setup are both applied before
            // the single layout pass at ResumeLayout.
            SuspendLayout();
            BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
            this.InitializeComponent();
            BaseInit();
            ResumeLayout();
        }

        /// <summary>
        /// Constructor (called by visual studio designer for control initialization)
        /// </summary>
        internal NewStartCtl()
        {
            // Designer path: there is no factory, no DPI scaling and no layout suspension.
            this.InitializeComponent();
            BaseInit();
        }

        #endregion

        #region ICustomControlInitialize Members

        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // With null parameters nothing is set up, so the button keeps its designer text and
            // its enabled state is never initialized here.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                AdaptVertical();

                // Replaces the designer placeholder text, which is the button's Name, with the
                // caption looked up by key in the resource type.
                MultiLanguageString resource = new MultiLanguageString("Text_NewStart", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources));
                buttonMyAction.Text = resource.ToString();

                StateChanged(null, null); //initialize enable state
            }
        }
        #endregion

        #region MISC

        private void buttonMyAction_Click(object sender, EventArgs e)
        {
            // Created before the branch because both paths show a message box through it.
            FeedbackAdapter alert = new FeedbackAdapter(WorkingContext);

            // Bitwise flag test: the restart is blocked when the Commissioning flag is set,
            // whatever other DriveState flags are set with it, or when master control is running.
            if (MastercontrolController.IsRunning || ((StateObserver.DriveState & DriveState.Commissioning) == DriveState.Commissioning))
            {

                // Informational only; the return value is ignored and no command is sent.
                alert.ShowMessagebox("CyvetraV90.Messages", "Text_ProgCaptRestart", "Text_ProgCaptRestartError",
                    null,
                    Siemens.Automation.CommonServices.DisplayStrategy.AsNeeded, false);
            }
            else
            {

                DialogResult result = (DialogResult)alert.ShowMessagebox("CyvetraV90.Messages", "Text_ProgCaptRestart", "Text_ProgCaptRestart",
                    null,
                    Siemens.Automation.CommonServices.DisplayStrategy.AsNeeded, false);

                // Only Cancel aborts; any other dialog result starts the restart.
                if (result != DialogResult.Cancel)
                {
                    List<String> commands = new List<String>(1);

                    commands.Add("Restart");

                    // Stays disabled until NewSartFinished or a state change sets it again, so a
                    // second click cannot queue another restart in the meantime.
                    buttonMyAction.Enabled = false;
                    // The observer is cancelled before the restart; only the successful path in
                    // NewSartFinished re-establishes it through Symbols.resetObserver.
                    Symbols.StateObserver.Cancel();
                    // NewSartFinished is passed as the completion callback and receives the
                    // sequence outcome as its CommandEventArg.
                    CommandInterface.executeSequence(commands, new EventHandler<CommandEventArg>(NewSartFinished));
                    
                    
                }
            }

            }


        /// <summary>
        /// goes online again and restarts the statusobserver after the restart
        /// </summary>
        private void NewSartFinished(object sender, CommandEventArg e)
        {

            // A null argument is taken as success and the configuration object goes online again,
            // using RightConfigObject when present and ConfigObject otherwise. Outside a scope
            // containing "Project" neither branch runs.
            if (WorkingContext.Scope.Contains("Project") && (e == null))
            {
                Siemens.Automation.CommonServices.ICommand command =
                    GlobalCommandProcessor.CreateCommand("Application.GoOnline",
                new List<Siemens.Automation.ObjectFrame.ICoreObject> 
                { RightConfigObject != null ? RightConfigObject.CoreObject : ConfigObject.CoreObject }, null);

                GlobalCommandProcessor.Execute(command);
                // Sleep(0) yields the time slice and DoEvents pumps pending window messages, so
                // the effects of the go-online command are processed before the observer is reset.
                Thread.Sleep(0);
                Application.DoEvents();
                    

                // Re-establish connection
                Symbols.resetObserver();

                // Pumped again so that messages raised by the observer reset are handled before
                // the button state is refreshed.
                Thread.Sleep(0);
                Application.DoEvents();

            }
            else if (WorkingContext.Scope.Contains("Project") && (e != null) && (e.Message == "FALSE"))
            {


                // Reached when the sequence reports the message "FALSE": the same object is taken
                // offline instead. Any other non-null message skips both branches.
                Siemens.Automation.CommonServices.ICommand command =
                    GlobalCommandProcessor.CreateCommand("Application.GoOffline",
                new List<Siemens.Automation.ObjectFrame.ICoreObject> 
                { RightConfigObject != null ? RightConfigObject.CoreObject : ConfigObject.CoreObject }, null);

                GlobalCommandProcessor.Execute(command);
                Thread.Sleep(0);
                Application.DoEvents();

            }



            // Runs for every outcome, so the button ends up enabled only if the control is online
            // after the restart handling.
            StateChanged(null, null);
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

            // Enabled mirrors IsOnline exactly: false when offline, true when online.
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
            // Only delegates to the base class; no further resources are released here.
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewStartCtl));
            this.pictureBox1 = new Siemens.Automation.UI.Controls.Panel();
            this.buttonMyAction = new Siemens.Automation.UI.Controls.Button();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources._02_neustart);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(0, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(232, 70);
            this.pictureBox1.TabIndex = 14;
            // 
            // buttonMyAction
            // 
            this.buttonMyAction.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDisabled")));
            this.buttonMyAction.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDown")));
            this.buttonMyAction.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconNormal")));
            this.buttonMyAction.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconOver")));
            this.buttonMyAction.Location = new System.Drawing.Point(234, 23);
            this.buttonMyAction.Name = "buttonMyActionNewStartCtl";
            this.buttonMyAction.Size = new System.Drawing.Size(162, 20);
            this.buttonMyAction.TabIndex = 0;
            this.buttonMyAction.Text = this.buttonMyAction.Name;
            this.buttonMyAction.UseVisualStyleBackColor = true;
            this.buttonMyAction.Click += new System.EventHandler(this.buttonMyAction_Click);
            // 
            // NewStartCtl
            // 
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this, new System.Drawing.SizeF(502F, 159F));
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonMyAction);
            this.Name = "NewStartCtl";
            this.Size = new System.Drawing.Size(758, 65);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
