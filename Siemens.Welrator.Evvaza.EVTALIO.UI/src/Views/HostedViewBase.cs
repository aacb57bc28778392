/*
 * Abstract base for hosted views. It keeps the view info and domain logic passed at construction,
 * returns no services by default and leaves control creation to subclasses, with a dispose pattern
 * that subclasses extend.
 */
using System;
using System.Windows.Forms;
using Siemens.Automation.FrameApplication;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces;
using Siemens.Welrator.HwConfiguration.EditorSupport.View;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Views
{
    internal abstract class HostedViewBase : IHostedView
    {
        private bool m_Disposed;

        protected HostedViewBase(IViewInfo viewInfo, IViewDomainLogic viewDomainLogic)
        {
            ViewInfo = viewInfo;
            ViewDomainLogic = viewDomainLogic;
        }

        protected IViewInfo ViewInfo
        {
            get;
        }

        #region IHostedView Members

        public IViewDomainLogic ViewDomainLogic
        {
            get;
        }

        /// <summary>
        /// Default answers null for every type. Subclasses override it to route requests elsewhere.
        /// </summary>
        public virtual object GetService(Type serviceType)
        {
            return null;
        }

        public abstract Control CreateControl();

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag. Derived classes release their own resources and then call this.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }

            m_Disposed = true;
        }

        #endregion
    }
}
