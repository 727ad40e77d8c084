/*
 * Wraps a creatable COM class (type flag 2), so new InfoStoreClass() asks COM for the object
 * registered under this GUID. Every member then forwards to that object through the interfaces the
 * class lists. Several members return ISInfoObjects and most of the others take one, so a
 * collection obtained from one call can be passed straight to another. The class holds no fields,
 * so anything that persists between calls, including the int GetLastFailedObjectID returns, is
 * kept by the COM object.
 */
namespace AlraLios.Enterprise {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("3A75C8B0-C654-4C83-B8DE-407BDDC493DA")]
    internal class InfoStoreClass : ISInfoStore, AlraLios.Enterprise.InfoStoreCoclass {
        
        /// <summary>
        /// Takes the same ISInfoObjects type that Query and NewInfoObjectCollection return, so
        /// their results can be passed in directly, marshalled as a COM interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Commit([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ISInfoObjects InfoObjects);
        
        /// <summary>
        /// Hidden, restricted placeholder (flag 65) with no arguments or result. Late-bound callers
        /// reach each member by its DISPID rather than by declaration position, so these numbers
        /// must stay as they are.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void __Z__________Reserved6();
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void __Z__________Reserved7();
        
        /// <summary>
        /// Flag 64 hides this from type-library browsers without restricting it, unlike the
        /// reserved members. The argument may be left out, and the C# default shown is then sent as
        /// a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISProperties NewPropertyCollection([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Reserved = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnlockNow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ISInfoObjects pInfoObjects);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void __Z__________Reserved2_1_();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void __Z__________Reserved1();
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SendTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ISInfoObjects InfoObjects);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void __Z__________Reserved4_1_();
        
        /// <summary>
        /// Takes the collection in one call, in the same ISInfoObjects form as Commit, rather than
        /// one object at a time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CommitBatch([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ISInfoObjects pISICol);
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void __Z__________Reserved5_1_();
        
        /// <summary>
        /// The argument travels as a VARIANT, and a boxed managed string[] is marshalled as a
        /// SAFEARRAY of BSTRs. For example, three query strings become one three-element array. The
        /// result comes back as an ISInfoObjectsCollection, a different type from what Query
        /// returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISInfoObjectsCollection BatchQuery([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object bstrStringArray);
        
        /// <summary>
        /// Takes no input, so the int it returns reflects state held by the COM object from earlier
        /// calls on this store.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetLastFailedObjectID();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Schedule([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ISInfoObjects InfoObjects);
        
        /// <summary>
        /// Takes no arguments and returns the same ISInfoObjects type as Query, giving a collection
        /// that did not come from a query string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISInfoObjects NewInfoObjectCollection();
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeliverToInbox([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ISInfoObjects InfoObjects);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void __Z__________Reserved3_1_();
        
        /// <summary>
        /// The query text crosses as a BSTR and is interpreted by the COM object. The returned
        /// ISInfoObjects is the type the other members accept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISInfoObjects Query([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Query);
    }
}
