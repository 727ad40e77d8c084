/*
 * Wraps the COM object for paginated text export, with LinesPerPage and CharactersPerInch as its
 * options, and owns one reference to it in m_Impl. The reference is adopted from a
 * FormatInfoFactory or another TextFormatPaginated, or handed over by the Interface getter. Both
 * options throw ObjectDisposedException once Dispose or the finalizer has nulled m_Impl; otherwise
 * they forward to the COM object.
 */
using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
    public partial class TextFormatPaginated: System.MarshalByRefObject, System.IDisposable, ISTextFormatPaginated
    {
        /// <summary>
        /// Owned reference, set to null by Dispose; the option accessors test for that.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated m_Impl;
        #region Constructors and Destructors
          /// <summary>
          /// Yields a new TextFormatPaginated each time. For a COM m_Impl it wraps a typed object
          /// resolved through the IUnknown; for a managed one it wraps m_Impl itself.
          /// </summary>
          internal ISTextFormatPaginated Interface
        {
            get
            {
                IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)m_Impl);
                object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : (object)m_Impl);
                // Cancels the AddRef from GetIUnknownForObject after the lookup that needed the
                // pointer.
                System.Runtime.InteropServices.Marshal.Release(obj);
                object    impl     =  new TextFormatPaginated((AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated)typedObj);

                return (ISTextFormatPaginated)impl;
            }

        }

        /// <summary>
        /// Throws InvalidCastException for any other implementation; null after Dispose.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.TextFormatPaginated COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.TextFormatPaginated) m_Impl;
            }
        }
        public  AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated) m_Impl;
            }
        }
        /// <summary>
        /// Resolves the factory's object the same way Interface resolves m_Impl.
        /// </summary>
        public TextFormatPaginated( FormatInfoFactory existingObject)
        {
            IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)existingObject.COM_INTERFACE);
            object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, ((object)existingObject.COM_INTERFACE).GetType()) : (object)existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(obj);
            // Throws InvalidCastException if the factory's object lacks the paginated-text
            // interface.
            this.m_Impl =   (AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated) typedObj;
        }

        public static explicit operator TextFormatPaginated(FormatInfoFactory existingObject)
        {
            return new TextFormatPaginated(existingObject);
        }

        /// <summary>
        /// No round trip here; the caller supplies an already resolved object.
        /// </summary>
        internal TextFormatPaginated(AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated impl) { this.m_Impl = impl; }

        /// <summary>
        /// Requires a TextFormatPaginated instance. The new wrapper holds its own reference to the
        /// COM object, so disposing either one leaves the other usable.
        /// </summary>
        public TextFormatPaginated( ISTextFormatPaginated impl)
        {
            // A disposed source wrapper yields null, so the new wrapper starts disposed and its
            // options throw.
            AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated src = ((TextFormatPaginated)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        /// <summary>
        /// Releases the reference on the finalizer thread if Dispose was skipped.
        /// </summary>
        ~TextFormatPaginated()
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
            // Runs on repeat calls as well, which only suppress finalization again.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region TextFormatPaginated Properties Interface

        /// <summary>
        /// There is no check for zero or negative values; the integer goes to the COM object as
        /// given, and KeepAlive keeps m_Impl reachable until the call returns.
        /// </summary>
        public int LinesPerPage 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                int    localResult = m_Impl.LinesPerPage;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.LinesPerPage =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }

        /// <summary>
        /// Forwarded the same way as LinesPerPage, unchecked.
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
