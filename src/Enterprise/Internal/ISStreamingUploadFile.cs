/*
 * Declares a one-method dual COM interface. PutContent sends its argument as a VARIANT, so a
 * managed byte array passed here crosses as a SAFEARRAY inside that VARIANT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[Guid("73F17D70-6E83-414E-BD5F-97AC719A84ED"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISStreamingUploadFile
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PutContent([In, MarshalAs(UnmanagedType.Struct)] object pBytes);
	}
}
