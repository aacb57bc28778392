/*
 * Offers a drop-down, opened from a parent binding's comparison icon, holding a label and a combo
 * box bound to a symbol. The constructor builds the designer controls and then binds the combo box
 * using the parent's external data source and array index. The base class asks CanExit before
 * closing on keys or on deactivation; this class refuses while the parent binding is still
 * validating.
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
    internal class OfflineValueCtlComboBox : OfflineValueCtl
    {
        private IContainer components;
        private Siemens.Automation.UI.Controls.ComboBox comboBox;
        private Siemens.Automation.UI.Controls.Label CompareLabel;

        /// <summary>
        /// Constructor for OfflineValueCtlComboBox
        /// </summary>
        /// <param name="parentPropertyBinding">Property Binding</param>
        /// <param name="symbol">Symbol</param>
        internal OfflineValueCtlComboBox(PropertyBinding parentPropertyBinding, Symbol symbol)
            : base(parentPropertyBinding)
        {
            SuspendLayout();
            
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            DpiAwarenessHelper.ApplyAutoScaleMode(this);

            InitializeComponent();
            // The combo box takes its entries from the parent binding's ExternalDataSource. Only
            // the array index is passed on; unlike the checkbox variant, no bit field is given.
            m_PropertyBinding = PropertyBinding.CreatePropertyBinding(parentPropertyBinding.ParentControl, 
                                                                        symbol, 
                                                                        CompareLabel, 
                                                                        comboBox, 
                                                                        parentPropertyBinding.ExternalDataSource, 
                                                                        true, 
                                                                        false,
                                                                        parentPropertyBinding.ArrayIndex);
            // Only the top edge is reset to 1. X stays as set by InitializeComponent and the
            // binding.
            comboBox.Location = new System.Drawing.Point(comboBox.Location.X, 1);
            // Replaces the designer placeholder text with the localized Text_Project1 resource.
            CompareLabel.Text = new MultiLanguageString("Text_Project1", typeof(V90Resources)).ToString();

            ResumeLayout();
        }

        /// <summary>
        /// Determines if the control can be exited after performing the validation.  
        /// </summary>
        /// <param name="dialogResult">DialogResult Parameter</param>
        /// <returns>True if the validation is successful; otherwise false</returns>
        protected override bool CanExit(DialogResult dialogResult)
        {
            // While the parent binding reports IsValidating, every exit is refused and focus stays
            // on the combo box. This keeps the drop-down from closing while that validation is
            // still running.
            if (ParentPropertyBinding.IsValidating)
            {
                comboBox.Focus();
                return false;
            }
            // Past the IsValidating check, only OK and Cancel run ValidateChildren. Any other
            // result stays false.
            var validationSuccess = false;
            if (dialogResult == DialogResult.Cancel)
            {
                validationSuccess = ValidateChildren();
            }
            if (dialogResult == DialogResult.OK)
            {
                validationSuccess = ValidateChildren();
            }

            if (!validationSuccess)
            {
                // A failed validation returns focus to the combo box. This class has no SetFocus
                // override, so OnDeactivate relies on this.
                comboBox.Focus();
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
            // For the Dispose that follows a close, the base keeps the form alive so it can be
            // shown again.
            base.Dispose(disposing);
        }

        /// <summary>
        /// DropDownList lets only listed entries be picked. The separator positions come from the
        /// class's resource file, and GrowAndShrink lets the form size itself to its controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison.OfflineValueCtlComboBox));
            this.comboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.CompareLabel = new Siemens.Automation.UI.Controls.Label();
            this.SuspendLayout();
            //####################################################################################################################
            // comboBox
            //
            this.comboBox.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.Percent150;
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.ImageList = null;
            this.comboBox.ItemHeight = 9;
            this.comboBox.Location = new System.Drawing.Point(88, 1);
            this.comboBox.MaxDropDownItems = 12;
            this.comboBox.MouseHover = false;
            this.comboBox.MultiLanguageText = null;
            this.comboBox.Name = "comboBox";
            this.comboBox.PromptText = null;
            this.comboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("comboBox.SeparatorsList")));
            this.comboBox.ShowPromptText = false;
            this.comboBox.ShowUnitText = false;
            this.comboBox.Size = new System.Drawing.Size(120, 18);
            this.comboBox.TabIndex = 2;
            this.comboBox.UnitText = null;
            //####################################################################################################################
            // CompareLabel
            //
            this.CompareLabel.LabelLines = LabelLine.MultiLine;
            this.CompareLabel.Location = new System.Drawing.Point(1, 1);
            this.CompareLabel.Name = "CompareLabel";
            this.CompareLabel.SchemaType = SchemaType.Author;
            this.CompareLabel.Size = new System.Drawing.Size(81, 18);
            this.CompareLabel.Style = LabelStyle.BorderStyle;
            this.CompareLabel.TabIndex = 1;
            this.CompareLabel.Text = "CompareLabel";
            this.CompareLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            //####################################################################################################################
            // OfflineValueCtlComboBox
            //
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.CompareLabel);
            this.Controls.Add(this.comboBox);
            this.Name = "OfflineValueCtlComboBox";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(323, 22);
            this.ResumeLayout(false);
        }
    }
}
