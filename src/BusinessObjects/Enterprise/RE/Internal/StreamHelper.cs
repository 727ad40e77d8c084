/*
 * Adapts report content to System.IO streams. StreamHelper is a read-only, seekable Stream base
 * that supplies copy loops into a TextWriter or another Stream, while subclasses supply Length,
 * Position, Seek and Read. UCOMStreamHelper drives a COM UCOMIStream, asking it for position and
 * size, and BinaryViewStreamHelper walks a managed Array with its own position counter.
 * BinaryViewHelper implements IBinaryView by building a new BinaryViewStreamHelper for every call,
 * so each write or length query starts at position 0 and leaves no shared cursor behind.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace BusinessObjects.Enterprise.RE.Internal
{    
    internal abstract class StreamHelper : Stream
    {
        /// <summary>
        /// Chunk size for both copy loops: 1024*100 = 102400 elements, chars for text and bytes for
        /// binary.
        /// </summary>
        private static int SIZE_OF_INTERNAL_BUFFER = 1024*100;
        
        public override bool CanRead
        {
            get {return true;}
        }

        public override bool CanSeek
        {
            get {return true;}
        }
        
        /// <summary>
        /// Writing is refused: Write and SetLength throw NotSupportedException, and Flush has
        /// nothing to push.
        /// </summary>
        public override bool CanWrite
        {
            get {return false;}
        }

        public override void SetLength(long len)
        {
            throw new NotSupportedException();
        }

        public override void Flush()
        {
        }

        public override void Write(byte[] buffer, int offset, int count)
        {   
            throw new NotSupportedException();
        }

        /// <summary>
        /// Matches the IHtmlView overload, but the output equals that of the plain TextWriter
        /// overload.
        /// </summary>
        public void WriteContent(TextWriter output, string headExtension, string bodyParameters)
        {
            // no processing to add head extension and body parameters
            this.WriteContent(output);
        }

        public void WriteContent(TextWriter output)
        {
            char[] buffer = new Char[SIZE_OF_INTERNAL_BUFFER];

            // Bytes are decoded as UTF-8 from the current position; disposing the StreamReader
            // also closes this stream, so the object cannot be read again after this call.
            using (StreamReader reader = new StreamReader(this, System.Text.Encoding.UTF8))
            {
                int count = reader.Read(buffer, 0, SIZE_OF_INTERNAL_BUFFER);

                while(count > 0)
                {
                    output.Write(buffer, 0, count);
                    count = reader.Read(buffer, 0, SIZE_OF_INTERNAL_BUFFER);
                }
            }            
        }

        /// <summary>
        /// Copies raw bytes from the current position to the end; unlike the text overload, it
        /// leaves this stream open.
        /// </summary>
        public void WriteContent(Stream outStream)
        {
            byte[] buffer = new Byte[SIZE_OF_INTERNAL_BUFFER];
            int cCount = 0;

            cCount = this.Read(buffer, 0, SIZE_OF_INTERNAL_BUFFER);
            while (cCount > 0)
            {
                outStream.Write(buffer, 0, cCount);
                cCount = this.Read(buffer, 0, SIZE_OF_INTERNAL_BUFFER);
            }
        }
    }

    /// <summary>
    /// This class will create a Stream object out of an UCOMIStream.  This will allow
    /// us to pass the results of a GetContent call directly to the client.
    /// </summary>
    internal partial class UCOMStreamHelper : StreamHelper
    {
        public UCOMStreamHelper(UCOMIStream u)
        {
            this.m_stream = u;
        }

        public override long Position
        {
            get
            {
                // IStream.Seek writes the new 64-bit position through a pointer, so 8 bytes of
                // unmanaged memory are allocated and freed in finally even when Seek throws.
                IntPtr ip = Marshal.AllocHGlobal(8);
                try
                {
                    // Get Current Position
                    m_stream.Seek(0,CURRENT_POS, ip);

                    // A zero offset from CURRENT_POS leaves the stream where it was, so the value
                    // read back is the current position.
                    long lReturn = Marshal.ReadInt64(ip);
                    return lReturn;
                }
                finally
                {
                    Marshal.FreeHGlobal(ip);
                }
            }
            set
            {
                // A zero pointer asks Seek not to report the new position, so the setter allocates
                // nothing.
                IntPtr ip = new IntPtr(0);

                // Seek
                m_stream.Seek(value,BEGIN_POS, ip);
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {   
            // Example: at Position 40, Seek(-10, Current) targets 30; with Length 100, Seek(-1,
            // End) targets 99.
            long position = 0;

            switch (origin)
            {
                case SeekOrigin.Begin :
                    position = offset;
                    break;

                case SeekOrigin.Current :
                    position = Position+offset;
                    break;

                case SeekOrigin.End:
                    position = this.Length+offset;
                    break;
            }

            // Targets before the start clamp to 0, so Seek(-50, Begin) lands at 0.
            if (position < 0)
            {
                position = 0;
            } 

            if (position > this.Length)
            {
                position = this.Length - 1;
            }

            // The stream lands where it is sent, so the new position needs no reading back.
            m_stream.Seek(position, BEGIN_POS, IntPtr.Zero);
            return position;
        }

        public override long Length
        {
            get
            {
                System.Runtime.InteropServices.STATSTG sa;

                // Stat fills a STATSTG whose cbSize is the stream's total size in bytes; nothing
                // is cached, so each Length read asks the COM stream again.
                m_stream.Stat(out sa, 1);

                long length = sa.cbSize;

                return length;
            }
        }

        /// <summary>
        /// Origin codes handed to the COM Seek: from the start, from the current position and from
        /// the end.
        /// </summary>
        const int BEGIN_POS   =0;
        const int CURRENT_POS =1;
        const int END_POS     =2;

        private UCOMIStream m_stream;
    }


    internal class BinaryViewStreamHelper : StreamHelper
    {

        /// <summary>
        /// The array reference is kept as given, so Read sees its contents as they stand at each
        /// call.
        /// </summary>
        public BinaryViewStreamHelper(Array ar)
        {
            this.m_array = ar;
        }

        public override long Length
        {
            get
            {
                long length = ((Int64)(this.m_array.LongLength));

                return length;
            }
        }

        public override Int64 Position
        {
            get
            {
                return m_position;
            }
            set
            {
                // The setter stores any value without clamping; only Seek clamps.
                m_position = value;
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            // Only the counter changes here; no data moves until Read.
            switch (origin)
            {
                case SeekOrigin.Begin :
                    m_position = offset;
                    break;

                case SeekOrigin.Current :
                    m_position = m_position+offset;
                    break;

                case SeekOrigin.End:
                    m_position = this.Length+offset;
                    break;
            }

            if (m_position < 0)
            {
                m_position = 0;
            } 
            
            if (m_position > this.Length)
            {
                m_position = this.Length - 1;
            }

            long lReturn = m_position;
            return lReturn ;
        }
        
        public override int Read(byte[] buffer, int offset, int count)
        {
            // Arguments are checked in this order: null buffer, then offset + count past the
            // buffer end, then negative offset or count.
            if (null ==  buffer)
            {
                throw new ArgumentNullException("buffer");
            }
            else if ((offset + count) > buffer.Length) 
            {
                throw new ArgumentException();
            }

            if ((offset < 0) || (count < 0))
            {
                throw new ArgumentException();
            }

            // At the end of the array Read returns 0, which ends the copy loops in StreamHelper.
            if (m_position == m_array.Length)
            {
                return 0;
            }

            // When fewer elements remain than requested, only the rest is copied and count
            // shrinks: with 10 elements, position 7 and count 5, three are copied, 3 is returned
            // and position becomes 10, so the next call returns 0.
            if ((m_position + count) > m_array.Length)
            {
                long ll = m_array.Length - m_position;

                Array.Copy(m_array, m_position, buffer, offset, ll);
                count = (int)ll;
            }
            else
            {
                Array.Copy(m_array, m_position, buffer, offset, count);
            }

            m_position += count;

            return count;
        }

        private System.Array m_array;
        private Int64        m_position;
    }

    internal class BinaryViewHelper : BusinessObjects.Enterprise.RE.IBinaryView
    {
        private System.Array m_array;

        /// <summary>
        /// The finalizer only runs Dispose, and Dispose only suppresses finalization, since the
        /// class holds nothing but a managed array.
        /// </summary>
        ~BinaryViewHelper()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }

        public BinaryViewHelper(System.Array ar)
        {
            m_array = ar;
        }

        /// <summary>
        /// Each call builds a new stream at position 0 over the same array, so callers never share
        /// a cursor.
        /// </summary>
        public Stream GetStream()
        {
            Stream obj = new BinaryViewStreamHelper(m_array);

            return obj;
        }

        public void WriteContent(Stream outputBuffer)
        {
            // check wherther we can get stream or not from GetStream() that is most
            // efficient method than WriteContent() method
            using (Stream m_objStream = this.GetStream())
            {
				// The cast reaches StreamHelper's WriteContent(Stream) copy loop, which IViewBase
				// does not expose; it succeeds because GetStream returns a BinaryViewStreamHelper
				// on every call.
				StreamHelper m_objStreamHelper = (StreamHelper) m_objStream;
                m_objStreamHelper.WriteContent(outputBuffer);
            }
        }

        public int ContentLength
        {
            get
            {
                using (Stream m_objStream = this.GetStream())
                {
					StreamHelper m_objStreamHelper = (StreamHelper) m_objStream;
                    // Length is the array's element count, narrowed here to int.
                    int iReturn = (int)m_objStreamHelper.Length;
                    return iReturn;
                }
            }
        }
    }
}
