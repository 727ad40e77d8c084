namespace AlraLios.Enterprise
{
    // Summary:
    //     Provides a way to manage the collection of DynamicRecipientProfileValueMapping
    //     objects.
    public partial class DynamicRecipientProfileValueMappings : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.ISDynamicRecipientProfileValueMappings
    {
        private AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings m_Impl;
        /// <summary>
        /// Returns a second wrapper over the same COM object rather than this wrapper itself.
        /// Disposing either wrapper releases its own reference, so each one must be disposed
        /// separately.
        /// </summary>
        public AlraLios.Enterprise.ISDynamicRecipientProfileValueMappings Interface
        {
            get
            {
                // GetIUnknownForObject adds a reference to the IUnknown. The Release below
                // balances it once the typed object has been obtained; without that Release the
                // COM object would keep one extra reference.
                System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                // The typed object is requested as the runtime type of m_Impl, so the cast in the
                // return statement matches the interface this class wraps.
                object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(ptr);
                return new AlraLios.Enterprise.DynamicRecipientProfileValueMappings((AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings)obj);
            }
        }

        // Summary:
        //     The Crystal Decisions Enterprise COM interface class being wrapped by this
        //     class.
        public AlraLios.Enterprise.Internal.DynamicRecipientProfileValueMappings COM_CLASS { get { return (AlraLios.Enterprise.Internal.DynamicRecipientProfileValueMappings)this.m_Impl; } }

        // Summary:
        //     The Crystal Decisions Enterprise COM interface being wrapped by this class.
        public AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings COM_INTERFACE { get { return this.m_Impl; } }

        // Summary:
        //     Create a new instance of the Crystal Decisions .NET 'layer' class that
        //     wraps the Crystal Decisions Enterprise COM interface. This class is not
        //     intended to be instantiated outside the framework.
        public DynamicRecipientProfileValueMappings(AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings impl)
        {
            // The wrapper takes over this reference and releases it in Dispose. The caller should
            // not release it as well.
            this.m_Impl = impl;
        }

        // Summary:
        //     Create a new instance of the Crystal Decisions .NET 'layer' class from
        //     another wrapper of the same collection.
        public DynamicRecipientProfileValueMappings(AlraLios.Enterprise.ISDynamicRecipientProfileValueMappings impl)
        {
            // Only a DynamicRecipientProfileValueMappings wrapper is accepted. Any other
            // implementation of the interface throws InvalidCastException, and null throws
            // NullReferenceException. The new wrapper takes its own reference to the same COM object.
            AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings src = ((AlraLios.Enterprise.DynamicRecipientProfileValueMappings)impl).COM_INTERFACE;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
            this.m_Impl = (AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings)(System.Runtime.InteropServices.Marshal.IsComObject(src) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr, src.GetType()) : src);
            System.Runtime.InteropServices.Marshal.Release(ptr);
            System.GC.KeepAlive(impl);
        }

        // Summary:
        //     Call the Dispose() method on this object. The garbage collector will
        //     automatically call this method when the object is no longer referenced.
        ~DynamicRecipientProfileValueMappings()
        {
            // Dispose is idempotent because it checks m_Impl for null, so running it here after an
            // explicit Dispose does nothing more. An explicit Dispose also suppresses this
            // finalizer.
            Dispose();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // The COM enumerator is wrapped so that Current hands out managed
            // DynamicRecipientProfileValueMapping wrappers rather than raw COM interfaces.
            System.Collections.IEnumerator ret = new AlraLios.Enterprise.DynamicRecipientProfileValueMappings.DynamicRecipientProfileValueMappingsEnum(this.m_Impl.GetEnumerator());
            // Reading this.m_Impl after the call keeps this wrapper reachable until the COM call
            // has returned. Without it, the finalizer could release the COM object while the call
            // is still in progress. The same pattern follows every COM call in these classes.
            System.GC.KeepAlive(this.m_Impl);
            return ret;
        }

        // Summary:
        //     Release any resources held by this object and its embedded members.
        public virtual void Dispose()
        {
            // The null check makes repeated Dispose calls, and a Dispose followed by finalization,
            // harmless.
            if(null != this.m_Impl)
            {
                // ReleaseComObject decrements the runtime callable wrapper's reference count.
                // Setting the field to null afterwards marks this wrapper as disposed, so later
                // members throw ObjectDisposedException.
                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
            }
            // Dispose already ran, so the finalizer would have nothing left to do.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The index is passed to COM unchanged, so it may be a position or a key, whichever the
        /// COM collection accepts.
        /// </summary>
        public DynamicRecipientProfileValueMapping this[object index] {
            get
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                Internal.ISDynamicRecipientProfileValueMapping impl = this.m_Impl[index];
                System.GC.KeepAlive(this.m_Impl);
                // A null item from COM is returned as null rather than as a wrapper around null.
                return (null==impl) ? null : new AlraLios.Enterprise.DynamicRecipientProfileValueMapping(impl);
            }
        }

        /// <summary>
        /// Add creates the new entry inside the COM collection and returns a wrapper for it. It
        /// returns null if COM hands back no item.
        /// </summary>
        public DynamicRecipientProfileValueMapping Add()
        {
            if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
            Internal.ISDynamicRecipientProfileValueMapping impl = this.m_Impl.Add();
            System.GC.KeepAlive(this.m_Impl);
            return (null==impl) ? null : new AlraLios.Enterprise.DynamicRecipientProfileValueMapping(impl);
        }

        public void Delete(object index)
        {
            if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
            // A wrapper cannot be sent to COM as it is, so it is unwrapped to its COM interface
            // first. Positions, keys and any other values pass through unchanged.
            if(index is DynamicRecipientProfileValueMapping)
            {
                this.m_Impl.Delete(((AlraLios.Enterprise.DynamicRecipientProfileValueMapping)index).COM_INTERFACE);
            }
            else
            {
                this.m_Impl.Delete(index);
            }
            System.GC.KeepAlive(this.m_Impl);
        }

        public void Clear()
        {
            if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.Clear();
            System.GC.KeepAlive(this.m_Impl);
        }

        public int Count {
            get
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                int ret = this.m_Impl.Count;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
        }

        /// <summary>
        /// Adapts the COM enumerator so that each element comes out as a managed wrapper.
        /// </summary>
        private class DynamicRecipientProfileValueMappingsEnum : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator m_Impl;

            internal DynamicRecipientProfileValueMappingsEnum(System.Collections.IEnumerator e)
            {
                this.m_Impl = e;
            }

            public bool MoveNext()
            {
                bool ret = this.m_Impl.MoveNext();
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }

            public void Reset()
            {
                this.m_Impl.Reset();
                System.GC.KeepAlive(this.m_Impl);
            }

            public object Current { get {
                // A new wrapper is created on every read of Current, so two reads of the same
                // element return distinct objects. Each of them must be disposed or finalized on
                // its own. The cast throws if the element is not the expected COM interface.
                object ret = new AlraLios.Enterprise.DynamicRecipientProfileValueMapping((AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMapping)this.m_Impl.Current);
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            } }
        }
    }

    // Summary:
    //     Provides a way to enumerate subreport parameter names and Enterprise Infostore
    //     Multilingual Universe Id and Variable IDs.
    public partial class PubDocumentVariableMapping : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.ISPubDocumentVariableMapping
    {
        private AlraLios.Enterprise.Internal.ISPubDocumentVariableMapping m_Impl;
        /// <summary>
        /// Works in the same way as the collection's Interface property: the extra reference from
        /// GetIUnknownForObject is released at once, and a separate wrapper over the same object is
        /// returned.
        /// </summary>
        internal AlraLios.Enterprise.ISPubDocumentVariableMapping Interface
        {
            get
            {
                System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(ptr);
                return new AlraLios.Enterprise.PubDocumentVariableMapping((AlraLios.Enterprise.Internal.ISPubDocumentVariableMapping)obj);
            }
        }

        // Summary:
        //     The Crystal Decisions Enterprise COM interface class being wrapped by this
        //     class.
        public AlraLios.Enterprise.Internal.PubDocumentVariableMapping COM_CLASS { get { return (AlraLios.Enterprise.Internal.PubDocumentVariableMapping)this.m_Impl; } }

        // Summary:
        //     The Crystal Decisions Enterprise COM interface being wrapped by this class.
        public AlraLios.Enterprise.Internal.ISPubDocumentVariableMapping COM_INTERFACE { get { return this.m_Impl; } }

        /// <summary>
        /// Used by the collection indexer, Add and the enumerator. The wrapper takes ownership of
        /// the reference it is given.
        /// </summary>
        internal PubDocumentVariableMapping(AlraLios.Enterprise.Internal.ISPubDocumentVariableMapping impl)
        {
            this.m_Impl = impl;
        }

        // Summary:
        //     Create a new instance of the Crystal Decisions .NET 'layer' class that
        //     wraps the Crystal Decisions Enterprise COM interface. This class is not
        //     intended to be instantiated outside the framework.
        //
        // Parameters:
        //   impl:
        //     .NET interface type of one of the AlraLios.Enterprise classes.
        //     Note that the argument must be of a type that is wrappable by the .NET
        //     framework. Wrappable classes include the AlraLios.Enterprise classes
        //     such as CeKeyValues, for example.
        public PubDocumentVariableMapping(AlraLios.Enterprise.ISPubDocumentVariableMapping impl)
        {
            // Throws InvalidCastException unless impl is a PubDocumentVariableMapping wrapper. The
            // new wrapper takes its own reference to the same COM object.
            AlraLios.Enterprise.Internal.ISPubDocumentVariableMapping source = ((AlraLios.Enterprise.PubDocumentVariableMapping)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            this.m_Impl = (AlraLios.Enterprise.Internal.ISPubDocumentVariableMapping)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }

        // Summary:
        //     Call the Dispose() method on this object. The garbage collector will
        //     automatically call this method when the object is no longer referenced.
        ~PubDocumentVariableMapping()
        {
            Dispose();
        }

        // Summary:
        //     Release any resources held by this object and its embedded members.
        public virtual void Dispose()
        {
            if(null != this.m_Impl)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        // Summary:
        //     The name of the subreport parameter.
        public string VariableName {
            get
            {
                // Every accessor checks for disposal first, so use after Dispose throws
                // ObjectDisposedException instead of calling a released COM object.
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                string ret = this.m_Impl.VariableName;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.VariableName = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }

        // Summary:
        //     The profile Id for the subreport.
        public int ProfileID {
            get
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                int ret = this.m_Impl.ProfileID;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.ProfileID = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }

        // Summary:
        //     The name of the subreport.
        public string SubreportName {
            get
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                string ret = this.m_Impl.SubreportName;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.SubreportName = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }

        // Summary:
        //     The multilingual Universe Id for the subreport.
        public string MultilingualUniverseCUID {
            get
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                string ret = this.m_Impl.MultilingualUniverseCUID;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.MultilingualUniverseCUID = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }

        // Summary:
        //     The multilingual Variable Id for the subreport.
        public string MultilingualVariableID {
            get
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                string ret = this.m_Impl.MultilingualVariableID;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.MultilingualVariableID = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }
    }

    // Summary:
    //     Provides a way to manage the collection of PubDocumentVariableMapping objects
    //     that map subreport parameters to multilingual Universe Ids and Variable
    //     Ids stored in a Publication object.
    public partial class PubDocumentVariableMappings : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.ISPubDocumentVariableMappings
    {
        private AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings m_Impl;
        /// <summary>
        /// Returns a separate wrapper over the same COM collection, and that wrapper must be
        /// disposed separately.
        /// </summary>
        public AlraLios.Enterprise.ISPubDocumentVariableMappings Interface
        {
            get
            {
                System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(ptr);
                return new AlraLios.Enterprise.PubDocumentVariableMappings((AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings)obj);
            }
        }

        // Summary:
        //     The Crystal Decisions Enterprise COM interface class being wrapped by this
        //     class.
        public AlraLios.Enterprise.Internal.PubDocumentVariableMappings COM_CLASS { get { return (AlraLios.Enterprise.Internal.PubDocumentVariableMappings)this.m_Impl; } }

        // Summary:
        //     The Crystal Decisions Enterprise COM interface being wrapped by this class.
        public AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings COM_INTERFACE { get { return this.m_Impl; } }

        // Summary:
        //     Create a new instance of the Crystal Decisions .NET 'layer' class that
        //     wraps the Crystal Decisions Enterprise COM interface. This class is not
        //     intended to be instantiated outside the framework.
        //
        // Parameters:
        //   impl:
        //     .NET interface type of one of the AlraLios.Enterprise classes.
        //     Note that the argument must be of a type that is wrappable by the .NET
        //     framework. Wrappable classes include the AlraLios.Enterprise classes
        //     such as CeKeyValues, for example.
        public PubDocumentVariableMappings(AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings impl)
        {
            this.m_Impl = impl;
        }

        // Summary:
        //     Create a new instance of the Crystal Decisions .NET 'layer' class that
        //     wraps the Crystal Decisions Enterprise COM interface. This class is not
        //     intended to be instantiated outside the framework.
        //
        // Parameters:
        //   impl:
        //     .NET interface type of one of the AlraLios.Enterprise classes.
        //     Note that the argument must be of a type that is wrappable by the .NET
        //     framework. Wrappable classes include the AlraLios.Enterprise classes
        //     such as CeKeyValues, for example.
        public PubDocumentVariableMappings(AlraLios.Enterprise.ISPubDocumentVariableMappings impl)
        {
            // Only a PubDocumentVariableMappings wrapper is accepted. Any other implementation
            // throws InvalidCastException.
            AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings source = ((AlraLios.Enterprise.PubDocumentVariableMappings)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            this.m_Impl = (AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }

        // Summary:
        //     Call the Dispose() method on this object. The garbage collector will
        //     automatically call this method when the object is no longer referenced.
        ~PubDocumentVariableMappings()
        {
            Dispose();
        }

        private class PubDocumentVariableMappingsEnum : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator m_Impl;

            // Summary:
            //     Create a new instance of the Crystal Decisions .NET 'layer' class that
            //     wraps the Crystal Decisions Enterprise COM interface. This class is not
            //     intended to be instantiated outside the framework.
            //
            // Parameters:
            //   impl:
            //     .NET interface type of one of the AlraLios.Enterprise classes.
            //     Note that the argument must be of a type that is wrappable by the .NET
            //     framework. Wrappable classes include the AlraLios.Enterprise classes
            //     such as CeKeyValues, for example.
            internal PubDocumentVariableMappingsEnum(System.Collections.IEnumerator e)
            {
                this.m_Impl = e;
            }

            public bool MoveNext()
            {
                bool ret = this.m_Impl.MoveNext();
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }

            public void Reset()
            {
                this.m_Impl.Reset();
                System.GC.KeepAlive(this.m_Impl);
            }

            public object Current { get {
                // Each read of Current allocates a new PubDocumentVariableMapping wrapper around
                // the element.
                object ret = new AlraLios.Enterprise.PubDocumentVariableMapping((AlraLios.Enterprise.Internal.ISPubDocumentVariableMapping)this.m_Impl.Current);
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            } }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // No disposed check is made here, unlike the other members of this class.
            System.Collections.IEnumerator ret = new AlraLios.Enterprise.PubDocumentVariableMappings.PubDocumentVariableMappingsEnum(this.m_Impl.GetEnumerator());
            System.GC.KeepAlive(this.m_Impl);
            return ret;
        }

        // Summary:
        //     Release any resources held by this object and its embedded members.
        public virtual void Dispose()
        {
            if(null != this.m_Impl)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        public PubDocumentVariableMapping this[object index] {
            get
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                Internal.ISPubDocumentVariableMapping impl = this.m_Impl[index];
                System.GC.KeepAlive(this.m_Impl);
                // A null item from COM is returned as null.
                return (null==impl) ? null : new AlraLios.Enterprise.PubDocumentVariableMapping(impl);
            }
        }

        public PubDocumentVariableMapping Add()
        {
            if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
            Internal.ISPubDocumentVariableMapping impl = this.m_Impl.Add();
            System.GC.KeepAlive(this.m_Impl);
            return (null==impl) ? null : new AlraLios.Enterprise.PubDocumentVariableMapping(impl);
        }

        public void Delete(object index)
        {
            if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
            // A wrapper argument is unwrapped to its COM interface, and any other argument is
            // passed to COM unchanged.
            if(index is PubDocumentVariableMapping)
            {
                this.m_Impl.Delete(((AlraLios.Enterprise.PubDocumentVariableMapping)index).COM_INTERFACE);
            }
            else
            {
                this.m_Impl.Delete(index);
            }
            System.GC.KeepAlive(this.m_Impl);
        }

        public void Clear()
        {
            if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.Clear();
            System.GC.KeepAlive(this.m_Impl);
        }

        public int Count {
            get
            {
                if (null==this.m_Impl) throw new System.ObjectDisposedException(this.GetType().ToString());
                int ret = this.m_Impl.Count;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
        }
    }

    // Summary:
    //     Specifies the flags used by the Action.Flag property.
    public enum CeActionFlags
    {
        // Summary:
        //     The action is hidden. 1
        ceActionHidden = 1,
        //
        // Summary:
        //     The action is disabled. 2
        ceActionDisabled = 2,
        //
        // Summary:
        //     The action has HTML action. 4
        ceHTMLAction = 4,
        //
        // Summary:
        //     The action is a WIN32 action. 8
        ceWIN32Action = 8
    }

    // Summary:
    //     Specifies options for audit events.
    public enum CeAuditOnResult
    {
        // Summary:
        //     No audit events. 0
        ceAuditNone = 0,
        //
        // Summary:
        //     Audit events only on success. 1
        ceAuditOnSuccess = 1,
        //
        // Summary:
        //     Audit events only on failure. 2
        ceAuditOnFailure = 2,
        //
        // Summary:
        //     Audit events on both success and failure. 3
        ceAuditOnBoth = 3
    }

    // Summary:
    //     Specifies options for entries in the CMS audit database.
    public enum CeCopyObject
    {
        // Summary:
        //     Specifies that the copied object has the same SI_ID, SI_CUID and all SI_FILES
        //     and SI_INSTANCE objects as the original. 0
        ceCopySameObject = 0,
        //
        // Summary:
        //     Specifies that the copied object has a new SI_CUID and all SI_FILES are
        //     copied and renamed and all SI_INSTANCE objects are instantiated and referenced
        //     as actual instances. 2
        ceCopyNewObjectNewFiles = 2,
        //
        // Summary:
        //     Specifies that the copied object has a new SI_CUID and all SI_FILES objects
        //     are copied with new names, and promoted instance copies all SI_INSTANCE
        //     objects with the same SI_RUID as the source. 3
        ceCopyNewObjectKeepRUID = 3,
        //
        // Summary:
        //     Specifies that the copied object has a new SI_CUID and all SI_FILES are
        //     copied and all SI_INSTANCE objects are instantiated new files and all instance
        //     SI_FILES objects are promoted where for each instance there is a single
        //     promoted file copy. 4
        ceCopyNewObjectNewFilesPromoteInstance = 4,
        //
        // Summary:
        //     Specifies that the copied object has a new SI_CUID and all SI_FILES are
        //     copied and references SI_INSTANCE objects with actual instances, and files
        //     have the same names as the originals. 5
        ceCopyNewObjectNewFilesKeepFileName = 5
    }

    // Summary:
    //     Specifies the day of the week on which a schedule will be run.
    public enum CeDayOfWeek
    {
        // Summary:
        //     Occurs on all days of the week. 0
        ceDayAll = 0,
        //
        // Summary:
        //     Occurs on Sundays. 1
        ceDaySunday = 1,
        //
        // Summary:
        //     Occurs on Mondays. 2
        ceDayMonday = 2,
        //
        // Summary:
        //     Occurs on Tuesdays. 3
        ceDayTuesday = 3,
        //
        // Summary:
        //     Occurs on Wednesdays. 4
        ceDayWednesday = 4,
        //
        // Summary:
        //     Occurs on Thursdays. 5
        ceDayThursday = 5,
        //
        // Summary:
        //     Occurs on Fridays. 6
        ceDayFriday = 6,
        //
        // Summary:
        //     Occurs on Saturdays. 7
        ceDaySaturday = 7
    }

    // Summary:
    //     Specifies how to filter recipients from the source documents of an Infoset
    //     or Publication object.
    public enum CeDistributionMode
    {
        //
        // Summary:
        //     No filters specified. 1
        ceDistributionModeFilterNone = 1,
        //
        // Summary:
        //     The source documents should be excluded from the recipients list. 2
        ceDistributionModeFilterExcludeSourceDocuments = 2
    }

    // Summary:
    //     Specifies the type of an InfoStore error.
    public enum CeErrorInfostore
    {
        // Summary:
        //     Undefined InfoStore exception. -2147213824
        ceErrorInfostoreUndefined = -2147213824,
        //
        // Summary:
        //     InfoStore security violation. -2147213823
        ceErrorInfostoreSecurityViolation = -2147213823,
        //
        // Summary:
        //     An InfoStore error occurred during a commit operation. -2147213822
        ceErrorInfostoreCommit = -2147213822,
        //
        // Summary:
        //     The InfoStore query string is invalid. -2147213821
        ceErrorInfostoreBadQueryString = -2147213821,
        //
        // Summary:
        //     InfoStore memory allocation failure. -2147213820
        ceErrorInfostoreMemoryAllocation = -2147213820,
        //
        // Summary:
        //     The specified InfoObject does not exist in InfoStore. -2147213819
        ceErrorInfostoreObjectNonExistent = -2147213819,
        //
        // Summary:
        //     An invalid InfoStore object name was specified. -2147213818
        ceErrorInfostoreObjectName = -2147213818,
        //
        // Summary:
        //     An InfoStore object with the specified name already exists in the database.
        //     -2147213817
        ceErrorInfostoreObjectDuplicateName = -2147213817,
        //
        // Summary:
        //     An InfoStore error occurred while creating an InfoObject. -2147213816
        ceErrorInfostoreObjectCreate = -2147213816,
        //
        // Summary:
        //     An InfoStore error occurred while deleting an InfoObject. -2147213815
        ceErrorInfostoreObjectDelete = -2147213815,
        //
        // Summary:
        //     An InfoStore error occurred while updating an InfoObject. -2147213814
        ceErrorInfostoreObjectUpdate = -2147213814,
        //
        // Summary:
        //     An InfoStore error occurred while moving an InfoObject to a new location.
        //     -2147213813
        ceErrorInfostoreObjectMove = -2147213813,
        //
        // Summary:
        //     InfoStore attempted to delete a system object. -2147213812
        ceErrorInfostoreObjectSystem = -2147213812,
        //
        // Summary:
        //     An InfoStore error occurred while retrieving an InfoObject. -2147213811
        ceErrorInfostoreObjectRetrieve = -2147213811,
        //
        // Summary:
        //     An InfoStore error occurred during an add operation on an InfoObject. -2147213810
        ceErrorInfostoreObjectParent = -2147213810,
        //
        // Summary:
        //     An InfoStore error occurred while creating an InfoObject instance schedule.
        //     -2147213807
        ceErrorInfostoreInstanceSchedule = -2147213807,
        //
        // Summary:
        //     An InfoStore error occurred while creating rights. -2147213806
        ceErrorInfostoreRightCreate = -2147213806,
        //
        // Summary:
        //     An InfoStore error occurred while deleting rights. -2147213805
        ceErrorInfostoreRightDelete = -2147213805,
        //
        // Summary:
        //     An InfoStore error occurred while moving rights. -2147213804
        ceErrorInfostoreRightMove = -2147213804,
        //
        // Summary:
        //     An InfoStore error occurred during an operation on an InfoObject instance.
        //     -2147213803
        ceErrorInfostoreRightInstanceOperation = -2147213803,
        //
        // Summary:
        //     A InfoStore error occurred while updating an InfoObject. -2147213802
        ceErrorInfostoreRightUpdateObject = -2147213802,
        //
        // Summary:
        //     An InfoStore error occurred while scheduling an InfoObject instance. -2147213800
        ceErrorInfostoreRightSchedule = -2147213800,
        //
        // Summary:
        //     An InfoStore group error occurred. -2147213799
        ceErrorInfostoreGroupUpdate = -2147213799,
        //
        // Summary:
        //     An InfoStore error occurred while deleting a Favorite InfoObject. -2147213798
        ceErrorInfostoreFavoriteDelete = -2147213798,
        //
        // Summary:
        //     An InfoStore error occurred while creating a Favorite InfoObject. -2147213797
        ceErrorInfostoreFavoriteCreate = -2147213797,
        //
        // Summary:
        //     An InfoStore error occurred while moving a Favorite InfoObject. -2147213796
        ceErrorInfostoreFavoriteMove = -2147213796,
        //
        // Summary:
        //     An InfoStore plugin error occurred during an operation on an InfoObject
        //     instance. -2147213795
        ceErrorInfostoreInstancePlugin = -2147213795,
        //
        // Summary:
        //     An InfoStore thread timeout error. -2147213794
        ceErrorInfostoreThreadTimeout = -2147213794,
        //
        // Summary:
        //     An unknown InfoStore error occurred. -2147210711
        ceErrorInfostoreUnknown = -2147210711,
        //
        // Summary:
        //     A problem occurred while instantiating the InfoObject object. -2147210709
        ceErrorInfostoreObjectImplementation = -2147210709,
        //
        // Summary:
        //     An InfoStore error occurred while setting property values. -2147210708
        ceErrorInfostorePropertySet = -2147210708,
        //
        // Summary:
        //     An InfoStore error occurred while getting property values. -2147210707
        ceErrorInfostorePropertyGet = -2147210707,
        //
        // Summary:
        //     An InfoStore error occurred while adding properties. -2147210706
        ceErrorInfostorePropertyAdd = -2147210706,
        //
        // Summary:
        //     An InfoStore error occurred while creating the InfoObject. -2147210705
        ceErrorInfostoreCreateObject = -2147210705,
        //
        // Summary:
        //     An InfoStore error occurred while instantiating the property bag. -2147210703
        ceErrorInfostorePropertyNotBag = -2147210703,
        //
        // Summary:
        //     An InfoStore error occurred while adding the property to the bag. -2147210702
        ceErrorInfostorePropertyRange = -2147210702,
        //
        // Summary:
        //     An InfoStore error occurred while instantiating the InfoObject. -2147210701
        ceErrorInfostoreObjectOutside = -2147210701,
        //
        // Summary:
        //     An InfoStore error occurred while retrieving the security plugin. -2147210700
        ceErrorInfostoreSecurityPlugin = -2147210700,
        //
        // Summary:
        //     An InfoStore error occurred while retrieving the plugin manager. -2147210699
        ceErrorInfostorePluginManager = -2147210699,
        //
        // Summary:
        //     An InfoStore error occurred while loading the plugin. -2147210698
        ceErrorInfostorePluginValid = -2147210698,
        //
        // Summary:
        //     An InfoStore error occurred while attempting to access the CollectionObject
        //     object. -2147210697
        ceErrorInfostoreCollectionIndex = -2147210697,
        //
        // Summary:
        //     An internal InfoStore error occurred while instantiating the InfoObject.
        //     -2147210696
        ceErrorInfostoreObjectInternal = -2147210696,
        //
        // Summary:
        //     An InfoStore error occurred while retrieving the CollectionObject object.
        //     -2147210694
        ceErrorInfostoreCollectionObject = -2147210694,
        //
        // Summary:
        //     An InfoStore error occurred while attempting to clear a managed property.
        //     -2147210692
        ceErrorInfostoreInheritedRemove = -2147210692,
        //
        // Summary:
        //     An InfoStore error occurred while loading the security subsystem. -2147210691
        ceErrorInfostoreSecuritySubsystem = -2147210691,
        //
        // Summary:
        //     An InfoStore error occurred while setting a managed property. -2147210690
        ceErrorInfostoreInheritedSet = -2147210690,
        //
        // Summary:
        //     An InfoStore error occurred while setting a read-only property. -2147210689
        ceErrorInfostorePropertyReadOnly = -2147210689,
        //
        // Summary:
        //     An InfoStore error occurred while accessing the file repository. -2147210688
        ceErrorInfostoreFileRepository = -2147210688,
        //
        // Summary:
        //     An InfoStore error occurred while getting the file URI for the InfoObject.
        //     -2147210686
        ceErrorInfostoreFileUrl = -2147210686,
        //
        // Summary:
        //     An InfoStore error occurred while setting a managed property. -2147210684
        ceErrorInfostoreCollectionManagedProperty = -2147210684,
        //
        // Summary:
        //     An InfoStore error occurred while deleting a property. -2147210683
        ceErrorInfostorePropertyDelete = -2147210683,
        //
        // Summary:
        //     The InfoStore file repository is not the default set for the current machine.
        //     -2147210682
        ceErrorInfostoreFileRepositoryDefault = -2147210682,
        //
        // Summary:
        //     An InfoStore error occurred during the file commit phase of an operation
        //     on an InfoObject. -2147210681
        ceErrorInfostoreFileCommit = -2147210681,
        //
        // Summary:
        //     An InfoStore error occurred when performing an operation on a file. -2147210680
        ceErrorInfostoreFileOperationType = -2147210680,
        //
        // Summary:
        //     An InfoStore error occurred while initializing the InfoObject. -2147210679
        ceErrorInfostoreInitialization = -2147210679,
        //
        // Summary:
        //     An InfoStore error occurred during a file operation on an InfoObject. -2147210678
        ceErrorInfostoreFile = -2147210678,
        //
        // Summary:
        //     An InfoStore error occurred while copying the InfoObject. -2147210677
        ceErrorInfostoreObjectCopy = -2147210677,
        //
        // Summary:
        //     An InfoStore error occurred during a property query string operation. -2147210675
        ceErrorInfostorePropertyQuery = -2147210675,
        //
        // Summary:
        //     The given InfoStore property does not exist. -2147210669
        ceErrorInfostorePropertyNotPresent = -2147210669,
        //
        // Summary:
        //     An InfoStore error occurred due to the specified property name. -2147210668
        ceErrorInfostorePropertyName = -2147210668,
        //
        // Summary:
        //     The InfoStore property type is not supported. -2147210664
        ceErrorInfostorePictureNotSupported = -2147210664,
        //
        // Summary:
        //     An InfoStore error occurred while setting rights, such as an invalid permission
        //     combination. -2147210663
        ceErrorInfostoreRights = -2147210663,
        //
        // Summary:
        //     An InfoStore error occurred while accessing the collection object at the
        //     specified index. -2147210662
        ceErrorInfostoreCollectionExistingIndex = -2147210662,
        //
        // Summary:
        //     An InfoStore error occurred while retrieving the new file ID or committing
        //     a file operation. -2147210624
        ceErrorInfostoreFileCommitId = -2147210624,
        //
        // Summary:
        //     An InfoStore error occurred while creating the destination plugin for the
        //     InfoObject. -2147210622
        ceErrorInfostorePluginCreateDestination = -2147210622,
        //
        // Summary:
        //     An InfoStore error occurred while creating the desktop plugin for the InfoObject.
        //     -2147210621
        ceErrorInfostorePluginCreateDesktop = -2147210621
    }

    // Summary:
    //     Specifies how to select a user group in the absence of a preferred group
    //     with valid user credentials.
    public enum CeGroupChoice
    {
        // Summary:
        //     No preferred user group is selected. 0
        ceGroupFirstAvailable = 0,
        //
        // Summary:
        //     A preferred user group is selected. 1
        ceGroupPreferred = 1,
        //
        // Summary:
        //     The specified user group is selected. 2
        ceGroupSpecified = 2
    }

    /// <summary>
    /// The member values are fixed at 0, 1 and 2 and are passed through as numbers, so they must
    /// not be renumbered.
    /// </summary>
    public enum CeLocaleOptions
    {
        /// <summary>
        /// This is the zero value, so it is also what an uninitialized field of this type holds.
        /// </summary>
        Default = 0,
        Fallback = 1,
        CreateIfNotExist = 2
    }

    // Summary:
    //     Specifies the lock status of the InfoObject object.
    public enum CeLockStatus
    {
        // Summary:
        //     The object is not locked. 0
        unlocked = 0,
        //
        // Summary:
        //     InfoStore object is locked by this session. 1
        lockedByThisSession = 1,
        //
        // Summary:
        //     InfoStore object is locked by another session. 2
        lockedByAnotherSession = 2,
        //
        // Summary:
        //     An ancestor object is locked by this session. 3
        ancestorLockedByThisSession = 3,
        //
        // Summary:
        //     An ancestor object is locked by another session. 4
        ancestorLockedByAnotherSession = 4
    }

    // Summary:
    //     Specifies options for user attributes.
    public enum CePrincipalAttributes
    {
        // Summary:
        //     It has no enterprise rights assigned and will not be constrained by enterprise
        //     limits. (0)
        cePrincipalNoRightsNoLimits = 0,
        //
        // Summary:
        //     It has enterprise rights assigned and will not be constrained by enterprise
        //     limits. (1)
        cePrincipalRights = 1,
        //
        // Summary:
        //     It has no enterprise rights assigned but will be constrained by enterprise
        //     limits. (2)
        cePrincipalLimits = 2,
        //
        // Summary:
        //     It has enterprise rights assigned and will be constrained by enterprise
        //     limits. (3)
        cePrincipalRightsAndLimits = 3
    }

    // Summary:
    //     Specifies the aspects of InfoStore properties that can be changed programmatically.
    public enum CePropFlags
    {
        // Summary:
        //     Whether the property is encrypted. 8388608
        cePropFlagEncrypted = 8388608,
        //
        // Summary:
        //     Whether the property is read only. -2147483648
        cePropFlagReadOnly = -2147483648,
        //
        // Summary:
        //     Whether the property has been changed but not committed. 536870912
        cePropFlagDirty = 536870912,
        //
        // Summary:
        //     Whether the property is a special property called a property bag. 134217728
        cePropFlagBag = 134217728,
        //
        // Summary:
        //     Whether the property is copied from one object to another. 33554432
        cePropFlagNoCopy = 33554432,
        //
        // Summary:
        //     No flags set. 0
        cePropFlagNone = 0,
        //
        // Summary:
        //     Whether the property is a binary file large object. 4194304
        cePropFlagBinary = 4194304,
        //
        // Summary:
        //     Whether the property is deleted. When delete an existing property from
        //     a semi-sparse collection, its flag will be set by the owner object.
        cePropFlagDeleted = 67108864
    }

    // Summary:
    //     Specifies action IDs that are reserved by InfoStore.
    public enum CeReservedActionIDs
    {
        // Summary:
        //     Identifies the default action is taken. For a folder this is the VIEW action.
        //     0
        ceActionDefault = 0,
        //
        // Summary:
        //     Identifies the DELETE action. -1
        ceActionDelete = -1,
        //
        // Summary:
        //     Identifies the MOVE action. -2
        ceActionMove = -2,
        //
        // Summary:
        //     Identifies the COPY action. -3
        ceActionCopy = -3,
        //
        // Summary:
        //     Identifies the RENAME action. -4
        ceActionRename = -4,
        //
        // Summary:
        //     Identifies the ALIAS action. -5
        ceActionAlias = -5,
        //
        // Summary:
        //     Identifies the ADD CHILD action. -6
        ceActionAddChild = -6,
        //
        // Summary:
        //     Identifies the CREATE NEW action. -7
        ceActionCreateNew = -7,
        //
        // Summary:
        //     Identifies the PAUSE action. -8
        ceActionPause = -8,
        //
        // Summary:
        //     Identifies the RESUME action. -9
        ceActionResume = -9,
        //
        // Summary:
        //     Identifies the STOP action. -10
        ceActionStop = -10,
        //
        // Summary:
        //     Identifies the VIEW latest InfoObject. -10000
        ceActionView = -10000,
        //
        // Summary:
        //     Identifies the DESIGN object. -10001
        ceActionDesign = -10001,
        //
        // Summary:
        //     Identifies the SCHEDULE object. -10002
        ceActionSchedule = -10002,
        //
        // Summary:
        //     Identifies the PROPERTIES action. -10003
        ceActionProperties = -10003,
        //
        // Summary:
        //     Identifies the MODIFY action. -10004
        ceActionModify = -10004,
        //
        // Summary:
        //     Identifies the SHOW page in the administrative UI. -10005
        ceActionShowAdminPage = -10005,
        //
        // Summary:
        //     Identifies the HISTORY action. -10006
        ceActionHistory = -10006,
        //
        // Summary:
        //     Identifies the SHOW ADMIN RIGHTS page action. -10007
        ceActionShowAdminRightsPage = -10007,
        //
        // Summary:
        //     Identifies the VIEW latest instance action. -10008
        ceActionViewLatestInstance = -10008,
        //
        // Summary:
        //     Identifies the SHOW ADMIN LIMITS page action. -10009
        ceActionShowAdminLimitsPage = -10009,
        //
        // Summary:
        //     Ientifies the ALERTS action. -10010
        ceActionAlerts = -10010,
        //
        // Summary:
        //     Identifies the DOWNLOAD PLUGIN action. -20000
        ceActionDownloadPlugin = -20000,
        //
        // Summary:
        //     Identifies the DISCONNECT FROM APS action. -30000
        ceActionDisconnectFromAPS = -30000
    }

    // Summary:
    //     Specifies the mode in which rights are set for an InfoObject.
    public enum CeRightsMode
    {
        // Summary:
        //     Explicit rights mode. 1
        CeRightsModeExplicit = 1,
        //
        // Summary:
        //     All rights mode. 2
        CeRightsModeAll = 2
    }
    // Summary:
    //     Specifies schedule flags.
    public enum CeScheduleFlags
    {
        // Summary:
        //     Identifies the resume schedule flag. 0
        ceScheduleFlagResume = 0,
        // Summary:
        //     Identifies the pause schedule flag. 1
        ceScheduleFlagPause = 1
    }

    // Summary:
    //     Specifies schedule outcomes.
    public enum CeScheduleOutcome
    {
        // Summary:
        //     Pending completion of job; outcome in ISJob.LastRunTime and ISJob.NextRuntime
        //     is not valid. 0
        ceOutcomePending = 0,
        //
        // Summary:
        //     The job succeeded. 1
        ceOutcomeSuccess = 1,
        //
        // Summary:
        //     The Job Server plugin failed. 2
        ceOutcomeFailJobServerPlugin = 2,
        //
        // Summary:
        //     The Job Server failed. 3
        ceOutcomeFailJobServer = 3,
        //
        // Summary:
        //     Access was denied due to insufficient access rights to execute the task.
        //     4
        ceOutcomeFailSecurity = 4,
        //
        // Summary:
        //     The job failed due to an invalid end-time. 5
        ceOutcomeFailEndTime = 5,
        //
        // Summary:
        //     A valid schedule for initial scheduling of job could not be calculated.
        //     6
        ceOutcomeFailSchedule = 6,
        //
        // Summary:
        //     The underlying Job Server failed. 7
        ceOutcomeFailJobServerChild = 7,
        //
        // Summary:
        //     A component failed when attempting to run the report. 8
        //
        // Remarks:
        //     This error is usually related to customers custom made applications when
        //     one of the Business Objects or the customers own component failed.
        ceOutcomeFailComponentFailed = 8,
        //
        // Summary:
        //     The object package failed. 9
        ceOutcomeFailObjectPackageFailed = 9,
        //
        // Summary:
        //     Report instance failed due to max cap reached or expired instances. 10
        ceOutcomeFailConstraints = 10
    }

    // Summary:
    //     Specifies schedule status.
    public enum CeScheduleStatus
    {
        // Summary:
        //     InfoObject is pending scheduling. 9
        //
        // Remarks:
        //     This status is used for internal monitoring only.
        ceStatusPending = 9,
        //
        // Summary:
        //     InfoObject is paused and will not run until resumed. 8
        //
        // Remarks:
        //     This status is used for internal monitoring only.
        ceStatusPaused = 8,
        //
        // Summary:
        //     InfoObject is currently running. 0
        ceStatusRunning = 0,
        //
        // Summary:
        //     InfoObject instance is scheduled successfully. 1
        //
        // Remarks:
        //     The instance's ISJob.LastOutcome property, usually has a value of CE_SCHEDULEOUTCOME_SUCCESS,
        //     although if errors occurred during the scheduling process the value of
        //     ISJob.LastOutcome property will indicate the stage of the process where
        //     the error occurred. Partial instance data may exist in the database. The
        //     instance must be deleted. To reschedule an InfoObject object that failed
        //     scheduling, the error must be corrected as ISExecute() and ISSchedule()
        //     will refuse to reschedule an failed InfoObject instance.
        ceStatusSuccess = 1,
        //
        // Summary:
        //     A failure occurred while processing the scheduling of the report. 3
        //
        // Remarks:
        //     The instance's ISJob.LastOutcome property, usually has a value of CE_SCHEDULEOUTCOME_JOBSERVERPLUGINFAIL
        //     or a different failure type. Partial instance data may exist in the database.
        //     The instance should be deleted. To reschedule an InfoObject instance that
        //     failed scheduling, the error must be corrected as ISExecute() and ISSchedule()
        //     will refuse to schedule an failed InfoObject instance.
        ceStatusFailure = 3
    }

    // Summary:
    //     Specifies schedule instance types.
    public enum CeScheduleType
    {
        // Summary:
        //     The instance will run once. 0
        ceScheduleTypeOnce = 0,
        //
        // Summary:
        //     The instance will run hourly. 1
        ceScheduleTypeHourly = 1,
        //
        // Summary:
        //     The instance will run daily. 2
        ceScheduleTypeDaily = 2,
        //
        // Summary:
        //     The instance will run weekly. 3
        ceScheduleTypeWeekly = 3,
        //
        // Summary:
        //     The instance will run monthly. 4
        ceScheduleTypeMonthly = 4,
        //
        // Summary:
        //     The instance will run on a specified day of a specified week of a specified
        //     month. 5
        //
        // Remarks:
        //     For example, the first weekday in January.
        ceScheduleTypeNthDay = 5,
        //
        // Summary:
        //     The instance will run on the first Monday of each month. 6
        // Remarks:
        //     For use with the semi-sparse array of InfoObject properties.
        ceScheduleType1stMonday = 6,
        //
        // Summary:
        //     The instance will run on the last day of each month. 7 For use with the
        //     semi-sparse array of InfoObject properties.
        ceScheduleTypeLastDay = 7,
        //
        // Summary:
        //     The instance will run on specific set of days defined by a calendar. 8
        ceScheduleTypeCalendar = 8,
        //
        // Summary:
        //     The instance will run on specific set of days defined by a calendar that
        //     has been marked as template. 9
        ceScheduleTypeCalendarTemplate = 9
    }

    // Summary:
    //     Specifies system-created folders that are created when the Enterprise instance
    //     is created
    //
    // Remarks:
    //     The names of these folders is localized when you create an Enterprise and
    //     specify a language.
    public enum CeSecurityCUID
    {
        // Summary:
        //     Specifies the root folder. 0
        ceRootFolder_RootFolder = 0,
        //
        // Summary:
        //     Specifies the Favoriates root folder. 1
        ceRootFolder_FavouriteFolder = 1,
        //
        // Summary:
        //     Specifies the Applications root folder. 2
        ceRootFolder_Application = 2,
        //
        // Summary:
        //     Specifies the root category folder. 3
        ceRootFolder_Category = 3,
        //
        // Summary:
        //     Specifies the Personal Categories root folder. 4
        ceRootFolder_PersonalCategory = 4,
        //
        // Summary:
        //     Specifies the Inbox root folder. 5
        ceRootFolder_Inbox = 5,
        //
        // Summary:
        //     Specifies the Dashboard Designer root Folder. 6
        ceRootFolder_Dashboard = 6,
        //
        // Summary:
        //     Specifies the semantic layer designer root folder. 7
        ceRootFolder_SemanticLayers = 7,
        //
        // Summary:
        //     Specifies the collaboration root folder. 8
        ceRootFolder_Collaboration = 8,
        //
        // Summary:
        //     Specifies the Repository root folder for the earlier Business Objects versions
        //     of desktop tools. 9
        ceRootFolder_Repository = 9,
        //
        // Summary:
        //     Specifies the configuration root folder. 10
        ceRootFolder_ApplicationConfig = 10,
        //
        // Summary:
        //     Specifies the data connection root folder. 11
        ceRootFolder_Connection = 11,
        //
        // Summary:
        //     Specifies the designer root folder. 12
        ceRootFolder_Universes = 12, // 12
        //
        // Summary:
        //     Specifies the root folder for List of Value instances. 13
        ceRootFolder_LOV = 13,
        //
        // Summary:
        //     Specifies the configuration object for the Analysis Application window
        //     list. 14
        ceAppConfigObject_AppFoundation_Analysis = 14,
        //
        // Summary:
        //     Specifies the configuration object for the App Foundation. 15
        ceAppConfigObject_AppFoundation_AppFoundation = 15,
        //
        // Summary:
        //     Specifies the configuration object for the App Foundation Configuration
        //     page. 16
        ceAppConfigObject_AppFoundation_Configuration = 16,
        //
        // Summary:
        //     Specifies the Configuration root folder. 17
        ceAppConfigObject_AppFoundation = 17,
        //
        // Summary:
        //     Specifies the configuration object for the App Foundation Rules page.
        //     18
        ceAppConfigObject_AppFoundation_Rules = 18,
        //
        // Summary:
        //     Specifies the configuration object for the Services sidebar. 19
        ceAppConfigObject_AppFoundation_ServicesBar = 19,
        //
        // Summary:
        //     Specifies the configuration object for the CMC. 20
        ceAppConfigObject_CMC = 20,
        //
        // Summary:
        //     Specifies the configuration object for Desiger. 21
        ceAppConfigObject_Designer = 21,
        //
        // Summary:
        //     Specifies the configuration object for Discussions. 22
        ceAppConfigObject_Discussions = 22,
        //
        // Summary:
        //     Specifies the configuration object for Portal Web Client. 23
        ceAppConfigObject_Eportfolio = 23,
        //
        // Summary:
        //     Specifies the configuration object for SBI space management. 24
        ceAppConfigObject_SBIntelligenceManagement = 24,
        //
        // Summary:
        //     Specifies the configuration object for the SBI application. 25
        ceAppConfigObject_SBPerformanceManagement = 25,
        //
        // Summary:
        //     Specifies the configuration object for the SBI Strategy Builder. 26
        ceAppConfigObject_SBStrategyBuilder = 26,
        //
        // Summary:
        //     Specifies the configuration object for the Strategy Builder. 27
        ceAppConfigObject_StrategyBuilder = 27,
        //
        // Summary:
        //     Specifies the configuration object for Webi administration. 28
        ceAppConfigObject_WebiAdministration = 28,
        //
        // Summary:
        //     Specifies the configuration object for Webi analysis. 29
        ceAppConfigObject_WebiAnalysis = 29,
        //
        // Summary:
        //     Specifies the configuration object for WebI InfoView using the Portal Web
        //     Client. 30
        ceAppConfigObject_WebiInfoview = 30,
        //
        // Summary:
        //     Specifies the configuration object for the Webi application. 31
        ceAppConfigObject_WebIntelligence = 31,
        //
        // Summary:
        //     Specifies the configuration object for Webi interactive view. 32
        ceAppConfigObject_WebiPublications = 32,
        //
        // Summary:
        //     Specifies the configuration object for WebI query. 33
        ceAppConfigObject_WebiQueryWebPanel = 33,
        //
        // Summary:
        //     Specifies the Category relationship. 34
        ceRelation_Category = 34,
        //
        // Summary:
        //     Specifies the Data Connection to universe relationship. 35
        ceRelation_ConnUniverseDataConnection = 35,
        //
        // Summary:
        //     Specifies the core universe to universe relationship. 36
        ceRelation_UniverseCoreUniverse = 36,
        //
        // Summary:
        //     Specifies the universe to Webi report relationship. 37
        ceRelation_WebiUniverse = 37,
        //
        // Summary:
        //     Specifies the temporary storage folders root folder. 38
        ceRootFolder_Temporary_Storage_Folders = 38,
        //
        // Summary:
        //     Specifies the CMS system object. 39
        ceSystemObject_CMS = 39,
        //
        // Summary:
        //     Specifies the index system object. 40
        ceSystemObject_Index = 40,
        //
        // Summary:
        //     Specifies the root relationship system object. 41
        ceSystemObject_Relationship = 41,
        //
        // Summary:
        //     Specifies the plugin collection system object. 42
        ceSystemObject_Plugin = 42,
        //
        // Summary:
        //     Specifies the desktop plugin system object. 43
        ceSystemObject_Desktop_Plugin = 43,
        //
        // Summary:
        //     Specifies the file repository token collection container system object.
        //     44
        ceSystemObject_Token = 44,
        //
        // Summary:
        //     Specifies the system account. 45
        ceSystemObject_System_Account = 45,
        //
        // Summary:
        //     Specifies the guest account. 46
        ceSystemObject_Guest = 46,
        //
        // Summary:
        //     Specifies the Administrator account. 47
        ceSystemObject_SuperUser = 47,
        //
        // Summary:
        //     Specifies the Everyone user group. 48
        ceSystemObject_Everyone = 48,
        //
        // Summary:
        //     Specifies the Administrators user group. 49
        ceSystemObject_Administrators = 49,
        //
        // Summary:
        //     Specifies the new user sign signup system object. 50
        ceSystemObject_NewUserSignup = 50,
        //
        // Summary:
        //     Specifies the folder system object. 51
        ceSystemObject_Folder = 51,
        //
        // Summary:
        //     Specifies the alias system object. 52
        ceSystemObject_Alias = 52,
        //
        // Summary:
        //     Specifies the server system object. 53
        ceSystemObject_Server = 53,
        //
        // Summary:
        //     Specifies the server group system object. 54
        ceSystemObject_ServerGroup = 54,
        //
        // Summary:
        //     Specifies the favorite system object. 55
        ceSystemObject_Favorite = 55,
        //
        // Summary:
        //     Specifies the Enterprise user system object. 56
        ceSystemObject_User = 56,
        //
        // Summary:
        //     Specifies the user group system object. 57
        ceSystemObject_UserGroup = 57,
        //
        // Summary:
        //     Specifies the event system object. 58
        ceSystemObject_Event = 58,
        //
        // Summary:
        //     Specifies the calendar system object. 59
        ceSystemObject_Calendar = 59,
        //
        // Summary:
        //     Specifies the current session system object. 60
        ceSystemObject_Session = 60,
        //
        // Summary:
        //     Specifies the license key system object. 61
        ceSystemObject_License_Key = 61,
        //
        // Summary:
        //     Specifies the Inbox system object. 62
        ceSystemObject_Inbox = 62,
        //
        // Summary:
        //     Specifies the corporate category system object. 63
        ceSystemObject_Category = 63,
        //
        // Summary:
        //     Specifies the personal category system object. 64
        ceSystemObject_Personal_Category = 64,
        //
        // Summary:
        //     Specifies the report users group system object. 65
        ceSystemObject_Report = 65,
        //
        // Summary:
        //     Specifies the Enterprise system authentication plugin service system object.
        //     66
        ceSystemObject_Enterprise_Authentication = 66,
        //
        // Summary:
        //     Specifies the configuration object for the report conversion tool. 67
        ceAppConfigObject_ReportConvTool = 67,
        //
        // Summary:
        //     Specifies the report conversion tool user group system object. 68
        ceSystemObject_ReportConvToolUserGroup = 68
    }

    // Summary:
    //     Specifies the system InfoStore folders.
    public enum CeSystemFolders
    {
        // Summary:
        //     The Servers folder. 16
        ceFolderServers = 16,
        //
        // Summary:
        //     The Server Groups folder. 17
        ceFolderServerGroups = 17,
        //
        // Summary:
        //     The Favorite Folders folder. 18
        ceFolderFavoriteFolders = 18,
        //
        // Summary:
        //     The Users folder. 19
        ceFolderUsers = 19,
        //
        // Summary:
        //     The User Groups folder. 20
        ceFolderUserGroups = 20,
        //
        // Summary:
        //     The Events folder. 21
        ceFolderEvents = 21,
        //
        // Summary:
        //     The Calendars folder. 22
        ceFolderCalendars = 22,
        //
        // Summary:
        //     The InfoStore root folder. 23
        ceFolderRoot = 23,
        //
        // Summary:
        //     The Licenses folder. 24
        ceFolderLicenses = 24,
        //
        // Summary:
        //     The Connections folder. 41
        ceFolderConnections = 41,
        //
        // Summary:
        //     The Plugins folder. 25
        ceFolderPlugins = 25,
        //
        // Summary:
        //     The Authentication Plugins folder. 26
        ceFolderAuthenticationPlugins = 26,
        //
        // Summary:
        //     The Desktop Plugins folder. 27
        ceFolderDesktopPlugins = 27,
        //
        // Summary:
        //     The Administration Plugins folder. 28
        ceFolderAdministrationPlugins = 28,
        //
        // Summary:
        //     The Destination Plugins folder. 29
        ceFolderDestinationPlugins = 29,
        //
        // Summary:
        //     The Semantic layers folder. 95
        ceFolderSemanticLayers = 95,
        //
        // Summary:
        //     The Applications folder. 99
        ceFolderApplications = 99,
        //
        // Summary:
        //     The Corporate Categories folder. 45
        ceFolderCorporateCategories = 45,
        //
        // Summary:
        //     The Personal Categories folder. 47
        ceFolderPersonalCategories = 47,
        //
        // Summary:
        //     The Inboxes folder. 48
        ceFolderInboxes = 48,
        //
        // Summary:
        //     The Temporary Objects folder. 49
        ceFolderTemporaryObjects = 49,
        //
        // Summary:
        //     The Profiles folder. 50
        ceFolderProfiles = 50,
        //
        // Summary:
        //     The Messages folder. 51
        ceFolderMessages = 51,
        //
        // Summary:
        //     The Services folder. 52
        ceFolderServices = 52,
        //
        // Summary:
        //     The Installed Class ID's folder. 53
        ceFolderInstalls = 53,
        //
        // Summary:
        //     The ceFolderServiceContainers folder. 55
        ceFolderServiceContainers = 55,
        //
        // Summary:
        //     The Tokens folder. 58
        ceFolderSecurityTokens = 58,
        //
        // Summary:
        //     The Enterprise Nodes folder. 59
        ceFolderEnterpriseNodes = 59,
        //
        // Summary:
        //     The ceCustom Roles folder. 57
        ceFolderCustomRoles = 57,
        //
        // Summary:
        //     The Service Categories folder. 61
        ceFolderServiceCategories = 61,
        //
        // Summary:
        //     The Server Intelligence folder. 62
        ceFolderServerIntelligence = 62,
        //
        // Summary:
        //     The Service Intelligence Resources folder. 63
        ceFolderServiceIntelligenceResources = 63
    }

    // Summary:
    //     Specifies system InfoStore limits.
    public enum CeSystemLimits
    {
        // Summary:
        //     The maximum age of Enterprise instances. 1359
        ceLimitMaxInstanceAge = 1359,
        //
        // Summary:
        //     The maximum number of Enterprise instances. 1360
        ceLimitMaxInstanceCount = 1360,
        //
        // Summary:
        //     The maximum number of Enterprise instances allowable for any single user.
        //     1361
        ceLimitMaxInstanceCountPerUser = 1361,
        //
        // Summary:
        //     The maximum size of the object-level security table in Enterprise. 1555
        //     (BOXIXI3 SP2)
        ceLimitMaxObjectLevelSecurityLimit = 1555
    }

    // Summary:
    //     Specifies the system rights.
    public enum CeSystemRights
    {
        // Summary:
        //     Add rights held and owned. 1
        ceRightAdd = 1,
        //
        // Summary:
        //     View rights held but not owned. 3
        ceRightView = 3,
        //
        // Summary:
        //     View instance rights held but not owned. 65
        ceRightViewInstance = 65,
        //
        // Summary:
        //     Edit rights held but not owned. 6
        ceRightEdit = 6,
        //
        // Summary:
        //     Modify rights held but not owned. 8
        ceRightModifyRights = 8,
        //
        // Summary:
        //     Schedule rights held but not owned. 21
        ceRightSchedule = 21,
        //
        // Summary:
        //     Delete rights held but not owned. 22
        ceRightDelete = 22,
        //
        // Summary:
        //     Delete instance rights held but not owned. 38
        ceRightDeleteInstance = 38,
        //
        // Summary:
        //     Pick machines rights held but not owned. 23
        ceRightPickMachines = 23,
        //
        // Summary:
        //     Copy rights held but not owned. 61
        ceRightCopy = 61,
        //
        // Summary:
        //     Copy rights owned but not held. 536870973
        ceRightOwnerCopy = 536870973,
        //
        // Summary:
        //     Replicate rights owned but not held. 81
        ceRightReplicate = 81,
        //
        // Summary:
        //     Set destination rights held but not owned. 62
        ceRightSetDestination = 62,
        //
        // Summary:
        //     Pause/Resume Schedule to on behalf of rights held but not owned. 66
        ceRightPauseResumeSchedule = 66,
        //
        // Summary:
        //     Add rights owned but not held. 536870913
        ceRightOwnerAdd = 536870913,
        //
        // Summary:
        //     Edit rights owned but not held. 536870918
        ceRightOwnerEdit = 536870918,
        //
        // Summary:
        //     View instance rights owned but not held. 536870977
        ceRightOwnerViewInstance = 536870977,
        //
        // Summary:
        //     Delete instance rights owned but not held. 536870950
        ceRightOwnerDeleteInstance = 536870950,
        //
        // Summary:
        //     Set destination rights owned but not held. 536870974
        ceRightOwnerSetDestination = 536870974,
        //
        // Summary:
        //     Pause/Resume rights owned but not held. 536870978
        ceRightOwnerPauseResumeSchedule = 536870978,
        //
        // Summary:
        //     View rights owned but not held. 536870915
        ceRightOwnerView = 536870915,
        //
        // Summary:
        //     Modify rights owned but not held. 536870920
        ceRightOwnerModifyRights = 536870920,
        //
        // Summary:
        //     Delete rights owned but not held. 536870934
        ceRightOwnerDelete = 536870934,
        //
        // Summary:
        //     Secured modify rights held but not owned. 73
        ceRightSecuredModifyRights = 73,
        //
        // Summary:
        //     Secured modify rights owned but not held. 536870985
        ceRightOwnerSecuredModifyRights = 536870985,
        //
        // Summary:
        //     Reschedule rights held but not owned. 75
        ceRightReschedule = 75,
        //
        // Summary:
        //     Reschedule rights owned but not held. 536870987
        ceRightOwnerReschedule = 536870987,
        //
        // Summary:
        //     Schedule on behalf of rights owned but not held. 536870988
        ceRightOwnerScheduleOnBehalfOf = 536870988,
        //
        // Summary:
        //     Schedule on behalf of rights held but not owned. 76
        ceRightScheduleOnBehalfOf = 76,
        //
        // Summary:
        //     Edit password rights held but not owned. 39
        ceRightEditPassword = 39, //39
        //
        // Summary:
        //     Edit password rights owned but not held. 536870951
        ceRightOwnerEditPassword = 536870951
    }

    // Summary:
    //     Specifies the target actions available for a condition.
    public enum CeTargetType {
        // Summary:
        //     The condition has a filter expression target. 1
        ceTargetTypeFilterExpression = 1,
        //
        // Summary:
        //     The condition has a value target. 2
        ceTargetTypeValue = 2
        }
}
