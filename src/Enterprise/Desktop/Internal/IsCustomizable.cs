namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using AlraLios.Enterprise.Internal;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [InterfaceType(1), ComImport, TypeLibType((short) 0x10), Guid("9F8964BD-67ED-4E1D-852B-B8AA4C844618")]
    public interface IsCustomizable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Populate([In, MarshalAs(UnmanagedType.Interface)] ReportRefreshOptions pRefreshOptions, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Properties ppPropBag);
    }
}
