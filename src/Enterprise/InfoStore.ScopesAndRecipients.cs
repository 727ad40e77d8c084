/*
 * Public wrapper classes each hold one inner object: a COM object or a managed implementation of
 * an interface from the Internal namespace. They forward calls to it and turn the inner objects it
 * returns into new public wrappers. Most members throw ObjectDisposedException once Dispose has
 * cleared the inner reference, then call through, then read the field again with GC.KeepAlive. A
 * ScopeBatchScope hands out its principal ID list, recipient profile value sets, recipient infos
 * and document profile values, each as a fresh wrapper on every property read. Collection wrappers
 * adapt their inner enumerators so Current yields public wrappers, except the principals list,
 * whose enumerator is passed through unchanged.
 */
namespace AlraLios.Enterprise
{
  using System;
  using AlraLios.Enterprise.Internal;
  using System.Collections;

  public partial class OuterInfoObject : System.MarshalByRefObject, System.IDisposable, ISDesktopPluginEx
  {
    /// <summary>
    /// Inner object that every forwarding member calls. It is null once Dispose has run, and that
    /// null is what the ObjectDisposedException checks test.
    /// </summary>
    private AlraLios.Enterprise.Internal.ISDesktopPluginEx m_Impl;
    internal ISDesktopPluginEx Interface
    {
      get
      {
        // GetIUnknownForObject adds a reference to the IUnknown it returns, so the Release two
        // lines below is needed to keep the count balanced. The pointer is only used to get the
        // typed object on the next line.
        IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        // For a COM object, GetTypedObjectForIUnknown yields a runtime callable wrapper of the
        // type m_Impl reports, for the same IUnknown. A managed implementation is reused as is.
        // Either way the result goes into a new OuterInfoObject, so each read of Interface
        // allocates a separate wrapper with its own finalizer.
        object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(punk);
        return new OuterInfoObject((AlraLios.Enterprise.Internal.ISDesktopPluginEx)obj);
      }
    }
    /// <summary>
    /// Casts to the concrete internal class. It throws InvalidCastException if the inner object is
    /// another implementation of the interface, and it yields null after Dispose because casting
    /// null succeeds.
    /// </summary>
    public AlraLios.Enterprise.Internal.OuterInfoObject COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Internal.OuterInfoObject)m_Impl;
      }
    }
    /// <summary>
    /// Returns the inner reference itself, with no disposed check, so it is null after Dispose. The
    /// public constructors and the Delete methods unwrap their arguments through this property.
    /// </summary>
    public AlraLios.Enterprise.Internal.ISDesktopPluginEx COM_INTERFACE
    {
      get
      {
        return m_Impl;
      }
    }
    /// <summary>
    /// The wrapper takes over impl. Dispose and the finalizer call ReleaseComObject on it, so from
    /// here on its lifetime is tied to this wrapper.
    /// </summary>
    internal OuterInfoObject(AlraLios.Enterprise.Internal.ISDesktopPluginEx impl)
    {
      m_Impl = impl;
    }
    /// <summary>
    /// The argument must really be an OuterInfoObject: the cast through object throws
    /// InvalidCastException for any other implementation. A null argument passes the cast and then
    /// fails with NullReferenceException on COM_INTERFACE. The new wrapper and the argument then
    /// share one inner reference, and Dispose on either one calls ReleaseComObject on it.
    /// </summary>
    public OuterInfoObject(ISDesktopPluginEx impl)
    {
      m_Impl = (((OuterInfoObject)(object)impl).COM_INTERFACE);
    }
    //Finalize
    ~OuterInfoObject()
    {
      // Runs only if the wrapper was never disposed, because Dispose suppresses finalization. It
      // releases the COM reference on the finalizer thread.
      Dispose();
    }
    public virtual void Dispose()
    {
      // The null test makes repeated Dispose calls harmless: only the first call releases and
      // clears the reference.
      if (m_Impl != null)
      {
        // ReleaseComObject applies only to runtime callable wrappers. A managed implementation is
        // just dropped by clearing the field.
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl = null;
      }
      // Suppressing finalization after an explicit Dispose stops the finalizer from running
      // Dispose again later.
      System.GC.SuppressFinalize(this);
    }
    public void PrepareForCommit(System.Boolean bNewObject)
    {
      // The type name in the exception comes from GetType, so a derived wrapper reports its own
      // type.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.PrepareForCommit(bNewObject);
      // Reading this.m_Impl after the call keeps this wrapper reachable until the inner call
      // returns, so its finalizer cannot release the COM object while the call is still running.
      System.GC.KeepAlive(m_Impl);
    }

    public void Initialize(InfoObject defaultImplementation, System.Boolean newObject)
    {
      // The InfoObject argument is unwrapped through its COM_CLASS before the inner call, so a
      // null argument throws NullReferenceException here and never reaches the inner object.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.Initialize(defaultImplementation.COM_CLASS, newObject);
      System.GC.KeepAlive(m_Impl);
    }

    public void AddSecurity(DesktopPluginSecurity pluginSecurity)
    {
      // pluginSecurity is unwrapped through COM_CLASS in the same way; a null argument throws
      // NullReferenceException before the inner call.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.AddSecurity(pluginSecurity.COM_CLASS);
      System.GC.KeepAlive(m_Impl);
    }

    public System.String FormatJobServerError(Properties errorPropertyBag)
    {
      // The inner object formats the message from the unwrapped property bag, and the wrapper
      // returns that string as given, null included.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  System.String temp = m_Impl.FormatJobServerError(errorPropertyBag.COM_CLASS);
      System.GC.KeepAlive(m_Impl);
      return (System.String)temp;
    }

    public void PrepareForCopy(System.Boolean bNeedFileCopy, System.Boolean bCopyWithinCluster)
    {
      // Both flags go to the inner object unchanged; the wrapper makes no file copy decisions of
      // its own.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.PrepareForCopy(bNeedFileCopy, bCopyWithinCluster);
      System.GC.KeepAlive(m_Impl);
    }

    public void PrepareForDelete()
    {
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.PrepareForDelete();
      System.GC.KeepAlive(m_Impl);
    }

    public void AfterCommit(System.Boolean bNewObject)
    {
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.AfterCommit(bNewObject);
      System.GC.KeepAlive(m_Impl);
    }

    public void AfterDelete()
    {
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.AfterDelete();
      System.GC.KeepAlive(m_Impl);
    }

    public void PrepareForSendTo()
    {
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.PrepareForSendTo();
      System.GC.KeepAlive(m_Impl);
    }

    /// <summary>
    /// Both accessors forward straight to the inner Importing flag, so no value is cached in the
    /// wrapper and each read asks the inner object again.
    /// </summary>
    public System.Boolean Importing
    {
      get
      {
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  System.Boolean temp = m_Impl.Importing;
        System.GC.KeepAlive(m_Impl);
        return (System.Boolean)temp;
      }
      set
      {
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.Importing = value;
        System.GC.KeepAlive(m_Impl);
      }
    }

    public InfoObject InfoObject
    {
      get
      {
        AlraLios.Enterprise.Internal.ISInfoObject _tempISInfoObject;
        // A null from the inner object stays null. Anything else goes through InfoObject.Factory
        // rather than a plain constructor.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISInfoObject =  m_Impl.InfoObject;
        System.GC.KeepAlive(m_Impl);
        if(_tempISInfoObject == null)
          return null;
        else
          return AlraLios.Enterprise.InfoObject.Factory(_tempISInfoObject);
      }
    }

    public System.String GetStringDescription(System.Int32 stringID)
    {
      // The description comes from the inner object's indexer keyed by stringID, so an unknown ID
      // behaves however that indexer does.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  System.String temp = m_Impl[stringID];
      System.GC.KeepAlive(m_Impl);
      return (System.String)temp;
    }

    public System.Boolean IsUnmanagedDestinationSupported
    {
      get
      {
        // A read-only flag taken from the inner object on every access.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  System.Boolean temp = m_Impl.IsUnmanagedDestinationSupported;
        System.GC.KeepAlive(m_Impl);
        return (System.Boolean)temp;
      }
    }
   }
}
namespace AlraLios.Enterprise
{
  using System;
  using AlraLios.Enterprise.Internal;
  using System.Collections;

