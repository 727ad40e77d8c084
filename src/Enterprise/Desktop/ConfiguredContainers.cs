/*
 * Wraps a collection object behind the internal IConfiguredContainers interface, and every call
 * forwards to m_Impl, the only state. Each checked member first tests for a disposed wrapper, then
 * makes the call, then pins the object with GC.KeepAlive. Dispose, or the finalizer when Dispose
 * is never called, releases a COM-backed object and nulls m_Impl. From then on the checked members
 * throw ObjectDisposedException.
 */
namespace AlraLios.Enterprise.Desktop
{
  using System;
	using System.Resources;
	using AlraLios.Enterprise.Desktop.Internal;
  
  public partial class ConfiguredContainers : MarshalByRefObject, System.Collections.IEnumerable, IDisposable, IConfiguredContainers
  {
    /// <summary>
    /// Becomes null once Dispose has run, and that null is how the checked members detect disposal.
    /// </summary>
    private AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers m_Impl;
    internal IConfiguredContainers Interface
    {
      get
      {
        // GetIUnknownForObject adds a reference to the returned pointer, and the Release below
        // balances it once the typed object is in hand.
        IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
        // For a COM object, the runtime wrapper for the same IUnknown is fetched with a reference
        // of its own. A managed implementation is passed through as is, so both wrappers then
        // share it.
        object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, this.m_Impl.GetType()) : this.m_Impl);
        System.Runtime.InteropServices.Marshal.Release(unk);
        // Each read returns a fresh wrapper that the caller owns and should Dispose; otherwise its
        // finalizer releases it.
        return (IConfiguredContainers)new AlraLios.Enterprise.Desktop.ConfiguredContainers((AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers)typedObjectForIUnknown);
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.ConfiguredContainers COM_CLASS
    {
      get
      {
        // Casts to the concrete class, so it throws InvalidCastException when m_Impl is another
        // implementation, and it returns null after Dispose.
        return (AlraLios.Enterprise.Desktop.Internal.ConfiguredContainers) this.m_Impl;
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers COM_INTERFACE
    {
      get
      {
        // Returns this wrapper's own reference without adding one, so this wrapper's Dispose may
        // release a COM object still in the caller's hands.
        return this.m_Impl;
      }
    }

    internal ConfiguredContainers(AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers impl)
    {
      this.m_Impl = impl;
    }

    public ConfiguredContainers(AlraLios.Enterprise.Desktop.IConfiguredContainers impl)
    {
      // impl must be an instance of this class, because any other implementation throws
      // InvalidCastException and null throws NullReferenceException. A source that was already
      // disposed yields a null m_Impl, so this wrapper starts out disposed.
      AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers src = ((AlraLios.Enterprise.Desktop.ConfiguredContainers)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
          System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
          src = (AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
          System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~ConfiguredContainers()
    {
      this.Dispose();
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      System.Collections.IEnumerator enumerator = this.m_Impl.GetEnumerator();
      System.GC.KeepAlive(this.m_Impl);
      return enumerator;
    }

    public virtual void Dispose()
    {
      if (this.m_Impl != null)
      {
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
        this.m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }

    public void Delete(object index)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      this.m_Impl.Delete(index);
      // Reading the field after the call keeps this wrapper reachable until the call returns, so
      // its finalizer cannot release the object mid-call.
      System.GC.KeepAlive(this.m_Impl);
    }

    public void Clear()
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      this.m_Impl.Clear();
      System.GC.KeepAlive(this.m_Impl);
    }

    public object get_Item(int lPropID)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      object obj = this.m_Impl.get_Item(lPropID);
      System.GC.KeepAlive(this.m_Impl);
      return obj;
    }

    public object Add(int lPropID)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      object obj = this.m_Impl.Add(lPropID);
      System.GC.KeepAlive(this.m_Impl);
      return obj;
    }

    public void ProcessUpdateBag()
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      this.m_Impl.ProcessUpdateBag();
      System.GC.KeepAlive(this.m_Impl);
    }

    public object PropNames
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        object propNames = this.m_Impl.PropNames;
        System.GC.KeepAlive(this.m_Impl);
        return propNames;
      }
    }

    public int Count
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        int count = this.m_Impl.Count;
        System.GC.KeepAlive(this.m_Impl);
        return count;
      }
    }
  }
}
