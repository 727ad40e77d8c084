/*
 * Declares a COM helper that takes an object and a BSTR naming an interface and returns an
 * IDispatch object. GetInterface is its default member, under dispatch id 0.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[GuidAttribute("5634E4B7-F15E-4D9B-A10C-53570B5A4127")]
	[TypeLibTypeAttribute(4176)]
	[DefaultMemberAttribute("GetInterface")]
	public interface ISScriptingHelper
	{
		[DispIdAttribute(0), MethodImpl(MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetInterface([In] [MarshalAs(UnmanagedType.IDispatch)] object CurrentInterface, [In] [MarshalAs(UnmanagedType.BStr)] string InterfaceToObtain);
	}
}
