namespace AlraLios.Enterprise.Admin {
    using System;
    using System.Collections;
    using System.Collections.Generic;


	#region Interface ISJobServerAdmin
	/// <summary>
	/// Managed view of the job server admin that the wrapper classes implement; MaxJobs is the only
	/// writable setting.
	/// </summary>
	public interface ISJobServerAdmin {
		int MaxJobs {
    		get; 
    		set;
		}
		void Commit();
		string ObjectTypeName {
    		get; 
		}
		string DLLName {
    		get; 
		}
		int CurrentJobs {
    		get; 
		}
		int TotalJobs {
    		get; 
		}
		int FailedCreated {
    		get; 
		}
		string TempDir {
    		get; 
		}
		int ProcType {
    		get; 
		}
		JobServerDestinations Destinations {
    		get; 
		}
	}
	#endregion


	#region Interface ISJobServerDestinations
	/// <summary>
	/// Managed collection view; enumeration comes from the wrapper class, not this interface.
	/// </summary>
	public interface ISJobServerDestinations {
		JobServerDestination this[object index] {
    		get; 
		}
		int Count {
    		get; 
		}
	}
	#endregion


	#region Interface ISJobServerDestination
	public interface ISJobServerDestination {
		bool Enabled {
    		get; 
    		set;
		}
		string Name {
    		get; 
		}
		DestinationOptions PluginInterface {
    		get; 
		}
	}
	#endregion
}

namespace AlraLios.Enterprise.Admin.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
	
    /// <summary>
    /// Native dual interface; only Commit is declared, at dispatch id 0x6e, which matches dispatch
    /// id 110 on the class.
    /// </summary>
    [ComImport]
    [GuidAttribute("71FA3ECD-6B86-11D3-A634-00902741EFB8")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16) ((System.Runtime.InteropServices.TypeLibTypeFlags) ((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]

    public interface ISJobServerAdmin
    {
        [System.Runtime.InteropServices.DispIdAttribute(0x6e)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Commit();
        // Members the wrappers call that the type library import left out.
        int CurrentJobs { get; }
        AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations Destinations { get; }
        string DLLName { get; }
        int FailedCreated { get; }
        int MaxJobs { get; set; }
        string ObjectTypeName { get; }
        int ProcType { get; }
        string TempDir { get; }
        int TotalJobs { get; }
    }

    [ComImport]
    [GuidAttribute("A883BC02-610D-11D5-AD65-0002B3115FDC")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]

    public interface ISJobServerDestinations : System.Collections.IEnumerable
    {
        /// <summary>
        /// Hidden enumerator members; callers are expected to use GetEnumerator instead.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out JobServerDestination Destinations, out int NumberReturned);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(1610743809)]
        void Reset();
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void Skip([In] int NumProps);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        JobServerDestinations Clone();
        /// <summary>
        /// Dispatch id -4 is the standard new-enum member; the custom marshaler turns the native
        /// enumerator into a managed IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        AlraLios.Enterprise.Admin.Internal.ISJobServerDestination this[object p0] { get; }
    }

#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
    /// <summary>
    /// Runtime class for the admin object; exposes only Commit directly.
    /// </summary>
    [ComImport]
    [Guid("B67143AB-3DB6-498E-AAD3-B2E2551229FA")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class JobServerAdminClass
        : ISJobServerAdmin, JobServerAdmin
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(110)]
        public virtual extern void Commit();
    }
#endif

#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
    /// <summary>
    /// Runtime class for the destinations collection; its dispatch ids must match the interface's
    /// for late-bound calls to reach the same members.
    /// </summary>
    [ComImport]
    [Guid("0EB4389A-4993-4F58-8997-91314C4599F5")]
    [ClassInterface(ClassInterfaceType.None)]
    public class JobServerDestinationsClass
        : ISJobServerDestinations, JobServerDestinations, System.Collections.IEnumerable
    {
     	[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    	[DispId(1610743808)]
    	[MethodImpl(MethodImplOptions.InternalCall)]
    	public virtual extern void Next(
    		[In] int NumRequested, 
    		[MarshalAs(UnmanagedType.Interface)] out JobServerDestination Destinations,
    		out int NumberReturned);
    	
    	[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    	[MethodImpl(MethodImplOptions.InternalCall)]
    	[DispId(1610743809)]
    	public virtual extern void Reset();
    	
    	[DispId(1610743810)]
    	[MethodImpl(MethodImplOptions.InternalCall)]
    	[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    	public virtual extern void Skip([In] int NumProps);
    	
    	[DispId(1610743811)]
    	[MethodImpl(MethodImplOptions.InternalCall)]
    	[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    	[return: MarshalAs(UnmanagedType.Interface)]
    	public virtual extern JobServerDestinations Clone();
    	
    	[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    	[DispId(-4)]
    	[MethodImpl(MethodImplOptions.InternalCall)]
    	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    	public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
#endif
}
