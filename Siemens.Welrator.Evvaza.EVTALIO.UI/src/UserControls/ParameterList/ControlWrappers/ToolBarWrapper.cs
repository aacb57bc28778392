/*
 * Builds the parameter list's toolbar: a top-docked panel holding a toolbar control whose bar
 * carries an access level combo box. The combo box is bound to an AccessLevelComboPropertyAdapter
 * through a ComboBoxFacade and added to the bar as a wrapped control item. The toolbar supplies
 * the access level tooltip for a focused item. Dispose releases the selector, the facade, the
 * builder and the returned panel.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.ControlWrappers
{
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Dpi;
    using Siemens.Automation.UI.Theming;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.AccessLevelHandlers;
    using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
    using Panel = Siemens.Automation.UI.Controls.Panel;

    internal class ToolBarWrapper : ControlWrapperBase
    {
        #region Fields

        /// <summary>
        /// Logical width; AddAccessLevelItem scales it for the current DPI before assigning it to
        /// the combo box.
        /// </summary>
        private const int C_ACCESS_LEVEL_SELECTOR_WIDTH = 200;
        /// <summary>
        /// With the panel docked to the top, docking sets its width, so only the height of 25 takes
        /// effect.
        /// </summary>
        private const int C_TOOLBAR_WIDTH = 25;
        private const int C_TOOLBAR_HEIGHT = 25;
        private ComboBox m_AccessLevelSelector;
        private ControlFacadeBase m_AccessLevelFacade;
        private SimpleRenderableObjectBuilder m_RenderableObjectBuilder;
        private ToolBarControl m_ToolBarControl;

        #endregion Fields

        #region Constructors

        public ToolBarWrapper(IGenericServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            this.EventSourceId = EventSourceId.ToolBar;
        }

        #endregion Constructors

        #region Methods

        protected override Control CreateControl()
        {
            this.m_RenderableObjectBuilder = new SimpleRenderableObjectBuilder();

            var panel = new Panel
            {
                BackColor = ThemeManager.Instance.DefaultTheme.Color.AppHeaderLight,
                Dock = DockStyle.Top,
                Size = new System.Drawing.Size(C_TOOLBAR_WIDTH, C_TOOLBAR_HEIGHT),
                AccessibleName = "ParameterList_ToolBarPanel"
            };

            this.m_ToolBarControl = new ToolBarControl()
            {
                AccessibleName = "ParameterList_Toolbar",
                BackColor = ThemeManager.Instance.DefaultTheme.Color.TabActive,
                Dock = DockStyle.Fill,
                Bar = this.m_RenderableObjectBuilder.CreateToolBar(null),
            };

            // The bar from the builder is populated here, so the access level selector is the only
            // item this class adds.
            this.AddAccessLevelItem(this.m_ToolBarControl.Bar);

            panel.Controls.Add(this.m_ToolBarControl);

            this.m_ToolBarControl.ToolTipInfoRequest += this.ToolBarControl_ToolTipInfoRequest;
            return panel;
        }

        private void AddAccessLevelItem(IBar bar)
        {
            this.m_AccessLevelSelector = new ComboBox
            {
                AccessibleName = "ParameterList_AccessLevelSelector",
                Width = DpiAwarenessHelper.GetScaledValue(C_ACCESS_LEVEL_SELECTOR_WIDTH),
            };
            // The facade holds the adapter built from the service provider and is disposed
            // separately from the combo box it wraps.
            this.m_AccessLevelFacade = new ComboBoxFacade(this.m_AccessLevelSelector)
            {
                Adapter = new AccessLevelComboPropertyAdapter(this.GenericServiceProvider),
            };

            bar.Add(bar.BarItemBuilder.CreateControlWrapper(this.m_AccessLevelSelector));
        }

        #region Event handling

        private void ToolBarControl_ToolTipInfoRequest(object sender, ToolBarToolTipInfoEventArgs e)
        {
            // Any focused item gets the access level text, which matches the selector because it
            // is the only item this class adds to the bar.
            if (e.FocusedBarItem != null)
            {
                e.ToolTipText = new MultiLanguageString("ToolBarTooltipAccessLevel", typeof(Resources));
            }
        }

        #endregion Event handling

        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // Each field is disposed and then set to null, so a second Dispose call skips what was
            // already released.
            if (this.m_AccessLevelSelector is not null)
            {
                this.m_AccessLevelSelector.Dispose();
                this.m_AccessLevelSelector = null;
            }

            if (this.m_AccessLevelFacade is not null)
            {
                this.m_AccessLevelFacade.Dispose();
                this.m_AccessLevelFacade = null;
            }

            if (this.m_RenderableObjectBuilder is not null)
            {
                this.m_RenderableObjectBuilder.Dispose();
                this.m_RenderableObjectBuilder = null;
            }

            // Control is the panel returned by CreateControl. The tooltip handler is unhooked from
            // the toolbar before the panel is disposed.
            if (this.Control is not null)
            {
                this.m_ToolBarControl.ToolTipInfoRequest -= this.ToolBarControl_ToolTipInfoRequest;
                this.Control.Dispose();
            }
        }

        #endregion Methods
    }
}
