/*
 * Offers a drop-down, opened from a parent binding's comparison icon, holding a label and a
 * checkbox bound to a symbol. The constructor builds the designer controls and then creates a
 * binding between the checkbox and the symbol. The base class decides when to close and calls
 * CanExit on Enter, Tab, Escape, F4 and deactivation.
 */
using System;
using System.ComponentModel;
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
    internal class OfflineValueCtlCheckBox : OfflineValueCtl
    {
        private IContainer components;
        private Siemens.Automation.UI.Controls.CheckBox checkBox;
        private Siemens.Automation.UI.Controls.Label CompareLabel;

        /// <summary>
        /// Constructor for OfflineValueCtlCheckBox
        /// </summary>
        /// <param name="parentPropertyBinding">Property Binding</param>
        /// <param name="symbol">Symbol</param>
        internal OfflineValueCtlCheckBox(PropertyBinding parentPropertyBinding, Symbol symbol)
            : base(parentPropertyBinding)
        {
            SuspendLayout();

            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            DpiAwarenessHelper.ApplyAutoScaleMode(this);

            InitializeComponent();
            // The binding is made after InitializeComponent because it needs the label and
            // checkbox to exist. It passes on the parent's array index and bit field, so it
            // addresses the same array index and bit field as the parent binding.
            m_PropertyBinding = PropertyBinding.CreatePropertyBinding(parentPropertyBinding.ParentControl,
                                                                        symbol,
                                                                        CompareLabel,
                                                                        checkBox,
                                                                        null,
                                                                        true,
                                                                        false,
                                                                        parentPropertyBinding.ArrayIndex,
                                                                        parentPropertyBinding.BitField);
            // Only the top edge is reset to 1. X stays wherever InitializeComponent and the
            // binding left it.
            checkBox.Location = new System.Drawing.Point(checkBox.Location.X, 1);
            // Replaces the designer placeholder "CompareLabel" with the localized Text_Project1
            // resource.
            CompareLabel.Text = new MultiLanguageString("Text_Project1", typeof (V90Resources)).ToString();

            ResumeLayout();
        }
        /// <summary>
        /// Determines if the control can be exited after performing the validation.  
        /// </summary>
        /// <param name="dialogResult">DialogResult Parameter</param>
        /// <returns>True if the validation is successful; otherwise false</returns>
        protected override bool CanExit(DialogResult dialogResult)
        {
            // Only OK and Cancel run validation. Any other result leaves this false, so the exit
            // is refused.
            var validationSuccess = false;
            if (dialogResult == DialogResult.Cancel)
            {
                validationSuccess = ValidateChildren();
            }
            if (dialogResult == DialogResult.OK)
            {
                validationSuccess = ValidateChildren();
            }
           
            // This class does not override SetFocus, so this is what puts focus back on the
            // checkbox when OnDeactivate keeps the drop-down open after a failed validation.
            if (!validationSuccess)
            {
                checkBox.Focus();
            }
            return validationSuccess;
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
            // For the Dispose that follows a close, the base skips its own release so the
            // drop-down can be shown again.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the label at x 1 and an 18 by 18 checkbox at x 89 inside a 347 by 22 form with 1
        /// pixel of padding.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison.OfflineValueCtlCheckBox));
            this.checkBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.CompareLabel = new Siemens.Automation.UI.Controls.Label();
            this.SuspendLayout();

            //####################################################################################################################
            // checkBox
            //
            this.checkBox.AreaRectangle = new System.Drawing.Rectangle(0, 0, 18, 18);
            this.checkBox.LabelLines = LabelLine.MultiLine;
            this.checkBox.Location = new System.Drawing.Point(89, 1);
            this.checkBox.Name = "checkBox";
            this.checkBox.ReadOnly = false;
            this.checkBox.Size = new System.Drawing.Size(18, 18);
            this.checkBox.TabIndex = 2;
            //####################################################################################################################
            // CompareLabel
            //
            this.CompareLabel.LabelLines = LabelLine.MultiLine;
            this.CompareLabel.Location = new System.Drawing.Point(1, 1);
            this.CompareLabel.Name = "CompareLabel";
            this.CompareLabel.SchemaType = SchemaType.Author;
            this.CompareLabel.Size = new System.Drawing.Size(81, 18);
            this.CompareLabel.Style = LabelStyle.BorderStyle;
            this.CompareLabel.TabIndex = 4;
            this.CompareLabel.Text = "CompareLabel";
            this.CompareLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            //####################################################################################################################
            // OfflineValueCtlCheckBox
            //
            this.Controls.Add(this.CompareLabel);
            this.Controls.Add(this.checkBox);
            this.Name = "OfflineValueCtlCheckBox";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(347, 22);
            this.ResumeLayout(false);
        }
    }
}
