// Part of the stand-in for the capture library (COM EVNOREXCAPTURECTRLLib): the COM IStream it
// hands out for decrypted audio, over a managed stream.
namespace EVNOREXCAPTURECTRLLib
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed class ManagedIStream : IStream
    {
        private readonly Stream _stream;
        private readonly string _name;

        internal ManagedIStream(Stream stream, string name)
        {
            _stream = stream;
            _name = name;
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int total = 0;
            while (total < cb)
            {
                int n = _stream.Read(pv, total, cb - total);
                if (n == 0)
                {
                    break;
                }
                total += n;
            }
            if (pcbRead != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbRead, total);
            }
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            _stream.Write(pv, 0, cb);
            if (pcbWritten != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbWritten, cb);
            }
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            long pos = _stream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
            {
                Marshal.WriteInt64(plibNewPosition, pos);
            }
        }

        public void SetSize(long libNewSize)
        {
            _stream.SetLength(libNewSize);
        }

        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            byte[] buffer = new byte[(int)Math.Min(cb, _stream.Length - _stream.Position)];
            int n = _stream.Read(buffer, 0, buffer.Length);
            pstm.Write(buffer, n, IntPtr.Zero);
            if (pcbRead != IntPtr.Zero)
            {
                Marshal.WriteInt64(pcbRead, n);
            }
            if (pcbWritten != IntPtr.Zero)
            {
                Marshal.WriteInt64(pcbWritten, n);
            }
        }

        public void Commit(int grfCommitFlags)
        {
            _stream.Flush();
        }

        public void Revert()
        {
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
        }

        /// <summary>
        /// The grfStatFlag argument is ignored and pwcsName is always filled in, whereas under the
        /// COM IStream contract STATFLAG_NONAME asks for no name to be returned.
        /// </summary>
        public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG();
            pstatstg.type = 2;
            pstatstg.cbSize = _stream.Length;
            pstatstg.pwcsName = _name;
        }

        public void Clone(out IStream ppstm)
        {
            MemoryStream copy = new MemoryStream();
            long pos = _stream.Position;
            _stream.Position = 0;
            _stream.CopyTo(copy);
            _stream.Position = pos;
            copy.Position = pos;
            ppstm = new ManagedIStream(copy, _name);
        }
    }
}
