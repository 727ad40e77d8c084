/*
 * Declares a COM interface whose one method, Next, passes a chunk of bytes as a VARIANT and
 * returns an int.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[GuidAttribute("8B039149-7CD2-4107-B5EB-940241D4B3C8")]
	[TypeLibTypeAttribute(4688)]
	public interface ISStreamingUploadSupport
	{
		[DispIdAttribute(1), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		int Next([In] [MarshalAs(UnmanagedType.Struct)] object bytes);
	}
}
