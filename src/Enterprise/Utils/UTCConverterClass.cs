/*
 * Binds a COM class, located by its GUID, so that calling ConvertToUTC passes a DateTime and
 * CeTimeZone to the COM object and returns its string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Utils
{
	[Guid("C4614B1C-58A7-455E-9334-6CEE69064A8A"), ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	internal class UTCConverterClass : ISUTCConverter, UTCConverterCoclass
	{
		/// <summary>
		/// It has no managed body; COM interop forwards the call and marshals the result from a
		/// BSTR.
		/// </summary>
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ConvertToUTC([In] DateTime DateTime, [In] CeTimeZone CurrentTimeZone);
	}
}
