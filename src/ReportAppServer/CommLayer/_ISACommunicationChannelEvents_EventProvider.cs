/*
 * Exposes eight managed events over a COM connection point, so that .NET handlers can subscribe to
 * a COM object's outgoing notifications. The constructor only stores the connection point
 * container. The first subscription to any event looks up the connection point through Init. Each
 * add creates a sink helper, calls Advise on it, and stores it with its cookie in one list that
 * all eight events share. Each remove finds the matching helper, calls Unadvise and drops it, and
 * releases the connection point when the last helper goes. Dispose unadvises whatever remains. All
 * of this state is guarded by a monitor on the provider instance.
 */
namespace AlraLios.ReportAppServer.CommLayer
{
    /// <summary>
    /// Holds one connection point for all events. Each subscribed handler gets its own sink helper
    /// and its own Advise connection, so two handlers on one event mean two separate callbacks from
    /// the COM source.
    /// </summary>
    internal sealed class _ISACommunicationChannelEvents_EventProvider : _ISACommunicationChannelEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can run again after the
        /// connection point has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Is null until the first add. It holds helpers for every event kind mixed together, so
        /// its count is the total number of live subscriptions across all eight events.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Is null before the first add, after the last remove and after Dispose. The add accessors
        /// use null here as the signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs only while the monitor is held and m_ConnectionPoint is null. It asks the container
        /// for one specific connection point and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The bytes are passed unchanged to FindConnectionPoint to name the outgoing interface
            // this provider subscribes to.
            System.Guid guid = new System.Guid(new byte[] { 90, 7, 217, 130, 21, 74, 211, 17, 157, 133, 0, 144, 39, 65, 238, 128 });
            // A failing result from the container surfaces as an exception. The assignments below
            // are then skipped, so m_ConnectionPoint stays null and the next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
            // Replaces any earlier list. This is only reached when the connection point was null,
            // so at that point no advised helper should still be listed.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
            return;
        }
        /// <summary>
        /// Every other event below uses the same add and remove pattern. Only the delegate field
        /// filled in on the helper differs.
        /// </summary>
        public event _ISACommunicationChannelEvents_OnStartingEventHandler OnStarting
        {
            add
            {
                try
                {
                    // This takes the same monitor as lock(this) in Dispose, so subscription
                    // changes and disposal never interleave.
                    System.Threading.Monitor.Enter(this);
                    // Lazy setup means no COM lookup happens until a handler is actually attached.
                    if (m_ConnectionPoint == null)

                        Init();

                    // A new helper is made on every add, even for a delegate that is already
                    // subscribed, so adding the same handler twice yields two connections and two
                    // calls per event.
                    _ISACommunicationChannelEvents_SinkHelper sinkHelper = new _ISACommunicationChannelEvents_SinkHelper();
                    System.Int32 cookie = new System.Int32();
                    // If Advise throws, the helper is never stored or given a delegate, and the
                    // monitor is still released by the finally block.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie is the only handle Unadvise accepts, so it must be kept on the
                    // helper for remove and Dispose.
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnStartingDelegate = value;
                    // Adding to the list comes after a successful Advise, so the list only ever
                    // holds helpers that actually own a connection.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // With no subscriptions (null list), or when no helper holds an equal delegate, the
            // call does nothing and raises no error.
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_aEventSinkHelpers != null)
                    {
                        // The count is taken before RemoveAt and is later used to tell whether the
                        // helper being removed is the last one overall.
                        System.Int32 helperCount = m_aEventSinkHelpers.Count;
                        for (System.Int32 i = 0; i < helperCount; i++)
                        {
                            _ISACommunicationChannelEvents_SinkHelper helper = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Delegate Equals matches on the same target and method, so an
                            // equivalent new delegate instance removes an earlier subscription.
                            // Helpers of other event kinds have this field null and are skipped.
                            if (helper.m_OnStartingDelegate != null && ((helper.m_OnStartingDelegate.Equals(value) ? true : false)) == true)
                            {

                                // Only the first match is removed, and break follows at once, so
                                // the index shift caused by RemoveAt never affects the loop. A
                                // handler added twice needs two removes.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // For example, with OnStarting and OnStopped each subscribed once,
                                // helperCount is 2, so removing OnStarting keeps the connection.
                                // Removing OnStopped later sees 1 and tears everything down.
                                if (helperCount <= 1)
                                {
                                    // The runtime wrapper is released and both fields are nulled,
                                    // so the next add on any event goes back through Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Follows the OnStarting pattern and stores the handler in the helper's OnStarted slot.
        /// Its helpers share the list and the connection point with the other events.
        /// </summary>
        public event _ISACommunicationChannelEvents_OnStartedEventHandler OnStarted
        {
            add
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_ConnectionPoint == null)

                        Init();

                    _ISACommunicationChannelEvents_SinkHelper sinkHelper = new _ISACommunicationChannelEvents_SinkHelper();
                    System.Int32 cookie = new System.Int32();
                    // A new connection is made for each add. A second OnStarted handler is a
                    // second Advise with its own cookie.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnStartedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_aEventSinkHelpers != null)
                    {
                        // This count includes helpers for all events, so the teardown below
                        // happens only when this helper is the single subscription left.
                        System.Int32 helperCount = m_aEventSinkHelpers.Count;
                        for (System.Int32 i = 0; i < helperCount; i++)
                        {
                            _ISACommunicationChannelEvents_SinkHelper helper = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (helper.m_OnStartedDelegate != null && ((helper.m_OnStartedDelegate.Equals(value) ? true : false)) == true)
                            {

                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (helperCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same add and remove scheme as the events above. Only the OnStopping slot on the helper
        /// is filled.
        /// </summary>
        public event _ISACommunicationChannelEvents_OnStoppingEventHandler OnStopping
        {
            add
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_ConnectionPoint == null)

                        Init();

                    _ISACommunicationChannelEvents_SinkHelper sinkHelper = new _ISACommunicationChannelEvents_SinkHelper();
                    System.Int32 cookie = new System.Int32();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnStoppingDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    // A null list here means nothing has been added since the last teardown or
                    // Dispose, and removal is skipped.
                    if (m_aEventSinkHelpers != null)
                    {
                        System.Int32 helperCount = m_aEventSinkHelpers.Count;
                        for (System.Int32 i = 0; i < helperCount; i++)
                        {
                            _ISACommunicationChannelEvents_SinkHelper helper = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (helper.m_OnStoppingDelegate != null && ((helper.m_OnStoppingDelegate.Equals(value) ? true : false)) == true)
                            {

                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (helperCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same scheme, with the handler kept in the OnStopped slot.
        /// </summary>
        public event _ISACommunicationChannelEvents_OnStoppedEventHandler OnStopped
        {
            add
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_ConnectionPoint == null)

                        Init();

                    _ISACommunicationChannelEvents_SinkHelper sinkHelper = new _ISACommunicationChannelEvents_SinkHelper();
                    System.Int32 cookie = new System.Int32();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnStoppedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_aEventSinkHelpers != null)
                    {
                        System.Int32 helperCount = m_aEventSinkHelpers.Count;
                        for (System.Int32 i = 0; i < helperCount; i++)
                        {
                            _ISACommunicationChannelEvents_SinkHelper helper = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (helper.m_OnStoppedDelegate != null && ((helper.m_OnStoppedDelegate.Equals(value) ? true : false)) == true)
                            {

                                // The helper is taken out of the list before Unadvise. If Unadvise
                                // throws, the entry is already gone and the finally block still
                                // releases the monitor.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (helperCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same scheme, with the handler kept in the OnAborting slot.
        /// </summary>
        public event _ISACommunicationChannelEvents_OnAbortingEventHandler OnAborting
        {
            add
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_ConnectionPoint == null)

                        Init();

                    _ISACommunicationChannelEvents_SinkHelper sinkHelper = new _ISACommunicationChannelEvents_SinkHelper();
                    System.Int32 cookie = new System.Int32();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only this slot is written on the new helper. The helper's other delegate
                    // fields are left as they are.
                    sinkHelper.m_OnAbortingDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_aEventSinkHelpers != null)
                    {
                        System.Int32 helperCount = m_aEventSinkHelpers.Count;
                        for (System.Int32 i = 0; i < helperCount; i++)
                        {
                            _ISACommunicationChannelEvents_SinkHelper helper = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (helper.m_OnAbortingDelegate != null && ((helper.m_OnAbortingDelegate.Equals(value) ? true : false)) == true)
                            {

                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (helperCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same scheme, with the handler kept in the OnAborted slot.
        /// </summary>
        public event _ISACommunicationChannelEvents_OnAbortedEventHandler OnAborted
        {
            add
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_ConnectionPoint == null)

                        Init();

                    _ISACommunicationChannelEvents_SinkHelper sinkHelper = new _ISACommunicationChannelEvents_SinkHelper();
                    System.Int32 cookie = new System.Int32();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnAbortedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_aEventSinkHelpers != null)
                    {
                        System.Int32 helperCount = m_aEventSinkHelpers.Count;
                        for (System.Int32 i = 0; i < helperCount; i++)
                        {
                            _ISACommunicationChannelEvents_SinkHelper helper = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (helper.m_OnAbortedDelegate != null && ((helper.m_OnAbortedDelegate.Equals(value) ? true : false)) == true)
                            {

                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // When another event still has a subscriber, the count exceeds one
                                // and the shared connection point is kept.
                                if (helperCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same scheme, with the handler kept in the OnSendingRequest slot.
        /// </summary>
        public event _ISACommunicationChannelEvents_OnSendingRequestEventHandler OnSendingRequest
        {
            add
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_ConnectionPoint == null)

                        Init();

                    _ISACommunicationChannelEvents_SinkHelper sinkHelper = new _ISACommunicationChannelEvents_SinkHelper();
                    System.Int32 cookie = new System.Int32();
                    // The helper object itself is the sink handed to the COM source, which calls
                    // it back through the advised interface.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnSendingRequestDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_aEventSinkHelpers != null)
                    {
                        System.Int32 helperCount = m_aEventSinkHelpers.Count;
                        for (System.Int32 i = 0; i < helperCount; i++)
                        {
                            _ISACommunicationChannelEvents_SinkHelper helper = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (helper.m_OnSendingRequestDelegate != null && ((helper.m_OnSendingRequestDelegate.Equals(value) ? true : false)) == true)
                            {

                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (helperCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same scheme, with the handler kept in the OnSentRequest slot. It is the last of the
        /// eight events.
        /// </summary>
        public event _ISACommunicationChannelEvents_OnSentRequestEventHandler OnSentRequest
        {
            add
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_ConnectionPoint == null)

                        Init();

                    _ISACommunicationChannelEvents_SinkHelper sinkHelper = new _ISACommunicationChannelEvents_SinkHelper();
                    System.Int32 cookie = new System.Int32();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnSentRequestDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (m_aEventSinkHelpers != null)
                    {
                        System.Int32 helperCount = m_aEventSinkHelpers.Count;
                        for (System.Int32 i = 0; i < helperCount; i++)
                        {
                            _ISACommunicationChannelEvents_SinkHelper helper = (_ISACommunicationChannelEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Matching is limited to the OnSentRequest slot, so the same delegate
                            // subscribed to another event is left untouched.
                            if (helper.m_OnSentRequestDelegate != null && ((helper.m_OnSentRequestDelegate.Equals(value) ? true : false)) == true)
                            {

                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (helperCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// The cast throws if A_1 does not implement IConnectionPointContainer. No connection point
        /// is looked up here, and that waits for the first add.
        /// </summary>
        public _ISACommunicationChannelEvents_EventProvider(System.Object A_1)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1;
            return;
        }
        #region IDisposable Members
        /// <summary>
        /// Unadvises every stored cookie regardless of event kind and then releases the connection
        /// point. A provider with no live subscriptions skips that block. The container reference
        /// is kept, so a later add can still call Init again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Iterates the shared list, so helpers of all eight events are disconnected in
                    // one pass.
                    foreach (_ISACommunicationChannelEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // ReleaseComObject is applied only when the reference is a runtime COM
                    // wrapper, because it does not accept plain managed objects.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Nulling both fields makes a second Dispose skip this block and lets a later
                    // add start over.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Call the dtor to clean up any resources.
            typeof(System.Object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Now that this is cleaned up, the Garbage Collector should
            // not call the dtor since it has already been called.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
