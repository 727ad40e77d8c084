/*
 * Holds one reference to the COM object for PDF export options and exposes its page range and
 * bookmark settings as managed properties. The reference comes from a FormatInfoFactory, from
 * another PDFFormat, or, through the internal constructor, from the Interface getter. Each option
 * property checks m_Impl and throws ObjectDisposedException once Dispose or the finalizer has
 * cleared it; otherwise it forwards the call. A second Dispose finds the field null and releases
 * nothing more.
 */
using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
    public partial class PDFFormat: System.MarshalByRefObject, System.IDisposable, ISPDFFormat
    {
        /// <summary>
        /// Null marks a disposed wrapper; the option properties and Dispose test it before use.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISPDFFormat m_Impl;
        #region Constructors and Destructors
        /// <summary>
        /// Each read builds a new PDFFormat around the same object. A COM reference goes through
        /// its IUnknown to get a typed object of m_Impl's runtime type, while a managed
        /// implementation is reused as is.
        /// </summary>
        internal ISPDFFormat Interface
        {
            get
            {
                IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)m_Impl);
                object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : (object)m_Impl);
                // Balances the count added by GetIUnknownForObject, and comes after the typed
                // lookup so the pointer stays valid while it is used.
                System.Runtime.InteropServices.Marshal.Release(obj);
                object    impl     =  new PDFFormat((AlraLios.Enterprise.Desktop.Internal.ISPDFFormat)typedObj);

                return (ISPDFFormat)impl;
            }

        }

        /// <summary>
        /// Throws InvalidCastException if m_Impl is another implementation of the interface, and
        /// returns null after Dispose.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.PDFFormat COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.PDFFormat) m_Impl;
            }
        }
        public  AlraLios.Enterprise.Desktop.Internal.ISPDFFormat COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISPDFFormat) m_Impl;
            }
        }
        /// <summary>
        /// Adopts the factory's object with the same IUnknown round trip as Interface. The last
        /// cast throws InvalidCastException if that object does not implement the PDF options
        /// interface.
        /// </summary>
        public PDFFormat( FormatInfoFactory existingObject)
        {
            IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)existingObject.COM_INTERFACE);
            object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, ((object)existingObject.COM_INTERFACE).GetType()) : (object)existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(obj);
            this.m_Impl =   (AlraLios.Enterprise.Desktop.Internal.ISPDFFormat) typedObj;
        }

        public static explicit operator PDFFormat(FormatInfoFactory existingObject)
        {
            return new PDFFormat(existingObject);
        }

        /// <summary>
        /// Stores impl with no reference round trip, since Interface has already done it.
        /// </summary>
        internal PDFFormat(AlraLios.Enterprise.Desktop.Internal.ISPDFFormat impl) { this.m_Impl = impl; }

        /// <summary>
        /// Only a PDFFormat instance can be passed here, or the cast throws. The new wrapper holds
        /// its own reference to the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public PDFFormat( ISPDFFormat impl)
        {
            // If impl is a disposed PDFFormat, src is null and the block below is skipped. The new
            // wrapper then starts disposed, so its properties throw ObjectDisposedException.
            AlraLios.Enterprise.Desktop.Internal.ISPDFFormat src = ((PDFFormat)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISPDFFormat)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        /// <summary>
        /// Releases the COM reference on the finalizer thread when Dispose was never called.
        /// </summary>
        ~PDFFormat()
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
            // Runs on repeat calls too, so a disposed wrapper does not stay queued for
            // finalization.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region IFormatInfo Interface

        /// <summary>
        /// GC.KeepAlive after the COM call keeps m_Impl reachable until that call has returned; the
        /// value is passed through unchecked.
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

                if (m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.ExportAllPages = value;
                System.GC.KeepAlive((object)m_Impl);
            }

 }

        /// <summary>
        /// There is no range check here, and nothing ties this value to EndPageNumber; the COM
        /// object receives it as given.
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

                if (m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.StartPageNumber = value;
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

                if (m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.EndPageNumber = value;
                System.GC.KeepAlive((object)m_Impl);
            }

 }

        public bool CreateBookmarksFromGroupTree 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                bool    localResult = m_Impl.CreateBookmarksFromGroupTree;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
             }

            set
            {

                if (m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.CreateBookmarksFromGroupTree = value;
                System.GC.KeepAlive((object)m_Impl);
            }

 }
        #endregion
    }
}
