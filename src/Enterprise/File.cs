/*
 * Wraps an internal COM file object. It reads the file's name, actual name, index, size and
 * encryption state, copies its data out, overwrites it with or without a locale, and hands out
 * streaming download and upload objects. Calls that return another COM interface wrap the result
 * in a new StreamingFile or StreamingUploadFile, which the caller then owns and should dispose, or
 * return null when COM gives null. Optional info for an overwrite is unwrapped from its
 * FileOpOptionalInfo wrapper to the COM interface before the call. Every member throws
 * ObjectDisposedException once Dispose has cleared m_Impl.
 */
namespace AlraLios.Enterprise
{
    public partial class File : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.ISFile
    {
        /// <summary>
        /// Holds the COM object or a managed implementation. It is null after Dispose, and every
        /// member tests it first.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISFile m_Impl;
        /// <summary>
        /// Returns a separate wrapper over the same COM object; the caller owns and disposes it.
        /// </summary>
        internal AlraLios.Enterprise.ISFile Interface {
            get {
                System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // A managed implementation skips the IUnknown round trip and is reused as given.
                object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, m_Impl.GetType()) : m_Impl);
                // Releases the reference added by fetching the IUnknown pointer.
                System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
                return new AlraLios.Enterprise.File((AlraLios.Enterprise.Internal.ISFile)_TypedInterface);
            }
        }
        public AlraLios.Enterprise.Internal.File COM_CLASS {
            get {
                // Returns null after Dispose; an implementation of another class throws
                // InvalidCastException.
                return (AlraLios.Enterprise.Internal.File)m_Impl;
            }
        }
        public AlraLios.Enterprise.Internal.ISFile COM_INTERFACE {
            get {
                return m_Impl;
            }
        }
        /// <summary>
        /// Adopts impl without adding a reference, so this wrapper's Dispose releases it.
        /// </summary>
        internal File(AlraLios.Enterprise.Internal.ISFile impl)
        {
            m_Impl = impl;
        }
        public File(AlraLios.Enterprise.ISFile impl)
        {
            // The argument must be a File wrapper, or the cast throws; a null argument fails when
            // COM_INTERFACE is read.
            AlraLios.Enterprise.Internal.ISFile source = ((AlraLios.Enterprise.File)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            m_Impl = (AlraLios.Enterprise.Internal.ISFile)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }
        ~File()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only runtime callable wrappers are released, and a managed implementation is
                // just dropped. The null check makes a second call do nothing.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// localData is passed by reference so the COM call can replace the caller's variable.
        /// </summary>
        public void CopyTo(ref object localData)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.CopyTo(ref localData);
            // Keeps this wrapper reachable until the COM call returns, so the finalizer cannot
            // release the object mid-call. Every member below does the same after its call.
            System.GC.KeepAlive(m_Impl);
        }
        /// <summary>
        /// optionalInfo must be a FileOpOptionalInfo wrapper or null; another type fails the cast
        /// before the COM call. Null is passed on as no optional info.
        /// </summary>
        public void Overwrite(object localData, object optionalInfo)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // A non-null value is cast to FileOpOptionalInfo and only its COM interface is sent,
            // so the COM object never receives the managed wrapper.
            m_Impl.Overwrite(localData, optionalInfo == null ? null : (object)((AlraLios.Enterprise.FileOpOptionalInfo)optionalInfo).COM_INTERFACE);
            System.GC.KeepAlive(m_Impl);
        }
        /// <summary>
        /// Use this overload when there is no optional info; it passes null straight to COM.
        /// </summary>
        public void Overwrite(object localData)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.Overwrite(localData, null);
            System.GC.KeepAlive(m_Impl);
        }
        /// <summary>
        /// Same cast rule as Overwrite: optionalInfo must be a FileOpOptionalInfo or null.
        /// </summary>
        public AlraLios.Enterprise.StreamingUploadFile StreamingOverwrite(int size, object optionalInfo)
        {
            AlraLios.Enterprise.Internal.ISStreamingUploadFile result;
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // Unwraps optional info the same way as Overwrite; size is forwarded unchanged.
            result = m_Impl.StreamingOverwrite(size, optionalInfo == null ? null : (object)((AlraLios.Enterprise.FileOpOptionalInfo)optionalInfo).COM_INTERFACE);
            System.GC.KeepAlive(m_Impl);
            // A null COM result is returned as null instead of being wrapped; otherwise the new
            // StreamingUploadFile owns the result and should be disposed.
            if (result == null)
                return null;
            return new AlraLios.Enterprise.StreamingUploadFile(result);
        }
        public AlraLios.Enterprise.StreamingUploadFile StreamingOverwrite(int size)
        {
            AlraLios.Enterprise.Internal.ISStreamingUploadFile result;
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // Behaves like the two-argument overload called with no optional info.
            result = m_Impl.StreamingOverwrite(size, null);
            System.GC.KeepAlive(m_Impl);
            if (result == null)
                return null;
            return new AlraLios.Enterprise.StreamingUploadFile(result);
        }
        /// <summary>
        /// Passes a size of 0 and no optional info; how 0 is read is up to the COM object.
        /// </summary>
        public AlraLios.Enterprise.StreamingUploadFile StreamingOverwrite()
        {
            AlraLios.Enterprise.Internal.ISStreamingUploadFile result;
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            result = m_Impl.StreamingOverwrite(0, null);
            System.GC.KeepAlive(m_Impl);
            if (result == null)
                return null;
            return new AlraLios.Enterprise.StreamingUploadFile(result);
        }
        /// <summary>
        /// A FileOpOptionalInfo wrapper is unwrapped to its COM interface; any other value,
        /// including null, goes to COM as given.
        /// </summary>
        public void OverwriteML(string bstrLocale, object localData, object optionalInfo)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // Uses an is-test where Overwrite casts, so a value of another type reaches COM
            // unchanged instead of throwing here.
            m_Impl.OverwriteML(bstrLocale, localData, optionalInfo is AlraLios.Enterprise.FileOpOptionalInfo ? (object)((AlraLios.Enterprise.FileOpOptionalInfo)optionalInfo).COM_INTERFACE : optionalInfo);
            System.GC.KeepAlive(m_Impl);
        }
        public void OverwriteML(string bstrLocale, object localData)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // bstrLocale is passed unchanged, with null sent for optional info.
            m_Impl.OverwriteML(bstrLocale, localData, null);
            System.GC.KeepAlive(m_Impl);
        }
        public bool IsFileEncrypted()
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            bool result = m_Impl.IsFileEncrypted();
            System.GC.KeepAlive(m_Impl);
            return result;
        }
        public string Name {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                string result = m_Impl.Name;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
        public int NthFile {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                int result = m_Impl.NthFile;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
        /// <summary>
        /// Each read wraps a new COM result that the caller must dispose.
        /// </summary>
        public AlraLios.Enterprise.StreamingFile StreamingFile {
            get {
                AlraLios.Enterprise.Internal.ISStreamingFile result;
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                result = m_Impl.StreamingFile;
                System.GC.KeepAlive(m_Impl);
                // A null COM result gives null rather than a wrapper around nothing.
                if (result == null)
                    return null;
                return new AlraLios.Enterprise.StreamingFile(result);
            }
        }
        public int Size {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                int result = m_Impl.Size;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
        /// <summary>
        /// Returns null when the COM object gives none.
        /// </summary>
        public AlraLios.Enterprise.StreamingUploadFile StreamingUpload {
            get {
                AlraLios.Enterprise.Internal.ISStreamingUploadFile result;
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                // Reads the COM property anew on each access; a non-null result goes into a new
                // wrapper that the caller owns.
                result = m_Impl.StreamingUpload;
                System.GC.KeepAlive(m_Impl);
                if (result == null)
                    return null;
                return new AlraLios.Enterprise.StreamingUploadFile(result);
            }
        }
        public string ActualName {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                // ActualName is a COM property separate from Name, and this wrapper does not
                // relate the two.
                string result = m_Impl.ActualName;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
    }
}