  public partial class CategoryContent : System.MarshalByRefObject, System.IDisposable, ISCategoryContent
  {
    /// <summary>
    /// Inner category content object, set by one of three constructors and cleared by Dispose.
    /// </summary>
    private AlraLios.Enterprise.Internal.ISCategoryContent m_Impl;
    public ISCategoryContent Interface
    {
      get
      {
        // Same re-wrap as the other Interface getters, but public here. The reference taken by
        // GetIUnknownForObject is released before the new CategoryContent wrapper is returned.
        IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(punk);
        return new CategoryContent((AlraLios.Enterprise.Internal.ISCategoryContent)obj);
      }
    }
    public AlraLios.Enterprise.Internal.CategoryContent COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Internal.CategoryContent)m_Impl;
      }
    }
    public AlraLios.Enterprise.Internal.ISCategoryContent COM_INTERFACE
    {
      get
      {
        return m_Impl;
      }
    }
    public CategoryContent(InfoObject existingObject)
    {
      IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
      object obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
      // Balances the reference GetIUnknownForObject added; from here on the new wrapper holds obj.
      System.Runtime.InteropServices.Marshal.Release(punk);
      m_Impl = (AlraLios.Enterprise.Internal.ISCategoryContent)obj;
    }
    /// <summary>
    /// Gives explicit cast syntax for the constructor above, with the same exceptions for null or
    /// unsupported objects.
    /// </summary>
    public static explicit operator CategoryContent(InfoObject existingObject)
    {
      return new CategoryContent(existingObject);
    }
    internal CategoryContent(AlraLios.Enterprise.Internal.ISCategoryContent impl)
    {
      m_Impl = impl;
    }
    /// <summary>
    /// As with the other public constructors, impl must be a CategoryContent instance, and the two
    /// wrappers then share one inner reference.
    /// </summary>
    public CategoryContent(ISCategoryContent impl)
    {
      m_Impl = (((CategoryContent)(object)impl).COM_INTERFACE);
    }
    //Finalize
    ~CategoryContent()
    {
      Dispose();
    }
    public virtual void Dispose()
    {
      if (m_Impl != null)
      {
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }
    public ObjectRelativeIDs CorporateCategories
    {
      get
      {
        AlraLios.Enterprise.Internal.ISObjectRelativeIDs _tempISObjectRelativeIDs;
        // A null from the inner object stays null. Otherwise every read builds a new
        // ObjectRelativeIDs wrapper, which can be disposed on its own without affecting this one.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISObjectRelativeIDs =  m_Impl.CorporateCategories;
        System.GC.KeepAlive(m_Impl);
        if(_tempISObjectRelativeIDs == null)
          return null;
        else
          return new ObjectRelativeIDs(_tempISObjectRelativeIDs);
      }
    }

    public ObjectRelativeIDs PersonalCategories
    {
      get
      {
        AlraLios.Enterprise.Internal.ISObjectRelativeIDs _tempISObjectRelativeIDs;
        // Same mapping as CorporateCategories, over the personal list: null stays null, and each
        // read gives a new wrapper.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISObjectRelativeIDs =  m_Impl.PersonalCategories;
        System.GC.KeepAlive(m_Impl);
        if(_tempISObjectRelativeIDs == null)
          return null;
        else
          return new ObjectRelativeIDs(_tempISObjectRelativeIDs);
      }
    }

  }
}
namespace AlraLios.Enterprise
{
  using System;
  using AlraLios.Enterprise.Internal;
  using System.Collections;

