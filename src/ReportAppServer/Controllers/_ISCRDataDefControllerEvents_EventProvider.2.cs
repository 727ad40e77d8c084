/*
 * Connects .NET delegates to COM connection-point events of a data definition controller. Each
 * add_ method lazily finds and caches one IConnectionPoint on the container, advises a new sink
 * helper that carries the handler and its cookie, and keeps that helper in a list. Each remove_
 * method finds the first helper whose delegate for that event equals the handler, drops it and
 * unadvises its cookie. When that was the last helper, it releases the connection point and clears
 * both fields, so the next add starts over through Init. Every add and remove locks on the
 * instance, so they take turns with the shared point and list.
 */
namespace AlraLios.ReportAppServer.Controllers
{

    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _ISCRDataDefControllerEvents_EventProvider : _ISCRDataDefControllerEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the event source, so this provider does not keep the container alive;
        /// the false argument makes it a short weak reference. The container must still be alive
        /// whenever Init runs.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// One sink helper per added handler, whatever its event, each holding its own cookie. Null
        /// before the first add and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Cached point found by Init. Null means no sink is advised, and the add_ methods use that
        /// to decide to call Init again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the events interface and starts an empty helper list.
        /// It is only called from add_ methods, under their lock, while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface ID handed to FindConnectionPoint. Guid(byte[]) requires exactly 16 bytes
            // and throws ArgumentException otherwise.
            System.Guid tmpGuid = new System.Guid(new byte[] { 183, 99, 66, 139, 111, 235, 129, 73, 164, 7, 154, 87, 10, 147, 120, 172});
            // Get and cache the IConnectionPoint based on IID_ISCRDataDefControllerEvents 
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out pCP);
            // Caching the point lets every later add and remove reuse it without another lookup,
            // until the last remove releases it.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));

            // A new list is made each time Init runs. Init only runs while m_ConnectionPoint is
            // null, and the list is nulled together with the point, so at that time it holds no
            // advised helper that could be lost.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnChanged(_ISCRDataDefControllerEvents_OnChangedEventHandler handler)
        {
            // Locking on the instance puts this add in turn with every other add and remove, so
            // Init runs once and the list and point change together.
            lock( this )
            {
                // Null on first use and after the last handler of any event was removed. In both
                // cases Init must run before Advise.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // Each handler gets its own helper and its own Advise call. Adding the same
                // handler twice therefore yields two helpers and two cookies.
                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                // If Advise throws, the helper is never added to the list, so no cookie is left
                // behind for a remove to unadvise.
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                // The cookie is the only handle Unadvise accepts, so it is kept on the helper for
                // the matching remove.
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Only the OnChanged field is set here. The helper's other delegate fields stay
                // null, which is how the remove_ methods for other events pass it over.
                tmpSinkHelper.m_OnChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnChanged(_ISCRDataDefControllerEvents_OnChangedEventHandler handler)
        {
            // Same lock as the add_ methods, so a remove never sees a half-built helper or a point
            // that is being released.
            lock( this )
            {
                // Null before any add and after the last remove; removing is then a no-op, as it
                // is for a handler that was never added.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read once. This holds because the loop breaks right after its
                    // single RemoveAt, so it never indexes past the shrunk list.
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate.Equals compares target and method, so a new delegate built from
                        // the same object and method still matches. Only the first match is
                        // removed, so a handler added twice needs two removes.
                        if ((tmpSinkHelper.m_OnChangedDelegate != null) && (tmpSinkHelper.m_OnChangedDelegate.Equals(handler)))
                        {
                            // The helper leaves the list before Unadvise runs, so if Unadvise
                            // throws the helper is no longer tracked.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // intSinkCount holds the count from before RemoveAt, so 1 means the
                            // list is now empty. Example: an OnChanged helper and an OnAdded
                            // helper give a count of 2, so removing the OnChanged handler keeps
                            // the point for OnAdded.
                            if (intSinkCount == 1)
                            {
                                // Releasing the wrapper and nulling both fields returns the
                                // provider to its unused state. The next add of any event calls
                                // Init and looks the point up again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // At most one helper is removed per call.
                            break;
                        }
                    }
                                        
                }

                
            }
        }

        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnAdded(_ISCRDataDefControllerEvents_OnAddedEventHandler handler)
        {
            // Same pattern as add_OnChanged under the same lock, so handlers for different events
            // share one connection point and one helper list.
            lock( this )
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                // Advise hands the helper to the COM source. The returned cookie identifies this
                // one subscription.
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Setting only m_OnAddedDelegate marks this helper as an OnAdded subscription for
                // remove_OnAdded's search.
                tmpSinkHelper.m_OnAddedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnAdded(_ISCRDataDefControllerEvents_OnAddedEventHandler handler)
        {
            lock( this )
            {
                // A null list means nothing is subscribed to any event, and the method returns
                // without touching the connection point.
                if (m_aEventSinkHelpers != null)
                {
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The whole list is scanned because it mixes helpers of every event.
                        // Helpers whose m_OnAddedDelegate is null belong to other events and are
                        // skipped.
                        if ((tmpSinkHelper.m_OnAddedDelegate != null) && (tmpSinkHelper.m_OnAddedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // The point is released only when this was the sole helper of any
                            // event. If other helpers remain, it stays cached.
                            if (intSinkCount == 1)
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
        }

        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnRemoved(_ISCRDataDefControllerEvents_OnRemovedEventHandler handler)
        {
            // Locked so that a concurrent remove cannot release the point between the null check
            // and Advise.
            lock( this )
            {
                if (m_ConnectionPoint == null)
                {
                    // Runs again here if an earlier remove released the point.
                    Init();
                }

                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Marks the helper as an OnRemoved subscription; its other delegate fields stay
                // null.
                tmpSinkHelper.m_OnRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnRemoved(_ISCRDataDefControllerEvents_OnRemovedEventHandler handler)
        {
            lock( this )
            {
                if (m_aEventSinkHelpers != null)
                {
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Example: with helpers [OnChanged h1, OnRemoved h2], removing h2 skips
                        // index 0 because its m_OnRemovedDelegate is null, then removes index 1.
                        if ((tmpSinkHelper.m_OnRemovedDelegate != null) && (tmpSinkHelper.m_OnRemovedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // True only if the list held exactly this one helper on entry.
                            if (intSinkCount == 1)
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
        }

        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnMoved(_ISCRDataDefControllerEvents_OnMovedEventHandler handler)
        {
            // Adds an OnMoved handler by the same lazy-Init, Advise and store sequence as the
            // other add_ methods.
            lock( this )
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                // The cookie is written back before the helper enters the list, so any helper
                // found in the list by a remove has its cookie set.
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Only the OnMoved field is set, so this helper matches remove_OnMoved and no
                // other remove.
                tmpSinkHelper.m_OnMovedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnMoved(_ISCRDataDefControllerEvents_OnMovedEventHandler handler)
        {
            lock( this )
            {
                // Covers both the unused state before any add and the state after the last remove.
                if (m_aEventSinkHelpers != null)
                {
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check comes first, so helpers of other events never reach
                        // Equals.
                        if ((tmpSinkHelper.m_OnMovedDelegate != null) && (tmpSinkHelper.m_OnMovedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // Releasing here leaves m_ConnectionPoint null, which the next add_
                            // call detects before it calls Init again.
                            if (intSinkCount == 1)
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
        }

        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnChanging(_ISCRDataDefControllerEvents_OnChangingEventHandler handler)
        {
            // Adds an OnChanging handler; the lock covers Init, Advise and the list append as one
            // step.
            lock( this )
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                // If the connection point was not found, Init leaves m_ConnectionPoint null and
                // this call throws NullReferenceException before any helper is stored.
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Marks the helper as an OnChanging subscription for remove_OnChanging's search.
                tmpSinkHelper.m_OnChangingDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnChanging(_ISCRDataDefControllerEvents_OnChangingEventHandler handler)
        {
            lock( this )
            {
                if (m_aEventSinkHelpers != null)
                {
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Matching uses delegate equality, not reference identity, so a handler
                        // passed again as a new delegate instance is still found.
                        if ((tmpSinkHelper.m_OnChangingDelegate != null) && (tmpSinkHelper.m_OnChangingDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // Example: two OnChanging helpers give a count of 2, so the first
                            // remove keeps the point and the second, seeing 1, releases it.
                            if (intSinkCount == 1)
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
        }

        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnAdding(_ISCRDataDefControllerEvents_OnAddingEventHandler handler)
        {
            // Adds an OnAdding handler in the same way; a separate Advise is made even if the
            // handler is already subscribed.
            lock( this )
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Only the OnAdding field is set, so this helper stays invisible to every other
                // remove_ search.
                tmpSinkHelper.m_OnAddingDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnAdding(_ISCRDataDefControllerEvents_OnAddingEventHandler handler)
        {
            lock( this )
            {
                if (m_aEventSinkHelpers != null)
                {
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // A handler never added for OnAdding finds no match, and the list and
                        // point stay unchanged.
                        if ((tmpSinkHelper.m_OnAddingDelegate != null) && (tmpSinkHelper.m_OnAddingDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // The release is tied to the list count, not to the number of helpers
                            // for this event.
                            if (intSinkCount == 1)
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
        }

        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnRemoving(_ISCRDataDefControllerEvents_OnRemovingEventHandler handler)
        {
            // Adds an OnRemoving handler with its own helper and cookie.
            lock( this )
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Marks the helper as an OnRemoving subscription.
                tmpSinkHelper.m_OnRemovingDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnRemoving(_ISCRDataDefControllerEvents_OnRemovingEventHandler handler)
        {
            lock( this )
            {
                if (m_aEventSinkHelpers != null)
                {
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The first helper whose OnRemoving delegate equals the handler is taken
                        // out; any later duplicates stay advised.
                        if ((tmpSinkHelper.m_OnRemovingDelegate != null) && (tmpSinkHelper.m_OnRemovingDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // If this was the last helper, the point and list are dropped together
                            // so Init can rebuild both.
                            if (intSinkCount == 1)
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
        }

        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnMoving(_ISCRDataDefControllerEvents_OnMovingEventHandler handler)
        {
            // Adds an OnMoving handler under the instance lock.
            lock( this )
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Only the OnMoving field is set on this helper.
                tmpSinkHelper.m_OnMovingDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnMoving(_ISCRDataDefControllerEvents_OnMovingEventHandler handler)
        {
            lock( this )
            {
                if (m_aEventSinkHelpers != null)
                {
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers for other events have a null m_OnMovingDelegate and are passed
                        // over.
                        if ((tmpSinkHelper.m_OnMovingDelegate != null) && (tmpSinkHelper.m_OnMovingDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // The count comes from before the removal, so 1 here means nothing is
                            // left subscribed.
                            if (intSinkCount == 1)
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
        }

        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnBeginTransaction(_ISCRDataDefControllerEvents_OnBeginTransactionEventHandler handler)
        {
            // Adds an OnBeginTransaction handler, calling Init first when no point is cached.
            lock( this )
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Marks the helper as an OnBeginTransaction subscription for the matching remove.
                tmpSinkHelper.m_OnBeginTransactionDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnBeginTransaction(_ISCRDataDefControllerEvents_OnBeginTransactionEventHandler handler)
        {
            lock( this )
            {
                if (m_aEventSinkHelpers != null)
                {
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only a helper holding an equal OnBeginTransaction delegate matches.
                        if ((tmpSinkHelper.m_OnBeginTransactionDelegate != null) && (tmpSinkHelper.m_OnBeginTransactionDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // Release happens only when the list had this single helper on entry.
                            if (intSinkCount == 1)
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
        }

        
        /// <summary>
        ///  CP Helper 
        /// </summary>
        public void add_OnEndTransaction(_ISCRDataDefControllerEvents_OnEndTransactionEventHandler handler)
        {
            // Adds an OnEndTransaction handler by the same sequence as the other add_ methods.
            lock( this )
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
                int dwCookie;                
                m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                tmpSinkHelper.m_dwCookie = dwCookie;
                // Marks the helper as an OnEndTransaction subscription.
                tmpSinkHelper.m_OnEndTransactionDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);

            }
        }
        
        /// <summary>
        /// CP Helper
        /// </summary>
        public void remove_OnEndTransaction(_ISCRDataDefControllerEvents_OnEndTransactionEventHandler handler)
        {
            lock( this )
            {
                // No-op when nothing is subscribed.
                if (m_aEventSinkHelpers != null)
                {
                    int intSinkCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < intSinkCount; i++)
                    {
                        _ISCRDataDefControllerEvents_SinkHelper tmpSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only the first equal OnEndTransaction delegate is removed per call.
                        if ((tmpSinkHelper.m_OnEndTransactionDelegate != null) && (tmpSinkHelper.m_OnEndTransactionDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            
                        
                            // When the last helper goes, the wrapper is released and both fields
                            // are nulled for a fresh Init.
                            if (intSinkCount == 1)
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
        }
        
        /// <summary>
        /// Stores the container weakly. The cast runs here, so an object that does not implement
        /// IConnectionPointContainer fails with InvalidCastException at construction rather than on
        /// the first add. No connection point is looked up until an add_ method needs one.
        /// </summary>
        public _ISCRDataDefControllerEvents_EventProvider(
            object connectionPointContainer)
        {
            
            
            m_wkConnectionPointContainer = new System.WeakReference(
                ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }
        

        /// <summary>
        /// Runs the object's finalization logic right away instead of waiting for the garbage
        /// collector.
        /// </summary>
        public void Dispose ()
        {
             // C# does not allow calling Finalize directly, so it is invoked through reflection on
             // this instance. Reflection dispatches virtual methods virtually, so the most derived
             // Finalize runs.
             typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
             // After the manual call, SuppressFinalize stops the garbage collector from running
             // Finalize a second time.
             System.GC.SuppressFinalize(this);

        }
    }
}
