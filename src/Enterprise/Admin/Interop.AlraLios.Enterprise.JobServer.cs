/*
 * Wraps three job-server COM interfaces in disposable managed classes. The admin object exposes
 * counters, the writable MaxJobs, Commit and a Destinations collection, and the collection hands
 * out destinations by index or by enumeration. Each wrapper holds one runtime-callable-wrapper
 * reference in m_Impl. Dispose, or the finalizer, releases that reference and sets m_Impl to null,
 * after which the data members and Commit throw ObjectDisposedException. Every wrapper a member
 * returns is a new object with its own reference, so callers must dispose each one separately.
 */
namespace AlraLios.Enterprise.Admin {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    #region Wrapper class for JobServerDestinations
	
    public partial class JobServerDestinations :System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.Admin.ISJobServerDestinations
    {
        /// <summary>
        /// The runtime wrapper this object forwards every call to; null means this wrapper has been
        /// disposed.
        /// </summary>
        private AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations m_Impl;
        internal AlraLios.Enterprise.Admin.ISJobServerDestinations Interface {
            get {
	            // Builds a second wrapper over the same COM object. GetIUnknownForObject adds a
	            // native reference, GetTypedObjectForIUnknown maps it back to a runtime wrapper of
	            // the same type, and Release drops the native reference again, so the net effect
	            // is one more runtime-wrapper reference for the new wrapper's Dispose to release.
	            // A non-COM implementation is reused as is.
	            IntPtr iptr = Marshal.GetIUnknownForObject(m_Impl);
	            object obj = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(iptr, m_Impl.GetType()) : m_Impl);
	            Marshal.Release(iptr);
	            return new JobServerDestinations((AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations)obj);
            }
        }

        /// <summary>
        /// The cast goes through object, so the type check happens only at run time and fails with
        /// InvalidCastException if the held object does not implement the class type. No new
        /// reference is taken.
        /// </summary>
        public AlraLios.Enterprise.Admin.Internal.JobServerDestinations COM_CLASS {
            get {
                return (AlraLios.Enterprise.Admin.Internal.JobServerDestinations)(object)m_Impl;
            }
        }

        /// <summary>
        /// Hands out the held reference itself without adding one, so it may stop working once this
        /// wrapper is disposed, and it is null after Dispose.
        /// </summary>
        public AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations COM_INTERFACE {
            get {
                return m_Impl;
            }
        }

        /// <summary>
        /// Takes over the reference passed in without adding one; this wrapper's Dispose releases
        /// it. The admin's Destinations getter relies on this to pass ownership of the reference it
        /// receives.
        /// </summary>
        internal JobServerDestinations (AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations impl)
        {
            m_Impl = impl;
        }

