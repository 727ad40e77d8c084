/*
 * Declares a dual COM interface for reading a file in chunks. OpenFile and CloseFile are
 * runtime-forwarded COM calls, and NextChunk, which has no DispId, returns each chunk as an object
 * converted from a VARIANT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[Guid("FB0322ED-F808-4C85-93E8-679318C468CF"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISStreamingFile
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OpenFile();
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CloseFile();
		// Members the wrappers call that the type library import left out.
		object NextChunk { get; }
	}
}
