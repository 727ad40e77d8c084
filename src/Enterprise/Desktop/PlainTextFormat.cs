/*
 * Wraps the COM object for plain-text export options, whose only setting here is
 * CharactersPerInch, in a disposable class that owns one reference in m_Impl. Constructors take
 * the reference from a FormatInfoFactory or another PlainTextFormat, or internally from the
 * Interface getter. Once Dispose or the finalizer nulls m_Impl, CharactersPerInch throws
 * ObjectDisposedException.
 */
using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
    public partial class PlainTextFormat: System.MarshalByRefObject, System.IDisposable, ISPlainTextFormat
    {
        /// <summary>
        /// The one COM reference this wrapper releases in Dispose; null afterwards.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat m_Impl;
        #region Ctors and Dtors
        /// <summary>
        /// Returns a separate PlainTextFormat for the same object on every read. When m_Impl is a
        /// COM reference, the new wrapper is built from a typed object looked up through the
        /// IUnknown.
        /// </summary>
        internal ISPlainTextFormat Interface
        {
            get
            {
                IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)m_Impl);
                object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : (object)m_Impl);
                // Undoes the AddRef made by GetIUnknownForObject once the typed object exists.
                System.Runtime.InteropServices.Marshal.Release(obj);
                object    impl     =  new PlainTextFormat((AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat)typedObj);

                return (ISPlainTextFormat)impl;
            }

        }

        public  AlraLios.Enterprise.Desktop.Internal.PlainTextFormat COM_CLASS
        {
            get
            {
                // Fails with InvalidCastException when m_Impl is not the concrete class; null
                // after Dispose.
                return (AlraLios.Enterprise.Desktop.Internal.PlainTextFormat) m_Impl;
            }
        }
        public  AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat) m_Impl;
            }
        }
        /// <summary>
        /// A factory whose object lacks the plain-text interface makes the final cast throw
        /// InvalidCastException.
        /// </summary>
        public PlainTextFormat( FormatInfoFactory existingObject)
        {
            IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)existingObject.COM_INTERFACE);
            object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, ((object)existingObject.COM_INTERFACE).GetType()) : (object)existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(obj);
            this.m_Impl =   (AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat) typedObj;
        }

        public static explicit operator PlainTextFormat(FormatInfoFactory existingObject)
        {
            return new PlainTextFormat(existingObject);
        }

        /// <summary>
        /// Takes impl as given; Interface has already resolved the typed object.
        /// </summary>
        internal PlainTextFormat( AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat impl) { this.m_Impl = impl; }

        /// <summary>
        /// Only a PlainTextFormat instance is accepted. The new wrapper holds its own reference to
        /// the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public PlainTextFormat( ISPlainTextFormat impl)
        {
            // A disposed source wrapper yields a null src, so the new wrapper is disposed from the
            // start.
            AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat src = ((PlainTextFormat)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        ~PlainTextFormat()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only a COM object has a reference count to release; a managed implementation is
                // just dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject((object)this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_Impl);
                this.m_Impl = null;
    }
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region SPlainTextFormat Properties Interface

        /// <summary>
        /// The value goes to the COM object unchecked, and KeepAlive holds m_Impl reachable until
        /// that call ends.
        /// </summary>
        public int CharactersPerInch 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                int    localResult = m_Impl.CharactersPerInch;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.CharactersPerInch =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }
        #endregion
    }
}
