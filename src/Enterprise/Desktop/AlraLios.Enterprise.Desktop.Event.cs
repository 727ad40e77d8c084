namespace AlraLios.Enterprise.Desktop {
    using System;


    /// <summary>
    /// ISFileEvent provides Set and Get access properties for File Event properties.
    /// </summary>
    public interface ISFileEvent {
        /// <summary>
        /// FileName defines the name of the File to listen to for Specified Event
        /// </summary>
        string FileName {
            get;
            set;
        }

        /// <summary>
        /// ServerFriendlyName defines the Server Friendly Name of the Local machine
        /// </summary>
        string ServerFriendlyName {
            get;
            set;
        }
    }


    /// <summary>
    /// FileEvent provides Set and Get access to File Event properties.
    /// </summary>
    public partial class FileEvent : System.MarshalByRefObject, System.IDisposable, ISFileEvent {
        private AlraLios.Enterprise.Desktop.Internal.ISFileEvent m_Impl;
        internal ISFileEvent Interface {
            get {
                // Same pattern as Event.Interface: GetIUnknownForObject adds a reference that the
                // Release below gives back, and the result is a new wrapper the caller must
                // dispose.
                IntPtr parent = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object impl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(parent, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(parent);
                return new FileEvent((Internal.ISFileEvent)impl);
            }

        }

        /// <summary>
        /// Returns the COM class using which this C# class was implemented. 
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.FileEvent COM_CLASS {
            get {
                // This cast throws InvalidCastException if the interface object is not the
                // FileEvent COM class, and it fails after Dispose because m_Impl is then null.
                return (Internal.FileEvent)m_Impl;
            }

        }

        /// <summary>
        /// Returns the COM interface using which this C# class was implemented.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.ISFileEvent COM_INTERFACE {
            get {
                // This returns the shared interface object with no disposal check; after Dispose
                // it is null.
                return m_Impl;
            }

        }

        internal FileEvent(Internal.ISFileEvent impl) {
            m_Impl = impl;
        }

        /// <summary>
        /// Obtain a FileEvent class from an object of type ISFileEvent that is exposed by a different library.
        /// If the object is not a FileEvent, an InvalidCastException will be thrown.
        /// </summary>
        public FileEvent(ISFileEvent impl) {
            // The cast throws InvalidCastException for any ISFileEvent that is not a FileEvent.
            // The new wrapper then takes its own reference to the COM interface object, so
            // disposing either wrapper leaves the other usable.
            AlraLios.Enterprise.Desktop.Internal.ISFileEvent src = ((FileEvent)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISFileEvent)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }


        /// <summary>
        /// Destructor for FileEvent. Ensures that the memory for the class is released in case a user missed calling Dispose.
        /// </summary>
        ~FileEvent() {
            // The finalizer reuses Dispose, so a wrapper that was never disposed still releases
            // its COM object when it is collected.
            Dispose();
        }

        /// <summary>
        /// Releases the memory for the FileEvent explicitly. This should be called by the user to ensure that there are no memory leaks.
        /// </summary>
        public virtual void Dispose() {
            // The null check makes a second Dispose, or the finalizer after an explicit Dispose, a
            // no-op.
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                // Clearing the field makes every later member call throw ObjectDisposedException.
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// <p>The FileName to specify the event file.</p>
        /// </summary>
        public string FileName {
            get {
                // Every member checks for disposal first, so a disposed wrapper throws a managed
                // exception instead of calling through a null reference.
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                string retval = m_Impl.FileName;
                // KeepAlive keeps this wrapper reachable until the COM call has returned.
                // Otherwise the finalizer could release m_Impl while the call is still running.
                GC.KeepAlive(m_Impl);
                return retval;
            }

            set {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                m_Impl.FileName = value;
                GC.KeepAlive(m_Impl);
            }
        }


        /// <summary>
        /// <p>The ServerFriendlyName of the file event.</p>
        /// </summary>
        public string ServerFriendlyName {
            get {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                string retval = m_Impl.ServerFriendlyName;
                GC.KeepAlive(m_Impl);
                return retval;
            }

            set {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                m_Impl.ServerFriendlyName = value;
                GC.KeepAlive(m_Impl);
            }
        }
    }



    /// <summary>
    /// ISUserEvent lets a User Event be triggered.
    /// </summary>
    public interface ISUserEvent {
        /// <summary>
        /// Triggers the user event.
        /// </summary>
        void Trigger();
    }


    /// <summary>
    /// UserEvent lets a User Event be triggered.
    /// </summary>
    public partial class UserEvent : System.MarshalByRefObject, System.IDisposable, ISUserEvent {
        private AlraLios.Enterprise.Desktop.Internal.ISUserEvent m_Impl;
        internal ISUserEvent Interface {
            get {
                // Same pattern as Event.Interface: GetIUnknownForObject adds a reference that the
                // Release below gives back, and the result is a new wrapper the caller must
                // dispose.
                IntPtr parent = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object impl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(parent, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(parent);
                return new UserEvent((Internal.ISUserEvent)impl);
            }

        }

        /// <summary>
        /// Returns the COM class using which this C# class was implemented. 
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.UserEvent COM_CLASS {
            get {
                // This cast throws InvalidCastException if the interface object is not the
                // UserEvent COM class.
                return (Internal.UserEvent)m_Impl;
            }

        }

        /// <summary>
        /// Returns the COM interface using which this C# class was implemented.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.ISUserEvent COM_INTERFACE {
            get {
                return m_Impl;
            }

        }

        internal UserEvent(Internal.ISUserEvent impl) {
            m_Impl = impl;
        }

        /// <summary>
        /// Obtain a UserEvent class from an object of type ISUserEvent that is exposed by a different library.
        /// If the object is not a UserEvent, an InvalidCastException will be thrown.
        /// </summary>
        public UserEvent(ISUserEvent impl) {
            // The cast throws InvalidCastException for any ISUserEvent that is not a UserEvent.
            // The new wrapper then takes its own reference to the COM interface object, so
            // disposing either one leaves the other usable.
            AlraLios.Enterprise.Desktop.Internal.ISUserEvent src = ((UserEvent)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISUserEvent)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }


        /// <summary>
        /// Destructor for UserEvent. Ensures that the memory for the class is released in case a user missed calling Dispose.
        /// </summary>
        ~UserEvent() {
            Dispose();
        }

        /// <summary>
        /// Releases the memory for the UserEvent explicitly. This should be called by the user to ensure that there are no memory leaks.
        /// </summary>
        public virtual void Dispose() {
            // The null check makes a second Dispose, or the finalizer after an explicit Dispose, a
            // no-op.
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                // Clearing the field makes every later call to Trigger throw
                // ObjectDisposedException.
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Trigger forces the Event object to trigger.
        /// </summary>
        public void Trigger() {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
            // The trigger is fired by the COM object; any failure it reports comes back as an
            // exception after the disposal check has passed.
            m_Impl.Trigger();
            GC.KeepAlive(m_Impl);
        }
    }



    /// <summary>
    /// Specifies if the dependant event successes, failures or both before the
    /// dependeny can trigger or expire.
    /// </summary>
    public enum CeOnResult {
        /// <summary>
        /// Specifies the dependant event failures before the
        /// dependeny can trigger or expire.
        /// </summary>
        ceOnFailure = 0,
        /// <summary>
        /// Specifies the dependant event successes before the
        /// dependeny can trigger or expire.
        /// </summary>
        ceOnSuccess = 1,
        /// <summary>
        /// Specifies the dependant event successes or fails before the
        /// dependeny can trigger or expire.
        /// </summary>
        ceOnBoth = 2,
    }


    /// <summary>
    /// ISScheduleEvent provides Set and Get access to Schedule Event properties.
    /// </summary>
    public interface ISScheduleEvent {
        /// <summary>
        /// DependancyType determines if the dependant event successes,
        /// failures or both before the dependeny can trigger or expire.
        /// </summary>
        CeOnResult DependencyType {
            get;
            set;
        }
    }


    /// <summary>
    /// ScheduleEvent provides Set and Get access to Schedule Event properties.
    /// </summary>
    public partial class ScheduleEvent : System.MarshalByRefObject, System.IDisposable, ISScheduleEvent {
        private AlraLios.Enterprise.Desktop.Internal.ISScheduleEvent m_Impl;
        internal ISScheduleEvent Interface {
            get {
                // Same pattern as Event.Interface: GetIUnknownForObject adds a reference that the
                // Release below gives back, and the result is a new wrapper the caller must
                // dispose.
                IntPtr parent = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object impl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(parent, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(parent);
                return new ScheduleEvent((Internal.ISScheduleEvent)impl);
            }

        }

        /// <summary>
        /// Returns the COM class using which this C# class was implemented. 
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.ScheduleEvent COM_CLASS {
            get {
                // This cast throws InvalidCastException if the interface object is not the
                // ScheduleEvent COM class.
                return (Internal.ScheduleEvent)m_Impl;
            }

        }

        /// <summary>
        /// Returns the COM interface using which this C# class was implemented.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.ISScheduleEvent COM_INTERFACE {
            get {
                return m_Impl;
            }

        }

        internal ScheduleEvent(Internal.ISScheduleEvent impl) {
            m_Impl = impl;
        }

        /// <summary>
        /// Obtain a ScheduleEvent class from an object of type ISScheduleEvent that is exposed by a different library.
        /// If the object is not a ScheduleEvent, an InvalidCastException will be thrown.
        /// </summary>
        public ScheduleEvent(ISScheduleEvent impl) {
            // The cast throws InvalidCastException for any ISScheduleEvent that is not a
            // ScheduleEvent. The new wrapper takes its own reference to the COM interface
            // object, so disposing either one leaves the other usable.
            AlraLios.Enterprise.Desktop.Internal.ISScheduleEvent src = ((ScheduleEvent)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISScheduleEvent)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }


        /// <summary>
        /// Destructor for ScheduleEvent. Ensures that the memory for the class is released in case a user missed calling Dispose.
        /// </summary>
        ~ScheduleEvent() {
            Dispose();
        }

        /// <summary>
        /// Releases the memory for the ScheduleEvent explicitly. This should be called by the user to ensure that there are no memory leaks.
        /// </summary>
        public virtual void Dispose() {
            // The null check makes a second Dispose, or the finalizer after an explicit Dispose, a
            // no-op.
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                // Clearing the field makes every later member call throw ObjectDisposedException.
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// <p>The DependencyType to specify if event should be triggered on success, failure
        /// or both of the event that the current one depends on.</p>
        /// </summary>
        public CeOnResult DependencyType {
            get {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                CeOnResult retval = m_Impl.DependencyType;
                GC.KeepAlive(m_Impl);
                return retval;
            }

            set {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                // Any CeOnResult value is passed on unchecked; ceOnFailure is 0, ceOnSuccess is 1
                // and ceOnBoth is 2.
                m_Impl.DependencyType = value;
                GC.KeepAlive(m_Impl);
            }
        }
    }



    /// <summary>
    /// Specifies the type of event.
    /// </summary>
    public enum CeEventType {
        /// <summary>
        /// User event.
        /// </summary>
        ceUser = 0,
        /// <summary>
        /// File event.
        /// </summary>
        ceFile = 1,
        /// <summary>
        /// Scheduled event.
        /// </summary>
        ceSchedule = 2,
    }


    /// <summary>
    /// ISEvent exposes the following Event members:
    /// EventName
    /// EventType
    /// GetDeltaEx
    /// GetMLTitle
    /// GetMLTitleEx
    /// GetMLDescription
    /// GetMLDescriptionEx
    /// GetFilesEx
    /// GetSourceFiles
    /// FileEvent
    /// UserEvent
    /// ScheduleEvent
    /// </summary>
    public interface ISEvent {
        /// <summary>
        /// <P>The name of the event. If set to an empty string, the state of
        /// the Event object is invalid and the Save method will fail.</P>
        /// </summary>
        string EventName {
            get;
            set;
        }

        /// <summary>
        /// <P>The type of event.</P>
        /// </summary>
        CeEventType EventType {
            get;
            set;
        }

        /// <summary>
        /// GetDeltaEx returns a String containing data about the latest modifications to the event.
        /// </summary>
        string GetDeltaEx(int nDeltaFlags);

        /// <summary>
        /// This method returns the multi-language title of the event. If no
        /// multi-language information is supported, the server uses the default title.
        /// </summary>
        string GetMLTitle(int lLocaleVal);

        /// <summary>
        /// Returns the event caption in the language specified or will fall back to the default caption if the one specified
        /// isn't available.
        /// </summary>
        string GetMLTitleEx(int lLocaleVal, bool bFallBack);

        /// <summary>
        /// This method returns the multi-language description of the event. If no
        /// multi-language information is supported, the server uses the default description.
        /// </summary>
        string GetMLDescription(int lLocaleVal);

        /// <summary>
        /// Returns the event description in the language specified or will fall back to the default description if the one specified
        /// isn't available. 
        /// </summary>
        string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);

        /// <summary>
        /// This method returns the files of the event for the given locale and locale options.
        /// </summary>
        Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);

        /// <summary>
        /// This method gets the source files of the event.
        /// </summary>
        Files GetSourceFiles(CeLocaleOptions locOptions);

        /// <summary>
        /// Determines what type of File event this object represents. Set only if EventType = ceFile.
        /// </summary>
        FileEvent FileEvent {
            get;
        }

        /// <summary>
        /// Determines what type of User event this object represents. Set only if EventType = ceUser.
        /// </summary>
        UserEvent UserEvent {
            get;
        }

        /// <summary>
        /// <p>Determines what type of Schedule event this object represents. Set only if EventType =
        /// ceSchedule.</p>
        /// </summary>
        ScheduleEvent ScheduleEvent {
            get;
        }
    }


    /// <summary>
    /// Event extends InfoObject and exposes the following Event members:
    /// EventName
    /// EventType
    /// GetDeltaEx
    /// GetMLTitle
    /// GetMLTitleEx
    /// GetMLDescription
    /// GetMLDescriptionEx
    /// GetFilesEx
    /// GetSourceFiles
    /// FileEvent
    /// UserEvent
    /// ScheduleEvent
    /// </summary>
    public partial class Event : InfoObject, System.IDisposable, ISEvent {
        private AlraLios.Enterprise.Desktop.Internal.ISEvent m_Impl;
        /// <summary>
        /// Returns a new Event that wraps the same COM object.
        /// </summary>
        public ISEvent Interface {
            // Each call hands back a separate Event wrapper, so the caller owns it and should
            // dispose it apart from this one.
            get {
                // GetIUnknownForObject adds a COM reference, which the Release call below gives
                // back once the typed object has been obtained. Without that Release, every read
                // of this property would leak one reference.
                IntPtr parent = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // Passing the runtime type of m_Impl yields a typed object of the same interop
                // class that m_Impl already has.
                object impl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(parent, m_Impl.GetType()) : m_Impl);
                // Release must come only after GetTypedObjectForIUnknown has taken what it needs.
                // Releasing earlier could drop the last reference while the pointer is still in
                // use.
                System.Runtime.InteropServices.Marshal.Release(parent);
                return new Event((Internal.ISEvent)impl);
            }

        }

        /// <summary>
        /// Returns the COM class using which this C# class was implemented. 
        /// </summary>
        new public AlraLios.Enterprise.Desktop.Internal.Event COM_CLASS {
            get {
                // This cast throws InvalidCastException if the interface object is not the Event
                // COM class. Unlike the other members it does no disposal check, so after Dispose
                // it returns null.
                return (Internal.Event)m_Impl;
            }

        }

        /// <summary>
        /// Returns the COM interface using which this C# class was implemented.
        /// </summary>
        new public AlraLios.Enterprise.Desktop.Internal.ISEvent COM_INTERFACE {
            get {
                // This returns the shared interface object itself, so releasing it elsewhere also
                // affects this wrapper.
                return m_Impl;
            }

        }

        /// <summary>
        /// Converts a plugin interface into an event interface.
        /// </summary>
        public Event(PluginInterface existingObject)
            : base(existingObject) {
            // The base class has already been built from existingObject. This step obtains the
            // same COM object again, typed for the event members.
            IntPtr parent = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            object impl = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(parent, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            // This gives back the reference added by GetIUnknownForObject. Without it, each
            // conversion from a PluginInterface would leak one reference.
            System.Runtime.InteropServices.Marshal.Release(parent);
            // The cast throws InvalidCastException if the COM object does not implement the event
            // interface.
            m_Impl = (Internal.ISEvent)impl;
        }

        /// <summary>
        /// Returns an Event instance from a PluginInterface.
        /// </summary>
        public static explicit operator Event(PluginInterface existingObject) {
            return new Event(existingObject);
        }

        public Event(Internal.ISEvent impl)
            : base((Enterprise.Internal.ISInfoObject)impl) {
            // The base keeps impl itself; a COM object gets a reference of its own here, so each
            // Dispose releases only its own.
            if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
                impl = (Internal.ISEvent)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = impl;
        }

        /// <summary>
        /// Obtain a Event class from an object of type ISEvent that is exposed by a different library.
        /// If the object is not an Event, an InvalidCastException will be thrown.
        /// </summary>
        public Event(ISEvent impl)
            : base((ISInfoObject)impl) {
            // The cast throws InvalidCastException for any ISEvent that is not an Event. The new
            // wrapper then takes its own reference, so disposing either one leaves the other usable.
            AlraLios.Enterprise.Desktop.Internal.ISEvent src = ((Event)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISEvent)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }


        /// <summary>
        /// Destructor for Event. Ensures that the memory for the class is released in case a user missed calling Dispose.
        /// </summary>
        ~Event() {
            Dispose();
        }

        /// <summary>
        /// Releases the memory for the Event explicitly. This should be called by the user to ensure that there are no memory leaks.
        /// </summary>
        public override void Dispose() {
            // The null check makes Dispose safe to call more than once, including from the
            // finalizer after an explicit Dispose.
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                // Clearing the field is what makes every member afterwards throw
                // ObjectDisposedException.
                m_Impl = null;
            }
            // The event interface is released before base.Dispose, so this wrapper's own reference
            // is dropped before the InfoObject part releases its reference.
            base.Dispose();
            // After an explicit Dispose the finalizer is no longer needed. When Dispose is running
            // from the finalizer, this call has no further effect.
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// <p>The name of the event. If set to an empty string, the state of
        /// the Event object is invalid and the Save method will fail.</p>
        /// </summary>
        public string EventName {
            get {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                string retval = m_Impl.EventName;
                // KeepAlive keeps this wrapper reachable until the COM call has returned.
                // Otherwise the finalizer could release m_Impl during the call. Every member below
                // follows the same order: disposal check, COM call, then KeepAlive.
                GC.KeepAlive(m_Impl);
                return retval;
            }

            set {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                // An empty name is accepted here, but the Event is then invalid and Save will
                // fail.
                m_Impl.EventName = value;
                GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// <p>The type of event.</p>
        /// </summary>
        public CeEventType EventType {
            get {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                CeEventType retval = m_Impl.EventType;
                GC.KeepAlive(m_Impl);
                return retval;
            }

            set {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                // The type decides which of FileEvent, UserEvent or ScheduleEvent is filled in.
                m_Impl.EventType = value;
                GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// GetDeltaEx returns a String containing data about the latest modifications to the event.
        /// </summary>
        public string GetDeltaEx(int nDeltaFlags) {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
            // nDeltaFlags is passed to the COM accessor unchanged; this wrapper does no checking
            // of it.
            string retval = m_Impl.get_DeltaEx(nDeltaFlags);
            GC.KeepAlive(m_Impl);
            return retval;
        }

        /// <summary>
        /// This method returns the multi-language title of the event. If no
        /// multi-language information is supported, the server uses the default title.
        /// </summary>
        public string GetMLTitle(int lLocaleVal) {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
            string retval = m_Impl.get_MLTitle(lLocaleVal);
            GC.KeepAlive(m_Impl);
            return retval;
        }

        /// <summary>
        /// Returns the event caption in the language specified or will fall back to the default caption if the one specified
        /// isn't available.
        /// </summary>
        public string GetMLTitleEx(int lLocaleVal, bool bFallBack) {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
            // With bFallBack set, the default caption is returned when none exists for lLocaleVal.
            string retval = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
            GC.KeepAlive(m_Impl);
            return retval;
        }

        /// <summary>
        /// This method returns the multi-language description of the event. If no
        /// multi-language information is supported, the server uses the default description.
        /// </summary>
        public string GetMLDescription(int lLocaleVal) {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
            string retval = m_Impl.get_MLDescription(lLocaleVal);
            GC.KeepAlive(m_Impl);
            return retval;
        }

        /// <summary>
        /// Returns the event description in the language specified or will fall back to the default description if the one specified
        /// isn't available. 
        /// </summary>
        public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack) {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
            // With bFallBack set, the default description is returned when none exists for
            // lLocaleVal.
            string retval = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
            GC.KeepAlive(m_Impl);
            return retval;
        }

        /// <summary>
        /// This method returns the files of the event for the given locale and locale options.
        /// </summary>
        public Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions) {
            Enterprise.Internal.ISFiles retval;
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
            retval = m_Impl.get_FilesEx(bstrLocale, (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
            GC.KeepAlive(m_Impl);
            // A null from COM becomes null here rather than a Files wrapper around nothing, so
            // callers must check for null.
            if (retval == null) return null;
            return new Files(retval);
        }

        /// <summary>
        /// This method gets the source files of the event.
        /// </summary>
        public Files GetSourceFiles(CeLocaleOptions locOptions) {
            Enterprise.Internal.ISFiles retval;
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
            retval = m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
            GC.KeepAlive(m_Impl);
            // A null from COM becomes null here, so callers must check for null.
            if (retval == null) return null;
            return new Files(retval);
        }

        /// <summary>
        /// Determines what type of File event this object represents. Set only if EventType = ceFile.
        /// </summary>
        public FileEvent FileEvent {
            get {
                Internal.ISFileEvent retval;
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                retval = m_Impl.FileEvent;
                GC.KeepAlive(m_Impl);
                // A null result, expected when EventType is not ceFile, is passed on as null.
                // Otherwise a new FileEvent is returned on every read, and the caller must dispose
                // it.
                if (retval == null) return null;
                return new FileEvent(retval);
            }

        }

        /// <summary>
        /// Determines what type of User event this object represents. Set only if EventType = ceUser.
        /// </summary>
        public UserEvent UserEvent {
            get {
                Internal.ISUserEvent retval;
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                retval = m_Impl.UserEvent;
                GC.KeepAlive(m_Impl);
                // A null result, expected when EventType is not ceUser, is passed on as null.
                // Otherwise a new UserEvent is returned on every read, and the caller must dispose
                // it.
                if (retval == null) return null;
                return new UserEvent(retval);
            }

        }

        /// <summary>
        /// <p>Determines what type of Schedule event this object represents. Set only if EventType =
        /// ceSchedule.</p>
        /// </summary>
        public ScheduleEvent ScheduleEvent {
            get {
                Internal.ISScheduleEvent retval;
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                retval = m_Impl.ScheduleEvent;
                GC.KeepAlive(m_Impl);
                // A null result, expected when EventType is not ceSchedule, is passed on as null.
                // Otherwise a new ScheduleEvent is returned on every read, and the caller must
                // dispose it.
                if (retval == null) return null;
                return new ScheduleEvent(retval);
            }

        }
    }
}
namespace AlraLios.Enterprise.Desktop.Internal {
    /// <summary>
    /// Specifies the type of event.
    /// </summary>
    public enum CeEventType : int {
        /// <summary>
        /// These values match the public CeEventType one for one: user is 0, file is 1 and schedule
        /// is 2. Changing any value here or there would map an event to the wrong type.
        /// </summary>
        ceUser = 0,
        ceFile = 1,
        ceSchedule = 2,
    }

    /// <summary>
    /// Specifies if the dependant event successes, failures or both.
    /// </summary>
    public enum CeOnResult : int {
        /// <summary>
        /// These values match the public CeOnResult one for one: failure is 0, success is 1 and
        /// both is 2. They have to stay aligned with it.
        /// </summary>
        ceOnFailure = 0,
        ceOnSuccess = 1,
        ceOnBoth = 2,
    }
}
