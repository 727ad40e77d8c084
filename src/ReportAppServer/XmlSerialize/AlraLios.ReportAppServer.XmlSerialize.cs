/*
 * Declares persistence option values and a managed wrapper for a COM serialization-context class.
 * The class has no managed method bodies: creating it with new makes the runtime activate the COM
 * class registered under its GUID, and each extern method call is forwarded by the runtime to that
 * COM object. Its members pair integer IDs with objects passed as raw IUnknown references, both by
 * plain ID and by content ID.
 */
namespace AlraLios.ReportAppServer.XmlSerialize
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The nonzero values are distinct powers of two, so they can be OR-ed together; Default (0)
    /// sets no bit, so testing it against any mask gives false.
    /// </summary>
    public enum XmlPersistOptionEnum
    {
        XmlPersistOption_Default = 0,
        XmlPersistOption_NullValue = 1,
        XmlPersistOption_ContentID = 2,
        XmlPersistOption_DefaultVersion = 4
    }

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM clients
    /// reach this object only through the interfaces it implements; FCanCreate marks the class as
    /// creatable.
    /// </summary>
    [Guid("4BD59270-0A4F-4E42-AC22-0AFB82A7DD93"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class XmlSerializationContextClass : ISAXmlSerializationContext, XmlSerializationContext, ISXmlSerializationContext
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// The return value comes back as a bare IUnknown reference rather than as a VARIANT or
        /// IDispatch, so the caller must cast it to the interface it expects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetObject([In] int nID);
        /// <summary>
        /// The parameter is passed to the COM side as the object's IUnknown pointer, and the result
        /// is an int ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetObjectID([In, MarshalAs(UnmanagedType.IUnknown)] object pObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved0();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved1();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved2();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved3();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved4();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved5();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved6();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved7();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved8();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reserved9();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int LookupObjectContentID([In, MarshalAs(UnmanagedType.IUnknown)] object pObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetObject([In] int nID, [In, MarshalAs(UnmanagedType.IUnknown)] object pObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetObjectByContentID([In] int nID, [In, MarshalAs(UnmanagedType.IUnknown)] object pObject);
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetObjectByContentID([In] int nID);
        /// <summary>
        /// These explicit implementations give ISXmlSerializationContext its own Reset,
        /// GetObjectID, GetObject and SetObject entries. Calls made through that interface land
        /// here instead of on the public virtual methods, and the runtime routes both sets to the
        /// COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISXmlSerializationContext.Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int ISXmlSerializationContext.GetObjectID([In, MarshalAs(UnmanagedType.IUnknown)] object pObject);
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern object ISXmlSerializationContext.GetObject([In] int nID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISXmlSerializationContext.SetObject([In] int nID, [In, MarshalAs(UnmanagedType.IUnknown)] object pObject);
    }
}
