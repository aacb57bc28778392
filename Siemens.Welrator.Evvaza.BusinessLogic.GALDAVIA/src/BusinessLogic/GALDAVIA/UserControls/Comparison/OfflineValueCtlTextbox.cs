/*
 * Offers a drop-down, opened from a parent binding's comparison icon, holding a label and a text
 * box bound to a symbol. CanExit does the work: Cancel restores the symbol's current value and
 * runs the binding's own validation handlers, while OK validates the typed value and adjusts the
 * selection. Exit closes with validation on focus loss switched off, and SetFocus returns focus to
 * the text box when deactivation is refused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison
{
    internal class OfflineValueCtlTextbox : OfflineValueCtl
    {
        private IContainer components;
        private Siemens.Automation.UI.Controls.TextBox textBox;
        private Siemens.Automation.UI.Controls.Label label;

        /// <summary>
        /// Constructor for OfflineValueCtlTextbox
        /// </summary>
        /// <param name="parentPropertyBinding">Property Binding</param>
        /// <param name="symbol">Symbol</param>
        internal OfflineValueCtlTextbox(PropertyBinding parentPropertyBinding, Symbol symbol)
            : base(parentPropertyBinding)
        {
            SuspendLayout();

            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            DpiAwarenessHelper.ApplyAutoScaleMode(this);

            InitializeComponent();
            // Lets the drop-down form itself take focus.
            SetStyle(ControlStyles.Selectable, true);
            // The binding needs the label and text box created by InitializeComponent, so it comes
            // after that call. The parent's array index is passed on, but no data source and no
            // bit field.
            m_PropertyBinding = PropertyBinding.CreatePropertyBinding(parentPropertyBinding.ParentControl,
                                                                        symbol,
                                                                        label,
                                                                        textBox,
                                                                        null,
                                                                        true,
                                                                        false,
                                                                        parentPropertyBinding.ArrayIndex);
            // Only the top edge is reset to 1. X stays as InitializeComponent left it.
            textBox.Location = new System.Drawing.Point(textBox.Location.X, 1);
            label.Text = new MultiLanguageString("Text_Project1", typeof (V90Resources)).ToString();

            ResumeLayout();
        }

        /// <summary>
        /// Determines if the control can be exited after performing the validation.  
        /// If the OK button was clicked, performs textbox validation.
        /// If the Cancel button was clicked, sets textbox value to the current symbol value before performing textbox validation.
        /// </summary>
        /// <param name="dialogResult">DialogResult Parameter</param>
        /// <returns>True if the validation is successful; otherwise false</returns>
        protected override bool CanExit(DialogResult dialogResult)
        {
            var validationSuccess = false;
            // On Cancel, the text is reset to the symbol's current value, written with the
            // invariant culture, so a current value of 2.5 shows as "2.5" in any UI culture. The
            // binding's Validating and Validated handlers are then called directly. Success means
            // the handler did not set Cancel on the fresh CancelEventArgs.
            if (dialogResult == DialogResult.Cancel)
            {
                textBox.Text = Convert.ToDecimal(PropertyBinding.CurrentSymbolValue).ToString(CultureInfo.InvariantCulture);
                var eventArgs = new CancelEventArgs();
                PropertyBinding.EditID_Validating(textBox, eventArgs);
                PropertyBinding.EditID_Validated(null, null); // we don't need sender and event args
                validationSuccess = !eventArgs.Cancel;
            }
            if (dialogResult == DialogResult.OK)
            {
                // The current symbol value is converted to decimal for the comparison. When the
                // text box value differs from it, ValidateChildren runs one extra time before the
                // call whose result counts.
                if (textBox.Value != Convert.ToDecimal(PropertyBinding.CurrentSymbolValue))
                {
                    ValidateChildren();
                }
                validationSuccess = ValidateChildren();
                // Toggles the selection: no selection selects all text, and a full selection is
                // cleared. A partial selection is left as it is.
                if (textBox.SelectedText.Length == 0)
                {
                    textBox.SelectAll();
                }
                else if (textBox.SelectedText.Length == textBox.TextLength)
                {
                    textBox.DeselectAll();
                }
                // On OK, the text box gets focus whether or not validation succeeded.
                textBox.Focus();
            }
            return validationSuccess;
        }

        /// <summary>
        /// Sets focus to the textBox
        /// </summary>
        protected override  void SetFocus()
        {
            // OnDeactivate calls this when CanExit(OK) fails, so focus goes back to the text box
            // and the drop-down stays open.
            textBox.Focus();
        }

        /// <summary>
        /// <see cref="OfflineValueCtl.Exit"/>
        /// </summary>
        /// <param name="result">DialogResult Parameter</param>
        protected override void Exit(DialogResult result)
        {
            // This replaces the base Exit and does not call it. It repeats the same steps, but
            // switches off text box validation for the duration of Close.
            DialogResult = result;
            Hide();
            // The textbox will call validation event for EditIDTextBox when it lost focus
            // In se, the EditIDTextBox is bound to order number, so there will be a 
            // trace into trace view
            //
            // Temprorary solution for Dt24, texbox will not be callled validation event when lost focus
            textBox.CausesValidation = false;
            Close();
            // Validation is switched back on right after Close, so later edits in the text box are
            // validated again.
            textBox.CausesValidation = true;

            // As in the base Exit, the parent's comparison icon has its colour reset and gets
            // focus back, but only when both the binding and its icon exist.
            if (m_ParentPropertyBinding != null && m_ParentPropertyBinding.CompareIconControl != null)
            {
                m_ParentPropertyBinding.CompareIconControl.resetColor();
                m_ParentPropertyBinding.CompareIconControl.Focus();
            }


        }

        /// <summary>
        /// disposes the control
        /// </summary>
        /// <param name="disposing">true for Disposing; false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box is wrapped in ISupportInitialize BeginInit/EndInit while its properties are
        /// set. ShouldValidateValue is turned on so its value is checked, and the form is 323 by 22
        /// with GrowAndShrink sizing.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OfflineValueCtlTextbox));
            this.textBox = new Siemens.Automation.UI.Controls.TextBox();
            this.label = new Siemens.Automation.UI.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textBox)).BeginInit();
            this.SuspendLayout();
            //####################################################################################################################
            // TextBox
            //
            this.textBox.Location = new Point(88, 1);
            this.textBox.Name = "textBox";
            this.textBox.ShouldValidateValue = true;
            this.textBox.Size = new Size(120, 18);
            this.textBox.TabIndex = 2;
            this.textBox.Text = "";
            //####################################################################################################################
            // Label
            //
            this.label.LabelLines = LabelLine.MultiLine;
            this.label.Location = new System.Drawing.Point(1, 1);
            this.label.Name = "label";
            this.label.SchemaType = SchemaType.Author;
            this.label.Size = new Size(81, 18);
            this.label.Style = LabelStyle.BorderStyle;
            this.label.TabIndex = 1;
            this.label.Text = "label1";
            this.label.TextAlign = ContentAlignment.MiddleRight;
            //
            //####################################################################################################################
            // OfflineValueCtlTextBox
            //
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.label);
            this.Controls.Add(this.textBox);
            this.Name = "OfflineValueCtlTextbox";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(323, 22);
            ((System.ComponentModel.ISupportInitialize)(this.textBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
