/*
 * Wraps a named configuration property set behind the internal IServiceContainerConfigProperties
 * interface. Add creates a property by name and GetItem looks one up by name, and both return it
 * inside a new ConfigProperty, or null when the object returns null. Reset and PropNames forward
 * directly. The checked members throw ObjectDisposedException once Dispose or the finalizer has
 * released m_Impl.
 */
namespace AlraLios.Enterprise.Desktop
{
  using System;
	using System.Resources;
	using AlraLios.Enterprise.Desktop.Internal;
  
  public partial class ServiceContainerConfigProperties : MarshalByRefObject, IDisposable, IServiceContainerConfigProperties
  {
    private AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties m_Impl;
    internal IServiceContainerConfigProperties Interface
    {
      get
      {
        // Release below undoes the reference GetIUnknownForObject adds.
        IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
        object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, this.m_Impl.GetType()) : this.m_Impl);
        System.Runtime.InteropServices.Marshal.Release(unk);
        // The caller owns the returned wrapper.
        return (IServiceContainerConfigProperties)new AlraLios.Enterprise.Desktop.ServiceContainerConfigProperties((AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties)typedObjectForIUnknown);
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.ServiceContainerConfigProperties COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Desktop.Internal.ServiceContainerConfigProperties) this.m_Impl;
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties COM_INTERFACE
    {
      get
      {
        // Hands out this wrapper's own reference, which this wrapper's Dispose can release.
        return this.m_Impl;
      }
    }

    internal ServiceContainerConfigProperties(AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties impl)
    {
      this.m_Impl = impl;
    }

    public ServiceContainerConfigProperties(AlraLios.Enterprise.Desktop.IServiceContainerConfigProperties impl)
    {
      // Requires a ServiceContainerConfigProperties instance, and a null impl throws
      // NullReferenceException on COM_INTERFACE.
      AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties src = ((AlraLios.Enterprise.Desktop.ServiceContainerConfigProperties)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
          System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
          src = (AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
          System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~ServiceContainerConfigProperties()
    {
      this.Dispose();
    }

    public virtual void Dispose()
    {
      if (this.m_Impl != null)
      {
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
        // Nulling after release makes a repeated Dispose a no-op.
        this.m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// No check of bstrName is made here before it is forwarded.
    /// </summary>
    public ConfigProperty Add(string bstrName)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      // The result comes back through the internal interface and is wrapped only when it is
      // non-null.
      AlraLios.Enterprise.Desktop.Internal.IConfigProperty configProperty = this.m_Impl.Add(bstrName);
      System.GC.KeepAlive(this.m_Impl);
      if (configProperty == null)
        return (ConfigProperty) null;
      // Each call wraps the property anew, so the caller owns every returned ConfigProperty and
      // two calls never share one.
      return new AlraLios.Enterprise.Desktop.ConfigProperty(configProperty);
    }

    public ConfigProperty GetItem(string bstrPropName)
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      // The lookup goes through the interface's string indexer, and a null result is passed back
      // as null instead of wrapped.
      AlraLios.Enterprise.Desktop.Internal.IConfigProperty configProperty = this.m_Impl[bstrPropName];
      System.GC.KeepAlive(this.m_Impl);
      if (configProperty == null)
        return (ConfigProperty) null;
      return new AlraLios.Enterprise.Desktop.ConfigProperty(configProperty);
    }

    public void Reset()
    {
      if (this.m_Impl == null)
        throw new ObjectDisposedException(this.GetType().ToString());
      // Forwarded with no local state to reset, since m_Impl is the only field.
      this.m_Impl.Reset();
      System.GC.KeepAlive(this.m_Impl);
    }

    public object PropNames
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // PropNames comes back as a plain object, with no conversion to a typed array here.
        object propNames = this.m_Impl.PropNames;
        System.GC.KeepAlive(this.m_Impl);
        return propNames;
      }
    }
  }
}
