using Siemens.Automation.UI.Controls;
using System.Windows.Forms;
using System.Drawing;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning.Dialogs
{
    partial class ResetToFactoryConfirmationDlg
    {
        #region Components that need to be disposed at all

        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Bereinigung aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetToFactoryConfirmationDlg));
            this.checkBoxRamToRom = new Siemens.Automation.UI.Controls.CheckBox();
            this.pictureBox1 = new Siemens.Automation.UI.Controls.Panel();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.panel2 = new Siemens.Automation.UI.Controls.Panel();
            this.SuspendLayout();
            // 
            // checkBoxRamToRom
            // 
            this.checkBoxRamToRom.AreaRectangle = new System.Drawing.Rectangle(0, 0, 428, 18);
            this.checkBoxRamToRom.LabelLines = Siemens.Automation.UI.Controls.LabelLine.LabelLines2;
            this.checkBoxRamToRom.Location = new System.Drawing.Point(72, 163);
            this.checkBoxRamToRom.Name = "checkBoxRamToRom";
            this.checkBoxRamToRom.ReadOnly = false;
            this.checkBoxRamToRom.Size = new System.Drawing.Size(410, 18);
            this.checkBoxRamToRom.TabIndex = 14;
            this.checkBoxRamToRom.Text = "checkBoxRamToRom";
            this.checkBoxRamToRom.UseVisualStyleBackColor = true;
            this.checkBoxRamToRom.CheckedChanged += new System.EventHandler(this.checkBoxRamToRom_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources._03_werkseinstellung_wiederherstellen_nur_RAM;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(72, 72);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(232, 70);
            this.pictureBox1.TabIndex = 15;
            // 
            // labelQuestion
            // 
            this.labelQuestion.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(14F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelQuestion.Location = new System.Drawing.Point(72, 12);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size(430, 48);
            this.labelQuestion.TabIndex = 20;
            this.labelQuestion.Text = "label1";
            this.labelQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Properties.Resources.ICO_PE_InfoWarning;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel2.Location = new System.Drawing.Point(12, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(48, 48);
            this.panel2.TabIndex = 19;
            // 
            // ResetToFactoryConfirmationDlg
            // 
            this.StartPosition = FormStartPosition.CenterScreen;
            DpiAwarenessHelper.ApplyAutoScaleDimension(this, new SizeF(502F, 159F));
            this.ClientSize = new System.Drawing.Size(502, 240);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkBoxRamToRom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ResetToFactoryConfirmationDlg";
            this.ShowAcknowledgeArea = true;
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
            this.Text = "ResetToFactoryConfirmationDlg";
            this.ResumeLayout(false);

        }

        #endregion        
        private Siemens.Automation.UI.Controls.Panel pictureBox1;
        private Siemens.Automation.UI.Controls.CheckBox checkBoxRamToRom;
        private System.Windows.Forms.Label labelQuestion;
        private Siemens.Automation.UI.Controls.Panel panel2;
    }
}
