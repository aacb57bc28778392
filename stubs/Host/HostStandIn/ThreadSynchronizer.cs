// Stand-in for the host framework: the thread synchronizer: runs calls on the thread that loaded it (the start's UI thread).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HostStandIn
{
    public class ThreadSynchronizer : StandInDlc, ISynchronizeInvoke
    {
        public const string DlcName = "Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer";

        private readonly Control m_Marshal = new Control();

        public ThreadSynchronizer() { m_Marshal.CreateControl(); }

        public bool InvokeRequired => m_Marshal.InvokeRequired;
        public IAsyncResult BeginInvoke(Delegate method, object[] args) => m_Marshal.BeginInvoke(method, args);
        public object EndInvoke(IAsyncResult result) => m_Marshal.EndInvoke(result);
        public object Invoke(Delegate method, object[] args) => m_Marshal.Invoke(method, args);
    }
}
