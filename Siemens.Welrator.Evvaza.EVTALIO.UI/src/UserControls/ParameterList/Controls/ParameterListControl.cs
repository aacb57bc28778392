/*
 * Hosts the parameter list view: a toolbar across the top, a thin separator under it, and a
 * content panel with a tree view on the left, a splitter and the grid filling the rest. The three
 * wrapped controls arrive ready-made and are only arranged here; disposing this control disposes
 * the three wrappers too.
 */
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Controls
{
    internal class ParameterListControl : Automation.UI.Controls.UserControl
    {
        private readonly IGenericServiceProvider m_ServiceProvider;
        private readonly IControlWrapper m_GridWrapper;
        private readonly IControlWrapper m_ToolbarWrapper;
        private readonly IControlWrapper m_TreeViewWrapper;
        private Siemens.Automation.UI.Controls.Panel m_ContentPanel;
        private bool m_Disposed;

        internal ParameterListControl(IGenericServiceProvider serviceProvider,
                                      IControlWrapper toolbarWrapper,
                                      IControlWrapper treeViewWrapper,
                                      IControlWrapper gridWrapper)
        {
            // InitializeControl pairs its own SuspendLayout with ResumeLayout(false), so the
            // constructor's ResumeLayout performs the single layout pass.
            SuspendLayout();
            DpiAwarenessHelper.ApplyAutoScaleMode(this);
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            this.m_ServiceProvider = serviceProvider;
            this.m_GridWrapper = gridWrapper;
            this.m_ToolbarWrapper = toolbarWrapper;
            this.m_TreeViewWrapper = treeViewWrapper;

            this.InitializeControl();
            ResumeLayout();
        }

        private void InitializeControl()
        {
            SuspendLayout();

            m_ContentPanel = new Siemens.Automation.UI.Controls.Panel
                {
                    AccessibleName = "ParameterList_ContentPanel",
                    BackColor = ThemeManager.Instance.DefaultTheme.Color.Dialog,
                    Dock = DockStyle.Fill
                };

            var separator = new Siemens.Automation.UI.Controls.Panel
                {
                    Dock = DockStyle.Top,
                    BackColor = ThemeManager.Instance.DefaultTheme.Color.TCSeparator,
                    Size = new Size(50, 3),
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Name = "SeparatorPanel",
                    AccessibleName = "SeparatorPanel"
                };

            var splitter = new SpeedySplitter
                {
                    Dock = DockStyle.Left,
                    NormalPosition = 300,
                    MaximumPosition = 400,
                    MinimumPosition = 100,
                    Name = "SpeedySplitter",
                    AccessibleName = "SpeedySplitter",
                    Size = new Size(6, 497)
                };

            // WinForms docks children from the back of the z-order, which is the last added: the
            // tree view docks Left first, the splitter next to it, and the grid, added first,
            // fills the rest.
            m_ContentPanel.Controls.Add(m_GridWrapper.Control);
            m_ContentPanel.Controls.Add(splitter);
            m_ContentPanel.Controls.Add(m_TreeViewWrapper.Control);

            Controls.Add(m_ToolbarWrapper.Control);
            Controls.Add(separator);
            Controls.Add(m_ContentPanel);

            // These calls set the z-order so the toolbar is docked first, the separator next, and
            // the Fill content panel last, taking the remaining space.
            m_ToolbarWrapper.Control.SendToBack();
            separator.BringToFront();
            m_ContentPanel.BringToFront();
            Dock = DockStyle.Fill;

            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Guards against disposing the wrappers again when Dispose is called a second time.
            if (m_Disposed)
                return;

            // The wrappers are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                m_GridWrapper.Dispose();
                m_TreeViewWrapper.Dispose();
                m_ToolbarWrapper.Dispose();
            }

            base.Dispose(disposing);

            this.m_Disposed = true;
        }
    }
}