        public JobServerDestinations (AlraLios.Enterprise.Admin.ISJobServerDestinations impl)
        {
            // impl must be the concrete JobServerDestinations wrapper, or this cast throws
            // InvalidCastException. If the source is already disposed, COM_INTERFACE is null, so
            // the copy starts out disposed as well.
            AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations src = ((AlraLios.Enterprise.Admin.JobServerDestinations)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && Marshal.IsComObject(src))
            {
                IntPtr unk = Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                Marshal.Release(unk);
            }
            m_Impl = src;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; it
        /// releases the reference that was left behind.
        /// </summary>
        ~JobServerDestinations ()
        {
            Dispose ();
        }

        public System.Collections.IEnumerator GetEnumerator ()
        {
            // The native enumerator arrives through the custom marshaler as a managed IEnumerator
            // and is wrapped so that each item comes back as a JobServerDestination.
            System.Collections.IEnumerator retVal = new JobServerDestinationsEnum (m_Impl.GetEnumerator ());
            GC.KeepAlive(m_Impl);
            return retVal;
        }

        public virtual void Dispose ()
        {
            // A second call finds m_Impl null and skips the release, so calling Dispose twice
            // drops only one reference.
            if (m_Impl != null) {
                // ReleaseComObject drops this wrapper's reference to the runtime wrapper; wrappers
                // built by the public constructor hold their own.
                if (Marshal.IsComObject((object)m_Impl)) Marshal.ReleaseComObject((object)m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize (this);
        }

        public JobServerDestination this[object index] {
            get {
            AlraLios.Enterprise.Admin.Internal.ISJobServerDestination retVal_AlraLios_Internal_ISJobServerDestination;

                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                // The index object goes to the COM object unchanged, which decides how to
                // interpret it. A non-null result becomes a new wrapper that the caller should
                // dispose.
                retVal_AlraLios_Internal_ISJobServerDestination = m_Impl[index];
                GC.KeepAlive(m_Impl);
                if (retVal_AlraLios_Internal_ISJobServerDestination == null)
                    return null;
                else
                    return new JobServerDestination (retVal_AlraLios_Internal_ISJobServerDestination);
            }
        }

        public int Count {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                // Read from the COM object on each access, so the value reflects the current
                // native collection rather than a cached count.
                int retVal = m_Impl.Count;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }

        /// <summary>
        /// Adapts the native enumerator so that its items come back as managed destination wrappers
        /// instead of raw interface objects.
        /// </summary>
        private class JobServerDestinationsEnum : IEnumerator
        {
            private System.Collections.IEnumerator m_Impl;

            internal JobServerDestinationsEnum (System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }

            public bool MoveNext()
            {
                // Forwards to the native enumerator; false means no further items.
                bool retVal = m_Impl.MoveNext ();
                GC.KeepAlive(m_Impl);
                return retVal;
            }

            public void Reset()
            {
                m_Impl.Reset ();
                GC.KeepAlive (m_Impl);
            }

            public object Current
            {
                get {
                    // Each read of Current creates a new wrapper, so reading it twice at the same
                    // position yields two objects that each need disposing. An item that does not
                    // implement the destination interface throws InvalidCastException here.
                    object retVal = new JobServerDestination ((AlraLios.Enterprise.Admin.Internal.ISJobServerDestination)m_Impl.Current);
                    GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
        }
    }

    #endregion // JobServerDestinations class
    #region Wrapper class for JobServerAdmin
    
    public partial class JobServerAdmin :System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.Admin.ISJobServerAdmin
    {
        /// <summary>
        /// The admin runtime wrapper; null marks this wrapper as disposed.
        /// </summary>
        private AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin m_Impl;
        internal AlraLios.Enterprise.Admin.ISJobServerAdmin Interface {
            get {
	            IntPtr iptr = Marshal.GetIUnknownForObject(m_Impl);
	            object obj = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(iptr, m_Impl.GetType()) : m_Impl);
	            Marshal.Release(iptr);
	            return new JobServerAdmin((AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin)obj);
            }
        }

        public AlraLios.Enterprise.Admin.Internal.JobServerAdmin COM_CLASS {
            get {
                return (AlraLios.Enterprise.Admin.Internal.JobServerAdmin)(object)m_Impl;
            }
        }

        public AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin COM_INTERFACE {
            get {
                return m_Impl;
            }
        }

        public JobServerAdmin (AlraLios.Enterprise.Desktop.ServerAdmin existingObject )
        {
            // existingObject must not be null. For a COM object, the final cast to the admin
            // interface queries the same native object and throws InvalidCastException if that
            // object does not support the interface. The GetIUnknownForObject/Release pair
            // balances out, leaving this wrapper with a runtime-wrapper reference of its own.
            IntPtr iptr = Marshal.GetIUnknownForObject (existingObject.COM_INTERFACE);
            object obj = (Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown (iptr, existingObject.COM_INTERFACE.GetType ()) : existingObject.COM_INTERFACE);
            Marshal.Release (iptr);
            m_Impl = (AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin)obj;
        }

        /// <summary>
        /// Each conversion builds a new wrapper that owns its own reference, so every result of a
        /// cast needs its own Dispose.
        /// </summary>
        public static explicit operator JobServerAdmin (AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
        {
            return new JobServerAdmin (existingObject);
        }

        internal JobServerAdmin (AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin impl)
        {
            // Takes ownership of impl as given; Dispose releases it.
            m_Impl = impl;
        }

        public JobServerAdmin (AlraLios.Enterprise.Admin.ISJobServerAdmin impl)
        {
            // Same copy rule as the destinations wrapper: impl must be a JobServerAdmin wrapper,
            // and a disposed source gives a disposed copy.
            AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin src = ((AlraLios.Enterprise.Admin.JobServerAdmin)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && Marshal.IsComObject(src))
            {
                IntPtr unk = Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                Marshal.Release(unk);
            }
            m_Impl = src;
        }

        ~JobServerAdmin ()
        {
            Dispose ();
        }

        public virtual void Dispose ()
        {
            // Releases this wrapper's single reference once and marks the wrapper disposed.
            if (m_Impl != null) {
                if (Marshal.IsComObject((object)m_Impl)) Marshal.ReleaseComObject((object)m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize (this);
        }

        public int MaxJobs {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                // GC.KeepAlive keeps the runtime wrapper reachable until the native call has
                // returned. The same pattern follows every forwarded call in this file.
                int retVal = m_Impl.MaxJobs;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                // The value goes to the COM object without any range check; any validation is left
                // to the native side.
                m_Impl.MaxJobs = value;
                GC.KeepAlive (m_Impl);
            }
        }

        public void Commit ()
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException (this.GetType ().ToString ());
            // Forwards to the native Commit, which is declared at dispatch id 0x6e.
            m_Impl.Commit ();
            GC.KeepAlive(m_Impl);
        }

        public string ObjectTypeName {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                string retVal = m_Impl.ObjectTypeName;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }

        public string DLLName {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                string retVal = m_Impl.DLLName;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }

        public int CurrentJobs {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                // Read live from the COM object on every access; the wrapper caches none of these
                // values.
                int retVal = m_Impl.CurrentJobs;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }

        public int TotalJobs {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                int retVal = m_Impl.TotalJobs;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }

        public int FailedCreated {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                int retVal = m_Impl.FailedCreated;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }

        public string TempDir {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                string retVal = m_Impl.TempDir;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }

        public int ProcType {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                int retVal = m_Impl.ProcType;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }

        public JobServerDestinations Destinations {
            get {
            AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations retVal_AlraLios_Enterprise_Admin_Internal_ISJobServerDestinations;

                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                // Each read fetches the collection anew and wraps it with the internal
                // constructor, which takes over the returned reference. Repeated reads therefore
                // yield separate wrappers that each need disposing, and a null collection gives
                // null.
                retVal_AlraLios_Enterprise_Admin_Internal_ISJobServerDestinations = m_Impl.Destinations;
                GC.KeepAlive(m_Impl);
                if (retVal_AlraLios_Enterprise_Admin_Internal_ISJobServerDestinations == null)
                    return null;
                else
                    return new JobServerDestinations (retVal_AlraLios_Enterprise_Admin_Internal_ISJobServerDestinations);
            }
        }
    }

    #endregion // JobServerAdmin class
    #region Wrapper class for JobServerDestination
	
    public partial class JobServerDestination :System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.Admin.ISJobServerDestination
    {
        /// <summary>
        /// The destination runtime wrapper; null marks this wrapper as disposed.
        /// </summary>
        private AlraLios.Enterprise.Admin.Internal.ISJobServerDestination m_Impl;
        internal AlraLios.Enterprise.Admin.ISJobServerDestination Interface {
            get {
	            IntPtr iptr = Marshal.GetIUnknownForObject(m_Impl);
	            object obj = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(iptr, m_Impl.GetType()) : m_Impl);
	            Marshal.Release(iptr);
	            return new JobServerDestination((AlraLios.Enterprise.Admin.Internal.ISJobServerDestination)obj);
            }
        }

        public AlraLios.Enterprise.Admin.Internal.JobServerDestination COM_CLASS{
            get {
                return (AlraLios.Enterprise.Admin.Internal.JobServerDestination)(object)m_Impl;
            }
        }

        public AlraLios.Enterprise.Admin.Internal.ISJobServerDestination COM_INTERFACE{
            get {
                return m_Impl;
            }
        }

        internal JobServerDestination (AlraLios.Enterprise.Admin.Internal.ISJobServerDestination impl)
        {
            m_Impl = impl;
        }

        public JobServerDestination (AlraLios.Enterprise.Admin.ISJobServerDestination impl)
        {
            // Same copy rule as the other wrappers: impl must be a JobServerDestination wrapper,
            // and a disposed source gives a disposed copy.
            AlraLios.Enterprise.Admin.Internal.ISJobServerDestination src = ((AlraLios.Enterprise.Admin.JobServerDestination)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && Marshal.IsComObject(src))
            {
                IntPtr unk = Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Admin.Internal.ISJobServerDestination)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                Marshal.Release(unk);
            }
            m_Impl = src;
        }

        ~JobServerDestination ()
        {
            Dispose ();
        }

        public virtual void Dispose ()
        {
            // Releases the one reference held, then nulls the field so that later calls throw
            // ObjectDisposedException.
            if (m_Impl != null) {
                if (Marshal.IsComObject((object)m_Impl)) Marshal.ReleaseComObject((object)m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize (this);
        }

        public bool Enabled {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                bool retVal = m_Impl.Enabled;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                // Writes straight through to the COM object; this wrapper keeps no local copy of
                // the flag.
                m_Impl.Enabled = value;
                GC.KeepAlive (m_Impl);
            }
        }

        public string Name {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                string retVal = m_Impl.Name;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }

        public DestinationOptions PluginInterface {
            get {
            object retVal_object;

                if (m_Impl == null)
                    throw new System.ObjectDisposedException (this.GetType ().ToString ());
                // The native member returns an untyped object. Null maps to null, and anything
                // else is wrapped in a new DestinationOptions on every read.
                retVal_object = m_Impl.PluginInterface;
                GC.KeepAlive(m_Impl);
                if (retVal_object == null)
                    return null;
                else
                    return new DestinationOptions (retVal_object);
            }
        }
    }

    #endregion // JobServerDestination class
}
