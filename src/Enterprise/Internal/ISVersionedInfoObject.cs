/*
 * Declares a single-method dual COM interface. UpdateInfoObject passes a CeEnterpriseVersion value
 * to the COM object and returns nothing, so a failure surfaces only as a COM exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[Guid("3AA085C5-96F4-4730-B270-0C6CAFB1E782"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISVersionedInfoObject
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void UpdateInfoObject([In] CeEnterpriseVersion ver);
	}
}
