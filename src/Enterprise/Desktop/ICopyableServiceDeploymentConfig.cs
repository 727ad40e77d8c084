/*
 * Declares a COM dual interface whose CopyTo passes an ISProperties reference in and out as a COM
 * interface, so the native implementation can fill or replace the caller's reference.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop
{
    [ComImport(), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), GuidAttribute("F31072F6-4A3D-4571-BA7C-E598E87F643B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    internal interface ICopyableServiceDeploymentConfig
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void CopyTo([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISProperties ppIProperties);
    }


}
