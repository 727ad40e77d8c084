/*
 * Declares a hidden IUnknown-only COM interface whose one method, Initialize, passes a
 * ReportAppSession to the object behind it. With no IDispatch, it is reached only through the
 * vtable.
 */
namespace AlraLios.ReportAppServer.ClientDoc
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("13068A2B-08A6-495A-A31F-A0D89E6F4CEA"), TypeLibType(TypeLibTypeFlags.FHidden), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISReportAppService
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([MarshalAs(UnmanagedType.Interface), In] ReportAppSession newVal);
    }
}
