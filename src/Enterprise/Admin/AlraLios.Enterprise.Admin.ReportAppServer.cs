namespace AlraLios.Enterprise.Admin {
    // Representation of ReportAppServerAdmin within AlraLios.Enterprise.Admin
    /// <summary>
    /// Managed InProcServer wrapper for ReportAppServerAdmin
    /// </summary>
    public partial class ReportAppServerAdmin : System.MarshalByRefObject, System.IDisposable, ISReportAppServerAdmin {
        private AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin m_Impl;
        /// <summary>
        /// Interface reference originally supporting this class
        /// </summary>
        internal ISReportAppServerAdmin Interface {
            get {
                // GetIUnknownForObject adds a COM reference, and the Release two lines down
                // balances it. The typed object from GetTypedObjectForIUnknown stays usable after
                // that release.
                System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(ptr);
                // Each read of this property builds a new wrapper around the same COM identity.
                // The wrapper returned is separate from this one and has its own Dispose.
                return new ReportAppServerAdmin((AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin)(obj));
            }
        }
        
        /// <summary>
        /// COM Class reference for the current wrapped COM object
        /// </summary>
        public AlraLios.Enterprise.Admin.Internal.ReportAppServerAdmin COM_CLASS {
            get {
                // This cast throws InvalidCastException if m_Impl is not the coclass type. After
                // Dispose it returns null instead of throwing, because m_Impl is null.
                return ((AlraLios.Enterprise.Admin.Internal.ReportAppServerAdmin)this.m_Impl);
            }
        }
        
        /// <summary>
        /// COM Interface reference for the current wrapped COM object
        /// </summary>
        public AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin COM_INTERFACE {
            get {
                // Unlike the members below, this accessor has no disposed check. After Dispose it
                // returns null.
                return this.m_Impl;
            }
        }
        
        // Constructors
        
        /// <summary>
        /// Managed Wrapper constructor for InProcServer ReportAppServerAdmin
        /// </summary>
        /// <param name="existingObject">An instance of ServerAdmin which will be cast into
        /// the wrapped interface type</param>
        public ReportAppServerAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject) {
            // A null existingObject fails here with NullReferenceException. The same
            // AddRef/Release pairing as in Interface applies.
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(ptr);
            // The cast makes the runtime query the COM object for ISReportAppServerAdmin. An
            // object that does not support that interface throws InvalidCastException here.
            m_Impl = ((AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin)(obj));
        }
        
        /// <summary>
        /// Cast operator to create an ReportAppServerAdmin from an existing object
        /// of type ServerAdmin
        /// </summary>
        /// <param name="existingObject">An instance of ServerAdmin which will be cast into
        /// ReportAppServerAdmin</param>
        /// <returns>ReportAppServerAdmin</returns>
        public static explicit operator ReportAppServerAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject) {
            return new ReportAppServerAdmin(existingObject);
        }
        
        /// <summary>
        /// Create ReportAppServerAdmin from an existing object
        /// </summary>
        /// <param name="impl">An instance of COM class which implements interface
        /// ISReportAppServerAdmin</param>
        internal ReportAppServerAdmin(AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin impl) {
            // The wrapper takes the given reference as is, and Dispose later releases it.
            m_Impl = impl;
        }
        
        /// <summary>
        /// Wrapper constructor for ReportAppServerAdmin
        /// </summary>
        /// <param name="impl">ISReportAppServerAdmin object representing the wrapped COM
        /// object</param>
        public ReportAppServerAdmin(ISReportAppServerAdmin impl) {
            // Only a ReportAppServerAdmin wrapper can be passed here; any other implementation of
            // the managed interface throws InvalidCastException. This wrapper takes its own
            // reference, so each wrapper's Dispose releases only its own.
            AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin src = ((ReportAppServerAdmin)(impl)).COM_INTERFACE;
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = ((AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin)(System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType())));
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }
        
        
        /// <summary>
        /// Destructor
        /// </summary>
        ~ReportAppServerAdmin() {
            // If we haven't called Dispose by now call it in the finalizer thread
            Dispose();
        }
        
        /// <summary>
        /// Explicit cleaning up of the imbedded COM object
        /// </summary>
        public virtual void Dispose() {
            // The null check makes repeated Dispose calls harmless. Because of it, the finalizer
            // does nothing after an explicit Dispose.
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                // Clearing the field is what makes every member below throw
                // ObjectDisposedException, instead of calling into a released object.
                m_Impl = null;
            }
            // Once the COM reference is released, the finalizer has nothing left to do, so it is
            // suppressed.
            System.GC.SuppressFinalize(this);
        }
        
        // Interface properties and methods
        
        public int MaxNumOfRecords {
            get {
                // Every member below follows the same order: the disposed check, the COM call,
                // then KeepAlive.
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.MaxNumOfRecords;
                // KeepAlive keeps the wrapped reference reachable until the COM call has returned.
                // Without it, the finalizer could run Dispose during the call.
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                // The value goes to the COM object unchanged. Range checks on negative or zero
                // values, if any, are left to the server.
                m_Impl.MaxNumOfRecords = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        
        /// <summary>
        /// Only the property name differs in each pass-through property below; each one checks for
        /// disposal and forwards the value unchanged.
        /// </summary>
        public int RowsetBatchSize {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.RowsetBatchSize;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.RowsetBatchSize = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        
        public int NumOfBrowsingRecords {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.NumOfBrowsingRecords;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.NumOfBrowsingRecords = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool EnablePushDownGroupBy {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                bool retVal = m_Impl.EnablePushDownGroupBy;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.EnablePushDownGroupBy = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool EnableSelectDistinctRecords {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                bool retVal = m_Impl.EnableSelectDistinctRecords;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.EnableSelectDistinctRecords = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        
        public bool EnableAsyncQuery {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                bool retVal = m_Impl.EnableAsyncQuery;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.EnableAsyncQuery = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        
        public int AgentTimeout {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.AgentTimeout;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.AgentTimeout = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        
        public bool UseInprocAgent {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                bool retVal = m_Impl.UseInprocAgent;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.UseInprocAgent = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        
        /// <summary>
        /// The setters above and Commit are separate calls into the COM object. Commit takes no
        /// arguments and returns nothing, so a failure can only surface as an exception.
        /// </summary>
        public void Commit() {
            if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
            m_Impl.Commit();
            System.GC.KeepAlive(m_Impl);
        }
        
        public bool AutomaticDBDisconnect {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                bool retVal = m_Impl.AutomaticDBDisconnect;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.AutomaticDBDisconnect = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        
        public int MaxReportJobs {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.MaxReportJobs;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.MaxReportJobs = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        
        public int MinutesBetweenDBRefresh {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.MinutesBetweenDBRefresh;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.MinutesBetweenDBRefresh = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        
        /// <summary>
        /// The four counts below have no setter in either the managed interface or this class.
        /// </summary>
        public int CurrentDocumentCount {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.CurrentDocumentCount;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        
        public int TotalDocumentCount {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.TotalDocumentCount;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        
        public int CurrentAgentCount {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.CurrentAgentCount;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        
        public int TotalAgentCount {
            get {
                if ((m_Impl == null)) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.TotalAgentCount;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        
    }

    /// <summary>
    /// Managed interface for ReportAppServerAdmin
    /// </summary>
    public interface ISReportAppServerAdmin {
        /// <summary>
        /// This managed interface mirrors the wrapper's members. Only ReportAppServerAdmin can be
        /// passed to the public constructor that takes this interface.
        /// </summary>
        int MaxNumOfRecords { get; set; }
        int RowsetBatchSize { get; set; }
        int NumOfBrowsingRecords { get; set; }
        bool EnablePushDownGroupBy { get; set; }
        bool EnableSelectDistinctRecords { get; set; }
        bool EnableAsyncQuery { get; set; }
        int AgentTimeout { get; set; }
        bool UseInprocAgent { get; set; }
        void Commit();
        bool AutomaticDBDisconnect { get; set; }
        int MaxReportJobs { get; set; }
        int MinutesBetweenDBRefresh { get; set; }
        int CurrentDocumentCount { get; }
        int TotalDocumentCount { get; }
        int CurrentAgentCount { get; }
        int TotalAgentCount { get; }
    }
}
namespace AlraLios.Enterprise.Admin.Internal {
    /// <summary>
    /// Representative of ISReportAppServerAdmin
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("ACDCDCED-22D1-11D4-AD00-009027A76C30")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface ISReportAppServerAdmin {
        
        /// <summary>
        /// InternalCall routes this call through the runtime's COM dispatch. DispId 113 must match
        /// the server's type library for the call to reach Commit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(113)]
        void Commit();
        // Members the wrappers call that the type library import left out.
        int AgentTimeout { get; set; }
        bool AutomaticDBDisconnect { get; set; }
        int CurrentAgentCount { get; }
        int CurrentDocumentCount { get; }
        bool EnableAsyncQuery { get; set; }
        bool EnablePushDownGroupBy { get; set; }
        bool EnableSelectDistinctRecords { get; set; }
        int MaxNumOfRecords { get; set; }
        int MaxReportJobs { get; set; }
        int MinutesBetweenDBRefresh { get; set; }
        int NumOfBrowsingRecords { get; set; }
        int RowsetBatchSize { get; set; }
        int TotalAgentCount { get; }
        int TotalDocumentCount { get; }
        bool UseInprocAgent { get; set; }
    }
    
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
    // Description for ReportAppServerAdmin
    [System.Runtime.InteropServices.Guid("5445EEA2-753C-4A16-A57D-EF8EBC61B575")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(0x0002)))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImport()]
    public class ReportAppServerAdminClass : ISReportAppServerAdmin, ReportAppServerAdmin {
        
        /// <summary>
        /// This DispId must stay identical to the one on ISReportAppServerAdmin.Commit, so both
        /// declarations resolve to the same server method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(113)]
        public virtual extern void Commit() ;
    }
#endif
}
