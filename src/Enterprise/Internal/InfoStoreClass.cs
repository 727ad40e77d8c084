/*
 * Declares a managed class bound to a COM class by its GUID, so constructing it with new asks COM
 * to create that object. None of the members has a managed body: each is extern with InternalCall,
 * and the runtime forwards the call to the COM object through the interfaces the class lists. Most
 * methods take or return InfoObjects. A collection obtained from Query or NewInfoObjectCollection
 * has the same type that Commit, CommitBatch, Schedule, SendTo, DeliverToInbox, ImportObjects and
 * UnlockNow accept.
 */
namespace AlraLios.Enterprise.Internal {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    [TypeLibType(((short)(2)))]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1BFB8F65-59B4-4319-A921-2AF3B0A84CE7")]
    public class InfoStoreClass : ISInfoStore, InfoStore {
        /// <summary>
        /// These four read-only properties are answered by the COM object on each access, because
        /// no field on the managed side holds them.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISInfoObjects DerivedKeys { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISEnterpriseSession EnterpriseSession { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISPluginManager PluginManager { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern int SessionFolderID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// The query text is marshalled as a COM BSTR, and the result comes back as a COM interface
        /// pointer typed as InfoObjects.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern InfoObjects Query([In()] [MarshalAs(UnmanagedType.BStr)] string Query);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Commit([In()] [MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Schedule([In()] [MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern InfoObjects NewInfoObjectCollection();
        
        [DispId(5)]
        [TypeLibFunc(((short)(65)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Properties NewPropertyCollection80();
        
        /// <summary>
        /// Reserved is optional, so callers may omit it and get the default declared here; the
        /// value is sent as a BSTR. NewPropertyCollection80 yields the same Properties type but
        /// takes no argument.
        /// </summary>
        [DispId(11)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Properties NewPropertyCollection([In()] [MarshalAs(UnmanagedType.BStr)] string Reserved = "");
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitBatch([In()] [MarshalAs(UnmanagedType.Interface)] InfoObjects pISICol);
        
        /// <summary>
        /// Takes no arguments, so the ID it returns comes from state held by the COM object at the
        /// time of the call, not from any input.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetLastFailedObjectID();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendTo([In()] [MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        
        [DispId(17)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImportObjects([In()] [MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeliverToInbox([In()] [MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnlockNow([In()] [MarshalAs(UnmanagedType.Interface)] InfoObjects pInfoObjects);
        
        /// <summary>
        /// Unlike its neighbours, this takes a single InfoObject rather than a collection, and it
        /// returns an IDCollection.
        /// </summary>
        [DispId(30)]
        [TypeLibFunc(((short)(65)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDCollection GetDeliverToInboxPrincipals([In()] [MarshalAs(UnmanagedType.Interface)] InfoObject pAppObj);
        
        /// <summary>
        /// The argument is typed object and marshalled as a VARIANT, so the COM side, not the C#
        /// compiler, decides which values it accepts.
        /// </summary>
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern InfoObjectsCollections BatchQuery([In()] [MarshalAs(UnmanagedType.Struct)] object bstrStringArray);
    }
}