  public partial class ScopeBatchScopePrincipals : System.MarshalByRefObject, System.IDisposable, IEnumerable, ISScopeBatchScopePrincipals
  {
    /// <summary>
    /// Inner list of principal IDs. Add takes plain Int32 values, and nothing returned from this
    /// list is wrapped.
    /// </summary>
    private AlraLios.Enterprise.Internal.ISScopeBatchScopePrincipals m_Impl;
    internal ISScopeBatchScopePrincipals Interface
    {
      get
      {
        IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(punk);
        return new ScopeBatchScopePrincipals((AlraLios.Enterprise.Internal.ISScopeBatchScopePrincipals)obj);
      }
    }
    public AlraLios.Enterprise.Internal.ScopeBatchScopePrincipals COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Internal.ScopeBatchScopePrincipals)m_Impl;
      }
    }
    public AlraLios.Enterprise.Internal.ISScopeBatchScopePrincipals COM_INTERFACE
    {
      get
      {
        return m_Impl;
      }
    }
    internal ScopeBatchScopePrincipals(AlraLios.Enterprise.Internal.ISScopeBatchScopePrincipals impl)
    {
      m_Impl = impl;
    }
    public ScopeBatchScopePrincipals(ISScopeBatchScopePrincipals impl)
    {
      m_Impl = (((ScopeBatchScopePrincipals)(object)impl).COM_INTERFACE);
    }
    //Finalize
    ~ScopeBatchScopePrincipals()
    {
      Dispose();
    }
    /// <summary>
    /// The inner enumerator is returned as is, so Current yields the inner list's own items with no
    /// wrapper objects around them.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      System.Collections.IEnumerator temp = m_Impl.GetEnumerator();
      System.GC.KeepAlive(m_Impl);
      return (System.Collections.IEnumerator)temp;
    }
    public virtual void Dispose()
    {
      if (m_Impl != null)
      {
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }
    public System.Int32 this[System.Object index]
    {
      get
      {
        // index is passed through untouched as an object, so whether it means a position or
        // something else is up to the inner list.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  return (System.Int32)(m_Impl[index]);
      }
      }

    /// <summary>
    /// The ID goes in as a plain integer; the wrapper checks neither duplicates nor range and
    /// leaves both to the inner list.
    /// </summary>
    public void Add(System.Int32 ppPrincipalID)
    {
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.Add(ppPrincipalID);
      System.GC.KeepAlive(m_Impl);
    }

    /// <summary>
    /// Unlike Delete on the other collections here, index is never unwrapped, because entries are
    /// integers rather than wrapper objects.
    /// </summary>
    public void Delete(System.Object index)
    {
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.Delete(index);
      System.GC.KeepAlive(m_Impl);
    }

    public void Clear()
    {
      // Empties the inner list; wrappers handed out earlier are not touched by this call.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.Clear();
      System.GC.KeepAlive(m_Impl);
    }

    public System.Int32 Count
    {
      get
      {
        // The count is read fresh from the inner list on each access, so it reflects Add, Delete
        // and Clear made through any wrapper of the same list.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  System.Int32 temp = m_Impl.Count;
        System.GC.KeepAlive(m_Impl);
        return (System.Int32)temp;
      }
    }
   }
}
namespace AlraLios.Enterprise
{
  using System;
  using AlraLios.Enterprise.Internal;
  using System.Collections;

