using System;
using System.Runtime.InteropServices;

namespace BusinessObjects.Enterprise.RE.Internal
{
    /// <summary>
    /// The read half of UCOMStreamHelper: reads through the COM stream, which reports the count read.
    /// </summary>
    internal partial class UCOMStreamHelper
    {
        public override int Read(byte[] buffer, int offset, int count)
        {
            byte[] chunk = offset == 0 ? buffer : new byte[count];
            IntPtr pcbRead = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                m_stream.Read(chunk, count, pcbRead);
                int read = Marshal.ReadInt32(pcbRead);
                if (chunk != buffer)
                    Array.Copy(chunk, 0, buffer, offset, read);
                return read;
            }
            finally
            {
                Marshal.FreeHGlobal(pcbRead);
            }
        }
    }
}
