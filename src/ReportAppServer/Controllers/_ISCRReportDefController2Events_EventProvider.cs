/*
 * Connects .NET event handlers to a COM object's connection point for one outgoing event
 * interface. The container passed to the constructor is kept, and the connection point is looked
 * up by Init only on the first add. Each add creates its own sink helper, advises it, and stores
 * the returned cookie so a matching remove or Dispose can unadvise it. All eight events share one
 * helper list and one connection point. When the last helper of any kind is removed, the
 * connection point is released and both fields return to null, so a later add starts over through
 * Init.
 */
namespace AlraLios.ReportAppServer.Controllers;

using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime;

/// <summary>
/// Implements the event interface and IDisposable. Every accessor and Dispose lock on this
/// instance, so the list and connection-point fields change under one lock.
/// </summary>
internal sealed class _ISCRReportDefController2Events_EventProvider : _ISCRReportDefController2Events_Event, IDisposable
{
    // Fields
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Holds one sink helper per successful add, whichever event it was for. Null before the first
    /// add and again after the last remove or Dispose.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null whenever nothing is connected. Add accessors use this null check to decide whether Init
    /// must run first.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    // Methods
    private void Init()
    {
        IConnectionPoint ppCP = null;
        // Interface identifier of the outgoing event interface to look up on the container. Its
        // byte layout follows the System.Guid byte-array constructor.
        Guid riid = new Guid(new byte[] { 0x7d, 0xf3, 0xee, 0xf5, 2, 0x8b, 0x70, 0x45, 0xa9, 0x98, 0x61, 0x7d, 0x86, 0x97, 0x9a, 0x29 });
        // Asks the stored container for the connection point matching riid; the result arrives in
        // ppCP.
        this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
        this.m_ConnectionPoint = ppCP;
        // Always a new, empty list, so a reconnect after a full release never sees helpers from
        // the earlier connection.
        this.m_aEventSinkHelpers = new ArrayList();
    }

