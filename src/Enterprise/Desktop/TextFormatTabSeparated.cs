/*
 * Owns one COM reference for tab-separated text export options and exposes the IsSameNumber and
 * IsSameDate flags as properties that read and write through it. A FormatInfoFactory, another
 * TextFormatTabSeparated or the Interface getter provides the reference. Dispose and the finalizer
 * release it and clear m_Impl, after which both flags throw ObjectDisposedException.
 */
using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
    public partial class TextFormatTabSeparated: System.MarshalByRefObject, System.IDisposable, ISTextFormatTabSeparated
    {
        /// <summary>
        /// Null marks the wrapper as disposed.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated m_Impl;
        #region Constructors and Destructors
        /// <summary>
        /// Every read wraps the same underlying object in a new TextFormatTabSeparated; a COM
        /// m_Impl is first resolved through its IUnknown to a typed object of its runtime type.
        /// </summary>
        internal ISTextFormatTabSeparated Interface
        {
            get
            {
                IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)m_Impl);
                object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : (object)m_Impl);
                // Gives back the reference GetIUnknownForObject took, once the typed object no
                // longer needs the pointer.
                System.Runtime.InteropServices.Marshal.Release(obj);
                object    impl     =  new TextFormatTabSeparated((AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated)typedObj);

                return (ISTextFormatTabSeparated)impl;
            }

        }

        /// <summary>
        /// InvalidCastException when m_Impl is not the concrete class; null after disposal.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.TextFormatTabSeparated COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.TextFormatTabSeparated) m_Impl;
            }
        }
        /// <summary>
        /// Returns the stored reference with no disposal check.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated) m_Impl;
            }
        }
        /// <summary>
        /// The same IUnknown round trip as Interface, applied to the factory's object.
        /// </summary>
        public TextFormatTabSeparated( FormatInfoFactory existingObject)
        {
            IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)existingObject.COM_INTERFACE);
            object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, ((object)existingObject.COM_INTERFACE).GetType()) : (object)existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(obj);
            // Throws InvalidCastException if the factory's object does not implement the
            // tab-separated interface.
            this.m_Impl =   (AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated) typedObj;
        }

        /// <summary>
        /// Cast-style conversion from a factory, creating a new wrapper each time.
        /// </summary>
        public static explicit operator TextFormatTabSeparated(FormatInfoFactory existingObject)
        {
            return new TextFormatTabSeparated(existingObject);
        }

        /// <summary>
        /// Stores the already resolved object that Interface passes in.
        /// </summary>
        internal TextFormatTabSeparated(AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated impl) { this.m_Impl = impl; }

        /// <summary>
        /// Only a TextFormatTabSeparated instance works here. The new wrapper holds its own
        /// reference to the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public TextFormatTabSeparated( ISTextFormatTabSeparated impl)
        {
            // Passing a disposed wrapper makes src null, so this one is disposed from the start.
            AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated src = ((TextFormatTabSeparated)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        /// <summary>
        /// Releases the reference on the finalizer thread when Dispose was never called.
        /// </summary>
        ~TextFormatTabSeparated()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // A managed implementation is just dropped, since only COM objects carry a
                // reference count.
                if (System.Runtime.InteropServices.Marshal.IsComObject((object)this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_Impl);
                this.m_Impl = null;
    }
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region TextFormatTabSeparated Properties Interface

        /// <summary>
        /// The flag is forwarded unchanged; KeepAlive afterwards keeps m_Impl reachable until the
        /// COM call has returned.
        /// </summary>
        public bool IsSameNumber 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                bool    localResult = m_Impl.IsSameNumber;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.IsSameNumber =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }

        /// <summary>
        /// Same check, forward and KeepAlive as IsSameNumber.
        /// </summary>
        public bool IsSameDate 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                bool    localResult = m_Impl.IsSameDate;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.IsSameDate =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }
        #endregion
    }
}
