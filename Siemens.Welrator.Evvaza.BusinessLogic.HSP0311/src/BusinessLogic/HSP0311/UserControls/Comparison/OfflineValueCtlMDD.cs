/*
 * Base popup form shown near a compare icon to display and edit the offline value of a bound
 * property. Subclasses create the popup's own binding in m_PropertyBinding and override CanExit.
 * This class turns Enter, Tab, Escape, F4 and loss of activation into calls to CanExit and Exit.
 * Exit closes the form and gives highlight and focus back to the parent binding's compare icon.
 * With the base CanExit always returning false, the form closes only through Escape or F4 unless a
 * subclass overrides it.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Comparison;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Comparison
{
    /// <summary>
    /// Summary description for OfflineValueCtl.
    /// </summary>
    internal class OfflineValueCtlMDD : DropDownDialogForm
    {
        /// <summary>
        /// Binding of the popup's own edit control; it is null here and set by subclasses, so
        /// PropertyBinding returns null for a plain instance.
        /// </summary>
        protected PropertyBindingMDD m_PropertyBinding = null;
        /// <summary>
        /// Binding of the main edit control that opened the popup; Exit and the Tab, Escape and F4
        /// keys reach the compare icon through it.
        /// </summary>
        protected PropertyBindingMDD m_ParentPropertyBinding = null;

        #region construction and destruction

        /// <summary>
        /// Konstruktor fuer die
        /// </summary>
        /// <param name="parentPropertyBinding">Vaterpropertybinding</param>
        internal OfflineValueCtlMDD(PropertyBindingMDD parentPropertyBinding)
        {
            this.m_ParentPropertyBinding = parentPropertyBinding;

            // KeyPreview lets the form see keys before its child controls do.
            this.KeyPreview = true;
            this.Shown += new EventHandler(OfflineValueCtl_Shown);
            this.MinimumSize = new Size(0, 0);
            this.AcceptButton.DialogResult = DialogResult.OK;
            this.CancelButton.DialogResult = DialogResult.Cancel;
            this.CloseOnLosesFocus = true;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.ShowOKCancelButton = false;
            this.TopMost = false;
        }

        private void OfflineValueCtl_Shown(object sender, EventArgs e)
        {
            // The same settings as in the constructor are applied again each time the form is
            // shown.
            this.MinimumSize = new Size(0, 0);
            this.AcceptButton.DialogResult = DialogResult.OK;
            this.CancelButton.DialogResult = DialogResult.Cancel;
            this.CloseOnLosesFocus = true;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.ShowOKCancelButton = false;
            this.TopMost = false;
        }

        /// <summary>
        /// Backs the MinimumSize override. Field initializers run before any constructor, so reads
        /// during base construction see 22x22, and the constructor then sets it to 0x0.
        /// </summary>
        private Size m_MinimumSize = new Size(22, 22);
        internal PropertyBindingMDD PropertyBinding
        {
            get
            {
                return this.m_PropertyBinding;
            }
        }

        internal PropertyBindingMDD ParentPropertyBinding
        {
            get
            {
                return this.m_ParentPropertyBinding;
            }
        }
        /// <summary>
        /// The setter stores the value only in m_MinimumSize and does not pass it to the base form.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return this.m_MinimumSize;
            }
            set
            {
                this.m_MinimumSize = value;
            }
        }

        /// <summary>
        /// Focus wird gesetzt.
        /// </summary>
        protected virtual void SetFocus()
        {
        }

        /// <summary>
        /// Exit Prozedur.
        /// </summary>
        /// <param name="result">result.</param>
        protected virtual void Exit(DialogResult result)
        {
            // DialogResult is set before Hide and Close so that the result is recorded on the
            // form; afterwards the compare icon loses its highlight and regains focus.
            this.DialogResult = result;
            Hide();
            Close();
            if (this.m_ParentPropertyBinding != null && this.m_ParentPropertyBinding.CompareIconControl != null)
            {
                this.m_ParentPropertyBinding.CompareIconControl.resetColor();
                this.m_ParentPropertyBinding.CompareIconControl.Focus();
            }
        }

        /// <summary>
        /// Sehr haessliche Sache. Hier wird auf Key-Events reagiert.
        /// Diese aufzufangen ist nicht so optimal.
        /// </summary>
        /// <param name="msg">msg.</param>
        /// <param name="keyData">keyData.</param>
        /// <returns>boolean</returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (!this.Visible)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // The key is taken from WParam of whatever message is passed in, not from keyData, so
            // modifiers are not considered.
            Keys key = (Keys)msg.WParam;
            switch (key)
            {
                // Enter only runs CanExit, which validates and may refocus, but it never closes
                // the popup; the key is consumed either way.
                case Keys.Enter:
                    {
                        this.CanExit(DialogResult.OK);
                    }
                    return true;
                case Keys.Tab:
                    {
                        // Tab closes with OK only when CanExit allows it. Focus then moves forward
                        // from the compare icon to the next tab stop without wrapping.
                        if (this.CanExit(DialogResult.OK))
                        {
                            this.Exit(DialogResult.OK);
                            this.ParentPropertyBinding.CompareIconControl.Parent.SelectNextControl(this.ParentPropertyBinding.CompareIconControl, true, true, true, false);
                        }
                    }
                    return true;
                case Keys.Escape:
                case Keys.F4:
                    {
                        // Escape and F4 always close with Cancel; CanExit still runs for its
                        // validation and focus side effects, but its result is ignored. Focus then
                        // moves to the next tab stop after the main edit control, wrapping at the
                        // end.
                        this.CanExit(DialogResult.Cancel);
                        this.Exit(DialogResult.Cancel);
                        this.ParentPropertyBinding.CompareIconControl.Parent.SelectNextControl(this.ParentPropertyBinding.EditControl, true, true, true, true);
                    }
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Prozedur wird bei verliert focus ausgeloest.
        /// Bei "Verlieren" ist alles Gut.
        /// </summary>
        /// <param name="e">e.</param>
        protected override void OnDeactivate(EventArgs e)
        {
            // Losing activation counts as OK; if closing is refused, SetFocus runs and
            // base.OnDeactivate is skipped.
            if (this.CanExit(DialogResult.OK))
            {
                this.Exit(DialogResult.OK);
            }
            else
            {
                SetFocus();
                return;
            }

            base.OnDeactivate(e);
        }

        /// <summary>
        /// pruefen, ob exit.
        /// </summary>
        /// <param name="dialogResult">dialogresult.</param>
        /// <returns>true, exit.</returns>
        protected virtual bool CanExit(DialogResult dialogResult)
        {
            // The base default refuses every exit, so subclasses must override it for Enter, Tab
            // or deactivation to close the form.
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            base.Dispose(Disposing);
        }

        #endregion
    }
}
