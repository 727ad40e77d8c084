/*
 * Connects .NET handlers for the print output controller's OnChanged and OnChanging events to a
 * COM connection point, in the same way as the other event providers. Each add_ method looks up
 * the connection point on first use via Init, advises a new sink helper, and records its cookie
 * and handler in a list. Each remove_ method unadvises the first helper whose handler matches;
 * removing the last one releases the connection point and nulls both fields. Dispose unadvises
 * whatever remains. All of this runs under lock(this).
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace AlraLios.ReportAppServer.Controllers
{
  internal sealed partial class _ISCRPrintOutputControllerEvents_EventProvider : _ISCRPrintOutputControllerEvents_Event, IDisposable
  {
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Null exactly when m_ConnectionPoint is null; the two are set together by Init and cleared
    /// together.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Runs only while both fields are null, under the caller's lock; the GUID names the outgoing
    /// event interface requested from the container.
    /// </summary>
    private void Init()
    {
      IConnectionPoint ppCP = (IConnectionPoint) null;
      Guid guid = new Guid(new byte[16]{ (byte) 106, (byte) 61, (byte) 93, (byte) 1, (byte) 102, (byte) 4, (byte) 153, (byte) 67, (byte) 145, (byte) 105, (byte) 3, (byte) 127, (byte) 45, (byte) 19, (byte) 209, (byte) 237 });
      this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
      this.m_ConnectionPoint = (IConnectionPoint) ppCP;
      this.m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Every call gives its own advised helper and cookie, so one handler added twice fires twice
    /// and needs two removals.
    /// </summary>
    public void add_OnChanged(_ISCRPrintOutputControllerEvents_OnChangedEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRPrintOutputControllerEvents_SinkHelper printOutputControllerEvents_SinkHelper = new _ISCRPrintOutputControllerEvents_SinkHelper();
        int pdwCookie = 0;
        // Advise runs before the helper joins the list, so a failed Advise leaves no untracked
        // entry.
        this.m_ConnectionPoint.Advise((object) printOutputControllerEvents_SinkHelper, out pdwCookie);
        printOutputControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        printOutputControllerEvents_SinkHelper.m_OnChangedDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) printOutputControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Removes the first helper whose OnChanged delegate equals A_1; helpers for OnChanging have a
    /// null slot here and are skipped.
    /// </summary>
    public void remove_OnChanged(_ISCRPrintOutputControllerEvents_OnChangedEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRPrintOutputControllerEvents_SinkHelper eventSinkHelper = (_ISCRPrintOutputControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnChangedDelegate != null && ((Delegate) eventSinkHelper.m_OnChangedDelegate).Equals((object) A_1))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // count is the size before RemoveAt: from 2 helpers one stays connected, but from 1
            // the connection is released below.
            if (count > 1)
              break;
            if (Marshal.IsComObject((object) this.m_ConnectionPoint)) Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
            this.m_ConnectionPoint = (IConnectionPoint) null;
            this.m_aEventSinkHelpers = (ArrayList) null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Same subscription path as add_OnChanged, filling the OnChanging slot.
    /// </summary>
    public void add_OnChanging(_ISCRPrintOutputControllerEvents_OnChangingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRPrintOutputControllerEvents_SinkHelper printOutputControllerEvents_SinkHelper = new _ISCRPrintOutputControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) printOutputControllerEvents_SinkHelper, out pdwCookie);
        printOutputControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        printOutputControllerEvents_SinkHelper.m_OnChangingDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) printOutputControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnChanging slot.
    /// </summary>
    public void remove_OnChanging(_ISCRPrintOutputControllerEvents_OnChangingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRPrintOutputControllerEvents_SinkHelper eventSinkHelper = (_ISCRPrintOutputControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnChangingDelegate != null && ((Delegate) eventSinkHelper.m_OnChangingDelegate).Equals((object) A_1))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count > 1)
              break;
            if (Marshal.IsComObject((object) this.m_ConnectionPoint)) Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
            this.m_ConnectionPoint = (IConnectionPoint) null;
            this.m_aEventSinkHelpers = (ArrayList) null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Keeps only the container; the connection point is not looked up until the first add.
    /// </summary>
    public _ISCRPrintOutputControllerEvents_EventProvider(object A_1)
    {
      this.m_ConnectionPointContainer = (IConnectionPointContainer) A_1;
    }

    public void Dispose()
    {
      lock (this)
      {
        // Nothing to undo unless connected; otherwise every tracked cookie is unadvised and the
        // wrapper released.
        if (m_ConnectionPoint != null)
        {
          foreach (_ISCRPrintOutputControllerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      GC.SuppressFinalize((object) this);
    }
  }
}
