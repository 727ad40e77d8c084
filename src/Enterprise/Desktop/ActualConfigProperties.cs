/*
 * Wraps a native collection of configuration properties so managed callers can add and look up
 * named properties and read the name list, while controlling when the native reference is
 * released. Add, get_Item and PropNames all go through the private m_Impl field. Once Dispose or
 * the finalizer has cleared that field, these members throw ObjectDisposedException. Each property
 * they return is a new ActualConfigProperty that the caller disposes separately.
 */
namespace AlraLios.Enterprise.Desktop
{
  using System;
	using System.Resources;
	using AlraLios.Enterprise.Desktop.Internal;
  
  public partial class ActualConfigProperties : MarshalByRefObject, IDisposable, IActualConfigProperties
  {
    /// <summary>
    /// Null after Dispose; COM_CLASS and COM_INTERFACE then return null instead of throwing.
    /// </summary>
    private AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties m_Impl;
    /// <summary>
    /// Yields a separate wrapper with its own native reference.
    /// </summary>
    internal IActualConfigProperties Interface
    {
      get
      {
        // There is no disposed check, so once m_Impl is null this Marshal call throws
        // ArgumentNullException.
        IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
        // A managed implementation that is not a COM object is passed through as is, so both
        // wrappers share it.
        object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, this.m_Impl.GetType()) : this.m_Impl);
        System.Runtime.InteropServices.Marshal.Release(unk);
        return (IActualConfigProperties)new AlraLios.Enterprise.Desktop.ActualConfigProperties((AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties)typedObjectForIUnknown);
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.ActualConfigProperties COM_CLASS
    {
      get
      {
        // Throws InvalidCastException when the implementation is not that concrete class.
        return (AlraLios.Enterprise.Desktop.Internal.ActualConfigProperties) this.m_Impl;
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties COM_INTERFACE
    {
      get
      {
        return this.m_Impl;
      }
    }

    internal ActualConfigProperties(AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties impl)
    {
      // Stores the reference as given, so this wrapper takes over releasing it.
      this.m_Impl = impl;
    }

    /// <summary>
    /// Throws InvalidCastException for any implementation other than this class.
    /// </summary>
    public ActualConfigProperties(AlraLios.Enterprise.Desktop.IActualConfigProperties impl)
    {
      // A null impl passes the cast and then fails with NullReferenceException on COM_INTERFACE.
      AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties src = ((AlraLios.Enterprise.Desktop.ActualConfigProperties)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
          System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
          src = (AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
          System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~ActualConfigProperties()
    {
      // Runs only when Dispose was never called, since Dispose suppresses finalization.
      this.Dispose();
    }

    public virtual void Dispose()
    {
      // A repeated call finds the field null and skips the release.
      if (this.m_Impl != null)
      {
        // A managed implementation is only dropped, not released.
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
        this.m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Wraps the added property in a new wrapper for the caller to dispose; null passes through.
    /// </summary>
    public ActualConfigProperty Add(string bstrPropName)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      AlraLios.Enterprise.Desktop.Internal.IActualConfigProperty actualConfigProperty = this.m_Impl.Add(bstrPropName);
      // Keeps m_Impl from being finalized and released while the native Add call is still running.
      System.GC.KeepAlive(this.m_Impl);
      if (actualConfigProperty == null)
        return (ActualConfigProperty) null;
      return new AlraLios.Enterprise.Desktop.ActualConfigProperty(actualConfigProperty);
    }

    /// <summary>
    /// Returns null when the named property is absent natively.
    /// </summary>
    public ActualConfigProperty get_Item(string bstrPropName)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      AlraLios.Enterprise.Desktop.Internal.IActualConfigProperty actualConfigProperty = this.m_Impl.get_Item(bstrPropName);
      System.GC.KeepAlive(this.m_Impl);
      if (actualConfigProperty == null)
        return (ActualConfigProperty) null;
      return new AlraLios.Enterprise.Desktop.ActualConfigProperty(actualConfigProperty);
    }

    public object PropNames
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // The name list is returned unwrapped and untyped, so callers cast it themselves.
        object propNames = this.m_Impl.PropNames;
        System.GC.KeepAlive(this.m_Impl);
        return propNames;
      }
    }
  }
}
