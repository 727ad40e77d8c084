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

    internal sealed partial class _ISCRRowsetControllerEvents_EventProvider : _ISCRRowsetControllerEvents_Event, IDisposable
    {
        /// <summary>
        /// The source object is held only weakly, so this provider does not keep it alive. Init
        /// reads Target each time it runs. If the object has been collected by then, Target is null
        /// and the FindConnectionPoint call throws.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer = null;

        /// <summary>
        /// Holds one sink helper per subscription, shared by all seven events of this interface. It
        /// is created together with m_ConnectionPoint in Init and cleared together with it when the
        /// last subscription is removed, so the two are either both null or both set.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;

        /// <summary>
        /// Null means no subscription is active. Every add_ method checks this to decide whether
        /// Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint = null;

        /// <summary>
        /// Looks up the connection point for this event interface and starts an empty sink list. It
        /// runs only under the caller's lock and only while m_ConnectionPoint is null. If
        /// FindConnectionPoint throws, neither field is assigned, so the next add_ call tries the
        /// lookup again.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "AlraLios.ReportAppServer.Controllers.*_EventProvider.cs was auto-generated see code commit devuser_20170512_RI5Nov16-hotfix-core-rasdk-fix-exception-constructors ")]
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pcpLocal = null;
            // This is the interface ID of the outgoing event interface. FindConnectionPoint
            // returns the matching connection point only for exactly this value.
            System.Guid g = new System.Guid(0x503575af, 0x433c, 0x11d3, 0x8c, 0x41, 0, 0xa0, 0xc9, 0xe7, 0x19, 0x19);

            // FindConnectionPoint takes an [in] REFIID as its first parameter
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out pcpLocal);

            pcpLocal = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pcpLocal;
            this.m_ConnectionPoint = pcpLocal;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>Subscribe to the OnRowsetChanged event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnRowsetChanged(_ISCRRowsetControllerEvents_OnRowsetChangedEventHandler A_1)
        {
            // Every add_ and remove_ method locks this instance. Init, Advise and the list changes
            // of one call therefore never interleave with those of another call.
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Reached on the first subscription after construction, or after a remove_
                    // call released the connection point.
                    this.Init();
                }

                _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                // A fresh helper is made on every call, even for a delegate that is already
                // subscribed. Adding the same handler twice advises twice and yields two cookies,
                // and each remove_ call takes back only one of them.
                EventSink_Helper = new _ISCRRowsetControllerEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the helper enters the list. If Advise throws, the list is
                // unchanged and there is no cookie to unadvise later.
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                // The cookie is the only key Unadvise accepts, so it must be kept on the helper
                // that the list holds.
                EventSink_Helper.m_dwCookie = pdwCookie;
                // Only this one delegate field is set on the helper. remove_OnRowsetChanged finds
                // the helper again by this field.
                EventSink_Helper.m_OnRowsetChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnRowsetChanged event.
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
        public void remove_OnRowsetChanged(_ISCRRowsetControllerEvents_OnRowsetChangedEventHandler A_1)
        {
            lock (this)
            {
                // The list is null when nothing was subscribed or the last subscription was
                // removed, and the call then does nothing. Passing a handler that was never added
                // also leaves both fields unchanged.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count is taken before any removal. It stays valid as the loop bound
                    // because the loop ends right after the single RemoveAt.
                    int Size = this.m_aEventSinkHelpers.Count;
                    for (
                        int I = 0;
                        (I < Size);
                        I = (I + 1)
                        )
                    {
                        _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRRowsetControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        // The null check skips helpers that belong to the other events of this
                        // interface. Delegate.Equals compares target and method, so a new delegate
                        // over the same instance and method still matches. Only the first match is
                        // removed.
                        if (((EventSink_Helper.m_OnRowsetChangedDelegate != null)
                                    && EventSink_Helper.m_OnRowsetChangedDelegate.Equals(A_1)))
                        {
                            // The helper leaves the list before Unadvise is called, so the list no
                            // longer holds it even if Unadvise throws.
                            this.m_aEventSinkHelpers.RemoveAt(I);
                            this.m_ConnectionPoint.Unadvise(EventSink_Helper.m_dwCookie);

                            // Other subscriptions remain, so keep the connection point.
                            if ((Size > 1))
                            {
                                // Size still counts the helper just removed. With three
                                // subscriptions, Size is 3, two remain, and the connection point
                                // stays. With one subscription, Size is 1 and the release below
                                // follows.
                                break;
                            }
                            // We only get here if we're deleting the last subscribed event,
                            // cleanup the connection point and listener objects

                            // decrement the refcount
                            if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Both fields go back to null so the next add_ call runs Init and
                            // looks up a new connection point instead of using the released one.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Subscribe to the OnRowsetBatchChanged event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnRowsetBatchChanged(_ISCRRowsetControllerEvents_OnRowsetBatchChangedEventHandler A_1)
        {
            lock (this)
            {
                // Init runs only while no subscription of any event on this interface is active.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                EventSink_Helper = new _ISCRRowsetControllerEvents_SinkHelper();
                int pdwCookie = 0;
                // As in every add_ method, the helper joins the list only after Advise succeeds.
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnRowsetBatchChanged finds this helper again by this field alone.
                EventSink_Helper.m_OnRowsetBatchChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnRowsetBatchChanged event.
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
        public void remove_OnRowsetBatchChanged(_ISCRRowsetControllerEvents_OnRowsetBatchChangedEventHandler A_1)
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
                        _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRRowsetControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        // Helpers for other events have this field null and are skipped. Equals
                        // matches by target and method.
                        if (((EventSink_Helper.m_OnRowsetBatchChangedDelegate != null)
                                    && EventSink_Helper.m_OnRowsetBatchChangedDelegate.Equals(A_1)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(I);
                            this.m_ConnectionPoint.Unadvise(EventSink_Helper.m_dwCookie);

                            // Other subscriptions remain, so keep the connection point.
                            if ((Size > 1))
                            {
                                // Size includes the removed helper, so a value of 2 leaves one
                                // subscription and keeps the connection point.
                                break;
                            }
                            // We only get here if we're deleting the last subscribed event,
                            // cleanup the connection point and listener objects

                            // decrement the refcount
                            if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Resetting both fields makes the next add_ call look up the
                            // connection point again.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Subscribe to the OnTotallerChanged event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnTotallerChanged(_ISCRRowsetControllerEvents_OnTotallerChangedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                EventSink_Helper = new _ISCRRowsetControllerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnTotallerChanged finds this helper again by this field alone.
                EventSink_Helper.m_OnTotallerChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnTotallerChanged event.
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
        public void remove_OnTotallerChanged(_ISCRRowsetControllerEvents_OnTotallerChangedEventHandler A_1)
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
                        _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRRowsetControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        // Only helpers created by add_OnTotallerChanged have this field set.
                        if (((EventSink_Helper.m_OnTotallerChangedDelegate != null)
                                    && EventSink_Helper.m_OnTotallerChangedDelegate.Equals(A_1)))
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
                            if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Subscribe to the OnCacheStatusChanged event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnCacheStatusChanged(_ISCRRowsetControllerEvents_OnCacheStatusChangedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                EventSink_Helper = new _ISCRRowsetControllerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnCacheStatusChanged finds this helper again by this field alone.
                EventSink_Helper.m_OnCacheStatusChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnCacheStatusChanged event.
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
        public void remove_OnCacheStatusChanged(_ISCRRowsetControllerEvents_OnCacheStatusChangedEventHandler A_1)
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
                        _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRRowsetControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        // Helpers for OnCacheStatusChanging carry a different field, so the two
                        // cache events never match each other here.
                        if (((EventSink_Helper.m_OnCacheStatusChangedDelegate != null)
                                    && EventSink_Helper.m_OnCacheStatusChangedDelegate.Equals(A_1)))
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
                            if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Subscribe to the OnBrowseValuesChanged event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnBrowseValuesChanged(_ISCRRowsetControllerEvents_OnBrowseValuesChangedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                EventSink_Helper = new _ISCRRowsetControllerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnBrowseValuesChanged finds this helper again by this field alone.
                EventSink_Helper.m_OnBrowseValuesChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnBrowseValuesChanged event.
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
        public void remove_OnBrowseValuesChanged(_ISCRRowsetControllerEvents_OnBrowseValuesChangedEventHandler A_1)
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
                        _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRRowsetControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        if (((EventSink_Helper.m_OnBrowseValuesChangedDelegate != null)
                                    && EventSink_Helper.m_OnBrowseValuesChangedDelegate.Equals(A_1)))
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
                            if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Subscribe to the OnSearchResultChanged event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnSearchResultChanged(_ISCRRowsetControllerEvents_OnSearchResultChangedEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                EventSink_Helper = new _ISCRRowsetControllerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnSearchResultChanged finds this helper again by this field alone.
                EventSink_Helper.m_OnSearchResultChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnSearchResultChanged event.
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
        public void remove_OnSearchResultChanged(_ISCRRowsetControllerEvents_OnSearchResultChangedEventHandler A_1)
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
                        _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRRowsetControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        if (((EventSink_Helper.m_OnSearchResultChangedDelegate != null)
                                    && EventSink_Helper.m_OnSearchResultChangedDelegate.Equals(A_1)))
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
                            if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Subscribe to the OnCacheStatusChanging event.
        /// </summary>
        /// <param name="A_1">Callbacks to this method will occur when the event is fired.</param>
        /// <remarks>
        /// Add an event sink to our internal list.<br/>
        /// The sink will receive callbacks when the event
        /// is fired.<br/>
        /// </remarks>
        public void add_OnCacheStatusChanging(_ISCRRowsetControllerEvents_OnCacheStatusChangingEventHandler A_1)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                EventSink_Helper = new _ISCRRowsetControllerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(EventSink_Helper, out pdwCookie);
                EventSink_Helper.m_dwCookie = pdwCookie;
                // remove_OnCacheStatusChanging finds this helper again by this field alone.
                EventSink_Helper.m_OnCacheStatusChangingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(EventSink_Helper);
            }
        }

        /// <summary>Unsubscribe from the OnCacheStatusChanging event.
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
        public void remove_OnCacheStatusChanging(_ISCRRowsetControllerEvents_OnCacheStatusChangingEventHandler A_1)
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
                        _ISCRRowsetControllerEvents_SinkHelper EventSink_Helper = null;
                        EventSink_Helper = ((_ISCRRowsetControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[I]));
                        if (((EventSink_Helper.m_OnCacheStatusChangingDelegate != null)
                                    && EventSink_Helper.m_OnCacheStatusChangingDelegate.Equals(A_1)))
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
                            if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        // Constructor
        public _ISCRRowsetControllerEvents_EventProvider(object A_1)
            : base()
        {
            // The cast throws InvalidCastException when A_1 does not expose
            // IConnectionPointContainer, so an unsuitable source fails here rather than at the
            // first add_ call. A null A_1 passes the cast, and the failure then surfaces in Init.
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer TempConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(A_1));
            // Only a weak reference is kept, so the provider never extends the source object's
            // lifetime.
            this.m_wkConnectionPointContainer = new WeakReference(TempConnectionPointContainer);
        }

        /// <summary>
        /// destructor called by IDispose interface  
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "AlraLios.ReportAppServer.Controllers.*_EventProvider.cs was auto-generated")]
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_ISCRRowsetControllerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
