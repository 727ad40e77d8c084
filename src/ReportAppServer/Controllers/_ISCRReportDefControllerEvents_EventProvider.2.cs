namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    using AlraLios.ReportAppServer.CommonObjectModel;
    using AlraLios.ReportAppServer.DataDefModel;
    using AlraLios.ReportAppServer.ReportDefModel;
    using AlraLios.ReportAppServer.CubeDefModel;

    internal sealed partial class _ISCRReportDefControllerEvents_EventProvider : _ISCRReportDefControllerEvents_Event, IDisposable
    {
        /// <summary>
        /// The container is held only weakly. If it has been collected, Target is null and Init
        /// throws when it calls FindConnectionPoint.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer = null;

        /// <summary>
        /// Holds one helper per subscription, shared by OnChanged, OnAdded, OnRemoved and
        /// OnObjectBoundChanged. It is set and cleared together with m_ConnectionPoint, so both are
        /// null or both are set.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;

        /// <summary>
        /// Null means no subscription is active, and the next add_ call runs Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint = null;

        /// <summary>
        /// Runs only under the caller's lock while m_ConnectionPoint is null. If
        /// FindConnectionPoint throws, neither field is assigned and the next add_ call retries.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "AlraLios.ReportAppServer.Controllers.*_EventProvider.cs was auto-generated see code commit devuser_20170512_RI5Nov16-hotfix-core-rasdk-fix-exception-constructors ")]
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pcpLocal = null;
            // This is the interface ID of the outgoing event interface. FindConnectionPoint
            // returns the matching connection point only for exactly this value.
            System.Guid g = new System.Guid(0x7b2a926b, 0xb7e6, 0x11d3, 0x9d, 0xcf, 0, 0x90, 0x27, 0x41, 0xee, 0x80);

            // FindConnectionPoint takes an [in] REFIID as its first parameter
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out pcpLocal);

            pcpLocal = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pcpLocal;
            this.m_ConnectionPoint = pcpLocal;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>Subscribe to the OnChanged event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnChanged(_ISCRReportDefControllerEvents_OnChangedEventHandler A_1)
        {
            // All add_ and remove_ calls lock this instance, so lookup, Advise and list changes
            // never interleave.
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRReportDefControllerEvents_SinkHelper EventSink_Helper = null;
                // Each call makes its own helper and cookie. The same handler added twice needs
                // two remove_ calls.
                EventSink_Helper = new _ISCRReportDefControllerEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the helper joins the list, so a throwing Advise leaves the
                // list unchanged.
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnChanged finds this helper again by this field alone.
                EventSink_Helper.m_OnChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnChanged event.
        /// </summary>
        /// <param name="A_1">The specific event to unsubscribe. Because multiple clients
        /// may have subscribed the same event, we need to unsubscribe this
        /// specific event.</param>
        /// <remarks>
        /// Remove the corresponding event sink from our
        /// list and unadvise its cookie.<br/>
        /// If we unsubscribe the last event, the proper behavior is to
        /// release our connectionpoint and our event sink helper list.
        /// </remarks>
        public void remove_OnChanged(_ISCRReportDefControllerEvents_OnChangedEventHandler A_1)
        {
            lock (this)
            {
                // The list is null before the first subscription and after the last removal, and
                // the call then does nothing. An unknown handler also changes nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count is taken before RemoveAt. It stays valid because the loop ends
                    // right after that single removal.
                    int Size = this.m_aEventSinkHelpers.Count;
                    for (
                        int I = 0;
                        (I < Size);
                        I = (I + 1)
                        )
                    {
                        _ISCRReportDefControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRReportDefControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        // Helpers for the other three events have this field null and are skipped.
                        // Delegate.Equals matches by target and method, and only the first match
                        // is removed.
                        if (((EventSink_Helper.m_OnChangedDelegate != null)
                                    && EventSink_Helper.m_OnChangedDelegate.Equals(A_1)))
                        {
                            // The helper leaves the list before Unadvise, so it is gone from the
                            // list even if Unadvise throws.
                            this.m_aEventSinkHelpers.RemoveAt(I);
                            this.m_ConnectionPoint.Unadvise(EventSink_Helper.m_dwCookie);

                            // Other subscriptions remain, so keep the connection point.
                            if ((Size > 1))
                            {
                                // Size still counts the removed helper. With an OnAdded and an
                                // OnRemoved subscription, Size is 2 and one remains, so the
                                // connection point stays.
                                break;
                            }
                            // We only get here if we're deleting the last subscribed event,
                            // cleanup the connection point and listener objects

                            // decrement the refcount
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Resetting both fields makes the next add_ call run Init again.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Subscribe to the OnAdded event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnAdded(_ISCRReportDefControllerEvents_OnAddedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRReportDefControllerEvents_SinkHelper EventSink_Helper = null;
                EventSink_Helper = new _ISCRReportDefControllerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnAdded finds this helper again by this field alone.
                EventSink_Helper.m_OnAddedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnAdded event.
        /// </summary>
        /// <param name="A_1">The specific event to unsubscribe. Because multiple clients
        /// may have subscribed the same event, we need to unsubscribe this
        /// specific event.</param>
        /// <remarks>
        /// Remove the corresponding event sink from our
        /// list and unadvise its cookie.<br/>
        /// If we unsubscribe the last event, the proper behavior is to
        /// release our connectionpoint and our event sink helper list.
        /// </remarks>
        public void remove_OnAdded(_ISCRReportDefControllerEvents_OnAddedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Size = this.m_aEventSinkHelpers.Count;
                    for (
                        int I = 0;
                        (I < Size);
                        I = (I + 1)
                        )
                    {
                        _ISCRReportDefControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRReportDefControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        if (((EventSink_Helper.m_OnAddedDelegate != null)
                                    && EventSink_Helper.m_OnAddedDelegate.Equals(A_1)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(I);
                            this.m_ConnectionPoint.Unadvise(EventSink_Helper.m_dwCookie);

                            // Other subscriptions remain, so keep the connection point.
                            if ((Size > 1))
                            {
                                break;
                            }
                            // We only get here if we're deleting the last subscribed event,
                            // cleanup the connection point and listener objects

                            // decrement the refcount
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Subscribe to the OnRemoved event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnRemoved(_ISCRReportDefControllerEvents_OnRemovedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRReportDefControllerEvents_SinkHelper EventSink_Helper = null;
                EventSink_Helper = new _ISCRReportDefControllerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnRemoved finds this helper again by this field alone.
                EventSink_Helper.m_OnRemovedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnRemoved event.
        /// </summary>
        /// <param name="A_1">The specific event to unsubscribe. Because multiple clients
        /// may have subscribed the same event, we need to unsubscribe this
        /// specific event.</param>
        /// <remarks>
        /// Remove the corresponding event sink from our
        /// list and unadvise its cookie.<br/>
        /// If we unsubscribe the last event, the proper behavior is to
        /// release our connectionpoint and our event sink helper list.
        /// </remarks>
        public void remove_OnRemoved(_ISCRReportDefControllerEvents_OnRemovedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Size = this.m_aEventSinkHelpers.Count;
                    for (
                        int I = 0;
                        (I < Size);
                        I = (I + 1)
                        )
                    {
                        _ISCRReportDefControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRReportDefControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        if (((EventSink_Helper.m_OnRemovedDelegate != null)
                                    && EventSink_Helper.m_OnRemovedDelegate.Equals(A_1)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(I);
                            this.m_ConnectionPoint.Unadvise(EventSink_Helper.m_dwCookie);

                            // Other subscriptions remain, so keep the connection point.
                            if ((Size > 1))
                            {
                                break;
                            }
                            // We only get here if we're deleting the last subscribed event,
                            // cleanup the connection point and listener objects

                            // decrement the refcount
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Subscribe to the OnObjectBoundChanged event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnObjectBoundChanged(_ISCRReportDefControllerEvents_OnObjectBoundChangedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRReportDefControllerEvents_SinkHelper EventSink_Helper = null;
                EventSink_Helper = new _ISCRReportDefControllerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnObjectBoundChanged finds this helper again by this field alone.
                EventSink_Helper.m_OnObjectBoundChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnObjectBoundChanged event.
        /// </summary>
        /// <param name="A_1">The specific event to unsubscribe. Because multiple clients
        /// may have subscribed the same event, we need to unsubscribe this
        /// specific event.</param>
        /// <remarks>
        /// Remove the corresponding event sink from our
        /// list and unadvise its cookie.<br/>
        /// If we unsubscribe the last event, the proper behavior is to
        /// release our connectionpoint and our event sink helper list.
        /// </remarks>
        public void remove_OnObjectBoundChanged(_ISCRReportDefControllerEvents_OnObjectBoundChangedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int Size = this.m_aEventSinkHelpers.Count;
                    for (
                        int I = 0;
                        (I < Size);
                        I = (I + 1)
                        )
                    {
                        _ISCRReportDefControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRReportDefControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        if (((EventSink_Helper.m_OnObjectBoundChangedDelegate != null)
                                    && EventSink_Helper.m_OnObjectBoundChangedDelegate.Equals(A_1)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(I);
                            this.m_ConnectionPoint.Unadvise(EventSink_Helper.m_dwCookie);

                            // Other subscriptions remain, so keep the connection point.
                            if ((Size > 1))
                            {
                                break;
                            }
                            // We only get here if we're deleting the last subscribed event,
                            // cleanup the connection point and listener objects

                            // decrement the refcount
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        // Constructor
        public _ISCRReportDefControllerEvents_EventProvider(object A_1)
            : base()
        {
            // The cast throws InvalidCastException when A_1 does not expose
            // IConnectionPointContainer. A null A_1 passes the cast and fails later in Init.
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer TempConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(A_1));
            // The weak reference keeps the provider from extending the source object's lifetime.
            this.m_wkConnectionPointContainer = new WeakReference(TempConnectionPointContainer);
        }

        /// <summary>
        /// destructor called by IDispose interface  
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "AlraLios.ReportAppServer.Controllers.*_EventProvider.cs was auto-generated")]
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
