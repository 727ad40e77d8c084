/*
 * Declares a COM-imported class that managed code uses to read status values from a native admin
 * component: a cluster member list, job counts, license counts, user connection counts, and two
 * name-for-name parallel sets of build and database strings. Every member is an extern, get-only
 * property with no managed body. The runtime forwards each read to the COM object by its DispId.
 * Nothing is cached on the managed side, so each access makes a fresh call into the component.
 */
namespace AlraLios.Enterprise.Admin
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Admin;

	/// <summary>
	/// ComImport with the Guid makes `new CmsAdminClass()` create the registered native object by
	/// that class id. ClassInterfaceType.None generates no class interface, so callers reach
	/// members through ISInfoAdmin or CmsAdminCoclass.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[Guid("C5F0EF3F-CD95-433D-A676-33FD4A7E4E26")]
	internal class CmsAdminClass : ISInfoAdmin, CmsAdminCoclass
	{
		/// <summary>
		/// The returned COM pointer is wrapped as an ISStringEnum. Its DispId 0x79 starts a run of
		/// ids that rises by one per property through LicensesProcessors at 0x82.
		/// </summary>
		public virtual extern ISStringEnum ClusterMembers
		{
			// InternalCall on an extern accessor means the runtime, not IL, supplies the body by
			// dispatching to the COM object. The order of the stacked attributes has no effect.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x79)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The job counters at 0x7a–0x7e come back as raw 32-bit ints, with no managed range check,
		/// so callers see whatever the component reports.
		/// </summary>
		public virtual extern int FailedJobs
		{
			[DispId(0x7a)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern int PendingJobs
		{
			[DispId(0x7b)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern int RunningJobs
		{
			[DispId(0x7c)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern int SuccessJobs
		{
			[DispId(0x7d)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern int WaitingJobs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x7e)]
			get;
		}

		/// <summary>
		/// License counts at 0x7f–0x82 follow the same pattern: plain ints passed through
		/// unchanged.
		/// </summary>
		public virtual extern int LicensesConcurrent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x7f)]
			get;
		}

		public virtual extern int LicensesDesigners
		{
			[DispId(0x80)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern int LicensesNamedUsers
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x81)]
			get;
		}

		public virtual extern int LicensesProcessors
		{
			[DispId(0x82)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// BStr marshaling copies the returned BSTR into a managed string and releases the native
		/// one. The eight APS properties (0x85–0x8c) pair name for name with the eight unprefixed
		/// ones at 0x92–0x99.
		/// </summary>
		public virtual extern string APSBuildDate
		{
			[DispId(0x85)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern string APSDatabaseName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x86)]
			get;
		}

		public virtual extern string APSDatabaseServerName
		{
			[DispId(0x87)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern string APSDatabaseUserName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x88)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string APSDataSourceName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x89)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern string APSPrivateBuildNumber
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x8a)]
			get;
		}

		public virtual extern string APSProductVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x8b)]
			get;
		}

		public virtual extern string APSResourceVersion
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x8c)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The user counters occupy 0x8d–0x91. Each one is a separate COM call, so reading several
		/// does not yield one consistent snapshot.
		/// </summary>
		public virtual extern int UserConnectedConcurrent
		{
			[DispId(0x8d)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern int UserConnectedNamedUsers
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x8e)]
			get;
		}

		public virtual extern int UserExistingConcurrent
		{
			[DispId(0x8f)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern int UserExistingNamedUsers
		{
			[DispId(0x90)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern int UserTokenConnections
		{
			[DispId(0x91)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The unprefixed string set starts here at 0x92, directly after UserTokenConnections at
		/// 0x91.
		/// </summary>
		public virtual extern string BuildDate
		{
			[DispId(0x92)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string DatabaseName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x93)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string DatabaseServerName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x94)]
			get;
		}

		public virtual extern string DatabaseUserName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x95)]
			get;
		}

		public virtual extern string DataSourceName
		{
			[DispId(0x96)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern string PrivateBuildNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0x97)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string ProductVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0x98)]
			get;
		}

		/// <summary>
		/// 0x99 is the highest id used here. Any new member needs a DispId that matches the native
		/// dispatch interface, because the runtime calls by id rather than by name.
		/// </summary>
		public virtual extern string ResourceVersion
		{
			[DispId(0x99)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
