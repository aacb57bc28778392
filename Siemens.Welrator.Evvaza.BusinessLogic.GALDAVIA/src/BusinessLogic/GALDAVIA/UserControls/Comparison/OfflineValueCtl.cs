using System;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison
{
    /// <summary>
    /// This class is the Base Class for all the OfflineValueCtls
    /// </summary>
    internal class OfflineValueCtl : DropDownDialogForm
    {
        /// <summary>
        /// Property Binding 
        /// </summary>
        protected PropertyBinding m_PropertyBinding;
        /// <summary>
        /// Property Binding 
        /// </summary>
        protected PropertyBinding m_ParentPropertyBinding;

        /// <summary>
        /// Holds the minimum size returned by the overridden MinimumSize property; the constructor
        /// and the Shown handler both reset it to zero.
        /// </summary>
        private Size m_MinimumSize = new Size(22, 22);

        /// <summary>
        /// Set when the drop-down has been closed, until the Dispose that follows the close.
        /// </summary>
        private bool m_Closed;

        /// <summary>
        /// Ctor for this Class
        /// </summary>
        /// <param name="parentPropertyBinding"></param>
        internal OfflineValueCtl(PropertyBinding parentPropertyBinding)
        {
            SuspendLayout();

            //Apply AutoScaleMode and AutoScaleDimension
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);

            m_ParentPropertyBinding = parentPropertyBinding;
            //set keypreview to true
            KeyPreview = true;

            // The same dialog settings are applied again once the form is shown, so any values
            // changed by the base drop-down between construction and display are put back.
            Shown += OfflineValueCtl_Shown;

            MinimumSize = new Size(0, 0);
            // Enter and Escape map to OK and Cancel, which makes DialogResult follow the key that
            // closed the drop-down.
            AcceptButton.DialogResult = DialogResult.OK;
            CancelButton.DialogResult = DialogResult.Cancel;
            CloseOnLosesFocus = true;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowOKCancelButton = false;
            TopMost = false;
            
            ResumeLayout();
        }

        /// <summary>
        /// Reapplies the constructor's dialog settings after the form becomes visible.
        /// </summary>
        private void OfflineValueCtl_Shown(object sender, EventArgs e)
        {
            MinimumSize = new Size(0, 0);
            AcceptButton.DialogResult = DialogResult.OK;
            CancelButton.DialogResult = DialogResult.Cancel;
            CloseOnLosesFocus = true;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowOKCancelButton = false;
            TopMost = false;
        }

        /// <summary>
        /// Property Binding 
        /// </summary>
        internal PropertyBinding PropertyBinding
        {
            get { return m_PropertyBinding; }
        }

        /// <summary>
        /// Property Binding of its Parent 
        /// </summary>
        internal PropertyBinding ParentPropertyBinding
        {
            get { return m_ParentPropertyBinding; }
        }

        /// <summary>
        /// Sets the MinimumSize of the Control
        /// </summary>
        public override Size MinimumSize
        {
            // Backed by a field instead of the base Form, so reading it returns only what was last
            // set here.
            get{ return m_MinimumSize; }
            set{ m_MinimumSize = value; }
        }

        /// <summary>
        /// Should be overloaded in the derived classes to Set the Focus
        /// </summary>
        protected virtual void SetFocus()
        {
        }

        /// <summary>
        /// Exits the Control
        /// </summary>
        /// <param name="result">DialogResult Type</param>
        protected virtual void Exit(DialogResult result)
        {
            // DialogResult is set before Hide and Close so that handlers reacting to the close see
            // the chosen result.
            DialogResult = result;
            Hide();
            Close();
            // After closing, the parent's compare icon gets its colour reset and takes focus back;
            // this is skipped when there is no parent binding or icon.
            if (m_ParentPropertyBinding != null && m_ParentPropertyBinding.CompareIconControl != null)
            {
                m_ParentPropertyBinding.CompareIconControl.resetColor();
                m_ParentPropertyBinding.CompareIconControl.Focus();
            }
        }
        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">A Windows Message associated with the command key</param>
        /// <param name="keyData">Keys that represents the command key</param>
        /// <returns>True if the command was processed by the drop-down; otherwise, false</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Visible)
            {
                // The key is read from WParam instead of keyData, so Enter, Tab and Escape are
                // matched without modifier bits.
                switch ((Keys)msg.WParam)
                {
                    case Keys.Enter:
                        // Enter only validates here and does not close the drop-down; it falls
                        // through to the base processing afterwards.
                        CanExit(DialogResult.OK);
                        break;
                    case Keys.Tab:
                        // Tab closes only when validation passes, then moves focus forward from
                        // the compare icon; the key is consumed either way.
                        if (CanExit(DialogResult.OK))
                        {
                            Exit(DialogResult.OK);
                            ParentPropertyBinding.CompareIconControl.Parent.SelectNextControl(ParentPropertyBinding.CompareIconControl, true, true, true, false);
                        }
                        return true;
                    case Keys.Escape: //handle esc and cursor, goto parent control
                    case Keys.F4:
                        // Escape and F4 always close, whatever validation returns; CanExit is
                        // called so that derived controls can restore or validate the value first.
                        CanExit(DialogResult.Cancel);
                        Exit(DialogResult.Cancel);
                        // This needs a parent binding with a compare icon that has a Parent,
                        // otherwise it throws.
                        ParentPropertyBinding.CompareIconControl.Parent.SelectNextControl(ParentPropertyBinding.EditControl, true, true, true, true);
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <see cref="System.Windows.Forms.Form.OnDeactivate"/>
        protected override void OnDeactivate(EventArgs e)
        {
           // Losing activation counts as OK. When validation fails, focus goes back to the editor
           // and base deactivation is skipped so the drop-down stays open.
           if (CanExit(DialogResult.OK))
               Exit(DialogResult.OK);
           else
           {
               SetFocus();
               return;
           }

            base.OnDeactivate(e);
        }
        /// <summary>
        /// Method determines if the control can be exited based on the validation performed by the control. 
        /// </summary>
        /// <param name="dialogResult">DialogResult Parameter</param>
        /// <returns>True if the control can be exited after performing the validation; otherwise, false</returns>
        protected virtual bool CanExit(DialogResult dialogResult)
        {
            // The base class never permits exit, so a derived class that does not override this
            // can never close through Tab or deactivation.
            return false;
        }

        /// <see cref="System.Windows.Forms.Form.OnFormClosed"/>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Closing a drop-down disposes it right after this; see Dispose.
            m_Closed = true;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// disposes the control. The Dispose that follows a close keeps the drop-down, because the
        /// comparison control shows it again on its next click; its owner's Dispose releases it.
        /// </summary>
        /// <param name="Disposing">true for Disposing; false otherwise.</param>
        protected override void Dispose(bool Disposing)
        {
            if (m_Closed)
            {
                m_Closed = false;
                return;
            }
            base.Dispose(Disposing);
        }
    }

}
