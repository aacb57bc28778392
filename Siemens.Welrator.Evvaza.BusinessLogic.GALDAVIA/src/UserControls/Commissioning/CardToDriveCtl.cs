/*
 * Runs drive memory-card commands from a commissioning panel that has two buttons. Each button
 * sends a one-symbol sequence through CommandInterface: "CardToRom" for loading and "RemoveCard"
 * for removal. It disables itself until the sequence's completion handler runs. The load handler
 * turns the returned symbol value into a 16-bit code and maps three codes to messages, and the
 * remove handler maps the "OK" and "FALSE" replies to messages. StateChanged ties both buttons to
 * the online state, and Initialize sets the localized captions and then forces one StateChanged
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.UI.Theming;
using Siemens.Automation.CommonTrace;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
    internal class CardToDriveCtl : UserControlBase, ICustomControlInitialize
    {
        private Siemens.Automation.UI.Controls.Button buttonMyAction;
        private Siemens.Automation.UI.Controls.Panel pictureBox1;
        private Siemens.Automation.UI.Controls.Button buttonRemovedCard;

        internal override int HelpId
        {
            get
            {
                return 0x00027102;
            }
        }

        internal CardToDriveCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Layout stays suspended across DPI scaling and control creation and is resumed once
            // when both are done.
            base.SuspendLayout();

            // Apply DPI scaling to all controls
            DpiWrapper.ApplyDpiScaling(this);


            InitializeComponent();
            this.BaseInit();
            // Update Layout
            this.ResumeLayout();


        }

        /// <summary>
        /// Unlike the factory constructor, this one applies no DPI scaling and does not suspend
        /// layout.
        /// </summary>
        internal CardToDriveCtl()
        {
            InitializeComponent();
            this.BaseInit();
        }

        #region IcustomControlInitialize Members

        public void Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // With null parameters nothing here runs, so the base setup, the localized captions
            // and the initial enable state are all skipped and the buttons keep their designer
            // text.
            if (parameters != null)
            {
                this.baseInitialize(propertyContainer, parameters);
                this.AdaptVertical();
                this.buttonMyAction.Text = new MultiLanguageString("Text_CardToDriveLoad", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
                this.buttonRemovedCard.Text = new MultiLanguageString("Text_RemoveCardSave", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();

                // Runs the online check once so the buttons match the current connection state
                // from the start; when online, the null arguments are passed on to
                // base.StateChanged.
                StateChanged(null, null);
                   
            }
        }


        #endregion

        private void buttonMyAction_Click(object sender, System.EventArgs e)
        {
            List<string> sequenceSymbols = new List<string>(1);
            sequenceSymbols.Add("CardToRom");
            // The button stays disabled until CardToRomFinished re-enables it, so the same
            // sequence cannot be started again from here while it runs.
            buttonMyAction.Enabled = false;
            CommandInterface.executeSequence(sequenceSymbols, new EventHandler<CommandEventArg>(this.CardToRomFinished));
        }

        private void buttonRemovedCard_Click(object sender, System.EventArgs e)
        {
            List<string> sequenceSymbols = new List<string>(1);
            sequenceSymbols.Add("RemoveCard");
            // Re-enabled by CardFinished, and only if the control is online at that moment.
            buttonRemovedCard.Enabled = false;
            CommandInterface.executeSequence(sequenceSymbols, new EventHandler<CommandEventArg>(this.CardFinished));
        }

        /// <summary>
        /// Shows a message only when the finished sequence returns a symbol with a current value.
        /// That value is converted as a WORD, so it fits the UInt16 cast.
        /// </summary>
        private void CardToRomFinished(object sender, CommandEventArg e)
        {
            if (e.Symbol != null && e.Symbol.CurrentValue != null)
            {
                // For example, a value converting to 1002 selects Text_NoMemoryOnDrive, while 0 or
                // any code outside 1001 to 1003 falls to the default case and shows nothing.
                UInt16 cardError = (UInt16)Symbol.ConvertTo(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.DriveSpecificType.WORD, e.Symbol.CurrentValue);
                FeedbackAdapter feedback = new FeedbackAdapter(WorkingContext);
                switch (cardError)
                {
                    case 1001:
                        feedback.ShowMessagebox("CyvetraV90.Messages", "Text_CardToRom", "Text_NoDataOnCard", null, DisplayStrategy.OnlyOnePerEventAndApplication, false);
                        break;
                    case 1002:
                        feedback.ShowMessagebox("CyvetraV90.Messages", "Text_CardToRom", "Text_NoMemoryOnDrive", null, DisplayStrategy.OnlyOnePerEventAndApplication, false);
                        break;
                    case 1003:
                        feedback.ShowMessagebox("CyvetraV90.Messages", "Text_CardToRom", "Text_NoCardFoundCTD", null, DisplayStrategy.OnlyOnePerEventAndApplication, false);
                        break;
                    default:
                        break;
                }
            }
            // Re-enabled whatever the outcome, including when no symbol or value was returned.
            buttonMyAction.Enabled = true;
        }

        private void CardFinished(object sender, CommandEventArg e)
        {
            FeedbackAdapter removeCardAdapter = new FeedbackAdapter(WorkingContext);
            // The reply is compared exactly with "OK" and "FALSE"; any other message, null
            // included, shows no box.
            if (e.Message == "OK")
            {
                removeCardAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_RemoveCard", "Text_RemoveCardInfo", null, DisplayStrategy.OnlyOnePerEventAndApplication, false);
            }
            else if (e.Message == "FALSE")
            {
                removeCardAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_RemoveCard", "Text_RemoveCardNoCard", null, DisplayStrategy.OnlyOnePerEventAndApplication, false);
            }
            buttonRemovedCard.Enabled = IsOnline;
        }

        protected override void StateChanged(object sender, StateEventArg e)
        {
            // Returns before touching any button once the control has been disposed.
            if (this.IsDisposed) { return; }

            // Offline, both buttons are disabled and the base handler is not called; online, both
            // are enabled and the base handler runs with the same arguments.
            if (!IsOnline)
            {
                buttonMyAction.Enabled = false;
                buttonRemovedCard.Enabled = false;
            }
            else
            {
                buttonMyAction.Enabled = true;
                buttonRemovedCard.Enabled = true;
                base.StateChanged(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);            
        }

        /// <summary>
        /// Builds the two buttons stacked at y 8 and y 38 to the right of a 232 by 70 image panel,
        /// with their four icon states loaded from the resource manager and their click handlers
        /// attached. The button texts set here are replaced by localized captions in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.CardToDriveCtl));
            this.buttonMyAction = new Siemens.Automation.UI.Controls.Button();
            this.buttonRemovedCard = new Siemens.Automation.UI.Controls.Button();
            this.pictureBox1 = new Siemens.Automation.UI.Controls.Panel();
            this.SuspendLayout();
            // 
            // buttonMyAction
            // 
            this.buttonMyAction.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDisabled")));
            this.buttonMyAction.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconDown")));
            this.buttonMyAction.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconNormal")));
            this.buttonMyAction.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("buttonMyAction.IconOver")));
            this.buttonMyAction.Location = new System.Drawing.Point(234, 8);
            this.buttonMyAction.Name = "buttonMyActionCardToDriveCtl";
            this.buttonMyAction.Size = new System.Drawing.Size(162, 20);
            this.buttonMyAction.TabIndex = 0;
            this.buttonMyAction.Text = "buttonMyActionCardToDriveCtl";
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
            this.buttonRemovedCard.Name = "buttonRemovedCardCardToDriveCtl";
            this.buttonRemovedCard.Size = new System.Drawing.Size(162, 20);
            this.buttonRemovedCard.TabIndex = 1;
            this.buttonRemovedCard.Text = "buttonRemovedCardCardToDriveCtl";
            this.buttonRemovedCard.UseVisualStyleBackColor = true;
            this.buttonRemovedCard.Click += new System.EventHandler(this.buttonRemovedCard_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources._04_daten_von_speicherkarte_in_antrieb_laden);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(0, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(232, 70);
            this.pictureBox1.TabIndex = 14;
            // 
            // CardToDriveCtl
            // 
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonMyAction);
            this.Controls.Add(this.buttonRemovedCard);
            this.Name = "CardToDriveCtl";
            this.Size = new System.Drawing.Size(758, 65);
            this.ResumeLayout(false);

        }
    }
}
