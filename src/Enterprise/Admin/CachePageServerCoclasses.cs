/*
 * Declares two COM coclass wrappers, CacheServerAdminClass and PageServerAdminClass, that let
 * managed code create and drive administration objects implemented in unmanaged code. Each class
 * is marked ComImport with a Guid, so constructing it with new asks COM to create the object with
 * that class id. Every member is a virtual extern InternalCall stub with no body, and the runtime
 * forwards each call to the COM object. Settings appear as getter/setter pairs with an Update
 * suffix that share one dispatch id, beside read-only getters of the same base name, counters and
 * a Commit method. ClassInterfaceAttribute value 0 is ClassInterfaceType.None, so no class
 * interface is generated and callers reach the members through the implemented interfaces. Neither
 * class holds managed state; all state lives in the COM object.
 */
namespace AlraLios.Enterprise.Admin
{
	//---------------------------------------------
	//	Class: 		CacheServerAdminClass
	//
	// This class implements the ISCacheServerAdmin interface
	//
	//---------------------------------------------
	
	[System.Runtime.InteropServices.GuidAttribute("6B03E2B5-2D84-47ED-9A04-32AAB45008ED")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
	internal class CacheServerAdminClass : AlraLios.Enterprise.Admin.ISCacheServerAdmin, AlraLios.Enterprise.Admin.CacheServerAdminCoclass
	{
		//
		//	ISCacheServerAdmin Methods
		//
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(101)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_DirectoryUpdate();
		
		/// <summary>
		/// The setter carries the same dispatch id, 101, as the getter above it, which is how COM
		/// pairs a property get and put; the string is passed in as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(101)]
		public virtual extern void set_DirectoryUpdate([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
		
		/// <summary>
		/// Int values cross the boundary as signed 32-bit integers with no conversion, so the range
		/// is -2,147,483,648 to 2,147,483,647.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(102)]
		public virtual extern int get_CacheSizeUpdate();
		
		/// <summary>
		/// In this class 102 is the cache size, but PageServerAdminClass uses 102 for
		/// MaxThreadsUpdate, so dispatch ids only have meaning within one interface and must not be
		/// copied between the two classes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(102)]
		public virtual extern void set_CacheSizeUpdate([System.Runtime.InteropServices.In()] int pVal);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(103)]
		public virtual extern int get_RefreshUpdate();
		
		/// <summary>
		/// The In attribute marks pVal as passed from caller to object only, so nothing is copied
		/// back into the argument after the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(103)]
		public virtual extern void set_RefreshUpdate([System.Runtime.InteropServices.In()] int pVal);
		
		/// <summary>
		/// MaxThreadsUpdate is 104 here but 102 in PageServerAdminClass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(104)]
		public virtual extern int get_MaxThreadsUpdate();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(104)]
		public virtual extern void set_MaxThreadsUpdate([System.Runtime.InteropServices.In()] int pVal);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(105)]
		public virtual extern int get_MaxIdleTimeUpdate();
		
		/// <summary>
		/// The Update pairs in this class take ids 101 to 106, and the read-only values start at
		/// 107.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(105)]
		public virtual extern void set_MaxIdleTimeUpdate([System.Runtime.InteropServices.In()] int pVal);
		
		/// <summary>
		/// RefreshAlwaysHitsDbUpdate is a string marshaled as a BSTR in this class but a bool in
		/// PageServerAdminClass, so code that handles both servers cannot use one type for this
		/// setting.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(106)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_RefreshAlwaysHitsDbUpdate();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(106)]
		public virtual extern void set_RefreshAlwaysHitsDbUpdate([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
		
		// get-only properties
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(107)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_Directory();
		
		/// <summary>
		/// Read-only counterpart of CacheSizeUpdate with its own id, 108, rather than 102, so
		/// reading it is a separate call to the COM object from reading CacheSizeUpdate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(108)]
		public virtual extern int get_CacheSize();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(109)]
		public virtual extern int get_Refresh();
		
		/// <summary>
		/// MaxThreads and MaxIdleTime below follow the same pattern, at 110 and 111, apart from
		/// their Update pairs at 104 and 105.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(110)]
		public virtual extern int get_MaxThreads();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(111)]
		public virtual extern int get_MaxIdleTime();
		
		/// <summary>
		/// Returned as a BSTR like its Update counterpart, not as a bool.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(112)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_RefreshAlwaysHitsDb();
		
		/// <summary>
		/// Members from 113 to 121 have getters only, so this class declares no set_ method for any
		/// of them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(113)]
		public virtual extern int get_Connections();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(114)]
		public virtual extern int get_QueuedRequests();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(115)]
		public virtual extern int get_Threads();
		
		/// <summary>
		/// TotalRequests is a signed 32-bit int, so a count above 2,147,483,647 cannot be expressed
		/// in this return type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(116)]
		public virtual extern int get_TotalRequests();
		
		/// <summary>
		/// DriveSpaceUsed and BytesTransferred are reported as 32-bit ints; any conversion to other
		/// units or wider types is left to the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(117)]
		public virtual extern int get_DriveSpaceUsed();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(118)]
		public virtual extern int get_BytesTransferred();
		
		/// <summary>
		/// ServerLoad is the one counter returned as a string rather than a number.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(119)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_ServerLoad();
		
		/// <summary>
		/// Returns a COM interface pointer marshaled as ISPageServerConnections; the runtime wraps
		/// it in a runtime callable wrapper, and a null pointer comes back as null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(120)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Admin.ISPageServerConnections get_PageServerConnection();
		
		/// <summary>
		/// HitRate is the only floating-point member in either class and is returned as a double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(121)]
		public virtual extern double get_HitRate();
		
		/// <summary>
		/// Commit has dispatch id 130, leaving a gap after 121; late-bound callers must use 130
		/// here, while Commit on PageServerAdminClass uses 120.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(130)]
		public virtual extern void Commit();
	}
	
	//---------------------------------------------
	//	Class: 		PageServerAdminClass
	//
	// This class implements the ISPageServerAdmin interface
	//
	//---------------------------------------------
	
	[System.Runtime.InteropServices.GuidAttribute("02E2FC0B-36B9-4FA8-AEFF-EA51346EAC22")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
	internal class PageServerAdminClass : AlraLios.Enterprise.Admin.ISPageServerAdmin, AlraLios.Enterprise.Admin.PageServerAdminCoclass
	{
		//
		//	ISPageServerAdmin Methods
		//
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(101)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_DirectoryUpdate();
		
		/// <summary>
		/// The setter shares id 101 with the getter above; 101 is DirectoryUpdate in both classes,
		/// unlike the ids that follow.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(101)]
		public virtual extern void set_DirectoryUpdate([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
		
		/// <summary>
		/// Here 102 is MaxThreadsUpdate, whereas CacheServerAdminClass uses 102 for CacheSizeUpdate
		/// and 104 for MaxThreadsUpdate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(102)]
		public virtual extern int get_MaxThreadsUpdate();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(102)]
		public virtual extern void set_MaxThreadsUpdate([System.Runtime.InteropServices.In()] int pVal);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(103)]
		public virtual extern int get_MaxIdleTimeUpdate();
		
		/// <summary>
		/// MaxIdleTimeUpdate is 103 here and 105 in CacheServerAdminClass; each class must keep the
		/// ids from its own interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(103)]
		public virtual extern void set_MaxIdleTimeUpdate([System.Runtime.InteropServices.In()] int pVal);
		
		// get-only properties
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(104)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_Directory();
		
		/// <summary>
		/// This class has no CacheSize, DriveSpaceUsed, ServerLoad, connection or HitRate members;
		/// its read-only getters from 104 to 111 cover directory, threads, idle time and request
		/// counters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(105)]
		public virtual extern int get_MaxThreads();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(106)]
		public virtual extern int get_MaxIdleTime();
		
		/// <summary>
		/// Counters from 107 to 111 have getters only, like their equivalents in
		/// CacheServerAdminClass, but at different ids.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(107)]
		public virtual extern int get_Connections();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(108)]
		public virtual extern int get_QueuedRequests();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(109)]
		public virtual extern int get_Threads();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(110)]
		public virtual extern int get_TotalRequests();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(111)]
		public virtual extern int get_BytesTransferred();
		
		/// <summary>
		/// Commit has id 120 here although members declared after it use 112 to 117, 121, 122, 140
		/// and 141; dispatch goes by these ids, not by declaration order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(120)]
		public virtual extern void Commit();
		
		/// <summary>
		/// The setter of DBRecordNumUpdate names its parameter plVal rather than pVal; late-bound
		/// calls go by dispatch id, not by this name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(112)]
		public virtual extern int get_DBRecordNumUpdate();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(112)]
		public virtual extern void set_DBRecordNumUpdate([System.Runtime.InteropServices.In()] int plVal);
		
		/// <summary>
		/// Read-only counterpart of DBRecordNumUpdate at 113, a separate id from the Update pair at
		/// 112.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(113)]
		public virtual extern int get_DBRecordNum();
		
		/// <summary>
		/// In this class RefreshAlwaysHitsDb is a bool, which COM interop marshals by default as a
		/// VARIANT_BOOL, not as a string as in CacheServerAdminClass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(114)]
		public virtual extern bool get_RefreshAlwaysHitsDbUpdate();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(114)]
		public virtual extern void set_RefreshAlwaysHitsDbUpdate([System.Runtime.InteropServices.In()] bool pVal);
		
		/// <summary>
		/// RefreshUpdate sits at 115 here but at 103 in CacheServerAdminClass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(115)]
		public virtual extern int get_RefreshUpdate();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(115)]
		public virtual extern void set_RefreshUpdate([System.Runtime.InteropServices.In()] int pVal);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(116)]
		public virtual extern bool get_RefreshAlwaysHitsDb();
		
		/// <summary>
		/// The read-only Refresh is 117 here and 109 in CacheServerAdminClass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(117)]
		public virtual extern int get_Refresh();

		/// <summary>
		/// The MaxProcessingTimeUpdate pair uses 121, while its read-only getter below is at 140.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(121)]
		public virtual extern int get_MaxProcessingTimeUpdate();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(121)]
		public virtual extern void set_MaxProcessingTimeUpdate([System.Runtime.InteropServices.In()] int pVal);
		
		/// <summary>
		/// Read-only getter at 140, outside the 104 to 117 run of other getters; a late-bound
		/// caller must use 140 for it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(140)]
		public virtual extern int get_MaxProcessingTime();
		
		/// <summary>
		/// AutomaticDBDisconnect follows the same layout as MaxProcessingTime: the Update pair at
		/// 122 and the read-only getter at 141.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(122)]
		public virtual extern bool get_AutomaticDBDisconnectUpdate();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(122)]
		public virtual extern void set_AutomaticDBDisconnectUpdate([System.Runtime.InteropServices.In()] bool pVal);
		
		/// <summary>
		/// Last member; the read-only value is a bool, marshaled like RefreshAlwaysHitsDb in this
		/// class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(141)]
		public virtual extern bool get_AutomaticDBDisconnect();
    }
}
