/*
 * Base dialog that applies DPI auto-scaling on construction and, once loaded, gives its OK and
 * cancel buttons accessible names when both exist.
 */
using System;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Controls
{
    internal class SimpleDialogWindow : DialogWindow
    {
        internal SimpleDialogWindow()
        {
            SuspendLayout();
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            ResumeLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if ((OkButton != null) && (RejectButton != null))
            {
                // These names replace any set earlier, such as the lowercase ones
                // BicoSelectionDialogWindow assigns.
                OkButton.AccessibleName = "ButtonOk";
                RejectButton.AccessibleName = "ButtonCancel";
            }
        }
    }
}
