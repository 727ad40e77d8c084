using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using AlraLios.Enterprise;			
using AlraLios.Enterprise.Internal;


namespace AlraLios.Enterprise.Desktop.Internal 
{
    /// <summary>
    /// Format option setup interface. The GUID and DispIds must match the COM type library for
    /// calls to bind.
    /// </summary>
    [ComImport, TypeLibType(0x1040), Guid("E0AC29F1-6F96-11D3-802F-00A0C9DA514D")]
    public interface ISReportFormatOptions
	{
        /// <summary>
        /// The object passes as a raw IUnknown, so any COM object can go through without a specific
        /// interface.
        /// </summary>
        [DispId(0xf3), MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtraObject([In, MarshalAs(UnmanagedType.IUnknown)] object extraObject);
        /// <summary>
        /// Passes the info object, its properties and a locale in one call, in this parameter
        /// order. The locale crosses as a plain 32-bit int.
        /// </summary>
        [DispId(0x107), MethodImpl(MethodImplOptions.InternalCall)]
        void SetObjects([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pInfoObj, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.Properties pProps, [In] int llocale);
    }
}
