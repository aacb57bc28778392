// Stand-in for the host framework: the window an editor page or view is shown in: its view frame and editor frame (offline/online state).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication;

namespace HostStandIn
{
    public class EditorWindow : IViewFrame, IEditorFrame
    {
        private EditorState m_State = EditorState.Offline;

        public EditorWindow(string id, string instanceName, IWorkingContext workingContext)
        {
            Id = id;
            ViewId = id;
            InstanceName = instanceName;
            WorkingContext = workingContext;
        }

        /// <summary>The form, once the window is shown.</summary>
        public Form Form { get; private set; }
        public string Id { get; }
        public string ViewId { get; }
        public string InstanceName { get; }
        public IWorkingContext WorkingContext { get; }
        public object View { get; set; }
        public IViewFrame ParentFrame => null;
        public bool IsClosed { get; private set; }
        public bool Visible => Form != null && Form.Visible;

        public EditorState EditorState
        {
            get => m_State;
            set
            {
                if (value == m_State)
                    return;
                EditorState previous = m_State;
                m_State = value;
                EditorStateChanged?.Invoke(this, new EditorStateChangedEventArgs(previous, value));
            }
        }

        public event EventHandler<EditorStateChangedEventArgs> EditorStateChanged;
        public event EventHandler VisibleChanged;
        public event CancelEventHandler Closing;
        public event EventHandler Closed;

        public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : WorkingContext?.GetService(serviceType);

        /// <summary>Shows the control in this window's form and forwards the form's visibility and closing.</summary>
        public Form Attach(Form form)
        {
            Form = form;
            form.VisibleChanged += (s, e) => VisibleChanged?.Invoke(this, e);
            form.FormClosing += (s, e) =>
            {
                var args = new CancelEventArgs();
                Closing?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            form.FormClosed += (s, e) =>
            {
                IsClosed = true;
                Closed?.Invoke(this, EventArgs.Empty);
            };
            return form;
        }
    }

    /// <summary>The view a page is placed in, so that the page finds its view frame among its parents.</summary>
    public class ViewHost : Panel, IView
    {
        public IViewFrame ViewFrame { get; set; }
        public Control Control => this;
        public void SetDomainLogic(IViewDomainLogic domainLogic) => domainLogic.SetView(this);
        public void SetPayload(object payload) { }
    }

    /// <summary>The host's active-editor service: the editor window shown last.</summary>
    public class ActiveEditorService : StandInDlc, IActiveEditorService, IActiveView
    {
        public static EditorWindow Current { get; set; }

        public IEditorFrame ActiveEditor => Current;
        public IView ActiveView => Current?.View as IView;
    }
}
