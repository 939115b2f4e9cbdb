// Stand-in for DotNetZip's Ionic.Zlib: ZlibStream handing on to .NET's System.IO.Compression.ZLibStream, written for this project.
using System.IO;

namespace Ionic.Zlib
{
    public enum CompressionMode { Compress, Decompress }

    public class ZlibStream : Stream
    {
        readonly System.IO.Compression.ZLibStream _inner;

        public ZlibStream(Stream stream, CompressionMode mode, bool leaveOpen)
        {
            _inner = new System.IO.Compression.ZLibStream(stream,
                mode == CompressionMode.Compress ? System.IO.Compression.CompressionMode.Compress : System.IO.Compression.CompressionMode.Decompress, leaveOpen);
        }

        public override bool CanRead { get { return _inner.CanRead; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return _inner.CanWrite; } }
        public override long Length { get { throw new System.NotSupportedException(); } }
        /// <summary>
        /// Position throws on both get and set here, whereas DotNetZip's getter returns the running
        /// total of bytes written or read.
        /// </summary>
        public override long Position { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }
        public override void Flush() { _inner.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { return _inner.Read(buffer, offset, count); }
        public override void Write(byte[] buffer, int offset, int count) { _inner.Write(buffer, offset, count); }
        public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException(); }
        public override void SetLength(long value) { throw new System.NotSupportedException(); }
        protected override void Dispose(bool disposing) { if (disposing) _inner.Dispose(); base.Dispose(disposing); }
    }
}
