/*
 * Exposes one publication variable mapping as read/write properties that live on the native
 * object. Each getter and setter is a separate COM call, and the wrapper keeps no copy of the
 * values.
 */
namespace AlraLios.Enterprise.Internal {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Wrapper for a single publication variable mapping.
    /// </summary>
    [TypeLibType(((short)(2)))]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("516FD75C-78CF-441B-A0E5-AEB32E22B5B3")]
    public class PubDocumentVariableMappingClass : ISPubDocumentVariableMapping, PubDocumentVariableMapping {
        /// <summary>
        /// These string properties are marshalled as plain strings, and the wrapper does no
        /// checking of them.
        /// </summary>
        public virtual extern string MultilingualUniverseCUID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern string MultilingualVariableID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern int ProfileID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern string SubreportName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern string VariableName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// m_Impl is declared as a string here, while the collection wrapper declares its own
        /// m_Impl as an int.
        /// </summary>
        public virtual extern string m_Impl { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Hidden member that attaches this mapping to a publication InfoObject passed as a COM
        /// interface.
        /// </summary>
        [DispId(6)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPublicationInfo([In()] [MarshalAs(UnmanagedType.Interface)] InfoObject pISPubInfo);
    }
}
