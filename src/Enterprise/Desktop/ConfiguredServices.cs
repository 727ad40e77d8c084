/*
 * Wraps a services collection behind the internal IConfiguredServices interface, using the same
 * forwarding, disposal and reference pattern as ConfiguredContainers. The difference is that
 * get_Item and Add return each entry inside a new ConfiguredServiceFactory rather than as a bare
 * object. The caller owns that wrapper, and its Dispose releases the entry.
 */
namespace AlraLios.Enterprise.Desktop
{
  using System;
	using System.Resources;
	using AlraLios.Enterprise.Desktop.Internal;
  
  public partial class ConfiguredServices : MarshalByRefObject, System.Collections.IEnumerable, IDisposable, IConfiguredServices
  {
    private AlraLios.Enterprise.Desktop.Internal.IConfiguredServices m_Impl;
    internal IConfiguredServices Interface
    {
      get
      {
        // Takes a counted IUnknown only to fetch the typed COM wrapper, and Release balances that
        // reference right after.
        IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
        object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, this.m_Impl.GetType()) : this.m_Impl);
        System.Runtime.InteropServices.Marshal.Release(unk);
        // The caller owns the returned wrapper and should Dispose it.
        return (IConfiguredServices)new AlraLios.Enterprise.Desktop.ConfiguredServices((AlraLios.Enterprise.Desktop.Internal.IConfiguredServices)typedObjectForIUnknown);
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.ConfiguredServices COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Desktop.Internal.ConfiguredServices) this.m_Impl;
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.IConfiguredServices COM_INTERFACE
    {
      get
      {
        return this.m_Impl;
      }
    }

    internal ConfiguredServices(AlraLios.Enterprise.Desktop.Internal.IConfiguredServices impl)
    {
      this.m_Impl = impl;
    }

    public ConfiguredServices(AlraLios.Enterprise.Desktop.IConfiguredServices impl)
    {
      // The cast to ConfiguredServices means impl must be this class. A disposed source leaves
      // m_Impl null, so every checked member of the new wrapper throws ObjectDisposedException.
      AlraLios.Enterprise.Desktop.Internal.IConfiguredServices src = ((AlraLios.Enterprise.Desktop.ConfiguredServices)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
          System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
          src = (AlraLios.Enterprise.Desktop.Internal.IConfiguredServices)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
          System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~ConfiguredServices()
    {
      this.Dispose();
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      System.Collections.IEnumerator enumerator = this.m_Impl.GetEnumerator();
      // Reading m_Impl after the call keeps this wrapper reachable until the call returns, so its
      // finalizer cannot release the object mid-call.
      System.GC.KeepAlive(this.m_Impl);
      return enumerator;
    }

    public virtual void Dispose()
    {
      if (this.m_Impl != null)
      {
        // Setting m_Impl to null below makes any second call to Dispose do nothing.
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
        this.m_Impl = null;
      }
      // Suppressing finalization after an explicit Dispose keeps the finalizer from calling
      // Dispose again.
      System.GC.SuppressFinalize(this);
    }

    public void Delete(object index)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      this.m_Impl.Delete(index);
      System.GC.KeepAlive(this.m_Impl);
    }

    public void Clear()
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      this.m_Impl.Clear();
      System.GC.KeepAlive(this.m_Impl);
    }

    public ConfiguredServiceFactory get_Item(int lPropID)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      object obj = this.m_Impl.get_Item(lPropID);
      System.GC.KeepAlive(this.m_Impl);
      // A null entry is returned as null rather than wrapped, so callers must check before use.
      if (obj == null)
        return (ConfiguredServiceFactory) null;
      // Each call builds a fresh wrapper, so two calls for the same lPropID give two wrappers, and
      // each releases the entry when disposed.
      return new AlraLios.Enterprise.Desktop.ConfiguredServiceFactory(obj);
    }

    public ConfiguredServiceFactory Add(int lPropID)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      object o = this.m_Impl.Add(lPropID);
      System.GC.KeepAlive(this.m_Impl);
      if (o == null)
        return (ConfiguredServiceFactory) null;
      // Same wrapping as get_Item, so the caller owns the returned ConfiguredServiceFactory.
      return new AlraLios.Enterprise.Desktop.ConfiguredServiceFactory(o);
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
