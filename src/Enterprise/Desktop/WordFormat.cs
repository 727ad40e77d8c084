/*
 * Gives managed callers a disposable wrapper over the COM object behind WordFormat, exposing the
 * all-pages flag and the start and end page numbers. The wrapper owns one reference in m_Impl,
 * obtained from a FormatInfoFactory, from another WordFormat, or from the Interface getter through
 * the internal constructor. Each property forwards to the COM object while m_Impl is set and
 * throws ObjectDisposedException after Dispose or the finalizer clears it.
 */
using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
    public partial class WordFormat: System.MarshalByRefObject, System.IDisposable, ISWordFormat
    {
        /// <summary>
        /// The COM reference that Dispose releases and nulls.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISWordFormat m_Impl;
        #region Ctors and Dtors
         /// <summary>
         /// Returns a new WordFormat on each read. A COM m_Impl goes through its IUnknown to a
         /// typed object of the same runtime type, while a managed one is reused.
         /// </summary>
         internal ISWordFormat Interface
        {
            get
            {
                IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)m_Impl);
                object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : (object)m_Impl);
                // Removes the count GetIUnknownForObject added, after the typed lookup has used
                // the pointer.
                System.Runtime.InteropServices.Marshal.Release(obj);
                object    impl     =  new WordFormat((AlraLios.Enterprise.Desktop.Internal.ISWordFormat)typedObj);

                return (ISWordFormat)impl;
            }

        }

        /// <summary>
        /// Throws InvalidCastException for another implementation; null once disposed.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.WordFormat COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.WordFormat) m_Impl;
            }
        }
        public  AlraLios.Enterprise.Desktop.Internal.ISWordFormat COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISWordFormat) m_Impl;
            }
        }
        /// <summary>
        /// The factory's object goes through the same IUnknown round trip as Interface.
        /// </summary>
        public WordFormat( FormatInfoFactory existingObject)
        {
            IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)existingObject.COM_INTERFACE);
            object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, ((object)existingObject.COM_INTERFACE).GetType()) : (object)existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(obj);
            // Throws InvalidCastException if the factory's object does not implement ISWordFormat.
            this.m_Impl =   (AlraLios.Enterprise.Desktop.Internal.ISWordFormat) typedObj;
        }

        /// <summary>
        /// Explicit cast from a factory; each conversion builds a new wrapper.
        /// </summary>
        public static explicit operator WordFormat(FormatInfoFactory existingObject)
        {
            return new WordFormat(existingObject);
        }

        /// <summary>
        /// Keeps impl directly, for Interface, which has already resolved it.
        /// </summary>
        internal WordFormat(AlraLios.Enterprise.Desktop.Internal.ISWordFormat impl) { this.m_Impl = impl; }

        /// <summary>
        /// Only accepts another WordFormat wrapper. Any other ISWordFormat implementation fails the
        /// cast with InvalidCastException. The new wrapper holds its own reference to the COM
        /// object, so disposing either one leaves the other usable.
        /// </summary>
        public WordFormat( ISWordFormat impl)
        {
            // A disposed WordFormat passed in yields a null src, so the new wrapper starts
            // disposed.
            AlraLios.Enterprise.Desktop.Internal.ISWordFormat src = ((WordFormat)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISWordFormat)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        /// <summary>
        /// Releases the COM reference on the finalizer thread if Dispose never ran.
        /// </summary>
        ~WordFormat()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject((object)this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_Impl);
                this.m_Impl = null;
            }
            // Runs even when nothing was left to release, so later calls only suppress
            // finalization again.
            System.GC.SuppressFinalize(this);
    	}
    #endregion

    #region Properties
        /// <summary>
        /// The value is forwarded unchecked; GC.KeepAlive after the COM call keeps m_Impl reachable
        /// until it has returned.
        /// </summary>
        public bool ExportAllPages 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                bool    localResult = m_Impl.ExportAllPages;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.ExportAllPages =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }

        /// <summary>
        /// There is no range check and no comparison with EndPageNumber; the COM object gets the
        /// number as given.
        /// </summary>
        public int StartPageNumber 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                int    localResult = m_Impl.StartPageNumber;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.StartPageNumber =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }

        public int EndPageNumber 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                int    localResult = m_Impl.EndPageNumber;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.EndPageNumber =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }
    #endregion
    }
}