  public partial class DynamicRecipientProfileValuesSet : System.MarshalByRefObject, System.IDisposable, IEnumerable, ISDynamicRecipientProfileValuesSet
  {
    /// <summary>
    /// Inner set of recipient profile value entries; each entry is handed out as a new
    /// DynamicRecipientProfileValues wrapper.
    /// </summary>
    private AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValuesSet m_Impl;
    internal ISDynamicRecipientProfileValuesSet Interface
    {
      get
      {
        IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(punk);
        return new DynamicRecipientProfileValuesSet((AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValuesSet)obj);
      }
    }
    public AlraLios.Enterprise.Internal.DynamicRecipientProfileValuesSet COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Internal.DynamicRecipientProfileValuesSet)m_Impl;
      }
    }
    public AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValuesSet COM_INTERFACE
    {
      get
      {
        return m_Impl;
      }
    }
    internal DynamicRecipientProfileValuesSet(AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValuesSet impl)
    {
      m_Impl = impl;
    }
    public DynamicRecipientProfileValuesSet(ISDynamicRecipientProfileValuesSet impl)
    {
      m_Impl = (((DynamicRecipientProfileValuesSet)(object)impl).COM_INTERFACE);
    }
    //Finalize
    ~DynamicRecipientProfileValuesSet()
    {
      Dispose();
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
      // Wraps the inner enumerator so Current yields public DynamicRecipientProfileValues objects
      // instead of inner interfaces.
      System.Collections.IEnumerator temp = new DynamicRecipientProfileValuesSetEnum(m_Impl.GetEnumerator());
      System.GC.KeepAlive(m_Impl);
      return (System.Collections.IEnumerator)temp;
    }

    /// <summary>
    /// Adapter over the inner enumerator: MoveNext and Reset forward unchanged, and only Current
    /// converts.
    /// </summary>
    private class  DynamicRecipientProfileValuesSetEnum : IEnumerator
    {
      private System.Collections.IEnumerator m_Impl;
      internal DynamicRecipientProfileValuesSetEnum(System.Collections.IEnumerator e )
      {
        m_Impl = e;
      }
      public bool MoveNext()
      {
      // KeepAlive holds the inner enumerator reachable across the call, as the outer wrapper's
      // members do for their inner object.
      bool temp = m_Impl.MoveNext();
      System.GC.KeepAlive(m_Impl);
      return (System.Boolean)temp;
      }
      public void Reset()
      {
        m_Impl.Reset();
      System.GC.KeepAlive(m_Impl);
      }
      public System.Object Current
      {
        get {
          // Each read of Current casts the inner element to ISDynamicRecipientProfileValues and
          // builds a new wrapper. Reading Current twice therefore gives two distinct objects over
          // the same element, and an element of another type throws InvalidCastException.
          System.Object temp = new AlraLios.Enterprise.DynamicRecipientProfileValues((AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues)m_Impl.Current);
        System.GC.KeepAlive(m_Impl);
        return temp;
        }
      }
    }
    public virtual void Dispose()
    {
      if (m_Impl != null)
      {
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }
    public DynamicRecipientProfileValues this[System.Object index]
    {
      get
      {
        AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues _tempISDynamicRecipientProfileValues;
        // A null from the inner indexer maps to null; any other result becomes a new wrapper per
        // call.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISDynamicRecipientProfileValues =  m_Impl[index];
        System.GC.KeepAlive(m_Impl);
        if(_tempISDynamicRecipientProfileValues == null)
          return null;
        else
          return new DynamicRecipientProfileValues(_tempISDynamicRecipientProfileValues);
      }
    }

    public DynamicRecipientProfileValues Add()
    {
      AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues _tempISDynamicRecipientProfileValues;
      // The inner set creates the entry itself and returns it; the wrapper only wraps that result,
      // and null stays null.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISDynamicRecipientProfileValues =  m_Impl.Add();
      System.GC.KeepAlive(m_Impl);
      if(_tempISDynamicRecipientProfileValues == null)
        return null;
      else
        return new DynamicRecipientProfileValues(_tempISDynamicRecipientProfileValues);
    }

    public void Delete(System.Object index)
    {
      // A DynamicRecipientProfileValues argument is unwrapped to its inner interface, so the inner
      // set receives the entry itself. Any other index, such as a number, is passed as given. A
      // wrapper that was already disposed unwraps to null.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  if(index is DynamicRecipientProfileValues) m_Impl.Delete((object)((DynamicRecipientProfileValues)index).COM_INTERFACE);
        else m_Impl.Delete(index);
      System.GC.KeepAlive(m_Impl);
    }

    public void Clear()
    {
      // Clears the inner set in place; earlier wrappers stay alive until disposed.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.Clear();
      System.GC.KeepAlive(m_Impl);
    }

    public System.Int32 Count
    {
      get
      {
        // Read fresh from the inner set on each access.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  System.Int32 temp = m_Impl.Count;
        System.GC.KeepAlive(m_Impl);
        return (System.Int32)temp;
      }
    }
   }
}
namespace AlraLios.Enterprise
{
  using System;
  using AlraLios.Enterprise.Internal;
  using System.Collections;

