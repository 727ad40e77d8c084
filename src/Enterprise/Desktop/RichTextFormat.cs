/*
 * Keeps one COM reference for rich-text export options and exposes the all-pages flag and page
 * range as properties that forward to it. A FormatInfoFactory, another RichTextFormat, or the
 * Interface getter supplies the reference. After Dispose or finalization clears m_Impl, each
 * property throws ObjectDisposedException naming the wrapper's runtime type.
 */
using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
    public partial class RichTextFormat: System.MarshalByRefObject, System.IDisposable, ISRichTextFormat
    {
        /// <summary>
        /// The owned reference; Dispose releases it and sets it to null.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat m_Impl;
        #region Constructors and Destructors
        /// <summary>
        /// When m_Impl is a COM reference, this resolves its IUnknown to a typed object; otherwise
        /// m_Impl is kept as is. The result goes to the internal constructor, so each read returns
        /// a new wrapper.
        /// </summary>
        internal ISRichTextFormat Interface
        {
            get
            {
                IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)m_Impl);
                object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : (object)m_Impl);
                // Pairs with GetIUnknownForObject, whose added count would otherwise stay on the
                // object.
                System.Runtime.InteropServices.Marshal.Release(obj);
                object    impl     =  new RichTextFormat((AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat)typedObj);

                return (ISRichTextFormat)impl;
            }

        }

        /// <summary>
        /// InvalidCastException if m_Impl is not the concrete class; null once disposed.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.RichTextFormat COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.RichTextFormat) m_Impl;
            }
        }
        public  AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat) m_Impl;
            }
        }
        /// <summary>
        /// The same IUnknown round trip as Interface, applied to the factory's object.
        /// </summary>
        public RichTextFormat( FormatInfoFactory existingObject)
        {
            IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)existingObject.COM_INTERFACE);
            object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, ((object)existingObject.COM_INTERFACE).GetType()) : (object)existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(obj);
            // Throws InvalidCastException when the factory's object lacks the rich-text interface.
            this.m_Impl =   (AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat) typedObj;
        }

        /// <summary>
        /// Lets a factory be converted with a cast expression; a new wrapper results each time.
        /// </summary>
        public static explicit operator RichTextFormat(FormatInfoFactory existingObject)
        {
            return new RichTextFormat(existingObject);
        }

        /// <summary>
        /// Keeps impl directly with no round trip; Interface calls it with an object it has just
        /// resolved.
        /// </summary>
        internal RichTextFormat(AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat impl) { this.m_Impl = impl; }

        /// <summary>
        /// Requires a RichTextFormat instance, and any other implementation fails the cast. The new
        /// wrapper holds its own reference to the COM object, so disposing either one leaves the
        /// other usable.
        /// </summary>
        public RichTextFormat( ISRichTextFormat impl)
        {
            // A disposed source wrapper gives a null src, so this wrapper begins disposed.
            AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat src = ((RichTextFormat)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        /// <summary>
        /// Releases the reference from the finalizer thread when no one called Dispose.
        /// </summary>
        ~RichTextFormat()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // ReleaseComObject is called only for a COM object; a managed implementation is
                // just dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject((object)this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_Impl);
                this.m_Impl = null;
    }
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region IFormatInfo Interface

        /// <summary>
        /// GC.KeepAlive after the COM call keeps m_Impl reachable until the call has returned; the
        /// value is not checked here.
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
        /// There is no check against EndPageNumber or any range; the COM object gets the value as
        /// passed.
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
        #endregion
    }
}
