// Stand-in for the host framework: the result of an online attribute read, as an extension reports it to the system diagnosis.
using System;

namespace Siemens.Welrator.HwConfiguration.Diagnostic.Online
{
    public abstract class AcfOnlineAccessEventArgsBase : EventArgs
    {
        public abstract string AttributeName { get; }
        public abstract object ClientEventData { get; }
        public abstract OnlineAccessResult ErrorResult { get; }
        public abstract int EventCounter { get; }
        public abstract object Result { get; }
        public abstract DateTime Timestamp { get; }
    }
}
