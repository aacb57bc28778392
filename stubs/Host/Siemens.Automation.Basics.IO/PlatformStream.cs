// Stand-in for the host framework: a stream the host opens for a component; it reads the stream it wraps.
using System.IO;

namespace Siemens.Automation.Basics.IO
{
    public class PlatformStream : Stream
    {
        private readonly Stream m_Inner;

        public PlatformStream(Stream inner) { m_Inner = inner; }

        public override bool CanRead => m_Inner.CanRead;
        public override bool CanSeek => m_Inner.CanSeek;
        public override bool CanWrite => m_Inner.CanWrite;
        public override long Length => m_Inner.Length;
        public override long Position { get => m_Inner.Position; set => m_Inner.Position = value; }
        public override void Flush() => m_Inner.Flush();
        public override int Read(byte[] buffer, int offset, int count) => m_Inner.Read(buffer, offset, count);
        public override long Seek(long offset, SeekOrigin origin) => m_Inner.Seek(offset, origin);
        public override void SetLength(long value) => m_Inner.SetLength(value);
        public override void Write(byte[] buffer, int offset, int count) => m_Inner.Write(buffer, offset, count);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
