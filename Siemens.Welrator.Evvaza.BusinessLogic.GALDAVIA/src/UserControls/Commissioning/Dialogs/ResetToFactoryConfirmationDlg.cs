/*
 * Confirmation dialog for a factory reset, with one checkbox. Write-only setters push the caller's
 * text into the window title, the question label and the checkbox, and RamToRomChecked reads or
 * sets the checkbox. The constructor applies DPI scaling before InitializeComponent builds the
 * controls. The CheckedChanged handler swaps the illustration between two resource images scaled
 * for the current DPI.
 */
using System;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Dialogs
{
    public partial class ResetToFactoryConfirmationDlg : DialogWindow
    {
        public ResetToFactoryConfirmationDlg()
        {
            SuspendLayout(); // suspend layout to disable automatic scaling of controls after scaling initialization... 
            DpiAwarenessHelper.ApplyAutoScaleDimension(this); // instead we use the standard WIN32 ratio to scale according current dpi settings
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            InitializeComponent();
            ResumeLayout(); // resume layout
        }

        internal string CheckBoxText
        {
            set
            {
                this.checkBoxRamToRom.Text = value;
            }
        }

        internal string Message
        {
            set
            {
                labelQuestion.Text = value;
            }
        }

        internal string Title
        {
            set
            {
                this.Text = value;
            }
        }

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

        /// <summary>
        /// The designer starts with the unchecked-state image unscaled. This handler loads the
        /// scaled image for the new state, so the scaled picture appears only once the box first
        /// changes.
        /// </summary>
        private void checkBoxRamToRom_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkBoxRamToRom.Checked)
            {
                this.pictureBox1.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources._03_werkseinstellung_wiederherstellen_nur_RAM);
            }
            else
            {
                this.pictureBox1.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources._03_werkseinstellung_wiederherstellen_mit_ROM);
            }
        }
    }
}
