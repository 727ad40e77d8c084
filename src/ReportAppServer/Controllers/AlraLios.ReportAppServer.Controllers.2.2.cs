/*
 * Turns .NET handler add and remove calls for the OnChanged and OnChanging events into
 * subscriptions on a COM connection point. The source object is held only through a weak reference
 * to its IConnectionPointContainer. Init creates the connection point and the sink-helper list on
 * the first add. Each added handler gets its own sink helper advised on the connection point, and
 * the helper keeps its cookie for Unadvise. Removing the last helper releases the connection point
 * and clears the list, so a later add goes through Init again; all add and remove work locks the
 * instance.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;

    internal sealed partial class _ISCRPrintOutputControllerEvents_EventProvider : _ISCRPrintOutputControllerEvents_Event, IDisposable
    {
        /// <summary>
        /// A weak reference, so the provider does not keep the source COM object alive; Init reads
        /// its Target whenever a subscription starts from empty.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, each with its advise cookie; it is null before
        /// Init and again after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public _ISCRPrintOutputControllerEvents_EventProvider(object obj)
        {
            // The cast throws InvalidCastException here if obj does not implement
            // IConnectionPointContainer.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) obj, false);
        }

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // Interface identifier of the event interface whose connection point is requested.
            Guid eventsGuid = new Guid(new byte[]
            {
                106, 61, 93, 1, 102, 4, 153, 67,
                145, 105, 3, 127, 45, 19, 209, 237
            });
            ((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // A new list is made each time, because removing the last handler sets the list to
            // null.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnChanged(_ISCRPrintOutputControllerEvents_OnChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISCRPrintOutputControllerEvents_SinkHelper sinkHelper = new _ISCRPrintOutputControllerEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored, so if Advise throws, nothing is added
                // to the list.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_OnChanged(_ISCRPrintOutputControllerEvents_OnChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int count = m_aEventSinkHelpers.Count;
                // Only the first helper whose delegate equals the handler is removed, so a handler
                // added twice needs two removals; a handler that was never added changes nothing.
                for (int index = 0; index < count; index++)
                {
                    _ISCRPrintOutputControllerEvents_SinkHelper sinkHelper = (_ISCRPrintOutputControllerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sinkHelper.m_OnChangedDelegate != null && sinkHelper.m_OnChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count is read before RemoveAt, so a value of 1 means the helper just
                        // removed was the last one.
                        if (count <= 1)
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

        public void add_OnChanging(_ISCRPrintOutputControllerEvents_OnChangingEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISCRPrintOutputControllerEvents_SinkHelper sinkHelper = new _ISCRPrintOutputControllerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnChangingDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_OnChanging(_ISCRPrintOutputControllerEvents_OnChangingEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _ISCRPrintOutputControllerEvents_SinkHelper sinkHelper = (_ISCRPrintOutputControllerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    // Helpers made for OnChanged have a null OnChanging delegate and are skipped
                    // here, and the reverse holds in remove_OnChanged.
                    if (sinkHelper.m_OnChangingDelegate != null && sinkHelper.m_OnChangingDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count <= 1)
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

        public void Dispose()
        {
            // Releases the connection points first; finalization is then suppressed because this
            // cleanup has already run.
            ReleaseConnectionPoints();
            GC.SuppressFinalize(this);
        }
    }
}
