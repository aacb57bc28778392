/*
 * Shows a commissioning panel with a bold title and two detail lines, whose texts come from
 * V90Resources through MultiLanguageString. Each constructor builds the labels, runs BaseInit and
 * fills the texts. The interface Initialize hands the parameters to the base class and then adapts
 * the layout. AdaptEditControlWith stretches each label so its right edge meets the given width.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning;

internal class MasterControlCtl : UserControlBase, ICustomControlInitialize
{
    private Siemens.Automation.UI.Controls.Label LabelTitle;

    private Siemens.Automation.UI.Controls.Label LabelDetails1;

    private Siemens.Automation.UI.Controls.Label LabelDetails2;

    internal override int HelpId => 160009;

    internal MasterControlCtl(IUserControlFactory factory)
        : base(factory)
    {
        SuspendLayout();
        // Scaling runs before the labels are created, and layout resumes only after the texts are
        // filled.
        Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
        InitializeComponent();
        BaseInit();
        FillMask();
        ResumeLayout();
    }

    internal MasterControlCtl()
    {
        InitializeComponent();
        BaseInit();
        FillMask();
    }

    void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
    {
        // A null parameter collection skips initialization entirely.
        if (parameters != null)
        {
            baseInitialize(propertyContainer, parameters);
            AdaptVertical();
            // Called once with null arguments so the control reflects the current state right
            // after setup.
            StateChanged(null, null);
        }
    }

    internal void FillMask()
    {
        LabelTitle.Text = new MultiLanguageString("Text_ControlPanelBold", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
        LabelDetails1.Text = new MultiLanguageString("Text_ControlPanelDetailed1", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
        LabelDetails2.Text = new MultiLanguageString("Text_ControlPanelDetailed2", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
    }

    protected override void AdaptEditControlWith(int width)
    {
        base.AdaptEditControlWith(width);
        SuspendLayout();
        if (LabelTitle != null)
        {
            Rectangle bounds = LabelTitle.Bounds;
            // Example: a label at Left 40 with Width 400 and width 679 gives 239, so the label
            // grows to 639 and ends at 679. A smaller width gives a negative value and shrinks the
            // label.
            int num = width - (bounds.Left + bounds.Width);
            LabelTitle.Width += num;
        }

        if (LabelDetails1 != null)
        {
            Rectangle bounds2 = LabelDetails1.Bounds;
            int num2 = width - (bounds2.Left + bounds2.Width);
            LabelDetails1.Width += num2;
        }

        if (LabelDetails2 != null)
        {
            Rectangle bounds3 = LabelDetails2.Bounds;
            int num3 = width - (bounds3.Left + bounds3.Width);
            LabelDetails2.Width += num3;
        }

        ResumeLayout(performLayout: true);
    }

    protected override void Dispose(bool disposing)
    {
        // Components are released only on explicit disposal.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Labels stack at x 40 and y 0, 32 and 64, and their fonts are scaled for the current DPI.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MasterControlCtl));
        LabelTitle = new Siemens.Automation.UI.Controls.Label();
        LabelDetails1 = new Siemens.Automation.UI.Controls.Label();
        LabelDetails2 = new Siemens.Automation.UI.Controls.Label();
        LabelTitle.Location = new System.Drawing.Point(40, 0);
        LabelTitle.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
        LabelTitle.Size = new System.Drawing.Size(400, 25);
        LabelTitle.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
        LabelTitle.TabIndex = 1;
        LabelTitle.Text = "";
        LabelTitle.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(14f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        LabelDetails1.Location = new System.Drawing.Point(40, 32);
        LabelDetails1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
        LabelDetails1.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
        LabelDetails1.Size = new System.Drawing.Size(400, 18);
        LabelDetails1.TabIndex = 1;
        LabelDetails1.Text = "";
        LabelDetails1.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(12f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        LabelDetails2.Location = new System.Drawing.Point(40, 64);
        LabelDetails2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
        LabelDetails2.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
        LabelDetails2.Size = new System.Drawing.Size(400, 18);
        LabelDetails2.TabIndex = 1;
        LabelDetails2.Text = "";
        LabelDetails2.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(12f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        base.Name = "MasterControlCtl";
        base.Size = new System.Drawing.Size(679, 209);
        ResumeLayout(false);
        SuspendLayout();
        base.Controls.Add(LabelTitle);
        base.Controls.Add(LabelDetails1);
        base.Controls.Add(LabelDetails2);
    }
}
