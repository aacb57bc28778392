/*
 * Builds the control status word diagnostics view. It reads the children of the
 * "ControlStatusWordParametersMenu" menu, synchronizes them once, and lays out four
 * ControlStatusWordPanels side by side. All four share that one list, and each preselects the
 * variant at its own index. Two information labels sit above the panels in a vertical container.
 * When online, a 10-second timer re-synchronizes the same variants, starting when the hosting
 * editor becomes visible and stopping when it is hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using Label = Siemens.Automation.UI.Controls.Label;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.ControlStatusWord
{
    /// <summary>
    /// User control for the control status word diagnostic.
    /// </summary>
    internal class ControlStatusWordUserControl : UserControlBase
    {
        /// <summary>
        /// Each panel reads the variant list at its own index, 0 to 3, so the menu must provide at
        /// least four children.
        /// </summary>
        private const int MaxCswPanels = 4;
        private Timer m_ControlStatusTimer;

        protected override void InitializeControls()
        {
            // Synchronized before the panels are built, so every panel starts from the same
            // synchronized list instance.
            IList<IDomainVariant> variants = SyncCswVariants();

            SuspendLayout();
            AutoScroll = true;
            AccessibleName = "ControlStatusWordUserControl";

            FlowLayoutPanel containerPanel = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                AutoSize = true,
                Location = new Point(0, 15),
                AccessibleName = "ControlStatusWordControlsPanel"
            };

            FlowLayoutPanel cswPanels = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.LeftToRight,
                AutoSize = true,
                AccessibleName = "ControlStatusWordPanelsContainer"
            };

            // All panels receive the same list, factory and online flag and differ only in their
            // index.
            for (int i = 0; i < MaxCswPanels; i++)
            {
                Control cswPanel = new ControlStatusWordPanel(i, variants, ConfigFacade.NotificationProviderFactory, ConfigFacade.IsOnline);
                DpiAwarenessHelper.AddControl(cswPanels, cswPanel);
            }

            // Two font heights plus padding of 20 and 5 give the labels their starting heights;
            // AutoSize then lets them grow to fit the text.
            var fontSize = Font.Height * 2;
            var cswInfoLabel = new Label { Text = Resources.Resources.Text_InfoControlStatusWordWindow, Size = new Size(480, fontSize + 20), AutoSize = true, AccessibleName = "ControlStatusWordInfoTxt1" };
            var commInfoLabel = new Label { Text = Resources.Resources.Text_InfoCommunicationScreen, Size = new Size(480, fontSize + 5), AutoSize = true, AccessibleName = "ControlStatusWordInfoTxt2" };

            DpiAwarenessHelper.AddControl(containerPanel, cswInfoLabel);
            DpiAwarenessHelper.AddControl(containerPanel, commInfoLabel);
            DpiAwarenessHelper.AddControl(containerPanel, cswPanels);

            Controls.Add(containerPanel);

            // Created after the controls exist and only when online, so offline views never
            // refresh.
            InitializeTimer();
            ResumeLayout(true);
        }

        /// <summary>
        /// Stopping UI update timer on hiding of editor
        /// </summary>
        /// <param name="sender">editor</param>
        /// <param name="e">Event args</param>
        protected override void ActiveEditor_VisibleChanged(object sender, EventArgs e)
        {
            // The sender is cast directly to IEditorFrame, so this handler expects only the editor
            // frame to raise it.
            var activeEditor = (Automation.FrameApplication.IEditorFrame)sender;

            if (activeEditor.Visible)
            {
                m_ControlStatusTimer?.Start();
            }

            if (!activeEditor.Visible)
            {
                m_ControlStatusTimer?.Stop();
            }
        }

        /// <summary>
        /// Disposing of the timer
        /// </summary>
        /// <param name="disposing">boolean</param>
        protected override void Dispose(bool disposing)
        {
            // The base is disposed first, and then the timer is detached and released.
            base.Dispose(disposing);
            DisposeTimer();
        }

        private IList<IDomainVariant> SyncCswVariants()
        {
            // The menu is cast to INestedVariant, and its Children list is the same list instance
            // handed to every panel.
            IList<IDomainVariant> variants = ((INestedVariant)ConfigFacade.DomainVariantFactory.GetMenu("ControlStatusWordParametersMenu")).Children;
            ConfigFacade.SynchronizeVariant(variants);
            return variants;
        }

        private void InitializeTimer()
        {
            // The null check stops a second call from creating a second timer.
            if (ConfigFacade.IsOnline && m_ControlStatusTimer == null)
            {
                m_ControlStatusTimer = new Timer();
                m_ControlStatusTimer.Tick += RefreshUiTimerCallback;
                // Interval is in milliseconds, so the variants refresh every 10 seconds.
                m_ControlStatusTimer.Interval = 10000;
                m_ControlStatusTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Dispose the timer.
        /// </summary>
        private void DisposeTimer()
        {
            if (m_ControlStatusTimer != null)
            {
                // The handler is removed and the timer stopped before disposal. Nulling the field
                // turns later ?.Start and ?.Stop calls into no-ops.
                m_ControlStatusTimer.Tick -= RefreshUiTimerCallback;
                m_ControlStatusTimer.Enabled = false;
                m_ControlStatusTimer.Dispose();
                m_ControlStatusTimer = null;
            }
        }

        /// <summary>
        /// Callback of UI Update timer.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Args.</param>
        private void RefreshUiTimerCallback(object sender, EventArgs e)
        {
            // The returned list is discarded; the call is made only for the synchronization it
            // performs.
            SyncCswVariants();
        }
    }
}
