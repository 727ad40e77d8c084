/*
 * Connects .NET event handlers to a COM object's connection point for the data definition
 * controller events. Each add_ method creates its own sink helper, advises it on the connection
 * point, and keeps it with its cookie and handler in a shared list. Each remove_ method unadvises
 * the first helper whose handler matches. The connection point is found lazily by Init on the
 * first add. When the last helper is removed, or on Dispose, the connection point is released and
 * both fields go back to null, so a later add starts over with Init. All access to the shared
 * state runs under lock(this).
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace AlraLios.ReportAppServer.Controllers
{
  internal sealed partial class _ISCRDataDefControllerEvents_EventProvider : _ISCRDataDefControllerEvents_Event, IDisposable
  {
    /// <summary>
    /// Set by the constructor and kept for the object's lifetime; Init asks it for the connection
    /// point each time the provider reconnects.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One sink helper per subscription, in the order added. It is null exactly when
    /// m_ConnectionPoint is null: Init sets both, and the last remove or Dispose clears both.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null until the first add and again after the last subscription is removed; add_ methods test
    /// it to decide whether Init must run.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Must run under the caller's lock, before any Advise. It replaces both the connection point
    /// and the helper list, so it is only called while they are null.
    /// </summary>
    private void Init()
    {
      IConnectionPoint ppCP = (IConnectionPoint) null;
      // Interface ID of the outgoing event interface whose connection point is requested from the
      // container.
      Guid guid = new Guid(new byte[16]{ (byte) 183, (byte) 99, (byte) 66, (byte) 139, (byte) 111, (byte) 235, (byte) 129, (byte) 73, (byte) 164, (byte) 7, (byte) 154, (byte) 87, (byte) 10, (byte) 147, (byte) 120, (byte) 172 });
      this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
      this.m_ConnectionPoint = (IConnectionPoint) ppCP;
      // A fresh empty list, so no helpers from an earlier connection carry over after a reconnect.
      this.m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Each call advises a separate sink, even for the same handler. Adding the same handler twice
    /// gives two helpers, two cookies and two callbacks, and it then takes two remove calls to
    /// undo.
    /// </summary>
    public void add_OnChanged(_ISCRDataDefControllerEvents_OnChangedEventHandler A_1)
    {
      lock (this)
      {
        // This happens on the first subscription, or on the first one after the last removal
        // released the connection.
        if (this.m_ConnectionPoint == null)
          this.Init();
        // The helper type has a field for every event in this interface, but this instance fills
        // only the OnChanged one. The other fields stay null, which is how remove_ methods for
        // other events skip it.
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        // Advise runs before the helper is stored. If it throws, nothing is added to the list, so
        // the list never holds a helper without a valid cookie.
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        // The cookie is the only key Unadvise accepts, so it must be kept with the helper for
        // remove_ and Dispose.
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnChangedDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Unsubscribes one matching handler at most: the first helper, in list order, whose OnChanged
    /// delegate equals A_1. A handler that was never added, or was already fully removed, leaves
    /// everything unchanged.
    /// </summary>
    public void remove_OnChanged(_ISCRDataDefControllerEvents_OnChangedEventHandler A_1)
    {
      lock (this)
      {
        // The list is null when nothing was ever added or the connection was already released, so
        // there is nothing to remove.
        if (this.m_aEventSinkHelpers == null)
          return;
        // The count is taken before any removal. Because the loop breaks right after RemoveAt, the
        // index shift never affects the iteration.
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          // The null test skips helpers created for other events. Delegate.Equals matches on the
          // same target and method, so an equivalent new delegate instance still finds the helper.
          if ((object) eventSinkHelper.m_OnChangedDelegate != null && ((Delegate) eventSinkHelper.m_OnChangedDelegate).Equals((object) A_1))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            // After this call the COM source no longer calls into the removed helper.
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // This uses the count from before removal. For example, with 3 helpers the list drops
            // to 2 and the connection stays. With 1 helper the list is now empty, so the code
            // below releases the connection.
            if (count > 1)
              break;
            // ReleaseComObject drops the runtime callable wrapper's reference. The IsComObject
            // guard avoids calling it on a managed implementation, which it would reject.
            if (Marshal.IsComObject((object) this.m_ConnectionPoint)) Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
            // Clearing both fields together keeps the invariant that they are null at the same
            // time, and makes the next add call Init again.
            this.m_ConnectionPoint = (IConnectionPoint) null;
            this.m_aEventSinkHelpers = (ArrayList) null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Same subscription path as add_OnChanged; only the OnAdded slot of the new helper is filled.
    /// </summary>
    public void add_OnAdded(_ISCRDataDefControllerEvents_OnAddedEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnAddedDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnAdded slot only.
    /// </summary>
    public void remove_OnAdded(_ISCRDataDefControllerEvents_OnAddedEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnAddedDelegate != null && ((Delegate) eventSinkHelper.m_OnAddedDelegate).Equals((object) A_1))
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
    /// Same subscription path as add_OnChanged, filling the OnRemoved slot.
    /// </summary>
    public void add_OnRemoved(_ISCRDataDefControllerEvents_OnRemovedEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnRemovedDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnRemoved slot.
    /// </summary>
    public void remove_OnRemoved(_ISCRDataDefControllerEvents_OnRemovedEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnRemovedDelegate != null && ((Delegate) eventSinkHelper.m_OnRemovedDelegate).Equals((object) A_1))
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
    /// Same subscription path as add_OnChanged, filling the OnMoved slot.
    /// </summary>
    public void add_OnMoved(_ISCRDataDefControllerEvents_OnMovedEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnMovedDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnMoved slot.
    /// </summary>
    public void remove_OnMoved(_ISCRDataDefControllerEvents_OnMovedEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnMovedDelegate != null && ((Delegate) eventSinkHelper.m_OnMovedDelegate).Equals((object) A_1))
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
    /// Same subscription path as add_OnChanged, filling the OnChanging slot.
    /// </summary>
    public void add_OnChanging(_ISCRDataDefControllerEvents_OnChangingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnChangingDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnChanging slot.
    /// </summary>
    public void remove_OnChanging(_ISCRDataDefControllerEvents_OnChangingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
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
    /// Same subscription path as add_OnChanged, filling the OnAdding slot.
    /// </summary>
    public void add_OnAdding(_ISCRDataDefControllerEvents_OnAddingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnAddingDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnAdding slot.
    /// </summary>
    public void remove_OnAdding(_ISCRDataDefControllerEvents_OnAddingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnAddingDelegate != null && ((Delegate) eventSinkHelper.m_OnAddingDelegate).Equals((object) A_1))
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
    /// Same subscription path as add_OnChanged, filling the OnRemoving slot.
    /// </summary>
    public void add_OnRemoving(_ISCRDataDefControllerEvents_OnRemovingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnRemovingDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnRemoving slot.
    /// </summary>
    public void remove_OnRemoving(_ISCRDataDefControllerEvents_OnRemovingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnRemovingDelegate != null && ((Delegate) eventSinkHelper.m_OnRemovingDelegate).Equals((object) A_1))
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
    /// Same subscription path as add_OnChanged, filling the OnMoving slot.
    /// </summary>
    public void add_OnMoving(_ISCRDataDefControllerEvents_OnMovingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnMovingDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnMoving slot.
    /// </summary>
    public void remove_OnMoving(_ISCRDataDefControllerEvents_OnMovingEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnMovingDelegate != null && ((Delegate) eventSinkHelper.m_OnMovingDelegate).Equals((object) A_1))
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
    /// Same subscription path as add_OnChanged, filling the OnBeginTransaction slot.
    /// </summary>
    public void add_OnBeginTransaction(_ISCRDataDefControllerEvents_OnBeginTransactionEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnBeginTransactionDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnBeginTransaction slot.
    /// </summary>
    public void remove_OnBeginTransaction(_ISCRDataDefControllerEvents_OnBeginTransactionEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnBeginTransactionDelegate != null && ((Delegate) eventSinkHelper.m_OnBeginTransactionDelegate).Equals((object) A_1))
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
    /// Same subscription path as add_OnChanged, filling the OnEndTransaction slot.
    /// </summary>
    public void add_OnEndTransaction(_ISCRDataDefControllerEvents_OnEndTransactionEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _ISCRDataDefControllerEvents_SinkHelper dataDefControllerEvents_SinkHelper = new _ISCRDataDefControllerEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) dataDefControllerEvents_SinkHelper, out pdwCookie);
        dataDefControllerEvents_SinkHelper.m_dwCookie = pdwCookie;
        dataDefControllerEvents_SinkHelper.m_OnEndTransactionDelegate = A_1;
        this.m_aEventSinkHelpers.Add((object) dataDefControllerEvents_SinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as remove_OnChanged, matching against the OnEndTransaction slot.
    /// </summary>
    public void remove_OnEndTransaction(_ISCRDataDefControllerEvents_OnEndTransactionEventHandler A_1)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
          return;
        int count = this.m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          _ISCRDataDefControllerEvents_SinkHelper eventSinkHelper = (_ISCRDataDefControllerEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if ((object) eventSinkHelper.m_OnEndTransactionDelegate != null && ((Delegate) eventSinkHelper.m_OnEndTransactionDelegate).Equals((object) A_1))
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
    /// Stores only the container and does no COM work yet. The cast throws InvalidCastException if
    /// A_1 does not implement IConnectionPointContainer.
    /// </summary>
    public _ISCRDataDefControllerEvents_EventProvider(object A_1)
    {
      this.m_ConnectionPointContainer = (IConnectionPointContainer) A_1;
    }

    /// <summary>
    /// Unsubscribes every remaining helper, whatever event it serves, and releases the connection
    /// point. It does this only while connected, so calling it when nothing is subscribed skips
    /// that block.
    /// </summary>
    public void Dispose()
    {
      lock (this)
      {
        if (m_ConnectionPoint != null)
        {
          // Every cookie still in the list is unadvised, so the COM source keeps no references to
          // the helpers.
          foreach (_ISCRDataDefControllerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
          // Both fields are cleared together, as in the remove_ methods; an add after Dispose
          // would therefore run Init again.
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      // Tells the runtime not to run this object's finalizer later.
      GC.SuppressFinalize((object) this);
    }
  }
}
