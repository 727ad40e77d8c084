/*
 * Holds an untyped object returned by ConfiguredServices.get_Item or Add, and releases it on
 * Dispose or finalization. Interface and COM_INTERFACE both return that same object, or null after
 * Dispose.
 */
namespace AlraLios.Enterprise.Desktop
{
  using System;
	using System.Resources;
	using AlraLios.Enterprise.Desktop.Internal;
  
  public class ConfiguredServiceFactory : MarshalByRefObject, IDisposable
  {
    private object m_Impl;

    internal ConfiguredServiceFactory(object impl)
    {
      this.m_Impl = impl;
    }

    public object Interface
    {
      get
      {
        return this.m_Impl;
      }
    }

    public object COM_INTERFACE
    {
      get
      {
        return this.m_Impl;
      }
    }

    ~ConfiguredServiceFactory()
    {
      this.Dispose();
    }

    public virtual void Dispose()
    {
      if (this.m_Impl != null)
      {
        // Only a COM object is released here; a managed one is simply dropped.
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
        this.m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }
  }
}
