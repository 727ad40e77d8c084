/*
 * Declares a hidden base COM interface that exposes only the report parameter collection at DispId
 * 101, which ISReportBase redeclares first to keep its vtable slots aligned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop
{
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
  [Guid("9E295D82-5B0E-11D3-A5F8-00A0C9A40F1D")]
  public interface ISSupportReportParameters
  {
    [DispId(101)]
    ISReportParameters ReportParameters { [DispId(101), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
