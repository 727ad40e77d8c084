/*
 * Wraps an object holding the Webi server's audit flags in a managed class that forwards each
 * boolean flag to it. One reference lives in m_Impl: constructors either adopt an interface as
 * given or map another wrapper's COM object through its IUnknown, so this wrapper holds a count of
 * its own. Every property checks m_Impl first and throws ObjectDisposedException once it is null,
 * then forwards the get or set. Dispose, or the finalizer if Dispose was never called, releases
 * that reference and clears the field.
 */
namespace AlraLios.Enterprise.Admin
{
    using AlraLios.Enterprise.Admin.Internal;
    using System;
    using System.Runtime.InteropServices;

    public partial class WebiServerAuditAdmin : MarshalByRefObject, IDisposable, ISWebiServerAuditAdmin
    {
        /// <summary>
        /// The one object this wrapper forwards to; null after Dispose, or from construction when
        /// given a disposed wrapper, and every property tests it first so later use throws
        /// ObjectDisposedException instead of reaching a released object.
        /// </summary>
        private AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin m_Impl;
        /// <summary>
        /// Builds a second wrapper over the same object rather than returning this one; for a COM
        /// object the runtime adds a count for it, so disposing the returned wrapper releases only
        /// that count and leaves this one usable.
        /// </summary>
        internal ISWebiServerAuditAdmin Interface
        {
            get
            {
                // GetIUnknownForObject adds a COM reference to the pointer it returns; the Release
                // below drops it once the typed object is in hand.
                IntPtr iUnknownForObject = Marshal.GetIUnknownForObject(this.m_Impl);
                // Only a COM object is re-mapped; a managed implementation is passed through
                // unchanged, so both wrappers share it and Dispose has no count to release.
                object objectForIUnknown = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknownForObject, this.m_Impl.GetType()) : this.m_Impl);
                Marshal.Release(iUnknownForObject);
                // The internal constructor adopts the object as is, so the new wrapper owns the
                // count just added.
                return (ISWebiServerAuditAdmin) new WebiServerAuditAdmin((AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin) objectForIUnknown);
            }
        }

        /// <summary>
        /// Casts m_Impl to the coclass type: returns null after Dispose and throws
        /// InvalidCastException if the object behind m_Impl cannot be converted to that type.
        /// </summary>
        public AlraLios.Enterprise.Admin.Internal.WebiServerAuditAdmin COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Admin.Internal.WebiServerAuditAdmin) this.m_Impl;
            }
        }

        /// <summary>
        /// Returns m_Impl itself with no added reference, so a caller shares this wrapper's count
        /// and the object can be released under them when this wrapper is disposed.
        /// </summary>
        public AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin COM_INTERFACE
        {
            get
            {
                return this.m_Impl;
            }
        }

        /// <summary>
        /// Views another wrapper's COM object through the Webi interface. existingObject and its
        /// COM_INTERFACE must be non-null or the first line throws, and the final cast throws
        /// InvalidCastException if the object does not support the Webi interface. For a COM object
        /// the new wrapper holds its own count, so disposing either wrapper leaves the other
        /// working.
        /// </summary>
        public WebiServerAuditAdmin(AlraLios.Enterprise.Admin.ServerAuditAdmin existingObject)
        {
            IntPtr iUnknownForObject = Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            object objectForIUnknown = (Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(iUnknownForObject, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            Marshal.Release(iUnknownForObject);
            this.m_Impl = (AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin) objectForIUnknown;
        }

        /// <summary>
        /// Each cast makes a new wrapper holding its own reference, so every cast result needs its
        /// own Dispose.
        /// </summary>
        public static explicit operator WebiServerAuditAdmin(AlraLios.Enterprise.Admin.ServerAuditAdmin existingObject)
        {
            return new WebiServerAuditAdmin(existingObject);
        }

        /// <summary>
        /// Takes impl as is, without adding a reference: this wrapper's Dispose will release the
        /// count the caller handed over, so the caller must not release it as well.
        /// </summary>
        internal WebiServerAuditAdmin(AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin impl)
        {
            this.m_Impl = impl;
        }

        /// <summary>
        /// impl must be a WebiServerAuditAdmin: any other implementation makes the cast throw
        /// InvalidCastException, and null gives a NullReferenceException when COM_INTERFACE is
        /// read. If impl is already disposed, src is null and this wrapper starts out disposed, so
        /// every property throws ObjectDisposedException.
        /// </summary>
        public WebiServerAuditAdmin(AlraLios.Enterprise.Admin.ISWebiServerAuditAdmin impl)
        {
            AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin src = ((WebiServerAuditAdmin) impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && Marshal.IsComObject(src))
            {
                IntPtr unk = Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        /// <summary>
        /// Releases the reference for a wrapper that was never disposed; Dispose calls
        /// GC.SuppressFinalize, so after an explicit Dispose this does not run.
        /// </summary>
        ~WebiServerAuditAdmin()
        {
            this.Dispose();
        }

        /// <summary>
        /// Can be called repeatedly: a second call finds m_Impl null and only repeats
        /// SuppressFinalize.
        /// </summary>
        public virtual void Dispose()
        {
            if (this.m_Impl != null)
            {
                // ReleaseComObject drops the runtime callable wrapper's count by this wrapper's
                // reference; wrappers built by the public constructor hold their own.
                if (Marshal.IsComObject(this.m_Impl)) Marshal.ReleaseComObject(this.m_Impl);
                // Clearing the field after the release means a second Dispose cannot release the
                // same count twice.
                this.m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each flag property runs the same three steps: throw ObjectDisposedException when m_Impl
        /// is null, forward the get or set to the object, then GC.KeepAlive(m_Impl). No value is
        /// cached in the wrapper, so every read asks the object.
        /// </summary>
        public bool ListOfUniversesRetrieved
        {
            get
            {
                if (this.m_Impl == null)
                {
                    // base.GetType() gives the runtime type, so a subclass's full name appears in
                    // the message.
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool listOfUniversesRetrieved = this.m_Impl.ListOfUniversesRetrieved;
                // Reading this.m_Impl here keeps the wrapper reachable until the forwarded call
                // has returned, so its finalizer cannot release the object mid-call.
                GC.KeepAlive(this.m_Impl);
                return listOfUniversesRetrieved;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                // The value goes straight to the object; nothing is stored in the wrapper.
                this.m_Impl.ListOfUniversesRetrieved = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public bool DocumentSavedToRepository
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool documentSavedToRepository = this.m_Impl.DocumentSavedToRepository;
                GC.KeepAlive(this.m_Impl);
                return documentSavedToRepository;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.DocumentSavedToRepository = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public bool DocumentRead
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool documentRead = this.m_Impl.DocumentRead;
                GC.KeepAlive(this.m_Impl);
                return documentRead;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.DocumentRead = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        /// <summary>
        /// Same check, forward and KeepAlive steps as ListOfUniversesRetrieved, applied to the
        /// UniverseSelected flag.
        /// </summary>
        public bool UniverseSelected
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool universeSelected = this.m_Impl.UniverseSelected;
                GC.KeepAlive(this.m_Impl);
                return universeSelected;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.UniverseSelected = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public bool DocumentRefreshed
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool documentRefreshed = this.m_Impl.DocumentRefreshed;
                GC.KeepAlive(this.m_Impl);
                return documentRefreshed;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.DocumentRefreshed = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public bool ListOfValuesAccessed
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool listOfValuesAccessed = this.m_Impl.ListOfValuesAccessed;
                GC.KeepAlive(this.m_Impl);
                return listOfValuesAccessed;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.ListOfValuesAccessed = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public bool DocumentEdited
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool documentEdited = this.m_Impl.DocumentEdited;
                GC.KeepAlive(this.m_Impl);
                return documentEdited;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.DocumentEdited = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        /// <summary>
        /// Same pattern; a disposed wrapper throws on both the get and the set.
        /// </summary>
        public bool FormatAppliedToDocument
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool formatAppliedToDocument = this.m_Impl.FormatAppliedToDocument;
                GC.KeepAlive(this.m_Impl);
                return formatAppliedToDocument;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.FormatAppliedToDocument = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public bool PageAccessed
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool pageAccessed = this.m_Impl.PageAccessed;
                GC.KeepAlive(this.m_Impl);
                return pageAccessed;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.PageAccessed = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public bool SQLGenerated
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool sQLGenerated = this.m_Impl.SQLGenerated;
                GC.KeepAlive(this.m_Impl);
                return sQLGenerated;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.SQLGenerated = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public bool DrillOutOfScope
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool drillOutOfScope = this.m_Impl.DrillOutOfScope;
                GC.KeepAlive(this.m_Impl);
                return drillOutOfScope;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.DrillOutOfScope = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        /// <summary>
        /// Last flag; a flag added to the interface needs the same null check, forward and
        /// KeepAlive as this one.
        /// </summary>
        public bool PromptSelected
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                bool promptSelected = this.m_Impl.PromptSelected;
                GC.KeepAlive(this.m_Impl);
                return promptSelected;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.PromptSelected = value;
                GC.KeepAlive(this.m_Impl);
            }
        }
    }
}
