/*
 * Bridges a COM report-server communication layer into .NET. One event provider turns
 * subscriptions to eight channel events into COM connection-point sinks, and three COM-imported
 * classes plus one imported interface forward calls to unmanaged objects. The provider keeps only
 * a weak reference to the source's connection-point container. The first added handler looks up
 * the connection point, each handler gets its own sink helper advised with its own cookie, and
 * removing the last helper releases the connection point so a later add starts over. Add, remove
 * and Dispose all lock on the provider instance, so the helper list and the connection point
 * change together.
 */
namespace AlraLios.ReportAppServer.CommLayer  
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Collections;
    using System.Runtime.CompilerServices;
    
    internal sealed partial class _ISACommunicationChannelEvents_EventProvider : _ISACommunicationChannelEvents_Event, IDisposable 
    {
        /// <summary>
        /// Held weakly so the provider does not keep the COM source alive by itself. Only Init
        /// reads it, and it needs the target still reachable when the first handler is added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One sink helper per added handler, each holding its Advise cookie and one delegate field
        /// for its event. It is null until Init runs, and null again after the last remove or after
        /// Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not yet connected or fully torn down. Every add checks it to decide whether
        /// to call Init, and remove and Dispose use it to unadvise cookies.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from the add methods while the lock is held. It runs on the first add and
        /// again after a teardown, resolves the event interface's connection point, and starts a
        /// fresh empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Identifies the outgoing event interface whose connection point is requested below.
            // It is a local because FindConnectionPoint takes the ID by ref.
            System.Guid guid = new Guid(new byte[] { 0x5A, 0x07, 0xD9, 0x82, 0x15, 0x4A, 0xD3, 0x11, 0x9D, 0x85, 0x00, 0x90, 0x27, 0x41, 0xEE, 0x80 });
            // If the weak target has been collected, Target is null and the FindConnectionPoint
            // call below throws NullReferenceException.
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer pCPC = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            
            // The ComTypes declaration turns a failing HRESULT into an exception, so on failure
            // neither field below is set and m_ConnectionPoint stays null for the next attempt.
            pCPC.FindConnectionPoint(ref guid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call advises a new sink helper, so adding the same handler twice creates two
        /// subscriptions with two cookies and two list entries, and one remove call undoes only one
        /// of them.
        /// </summary>
        public void add_OnStarting(_ISACommunicationChannelEvents_OnStartingEventHandler A_1)
        {
            _ISACommunicationChannelEvents_SinkHelper tmp;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                // The ref lockTaken overload lets the finally block release the monitor only when
                // it was actually acquired.
                Monitor.Enter(this, ref lockTaken);
                
                // Lazy connect: the first add after construction or after the last remove runs
                // Init, which also creates the helper list used below.
                if (m_ConnectionPoint == null)  Init();
                
                tmp = new _ISACommunicationChannelEvents_SinkHelper();
                cookie = 0;

                // Advise runs before the delegate is stored and the helper is listed. If it
                // throws, the helper is dropped and the list keeps matching the cookies actually
                // advised.
                m_ConnectionPoint.Advise(tmp, out cookie);
                
                // The matching remove or Dispose later passes this cookie to Unadvise.
                tmp.m_dwCookie = cookie;
                tmp.m_OnStartingDelegate = A_1;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally 
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose OnStarting delegate equals the argument, drops it from the
        /// list, unadvises its cookie and stops. Helpers added for other events are passed over
        /// because their OnStarting field is null.
        /// </summary>
        public void remove_OnStarting(_ISACommunicationChannelEvents_OnStartingEventHandler A_1)
        {
            int _Count;
            int _Index;
            _ISACommunicationChannelEvents_SinkHelper tmp;

            try
            {
                Monitor.Enter(this);
                
                // Null when nothing has been added yet or everything was torn down, in which case
                // the call does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // _Count is read before any removal, so it equals 1 exactly when the helper
                    // being removed is the only one left.
                    _Count = m_aEventSinkHelpers.Count;
                    for (_Index = 0; _Index < _Count; _Index++ )
                    {
                        tmp = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[_Index];
                    
                        // Delegate.Equals compares target and method, so a new delegate built from
                        // the same method on the same object still matches. A null argument never
                        // matches.
                        if (tmp.m_OnStartingDelegate != null && tmp.m_OnStartingDelegate.Equals(A_1))
                        {
                            // The loop breaks right after this removal, so the indexes shifted by
                            // RemoveAt are never read.
                            m_aEventSinkHelpers.RemoveAt(_Index);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        
                            // Worked case: with two helpers, _Count is 2 and the connection point
                            // stays. With one helper, _Count is 1, the connection point is
                            // released and both fields are nulled, so the next add runs Init
                            // again.
                            if (_Count == 1)
                            {
                                // The IsComObject check guards ReleaseComObject, which throws
                                // ArgumentException when given a managed object.
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
            finally 
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as the OnStarting add, but the handler goes into the helper's OnStarted
        /// field. The list is shared, so any event's remove also walks this entry.
        /// </summary>
        public void add_OnStarted(_ISACommunicationChannelEvents_OnStartedEventHandler A_1)
        {
            _ISACommunicationChannelEvents_SinkHelper tmp;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                Monitor.Enter(this, ref lockTaken);
                
                if (m_ConnectionPoint == null)  Init();
                
                tmp = new _ISACommunicationChannelEvents_SinkHelper();
                cookie = 0;

                m_ConnectionPoint.Advise(tmp, out cookie);
                
                tmp.m_dwCookie = cookie;
                tmp.m_OnStartedDelegate = A_1;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally 
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Walks every helper, including those added for other events, and matches only on the
        /// OnStarted field.
        /// </summary>
        public void remove_OnStarted(_ISACommunicationChannelEvents_OnStartedEventHandler A_1)
        {
            int _Count;
            int _Index;
            _ISACommunicationChannelEvents_SinkHelper tmp;

            try
            {
                Monitor.Enter(this);
                
                if (m_aEventSinkHelpers != null)
                {
                    _Count = m_aEventSinkHelpers.Count;
                    for (_Index = 0; _Index < _Count; _Index++ )
                    {
                        tmp = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[_Index];
                    
                        if (tmp.m_OnStartedDelegate != null && tmp.m_OnStartedDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(_Index);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        
                            // The teardown test counts helpers of every event kind, so removing an
                            // OnStarted handler keeps the connection point while handlers for
                            // other events remain.
                            if (_Count == 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
            finally 
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The lock is held across Init and Advise, so two threads adding at once cannot both run
        /// Init and replace each other's helper list.
        /// </summary>
        public void add_OnStopping(_ISACommunicationChannelEvents_OnStoppingEventHandler A_1)
        {
            _ISACommunicationChannelEvents_SinkHelper tmp;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                Monitor.Enter(this, ref lockTaken);
                
                if (m_ConnectionPoint == null)  Init();
                
                tmp = new _ISACommunicationChannelEvents_SinkHelper();
                cookie = 0;

                m_ConnectionPoint.Advise(tmp, out cookie);
                
                tmp.m_dwCookie = cookie;
                tmp.m_OnStoppingDelegate = A_1;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally 
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// If the handler was never added, the loop runs to the end and nothing changes, including
        /// the connection point.
        /// </summary>
        public void remove_OnStopping(_ISACommunicationChannelEvents_OnStoppingEventHandler A_1)
        {
            int _Count;
            int _Index;
            _ISACommunicationChannelEvents_SinkHelper tmp;

            try
            {
                Monitor.Enter(this);
                
                if (m_aEventSinkHelpers != null)
                {
                    _Count = m_aEventSinkHelpers.Count;
                    for (_Index = 0; _Index < _Count; _Index++ )
                    {
                        tmp = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[_Index];
                    
                        if (tmp.m_OnStoppingDelegate != null && tmp.m_OnStoppingDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(_Index);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        
                            if (_Count == 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
            finally 
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// If Advise throws here, the finally block still releases the lock and the exception
        /// reaches the caller with no helper listed.
        /// </summary>
        public void add_OnStopped(_ISACommunicationChannelEvents_OnStoppedEventHandler A_1)
        {
            _ISACommunicationChannelEvents_SinkHelper tmp;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                Monitor.Enter(this, ref lockTaken);
                
                if (m_ConnectionPoint == null)  Init();
                
                tmp = new _ISACommunicationChannelEvents_SinkHelper();
                cookie = 0;

                m_ConnectionPoint.Advise(tmp, out cookie);
                
                tmp.m_dwCookie = cookie;
                tmp.m_OnStoppedDelegate = A_1;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally 
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// RemoveAt comes before Unadvise, so the entry is already out of the list when the COM
        /// call runs.
        /// </summary>
        public void remove_OnStopped(_ISACommunicationChannelEvents_OnStoppedEventHandler A_1)
        {
            int _Count;
            int _Index;
            _ISACommunicationChannelEvents_SinkHelper tmp;

            try
            {
                Monitor.Enter(this);
                
                if (m_aEventSinkHelpers != null)
                {
                    _Count = m_aEventSinkHelpers.Count;
                    for (_Index = 0; _Index < _Count; _Index++ )
                    {
                        tmp = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[_Index];
                    
                        if (tmp.m_OnStoppedDelegate != null && tmp.m_OnStoppedDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(_Index);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        
                            if (_Count == 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
            finally 
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: adding an OnAborting handler after two OnStarted handlers gives three helpers
        /// and three cookies on one connection point.
        /// </summary>
        public void add_OnAborting(_ISACommunicationChannelEvents_OnAbortingEventHandler A_1)
        {
            _ISACommunicationChannelEvents_SinkHelper tmp;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                Monitor.Enter(this, ref lockTaken);
                
                if (m_ConnectionPoint == null)  Init();
                
                tmp = new _ISACommunicationChannelEvents_SinkHelper();
                cookie = 0;

                m_ConnectionPoint.Advise(tmp, out cookie);
                
                tmp.m_dwCookie = cookie;
                tmp.m_OnAbortingDelegate = A_1;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally 
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: in that list of three, removing the OnAborting handler reads _Count as 3,
        /// removes one entry and keeps the connection point.
        /// </summary>
        public void remove_OnAborting(_ISACommunicationChannelEvents_OnAbortingEventHandler A_1)
        {
            int _Count;
            int _Index;
            _ISACommunicationChannelEvents_SinkHelper tmp;

            try
            {
                Monitor.Enter(this);
                
                if (m_aEventSinkHelpers != null)
                {
                    _Count = m_aEventSinkHelpers.Count;
                    for (_Index = 0; _Index < _Count; _Index++ )
                    {
                        tmp = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[_Index];
                    
                        if (tmp.m_OnAbortingDelegate != null && tmp.m_OnAbortingDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(_Index);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        
                            if (_Count == 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
            finally 
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the handler in the OnAborted field. As with every add, the helper's other
        /// delegate fields stay null, which is what lets other removes skip it.
        /// </summary>
        public void add_OnAborted(_ISACommunicationChannelEvents_OnAbortedEventHandler A_1)
        {
            _ISACommunicationChannelEvents_SinkHelper tmp;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                Monitor.Enter(this, ref lockTaken);
                
                if (m_ConnectionPoint == null)  Init();
                
                tmp = new _ISACommunicationChannelEvents_SinkHelper();
                cookie = 0;

                m_ConnectionPoint.Advise(tmp, out cookie);
                
                tmp.m_dwCookie = cookie;
                tmp.m_OnAbortedDelegate = A_1;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally 
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the OnAborted field only. The connection point is released only when this
        /// helper was the sole entry in the shared list.
        /// </summary>
        public void remove_OnAborted(_ISACommunicationChannelEvents_OnAbortedEventHandler A_1)
        {
            int _Count;
            int _Index;
            _ISACommunicationChannelEvents_SinkHelper tmp;

            try
            {
                Monitor.Enter(this);
                
                if (m_aEventSinkHelpers != null)
                {
                    _Count = m_aEventSinkHelpers.Count;
                    for (_Index = 0; _Index < _Count; _Index++ )
                    {
                        tmp = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[_Index];
                    
                        if (tmp.m_OnAbortedDelegate != null && tmp.m_OnAbortedDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(_Index);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        
                            if (_Count == 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
            finally 
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Request-level event added the same way as the lifecycle events. Each handler costs one
        /// Advise call on the shared connection point.
        /// </summary>
        public void add_OnSendingRequest(_ISACommunicationChannelEvents_OnSendingRequestEventHandler A_1)
        {
            _ISACommunicationChannelEvents_SinkHelper tmp;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                Monitor.Enter(this, ref lockTaken);
                
                if (m_ConnectionPoint == null)  Init();
                
                tmp = new _ISACommunicationChannelEvents_SinkHelper();
                cookie = 0;

                m_ConnectionPoint.Advise(tmp, out cookie);
                
                tmp.m_dwCookie = cookie;
                tmp.m_OnSendingRequestDelegate = A_1;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally 
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same removal rules: only the first matching OnSendingRequest helper goes, and teardown
        /// happens when it was the last helper of any kind.
        /// </summary>
        public void remove_OnSendingRequest(_ISACommunicationChannelEvents_OnSendingRequestEventHandler A_1)
        {
            int _Count;
            int _Index;
            _ISACommunicationChannelEvents_SinkHelper tmp;

            try
            {
                Monitor.Enter(this);
                
                if (m_aEventSinkHelpers != null)
                {
                    _Count = m_aEventSinkHelpers.Count;
                    for (_Index = 0; _Index < _Count; _Index++ )
                    {
                        tmp = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[_Index];
                    
                        if (tmp.m_OnSendingRequestDelegate != null && tmp.m_OnSendingRequestDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(_Index);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        
                            if (_Count == 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
            finally 
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the handler in the OnSentRequest field of a newly advised helper. Lock, lazy Init
        /// and ordering are as in the other adds.
        /// </summary>
        public void add_OnSentRequest(_ISACommunicationChannelEvents_OnSentRequestEventHandler A_1)
        {
            _ISACommunicationChannelEvents_SinkHelper tmp;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                Monitor.Enter(this, ref lockTaken);
                
                if (m_ConnectionPoint == null)  Init();
                
                tmp = new _ISACommunicationChannelEvents_SinkHelper();
                cookie = 0;

                m_ConnectionPoint.Advise(tmp, out cookie);
                
                tmp.m_dwCookie = cookie;
                tmp.m_OnSentRequestDelegate = A_1;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally 
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the OnSentRequest field. Passing a handler that was added for a different
        /// event never matches here.
        /// </summary>
        public void remove_OnSentRequest(_ISACommunicationChannelEvents_OnSentRequestEventHandler A_1)
        {
            int _Count;
            int _Index;
            _ISACommunicationChannelEvents_SinkHelper tmp;

            try
            {
                Monitor.Enter(this);
                
                if (m_aEventSinkHelpers != null)
                {
                    _Count = m_aEventSinkHelpers.Count;
                    for (_Index = 0; _Index < _Count; _Index++ )
                    {
                        tmp = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[_Index];
                    
                        if (tmp.m_OnSentRequestDelegate != null && tmp.m_OnSentRequestDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(_Index);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        
                            if (_Count == 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
            finally 
            {
                Monitor.Exit(this);
            }
        }
        
      
        /// <summary>
        /// Casts the source to IConnectionPointContainer at once, so a source without that
        /// interface fails here with InvalidCastException. No connection is made until the first
        /// add.
        /// </summary>
        public _ISACommunicationChannelEvents_EventProvider(object A_1)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
        }

        /// <summary>
        /// Under the same lock as add and remove, this unadvises every remaining cookie, releases
        /// the connection point and clears both fields. If nothing was ever added, or all handlers
        /// were removed, the block is skipped.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_ISACommunicationChannelEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);

            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// COM-imported class: creating it with new makes the runtime create the COM object whose class
    /// ID is the Guid attribute. Each extern InternalCall method is forwarded to that object
    /// through the interfaces listed.
    /// </summary>
    [Guid("B4837AE9-C7D3-4170-B9A9-80DF5804A42C")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CommunicationAdapterFactoryClass : ISACommunicationAdapterFactory, CommunicationAdapterFactory,  ISupportErrorInfo
    {
        /// <summary>
        /// Takes the server name as a BSTR and hands back the created adapter through the
        /// ISACommunicationAdapter interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISACommunicationAdapter createCommunicationAdapter([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
      
        /// <summary>
        /// ISupportErrorInfo member. The interface ID goes by reference, as the COM signature
        /// passes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref System.Guid riid);
    }

    /// <summary>
    /// ComSourceInterfaces names the outgoing event interface, written as a name list ended by two
    /// nulls. The class also implements the _Event interface whose add and remove methods the
    /// provider above implements.
    /// </summary>
    [Guid("142A0778-AEBD-41CA-A0C6-917462F298AB")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("AlraLios.ReportAppServer.CommLayer._ISACommunicationChannelEvents\0\0")]
    public class CommunicationChannelClass : ISACommunicationChannel, CommunicationChannel, _ISACommunicationChannelEvents_Event,  ISupportErrorInfo
    {
        /// <summary>
        /// Start, Stop and Abort take no arguments. Their DispIds 3, 4 and 5 identify them to
        /// late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Start();
      
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Stop();
      
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Abort();
      
        /// <summary>
        /// Send takes a result sink and an optional status sink instead of returning a result.
        /// pDetail is marshalled as a bare IUnknown, so any COM object can be passed as the request
        /// detail.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Send([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.CommonObjectModel.SecurityContext pSecurityContext, [In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [In] int nRequestId, [In] int nOptions, [In, MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority, [In, MarshalAs(UnmanagedType.Interface)] ISARequestResultSink pResultSink, [Optional, In, MarshalAs(UnmanagedType.Interface)] ReqStatusSinkMarshaller pStatusSink);
      
        /// <summary>
        /// Takes the same request arguments as Send without the sinks, and the result comes back as
        /// the return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.CommonObjectModel.ISAResultInfo SendSync([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.CommonObjectModel.SecurityContext pSecurityContext, [In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [In] int nRequestId, [In] int nOptions, [In, MarshalAs(UnmanagedType.IUnknown)] object pDetail, [In] CaRequestPriorityEnum ePriority);
      
        /// <summary>
        /// Takes a file path and a log path as BSTRs, with the security context marked optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void PlayBackRequests([In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [In, MarshalAs(UnmanagedType.BStr)] string bsLogPath, [Optional, In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.CommonObjectModel.SecurityContext pSecurityContext);
      
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref System.Guid riid);
    }

    /// <summary>
    /// Same COM import pattern for an adapter. Request returns its result directly, and Clone hands
    /// back another adapter through ISACommunicationAdapter.
    /// </summary>
    [Guid("8E4B51C7-5575-485D-89DD-0D59D9D04C5F")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class HTTPCommunicationAdapterClass : ISACommunicationAdapter, HTTPCommunicationAdapter,  ISupportErrorInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
      
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.CommonObjectModel.ISAResultInfo Request([In] int nRequestId, [In] int nOptions, [In, MarshalAs(UnmanagedType.BStr)] string sAgentId, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.CommonObjectModel.SecurityContext pSecurityContext, [In, MarshalAs(UnmanagedType.IUnknown)] object punkRequestDetail);
      
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISACommunicationAdapter Clone();
      
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Disconnect();
      
        /// <summary>
        /// The server name comes back through a ref BSTR parameter rather than a return value, so
        /// the caller passes a string variable to be overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void ConnectedServerName([MarshalAs(UnmanagedType.BStr)] ref string pbstrServerName);
      
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref System.Guid riid);
    }

    /// <summary>
    /// IUnknown-based import: methods bind by vtable order after the three IUnknown slots, so the
    /// declaration order here must match the unmanaged interface.
    /// </summary>
    [Guid("2707FA38-974B-43B8-ABF8-EF3B5CAE8945")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ICRInProcAdapterMonitor
    {
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from this call becomes an exception, and the int
        /// returned is the method's out value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetConcurrentJobCount();
    }
}
