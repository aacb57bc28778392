/*
 * Creates a TriggerUserControl from the device logic and read-only flag held by the controller and
 * passes it with the given control to DpiAwarenessHelper.AddControl. The panel lives in a field
 * until the controller is disposed, which then disposes the panel.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic.ConfigurationInspector
{
    using Siemens.Automation.UI.Dpi;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace;
    using System;
    using System.Windows.Forms;

    #region TriggerController
    internal class TriggerController : IDisposable
    {
        DeviceLogicGALDAVIA m_DeviceLogic;
        /// <summary>
        /// Null until ControlInfoProvider has run; it is exposed both directly and through the
        /// TriggerUserControl property.
        /// </summary>
        internal TriggerUserControl m_TriggerUserControl;
        bool m_IsReadOnly;

        internal TriggerUserControl TriggerUserControl
        {
            get { return m_TriggerUserControl; }
        }

        public DeviceLogicGALDAVIA DeviceLogic
        {
            get { return m_DeviceLogic; }
            set { m_DeviceLogic = value; }
        }
        public bool IsReadOnly
        {
            get { return m_IsReadOnly; }
            set { m_IsReadOnly = value; }
        }

        internal TriggerController(DeviceLogicGALDAVIA deviceLogic, bool IsReadOnly)
        {
            this.m_DeviceLogic = deviceLogic;
            this.m_IsReadOnly = IsReadOnly;
        }

        /// <summary>
        /// Builds the panel from the current DeviceLogic and IsReadOnly values, so changing either
        /// later does not update an existing panel.
        /// </summary>
        public void ControlInfoProvider(Control control)
        {
            m_TriggerUserControl = new TriggerUserControl(DeviceLogic, IsReadOnly);
            DpiAwarenessHelper.AddControl(control, m_TriggerUserControl);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The panel is only created in ControlInfoProvider, so it may still be null
                // here.
                if (m_TriggerUserControl != null)
                {
                    m_TriggerUserControl.Dispose();
                }
            }
        }
        /// <summary>
        /// Disposes the panel and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion TriggerController
}
