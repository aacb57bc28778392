using System;
using Siemens.Automation.UI;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    public abstract class UnifiedServoDriveGroupBox : GroupBox
    {
        /// <summary>
        /// Layout constants in pixels for the derived group boxes.
        /// </summary>
        protected int nBigButtonWidth = 250;
        protected int nSmallButtonWidth = 110;
        protected int nButtonLeftAlignment = 60;
        protected int nGroupBoxLeftPos = 13;
        protected int nArrowXpos = 650;
        protected int m_SubGrpHorizontalPos = 20;
        protected int m_SubGrpWidth = 420;

        /// <summary>
        /// Derived boxes decide how enabling affects their own rows.
        /// </summary>
        public abstract void SetEnabledState(Boolean IsEnabled);

        // ----------------------------------------------------------------------------
        // SuspendLayoutOfAllControls()
        //
        // no implementation oder ident.SetEnabledState(bool IsEnabled) !
        //
        // e.g. due to bug in .Net framework: otherwise the state of the group checkbox 
        //      will be reset if the control is hidden during linear axis selection
        // ----------------------------------------------------------------------------
        protected void SuspendLayoutOfAllControls()
        {
            // Only direct children are suspended, not nested controls; each suspend must be
            // matched by ResumeLayoutOfAllControls.
            for (int i = 0; i < this.Controls.Count; i++)
                this.Controls[i].SuspendLayout();
        }


        // ----------------------------------------------------------------------------
        // ResumeLayoutOfAllControls()
        // ----------------------------------------------------------------------------
        protected void ResumeLayoutOfAllControls()
        {
            for (int i = 0; i < this.Controls.Count; i++)
                this.Controls[i].ResumeLayout();
        }

    }
}
