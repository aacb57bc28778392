// Stand-in for the host framework: the thread synchronizer: runs calls on the thread (and synchronization context) it was loaded on.
using System;
using System.ComponentModel;
using System.Threading;
using Siemens.Automation.Basics;

namespace HostStandIn
{
    public class ThreadSynchronizer : StandInDlc, ISynchronizeInvoke
    {
        public const string DlcName = "Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer";

        private Thread m_Thread;
        private SynchronizationContext m_Context;

        public override bool Attach(IWorkingContext workingContext)
        {
            m_Thread = Thread.CurrentThread;
            m_Context = SynchronizationContext.Current as System.Windows.Forms.WindowsFormsSynchronizationContext ?? WindowsContext() ?? SynchronizationContext.Current;
            return base.Attach(workingContext);
        }

        /// <summary>The window system's context of this thread, as the host's main thread has (calls posted to it run when the thread
        /// handles its window messages); none where there is no display.</summary>
        private static SynchronizationContext WindowsContext()
        {
            try { return new System.Windows.Forms.WindowsFormsSynchronizationContext(); }
            catch (Exception) { return null; }
        }

        public bool InvokeRequired => m_Context != null && Thread.CurrentThread != m_Thread;

        public object Invoke(Delegate method, object[] args) => EndInvoke(BeginInvoke(method, args));

        /// <summary>Posts the call to the loading thread's context; without one (no display) it runs at once.</summary>
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            var result = new Result();
            SendOrPostCallback run = _ =>
            {
                try { result.Value = method.DynamicInvoke(args); }
                catch (System.Reflection.TargetInvocationException e) { result.Error = e.InnerException; }
                result.Complete();
            };
            if (InvokeRequired)
                m_Context.Post(run, null);
            else
                run(null);
            return result;
        }

        public object EndInvoke(IAsyncResult asyncResult)
        {
            var result = (Result)asyncResult;
            result.AsyncWaitHandle.WaitOne();
            if (result.Error != null)
                throw result.Error;
            return result.Value;
        }

        private sealed class Result : IAsyncResult
        {
            private readonly ManualResetEvent m_Done = new ManualResetEvent(false);
            public object Value;
            public Exception Error;
            public void Complete() { IsCompleted = true; m_Done.Set(); }
            public bool IsCompleted { get; private set; }
            public WaitHandle AsyncWaitHandle => m_Done;
            public object AsyncState => null;
            public bool CompletedSynchronously => false;
        }
    }
}
