/*
 * Declares a COM interface to a calendar implemented outside .NET; calls go through the runtime's
 * COM interop, dates are passed as separate day, month and year integers, and groups are
 * identified by integer IDs.
 */
namespace AlraLios.Enterprise.Desktop
{
    using AlraLios.Enterprise;
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x1040 combines the Dual and Dispatchable flags, so the interface can be called
    /// through its vtable or by DispId.
    /// </summary>
    [ComImport, TypeLibType(0x1040), Guid("94FAA01D-F58D-4611-97ED-2824CD3D2B25")]
    internal interface ISCalendarBase
    {
        [DispId(101)]
        ISBusinessCalendarDays Days { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        bool RunDay([In] int inDay, [In] int inMonth, [In] int inYear);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        void Remove([In] int inStartDay, [In] int inStartMonth, [In] int inStartYear, [In] int inEndDay, [In] int inEndMonth, [In] int inEndYear);
        [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveGroup(int GroupID);
        /// <summary>
        /// IndexerName exposes this date-keyed indexer to COM as a property named GroupIDs.
        /// </summary>
        [IndexerName("GroupIDs"), DispId(0x69)]
        ISGroupIDs this[[In] int inDay, [In] int inMonth, [In] int inYear] { [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// SpecialName marks this as the getter of a parameterized GroupDescriptions property,
        /// which C# can only declare as a method.
        /// </summary>
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        ISGroupDescriptions get_GroupDescriptions([In] int GroupID);
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)]
        bool MoreThanOneDay([In] int GroupID);
    }
}
