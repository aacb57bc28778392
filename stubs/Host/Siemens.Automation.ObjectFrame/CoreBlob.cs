// Stand-in for the host framework: a binary attribute value.
using System;
using System.IO;

namespace Siemens.Automation.ObjectFrame
{
    public class CoreBlob : IComparable<CoreBlob>
    {
        public CoreBlob() : this(new byte[0]) { }
        public CoreBlob(byte[] data) { Data = data ?? new byte[0]; }

        public byte[] Data { get; private set; }
        public int Length => Data.Length;
        public byte[] ReadToArray() => (byte[])Data.Clone();

        /// <summary>A stream over the bytes; a writable one replaces them when it is closed.</summary>
        public Stream GetStream(BlobMode mode)
        {
            if (mode == BlobMode.ReadOnly)
                return new MemoryStream(Data, false);
            return new BlobStream(this);
        }

        /// <summary>0 when both hold the same bytes.</summary>
        public int CompareTo(CoreBlob other)
        {
            if (other == null)
                return 1;
            int n = Math.Min(Data.Length, other.Data.Length);
            for (int i = 0; i < n; i++)
                if (Data[i] != other.Data[i])
                    return Data[i].CompareTo(other.Data[i]);
            return Data.Length.CompareTo(other.Data.Length);
        }

        public static implicit operator CoreBlob(byte[] data) => new CoreBlob(data);

        private sealed class BlobStream : MemoryStream
        {
            private readonly CoreBlob m_Blob;
            public BlobStream(CoreBlob blob) { m_Blob = blob; Write(blob.Data, 0, blob.Data.Length); Position = 0; }
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    m_Blob.Data = ToArray();
                base.Dispose(disposing);
            }
        }
    }
}
