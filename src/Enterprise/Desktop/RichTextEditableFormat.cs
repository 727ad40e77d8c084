/*
 * Puts the COM object for editable rich-text export options behind a disposable managed class that
 * owns one reference in m_Impl. Callers set the page range, the all-pages flag and
 * PageBreakAfterEachReportPage. Every accessor checks m_Impl and throws ObjectDisposedException
 * after disposal; otherwise it forwards to the COM object. The reference is obtained from a
 * FormatInfoFactory, copied from another RichTextEditableFormat, or passed in by the Interface
 * getter through the internal constructor.
 */
using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
    public partial class RichTextEditableFormat: System.MarshalByRefObject, System.IDisposable, ISRichTextEditableFormat
    {
        /// <summary>
        /// Cleared by Dispose; a null value is how every option accessor detects a disposed
        /// wrapper.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat m_Impl;
        #region Constructors and Destructors
        /// <summary>
        /// A COM m_Impl is turned into its IUnknown and back into a typed object of the same
        /// runtime type, while a managed m_Impl is used directly. Either way the result is wrapped
        /// in a new RichTextEditableFormat.
        /// </summary>
        internal ISRichTextEditableFormat Interface
        {
            get
            {
                IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)m_Impl);
                object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : (object)m_Impl);
                // Drops the extra count that GetIUnknownForObject added, once it is no longer
                // needed.
                System.Runtime.InteropServices.Marshal.Release(obj);
                object    impl     =  new RichTextEditableFormat((AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat)typedObj);

                return (ISRichTextEditableFormat)impl;
            }

        }

        /// <summary>
        /// Casts rather than checks, so any other implementation raises InvalidCastException; after
        /// Dispose the result is null.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.RichTextEditableFormat COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.RichTextEditableFormat) m_Impl;
            }
        }
        /// <summary>
        /// Gives the stored reference back with no disposal check, so it may be null.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat) m_Impl;
            }
        }
        public RichTextEditableFormat( FormatInfoFactory existingObject)
        {
            IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)existingObject.COM_INTERFACE);
            // The same IUnknown round trip as Interface, applied to the factory's object; a
            // managed object passes straight through.
            object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, ((object)existingObject.COM_INTERFACE).GetType()) : (object)existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(obj);
            // Throws InvalidCastException if the factory's object does not implement
            // ISRichTextEditableFormat.
            this.m_Impl =   (AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat) typedObj;
        }

        /// <summary>
        /// Explicit conversion from a factory; each use creates a new wrapper.
        /// </summary>
        public static explicit operator RichTextEditableFormat(FormatInfoFactory existingObject)
        {
            return new RichTextEditableFormat(existingObject);
        }

        internal RichTextEditableFormat(AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat impl) { this.m_Impl = impl; }

        /// <summary>
        /// Only another RichTextEditableFormat wrapper is accepted. The new wrapper holds its own
        /// reference to the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public RichTextEditableFormat( ISRichTextEditableFormat impl)
        {
            // Passing a wrapper that was already disposed leaves src null, so the COM block is
            // skipped and this wrapper starts disposed.
            AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat src = ((RichTextEditableFormat)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        /// <summary>
        /// Covers wrappers that were never disposed, releasing their COM reference on the finalizer
        /// thread.
        /// </summary>
        ~RichTextEditableFormat()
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
            // Runs even when m_Impl was already null, so repeated calls just suppress finalization
            // again.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region IFormatInfo Interface

        /// <summary>
        /// Every accessor follows the same order: disposal check, COM call, then GC.KeepAlive so
        /// m_Impl stays reachable until the call returns.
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
        /// The page number goes to the COM object as given; nothing here checks its range or its
        /// order against EndPageNumber.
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

        /// <summary>
        /// The only member beyond the page-range options; it is forwarded the same way.
        /// </summary>
        public bool PageBreakAfterEachReportPage 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                bool    localResult = m_Impl.PageBreakAfterEachReportPage;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.PageBreakAfterEachReportPage =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }
        #endregion
    }
}
