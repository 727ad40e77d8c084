/*
 * Wraps a string list behind the internal IStringProps interface. Add and Remove are forwarded to
 * m_Impl after a disposal check, and m_Impl is pinned with GC.KeepAlive afterwards.
 * ExecProps.EnvDeleteVars returns instances built through the internal constructor, each owning
 * the collection it was given.
 */
namespace AlraLios.Enterprise.Desktop
{
  using System;
	using System.Resources;
	using AlraLios.Enterprise.Desktop.Internal;
  
  public partial class StringProps : MarshalByRefObject, IDisposable, IStringProps
  {
    private AlraLios.Enterprise.Desktop.Internal.IStringProps m_Impl;
    internal IStringProps Interface
    {
      get
      {
        // The pointer's added reference is released right after the typed object is fetched.
        IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
        object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, this.m_Impl.GetType()) : this.m_Impl);
        System.Runtime.InteropServices.Marshal.Release(unk);
        // A new caller-owned wrapper on each read.
        return (IStringProps)new AlraLios.Enterprise.Desktop.StringProps((AlraLios.Enterprise.Desktop.Internal.IStringProps)typedObjectForIUnknown);
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.StringProps COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Desktop.Internal.StringProps) this.m_Impl;
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.IStringProps COM_INTERFACE
    {
      get
      {
        return this.m_Impl;
      }
    }

    internal StringProps(AlraLios.Enterprise.Desktop.Internal.IStringProps impl)
    {
      this.m_Impl = impl;
    }

    public StringProps(AlraLios.Enterprise.Desktop.IStringProps impl)
    {
      // impl must be a StringProps. A disposed one gives this wrapper a null m_Impl, so Add and
      // Remove throw ObjectDisposedException.
      AlraLios.Enterprise.Desktop.Internal.IStringProps src = ((AlraLios.Enterprise.Desktop.StringProps)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
          System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
          src = (AlraLios.Enterprise.Desktop.Internal.IStringProps)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
          System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~StringProps()
    {
      this.Dispose();
    }

    public virtual void Dispose()
    {
      if (this.m_Impl != null)
      {
        // Only a COM object gets ReleaseComObject, and a managed one is simply dropped.
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
        this.m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }

    public void Add(string bstrVal)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      // The string goes through unchanged, including null or empty values.
      this.m_Impl.Add(bstrVal);
      // Keeps this wrapper reachable until Add returns, so the finalizer cannot release the list
      // during the call.
      System.GC.KeepAlive(this.m_Impl);
    }

    public void Remove(int lID)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      // Items are removed by an int identifier, not by the string that was added, and no range
      // check is made here.
      this.m_Impl.Remove(lID);
      System.GC.KeepAlive(this.m_Impl);
    }
  }
}
