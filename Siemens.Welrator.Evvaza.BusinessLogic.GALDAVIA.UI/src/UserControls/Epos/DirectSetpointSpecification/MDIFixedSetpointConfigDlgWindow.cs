/*
 * Opens a dialog that hosts one MDIFixedSetPointConfigCtl, built from the caller's property
 * container and parameters, so the four read-only values appear as soon as the dialog opens. The
 * acknowledge area shows only the reject button, relabelled with the localized close text.
 * Clicking that button closes the window.
 */
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Automation.UI.Dpi;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.DirectSetpointSpecification
{
    internal class MDIFixedSetpointConfigDlgWindow : DialogWindow
    {
        /// <summary>
        /// Scaling mode and dimensions are applied before Initialize adds the hosted control, all
        /// within one layout suspension.
        /// </summary>
        public MDIFixedSetpointConfigDlgWindow(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            this.SuspendLayout();
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            this.Initialize(propertyContainer, parameters);
            this.ResumeLayout();
        }

        private void Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            this.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_Label_ConfigureFixedSetpoints).ToString();
            this.Size = new System.Drawing.Size(400, 400);
            this.ShowAcknowledgeArea = true;
            // With the OK button hidden, the reject button is the only button left, and its click
            // handler closes the dialog.
            this.OkButton.Visible = false;
            this.RejectButton.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_Close).ToString();
            this.ShowCloseButton = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.MaximumSize = new System.Drawing.Size(400, 370);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.RejectButton.Click += new System.EventHandler(this.RejectButton_Click);

            // The control binds itself in its constructor, so adding it to Controls is all that is
            // needed.
            MDIFixedSetPointConfigCtl configCtl = new MDIFixedSetPointConfigCtl(propertyContainer, parameters);
            this.Controls.Add(configCtl);
        }

        private void RejectButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets the close text again after the base load handling has run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.RejectButton.Text = new MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_Close).ToString();
        }
    }
}
