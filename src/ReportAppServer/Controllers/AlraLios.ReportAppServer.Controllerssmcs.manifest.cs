/*
 * Bridges .NET event subscriptions to a COM connection point, so that managed handlers can receive
 * the database controller's outgoing events. The constructor stores the COM object's
 * connection-point container. The first add_ call runs Init, which looks up the connection point
 * and creates the helper list. Each add_ call then registers a new sink helper with Advise and
 * keeps its cookie. Each remove_ call finds the matching helper by delegate, unadvises it, and
 * releases the connection point once the last helper is gone. Dispose unadvises whatever is left.
 * All of these methods lock on the instance, so they share the three fields without interleaving.
 */
namespace AlraLios.ReportAppServer.Controllers {
    using System;
    
    
    internal sealed partial class _ISCRDatabaseControllerEvents_EventProvider : AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set only by the constructor and never cleared, so Init can run again after a full
        /// teardown; it must be non-null before any add_ call.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per successful add_ call, in subscription order, whatever the
        /// event type. It is null before the first add_ and again after the last helper is removed
        /// or after Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means there are no live subscriptions; add_ methods check it to decide whether Init
        /// must run first. It is non-null exactly while m_aEventSinkHelpers is non-null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Sets up the connection point and an empty helper list together. Callers run it only when
        /// m_ConnectionPoint is null and while holding the instance lock, so two threads cannot
        /// both initialize.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The connection point is looked up by this fixed interface identifier; keep the bytes
            // unchanged, or FindConnectionPoint will ask the container for a different outgoing
            // interface.
            System.Guid g = new System.Guid(new byte[] { 112, 114, 92, 73, 103, 239, 228, 77, 189, 233, 201, 183, 202, 58, 99, 168 });
            // The container is the object passed to the constructor; the found connection point is
            // what Advise and Unadvise are later called on.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // A new list replaces any earlier one, so after a teardown the next subscription
            // starts with no leftover helpers or cookies.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes A_1 to OnChanged. Every call makes a separate COM registration, so adding the
        /// same delegate twice gives two helpers and two cookies, and each needs its own remove
        /// call.
        /// </summary>
        public void add_OnChanged(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnChangedEventHandler A_1) {
            // Shares the instance lock with every other add_, remove_ and Dispose, so the null
            // check, Init and list update happen as one step.
            lock (this) {
                // Lazy start: no connection point exists until a handler is added, and none after
                // the last handler is removed.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // The helper is the sink object given to Advise; only its OnChanged field is set
                // here, and its other delegate fields stay null.
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                // Advise hands back the cookie that identifies this one registration; without it
                // the registration could not be undone later.
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                // The cookie is kept on the helper itself, so remove_ and Dispose can Unadvise by
                // walking the list.
                pHelper.m_dwCookie = dwCookie;
                pHelper.m_OnChangedDelegate = A_1;
                // The helper is added only after Advise returns, so an exception from Advise
                // leaves the list unchanged.
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper whose OnChanged delegate equals A_1. Nothing happens if
        /// the list is null or no helper matches. A_1 must be non-null, because Equals is called on
        /// it.
        /// </summary>
        public void remove_OnChanged(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnChangedEventHandler A_1) {
            lock (this) {
                // Null here means nothing was ever added or everything was already torn down, so
                // there is nothing to remove.
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is read once before the loop; this is safe only because every path
                    // that changes the list leaves the loop straight away.
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers created by other add_ methods have this field null and are
                        // skipped, so only OnChanged subscriptions can match.
                        if ((pHelper.m_OnChangedDelegate != null)) {
                            // Delegate equality compares the target object and the method, so an
                            // equivalent new delegate instance matches the one that was added.
                            if (A_1.Equals(pHelper.m_OnChangedDelegate)) {
                                // The helper is taken off the list before Unadvise; the local
                                // pHelper still holds the cookie needed on the next line.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                // If the list held more than one helper, other subscriptions still
                                // use the connection point, so it is kept. Example: with OnChanged
                                // and OnAdded added, removing OnAdded sees nCount 2 and stops
                                // here.
                                if ((nCount > 1)) {
                                    break;
                                }
                                // Reached only when nCount was 1, so the list is now empty.
                                // Release happens after Unadvise because Unadvise still needs the
                                // connection point. Example: removing OnChanged as the sole
                                // subscription reaches this line.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Nulling both fields together returns the provider to its
                                // starting state, so the next add_ call runs Init again.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnAdded, in the same way as add_OnChanged, with one new COM
        /// registration per call.
        /// </summary>
        public void add_OnAdded(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnAddedEventHandler A_1) {
            lock (this) {
                // Init also recreates the helper list, so an add after a full teardown does not
                // hit a null list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                // The cookie returned here is the only handle remove_OnAdded and Dispose have for
                // ending this registration.
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                // Only the OnAdded field is set; remove_ methods for other events skip this helper
                // because their own field on it is null.
                pHelper.m_OnAddedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose OnAdded delegate equals A_1, unadvises it, and tears down
        /// the connection when it was the last helper of any kind.
        /// </summary>
        public void remove_OnAdded(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnAddedEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The null filter keeps, for example, an OnRemoved subscription from being
                        // compared against an OnAdded handler.
                        if ((pHelper.m_OnAddedDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnAddedDelegate)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                // Compares the count taken before removal, so nCount 2 means one
                                // helper is still left and the connection point must stay.
                                if ((nCount > 1)) {
                                    break;
                                }
                                // Release happens only when this removal emptied the list; any
                                // helper of any event type keeps the connection point alive.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnRemoved; the helper shares the one connection point with every other
        /// event's helpers.
        /// </summary>
        public void add_OnRemoved(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnRemovedEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                // Each Advise call creates its own registration on the same connection point, so
                // events may reach several helpers at once.
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                pHelper.m_OnRemovedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first OnRemoved helper whose delegate equals A_1; other helpers for the same
        /// delegate stay registered until removed separately.
        /// </summary>
        public void remove_OnRemoved(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnRemovedEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((pHelper.m_OnRemovedDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnRemovedDelegate)) {
                                // Leaving the loop right after RemoveAt means the stale nCount is
                                // never used to index the shrunk list.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                if ((nCount > 1)) {
                                    break;
                                }
                                // Once the only helper has been unadvised, the runtime reference
                                // to the connection point is released and both fields are reset
                                // below.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnChanging. The lock and the lazy Init follow the same pattern as the
        /// other add_ methods.
        /// </summary>
        public void add_OnChanging(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnChangingEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                // The delegate is stored after Advise has succeeded, so the helper in the list
                // always has both a cookie and a handler.
                pHelper.m_OnChangingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first OnChanging helper whose delegate equals A_1, with the same last-helper
        /// teardown as the other remove_ methods.
        /// </summary>
        public void remove_OnChanging(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnChangingEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((pHelper.m_OnChangingDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnChangingDelegate)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                // More helpers remain, so only this registration is ended and the
                                // shared connection point stays open.
                                if ((nCount > 1)) {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnAdding with its own helper and cookie.
        /// </summary>
        public void add_OnAdding(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnAddingEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                // Only this delegate field is filled, which ties the helper to remove_OnAdding
                // alone.
                pHelper.m_OnAddingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first OnAdding helper whose delegate equals A_1; nothing happens if no such
        /// helper exists.
        /// </summary>
        public void remove_OnAdding(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnAddingEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((pHelper.m_OnAddingDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnAddingDelegate)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                if ((nCount > 1)) {
                                    break;
                                }
                                // The list is empty here, so both fields are reset and the next
                                // add_ of any kind starts again from Init.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnRemoving with its own helper and cookie.
        /// </summary>
        public void add_OnRemoving(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnRemovingEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                // The cookie was already stored on the line above, so the helper is complete
                // before it joins the list.
                pHelper.m_OnRemovingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first OnRemoving helper whose delegate equals A_1, ending its registration
        /// through the stored cookie.
        /// </summary>
        public void remove_OnRemoving(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnRemovingEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((pHelper.m_OnRemovingDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnRemovingDelegate)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie from the matching add_ call; a helper
                                // from another add_ would carry a different cookie.
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                if ((nCount > 1)) {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnBeginTransaction with its own helper and cookie.
        /// </summary>
        public void add_OnBeginTransaction(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnBeginTransactionEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                // The OnBeginTransaction field is the only one set, so only
                // remove_OnBeginTransaction can find this helper.
                pHelper.m_OnBeginTransactionDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first OnBeginTransaction helper whose delegate equals A_1, and releases the
        /// connection point if it was the last helper.
        /// </summary>
        public void remove_OnBeginTransaction(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnBeginTransactionEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((pHelper.m_OnBeginTransactionDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnBeginTransactionDelegate)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                if ((nCount > 1)) {
                                    break;
                                }
                                // Only the removal of the single remaining helper reaches this
                                // release.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnEndTransaction with its own helper and cookie.
        /// </summary>
        public void add_OnEndTransaction(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnEndTransactionEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                // The delegate lives on the helper object, so the list entry is what keeps it
                // referenced until it is removed.
                pHelper.m_OnEndTransactionDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first OnEndTransaction helper whose delegate equals A_1; a null list or no
        /// match leaves the state unchanged.
        /// </summary>
        public void remove_OnEndTransaction(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnEndTransactionEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((pHelper.m_OnEndTransactionDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnEndTransactionDelegate)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                if ((nCount > 1)) {
                                    break;
                                }
                                // Release and the reset below happen together, so
                                // m_ConnectionPoint and m_aEventSinkHelpers are always null or
                                // non-null at the same time.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnAliasChanged with its own helper and cookie.
        /// </summary>
        public void add_OnAliasChanged(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnAliasChangedEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                // Only this delegate field is set, which marks the helper as an OnAliasChanged
                // subscription.
                pHelper.m_OnAliasChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first OnAliasChanged helper whose delegate equals A_1, with the same
        /// last-helper teardown as the other remove_ methods.
        /// </summary>
        public void remove_OnAliasChanged(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnAliasChangedEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((pHelper.m_OnAliasChangedDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnAliasChangedDelegate)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                if ((nCount > 1)) {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnDataSourceChanging with its own helper and cookie.
        /// </summary>
        public void add_OnDataSourceChanging(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnDataSourceChangingEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                // The helper keeps this delegate so remove_OnDataSourceChanging can later find it
                // by equality.
                pHelper.m_OnDataSourceChangingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first OnDataSourceChanging helper whose delegate equals A_1 and unadvises
        /// its cookie.
        /// </summary>
        public void remove_OnDataSourceChanging(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnDataSourceChangingEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((pHelper.m_OnDataSourceChangingDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnDataSourceChangingDelegate)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                if ((nCount > 1)) {
                                    break;
                                }
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Subscribes A_1 to OnDataSourceChanged with its own helper and cookie.
        /// </summary>
        public void add_OnDataSourceChanged(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnDataSourceChangedEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = new AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(pHelper, out dwCookie);
                pHelper.m_dwCookie = dwCookie;
                // Only this field is filled; the helper's other delegate fields stay null.
                pHelper.m_OnDataSourceChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(pHelper);
            }
        }
        
        /// <summary>
        /// Removes the first OnDataSourceChanged helper whose delegate equals A_1; the provider is
        /// fully torn down when it was the only helper left.
        /// </summary>
        public void remove_OnDataSourceChanged(AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_OnDataSourceChangedEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int nCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < nCount); 
                        i = (i + 1)) {
                        AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper pHelper = ((AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((pHelper.m_OnDataSourceChangedDelegate != null)) {
                            if (A_1.Equals(pHelper.m_OnDataSourceChangedDelegate)) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(pHelper.m_dwCookie);
                                if ((nCount > 1)) {
                                    break;
                                }
                                // The helper count before removal was 1, so no subscription of any
                                // kind remains on the connection point.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Stores only the container and does no COM calls; the connection point is looked up
        /// later, by the first add_ call. The cast requires A_1 to expose the
        /// connection-point-container interface.
        /// </summary>
        public _ISCRDatabaseControllerEvents_EventProvider(object A_1) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(A_1));
        }
        
        /// <summary>
        /// Ends all subscriptions that are still active at once, under the same lock as add_ and
        /// remove_, and leaves the provider in its starting state.
        /// </summary>
        public void Dispose() {
            lock (this)
            {
                // If no subscriptions exist, there is nothing to unadvise or release, and the list
                // is already null.
                if (m_ConnectionPoint != null)
                {
                    // Every helper still in the list has a live cookie, because remove_ methods
                    // take each helper off the list as they unadvise it.
                    foreach (AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // The release comes after all Unadvise calls, because they need the connection
                    // point.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Tells the garbage collector not to run this object's finalizer later.
            System.GC.SuppressFinalize(this);
        }
    }
}
