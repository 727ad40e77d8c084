/*
 * Declares a creatable COM class that reports a batch result as three read-only values: failed
 * items, failure codes and untried items. Every body is extern and supplied by the runtime, which
 * forwards the call to the COM object.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("F5141831-7896-11D4-AD1C-009027A77082")]
    internal class BatchErrorInfoClass : ISExtBatchErrInfo, BatchErrorInfoCoclass
    {
        [DispId(0x60020003), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void __Z__________Reserved1_1_();
        [DispId(0x60020000)]
        public virtual extern object FailedItems { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x60020001)]
        public virtual extern object FailureCodes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x60020002)]
        public virtual extern object UntriedItems { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    }
}