  public partial class DynamicRecipientInfos : System.MarshalByRefObject, System.IDisposable, IEnumerable, ISDynamicRecipientInfos
  {
    /// <summary>
    /// Inner collection of recipient info entries; entries come out as DynamicRecipientInfo
    /// wrappers.
    /// </summary>
    private AlraLios.Enterprise.Internal.ISDynamicRecipientInfos m_Impl;
    internal ISDynamicRecipientInfos Interface
    {
      get
      {
        IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(punk);
        return new DynamicRecipientInfos((AlraLios.Enterprise.Internal.ISDynamicRecipientInfos)obj);
      }
    }
    public AlraLios.Enterprise.Internal.DynamicRecipientInfos COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Internal.DynamicRecipientInfos)m_Impl;
      }
    }
    public AlraLios.Enterprise.Internal.ISDynamicRecipientInfos COM_INTERFACE
    {
      get
      {
        return m_Impl;
      }
    }
    internal DynamicRecipientInfos(AlraLios.Enterprise.Internal.ISDynamicRecipientInfos impl)
    {
      m_Impl = impl;
    }
    public DynamicRecipientInfos(ISDynamicRecipientInfos impl)
    {
      m_Impl = (((DynamicRecipientInfos)(object)impl).COM_INTERFACE);
    }
    //Finalize
    ~DynamicRecipientInfos()
    {
      Dispose();
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
      // Same adapter approach as the profile values set, producing DynamicRecipientInfo wrappers
      // from the inner enumerator.
      System.Collections.IEnumerator temp = new DynamicRecipientInfosEnum(m_Impl.GetEnumerator());
      System.GC.KeepAlive(m_Impl);
      return (System.Collections.IEnumerator)temp;
    }

    private class  DynamicRecipientInfosEnum : IEnumerator
    {
      private System.Collections.IEnumerator m_Impl;
      internal DynamicRecipientInfosEnum(System.Collections.IEnumerator e )
      {
        m_Impl = e;
      }
      public bool MoveNext()
      {
      bool temp = m_Impl.MoveNext();
      System.GC.KeepAlive(m_Impl);
      return (System.Boolean)temp;
      }
      public void Reset()
      {
        m_Impl.Reset();
      System.GC.KeepAlive(m_Impl);
      }
      public System.Object Current
      {
        get {
          // Each read of Current builds a new DynamicRecipientInfo over the cast inner element; an
          // element that is not an ISDynamicRecipientInfo throws InvalidCastException.
          System.Object temp = new AlraLios.Enterprise.DynamicRecipientInfo((AlraLios.Enterprise.Internal.ISDynamicRecipientInfo)m_Impl.Current);
        System.GC.KeepAlive(m_Impl);
        return temp;
        }
      }
    }
    public virtual void Dispose()
    {
      if (m_Impl != null)
      {
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }
    public DynamicRecipientInfo this[System.Object index]
    {
      get
      {
        AlraLios.Enterprise.Internal.ISDynamicRecipientInfo _tempISDynamicRecipientInfo;
        // index goes through as an object; null from the inner indexer maps to null.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISDynamicRecipientInfo =  m_Impl[index];
        System.GC.KeepAlive(m_Impl);
        if(_tempISDynamicRecipientInfo == null)
          return null;
        else
          return new DynamicRecipientInfo(_tempISDynamicRecipientInfo);
      }
    }

    public DynamicRecipientInfo Add()
    {
      AlraLios.Enterprise.Internal.ISDynamicRecipientInfo _tempISDynamicRecipientInfo;
      // The inner collection creates and returns the new entry; a null result is returned as null
      // rather than wrapped.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISDynamicRecipientInfo =  m_Impl.Add();
      System.GC.KeepAlive(m_Impl);
      if(_tempISDynamicRecipientInfo == null)
        return null;
      else
        return new DynamicRecipientInfo(_tempISDynamicRecipientInfo);
    }

    public void Delete(System.Object index)
    {
      // A DynamicRecipientInfo argument is unwrapped through COM_INTERFACE, so the inner
      // collection gets its own entry. Any other value, such as a position, is forwarded as is.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  if(index is DynamicRecipientInfo) m_Impl.Delete((object)((DynamicRecipientInfo)index).COM_INTERFACE);
        else m_Impl.Delete(index);
      System.GC.KeepAlive(m_Impl);
    }

    public void Clear()
    {
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.Clear();
      System.GC.KeepAlive(m_Impl);
    }

    public DynamicRecipientInfo getProfileValue(System.Int32 lIndex)
    {
      AlraLios.Enterprise.Internal.ISDynamicRecipientInfo _tempISDynamicRecipientInfo;
      // Takes an Int32 position rather than the object index the indexer accepts, and wraps the
      // result the same way, with null staying null.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISDynamicRecipientInfo =  m_Impl.getProfileValue(lIndex);
      System.GC.KeepAlive(m_Impl);
      if(_tempISDynamicRecipientInfo == null)
        return null;
      else
        return new DynamicRecipientInfo(_tempISDynamicRecipientInfo);
    }

    public System.Int32 Count
    {
      get
      {
        // Read fresh from the inner collection on every access.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  System.Int32 temp = m_Impl.Count;
        System.GC.KeepAlive(m_Impl);
        return (System.Int32)temp;
      }
    }
   }
}
namespace AlraLios.Enterprise
{
  using System;
  using AlraLios.Enterprise.Internal;
  using System.Collections;

