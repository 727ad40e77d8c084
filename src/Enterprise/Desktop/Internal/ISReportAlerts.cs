/*
 * COM interop view of a report-alert collection, stepped either by COM cursor calls or by a .NET
 * enumerator.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport, Guid("C03A6534-8789-40B0-9FA5-0274AA8643D7")]
	[TypeLibType((short)0x1040)]
	public interface ISReportAlerts : System.Collections.IEnumerable
	{
		/// <summary>
		/// plNumRet gives how many alerts came back, which may be fewer than lNumReq once the end
		/// is reached.
		/// </summary>
		[DispId(0x60020000), TypeLibFunc((short)1)]
		void Next([In] int lNumReq, [Out, MarshalAs(UnmanagedType.Interface)] out ReportAlert ppReportAlert, out int plNumRet);
		[DispId(0x60020001), TypeLibFunc((short)1)]
		void Reset();
		[DispId(0x60020002), TypeLibFunc((short)1)]
		void Skip([In] int NumAlerts);
		[DispId(0x60020003), TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportAlerts Clone();
		/// <summary>
		/// The custom marshaler wraps the returned COM enumerator as an IEnumerator, so foreach
		/// works on this interface.
		/// </summary>
		[DispId(-4), TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		// Members the wrappers call that the type library import left out.
		string Body { get; set; }
		/// <summary>
		/// Typed object, so callers must convert the result themselves.
		/// </summary>
		object Count { get; }
		object this[object p0] { get; }
	}
}
