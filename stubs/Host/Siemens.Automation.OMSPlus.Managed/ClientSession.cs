// Stand-in for the host framework: a session on the object model of one compiled target.

namespace Siemens.Automation.OMSPlus.Managed
{
    public class ClientSession
    {
        public ClientSession(Object proxyObjectRoot, OMSVersion clientVersion)
        {
            ProxyObjectRoot = proxyObjectRoot;
            ClientVersion = clientVersion;
        }

        /// <summary>The session's root (RID 1); the configuration hangs below it.</summary>
        public Object ProxyObjectRoot { get; }
        public OMSVersion ClientVersion { get; }
    }
}
