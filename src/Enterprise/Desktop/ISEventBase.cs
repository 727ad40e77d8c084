/*
 * Exposes a native COM event object to managed code: the runtime wraps the object named by the
 * Guid and forwards each property call by its DispId, passing strings as BSTRs. EventName,
 * Description and EventType can be read and written, while the three sub-event properties are
 * read-only and return further COM interfaces.
 */
namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means no managed code implements this interface, so the Guid must match the native
    /// interface for a cast to succeed.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("7119556B-3499-48D1-8644-A2AC921CC339")]
    internal interface ISEventBase
    {
        /// <summary>
        /// The DispId on each property must match the native member, or calls reach the wrong
        /// member.
        /// </summary>
        [DispId(0x65)]
        string EventName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x66)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x67)]
        CeEventType EventType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)] [param: In] set; }

        /// <summary>
        /// Has only a getter; the result comes back as a COM interface pointer wrapped for managed
        /// use.
        /// </summary>
        [DispId(0x68)]
        ISFileEvent FileEvent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x69)]
        ISUserEvent UserEvent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x69)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6a)]
        ISScheduleEvent ScheduleEvent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
