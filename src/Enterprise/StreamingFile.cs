/*
 * Wraps an internal COM streaming file so that a caller can open it, read it chunk by chunk
 * through NextChunk and close it. Each call checks that Dispose has not cleared m_Impl, forwards
 * to COM and then keeps m_Impl reachable past the call. Both constructors are public, so any
 * caller can wrap a raw COM streaming file and hand its reference to the wrapper.
 */
namespace AlraLios.Enterprise
{
    public partial class StreamingFile : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.ISStreamingFile
    {
        /// <summary>
        /// Holds a COM object or a managed implementation, and is null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISStreamingFile m_Impl;
        /// <summary>
        /// Public here, unlike most wrappers; the result owns its own reference and needs
        /// disposing.
        /// </summary>
        public AlraLios.Enterprise.ISStreamingFile Interface {
            get {
                System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // A managed implementation is passed through without the IUnknown round trip.
                object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, m_Impl.GetType()) : m_Impl);
                // Balances the reference taken by GetIUnknownForObject.
                System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
                return new AlraLios.Enterprise.StreamingFile((AlraLios.Enterprise.Internal.ISStreamingFile)_TypedInterface);
            }
        }
        public AlraLios.Enterprise.Internal.StreamingFile COM_CLASS {
            get {
                // Returns null after Dispose and throws InvalidCastException for another
                // implementation class.
                return (AlraLios.Enterprise.Internal.StreamingFile)m_Impl;
            }
        }
        public AlraLios.Enterprise.Internal.ISStreamingFile COM_INTERFACE {
            get {
                return m_Impl;
            }
        }
        /// <summary>
        /// Adopts impl without adding a reference, so the caller hands ownership to this wrapper.
        /// </summary>
        public StreamingFile(AlraLios.Enterprise.Internal.ISStreamingFile impl)
        {
            m_Impl = impl;
        }
        public StreamingFile(AlraLios.Enterprise.ISStreamingFile impl)
        {
            // The argument must be a StreamingFile wrapper, or the cast throws.
            AlraLios.Enterprise.Internal.ISStreamingFile source = ((AlraLios.Enterprise.StreamingFile)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            m_Impl = (AlraLios.Enterprise.Internal.ISStreamingFile)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }
        ~StreamingFile()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Releases only runtime callable wrappers, then clears the field so later calls
                // throw ObjectDisposedException.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// This wrapper keeps no open or closed state; pairing OpenFile, NextChunk and CloseFile is
        /// left to the caller.
        /// </summary>
        public void OpenFile()
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.OpenFile();
            System.GC.KeepAlive(m_Impl);
        }
        public void CloseFile()
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.CloseFile();
            System.GC.KeepAlive(m_Impl);
        }
        /// <summary>
        /// Each read calls the COM object again, so reading it in a loop fetches successive chunks
        /// rather than a cached value.
        /// </summary>
        public object NextChunk {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                // The chunk object is returned exactly as COM produced it; the COM object decides
                // what marks the end of the data.
                object result = m_Impl.NextChunk;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
    }
}
