/*
 * Bridges .NET handlers to a COM connection point for a second outgoing interface, with four
 * events: OnChanged, OnAdded, OnRemoved and OnObjectBoundChanged. Each add advises a new sink
 * helper and keeps its cookie in a list shared by all four events. Each remove unadvises the first
 * helper whose field for that event equals the handler. When the shared list empties, the
 * connection point is released and looked up again on the next add.
 */
namespace AlraLios.ReportAppServer.Controllers;

using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime;

/// <summary>
/// Every accessor and Dispose are Synchronized, so they serialize on this instance while touching
/// the helper list and the connection point.
/// </summary>
internal sealed class _ISCRReportDefControllerEvents_EventProvider : _ISCRReportDefControllerEvents_Event, IDisposable
{
    // Fields
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One entry per live connection across all four events; null whenever the connection point is
    /// null.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Set only by Init and cleared only when the last helper is removed or by Dispose.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    // Methods
    private void Init()
    {
        IConnectionPoint ppCP = null;
        // Interface identifier of the event interface; it differs from the one used by the
        // provider above, so each provider attaches to its own connection point.
        Guid riid = new Guid(new byte[] { 0x6b, 0x92, 0x2a, 0x7b, 230, 0xb7, 0xd3, 0x11, 0x9d, 0xcf, 0, 0x90, 0x27, 0x41, 0xee, 0x80 });
        this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
        this.m_ConnectionPoint = ppCP;
        // Set in the same call as the connection point, which keeps both fields either non-null or
        // null together.
        this.m_aEventSinkHelpers = new ArrayList();
    }

    // Events
    public event _ISCRReportDefControllerEvents_OnChangedEventHandler OnChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            // Lazily connects on the first add, and reconnects after the list was emptied by
            // remove.
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            // A new sink per add, so duplicate adds of one handler create separate connections.
            _ISCRReportDefControllerEvents_SinkHelper pUnkSink = new _ISCRReportDefControllerEvents_SinkHelper();
            int pdwCookie = 0;
            // The cookie from Advise is the only handle later passed to Unadvise for this sink.
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            // Combining with the still-null field leaves just this handler in m_OnChangedDelegate.
            pUnkSink.m_OnChangedDelegate = (_ISCRReportDefControllerEvents_OnChangedEventHandler)Delegate.Combine(pUnkSink.m_OnChangedDelegate, value);
            this.m_aEventSinkHelpers.Add(pUnkSink);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            // With no list there is nothing to detach, so an unmatched remove does nothing.
            if (this.m_aEventSinkHelpers != null)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _ISCRReportDefControllerEvents_SinkHelper helper = (_ISCRReportDefControllerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Matching requires the OnChanged field to be set, so helpers made by other
                    // events' adds are passed over.
                    if ((helper.m_OnChangedDelegate != null) && helper.m_OnChangedDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is the pre-removal size, so a value of 1 means this helper was the
                        // last connection of any kind.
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

    public event _ISCRReportDefControllerEvents_OnAddedEventHandler OnAdded
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefControllerEvents_SinkHelper pUnkSink = new _ISCRReportDefControllerEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnAddedDelegate = (_ISCRReportDefControllerEvents_OnAddedEventHandler)Delegate.Combine(pUnkSink.m_OnAddedDelegate, value);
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
                    _ISCRReportDefControllerEvents_SinkHelper helper = (_ISCRReportDefControllerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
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

    public event _ISCRReportDefControllerEvents_OnRemovedEventHandler OnRemoved
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefControllerEvents_SinkHelper pUnkSink = new _ISCRReportDefControllerEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnRemovedDelegate = (_ISCRReportDefControllerEvents_OnRemovedEventHandler)Delegate.Combine(pUnkSink.m_OnRemovedDelegate, value);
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
                    _ISCRReportDefControllerEvents_SinkHelper helper = (_ISCRReportDefControllerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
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
    /// Same add/remove scheme, keyed on m_OnObjectBoundChangedDelegate of each sink helper.
    /// </summary>
    public event _ISCRReportDefControllerEvents_OnObjectBoundChangedEventHandler OnObjectBoundChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            _ISCRReportDefControllerEvents_SinkHelper pUnkSink = new _ISCRReportDefControllerEvents_SinkHelper();
            int pdwCookie = 0;
            this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
            pUnkSink.m_dwCookie = pdwCookie;
            pUnkSink.m_OnObjectBoundChangedDelegate = (_ISCRReportDefControllerEvents_OnObjectBoundChangedEventHandler)Delegate.Combine(pUnkSink.m_OnObjectBoundChangedDelegate, value);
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
                    _ISCRReportDefControllerEvents_SinkHelper helper = (_ISCRReportDefControllerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Helpers created by OnChanged, OnAdded or OnRemoved leave this field null and
                    // never match here.
                    if ((helper.m_OnObjectBoundChangedDelegate != null) && helper.m_OnObjectBoundChangedDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: one OnObjectBoundChanged helper alone gives count 1, so this
                        // remove also releases the connection point.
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

    // Constructors
    public _ISCRReportDefControllerEvents_EventProvider(object container)
    {
        // Only the container is stored; Init uses it on the first add to find the connection
        // point.
        this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    /// <summary>
    /// Closes every connection still opened by add, releases the connection point, and then
    /// suppresses finalization.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Dispose()
    {
        if (this.m_ConnectionPoint != null)
        {
            // The list is read without a null test. Init sets it together with the connection
            // point, and remove clears both together.
            int count = this.m_aEventSinkHelpers.Count;
            // Unadvises every cookie still in the list, whatever event created it.
            for (int i = 0; i < count; i++)
            {
                _ISCRReportDefControllerEvents_SinkHelper helper = (_ISCRReportDefControllerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            }
            if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
            this.m_ConnectionPoint = null;
            // Nulling both fields lets a later add reconnect through Init, and makes a repeated
            // Dispose skip this block.
            this.m_aEventSinkHelpers = null;
        }
        GC.SuppressFinalize(this);
    }
}
