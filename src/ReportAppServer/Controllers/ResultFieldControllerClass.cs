/*
 * Declares a COM-imported class for the CLSID below whose four extern InternalCall members forward
 * field and index arguments to the COM object, keeping no managed state.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using AlraLios.ReportAppServer.DataDefModel;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5C3BD63E-754C-4F83-9F0B-B8710FDEDFD2")]
    public class ResultFieldControllerClass : ISCRResultFieldController, ResultFieldController
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int Add([In] int IndexToAdd, [In] [MarshalAs(UnmanagedType.Interface)] ISCRField Field);

        /// <summary>
        /// Unlike Add, Remove and Move take the field as a VARIANT rather than an ISCRField
        /// interface, so the marshaller accepts any value that converts to a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Field);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Move([In] [MarshalAs(UnmanagedType.Struct)] object Field, [In] int IndexToMoveTo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void AddFields([In] [MarshalAs(UnmanagedType.Interface)] Fields fields);
    }
}
