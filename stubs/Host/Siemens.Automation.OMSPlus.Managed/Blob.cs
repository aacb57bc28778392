// Stand-in for the host framework: a block of bytes held by an object-model value.
using System;

namespace Siemens.Automation.OMSPlus.Managed
{
    public class Blob : IDisposable
    {
        private byte[] m_Data = new byte[0];

        public void SetData(byte[] data) => m_Data = (byte[])data.Clone();

        public Error GetData(ref byte[] data)
        {
            data = (byte[])m_Data.Clone();
            return Error.Ok;
        }

        public void Dispose() { }
    }
}
