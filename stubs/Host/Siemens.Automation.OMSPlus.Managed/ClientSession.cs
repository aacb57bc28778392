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

        private readonly System.Collections.Generic.Dictionary<string, Value> m_Subranges = new System.Collections.Generic.Dictionary<string, Value>();

        private static string Key(Rid rid, uint[] addresses) => rid.Id + ":" + string.Join(".", addresses);

        /// <summary>Writes a value to the subrange of the object's variable at the addresses.</summary>
        public Error SetVariableSubrangeRemote(Rid rid, uint[] addresses, Value value, int count, ref int computedOffset)
        {
            m_Subranges[Key(rid, addresses)] = value.Copy();
            computedOffset = 0;
            return Error.Ok;
        }

        /// <summary>Reads the value last written to the subrange at the addresses.</summary>
        public Error GetVariableSubrangeRemote(Rid rid, uint[] addresses, ref Value value, ref int computedOffset)
        {
            if (!m_Subranges.TryGetValue(Key(rid, addresses), out Value stored))
                return new Error(Error.Code_E.E_ATTR_NOT_AVAILABLE);
            value = stored.Copy();
            computedOffset = 0;
            return Error.Ok;
        }
    }
}
