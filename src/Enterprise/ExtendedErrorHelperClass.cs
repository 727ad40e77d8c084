/*
 * Wraps a COM class whose single method returns an extended error object. The runtime supplies the
 * method body and forwards each call to the COM object created from the class id in the Guid.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, TypeLibType((short) 11), DefaultMember("GetEnterpriseError"), ClassInterface(ClassInterfaceType.None), Guid("0D1D15C2-C958-11D3-9C02-00902719148B")]
    internal class ExtendedErrorHelperClass : ISExtendedErrorHelper, ExtendedErrorHelperCoclass
    {
        /// <summary>
        /// DispId 0 matches the DefaultMember attribute, so late-bound callers reach this method as
        /// the default member.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISExtendedErrorInfo GetEnterpriseError();
    }
}
