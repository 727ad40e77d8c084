/*
 * Wraps an execution-settings object behind the internal IExecProps interface. Its file path,
 * working directory, flags and argument string are exposed as read-write properties, and its
 * environment collections as read-only ones. Every getter and setter checks for disposal, forwards
 * to m_Impl, then pins it with GC.KeepAlive. The two collection getters wrap what they receive in
 * a new NameValuePairs or StringProps, so each read hands the caller a separate object. Dispose or
 * the finalizer releases a COM-backed m_Impl and nulls it.
 */
namespace AlraLios.Enterprise.Desktop
{
  using System;
	using System.Resources;
	using AlraLios.Enterprise.Desktop.Internal;
  
  public partial class ExecProps : MarshalByRefObject, IDisposable, IExecProps
  {
    private AlraLios.Enterprise.Desktop.Internal.IExecProps m_Impl;
    internal IExecProps Interface
    {
      get
      {
        // The IUnknown pointer is counted, so it is released as soon as the typed object is in
        // hand.
        IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
        object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, this.m_Impl.GetType()) : this.m_Impl);
        System.Runtime.InteropServices.Marshal.Release(unk);
        // Returns a new wrapper that the caller owns.
        return (IExecProps)new AlraLios.Enterprise.Desktop.ExecProps((AlraLios.Enterprise.Desktop.Internal.IExecProps)typedObjectForIUnknown);
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.ExecProps COM_CLASS
    {
      get
      {
        // Throws InvalidCastException if m_Impl is not the concrete class, and returns null after
        // Dispose.
        return (AlraLios.Enterprise.Desktop.Internal.ExecProps) this.m_Impl;
      }
    }

    public AlraLios.Enterprise.Desktop.Internal.IExecProps COM_INTERFACE
    {
      get
      {
        return this.m_Impl;
      }
    }

    internal ExecProps(AlraLios.Enterprise.Desktop.Internal.IExecProps impl)
    {
      this.m_Impl = impl;
    }

    public ExecProps(AlraLios.Enterprise.Desktop.IExecProps impl)
    {
      // impl has to be an ExecProps or the cast throws, and a null impl throws
      // NullReferenceException here.
      AlraLios.Enterprise.Desktop.Internal.IExecProps src = ((AlraLios.Enterprise.Desktop.ExecProps)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
          System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
          src = (AlraLios.Enterprise.Desktop.Internal.IExecProps)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
          System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~ExecProps()
    {
      this.Dispose();
    }

    public virtual void Dispose()
    {
      if (this.m_Impl != null)
      {
        // The field is cleared after ReleaseComObject, so later property access throws
        // ObjectDisposedException instead of reaching a released object.
        if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
        this.m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }

    public string FilePath
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        string filePath = this.m_Impl.FilePath;
        System.GC.KeepAlive(this.m_Impl);
        return filePath;
      }
      set
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // The value is forwarded unchanged, and no check of the path is made here.
        this.m_Impl.FilePath = value;
        System.GC.KeepAlive(this.m_Impl);
      }
    }

    public string WorkDir
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        string workDir = this.m_Impl.WorkDir;
        System.GC.KeepAlive(this.m_Impl);
        return workDir;
      }
      set
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        this.m_Impl.WorkDir = value;
        System.GC.KeepAlive(this.m_Impl);
      }
    }

    public int ExecFlags
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        int execFlags = this.m_Impl.ExecFlags;
        System.GC.KeepAlive(this.m_Impl);
        return execFlags;
      }
      set
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // The flag bits pass through as an int, with no masking or validation here.
        this.m_Impl.ExecFlags = value;
        System.GC.KeepAlive(this.m_Impl);
      }
    }

    public string Args
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        string args = this.m_Impl.Args;
        System.GC.KeepAlive(this.m_Impl);
        return args;
      }
      set
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        this.m_Impl.Args = value;
        System.GC.KeepAlive(this.m_Impl);
      }
    }

    public NameValuePairs EnvVars
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        // Read into a local first so the null case can be told apart before wrapping.
        AlraLios.Enterprise.Desktop.Internal.INameValuePairs envVars = this.m_Impl.EnvVars;
        System.GC.KeepAlive(this.m_Impl);
        if (envVars == null)
          return (NameValuePairs) null;
        // A new NameValuePairs is created on every read, so repeated reads give distinct wrappers
        // around what the object returns.
        return new AlraLios.Enterprise.Desktop.NameValuePairs(envVars);
      }
    }

    public StringProps EnvDeleteVars
    {
      get
      {
        if (this.m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.IStringProps envDeleteVars = this.m_Impl.EnvDeleteVars;
        System.GC.KeepAlive(this.m_Impl);
        if (envDeleteVars == null)
          return (StringProps) null;
        // StringProps' Dispose calls ReleaseComObject on this collection when it is a COM object,
        // so dispose each returned wrapper once it is no longer needed.
        return new AlraLios.Enterprise.Desktop.StringProps(envDeleteVars);
      }
    }
  }
}
