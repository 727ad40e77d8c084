/*
 * Wraps a property list behind the internal IIntegerProps interface. Add, Remove and Find are
 * forwarded to m_Impl after a disposal check, and m_Impl is pinned with GC.KeepAlive afterwards.
 * Add takes a string, while Remove and Find take ints, and all three return void.
 */
namespace AlraLios.Enterprise.Desktop
{
  using System;
	using System.Resources;
	using AlraLios.Enterprise.Desktop.Internal;
  
  public partial class IntegerProps : MarshalByRefObject, IDisposable, IIntegerProps
  {
    private AlraLios.Enterprise.Desktop.Internal.IIntegerProps m_Impl;
    internal IIntegerProps Interface
    {
      get
      {
        // Release below balances the reference GetIUnknownForObject adds to the pointer.
        IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
        object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, this.m_Impl.GetType()) : this.m_Impl);
        System.Runtime.InteropServices.Marshal.Release(unk);
        // Each read gives a new, caller-owned wrapper, and for a managed implementation it shares
        // the same object.
        return (IIntegerProps)new AlraLios.Enterprise.Desktop.IntegerProps((AlraLios.Enterprise.Desktop.Internal.IIntegerProps)typedObjectForIUnknown);
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.IntegerProps COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Desktop.Internal.IntegerProps) this.m_Impl;
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.IIntegerProps COM_INTERFACE
    {
      get
      {
        return this.m_Impl;
      }
    }

    internal IntegerProps(AlraLios.Enterprise.Desktop.Internal.IIntegerProps impl)
    {
      this.m_Impl = impl;
    }

    public IntegerProps(AlraLios.Enterprise.Desktop.IIntegerProps impl)
    {
      // Accepts only IntegerProps instances and reads their COM_INTERFACE, which is null if the
      // source was already disposed.
      AlraLios.Enterprise.Desktop.Internal.IIntegerProps src = ((AlraLios.Enterprise.Desktop.IntegerProps) impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
        IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (AlraLios.Enterprise.Desktop.Internal.IIntegerProps)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~IntegerProps()
    {
      this.Dispose();
    }

    public virtual void Dispose()
    {
      if (this.m_Impl != null)
      {
        // Nulling the field makes a repeated Dispose a no-op and turns later calls into
        // ObjectDisposedException.
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
        this.m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }

    public void Add(string bstrVal)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      // The string is forwarded unchanged, and no conversion to int happens here.
      this.m_Impl.Add(bstrVal);
      System.GC.KeepAlive(this.m_Impl);
    }

    public void Remove(int lID)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      this.m_Impl.Remove(lID);
      System.GC.KeepAlive(this.m_Impl);
    }

    public void Find(int lVal)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      // Find's outcome stays inside the wrapped object, because this method returns nothing.
      this.m_Impl.Find(lVal);
      System.GC.KeepAlive(this.m_Impl);
    }
  }
}