  public partial class ScopeProfileValues : System.MarshalByRefObject, System.IDisposable, IEnumerable, ISScopeProfileValues
  {
    /// <summary>
    /// Inner collection of scope profile values, handed out as ScopeProfileValue wrappers.
    /// </summary>
    private AlraLios.Enterprise.Internal.ISScopeProfileValues m_Impl;
    internal ISScopeProfileValues Interface
    {
      get
      {
        IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(punk);
        return new ScopeProfileValues((AlraLios.Enterprise.Internal.ISScopeProfileValues)obj);
      }
    }
    public AlraLios.Enterprise.Internal.ScopeProfileValues COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Internal.ScopeProfileValues)m_Impl;
      }
    }
    public AlraLios.Enterprise.Internal.ISScopeProfileValues COM_INTERFACE
    {
      get
      {
        return m_Impl;
      }
    }
    internal ScopeProfileValues(AlraLios.Enterprise.Internal.ISScopeProfileValues impl)
    {
      m_Impl = impl;
    }
    public ScopeProfileValues(ISScopeProfileValues impl)
    {
      m_Impl = (((ScopeProfileValues)(object)impl).COM_INTERFACE);
    }
    //Finalize
    ~ScopeProfileValues()
    {
      Dispose();
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
      // Wraps the inner enumerator so that Current converts each element into a public
      // ScopeProfileValue.
      System.Collections.IEnumerator temp = new ScopeProfileValuesEnum(m_Impl.GetEnumerator());
      System.GC.KeepAlive(m_Impl);
      return (System.Collections.IEnumerator)temp;
    }

    private class  ScopeProfileValuesEnum : IEnumerator
    {
      private System.Collections.IEnumerator m_Impl;
      internal ScopeProfileValuesEnum(System.Collections.IEnumerator e )
      {
        m_Impl = e;
      }
      public bool MoveNext()
      {
      bool temp = m_Impl.MoveNext();
      System.GC.KeepAlive(m_Impl);
      return (System.Boolean)temp;
      }
      public void Reset()
      {
        m_Impl.Reset();
      System.GC.KeepAlive(m_Impl);
      }
      public System.Object Current
      {
        get {
          // A new ScopeProfileValue is built on every read of Current; an element of another type
          // throws InvalidCastException at the cast.
          System.Object temp = new AlraLios.Enterprise.ScopeProfileValue((AlraLios.Enterprise.Internal.ISScopeProfileValue)m_Impl.Current);
        System.GC.KeepAlive(m_Impl);
        return temp;
        }
      }
    }
    public virtual void Dispose()
    {
      if (m_Impl != null)
      {
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }
    public ScopeProfileValue this[System.Object index]
    {
      get
      {
        AlraLios.Enterprise.Internal.ISScopeProfileValue _tempISScopeProfileValue;
        // The object index is forwarded unchanged; null maps to null, and any other result becomes
        // a new wrapper.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISScopeProfileValue =  m_Impl[index];
        System.GC.KeepAlive(m_Impl);
        if(_tempISScopeProfileValue == null)
          return null;
        else
          return new ScopeProfileValue(_tempISScopeProfileValue);
      }
    }

    public ScopeProfileValue Add()
    {
      AlraLios.Enterprise.Internal.ISScopeProfileValue _tempISScopeProfileValue;
      // The inner collection creates the entry; the wrapper returns it wrapped, or null if the
      // inner call gave null.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISScopeProfileValue =  m_Impl.Add();
      System.GC.KeepAlive(m_Impl);
      if(_tempISScopeProfileValue == null)
        return null;
      else
        return new ScopeProfileValue(_tempISScopeProfileValue);
    }

    public ScopeProfileValue getProfileValue(System.Int32 lIndex)
    {
      AlraLios.Enterprise.Internal.ISScopeProfileValue _tempISScopeProfileValue;
      // Integer-position lookup beside the object-keyed indexer; the result is wrapped the same
      // way.
      if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISScopeProfileValue =  m_Impl.getProfileValue(lIndex);
      System.GC.KeepAlive(m_Impl);
      if(_tempISScopeProfileValue == null)
        return null;
      else
        return new ScopeProfileValue(_tempISScopeProfileValue);
    }

    public System.Int32 Count
    {
      get
      {
        // Read fresh from the inner collection on each access.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  System.Int32 temp = m_Impl.Count;
        System.GC.KeepAlive(m_Impl);
        return (System.Int32)temp;
      }
    }
   }
}
namespace AlraLios.Enterprise
{
  using System;
  using AlraLios.Enterprise.Internal;
  using System.Collections;

