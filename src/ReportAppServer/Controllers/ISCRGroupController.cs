/*
 * Declares the COM dual interface for editing a report's groups. It adds a group at an index,
 * either as a typed object or by field name. It also removes, moves and replaces groups, finds one
 * by its condition field and tests whether a field can be grouped on.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.DataDefModel;

    [ComImport, Guid("03e78635-9806-40ea-86fb-99b750316c55"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISCRGroupController
    {
        [DispId(1)]
        int Add([In] int IndexToAdd, [MarshalAs(UnmanagedType.Interface), In] Group Group);
        [DispId(2)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Group);
        /// <summary>
        /// Move, Remove and Modify all take the existing group as a VARIANT.
        /// </summary>
        [DispId(3)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object Group, [In] int IndexToMoveTo);
        [DispId(4)]
        void Modify([MarshalAs(UnmanagedType.Struct), In] object OldGroup, [MarshalAs(UnmanagedType.Interface), In] Group NewGroup);
        [DispId(5)]
        bool CanGroupOn([MarshalAs(UnmanagedType.Interface), In] ISCRField Field);
        [DispId(6)]
        Group FindGroup([MarshalAs(UnmanagedType.Interface), In] ISCRField ConditionField);
        /// <summary>
        /// Omitting dateCondition from C# passes the enum value 0.
        /// </summary>
        [DispId(7)]
        int AddByName([In] int IndexToAdd, [In, MarshalAs(UnmanagedType.BStr)] string fieldName, [In] CrDateConditionEnum dateCondition = 0);
    }
}
