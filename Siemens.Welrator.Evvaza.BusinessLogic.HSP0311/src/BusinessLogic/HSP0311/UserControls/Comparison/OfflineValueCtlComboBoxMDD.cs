/*
 * Popup for ComboBox edit controls: a label and a drop-down list bound to the offline symbol,
 * opened from the compare icon. Its CanExit validates the children and decides whether the popup
 * may close; the base class calls it from key handling and on deactivation.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Comparison
{
    /// <summary>
    /// Summary description for OfflineValueCtlComboBox.
    /// </summary>
    internal class OfflineValueCtlComboBoxMDD : OfflineValueCtlMDD
    {
        #region construction and destruction

        /// <summary>
        /// Konstruktor fuer die ComboBox
        /// </summary>
        /// <param name="parentPropertyBinding">Vaterpropertybinding</param>
        /// <param name="symbol">symbol</param>
        internal OfflineValueCtlComboBoxMDD(PropertyBindingMDD parentPropertyBinding, IPropertyAdapter symbol)
            : base(parentPropertyBinding)
        {
            // The designer controls must exist before the binding is created, because the binding
            // attaches to CompareLabel and comboBox.
            InitializeComponent();

            // The new binding reuses the parent's control, data source, array index and bit index
            // but takes the offline symbol as its property, so the combo shows and edits the
            // offline value.
            this.m_PropertyBinding =
                PropertyBindingMDD.CreatePropertyBinding(
                parentPropertyBinding.ParentControl,
                symbol,
                this.CompareLabel,
                this.comboBox,
                parentPropertyBinding.ExternalDataSource,
                true,
                false,
                parentPropertyBinding.ArrayIndex,
                parentPropertyBinding.BitIndex);

            this.comboBox.Location = new Point(comboBox.Location.X, 1);
            this.CompareLabel.Text = new MultiLanguageString("Text_Project1", typeof(Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources.GaNResources)).ToString();
        }

        /// <summary>
        /// In dieser Prozedur wird im Basisordner das Exit übernommen.
        /// </summary>
        /// <param name="dialogResult">result</param>
        /// <returns>true, exit destroy</returns>
        protected override bool CanExit(DialogResult dialogResult)
        {
            // While the parent binding is still validating, the popup refuses to close and keeps
            // focus in the combo.
            if (this.ParentPropertyBinding.IsValidating)
            {
                this.comboBox.Focus();
                return false;
            }

            bool canExit = false;

            // OK and Cancel both require ValidateChildren to pass; any other result leaves canExit
            // false, so the popup stays open.
            if (DialogResult.Cancel == dialogResult)
            {
                canExit = this.ValidateChildren();
            }

            if (DialogResult.OK == dialogResult)
            {
                canExit = this.ValidateChildren();
            }

            // Focus returns to the combo whenever closing is refused, since the base OnDeactivate
            // only calls SetFocus, which is not overridden here.
            if (!canExit)
            {
                this.comboBox.Focus();
            }

            return canExit;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Siemens.Automation.UI.Controls.ComboBox comboBox;
        private Siemens.Automation.UI.Controls.Label CompareLabel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfflineValueCtlComboBoxMDD));
            this.comboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.CompareLabel = new Siemens.Automation.UI.Controls.Label();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.Aligned;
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
            // 
            // CompareLabel
            // 
            this.CompareLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Multiple;
            this.CompareLabel.Location = new System.Drawing.Point(1, 1);
            this.CompareLabel.Name = "CompareLabel";
            this.CompareLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
            this.CompareLabel.Size = new System.Drawing.Size(81, 18);
            this.CompareLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Label;
            this.CompareLabel.TabIndex = 1;
            this.CompareLabel.Text = "CompareLabel";
            this.CompareLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OfflineValueCtlComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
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
