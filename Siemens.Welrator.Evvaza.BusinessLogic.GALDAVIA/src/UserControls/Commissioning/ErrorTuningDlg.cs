/*
 * A modal error dialog shows a localized title, a bold message, a detail text and an optional
 * image above an acknowledge area with OK and reject buttons. The constructor builds the controls,
 * then resolves each non-null text id against V90Resources through MultiLanguageString. It stores
 * the button text id for the Shown handler, which positions and captions the buttons once the form
 * is displayed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning;

public class ErrorTuningDlg : DialogWindow
{
    private System.ComponentModel.IContainer components;

    private string m_idButtonText;

    private Siemens.Automation.UI.Controls.Label labelError;

    private Siemens.Automation.UI.Controls.Label labelErrorDetails;

    private Siemens.Automation.UI.Controls.PictureBox pictureBox1;

    /// <summary>
    /// Lets code in the same assembly reach the message labels directly, for example to change
    /// their text after construction.
    /// </summary>
    internal Siemens.Automation.UI.Controls.Label Error => labelError;

    internal Siemens.Automation.UI.Controls.Label ErrorDetails => labelErrorDetails;

    public ErrorTuningDlg(string idHeader, string idtext, string idDetails, string idButtonText, Image backgroundImage)
    {
        SuspendLayout();
        // InitializeComponent later calls ApplyAutoScaleMode with AutoScaleMode.None, so the mode
        // applied here is replaced.
        DpiAwarenessHelper.ApplyAutoScaleDimension(this);
        DpiAwarenessHelper.ApplyAutoScaleMode(this);
        InitializeComponent();
        // Text fields are cleared first so any null id leaves an empty title or label rather than
        // designer text.
        Text = "";
        labelError.Text = "";
        labelErrorDetails.Text = "";
        base.AcceptButton = base.OkButton;
        if (idHeader != null)
        {
            Text = new MultiLanguageString(idHeader, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
        }

        if (idtext != null)
        {
            labelError.Text = new MultiLanguageString(idtext, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
        }

        if (idDetails != null)
        {
            labelErrorDetails.Text = new MultiLanguageString(idDetails, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
        }

        if (backgroundImage != null)
        {
            pictureBox1.BackgroundImage = backgroundImage;
        }

        // The handler reads m_idButtonText, which is assigned further down but before the form can
        // be shown.
        base.Shown += new EventHandler(showdialog);
        // Overrides the TopMost set inside InitializeComponent, so the dialog does not stay above
        // other windows.
        TopMost = false;
        base.ShowAcknowledgeArea = true;
        base.AcceptButton = base.OkButton;
        // Stored for the Shown handler, which applies the button text.
        m_idButtonText = idButtonText;
        ResumeLayout();
    }

    private void showdialog(object sender, EventArgs eventArgs)
    {
        // Button placement and captions are set on Shown, after the base dialog has built its
        // acknowledge area; setting them in the constructor could be overwritten.
        base.OkButton.Location = new System.Drawing.Point(178, 11);
        base.OkButton.Size = new System.Drawing.Size(186, 20);
        // The reject button takes the original OK caption before the OK button is relabelled with
        // the custom text.
        base.RejectButton.Text = base.OkButton.Text;
        // Without a custom text id the OK button keeps its default caption.
        if (m_idButtonText != null)
        {
            base.OkButton.Text = new MultiLanguageString(m_idButtonText, typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources)).ToString();
        }

        // Setting DialogResult makes either button close the modal dialog with that result.
        base.OkButton.DialogResult = DialogResult.OK;
        base.RejectButton.DialogResult = DialogResult.Cancel;
        base.AcceptButton = base.OkButton;
        base.SizeGripStyle = SizeGripStyle.Hide;
    }

    /// <summary>
    /// Disposes the designer container before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Each label's width is the client width minus its own left offset minus the picture box's
    /// 12-pixel left offset, giving equal margins. For example, labelError gets ClientSize.Width -
    /// 72 - 12. A height of 0 in MaximumSize leaves height unbounded, so the form's width is fixed
    /// but it may grow taller. The auto-sized details label wraps at its maximum width.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorTuningDlg));
        labelError = new Siemens.Automation.UI.Controls.Label();
        labelErrorDetails = new Siemens.Automation.UI.Controls.Label();
        pictureBox1 = new Siemens.Automation.UI.Controls.PictureBox();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        labelError.Location = new System.Drawing.Point(72, 12);
        labelError.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(14f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        labelError.Size = new System.Drawing.Size(455, 48);
        labelError.TabIndex = 2;
        labelError.LabelLines = Siemens.Automation.UI.Controls.LabelLine.FixedHeightMultiLine;
        labelError.Name = "labelError";
        labelError.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Base;
        labelError.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
        labelError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        labelErrorDetails.LabelLines = Siemens.Automation.UI.Controls.LabelLine.FixedHeightMultiLine;
        labelErrorDetails.Font = new System.Drawing.Font("Siemens TIA Portal Basic", DpiAwarenessHelper.GetScaledValue(12f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        labelErrorDetails.Location = new System.Drawing.Point(72, 60);
        labelErrorDetails.Size = new System.Drawing.Size(562, 80);
        labelErrorDetails.AutoSize = true;
        labelErrorDetails.TabIndex = 1;
        labelErrorDetails.Name = "labelErrorDetails";
        labelErrorDetails.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Base;
        labelErrorDetails.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
        pictureBox1.ControlToolTipSupport = null;
        pictureBox1.Location = new System.Drawing.Point(12, 12);
        pictureBox1.Size = new System.Drawing.Size(48, 48);
        pictureBox1.TabIndex = 0;
        pictureBox1.Name = "pictureBox1";
        pictureBox1.TabStop = false;
        pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
        DpiAwarenessHelper.ApplyAutoScaleMode(this, AutoScaleMode.None);
        base.StartPosition = FormStartPosition.CenterScreen;
        base.Size = new System.Drawing.Size(460, 256);
        labelError.Width = base.ClientSize.Width - labelError.Left - pictureBox1.Left;
        labelErrorDetails.MaximumSize = new System.Drawing.Size(base.ClientSize.Width - labelErrorDetails.Left - pictureBox1.Left, 0);
        base.Controls.Add(pictureBox1);
        base.Controls.Add(labelErrorDetails);
        base.Controls.Add(labelError);
        this.MinimumSize = base.Size;
        this.MaximumSize = new System.Drawing.Size(base.Size.Width, 0);
        base.ShowAcknowledgeArea = true;
        base.HelpButton = false;
        base.AcceptButton = base.OkButton;
        base.MinimizeBox = false;
        base.Name = "ErrorTuningDlg";
        TopMost = true;
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
    }
}
