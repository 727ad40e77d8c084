/*
 * Exposes a COM administration object to .NET as a runtime-callable wrapper. None of its extern
 * members has a managed body, so the CLR forwards each call to the COM object named by the class
 * GUID. Logging, log path and the two sign-on flags are paired get_/set_ accessors, while the
 * request and byte statistics have getters only.
 */
namespace AlraLios.Enterprise.Admin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this GUID lets new WCSAdminClass() create the COM object by its CLSID.
    /// ClassInterface value 0 is ClassInterfaceType.None, so callers reach members through the
    /// implemented interfaces.
    /// </summary>
    [Guid("184552DE-598D-4F0E-A397-3FD49763BB33"), ComImport, TypeLibType((short) 2), ClassInterface((short) 0)]
    internal class WCSAdminClass : ISWCSAdmin, WCSAdminCoclass
    {
        /// <summary>
        /// MarshalAs Interface hands back the COM pointer wrapped as ISLogFields rather than as a
        /// plain object.
        /// </summary>
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISLogFields get_LogFields();
        /// <summary>
        /// Shares DispId 0x6b with set_Logging, which is how COM pairs a property's get and put
        /// accessors.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool get_Logging();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6d)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LogPath();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(110)]
        public virtual extern bool get_SingleSignOn();
        /// <summary>
        /// This getter and the five after it have no setters, so they are read-only here: averages
        /// and totals come back as double, request counts as int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x74)]
        public virtual extern double get_AverageBytes();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x75)]
        public virtual extern double get_AverageRequestTime();
        [DispId(0x76), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_CurrentRequests();
        [DispId(0x77), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double get_TotalBytes();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(120)]
        public virtual extern int get_TotalRequests();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x79)]
        public virtual extern double get_TotalTime();
        /// <summary>
        /// An HRESULT failure from the COM object surfaces as an exception from the interop layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(130)]
        public virtual extern void Commit();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x83)]
        public virtual extern bool get_ADSingleSignOn();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x83)]
        public virtual extern void set_ADSingleSignOn([In] bool pVal);
        /// <summary>
        /// BStr marshaling converts the managed string to a COM BSTR for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6d)]
        public virtual extern void set_LogPath([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(110)]
        public virtual extern void set_SingleSignOn([In] bool pVal);
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Logging([In] bool pVal);
    }
}
