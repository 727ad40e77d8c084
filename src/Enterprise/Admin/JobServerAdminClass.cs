/*
 * Exposes a COM class to managed code. Because the class is marked ComImport with a fixed class
 * ID, creating it makes the runtime activate the registered COM object. Each extern member marked
 * InternalCall is forwarded to that object's ISJobServerAdmin implementation instead of to a
 * managed body. Only MaxJobs can be written; the other properties are read-only.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Admin
{
	[ComImport, Guid("183E091C-8E6D-4C42-BE67-7A90CE7D7F95"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	internal class JobServerAdminClass : ISJobServerAdmin, JobServerAdminCoclass
	{
		/// <summary>
		/// DispId values 101 through 110 are the dispatch identifiers used by late-bound callers,
		/// so each must match the COM type's own numbering.
		/// </summary>
		[DispId(101)]
		public extern virtual int MaxJobs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(102)]
		public extern virtual string ObjectTypeName
		{
			// String results arrive as BSTRs, which the marshaler converts to managed strings.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(103)]
		public extern virtual string DLLName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(104)]
		public extern virtual int CurrentJobs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(105)]
		public extern virtual int TotalJobs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(106)]
		public extern virtual int FailedCreated
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(107)]
		public extern virtual string TempDir
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(108)]
		public extern virtual int ProcType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(109)]
		public extern virtual ISJobServerDestinations Destinations
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(110)]
		public extern virtual void Commit();
	}
}
