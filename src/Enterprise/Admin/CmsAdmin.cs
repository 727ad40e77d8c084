/*
 * Wraps a COM admin object in a managed class that implements the public ISInfoAdmin interface.
 * Each constructor gets an Internal.ISInfoAdmin from one of three sources and stores it in m_Impl:
 * a ServerAdmin's COM_INTERFACE, another CmsAdmin, or a value passed in directly. Each getter in
 * the property regions first checks m_Impl for null, which makes it throw ObjectDisposedException
 * after Dispose. It then reads the matching member through m_Impl and returns the value; only
 * ClusterMembers wraps its result. Dispose or the finalizer releases a COM object and clears
 * m_Impl, so property reads must come before it. ApsAdmin reuses all of this and adds only its own
 * construction paths.
 */
namespace AlraLios.Enterprise.Admin
{
  public partial class CmsAdmin : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.Admin.ISInfoAdmin
  {
    /// <summary>
    /// Holds the COM or managed implementation that every call goes through. Null means this
    /// wrapper was disposed or was built from a source that was already disposed.
    /// </summary>
    private AlraLios.Enterprise.Admin.Internal.ISInfoAdmin m_Impl;
    /// <summary>
    /// Builds a second CmsAdmin over the same underlying object through the internal constructor,
    /// so the caller gets the public interface rather than the Internal one. Disposing the returned
    /// wrapper calls ReleaseComObject on the object that wrapper holds.
    /// </summary>
    internal AlraLios.Enterprise.Admin.ISInfoAdmin Interface
    {
        get
        {
            // GetIUnknownForObject adds a reference to the pointer it returns, and the Release
            // below balances it once the typed object has been obtained.
            System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
            // For a COM object, the runtime is asked for an object of m_Impl's runtime type for
            // that IUnknown. A plain managed implementation is used as it is.
            object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, m_Impl.GetType()) : m_Impl);
            System.Runtime.InteropServices.Marshal.Release(unk);
            // The internal constructor stores obj without any further interop step, because the
            // lookup has already been done here.
            return new AlraLios.Enterprise.Admin.CmsAdmin((AlraLios.Enterprise.Admin.Internal.ISInfoAdmin)obj);
        }
    }

    /// <summary>
    /// Exposes the stored object as the Internal.CmsAdmin class. The cast throws
    /// InvalidCastException when m_Impl is some other ISInfoAdmin implementation, and it yields
    /// null after Dispose.
    /// </summary>
    public AlraLios.Enterprise.Admin.Internal.CmsAdmin COM_CLASS
    {
      get 
	  {
		return (AlraLios.Enterprise.Admin.Internal.CmsAdmin)m_Impl;
	  }
    }

    /// <summary>
    /// Returns the raw stored interface, which is null after Dispose. The public copy constructor
    /// reads this value from its source wrapper.
    /// </summary>
    public AlraLios.Enterprise.Admin.Internal.ISInfoAdmin COM_INTERFACE
    {
      get 
	  {
		return m_Impl;
	  }
    }

    /// <summary>
    /// Takes the COM interface of an existing ServerAdmin. A null existingObject fails on the first
    /// line with NullReferenceException.
    /// </summary>
    public CmsAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
    {
      System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
      // Same typed-object lookup as in Interface, here applied to the ServerAdmin's COM_INTERFACE.
      object obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
      System.Runtime.InteropServices.Marshal.Release(unk);
      // This cast throws InvalidCastException if the ServerAdmin's object does not implement
      // Internal.ISInfoAdmin.
      m_Impl = (AlraLios.Enterprise.Admin.Internal.ISInfoAdmin)obj;
    }

	/// <summary>
	/// Lets callers write (CmsAdmin)serverAdmin. Each conversion creates a new wrapper that has its
	/// own Dispose.
	/// </summary>
	public static explicit operator CmsAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
	{
	  return new CmsAdmin(existingObject);
	}

    /// <summary>
    /// Stores impl as given, with no typed-object lookup. Interface uses this constructor after it
    /// has already done that lookup.
    /// </summary>
    internal CmsAdmin(AlraLios.Enterprise.Admin.Internal.ISInfoAdmin impl)
    {
      m_Impl = impl;
    }

    /// <summary>
    /// Accepts only a CmsAdmin (or subclass) as impl; any other ISInfoAdmin throws
    /// InvalidCastException. The new wrapper holds its own reference to the other wrapper's
    /// interface, so each one is disposed separately.
    /// </summary>
    public CmsAdmin(AlraLios.Enterprise.Admin.ISInfoAdmin impl)
    {
      AlraLios.Enterprise.Admin.Internal.ISInfoAdmin src = ((AlraLios.Enterprise.Admin.CmsAdmin)impl).COM_INTERFACE;
      // A disposed source has a null COM_INTERFACE, so the lookup is skipped and this wrapper
      // starts with m_Impl null; every property getter then throws ObjectDisposedException. A
      // managed, non-COM source is shared as it is.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (AlraLios.Enterprise.Admin.Internal.ISInfoAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
      }
      m_Impl = src;
    }

    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization.
    /// </summary>
    ~CmsAdmin()
    {
      Dispose();
    }

    /// <summary>
    /// Repeated calls skip the release because m_Impl is already null. ApsAdmin does not override
    /// this method.
    /// </summary>
    virtual public void Dispose()
    {
      if (m_Impl != null)
      {
        // Releases this wrapper's reference to the runtime-callable wrapper; wrappers built by the
        // public constructor hold their own.
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        // Clearing the field makes later Dispose calls do nothing and makes each property getter
        // throw ObjectDisposedException.
        m_Impl = null;
      }
      // Runs even when m_Impl was already null, so a wrapper built from a disposed source is also
      // removed from finalization.
      System.GC.SuppressFinalize(this);
    }

    #region Active Property: ClusterMembers

    public AlraLios.Enterprise.Strings ClusterMembers
    {
      get
      {
        // Every property getter below starts with this check, so a read after Dispose fails with
        // ObjectDisposedException rather than a null reference.
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());

        AlraLios.Enterprise.Internal.ISStringEnum rt = m_Impl.ClusterMembers;
        // Keeps m_Impl reachable until the call above has returned. The same line follows the read
        // in each getter of this class.
        System.GC.KeepAlive(m_Impl);

        // A null enumeration from the implementation is returned as null, not as an empty Strings.
        if (rt == null) return null;

        // Each read creates a new Strings wrapper over the enumeration that was returned.
        return new AlraLios.Enterprise.Strings(rt);
      }
    }
    #endregion
    #region Active Property: FailedJobs

    /// <summary>
    /// The job counters here and the license and user counts below return the implementation's
    /// Int32 unchanged. No range or sign check is made.
    /// </summary>
    public System.Int32 FailedJobs
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.FailedJobs;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: PendingJobs

    public System.Int32 PendingJobs
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.PendingJobs;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: RunningJobs

    public System.Int32 RunningJobs
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.RunningJobs;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: SuccessJobs

    public System.Int32 SuccessJobs
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.SuccessJobs;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: WaitingJobs

    public System.Int32 WaitingJobs
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.WaitingJobs;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: LicensesConcurrent

    public System.Int32 LicensesConcurrent
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.LicensesConcurrent;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: LicensesDesigners

    public System.Int32 LicensesDesigners
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.LicensesDesigners;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: LicensesNamedUsers

    public System.Int32 LicensesNamedUsers
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.LicensesNamedUsers;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: LicensesProcessors

    public System.Int32 LicensesProcessors
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.LicensesProcessors;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: APSBuildDate

    /// <summary>
    /// The APS string properties pass the implementation's string through unchanged, including
    /// null.
    /// </summary>
    public System.String APSBuildDate
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.APSBuildDate;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: APSDatabaseName

    public System.String APSDatabaseName
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.APSDatabaseName;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: APSDatabaseServerName

    public System.String APSDatabaseServerName
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.APSDatabaseServerName;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: APSDatabaseUserName

    public System.String APSDatabaseUserName
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.APSDatabaseUserName;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: APSDataSourceName

    public System.String APSDataSourceName
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.APSDataSourceName;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: APSPrivateBuildNumber

    public System.String APSPrivateBuildNumber
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.APSPrivateBuildNumber;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: APSProductVersion

    public System.String APSProductVersion
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.APSProductVersion;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: APSResourceVersion

    public System.String APSResourceVersion
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.APSResourceVersion;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion

    #region Active Property: UserConnectedConcurrent

    /// <summary>
    /// Each read goes to m_Impl and nothing is cached in this wrapper, so a value is only as
    /// current as the implementation returns it.
    /// </summary>
    public System.Int32 UserConnectedConcurrent
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.UserConnectedConcurrent;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: UserConnectedNamedUsers

    public System.Int32 UserConnectedNamedUsers
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.UserConnectedNamedUsers;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: UserExistingConcurrent

    public System.Int32 UserExistingConcurrent
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.UserExistingConcurrent;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: UserExistingNamedUsers

    public System.Int32 UserExistingNamedUsers
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.UserExistingNamedUsers;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: UserTokenConnections

    public System.Int32 UserTokenConnections
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.Int32 rt = m_Impl.UserTokenConnections;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion

    #region Active Property: BuildDate

    /// <summary>
    /// These properties share their names with the APS-prefixed ones above, but each reads its own
    /// member of m_Impl. The wrapper does not relate the two sets.
    /// </summary>
    public System.String BuildDate
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.BuildDate;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: DatabaseName

    public System.String DatabaseName
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.DatabaseName;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: DatabaseServerName

    public System.String DatabaseServerName
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.DatabaseServerName;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: DatabaseUserName

    public System.String DatabaseUserName
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.DatabaseUserName;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: DataSourceName

    public System.String DataSourceName
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.DataSourceName;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: PrivateBuildNumber

    public System.String PrivateBuildNumber
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.PrivateBuildNumber;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: ProductVersion

    public System.String ProductVersion
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.ProductVersion;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
    #region Active Property: ResourceVersion

    public System.String ResourceVersion
    {
      get
      {
        if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
        System.String rt = m_Impl.ResourceVersion;
        System.GC.KeepAlive(m_Impl);
        return rt;
      }
    }
    #endregion
  }

  /// <summary>
  /// Adds no members beyond construction. Disposal and every property are inherited from CmsAdmin.
  /// </summary>
  public class ApsAdmin: AlraLios.Enterprise.Admin.CmsAdmin
  {
    /// <summary>
    /// Passes straight to the ServerAdmin constructor of CmsAdmin, with the same cast and null
    /// rules.
    /// </summary>
    public ApsAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject) : base(existingObject)
    {
    }

	/// <summary>
	/// Gives (ApsAdmin)serverAdmin its own conversion, so the result is typed as ApsAdmin rather
	/// than the base CmsAdmin.
	/// </summary>
	public static explicit operator ApsAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
	{
	  return new ApsAdmin(existingObject);
	}
  }
}