  public partial class ScopeBatchScope : System.MarshalByRefObject, System.IDisposable, ISScopeBatchScope
  {
    /// <summary>
    /// Inner scope object whose child collections are exposed through the properties below.
    /// </summary>
    private AlraLios.Enterprise.Internal.ISScopeBatchScope m_Impl;
    internal ISScopeBatchScope Interface
    {
      get
      {
        IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(punk, m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(punk);
        return new ScopeBatchScope((AlraLios.Enterprise.Internal.ISScopeBatchScope)obj);
      }
    }
    public AlraLios.Enterprise.Internal.ScopeBatchScope COM_CLASS
    {
      get
      {
        return (AlraLios.Enterprise.Internal.ScopeBatchScope)m_Impl;
      }
    }
    public AlraLios.Enterprise.Internal.ISScopeBatchScope COM_INTERFACE
    {
      get
      {
        return m_Impl;
      }
    }
    internal ScopeBatchScope(AlraLios.Enterprise.Internal.ISScopeBatchScope impl)
    {
      m_Impl = impl;
    }
    public ScopeBatchScope(ISScopeBatchScope impl)
    {
      m_Impl = (((ScopeBatchScope)(object)impl).COM_INTERFACE);
    }
    //Finalize
    ~ScopeBatchScope()
    {
      Dispose();
    }
    public virtual void Dispose()
    {
      if (m_Impl != null)
      {
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl = null;
      }
      System.GC.SuppressFinalize(this);
    }
    public System.Boolean NeedGenerateArtifacts
    {
      get
      {
        // Read and written straight through on the inner scope; the wrapper keeps no copy of the
        // flag.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  System.Boolean temp = m_Impl.NeedGenerateArtifacts;
        System.GC.KeepAlive(m_Impl);
        return (System.Boolean)temp;
      }
      set
      {
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  m_Impl.NeedGenerateArtifacts = value;
        System.GC.KeepAlive(m_Impl);
      }
    }

    public ScopeBatchScopePrincipals Principals
    {
      get
      {
        AlraLios.Enterprise.Internal.ISScopeBatchScopePrincipals _tempISScopeBatchScopePrincipals;
        // Each read returns a new ScopeBatchScopePrincipals wrapper over what the inner scope
        // returns, or null. Disposing that child wrapper releases only its own reference, not this
        // scope's.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISScopeBatchScopePrincipals =  m_Impl.Principals;
        System.GC.KeepAlive(m_Impl);
        if(_tempISScopeBatchScopePrincipals == null)
          return null;
        else
          return new ScopeBatchScopePrincipals(_tempISScopeBatchScopePrincipals);
      }
    }

    public DynamicRecipientProfileValuesSet DynamicRecipientProfileValuesSet
    {
      get
      {
        AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValuesSet _tempISDynamicRecipientProfileValuesSet;
        // Each read gives a separate DynamicRecipientProfileValuesSet wrapper, so changes made
        // through one are seen through others only because they share the inner set.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISDynamicRecipientProfileValuesSet =  m_Impl.DynamicRecipientProfileValuesSet;
        System.GC.KeepAlive(m_Impl);
        if(_tempISDynamicRecipientProfileValuesSet == null)
          return null;
        else
          return new DynamicRecipientProfileValuesSet(_tempISDynamicRecipientProfileValuesSet);
      }
    }

    public DynamicRecipientInfos DynamicRecipientInfos
    {
      get
      {
        AlraLios.Enterprise.Internal.ISDynamicRecipientInfos _tempISDynamicRecipientInfos;
        // Null from the inner scope stays null; otherwise a new DynamicRecipientInfos wrapper is
        // built on each read.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISDynamicRecipientInfos =  m_Impl.DynamicRecipientInfos;
        System.GC.KeepAlive(m_Impl);
        if(_tempISDynamicRecipientInfos == null)
          return null;
        else
          return new DynamicRecipientInfos(_tempISDynamicRecipientInfos);
      }
    }

    public ScopeProfileValues DocumentProfileValues
    {
      get
      {
        AlraLios.Enterprise.Internal.ISScopeProfileValues _tempISScopeProfileValues;
        // Document profile values come back as a new ScopeProfileValues wrapper per read, or null
        // when the inner scope has none.
        if(m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());  _tempISScopeProfileValues =  m_Impl.DocumentProfileValues;
        System.GC.KeepAlive(m_Impl);
        if(_tempISScopeProfileValues == null)
          return null;
        else
          return new ScopeProfileValues(_tempISScopeProfileValues);
      }
    }
  }
}
