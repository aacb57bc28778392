/*
 * Shows each visible bit of a bit-enumerated parameter as a ParameterBitControl, stacked top to
 * bottom, with one DynamicAdapterDataBinder per control so bit changes reach it. The panel is
 * itself a binding target on the same adapter. Its Update, also triggered by changing ShowLabel,
 * unbinds and disposes the old controls and then rebuilds them. Bindings are released again on
 * Dispose.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.DataBinding;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.BitDisplay
{
    class EnumeratedParameterPanel : FlowLayoutPanel, IBindingTarget
    {
        readonly IPropertyAdapter m_PropertyAdapter;
        readonly INotificationProviderFactory m_NotificationFactory;
        /// <summary>
        /// Filled by Initialize with one binder per shown control; ClearBindings unbinds and
        /// empties it.
        /// </summary>
        readonly IList<IDataBinder> m_Bindings;

        bool m_ShowLabels;

        public EnumeratedParameterPanel(IPropertyAdapter adapter, INotificationProviderFactory notificationFactory)
        {
            m_PropertyAdapter = adapter;
            m_NotificationFactory = notificationFactory;
            m_Bindings = new List<IDataBinder>();
            Initialize();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the adapter's value is not an
        /// IBitEnumeratedVariant.
        /// </summary>
        protected IBitEnumeratedVariant BitEnumeratedVariant
        {
            get { return (IBitEnumeratedVariant)m_PropertyAdapter.PropertyValue; }
        }

        /// <summary>
        /// Setting the current value again does nothing; only a real change rebuilds the panel. The
        /// constructor builds with labels off.
        /// </summary>
        public bool ShowLabel
        {
            private get
            {
                return m_ShowLabels;
            }
            set
            {
                if (value != m_ShowLabels)
                {
                    m_ShowLabels = value;
                    ((IBindingTarget)this).Update();
                }
            }
        }

        object IBindingTarget.DataSource
        {
            get { return m_PropertyAdapter; }
        }

        void IBindingTarget.Update()
        {
            ClearBindings();
            Initialize();
        }

        /// <summary>
        /// Bits whose control reports IsVisible false get no binder and are not added.
        /// Controls.Clear removes any children left from an earlier build.
        /// </summary>
        void Initialize()
        {
            FlowDirection = FlowDirection.TopDown;
            AutoSize = true;
            Location = new System.Drawing.Point(5, 20);
            int width = 0;
            AccessibleName = "EnumeratedParameterPanel_" + BitEnumeratedVariant.Name;
            Controls.Clear();
            for (int i = 0; i < BitEnumeratedVariant.Children.Count; i++)
            {
                ParameterBitControl control = new ParameterBitControl(i, m_PropertyAdapter, ShowLabel);
                if (control.IsVisible)
                {
                    DynamicAdapterDataBinder<IDomainVariant> binder = new DynamicAdapterDataBinder<IDomainVariant>(m_NotificationFactory);
                    binder.Bind(control, m_PropertyAdapter);
                    m_Bindings.Add(binder);
                    Controls.Add(control);
                    width = control.Width > width ? control.Width : width;
                }
            }
        }

        /// <summary>
        /// Binders are unbound before the child controls are disposed, so no binder is left
        /// pointing at a disposed control.
        /// </summary>
        void ClearBindings()
        {
            foreach (IDataBinder binder in m_Bindings)
            {
                binder.Unbind();
            }
            m_Bindings.Clear();
            foreach (var child in Controls)
            {
                ((Control)child).Dispose();
            }
        }

        /// <summary>
        /// Bindings are cleared only on explicit disposal, not from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearBindings();
            }
            base.Dispose(disposing);
        }
    }


}
