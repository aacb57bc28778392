using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Comparison
{
   internal class OfflineValueCtlTextboxMDD : OfflineValueCtlMDD
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		
        /// <summary>
        /// Creates the required class instances.
        /// </summary>
        /// <param name="parentPropertyBinding">The parent property binding.</param>
        /// <param name="symbol">The symbol.</param>
      internal OfflineValueCtlTextboxMDD(PropertyBindingMDD parentPropertyBinding, IPropertyAdapter symbol)
       : base(parentPropertyBinding)
		{
			// Required to support the Windows Forms Designer
			InitializeComponent();
         // The control must be selectable so that focus can be moved to it and its text box when
         // the dialog opens.
         SetStyle(ControlStyles.Selectable, true);
         
         // The binding is built against this control's own label and text box but keeps the
         // parent's control and array index, so the edited value lands on the same array element
         // as the parent.
         m_PropertyBinding = PropertyBindingMDD.CreatePropertyBinding(parentPropertyBinding.ParentControl, symbol, label, textBox, null, true, false, parentPropertyBinding.ArrayIndex);
         
         //integrate text box for block parameters
         textBox.Location = new Point(textBox.Location.X, 1);

			//Set name of symbol to the text label
         label.Text = new MultiLanguageString("Text_Project1", typeof(GaNResources)).ToString();
    }

      /// <summary>
      /// Checks whether it is allowed to exit the control thus closing it.
      /// </summary>
      /// <param name="dialogResult">The required return value.</param>
      /// <returns>True if the control can close, false otherwise.</returns>
      protected override bool CanExit(DialogResult dialogResult)
      {
         // Any result other than Cancel or OK keeps the control open.
         bool canClose = false;

         // On Cancel the text box is reset to the bound symbol value, numbers through decimal and
         // strings as they are, and then validated once more.
         if (dialogResult == DialogResult.Cancel)
         {
            // Set text in textbox to old value
            if (!PropertyBinding.IsString)
               textBox.Text = Convert.ToDecimal(PropertyBinding.CurrentSymbolValue).ToString();
            else
               textBox.Text = Convert.ToString(PropertyBinding.CurrentSymbolValue);

            // This handles work around for base class clearing up tool tip.
            CancelEventArgs ce = new CancelEventArgs();
            // Running the validation pair by hand refreshes the binding's error state and tool tip
            // for the restored text; the close is allowed only if that validation does not cancel.
            PropertyBinding.EditID_Validating(textBox, ce);
            PropertyBinding.EditID_Validated(null, null);
            

            canClose = !ce.Cancel;
         }
         else if (dialogResult == DialogResult.OK)
         {

             // When a numeric entry differs from the bound value, children are validated an extra
             // time before the final validation decides whether the control may close.
             if (!PropertyBinding.IsString &&
                 textBox.Value != Convert.ToDecimal(PropertyBinding.CurrentSymbolValue))
             {
                 ValidateChildren();
                 canClose = false;
             }
             canClose = ValidateChildren();

             // Focus is kept in the text box and the selection is toggled: with nothing selected
             // all text is selected, with all text selected the selection is cleared.
             if (textBox.SelectedText.Length == 0)
                 textBox.SelectAll();
             else if (textBox.SelectedText.Length == textBox.TextLength)
                 textBox.DeselectAll();
             textBox.Focus();            
         }
         return canClose;
      }
      /// <summary>
      /// Focus goes to the text box rather than the container so typing edits the value at once.
      /// </summary>
      protected override void SetFocus()
      {
         textBox.Focus();
      }

        /// <summary>
      /// This method exits the control thus closing it.
      /// It also resets the compare icon.
      /// </summary>
      /// <param name="result">The result to assign to the Parent Selector</param>
      protected override void Exit(DialogResult result)
      {
         // DialogResult is set before Close so the caller sees the chosen result.
         DialogResult = result;

         //Suppress selected control Validated validation check from occurring.
         //other wise it is calling validataion of previous control instead of focused control.
         Hide();
         // Validation on the text box is switched off only for the duration of Close, so closing
         // does not validate the text box again, and then switched back on for the next use.
         textBox.CausesValidation = false;
         Close();
         textBox.CausesValidation = true;

         // Execute cleanup.
         if (m_ParentPropertyBinding != null && m_ParentPropertyBinding.CompareIconControl != null)
         {

             // The parent's compare icon gets its colour reset and takes the focus back once the
             // editor is gone.
             m_ParentPropertyBinding.CompareIconControl.resetColor();
             m_ParentPropertyBinding.CompareIconControl.Focus();
         }

      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfflineValueCtlTextboxMDD));
          this.textBox = new Siemens.Automation.UI.Controls.TextBox();
          this.label = new Siemens.Automation.UI.Controls.Label();
          ((System.ComponentModel.ISupportInitialize)(this.textBox)).BeginInit();
          this.SuspendLayout();
          // 
          // textBox
          // 
          this.textBox.Location = new System.Drawing.Point(88, 1);
          this.textBox.Name = "textBox";
          this.textBox.ShouldValidateValue = true;
          this.textBox.Size = new System.Drawing.Size(120, 18);
          this.textBox.TabIndex = 2;
          this.textBox.Text = "";
          // 
          // label
          // 
          this.label.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
          this.label.Location = new System.Drawing.Point(1, 1);
          this.label.Name = "label";
          this.label.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Style0;
          this.label.Size = new System.Drawing.Size(81, 18);
          this.label.Style = Siemens.Automation.UI.Controls.LabelStyle.Style0;
          this.label.TabIndex = 1;
          this.label.Text = "label1";
          this.label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // OfflineValueCtlTextbox
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
          this.Controls.Add(this.label);
          this.Controls.Add(this.textBox);
          this.Name = "OfflineValueCtlTextbox";
          this.Padding = new System.Windows.Forms.Padding(1);
          this.Size = new System.Drawing.Size(323, 22);
          ((System.ComponentModel.ISupportInitialize)(this.textBox)).EndInit();
          this.ResumeLayout(false);
      }
      #endregion

      #region Designer Members
      private Siemens.Automation.UI.Controls.TextBox textBox;
      private Siemens.Automation.UI.Controls.Label label;
      #endregion
  }
}
