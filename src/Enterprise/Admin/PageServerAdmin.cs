/*
 * Wraps two administration objects, which may be COM objects, as disposable managed classes.
 * PageServerAdmin exposes paired settable and read-only properties plus Commit, and
 * PageServerConnections exposes a list with an indexer, a count and enumeration. Most members
 * throw ObjectDisposedException once Dispose has cleared m_Impl, forward to m_Impl, then call
 * GC.KeepAlive so the wrapper cannot be finalized mid-call. Constructors either adopt a reference
 * outright or take a fresh one through IUnknown, and Dispose or the finalizer releases it.
 * Enumeration goes through a private enumerator that wraps each item as a new
 * PageServerConnection.
 */
#pragma warning disable 1591

namespace AlraLios.Enterprise.Admin {


using System;

using AlraLios.Enterprise.Admin.Internal;


public partial class PageServerAdmin : MarshalByRefObject, System.IDisposable, ISPageServerAdmin 
{
  /// <summary>
  /// The wrapped object, null after Dispose or when built from an already disposed wrapper; every
  /// member checks it before forwarding.
  /// </summary>
  private Internal.ISPageServerAdmin m_Impl;
  internal ISPageServerAdmin Interface
  {
    get
    {
      // Makes a second wrapper over the same object: a COM object is re-fetched as a typed object
      // from its IUnknown, and that reference belongs to the new PageServerAdmin.
      IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
      Object typedComObject = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
      // Balances the AddRef from GetIUnknownForObject; the typed object keeps its own reference.
      System.Runtime.InteropServices.Marshal.Release(punk);
      // The internal constructor is chosen, so the typed object is adopted without another AddRef.
      ISPageServerAdmin typedResult = (ISPageServerAdmin) (new PageServerAdmin ((Internal.ISPageServerAdmin)typedComObject));
      return typedResult;
    }
  }
  public AlraLios.Enterprise.Admin.Internal.PageServerAdmin COM_CLASS
  {
    get
    {
      // A plain cast: null after Dispose, and InvalidCastException when m_Impl is not of the
      // internal class type.
      return (AlraLios.Enterprise.Admin.Internal.PageServerAdmin) m_Impl;
    }
  }
  public Internal.ISPageServerAdmin COM_INTERFACE
  {
    get
    {
      // Returns the held reference itself, so releasing it through Marshal also affects this
      // wrapper.
      return m_Impl;
    }
  }
  /// <summary>
  /// Re-types another administration object as a page server; a null existingObject throws
  /// NullReferenceException before anything else runs.
  /// </summary>
  public PageServerAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
  {
    IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
    // The cast to the internal page-server interface queries the object for it and throws
    // InvalidCastException if it is not there.
    Object typedComObject = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
    // Only the raw IUnknown is released; the typed object keeps the reference that Dispose frees
    // later.
    System.Runtime.InteropServices.Marshal.Release(punk);
    this.m_Impl = (Internal.ISPageServerAdmin)typedComObject;
  }
  
  public static explicit operator PageServerAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
  {
    // Each cast creates a new wrapper that needs its own Dispose.
    return new PageServerAdmin(existingObject);
  }

