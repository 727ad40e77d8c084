/*
 * Exposes a COM administrative object to managed code. Every property and method is an extern stub
 * with no managed body; the .NET runtime's COM interop supplies each one by forwarding the call to
 * the underlying COM object. Settings have paired getters and setters. The counters at DispIds 109
 * to 112 have getters only.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Admin
{
	/// <summary>
	/// ComImport, FCanCreate and the Guid together let managed code construct this class with new,
	/// which asks COM to create the object registered under that CLSID. ClassInterfaceType.None
	/// means no class interface is generated, so callers reach the members through the two
	/// implemented interfaces.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("BC6F5318-500D-4C5A-8329-0AEC286C4861")]
	internal class ReportAppServerAdminClass : ISReportAppServerAdmin, ReportAppServerAdminCoclass
	{
        /// <summary>
        /// Each DispId gives a member the numeric identifier used for IDispatch late binding. Each
        /// accessor repeats its property's number so that reads and writes resolve to the same
        /// dispatch member. Changing a number would send calls to a different member of the COM
        /// object.
        /// </summary>
        [DispId(101)]
		public virtual extern int MaxNumOfRecords
		{
			[DispId(101)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(101)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(102)]
		public virtual extern int RowsetBatchSize
		{
			[DispId(102)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(102)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(103)]
		public virtual extern int NumOfBrowsingRecords
		{
			[DispId(103)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(103)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(104)]
		public virtual extern bool EnablePushDownGroupBy
		{
			[DispId(104)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(104)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(105)]
		public virtual extern bool EnableSelectDistinctRecords
		{
			[DispId(105)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(105)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(106)]
		public virtual extern bool EnableAsyncQuery
		{
			[DispId(106)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			// Attribute order on an accessor has no effect; only the DispId value matters for
			// dispatch.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(106)]
			set;
		}

		[DispId(107)]
		public virtual extern int AgentTimeout
		{
			[DispId(107)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(107)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(108)]
		public virtual extern bool UseInprocAgent
		{
			// FHidden marks both accessors as hidden in the type library, so type browsers omit
			// them, but callers can still invoke them.
			[DispId(108)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(108)]
			set;
		}

		/// <summary>
		/// This counter and the three that follow have no setter, so assigning any of them from
		/// managed code is a compile-time error.
		/// </summary>
		[DispId(109)]
		public virtual extern int CurrentDocumentCount
		{
			[DispId(109)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(110)]
		public virtual extern int TotalDocumentCount
		{
			[DispId(110)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(111)]
		public virtual extern int CurrentAgentCount
		{
			[DispId(111)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		[DispId(112)]
		public virtual extern int TotalAgentCount
		{
			[DispId(112)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Commit is the only method here. Like the accessors, it has no managed body and runs
		/// entirely inside the COM object.
		/// </summary>
		[DispId(113)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Commit();

		[DispId(114)]
		public virtual extern bool AutomaticDBDisconnect
		{
			[DispId(114)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(114)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(115)]
		public virtual extern int MaxReportJobs
		{
			[DispId(115)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(115)]
			set;
		}

		/// <summary>
		/// Every int member here crosses to COM as a 32-bit signed value. No range is checked on
		/// the managed side, so any limit, such as on negative or zero minutes, can only come from
		/// the COM object.
		/// </summary>
		[DispId(116)]
		public virtual extern int MinutesBetweenDBRefresh
		{
			[DispId(116)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(116)]
			set;
		}
	}
}
