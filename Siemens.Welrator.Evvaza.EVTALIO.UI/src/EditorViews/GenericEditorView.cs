/*
 * Hosts a generic editor view. On attach it scans its own assembly once for types marked with
 * ViewInfoAttribute and records them in a static map. When asked to show a view, it picks the type
 * whose attribute name matches the root menu id, loads the named domain logic through the DLC
 * manager, and wires that logic to this view and the payload. It then creates the hosted view by
 * reflection and wraps its control in a DPI-aware UserControl. Requests for selection, session
 * state and command routing are answered here, and all other service requests go to the hosted
 * view; the hosted view is disposed with the control and helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.FrameApplication.ControlCommandRouting;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Attributes;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.EditorViews.Session;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces;
using Siemens.Welrator.HwConfiguration.EditorSupport.View;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.EditorViews
{
    internal class GenericEditorView : DlcBase, IView, IServiceProvider, IEditorView, IDisposable, IViewSessionState
    {
        /// <summary>
        /// Shared by all instances and filled only while empty; Dictionary.Add throws if two
        /// attributes compare equal.
        /// </summary>
        private static readonly Dictionary<ViewInfoAttribute, Type> s_MenuViewMap = new Dictionary<ViewInfoAttribute, Type>();

        /// <summary>
        /// Stays null until Show finds a matching view type, so IView.Control returns null before
        /// that.
        /// </summary>
        private UserControl m_Control;

        private ILocalSelectionProvider m_LocalSelectionProvider;

        private ICommandTarget m_CommandTarget;

        private bool m_IsDisposed;

        protected IHostedView HostedView { get; set; }

        protected ICoreObject Payload { get; set; }

        protected ILocalSelectionProvider LocalSelectionProvider
        {
            get
            {
                if (m_LocalSelectionProvider == null)
                {
                    m_LocalSelectionProvider = new LocalSelectionProvider();
                }

                return m_LocalSelectionProvider;
            }
        }

        IViewFrame IView.ViewFrame { get; set; }

        Control IView.Control
        {
            get
            {
                return m_Control;
            }
        }

        public virtual bool CanClose()
        {
            return true;
        }

        public virtual void Close()
        {
            Dispose();
        }

        void IView.SetDomainLogic(IViewDomainLogic domainLogic)
        {
        }

        void IView.SetPayload(object payload)
        {
            Payload = (ICoreObject)payload;
            // The payload becomes the single selected component reported through the local
            // selection provider.
            LocalSelectionProvider.SetSelectedComponents(new ArrayList() {payload});
        }

        public override void PostAttach()
        {
            base.PostAttach();
            // The scan is skipped once the map has entries, so it repeats only while no attributed
            // types have been found.
            if (s_MenuViewMap.Count == 0)
            {
                LoadViews();
            }
        }

        private static void LoadViews()
        {
            foreach (var ass in typeof(GenericEditorView).Assembly.GetTypes())
            {
                foreach (var attr in ass.GetCustomAttributes(typeof(ViewInfoAttribute), inherit: false))
                {
                    s_MenuViewMap.Add(attr as ViewInfoAttribute, ass);
                }
            }
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(ILocalSelectionProvider))
            {
                return LocalSelectionProvider;
            }

            if (serviceType == typeof(IViewSessionState))
            {
                return this;
            }

            if (serviceType == typeof(ICommandTarget))
            {
                // Created lazily and cached, so later requests share one mediator built on
                // m_Control as it was at the first request.
                return m_CommandTarget ?? (m_CommandTarget = new ControlCommandMediator(m_Control, WorkingContext, new GenericEditorViewCommandTarget()));
            }

            return HostedView?.GetService(serviceType);
        }

        void IEditorView.Show(IViewInfo viewInfo)
        {
            foreach (var element in s_MenuViewMap)
            {
                if (element.Key.Name == viewInfo.MddRootMenuId)
                {
                    Type viewType = element.Value;
                    var viewDomainLogicName = element.Key.ViewDomainLogicDlc;
                    var viewDomainLogic = (IViewDomainLogic)WorkingContext.DlcManager.Load(viewDomainLogicName);
                    viewDomainLogic.SetView(this);
                    viewDomainLogic.SetPayload(Payload);
                    // The view type must have a public constructor taking the view info and the
                    // domain logic, in that order.
                    HostedView = (IHostedView)Activator.CreateInstance(viewType, viewInfo, viewDomainLogic);
                    var viewControl = HostedView.CreateControl();
                    m_Control = new UserControl();
                    DpiAwarenessHelper.AddControl(m_Control, viewControl);
                    // Only the first matching entry is used; with no match nothing is created and
                    // the control is left as it was.
                    break;
                }
            }
        }

        void IEditorView.PostOnlineTransition(string onlineMode)
        {
        }

        object IViewSessionState.GetSession(SessionReason sessionReason)
        {
            IViewSessionSnapshot snapshot = new LayoutSessionSnapshot();

            if (Payload != null)
            {
                snapshot.CurrentObject = Payload.Id;
            }

            var activeViewService = (IActiveView)WorkingContext.DlcManager.Load("Siemens.Automation.FrameApplication.ActiveEditorService", true);
            string thisViewId = ((IView)this).ViewFrame.ViewId;
            string activeViewId = activeViewService.ActiveView?.ViewFrame.ViewId;

            // Compares this frame's view id with the active editor's; a null active view leaves
            // IsActive false.
            if (thisViewId.Equals(activeViewId))
            {
                snapshot.IsActive = true;
            }

            return snapshot;
        }

        void IViewSessionState.RestoreSession(object session, SessionReason sessionReason)
        {
        }

        public void Dispose()
        {
            Dispose(isDisposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (m_IsDisposed)
            {
                return;
            }

            if (isDisposing)
            {
                // The command mediator is disposed before the hosted view and the control it was
                // built on.
                if (m_CommandTarget is IDisposable disposableTarget)
                {
                    disposableTarget.Dispose();
                }

                HostedView?.Dispose();
                m_Control?.Dispose();

                if (m_LocalSelectionProvider is IDisposable selectionProvider)
                {
                    selectionProvider.Dispose();
                }
            }

            // This runs on both paths and sets the flag, so repeated Dispose calls, including
            // through Close, do nothing.
            m_Control = null;
            m_IsDisposed = true;
        }
    }
}
