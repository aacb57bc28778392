/*
 * Asks the user to confirm a reset to factory settings. The caller sets the title and texts
 * through write-only properties and reads the checkbox choice back through RamToRomChecked. The
 * constructor builds a fixed-size layout, then wires the checkbox so each toggle swaps the info
 * picture between two resource images.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics.Dialogs
{
    using Resources = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources;
    /// <summary>
    /// This dialog is shown if you reset to factory.
    /// </summary>
    public class Dialog_ResetToFactoryConfirm : DialogWindow
    {
        #region Data
        /// <summary>
        /// The used component container.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Has no image until UpdateUILogic first runs; it then shows one image for the unchecked
        /// state and another for the checked state.
        /// </summary>
        private Siemens.Automation.UI.Controls.Panel pictureBoxInfo;
        private Siemens.Automation.UI.Controls.CheckBox checkBoxRamToRom;
        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.Label labelNote;
        private Siemens.Automation.UI.Controls.Panel panelWarning;

        internal string CheckBoxText
        {
            set { this.checkBoxRamToRom.Text = value;}
        }

        internal string Message
        {
            set { this.labelQuestion.Text = value; }
        }

        internal string MessageNote
        {
            set { this.labelNote.Text = value; }
        }

        internal string Title
        {
            set { this.Text = value; }
        }

        /// <summary>
        /// Reads the checkbox directly, so after the dialog closes it returns the user's last
        /// choice.
        /// </summary>
        internal bool RamToRomChecked
        {
            get
            {
                return this.checkBoxRamToRom.Checked;
            }
            set
            {
                this.checkBoxRamToRom.Checked = value;
            }
        }
        #endregion Data

        #region Construction
        /// <summary>
        /// Creates a new instance of the dialog confirming the reset to
        /// factory settings.
        /// </summary>
        public Dialog_ResetToFactoryConfirm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the checkbox field is only created there;
            // subscribing earlier would throw a NullReferenceException.
            checkBoxRamToRom.CheckedChanged += new EventHandler(checkBoxRamToRom_CheckedChanged);
            // No CheckedChanged is raised during construction, so without this call the info panel
            // would stay blank until the first toggle.
            UpdateUILogic();
        }

        private void checkBoxRamToRom_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUILogic();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Updates the UI logic.
        /// </summary>
        private void UpdateUILogic()
        {
            // Enable/disable visibility of images dependent of state
            pictureBoxInfo.BackgroundImage = !checkBoxRamToRom.Checked ? Resources.info_LoadFact_Ram : Resources.info_LoadFact_RamRom;
        }

        /// <summary>
        /// Disposes resources used by the dialog.
        /// </summary>
        /// <param name="disposing">
        /// true value if managed resources should be
        /// disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent; the null check covers a dialog whose
            // initialization failed before that point.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Dialog_ResetToFactoryConfirm));

            this.checkBoxRamToRom = new Siemens.Automation.UI.Controls.CheckBox();
            this.pictureBoxInfo = new Siemens.Automation.UI.Controls.Panel();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.labelNote = new System.Windows.Forms.Label();
            this.panelWarning = new Siemens.Automation.UI.Controls.Panel();

            this.SuspendLayout();
            this.checkBoxRamToRom.LabelLines = (LabelLine)2;
            this.checkBoxRamToRom.Location = new System.Drawing.Point(72, 163);
            this.checkBoxRamToRom.Size = new System.Drawing.Size(410, 18);
            this.checkBoxRamToRom.UseVisualStyleBackColor = true;
            this.checkBoxRamToRom.TabIndex = 14;
            this.pictureBoxInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxInfo.Location = new System.Drawing.Point(75, 65);
            this.pictureBoxInfo.Size = new System.Drawing.Size(140, 75);
            this.labelQuestion.Location = new System.Drawing.Point(72, 12);
            this.labelQuestion.Size = new System.Drawing.Size(430, 48);
            this.labelQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNote.Location = new System.Drawing.Point(270, 60);
            this.labelNote.Size = new System.Drawing.Size(200, 90);
            this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelWarning.BackgroundImage = new System.Drawing.Icon(Icons.ICO_PE_InfoWarning, 48, 48).ToBitmap();
            this.panelWarning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelWarning.Location = new System.Drawing.Point(12, 12);
            this.panelWarning.Size = new System.Drawing.Size(48, 48);
            // dialog
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(502f, 159f);
            this.ClientSize = new System.Drawing.Size(502, 240);
            this.Controls.Add(labelQuestion);
            this.Controls.Add(labelNote);
            this.Controls.Add(panelWarning);
            this.Controls.Add(pictureBoxInfo);
            this.Controls.Add(this.checkBoxRamToRom);
            this.ShowAcknowledgeArea = true;
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
