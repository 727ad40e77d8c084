/*
 * Wraps a cache-server administration object, which may be a COM object, in a managed class that
 * can be disposed and passed by reference across application domains. Every property and Commit
 * first throws ObjectDisposedException once Dispose has cleared m_Impl. Each then forwards to
 * m_Impl and calls GC.KeepAlive, so the wrapper stays reachable until the forwarded call returns.
 * Constructors either adopt a given reference outright or take a fresh runtime callable wrapper
 * reference through IUnknown. Dispose, or the finalizer, releases whatever reference the instance
 * holds. The connection list is handed out as a new PageServerConnections wrapper on each read.
 */
#pragma warning disable 1591

namespace AlraLios.Enterprise.Admin {


using System;

using AlraLios.Enterprise.Admin.Internal;


public partial class CacheServerAdmin : MarshalByRefObject, System.IDisposable, ISCacheServerAdmin 
{
  /// <summary>
  /// The wrapped object. It is null after Dispose, or when this wrapper was built from an already
  /// disposed one, and every member treats null as disposed.
  /// </summary>
  private Internal.ISCacheServerAdmin m_Impl;
  internal ISCacheServerAdmin Interface
  {
    get
    {
      // Builds a separate wrapper around the same underlying object. For a COM object, a typed
      // object is fetched from its IUnknown and owned by the new CacheServerAdmin, which has its
      // own m_Impl field.
      IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
      Object typedComObject = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
      // Release balances the AddRef made by GetIUnknownForObject; the typed object keeps its own
      // reference, so the raw pointer is no longer needed.
      System.Runtime.InteropServices.Marshal.Release(punk);
      // The internal constructor is the one chosen here, so the new wrapper adopts typedComObject
      // without adding another reference.
      ISCacheServerAdmin typedResult = (ISCacheServerAdmin) (new CacheServerAdmin ((Internal.ISCacheServerAdmin)typedComObject));
      return typedResult;
    }
  }
  public AlraLios.Enterprise.Admin.Internal.CacheServerAdmin COM_CLASS
  {
    get
    {
      // A plain cast of m_Impl. It returns null after Dispose and throws InvalidCastException when
      // m_Impl is not of the internal class type.
      return (AlraLios.Enterprise.Admin.Internal.CacheServerAdmin) m_Impl;
    }
  }
  public Internal.ISCacheServerAdmin COM_INTERFACE
  {
    get
    {
      // Hands out the held reference itself. A caller that releases it through Marshal therefore
      // affects this wrapper too; it is null after Dispose.
      return m_Impl;
    }
  }
  /// <summary>
  /// Re-types another administration object as a cache server. A null existingObject throws
  /// NullReferenceException on the first line.
  /// </summary>
  public CacheServerAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
  {
    IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
    // The typed object is requested with the source's own runtime type. The later cast to the
    // internal cache-server interface queries the COM object for that interface and throws
    // InvalidCastException if it is missing.
    Object typedComObject = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
    // The raw IUnknown is released at once; the typed object holds the reference that this wrapper
    // later frees in Dispose.
    System.Runtime.InteropServices.Marshal.Release(punk);
    this.m_Impl = (Internal.ISCacheServerAdmin)typedComObject;
  }
  
  /// <summary>
  /// Same as calling the constructor, so each cast creates a new wrapper that has to be disposed on
  /// its own.
  /// </summary>
  public static explicit operator CacheServerAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
  {
    return new CacheServerAdmin(existingObject);
  }

  internal CacheServerAdmin(Internal.ISCacheServerAdmin impl)
  {
    // Adopts impl as is, with no reference added, so this wrapper's Dispose releases the reference
    // the caller handed over; a null impl leaves the wrapper disposed from the start.
    m_Impl = impl;
  }
  
  
  /// <summary>
  /// Only a CacheServerAdmin is accepted. The new wrapper takes its own COM reference, so
  /// disposing either leaves the other usable.
  /// </summary>
  public CacheServerAdmin(ISCacheServerAdmin impl)
  {
    // Any other implementation fails this cast with InvalidCastException, and a null impl fails
    // with NullReferenceException on COM_INTERFACE. A disposed source yields null here, so the new
    // wrapper starts out disposed.
    Internal.ISCacheServerAdmin src = ((CacheServerAdmin)impl).COM_INTERFACE;
    // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
    if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
    {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (Internal.ISCacheServerAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
    }
    m_Impl = src;
  }
  
 
  ~CacheServerAdmin() 
  {
    // Covers a wrapper that was never disposed, so its COM reference is released on the finalizer
    // thread; an explicit Dispose suppresses this.
    Dispose();
  }
  
  public virtual void Dispose() 
  {
    // A second call only repeats SuppressFinalize, because m_Impl is already null.
    if (m_Impl != null)
    {
      // ReleaseComObject drops this wrapper's count on the runtime callable wrapper; a non-COM
      // implementation is simply let go.
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      // Clearing the field is what turns every later member call into ObjectDisposedException.
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }

  public string DirectoryUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      string __retVal = m_Impl.DirectoryUpdate;
      // Reading m_Impl after the call keeps this wrapper reachable until the call has returned, so
      // the finalizer cannot release the object mid-call; every member below repeats this.
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // The value goes to the underlying object unchanged, with no range or null check on this
      // side.
      m_Impl.DirectoryUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public int CacheSizeUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.CacheSizeUpdate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.CacheSizeUpdate = value;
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
  
  public string RefreshAlwaysHitsDbUpdate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      string __retVal = m_Impl.RefreshAlwaysHitsDbUpdate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
    set 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.RefreshAlwaysHitsDbUpdate = value;
      GC.KeepAlive(m_Impl);
    }
  }
  
  public void Commit() 
  {
    if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
    // The wrapper keeps no copy of the values set through the Update properties, so there is
    // nothing local to flush or reset around this call.
    m_Impl.Commit();
    GC.KeepAlive(m_Impl);
  }
  
  public string Directory {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // The read-only properties from here on use the same check, forward and KeepAlive steps as
      // the settable ones above.
      string __retVal = m_Impl.Directory;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public int CacheSize {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.CacheSize;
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
  
  public string RefreshAlwaysHitsDb {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      string __retVal = m_Impl.RefreshAlwaysHitsDb;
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
  
  public int DriveSpaceUsed {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      int __retVal = m_Impl.DriveSpaceUsed;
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
  
  public string ServerLoad {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      string __retVal = m_Impl.ServerLoad;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
  
  public PageServerConnections PageServerConnection {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      Internal.ISPageServerConnections __retVal = m_Impl.PageServerConnection;
      GC.KeepAlive(m_Impl);
      // Each read builds a new PageServerConnections through the internal constructor, so it
      // adopts the returned reference and the caller owns and disposes it; a null result stays
      // null.
      if (__retVal == null) return null; else return new PageServerConnections(__retVal);
    }
  }
  
  public double HitRate {
    get 
    {
      if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // The double comes straight from the underlying object with no scaling applied here.
      double __retVal = m_Impl.HitRate;
      GC.KeepAlive(m_Impl);
      return __retVal;
    }
  }
}
}

  #pragma warning restore 1591
