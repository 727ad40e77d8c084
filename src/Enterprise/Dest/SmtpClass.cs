namespace AlraLios.Enterprise.Dest
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the object
    /// only through the four listed interfaces; FCanCreate marks the coclass as creatable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("FFCA8CAE-1D0F-4CE7-AFFB-8386788A3882"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    internal class SmtpClass : ISDestinationPlugin, SmtpCoclass, ISDesktopPlugin, ISInfoObject
    {
        /// <summary>
        /// DispId values fix the dispatch numbers that late-bound IDispatch callers use for these
        /// two members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISProperties get_Properties();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_ScheduleOptions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISInfoObject get_InfoObject();
        /// <summary>
        /// The bool parameters here and in Initialize carry no MarshalAs, so COM interop passes
        /// them as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareForCommit(bool bNewObject);
        /// <summary>
        /// DefaultImplementation goes to the COM object as an interface pointer together with the
        /// newObject flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ISInfoObject DefaultImplementation, [In] bool newObject);
        /// <summary>
        /// An explicit ISInfoObject implementation, so this getter is bound apart from the public
        /// get_Properties above and is reachable only through an ISInfoObject reference.
        /// </summary>
        extern ISProperties ISInfoObject.Properties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// TypeLibFunc 0x41 combines FRestricted and FHidden, so object browsers hide these members
        /// and macro languages cannot call them; they stay declared because the implemented
        /// interface lists them.
        /// </summary>
        [TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void __n62f10974ba55201699be7767();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41)]
        public virtual extern void __nb88ab9d71e181810bfc2fee2();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ParentID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Title();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Title([In, MarshalAs(UnmanagedType.BStr)] string pbstrTitle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Description([In, MarshalAs(UnmanagedType.BStr)] string pDescripction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Instance();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CeLocale get_Locale();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISActions get_Actions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISInfoObjects get_ParentInfoObjects();
        /// <summary>
        /// The CePictureState argument defaults to 0 when omitted, and the result comes back as a
        /// VARIANT because UnmanagedType.Struct is applied to an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Picture([In] CePictureState RequestedPicture = 0);
        /// <summary>
        /// WindowHandle crosses as a 32-bit int, and Argument is marshalled as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoAction([In] int WindowHandle, [In] int ActionID, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISFiles get_Files();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISSchedulingInfo get_SchedulingInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISProcessingInfo get_ProcessingInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISSecurityInfo get_SecurityInfo();
        /// <summary>
        /// The Optional attribute lets callers leave out InterfaceName; the result is an IDispatch
        /// pointer exposed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41)]
        public virtual extern void __n8ee2a5cb5d62845c1445d24d();
        /// <summary>
        /// This overloads object.Equals instead of overriding it, so only calls typed with an
        /// ISInfoObject argument reach the COM comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Equals([In, MarshalAs(UnmanagedType.Interface)] ISInfoObject pTargetObj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CUID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_GUID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_RUID();
        /// <summary>
        /// Writes the same value that get_ParentID reads back; the parameter name follows the COM
        /// out-parameter style, but here it is an input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentID([In] int plParID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ParentCUID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ProgID();
        /// <summary>
        /// The object type comes back as a plain int, not as an enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ObjectType();
    }
}
