/*
 * Base for control wrappers. A subclass supplies CreateControl, which Control calls on first read
 * and caches, and Dispose(bool), which the public Dispose calls at most once thanks to
 * m_IsDisposed. The event broker is looked up from the service provider during construction, so
 * the provider must not be null.
 */
using System;
using System.Windows.Forms;

using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.ControlWrappers
{
    internal abstract class ControlWrapperBase : IControlWrapper
    {
        private Control                        m_Control;
        private bool                           m_IsDisposed;

        protected abstract Control CreateControl();

        protected IEventBroker EventBroker { get; }

        protected EventSourceId EventSourceId { get; set; }

        protected IGenericServiceProvider GenericServiceProvider { get; set; }

        protected ControlWrapperBase(IGenericServiceProvider serviceProvider)
        {
            GenericServiceProvider = serviceProvider;
            EventBroker            = GenericServiceProvider.GetService<IEventBroker>();
        }

        public Control Control
        {
            get { return m_Control ?? (m_Control = CreateControl()); }
        }

        /// <summary>
        /// Subclasses may override this to expose services; the base offers none.
        /// </summary>
        public virtual T GetService<T>()
        {
            return default(T);
        }

        public void Dispose()
        {
            if (!m_IsDisposed)
            {
                Dispose(true);
                m_IsDisposed = true;
            }
            GC.SuppressFinalize(this);
        }

        protected abstract void Dispose(bool disposing);
    }
}
