/*
 * A runtime-callable wrapper whose members all forward, by DispId, to a native plug-in object, so
 * no logic runs in managed code. Initialize gives the plug-in its inner object. PrepareForCommit
 * and AfterCommit take the same new-object flag, so the plug-in can tell creation from update on
 * both sides of a save. Delete also has a Prepare and After pair, while copy and send-to have only
 * a Prepare step.
 */
namespace AlraLios.Enterprise.Internal {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Wraps the plug-in outer object. The native side calls the Prepare and After methods around
    /// save, copy, delete and send actions.
    /// </summary>
    [TypeLibType(((short)(528)))]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("57385A7F-2362-429E-B20D-EF6B928661B0")]
    public class OuterInfoObjectClass : ISDesktopPluginEx, OuterInfoObject {
        /// <summary>
        /// Importing has both a native getter and setter, and no value is stored here, so each read
        /// or write is its own COM call.
        /// </summary>
        public virtual extern System.Boolean Importing { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern AlraLios.Enterprise.Internal.ISInfoObject InfoObject { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern System.Boolean IsUnmanagedDestinationSupported { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The int index is passed straight to the native getter, which decides what string comes
        /// back.
        /// </summary>
        public virtual extern System.String this[System.Int32 p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// bNewObject tells the plug-in whether the commit creates the object rather than updating
        /// an existing one.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareForCommit(bool bNewObject);
        
        /// <summary>
        /// DefaultImplementation is the inner object that the plug-in wraps.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] InfoObject DefaultImplementation, [In()] bool newObject);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddSecurity([In()] [MarshalAs(UnmanagedType.Interface)] DesktopPluginSecurity PluginSecurity);
        
        /// <summary>
        /// The error bag arrives as a COM interface, and the native side builds the message and
        /// returns it as a BSTR.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string FormatJobServerError([In()] [MarshalAs(UnmanagedType.Interface)] Properties ErrorPropertyBag);
        
        /// <summary>
        /// Both flags are plain bools, and the wrapper applies no rule that links them.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareForCopy(bool bNeedFileCopy, bool bCopyWithinCluster);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareForDelete();
        
        /// <summary>
        /// Pass the same bNewObject value that was given to PrepareForCommit for that save.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AfterCommit(bool bNewObject);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AfterDelete();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareForSendTo();
    }
}
