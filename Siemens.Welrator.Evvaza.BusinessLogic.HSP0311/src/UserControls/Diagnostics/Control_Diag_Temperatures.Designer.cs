using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics
{
    partial class Control_Diag_Temperatures
    {
        /// <summary>
        /// The help id for drives diagnostic temperature dialog
        /// </summary>
        internal override int HelpId
        {
            get
            {
                return 160006;
            }
        }

        private Siemens.Automation.UI.Controls.TextBox edit_p0037_0;
        private Siemens.Automation.UI.Controls.TextBox edit_p0037_1;
        private Siemens.Automation.UI.Controls.TextBox edit_p0037_4;
        private Siemens.Automation.UI.Controls.TextBox edit_p0037_5;

        private Siemens.Automation.UI.Controls.Label title_p0037_0;
        private Siemens.Automation.UI.Controls.Label title_p0037_1;
        private Siemens.Automation.UI.Controls.Label title_p0037_4;
        private Siemens.Automation.UI.Controls.Label title_p0037_5;

        /// <summary>
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Control_Diag_Temperatures));
            this.edit_p0037_0 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p0037_1 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p0037_4 = new Siemens.Automation.UI.Controls.TextBox();
            this.edit_p0037_5 = new Siemens.Automation.UI.Controls.TextBox();
            this.title_p0037_0 = new Siemens.Automation.UI.Controls.Label();
            this.title_p0037_1 = new Siemens.Automation.UI.Controls.Label();
            this.title_p0037_4 = new Siemens.Automation.UI.Controls.Label();
            this.title_p0037_5 = new Siemens.Automation.UI.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.edit_p0037_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_p0037_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_p0037_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_p0037_5)).BeginInit();
            this.SuspendLayout();
            this.Name = "Control_Diag_Temperatures";
            // 
            // edit_p0037_0
            // 
            UserControlBase.InitializeTextBox(this.edit_p0037_0, 250, 0, 75, 18);
            // 
            // edit_p0037_1
            // 
            UserControlBase.InitializeTextBox(this.edit_p0037_1, 550, 0, 75, 18);
            // 
            // edit_p0037_4
            // 
            UserControlBase.InitializeTextBox(this.edit_p0037_4, 250, 22, 75, 18);
            // 
            // edit_p0037_5
            // 
            UserControlBase.InitializeTextBox(this.edit_p0037_5, 550, 22, 75, 18);
            // 
            // title_p0037_0
            // 
            UserControlBase.InitializeAnchorLabel(this.title_p0037_0, this.edit_p0037_0,  ContentAlignment.MiddleLeft, 250, 16, 2);
            // 
            // title_p0037_1
            // 
            UserControlBase.InitializeAnchorLabel(this.title_p0037_1, this.edit_p0037_1, ContentAlignment.MiddleLeft, 250, 16, 2);
            // 
            // title_p0037_4
            // 
            UserControlBase.InitializeAnchorLabel(this.title_p0037_4, this.edit_p0037_4, ContentAlignment.MiddleLeft, 250, 16, 2);
            // 
            // title_p0037_5
            // 
            UserControlBase.InitializeAnchorLabel(this.title_p0037_5, this.edit_p0037_5, ContentAlignment.MiddleLeft, 250, 16, 2);
            // 
            // title_p0037_0
            // 
            this.title_p0037_0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // title_p0037_1
            // 
            this.title_p0037_1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // title_p0037_4
            // 
            this.title_p0037_4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // title_p0037_5
            // 
            this.title_p0037_5.TextAlign = ContentAlignment.MiddleRight;
            
            ((System.ComponentModel.ISupportInitialize)(this.edit_p0037_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_p0037_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_p0037_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_p0037_5)).EndInit();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.edit_p0037_0);
            this.Controls.Add(this.edit_p0037_1);
            this.Controls.Add(this.edit_p0037_4);
            this.Controls.Add(this.edit_p0037_5);
            this.Controls.Add(this.title_p0037_0);
            this.Controls.Add(this.title_p0037_1);
            this.Controls.Add(this.title_p0037_4);
            this.Controls.Add(this.title_p0037_5);
            this.Size = new System.Drawing.Size(512, 264);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