  internal PageServerAdmin(Internal.ISPageServerAdmin impl)
  {
    // Takes impl without adding a reference, so the caller hands over ownership; null impl yields
    // a wrapper that is already disposed.
    m_Impl = impl;
  }
  
  
  /// <summary>
  /// Only a PageServerAdmin is accepted; any other implementation throws InvalidCastException. The
  /// new wrapper takes its own COM reference, so disposing either leaves the other usable.
  /// </summary>
  public PageServerAdmin(ISPageServerAdmin impl)
  {
    // A null impl passes the cast and then throws NullReferenceException on COM_INTERFACE; a
    // disposed source gives null, so the new wrapper starts out disposed.
    Internal.ISPageServerAdmin src = ((PageServerAdmin)impl).COM_INTERFACE;
    // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
    if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
    {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (Internal.ISPageServerAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
    }
    m_Impl = src;
  }
  
 
  ~PageServerAdmin() 
  {
    // Releases the reference of a wrapper that was never disposed, on the finalizer thread; an
    // explicit Dispose suppresses this.
    Dispose();
  }
  
  public virtual void Dispose() 
  {
    // Repeated calls find null and do nothing but SuppressFinalize.
    if (m_Impl != null)
    {
      // This releases this wrapper's reference to the runtime callable wrapper; wrappers built
      // by the public constructor hold their own.
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      // From here on every member throws ObjectDisposedException.
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }

  public string DirectoryUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      string __retVal = m_Impl.DirectoryUpdate;
      // Reading m_Impl after the call keeps this wrapper reachable until the call returns, so the
      // finalizer cannot release the object mid-call; all members below repeat this.
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // Passed through unchanged; no range or null check is made on this side.
      m_Impl.DirectoryUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public int MaxThreadsUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.MaxThreadsUpdate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.MaxThreadsUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public int MaxIdleTimeUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.MaxIdleTimeUpdate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.MaxIdleTimeUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public void Commit() 
  {
    if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
    // The Update values are forwarded as they are set and never cached here, so Commit has no
    // local state to flush.
    m_Impl.Commit();
    GC.KeepAlive(m_Impl);
  }
  
  public int DBRecordNumUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.DBRecordNumUpdate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.DBRecordNumUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public bool RefreshAlwaysHitsDbUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      bool __retVal = m_Impl.RefreshAlwaysHitsDbUpdate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // The flag goes through as a bool, unchanged.
      m_Impl.RefreshAlwaysHitsDbUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public int RefreshUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.RefreshUpdate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.RefreshUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public int MaxProcessingTimeUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.MaxProcessingTimeUpdate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.MaxProcessingTimeUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public bool AutomaticDBDisconnectUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      bool __retVal = m_Impl.AutomaticDBDisconnectUpdate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.AutomaticDBDisconnectUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public string Directory {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // The read-only properties from here on follow the same check, forward and KeepAlive steps
      // as the settable ones.
      string __retVal = m_Impl.Directory;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int MaxThreads {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.MaxThreads;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int MaxIdleTime {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.MaxIdleTime;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int Connections {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.Connections;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int QueuedRequests {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.QueuedRequests;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int Threads {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.Threads;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int TotalRequests {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.TotalRequests;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int BytesTransferred {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.BytesTransferred;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int DBRecordNum {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.DBRecordNum;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public bool RefreshAlwaysHitsDb {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      bool __retVal = m_Impl.RefreshAlwaysHitsDb;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int Refresh {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.Refresh;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int MaxProcessingTime {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.MaxProcessingTime;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public bool AutomaticDBDisconnect {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // Like every getter here, it returns the underlying value directly with no caching, so each
      // read makes a new call.
      bool __retVal = m_Impl.AutomaticDBDisconnect;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
}

public partial class PageServerConnections : MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISPageServerConnections 
{
  /// <summary>
  /// The wrapped collection; null after Dispose.
  /// </summary>
  private Internal.ISPageServerConnections m_Impl;
  internal ISPageServerConnections Interface
  {
    get
    {
      // Builds a second wrapper over the same collection; for a COM object the typed object from
      // IUnknown is owned by the new PageServerConnections.
      IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
      Object typedComObject = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
      // Balances the AddRef from GetIUnknownForObject.
      System.Runtime.InteropServices.Marshal.Release(punk);
      ISPageServerConnections typedResult = (ISPageServerConnections) (new PageServerConnections ((Internal.ISPageServerConnections)typedComObject));
      return typedResult;
    }
  }
  public AlraLios.Enterprise.Admin.Internal.PageServerConnections COM_CLASS
  {
    get
    {
      // A plain cast, null after Dispose and InvalidCastException for any other implementation
      // type.
      return (AlraLios.Enterprise.Admin.Internal.PageServerConnections) m_Impl;
    }
  }
  public Internal.ISPageServerConnections COM_INTERFACE
  {
    get
    {
      // The held reference itself, not a new one.
      return m_Impl;
    }
  }
  
  internal PageServerConnections(Internal.ISPageServerConnections impl)
  {
    // Used by CacheServerAdmin.PageServerConnection, which hands over the reference it just
    // received, so this wrapper owns it.
    m_Impl = impl;
  }
  
  
  /// <summary>
  /// Only a PageServerConnections is accepted, otherwise InvalidCastException is thrown. The
  /// new wrapper takes its own COM reference, so disposing either leaves the other usable.
  /// </summary>
  public PageServerConnections(ISPageServerConnections impl)
  {
    // A null impl throws NullReferenceException on COM_INTERFACE; a disposed source yields null
    // and a wrapper that starts out disposed.
    Internal.ISPageServerConnections src = ((PageServerConnections)impl).COM_INTERFACE;
    // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
    if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
    {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (Internal.ISPageServerConnections)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
    }
    m_Impl = src;
  }
  
 
  ~PageServerConnections() 
  {
    // Releases the collection reference if the list was never disposed.
    Dispose();
  }
  
  
  
  public System.Collections.IEnumerator GetEnumerator()
  {
    // Wraps the underlying enumerator in a new PageServerConnectionsEnum, which converts each item
    // to a PageServerConnection as it is read.
    System.Collections.IEnumerator __retVal = (System.Collections.IEnumerator) (new PageServerConnectionsEnum(m_Impl.GetEnumerator()));
    GC.KeepAlive(m_Impl);
    return __retVal;
  }
  
  public virtual void Dispose()
  {
    // PageServerConnection objects handed out earlier are separate wrappers, so disposing the list
    // does not dispose them.
    if (m_Impl != null)
    {
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }
  
  public PageServerConnection this[object index] {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // The index object is passed through unchanged, so what it accepts and how a missing entry
      // is reported is decided by the underlying collection.
      Internal.ISPageServerConnection __retVal = m_Impl[index];
      GC.KeepAlive(m_Impl);
      // A new PageServerConnection is made on every lookup, so reading the same index twice gives
      // two distinct wrapper objects.
      if (__retVal == null) return null; else return new PageServerConnection(__retVal);
    }
  }
  
  public int Count {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // Read from the underlying collection on every access, never cached.
      int __retVal = m_Impl.Count;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  /// <summary>
  /// Adapts the underlying enumerator so that Current yields PageServerConnection wrappers instead
  /// of raw items, while MoveNext and Reset pass straight through.
  /// </summary>
  private class PageServerConnectionsEnum : System.Collections.IEnumerator 
  {
    /// <summary>
    /// The underlying enumerator; this class keeps no reference to the PageServerConnections that
    /// created it and has no Dispose.
    /// </summary>
    private System.Collections.IEnumerator m_Impl;
    internal PageServerConnectionsEnum(System.Collections.IEnumerator e)
    {
      m_Impl = e;
    }
    
    
    
    public bool MoveNext() {
  
      System.Boolean __retVal = this.m_Impl.MoveNext();
      // Keeps the enumerator reachable until MoveNext has returned.
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  
    public void Reset() {
  
      // Reset goes to the underlying enumerator as is.
      this.m_Impl.Reset();
      GC.KeepAlive(m_Impl);
    }
  
    public object Current {
      get {

        // The item is cast to the internal connection interface, so an item of another type throws
        // InvalidCastException, and each read of Current builds a new wrapper.
        object __retVal = (object) (new PageServerConnection((Internal.ISPageServerConnection)m_Impl.Current));
        GC.KeepAlive(m_Impl);
        return __retVal;
      }
    }
  }
}
}

  #pragma warning restore 1591
