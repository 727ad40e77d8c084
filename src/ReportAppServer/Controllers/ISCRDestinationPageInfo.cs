/*
 * Exposes four read-only values through a hidden dual COM interface: two int positions, an
 * ISCRGroupPath and a bool match flag. Each getter carries the same DispId as its property, so
 * early and late binding reach the same member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
	[Guid("72A11292-B0A3-4232-84BF-5D1DF7D9C61B")]
	public interface ISCRDestinationPageInfo
	{
		[DispId(1)]
		int PageNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)]
			get;
		}
		[DispId(2)]
		int SectionNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)]
			get;
		}
		[DispId(3)]
		AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath
		{
			[MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)][return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(4)]
		bool IsFullMatch
		{
			[MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)]
			get;
		}
	}
}