    // Events
    public event _ISCRReportDefController2Events_OnChangedEventHandler OnChanged
    {
        // Synchronized on an instance accessor locks this object, so concurrent adds and removes
        // cannot interleave their list and Advise/Unadvise steps.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            // Covers both the first add and an add after the last remove or Dispose, which both
            // leave this field null.
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            // Each add gets its own sink, even for a handler already added. Adding the same
            // handler twice yields two sinks with separate cookies, and each remove detaches only
            // one of them.
            _ISCRReportDefController2Events_SinkHelper pUnkSink = new _ISCRReportDefController2Events_SinkHelper();
            int pdwCookie = 0;
            // Advise registers the sink with the COM source and returns a cookie naming this
            // connection; Unadvise later needs that exact cookie.
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            // The sink's field is still null here, and Delegate.Combine(null, value) returns
            // value, so the field ends up holding just this handler. The sink's other delegate
            // fields stay unset.
            pUnkSink.m_OnChangedDelegate = (_ISCRReportDefController2Events_OnChangedEventHandler)Delegate.Combine(pUnkSink.m_OnChangedDelegate, value);
            // The helper is stored only after Advise returns. If Advise throws, nothing is added
            // to the list.
            this.m_aEventSinkHelpers.Add(pUnkSink);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            // A null list means nothing is connected, so removing any handler is then a no-op.
            if (this.m_aEventSinkHelpers != null)
            {
                // Count is read once before the loop. This is sound because the loop breaks right
                // after RemoveAt, so no index past the shortened list is read.
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _ISCRReportDefController2Events_SinkHelper helper = (_ISCRReportDefController2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Only helpers whose OnChanged field is set can match, so a helper created by
                    // another event's add is skipped even if it holds the same delegate. Delegate
                    // equality compares target and method.
                    if ((helper.m_OnChangedDelegate != null) && helper.m_OnChangedDelegate.Equals(value))
                    {
                        // The helper leaves the list before Unadvise is called with its cookie.
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is the size before RemoveAt, so count <= 1 means the list, shared
                        // by all events, is now empty. Example: one OnChanged and one OnAdded
                        // handler give count 2, so removing OnChanged keeps the connection.
                        // Removing OnAdded afterwards sees count 1 and releases it.
                        if (count <= 1)
                        {
                            // ReleaseComObject applies only to a runtime callable wrapper, so the
                            // IsComObject check keeps a managed connection point from reaching it.
                            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Clearing both fields restores the state before the first add, so the
                            // next add calls Init and looks the connection point up again.
                            this.m_aEventSinkHelpers = null;
                        }
                        // Only the first matching helper is removed. Other sinks holding the same
                        // handler stay connected.
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Follows the same add/remove scheme as OnChanged. Here the sink's m_OnAddedDelegate is the
    /// field that is filled on add and compared on remove.
    /// </summary>
    public event _ISCRReportDefController2Events_OnAddedEventHandler OnAdded
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefController2Events_SinkHelper pUnkSink = new _ISCRReportDefController2Events_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnAddedDelegate = (_ISCRReportDefController2Events_OnAddedEventHandler)Delegate.Combine(pUnkSink.m_OnAddedDelegate, value);
            this.m_aEventSinkHelpers.Add(pUnkSink);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if (this.m_aEventSinkHelpers != null)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _ISCRReportDefController2Events_SinkHelper helper = (_ISCRReportDefController2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                    // A helper made for OnChanged has a null m_OnAddedDelegate, so the null test
                    // keeps it from matching here.
                    if ((helper.m_OnAddedDelegate != null) && helper.m_OnAddedDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same scheme, keyed on m_OnRemovedDelegate. Removing the last remaining helper here also ends
    /// connections needed by no other event, because the list is shared.
    /// </summary>
    public event _ISCRReportDefController2Events_OnRemovedEventHandler OnRemoved
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefController2Events_SinkHelper pUnkSink = new _ISCRReportDefController2Events_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnRemovedDelegate = (_ISCRReportDefController2Events_OnRemovedEventHandler)Delegate.Combine(pUnkSink.m_OnRemovedDelegate, value);
            this.m_aEventSinkHelpers.Add(pUnkSink);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if (this.m_aEventSinkHelpers != null)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _ISCRReportDefController2Events_SinkHelper helper = (_ISCRReportDefController2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnRemovedDelegate != null) && helper.m_OnRemovedDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same scheme, keyed on m_OnChangingDelegate of each sink helper.
    /// </summary>
    public event _ISCRReportDefController2Events_OnChangingEventHandler OnChanging
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefController2Events_SinkHelper pUnkSink = new _ISCRReportDefController2Events_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnChangingDelegate = (_ISCRReportDefController2Events_OnChangingEventHandler)Delegate.Combine(pUnkSink.m_OnChangingDelegate, value);
            this.m_aEventSinkHelpers.Add(pUnkSink);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if (this.m_aEventSinkHelpers != null)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _ISCRReportDefController2Events_SinkHelper helper = (_ISCRReportDefController2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnChangingDelegate != null) && helper.m_OnChangingDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Shared-list rule again: with one OnChanging and two OnAdded helpers,
                        // removing OnChanging sees count 3, so the connection point is kept.
                        if (count <= 1)
                        {
                            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same scheme, keyed on m_OnAddingDelegate.
    /// </summary>
    public event _ISCRReportDefController2Events_OnAddingEventHandler OnAdding
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefController2Events_SinkHelper pUnkSink = new _ISCRReportDefController2Events_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnAddingDelegate = (_ISCRReportDefController2Events_OnAddingEventHandler)Delegate.Combine(pUnkSink.m_OnAddingDelegate, value);
            this.m_aEventSinkHelpers.Add(pUnkSink);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if (this.m_aEventSinkHelpers != null)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _ISCRReportDefController2Events_SinkHelper helper = (_ISCRReportDefController2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnAddingDelegate != null) && helper.m_OnAddingDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same scheme, keyed on m_OnRemovingDelegate.
    /// </summary>
    public event _ISCRReportDefController2Events_OnRemovingEventHandler OnRemoving
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefController2Events_SinkHelper pUnkSink = new _ISCRReportDefController2Events_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnRemovingDelegate = (_ISCRReportDefController2Events_OnRemovingEventHandler)Delegate.Combine(pUnkSink.m_OnRemovingDelegate, value);
            this.m_aEventSinkHelpers.Add(pUnkSink);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if (this.m_aEventSinkHelpers != null)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _ISCRReportDefController2Events_SinkHelper helper = (_ISCRReportDefController2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnRemovingDelegate != null) && helper.m_OnRemovingDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same scheme, keyed on m_OnBeginTransactionDelegate.
    /// </summary>
    public event _ISCRReportDefController2Events_OnBeginTransactionEventHandler OnBeginTransaction
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefController2Events_SinkHelper pUnkSink = new _ISCRReportDefController2Events_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnBeginTransactionDelegate = (_ISCRReportDefController2Events_OnBeginTransactionEventHandler)Delegate.Combine(pUnkSink.m_OnBeginTransactionDelegate, value);
            this.m_aEventSinkHelpers.Add(pUnkSink);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if (this.m_aEventSinkHelpers != null)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _ISCRReportDefController2Events_SinkHelper helper = (_ISCRReportDefController2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnBeginTransactionDelegate != null) && helper.m_OnBeginTransactionDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same scheme, keyed on m_OnEndTransactionDelegate. This is the last of the eight events
    /// sharing the helper list.
    /// </summary>
    public event _ISCRReportDefController2Events_OnEndTransactionEventHandler OnEndTransaction
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefController2Events_SinkHelper pUnkSink = new _ISCRReportDefController2Events_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnEndTransactionDelegate = (_ISCRReportDefController2Events_OnEndTransactionEventHandler)Delegate.Combine(pUnkSink.m_OnEndTransactionDelegate, value);
            this.m_aEventSinkHelpers.Add(pUnkSink);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            if (this.m_aEventSinkHelpers != null)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _ISCRReportDefController2Events_SinkHelper helper = (_ISCRReportDefController2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnEndTransactionDelegate != null) && helper.m_OnEndTransactionDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // Leaving after the first match means a remove for a handler added three
                        // times leaves two live connections.
                        break;
                    }
                }
            }
        }
    }

    // Constructors
    public _ISCRReportDefController2Events_EventProvider(object container)
    {
        // The cast throws InvalidCastException if container does not implement
        // IConnectionPointContainer. No connection point is requested until the first add.
        this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    /// <summary>
    /// Ends every advised connection, releases the connection point and suppresses finalization.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Dispose()
    {
        // When never connected, or already fully removed, only finalization suppression runs.
        if (this.m_ConnectionPoint != null)
        {
            if (this.m_aEventSinkHelpers != null)
            {
                // Unadvises every remaining cookie regardless of which event added it.
                foreach (_ISCRReportDefController2Events_SinkHelper helper in this.m_aEventSinkHelpers)
                {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                // Cleared before the release below. The list is unused once every cookie is
                // unadvised, and the next add rebuilds it through Init.
                this.m_aEventSinkHelpers = null;
            }
            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
            // With this null, a later add reconnects through Init, and a second Dispose skips
            // straight to SuppressFinalize.
            this.m_ConnectionPoint = null;
        }
        GC.SuppressFinalize(this);
    }
}
