/*
 * Declares a COM interface that the runtime binds to an existing COM object through a runtime
 * callable wrapper. It exposes three read-only properties: a BSTR string, a VARIANT-marshaled
 * object and an interface pointer. Each is reached through its vtable slot or its DispId from 101
 * to 103.
 */
#pragma warning disable 1591

namespace AlraLios.Enterprise.Desktop
{
	/// <summary>
	/// The GUID must equal the interface ID that the native object accepts in QueryInterface, or a
	/// cast of the wrapper to this type fails.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("6E1716C0-3F21-11D5-AD56-0003471250E1")]
	[System.Runtime.InteropServices.ComImport()]
	internal interface ISWebView
	{
		[System.Runtime.InteropServices.DispIdAttribute(101)]
		string MimeType
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(101)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		[System.Runtime.InteropServices.DispIdAttribute(102)]
		object ByteStream
		{
			// UnmanagedType.Struct makes the value arrive as a VARIANT converted to a managed
			// object, so callers must cast it or test its runtime type.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(102)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}

		[System.Runtime.InteropServices.DispIdAttribute(103)]
		AlraLios.Enterprise.ISStreamingFile StreamingFile
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(103)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}
}
