/*
 * Builds a SignalsUserControl on request from the stored device logic and read-only flag, and
 * hands it to DpiAwarenessHelper.AddControl together with the caller's control. The controller
 * keeps the panel and disposes it when the controller itself is disposed.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic.ConfigurationInspector
{
    using Siemens.Automation.UI.Dpi;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace;
    using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.ConfigurationInspector;
    using System;
    using System.Windows.Forms;

    #region SignalsController
    internal class SignalsController : IDisposable
    {
        /// <summary>
        /// Stays null until ControlInfoProvider runs; the SignalsUserControl property returns the
        /// same reference.
        /// </summary>
        internal SignalsUserControl m_SignalsUserControl;

        DeviceLogicGALDAVIA m_DeviceLogic;
        bool m_IsReadOnly;

        internal SignalsUserControl SignalsUserControl
        {
            get { return m_SignalsUserControl; }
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
        internal SignalsController(DeviceLogicGALDAVIA deviceLogic, bool IsReadOnly)
        {
            this.m_DeviceLogic = deviceLogic;
            this.m_IsReadOnly = IsReadOnly;
        }

        /// <summary>
        /// DeviceLogic and IsReadOnly are read only at this moment, so setting them afterwards does
        /// not affect a panel that already exists.
        /// </summary>
        public void ControlInfoProvider(Control control)
        {
            m_SignalsUserControl = new SignalsUserControl(DeviceLogic, IsReadOnly);
            DpiAwarenessHelper.AddControl(control,m_SignalsUserControl);
        }

        /// <summary>
        /// The panel is the only resource released, and only on the disposing path; a call with
        /// false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The panel is still null if Dispose runs before ControlInfoProvider.
                if (m_SignalsUserControl != null)
                    m_SignalsUserControl.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion SignalsController
}
