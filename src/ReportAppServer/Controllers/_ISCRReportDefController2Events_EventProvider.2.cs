/*
 * Bridges .NET event subscriptions to a COM connection point, so COM callbacks reach the
 * subscribed handlers through sink objects. The constructor only stores the connection point
 * container, weakly. The first add on any of the eight events calls Init, which finds the
 * connection point for a fixed interface identifier and creates the sink list. Every add advises a
 * new sink and keeps its cookie. Every remove finds the first sink holding an equal delegate and
 * unadvises it by cookie; when that was the only sink, it releases the connection point so the
 * next add starts over. All accessors lock on this instance and share one connection point and one
 * sink list.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace AlraLios.ReportAppServer.Controllers
{
    sealed partial class _ISCRReportDefController2Events_EventProvider : _ISCRReportDefController2Events_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so this provider does not keep the COM container alive by itself; Init reads
        /// Target, which becomes null once the container has been collected.
        /// </summary>
        WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One list of sink helpers shared by all eight events; null before the first add and again
        /// after the last sink is removed.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means either never initialized or released by the last remove; each add accessor
        /// tests it to decide whether Init must run.
        /// </summary>
        IConnectionPoint m_ConnectionPoint = null;

        /// <summary>
        /// Called only from add accessors while they hold the lock on this instance, so two threads
        /// cannot both look up and store a connection point.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pConnectionPoint = null;

            // Interface identifier passed to FindConnectionPoint to pick the outgoing interface
            // whose connection point is wanted.
            System.Guid guidInterface = new Guid(new byte[]{ 125, 243, 238, 245, 2, 139, 112, 69, 169, 152, 97, 125, 134, 151, 154, 41 });

            ((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guidInterface, out pConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint) pConnectionPoint;
            // The list is created together with the connection point, and the last remove clears
            // both together, so the two fields are null or non-null as a pair.
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _ISCRReportDefController2Events_OnChangedEventHandler OnChanged
        {
            add
            {
                // Locks this instance for the whole add so Init, Advise and the list update act as
                // one step against other accessors; the finally releases the lock even if Init or
                // Advise throws.
                Monitor.Enter(this);

                try
                {
                    if (m_ConnectionPoint == (IConnectionPoint) null)
                        Init();
        
                    // Each subscription gets its own sink and its own Advise, so two handlers, on
                    // the same event or on different ones, make two separate COM connections with
                    // two cookies.
                    _ISCRReportDefController2Events_SinkHelper oSink = new _ISCRReportDefController2Events_SinkHelper();
                    int iCookie = 0;
                    // Advise registers the sink with the COM source and returns a cookie for that
                    // connection; if it throws, the sink is never added to the list.
                    m_ConnectionPoint.Advise(oSink, out iCookie);
                    // The cookie stays on the sink because remove must pass it to Unadvise to end
                    // exactly this connection.
                    oSink.m_dwCookie = iCookie;
                    // Only this event's delegate field is assigned here; the remove accessor for
                    // this event matches sinks on this field alone.
                    oSink.m_OnChangedDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);

                try
                {
                    // Null when nothing was ever added or the last sink is gone; removing then
                    // does nothing and raises no error.
                    if (m_aEventSinkHelpers != null)
                    {
                        // The count is read before any removal, so iCount equal to 1 below means
                        // the matched sink was the only one left in the shared list.
                        int iCount = m_aEventSinkHelpers.Count;
                        for (int it = 0; it < iCount; it++)
                        {
                            _ISCRReportDefController2Events_SinkHelper oSink = (_ISCRReportDefController2Events_SinkHelper) m_aEventSinkHelpers[it];
                            // Matching uses Equals, so a separately created delegate for the same
                            // target and method still matches; only the first match is removed,
                            // and a handler never added changes nothing.
                            if (oSink.m_OnChangedDelegate != null && oSink.m_OnChangedDelegate.Equals(value))
                            {
                                // The sink leaves the list before Unadvise, and the loop breaks
                                // right after, so the index shift caused by RemoveAt never affects
                                // later iterations.
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Example: with one OnChanged sink and one OnAdded sink, iCount is
                                // 2, so removing OnChanged keeps the connection point; removing
                                // OnAdded afterwards sees iCount 1 and tears it down.
                                if (iCount == 1)
                                {
                                    // Releases the runtime wrapper's reference to the connection
                                    // point; nulling both fields makes the next add on any event
                                    // run Init again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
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
        }

        /// <summary>
        /// Same add and remove pattern as OnChanged, storing and matching the handler in the sink's
        /// OnAdded field.
        /// </summary>
        public event _ISCRReportDefController2Events_OnAddedEventHandler OnAdded
        {
            add
            {
                Monitor.Enter(this);

                try
                {
                    // The first add on any event initializes the shared connection point, not only
                    // OnChanged.
                    if (m_ConnectionPoint == (IConnectionPoint) null)
                        Init();
        
                    _ISCRReportDefController2Events_SinkHelper oSink = new _ISCRReportDefController2Events_SinkHelper();
                    int iCookie = 0;
                    m_ConnectionPoint.Advise(oSink, out iCookie);
                    oSink.m_dwCookie = iCookie;
                    oSink.m_OnAddedDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);

                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int iCount = m_aEventSinkHelpers.Count;
                        for (int it = 0; it < iCount; it++)
                        {
                            _ISCRReportDefController2Events_SinkHelper oSink = (_ISCRReportDefController2Events_SinkHelper) m_aEventSinkHelpers[it];
                            // A sink created for another event does not match here, because only
                            // the OnAdded field is compared.
                            if (oSink.m_OnAddedDelegate != null && oSink.m_OnAddedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if (iCount == 1)
                                {
                                    // Teardown happens on whichever event's remove finds the last
                                    // sink, since all events count the same list.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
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
        }

        /// <summary>
        /// Same pattern, with the handler kept in the sink's OnRemoved field.
        /// </summary>
        public event _ISCRReportDefController2Events_OnRemovedEventHandler OnRemoved
        {
            add
            {
                Monitor.Enter(this);

                try
                {
                    if (m_ConnectionPoint == (IConnectionPoint) null)
                        Init();
        
                    _ISCRReportDefController2Events_SinkHelper oSink = new _ISCRReportDefController2Events_SinkHelper();
                    int iCookie = 0;
                    m_ConnectionPoint.Advise(oSink, out iCookie);
                    oSink.m_dwCookie = iCookie;
                    oSink.m_OnRemovedDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);

                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int iCount = m_aEventSinkHelpers.Count;
                        for (int it = 0; it < iCount; it++)
                        {
                            _ISCRReportDefController2Events_SinkHelper oSink = (_ISCRReportDefController2Events_SinkHelper) m_aEventSinkHelpers[it];
                            // Each remove accessor checks only its own delegate field, so a
                            // handler added to OnRemoved cannot be removed through OnRemoving or
                            // any other event.
                            if (oSink.m_OnRemovedDelegate != null && oSink.m_OnRemovedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if (iCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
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
        }

        /// <summary>
        /// Same pattern, with the handler kept in the sink's OnChanging field.
        /// </summary>
        public event _ISCRReportDefController2Events_OnChangingEventHandler OnChanging
        {
            add
            {
                Monitor.Enter(this);

                try
                {
                    if (m_ConnectionPoint == (IConnectionPoint) null)
                        Init();
        
                    // A new sink per add also means adding the same handler twice advises twice;
                    // each later remove ends one of those connections.
                    _ISCRReportDefController2Events_SinkHelper oSink = new _ISCRReportDefController2Events_SinkHelper();
                    int iCookie = 0;
                    m_ConnectionPoint.Advise(oSink, out iCookie);
                    oSink.m_dwCookie = iCookie;
                    oSink.m_OnChangingDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);

                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int iCount = m_aEventSinkHelpers.Count;
                        for (int it = 0; it < iCount; it++)
                        {
                            _ISCRReportDefController2Events_SinkHelper oSink = (_ISCRReportDefController2Events_SinkHelper) m_aEventSinkHelpers[it];
                            if (oSink.m_OnChangingDelegate != null && oSink.m_OnChangingDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if (iCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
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
        }

        /// <summary>
        /// Same pattern, with the handler kept in the sink's OnAdding field.
        /// </summary>
        public event _ISCRReportDefController2Events_OnAddingEventHandler OnAdding
        {
            add
            {
                Monitor.Enter(this);

                try
                {
                    if (m_ConnectionPoint == (IConnectionPoint) null)
                        Init();
        
                    _ISCRReportDefController2Events_SinkHelper oSink = new _ISCRReportDefController2Events_SinkHelper();
                    int iCookie = 0;
                    m_ConnectionPoint.Advise(oSink, out iCookie);
                    oSink.m_dwCookie = iCookie;
                    oSink.m_OnAddingDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);

                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int iCount = m_aEventSinkHelpers.Count;
                        for (int it = 0; it < iCount; it++)
                        {
                            _ISCRReportDefController2Events_SinkHelper oSink = (_ISCRReportDefController2Events_SinkHelper) m_aEventSinkHelpers[it];
                            if (oSink.m_OnAddingDelegate != null && oSink.m_OnAddingDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if (iCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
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
        }

        /// <summary>
        /// Same pattern, with the handler kept in the sink's OnRemoving field.
        /// </summary>
        public event _ISCRReportDefController2Events_OnRemovingEventHandler OnRemoving
        {
            add
            {
                Monitor.Enter(this);

                try
                {
                    if (m_ConnectionPoint == (IConnectionPoint) null)
                        Init();
        
                    _ISCRReportDefController2Events_SinkHelper oSink = new _ISCRReportDefController2Events_SinkHelper();
                    int iCookie = 0;
                    m_ConnectionPoint.Advise(oSink, out iCookie);
                    oSink.m_dwCookie = iCookie;
                    oSink.m_OnRemovingDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);

                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int iCount = m_aEventSinkHelpers.Count;
                        for (int it = 0; it < iCount; it++)
                        {
                            _ISCRReportDefController2Events_SinkHelper oSink = (_ISCRReportDefController2Events_SinkHelper) m_aEventSinkHelpers[it];
                            if (oSink.m_OnRemovingDelegate != null && oSink.m_OnRemovingDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if (iCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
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
        }

        /// <summary>
        /// Same pattern, with the handler kept in the sink's OnBeginTransaction field.
        /// </summary>
        public event _ISCRReportDefController2Events_OnBeginTransactionEventHandler OnBeginTransaction
        {
            add
            {
                Monitor.Enter(this);

                try
                {
                    if (m_ConnectionPoint == (IConnectionPoint) null)
                        Init();
        
                    _ISCRReportDefController2Events_SinkHelper oSink = new _ISCRReportDefController2Events_SinkHelper();
                    int iCookie = 0;
                    m_ConnectionPoint.Advise(oSink, out iCookie);
                    oSink.m_dwCookie = iCookie;
                    oSink.m_OnBeginTransactionDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);

                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int iCount = m_aEventSinkHelpers.Count;
                        for (int it = 0; it < iCount; it++)
                        {
                            _ISCRReportDefController2Events_SinkHelper oSink = (_ISCRReportDefController2Events_SinkHelper) m_aEventSinkHelpers[it];
                            if (oSink.m_OnBeginTransactionDelegate != null && oSink.m_OnBeginTransactionDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if (iCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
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
        }

        /// <summary>
        /// Same pattern, with the handler kept in the sink's OnEndTransaction field.
        /// </summary>
        public event _ISCRReportDefController2Events_OnEndTransactionEventHandler OnEndTransaction
        {
            add
            {
                Monitor.Enter(this);

                try
                {
                    if (m_ConnectionPoint == (IConnectionPoint) null)
                        Init();
        
                    _ISCRReportDefController2Events_SinkHelper oSink = new _ISCRReportDefController2Events_SinkHelper();
                    int iCookie = 0;
                    m_ConnectionPoint.Advise(oSink, out iCookie);
                    oSink.m_dwCookie = iCookie;
                    oSink.m_OnEndTransactionDelegate = value;
                    m_aEventSinkHelpers.Add(oSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            remove
            {
                Monitor.Enter(this);

                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int iCount = m_aEventSinkHelpers.Count;
                        for (int it = 0; it < iCount; it++)
                        {
                            _ISCRReportDefController2Events_SinkHelper oSink = (_ISCRReportDefController2Events_SinkHelper) m_aEventSinkHelpers[it];
                            if (oSink.m_OnEndTransactionDelegate != null && oSink.m_OnEndTransactionDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(it);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if (iCount == 1)
                                {
                                    // Because the fields are nulled under the lock, an add racing
                                    // with this remove either sees the old connection point or
                                    // runs Init afresh.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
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
        }

        /// <summary>
        /// The argument must implement IConnectionPointContainer or the cast throws
        /// InvalidCastException; no connection point is looked up until the first add.
        /// </summary>
        public _ISCRReportDefController2Events_EventProvider(Object connectionPointContainer)
        {
            // Passing false means the weak reference does not track resurrection and is cleared as
            // soon as the container becomes unreachable.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) connectionPointContainer, false);
        }

        /// <summary>
        /// Runs Finalize on this instance through reflection, then tells the garbage collector not
        /// to run the finalizer again for it.
        /// </summary>
        public void Dispose()
        {
            typeof(Object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
