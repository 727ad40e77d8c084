/*
 * Wraps a server metrics object behind the internal ISServerGeneralMetrics interface and exposes
 * its values as read-only properties. It returns text for the operating system, CPU and version,
 * ints for CPU count and memory, doubles for disk space and DateTimes for the current and start
 * times. Each getter checks for disposal, reads one value from m_Impl and pins it with
 * GC.KeepAlive before returning. Nothing is cached, so every read goes back to the object, and
 * nothing is derived or converted here.
 */
namespace AlraLios.Enterprise.Desktop
{
  using System;
	using System.Resources;
	using AlraLios.Enterprise.Desktop.Internal;
  
  public partial class ServerGeneralMetrics : MarshalByRefObject, IDisposable, ISServerGeneralMetrics
  {
    /// <summary>
    /// Null after Dispose, and every getter throws ObjectDisposedException in that state.
    /// </summary>
    private AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics m_Impl;
    internal ISServerGeneralMetrics Interface
    {
      get
      {
        // The counted IUnknown is needed only to look up the typed object, and it is released at
        // once.
        IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
        object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, this.m_Impl.GetType()) : this.m_Impl);
        System.Runtime.InteropServices.Marshal.Release(unk);
        // A new wrapper per read, owned by the caller.
        return (ISServerGeneralMetrics)new AlraLios.Enterprise.Desktop.ServerGeneralMetrics((AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics)typedObjectForIUnknown);
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.ServerGeneralMetrics COM_CLASS
    {
      get
      {
        // Throws InvalidCastException for any other implementation of the interface.
        return (AlraLios.Enterprise.Desktop.Internal.ServerGeneralMetrics) this.m_Impl;
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics COM_INTERFACE
    {
      get
      {
        return this.m_Impl;
      }
    }

    internal ServerGeneralMetrics(AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics impl)
    {
      this.m_Impl = impl;
    }

    public ServerGeneralMetrics(AlraLios.Enterprise.Desktop.ISServerGeneralMetrics impl)
    {
      // Works only when impl is a ServerGeneralMetrics, and a disposed source makes this wrapper
      // disposed from the start.
      AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics src = ((AlraLios.Enterprise.Desktop.ServerGeneralMetrics)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
          System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
          src = (AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
          System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~ServerGeneralMetrics()
    {
      // Runs only when Dispose was never called, since Dispose suppresses finalization.
      this.Dispose();
    }

    public virtual void Dispose()
    {
      if (this.m_Impl != null)
      {
        // ReleaseComObject decrements the runtime callable wrapper by this wrapper's reference;
        // wrappers built by the public constructor hold their own.
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
        this.m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }

    public string OperatingSystem
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        string operatingSystem = this.m_Impl.OperatingSystem;
        // Reading the field again after the call keeps this wrapper alive until the value has come
        // back, so the finalizer cannot release the object during the read.
        System.GC.KeepAlive(this.m_Impl);
        return operatingSystem;
      }
    }

    public string CPU
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        string cpu = this.m_Impl.CPU;
        System.GC.KeepAlive(this.m_Impl);
        return cpu;
      }
    }

    public int CPUCount
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // Returned as the object reports it, with no range check.
        int cpuCount = this.m_Impl.CPUCount;
        System.GC.KeepAlive(this.m_Impl);
        return cpuCount;
      }
    }

    public int Memory
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // An int as reported, with no unit conversion here.
        int memory = this.m_Impl.Memory;
        System.GC.KeepAlive(this.m_Impl);
        return memory;
      }
    }

    public DateTime CurrentTime
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // Each read queries the object again, so two reads can differ.
        DateTime currentTime = this.m_Impl.CurrentTime;
        System.GC.KeepAlive(this.m_Impl);
        return currentTime;
      }
    }

    public double DiskSpaceTotal
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // DiskSpaceTotal and DiskSpaceAvailable are read in separate calls, so a used-space figure
        // computed from them spans two moments.
        double diskSpaceTotal = this.m_Impl.DiskSpaceTotal;
        System.GC.KeepAlive(this.m_Impl);
        return diskSpaceTotal;
      }
    }

    public double DiskSpaceAvailable
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        double diskSpaceAvailable = this.m_Impl.DiskSpaceAvailable;
        System.GC.KeepAlive(this.m_Impl);
        return diskSpaceAvailable;
      }
    }

    public string Version
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // Version text is returned as is, with no parsing.
        string version = this.m_Impl.Version;
        System.GC.KeepAlive(this.m_Impl);
        return version;
      }
    }

    public DateTime StartTime
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // Passed through with no time zone conversion.
        DateTime startTime = this.m_Impl.StartTime;
        System.GC.KeepAlive(this.m_Impl);
        return startTime;
      }
    }
  }
}
