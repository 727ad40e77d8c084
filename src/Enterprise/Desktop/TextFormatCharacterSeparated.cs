/*
 * Exposes the COM object for character-separated text export through a disposable wrapper that
 * owns one reference in m_Impl. Its string options (Quote, Separator, Delimiter), two flags and
 * three enum settings are each read and written straight through to the COM object. The reference
 * comes from a FormatInfoFactory, from another wrapper of this class, or from the Interface getter
 * via the internal constructor. Dispose, whether called directly or from the finalizer, releases
 * the reference and nulls it; after that every option throws ObjectDisposedException.
 */
using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
    public partial class TextFormatCharacterSeparated: System.MarshalByRefObject, System.IDisposable, ISTextFormatCharacterSeparated
    {
        /// <summary>
        /// Held COM reference; null means disposed, and each option accessor checks for that before
        /// forwarding.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated m_Impl;
        #region Constructors and Destructors
        /// <summary>
        /// Every read produces a new TextFormatCharacterSeparated. A COM m_Impl is resolved through
        /// its IUnknown into a typed object of the same runtime type, while a managed one is passed
        /// straight on.
        /// </summary>
        internal ISTextFormatCharacterSeparated Interface
        {
            get
            {
                IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)m_Impl);
                object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : (object)m_Impl);
                // Returns the count GetIUnknownForObject added; it must follow the typed lookup,
                // which still uses the pointer.
                System.Runtime.InteropServices.Marshal.Release(obj);
                object    impl     =  new TextFormatCharacterSeparated((AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated)typedObj);

                return (ISTextFormatCharacterSeparated)impl;
            }

        }

        /// <summary>
        /// A cast, not a check: another implementation of the interface throws
        /// InvalidCastException, and a disposed wrapper yields null.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.TextFormatCharacterSeparated COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.TextFormatCharacterSeparated) m_Impl;
            }
        }
        /// <summary>
        /// The raw stored reference, read without a disposal check.
        /// </summary>
        public  AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated) m_Impl;
            }
        }
        /// <summary>
        /// Takes the factory's object through the same IUnknown round trip as Interface.
        /// </summary>
        public TextFormatCharacterSeparated( FormatInfoFactory existingObject)
        {
            IntPtr    obj      =  System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)existingObject.COM_INTERFACE);
            object    typedObj =  (System.Runtime.InteropServices.Marshal.IsComObject((object)existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, ((object)existingObject.COM_INTERFACE).GetType()) : (object)existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(obj);
            // Throws InvalidCastException if the factory's object does not implement the
            // character-separated interface.
            this.m_Impl =   (AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated) typedObj;
        }

        /// <summary>
        /// Conversion from a factory by cast; each use makes a new wrapper.
        /// </summary>
        public static explicit operator TextFormatCharacterSeparated(FormatInfoFactory existingObject)
        {
            return new TextFormatCharacterSeparated(existingObject);
        }

        /// <summary>
        /// Stores impl as given, for Interface, which has already resolved it.
        /// </summary>
        internal TextFormatCharacterSeparated(AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated impl) { this.m_Impl = impl; }

        /// <summary>
        /// Only accepts a TextFormatCharacterSeparated instance. The new wrapper holds its own
        /// reference to the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public TextFormatCharacterSeparated( ISTextFormatCharacterSeparated impl)
        {
            // A disposed wrapper passed in gives a null src, so the COM block is skipped and this
            // wrapper starts out disposed.
            AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated src = ((TextFormatCharacterSeparated)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        /// <summary>
        /// Finalizer path for wrappers that were never disposed; it releases the COM reference on
        /// the finalizer thread.
        /// </summary>
        ~TextFormatCharacterSeparated()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Non-COM implementations have no reference count, so they are only dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject((object)this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_Impl);
                this.m_Impl = null;
    }
            // Runs on every call, so repeated Dispose calls only suppress finalization again.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region TextFormatCharacterSeparated Properties Interface

        /// <summary>
        /// Each accessor checks m_Impl, calls the COM object, then calls GC.KeepAlive so m_Impl
        /// stays reachable until the call has returned.
        /// </summary>
        public string Quote 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                string    localResult = m_Impl.Quote;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                // The string passes through untouched; no null or empty check happens here.
                m_Impl.Quote =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }

        /// <summary>
        /// Forwarded like Quote, with no length or content check on the string.
        /// </summary>
        public string Separator 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                string    localResult = m_Impl.Separator;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.Separator =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }

        /// <summary>
        /// The flag is forwarded unchanged in both directions.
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

        /// <summary>
        /// The enum value is passed through without a range check, so any integer cast to
        /// CeSVExportMode reaches the COM object.
        /// </summary>
        public CeSVExportMode ExportMode 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                CeSVExportMode    localResult = m_Impl.ExportMode;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.ExportMode =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }

        /// <summary>
        /// The same pass-through as ExportMode, for its own enum type.
        /// </summary>
        public CeReportSectionsOption ReportSectionsOption 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                CeReportSectionsOption    localResult = m_Impl.ReportSectionsOption;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.ReportSectionsOption =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }

        /// <summary>
        /// Forwarded unchecked, like the other section option.
        /// </summary>
        public CeGroupSectionsOption GroupSectionsOption 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                CeGroupSectionsOption    localResult = m_Impl.GroupSectionsOption;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.GroupSectionsOption =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }

        /// <summary>
        /// Another string option, forwarded with the same disposal check and KeepAlive as Quote and
        /// Separator.
        /// </summary>
        public string Delimiter 
        { 
            get 
            { 
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                string    localResult = m_Impl.Delimiter;
                System.GC.KeepAlive((object)m_Impl);
                return localResult;
 }

             set 
            { 
                         
                if ( m_Impl == null )
                          throw new ObjectDisposedException(this.GetType().ToString());
                m_Impl.Delimiter =  value; 
                System.GC.KeepAlive((object)m_Impl);
            } 
         }
        #endregion
    }
}
