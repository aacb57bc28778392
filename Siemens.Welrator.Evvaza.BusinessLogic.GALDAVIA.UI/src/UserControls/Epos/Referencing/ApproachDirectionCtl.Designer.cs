using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Referencing
{
    internal partial class ApproachDirectionCtl
    {
        private void InitializeComponent()
        {
            this.LabelCaption = new Automation.UI.Controls.Label();
            this.Label_Negativestartdirection = new Automation.UI.Controls.Label();
            this.EditField_2092_9 = new Automation.UI.Controls.LED();
            this.EditField29239 = new Automation.UI.Controls.CheckBox();
            this.Text_Label29239 = new Automation.UI.Controls.Label();
            this.Line2092 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.Line29239 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApproachDirectionCtl));
            this.SuspendLayout();
            // 
            // LabelCaption
            // 
            this.LabelCaption.Location = new System.Drawing.Point(0, 0);
            this.LabelCaption.Name = "LabelCaption";
            this.LabelCaption.Size = new System.Drawing.Size(500, 20);
            this.LabelCaption.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(14F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Label_Negativestartdirection
            // 
            this.Label_Negativestartdirection.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Three;
            this.Label_Negativestartdirection.Location = new System.Drawing.Point(0, 50);
            this.Label_Negativestartdirection.Name = "Label_Negativestartdirection";
            this.Label_Negativestartdirection.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
            this.Label_Negativestartdirection.Size = new System.Drawing.Size(390, 18);
            this.Label_Negativestartdirection.Style = Siemens.Automation.UI.Controls.LabelStyle.Label;
            this.Label_Negativestartdirection.Text = this.Label_Negativestartdirection.Name;
            this.Label_Negativestartdirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_Negativestartdirection.BringToFront();
            // 
            // Line2092
            // 
            this.Line2092.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Line2092.EndPoint = new System.Drawing.Point(50, 5);
            this.Line2092.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.Line2092.Location = new System.Drawing.Point(386, 54);
            this.Line2092.Name = "Line2092";
            this.Line2092.Size = new System.Drawing.Size(390, 10);
            this.Line2092.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Line2092.StartPoint = new System.Drawing.Point(5, 5);
            this.Line2092.TabIndex = 6;
            this.Line2092.Text = "Line2092";
            // 
            // EditField_2092_9
            // 
            this.EditField_2092_9.Enabled = false;
            this.EditField_2092_9.Location = new System.Drawing.Point(415, 52);
            this.EditField_2092_9.Name = "EditField_2092_9";
            this.EditField_2092_9.Size = new System.Drawing.Size(14, 14);
            // 
            // Text_Label29239
            // 
            this.Text_Label29239.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Three;
            this.Text_Label29239.Location = new System.Drawing.Point(155, 80);
            this.Text_Label29239.Name = "Text_Label29239";
            this.Text_Label29239.SchemaType = Siemens.Automation.UI.Controls.SchemaType.None;
            this.Text_Label29239.Size = new System.Drawing.Size(235, 18);
            this.Text_Label29239.Style = Siemens.Automation.UI.Controls.LabelStyle.Label;
            this.Text_Label29239.Text = this.Text_Label29239.Name;
            this.Text_Label29239.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Text_Label29239.BringToFront();

            // 
            // Line29239
            // 
            this.Line29239.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Line29239.EndPoint = new System.Drawing.Point(50, 5);
            this.Line29239.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
            this.Line29239.Location = new System.Drawing.Point(386, 84);
            this.Line29239.Name = "Line29239";
            this.Line29239.Size = new System.Drawing.Size(390, 10);
            this.Line29239.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
            this.Line29239.StartPoint = new System.Drawing.Point(5, 5);
            this.Line29239.TabIndex = 6;
            this.Line29239.Text = "Line29239";
            // 
            // EditField29239
            // 
            this.EditField29239.Name = "EditField29239";
            this.EditField29239.Size = new System.Drawing.Size(15, 15);
            this.EditField29239.Location = new System.Drawing.Point(417, 81);
            this.EditField29239.ReadOnly = false;
            this.EditField29239.TabIndex = 3;
            this.EditField29239.LabelLines = LabelLine.Three;
            this.EditField29239.Text = EditField29239.Name;
            this.EditField29239.CheckAlign = ContentAlignment.MiddleRight;
            this.EditField29239.TextAlign = ContentAlignment.MiddleRight;

            DpiAwarenessHelper.ApplyAutoScaleMode(this, AutoScaleMode.None);
            DpiAwarenessHelper.ApplyAutoScaleDimension(this, new SizeF(6f, 13f));

            this.Size = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.LabelCaption);
            this.Controls.Add(this.Label_Negativestartdirection);
            this.Controls.Add(this.EditField_2092_9);
            this.Controls.Add(this.EditField29239);
            this.Controls.Add(this.Text_Label29239);
            this.Controls.Add(this.Line2092);
            this.Controls.Add(this.Line29239);
            this.ResumeLayout(false);
        }

        #region Fields
        private Siemens.Automation.UI.Controls.Label LabelCaption;
        private Siemens.Automation.UI.Controls.Label Label_Negativestartdirection;
        private Siemens.Automation.UI.Controls.LED EditField_2092_9;
        private Siemens.Automation.UI.Controls.CheckBox EditField29239;
        private Siemens.Automation.UI.Controls.Label Text_Label29239;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Line2092;
        private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl Line29239;
        #endregion


    }
}
