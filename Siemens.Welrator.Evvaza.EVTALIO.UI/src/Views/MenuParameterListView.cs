/*
 * Builds the parameter list control for a menu. CreateControl resolves the menu from the view info
 * and steps into its first child. It then creates toolbar, navigation and grid wrappers,
 * initializes platform settings and assembles a ParameterListControl. It points the browsable
 * provider at the first submenu and subscribes to navigation selection changes so the grid follows
 * the tree. All services come from the domain logic, used as a service provider.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.FrameApplication;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Attributes;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.ControlWrappers;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Views.ParameterList;
using Siemens.Welrator.HwConfiguration.EditorSupport.View;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Views
{
    /// <summary>
    /// The attribute names the domain logic class by full type name. That class supplies every
    /// service this view asks for.
    /// </summary>
    [ViewInfo(Name = "MenuParameterListView",
        ViewDomainLogicDlc = "Siemens.Welrator.Evvaza.EVTALIO.UI.Views.ParameterList.ParameterListViewDomainLogicDlc")]
    internal class MenuParameterListView : HostedViewBase
    {
        #region private members

        private IDomainVariant m_RootDomainVariant;
        private ParameterListControl m_ParameterListControl;
        private bool m_Disposed;

        #endregion

        public MenuParameterListView(IViewInfo viewInfo, IViewDomainLogic viewDomainLogic) : base(viewInfo,
            viewDomainLogic)
        {
        }

        #region IHostedView Members

        public override Control CreateControl()
        {
            // The cast requires the domain logic to implement IGenericServiceProvider, which
            // ParameterListViewDomainLogicDlc does.
            var serviceProvider = (IGenericServiceProvider) ViewDomainLogic;
            var domainVariantFactory = serviceProvider.GetService<IDomainVariantFactory>();
            m_RootDomainVariant = domainVariantFactory.GetMenu(ViewInfo.MddRootMenuId);
            // The menu is replaced by its child at index 0, and the navigation wrapper is built on
            // that child.
            m_RootDomainVariant = ((INestedVariant) m_RootDomainVariant)[0];

            // Control Wrappers
            ControlWrapperBase toolBarWrapper = new ToolBarWrapper(serviceProvider);
            ControlWrapperBase navigationWrapper =
                new SecondaryNavigationWrapper(m_RootDomainVariant, serviceProvider);
            ControlWrapperBase parameterGridWrapper = new ParameterGridWrapper(serviceProvider);

            // Initialize is called here because the domain logic creates the platform settings
            // service without initializing it.
            var platformSettingsService = serviceProvider.GetService<IPlatformSettingsService>();
            ((IViewService) platformSettingsService).Initialize(null);

            // Parameter List Control
            m_ParameterListControl = new ParameterListControl(serviceProvider, toolBarWrapper, navigationWrapper,
                parameterGridWrapper);

            var domainVariantBrowsableProvider = serviceProvider.GetService<IDomainVariantBrowsableProvider>();
            // The grid first shows the first child of the menu, or null if it has none. In the
            // handler below, a selection with no node, or a node whose Tag is not INestedVariant,
            // keeps the current content. The sender is cast to TreeView.
            domainVariantBrowsableProvider.DomainVariant =
                ((INestedVariant) m_RootDomainVariant).Children.FirstOrDefault();
            // A menu chosen in the tree becomes the grid's content.
            serviceProvider.GetService<Interfaces.Event.IEventBroker>()
                .Subscribe<Interfaces.Event.IEventMessage>(Common.EventTypeName.SecondaryNavigationSelectionChanged, Common.EventSourceId.SecondaryNavigation)
                .Exec(message => domainVariantBrowsableProvider.DomainVariant =
                    (((System.Windows.Forms.TreeView)message.Sender).SelectedNode?.Tag as INestedVariant) ?? domainVariantBrowsableProvider.DomainVariant);

            return m_ParameterListControl;
        }

        /// <summary>
        /// Forwards to the domain logic's non-generic GetService. It gives null if the logic is not
        /// an IServiceProvider.
        /// </summary>
        public override object GetService(Type serviceType)
        {
            return (ViewDomainLogic as IServiceProvider)?.GetService(serviceType);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Keeps its own flag apart from the base's private one, disposes the control and then runs
        /// the base logic.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }

            if (disposing)
            {
                m_ParameterListControl?.Dispose();
            }

            base.Dispose(disposing);
            m_Disposed = true;
        }
        #endregion
    }
}
