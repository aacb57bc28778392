/*
 * Provides a commissioning panel with two buttons: one copies drive data to the memory card, and
 * the other prepares the card for removal. Each button sends a single-command sequence through
 * CommandInterface. A click disables its button until the matching completion callback runs, and
 * that callback reports the outcome in a FeedbackAdapter message box. StateChanged ties both
 * buttons to the online state. Initialize sets the localized button texts and applies the current
 * state once, but only when parameters are supplied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
    internal class DriveToCardCtl : UserControlBase, ICustomControlInitialize
    {
        private Siemens.Automation.UI.Controls.Button buttonMyAction;
        private Siemens.Automation.UI.Controls.Button buttonRemovedCard;
        private Siemens.Automation.UI.Controls.Panel panel1;

        internal override int HelpId
        {
            get { return 160002; }
        }

        internal DriveToCardCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Layout is suspended around DPI scaling and designer setup, so the scaled sizes are
            // laid out once at ResumeLayout.
            this.SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();
            this.ResumeLayout();
        }

        /// <summary>
        /// This constructor applies no DPI scaling, so the control keeps the designer's unscaled
        /// sizes.
        /// </summary>
        internal DriveToCardCtl()
        {
            InitializeComponent();
            BaseInit();
        }

        #region Custom Interface

        void ICustomControlInitialize.Initialize(Siemens.Automation.Basics.DataBinding.IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
        {
            // With null parameters nothing is initialized, and the buttons keep their designer
            // placeholder texts.
            if (parameters != null)
            {
                baseInitialize(propertyContainer, parameters);

                AdaptVertical();

                buttonMyAction.Text = new MultiLanguageString("Text_DriveToCardCopy", typeof(V90Resources)).ToString();
                buttonRemovedCard.Text = new MultiLanguageString("Text_RemoveCardSave", typeof(V90Resources)).ToString();

                // Called with null arguments to apply the current online state once, since no
                // state event has been received yet.
                StateChanged(null, null);
            }
        }

        #endregion

        #region RomToCard

        private void buttonMyAction_Click(object sender, EventArgs e)
        {
            var commandSequence = new List<string>(1);
            commandSequence.Add("RomToCard");
            // Disabled so a second RomToCard sequence cannot start before RomToCardFinished
            // re-enables the button.
            buttonMyAction.Enabled = false;
            CommandInterface.executeSequence(commandSequence, RomToCardFinished);
        }

        private void RomToCardFinished(object sender, CommandEventArg e)
        {
            if (e.Symbol != null && e.Symbol.CurrentValue != null)
            {
                // The result symbol's value is read as a WORD. Codes 1001, 1002 and 1003 select
                // the no-memory, no-drive-data and no-card messages, and any other value, or a
                // missing symbol, shows no message.
                ushort value = (ushort)Symbol.ConvertTo(DriveSpecificType.WORD, e.Symbol.CurrentValue);
                var fbAdapter = new FeedbackAdapter(this.WorkingContext);
                switch (value)
                {
                    case 1001:
                        fbAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_CoreTextRomToCard", "Text_NoMemoryOnCard");
                        break;
                    case 1002:
                        fbAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_CoreTextRomToCard", "Text_NoDataOnDrive");
                        break;
                    case 1003:
                        fbAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_CoreTextRomToCard", "Text_NoCardFoundDTC");
                        break;
                }
            }
            // Re-enabled whatever the result and without checking IsOnline, unlike CardFinished.
            buttonMyAction.Enabled = true;
        }

        #endregion

        #region RemoveAndSaveCard

        private void CardFinished(object sender, CommandEventArg e)
        {
            FeedbackAdapter fbAdapter = new FeedbackAdapter(this.WorkingContext);
            // The outcome is matched on the exact strings "OK", "FALSE" and "ABORT"; any other
            // message shows no box.
            if (e.Message == "OK")
            {
                fbAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_RemoveCard", "Text_RemoveCardInfo");
            }
            else if (e.Message == "FALSE")
            {
                fbAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_RemoveCard", "Text_RemoveCardNoCard");
            }
            else if (e.Message == "ABORT")
            {
                fbAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_RemoveCard", "");
            }

            // Re-enabled only if the control is still online, so a connection lost during the
            // command leaves the button disabled.
            buttonRemovedCard.Enabled = this.IsOnline;
        }

        #endregion

        #region buttons

        private void buttonRemovedCards_Click(object sender, EventArgs e)
        {
            var commandSequence = new List<string>(1);
            commandSequence.Add("RemoveCard");
            buttonRemovedCard.Enabled = false;
            CommandInterface.executeSequence(commandSequence, CardFinished);
        }

        #endregion

        #region change states

        /// <summary>
        /// handles the state change
        /// </summary>
        protected override void StateChanged(object sender, StateEventArg e)
        {
            // Once the control is disposed, the method returns without touching the buttons.
            if (IsDisposed)
            {
                return;
            }

            // When offline, it returns before base.StateChanged, so the base handling runs only
            // while online.
            if (!IsOnline)
            {
                buttonMyAction.Enabled = false;
                buttonRemovedCard.Enabled = false;
                return;
            }

            buttonMyAction.Enabled = true;
            buttonRemovedCard.Enabled = true;

            base.StateChanged(sender, e);
        }
        #endregion

        /// <summary>
        /// Adds nothing of its own; all cleanup happens in the base class.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Places both buttons at x=234, 30 pixels apart, beside a 232-pixel-wide image panel.
        /// Their Name values differ from the field names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveToCardCtl));
            this.buttonMyAction = new Siemens.Automation.UI.Controls.Button();
            this.buttonRemovedCard = new Siemens.Automation.UI.Controls.Button();
            this.panel1 = new Siemens.Automation.UI.Controls.Panel();
            this.SuspendLayout();
            // 
            // buttonMyAction
            // 
            this.buttonMyAction.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDisabled")));
            this.buttonMyAction.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDown")));
            this.buttonMyAction.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconNormal")));
            this.buttonMyAction.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconOver")));
            this.buttonMyAction.Location = new System.Drawing.Point(234, 8);
            this.buttonMyAction.Name = "buttonMyActionDriveToCardCtl";
            this.buttonMyAction.Size = new System.Drawing.Size(162, 20);
            this.buttonMyAction.TabIndex = 0;
            this.buttonMyAction.Text = "buttonMyActionDriveToCardCtl";
            this.buttonMyAction.UseVisualStyleBackColor = true;
            this.buttonMyAction.Click += new System.EventHandler(this.buttonMyAction_Click);
            // 
            // buttonRemovedCard
            // 
            this.buttonRemovedCard.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("buttonRemovedCard.IconDisabled")));
            this.buttonRemovedCard.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("buttonRemovedCard.IconDown")));
            this.buttonRemovedCard.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("buttonRemovedCard.IconNormal")));
            this.buttonRemovedCard.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("buttonRemovedCard.IconOver")));
            this.buttonRemovedCard.Location = new System.Drawing.Point(234, 38);
            this.buttonRemovedCard.Name = "buttonRemovedCardDriveToCardCtl";
            this.buttonRemovedCard.Size = new System.Drawing.Size(162, 20);
            this.buttonRemovedCard.TabIndex = 1;
            this.buttonRemovedCard.Text = "buttonRemovedCardDriveToCardCtl";
            this.buttonRemovedCard.UseVisualStyleBackColor = true;
            this.buttonRemovedCard.Click += new System.EventHandler(this.buttonRemovedCards_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources._05_daten_von_antrieb_auf_speicherkarte_kopieren);
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Location = new System.Drawing.Point(0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 70);
            this.panel1.TabIndex = 15;
            // 
            // DriveToCardCtl
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonRemovedCard);
            this.Controls.Add(this.buttonMyAction);
            this.Name = "DriveToCardCtl";
            this.Size = new System.Drawing.Size(758, 65);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
