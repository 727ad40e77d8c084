/*
 * COM class for one recent-document entry with an integer ID, a last-access DateTime and a kind
 * string; each getter is an extern stub that the runtime forwards to the COM object.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;

	[ComImport, Guid("FEF24980-060E-49F2-B9AF-DF8F6CAD6AA1"), ClassInterface(ClassInterfaceType.None)]
	public class RecentDocumentClass: ISRecentDocument, RecentDocument
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern int GetID();

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern DateTime GetLastAccessed();

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetKind();
	}
}
