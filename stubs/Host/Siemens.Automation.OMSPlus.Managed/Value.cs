// Stand-in for the host framework: a value of the object model: empty of a scalar type, or holding a blob.
using System;

namespace Siemens.Automation.OMSPlus.Managed
{
    public class Value : IDisposable
    {
        private Blob m_Blob;

        public ScalarValueType? EmptyType { get; private set; }

        public void SetEmptyValueScalar(ScalarValueType type)
        {
            EmptyType = type;
            m_Blob = null;
        }

        public void SetValue(Blob blob)
        {
            m_Blob = blob;
            EmptyType = null;
        }

        /// <summary>The blob the value holds; fails for an empty value.</summary>
        public Error GetValue(ref Blob blob)
        {
            if (m_Blob == null)
                return new Error(Error.Code_E.E_FAIL);
            byte[] data = null;
            m_Blob.GetData(ref data);
            blob = new Blob();
            blob.SetData(data);
            return Error.Ok;
        }

        public Value Copy()
        {
            var copy = new Value { EmptyType = EmptyType };
            if (m_Blob != null)
                GetValue(ref copy.m_Blob);
            return copy;
        }

        public void Dispose() { }
    }
}