namespace AlraLios.Enterprise.Admin
{
  /// <summary>
  /// Public read-only contract implemented by CmsAdmin. The public CmsAdmin constructor that takes
  /// an ISInfoAdmin accepts only a CmsAdmin instance.
  /// </summary>
  public interface ISInfoAdmin
  {
    /// <summary>
    /// Returns the managed Strings type. CmsAdmin builds it from the enumeration its implementation
    /// returns.
    /// </summary>
    Strings ClusterMembers
    {
      get;
    }
    int FailedJobs
    {
      get;
    }
    int PendingJobs
    {
      get;
    }
    int RunningJobs
    {
      get;
    }
    int SuccessJobs
    {
      get;
    }
    int WaitingJobs
    {
      get;
    }
    
    /// <summary>
    /// License counts and, further down, user counts, all read-only Int32 values.
    /// </summary>
    int LicensesConcurrent
    {
      get;
    }
    int LicensesDesigners
    {
      get;
    }
    int LicensesNamedUsers
    {
      get;
    }
    int LicensesProcessors
    {
      get;
    }
    string APSBuildDate
    {
      get;
    }
    string APSDatabaseName
    {
      get;
    }
    string APSDatabaseServerName
    {
      get;
    }
    string APSDatabaseUserName
    {
      get;
    }
    string APSDataSourceName
    {
      get;
    }
    string APSPrivateBuildNumber
    {
      get;
    }
    string APSProductVersion
    {
      get;
    }
    string APSResourceVersion
    {
      get;
    }
    int UserConnectedConcurrent
    {
      get;
    }
    int UserConnectedNamedUsers
    {
      get;
    }
    int UserExistingConcurrent
    {
      get;
    }
    int UserExistingNamedUsers
    {
      get;
    }
    int UserTokenConnections
    {
      get;
    }
    
    /// <summary>
    /// Unprefixed counterparts of the APS string properties. CmsAdmin reads each one from a
    /// separate implementation member.
    /// </summary>
    string BuildDate
    {
      get;
    }
    string DatabaseName
    {
      get;
    }
    string DatabaseServerName
    {
      get;
    }
    string DatabaseUserName
    {
      get;
    }
    string DataSourceName
    {
      get;
    }
    string PrivateBuildNumber
    {
      get;
    }
    string ProductVersion
    {
      get;
    }
    string ResourceVersion
    {
      get;
    }
  }
}
