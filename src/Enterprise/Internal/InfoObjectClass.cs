/*
 * Declares the managed coclass for the InfoObject COM class. Every member is extern and implements
 * a member of ISInfoObject or InfoObject, so calls forward to the wrapped COM object and no
 * managed code runs. Properties take their binding from those interfaces, while methods add
 * DispIds written in a mix of decimal and hex; for example, 0x1d is 29 and 0x3b is 59. A signature
 * that drifts from its interface member no longer implements it, and the class stops compiling.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// ComImport with a Guid makes new InfoObjectClass() create the COM object registered under
	/// that class id. ClassInterfaceType.None means no class interface is generated, so COM sees
	/// the object only through the two interfaces.
	/// </summary>
	[Guid("BD943E91-D598-4258-8FCE-288FACFC29B5"), ComImport, ClassInterface(ClassInterfaceType.None)]
	public class InfoObjectClass : ISInfoObject, InfoObject
	{
		/// <summary>
		/// Each property has bodiless accessors that call into the COM object. Only Description,
		/// Keyword, MarkedAsRead, ParentID and Title have setters.
		/// </summary>
		public virtual extern AlraLios.Enterprise.Internal.ISActions Actions { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISAlertNotification AlertNotification { get; }
		public virtual extern string CUID { get; }
		public virtual extern string CustomizedPluginName { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISIDCollection DeliverToInboxPrincipals { get; }
		public virtual extern string Delta { get; }
		public virtual extern string Description { get; set; }
		public virtual extern string FallBackLocale { get; }
		public virtual extern object FileLocales { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISFiles Files { get; }
		public virtual extern string GUID { get; }
		public virtual extern int ID { get; }
		public virtual extern bool Instance { get; }
		public virtual extern bool IsDirty { get; }
		public virtual extern string Keyword { get; set; }
		public virtual extern string Kind { get; }
		public virtual extern AlraLios.Enterprise.CeLocale Locale { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISLockInfo LockInfo { get; }
		public virtual extern AlraLios.Enterprise.CeLockStatus LockStatus { get; }
		public virtual extern bool Locked { get; }
		public virtual extern object MLDescriptionLocales { get; }
		public virtual extern object MLTitleLocales { get; }
		public virtual extern bool MarkedAsRead { get; set; }
		public virtual extern int ObjectType { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISInfoObject Parent { get; }
		public virtual extern string ParentCUID { get; }
		public virtual extern int ParentID { get; set; }
		public virtual extern AlraLios.Enterprise.Internal.ISInfoObjects ParentInfoObjects { get; }
		public virtual extern string ParentKind { get; }
		public virtual extern string ParentProgID { get; }
		public virtual extern object PluginIcon { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISProcessingInfo ProcessingInfo { get; }
		public virtual extern string ProgID { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISProperties Properties { get; }
		public virtual extern string RUID { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISSchedulingInfo SchedulingInfo { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISSecurityInfo SecurityInfo { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISSecurityInfo2 SecurityInfo2 { get; }
		public virtual extern AlraLios.Enterprise.Internal.ISDestination SendToDestination { get; }
		public virtual extern string SpecificKind { get; }
		public virtual extern string SpecificProgID { get; }
		public virtual extern string Title { get; set; }
		/// <summary>
		/// RequestedPicture defaults to default(CePictureState), the zero-initialized value, so a
		/// call with no argument requests that state. The picture comes back as a VARIANT converted
		/// to object.
		/// </summary>
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Picture([In] CePictureState RequestedPicture = default(CePictureState));
		[DispId(11)]
        public virtual extern void DoAction([In] int WindowHandle, [In] int ActionID, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
		/// <summary>
		/// Properties crosses as a VARIANT, so the caller can pass any value the COM side accepts
		/// as an object.
		/// </summary>
		[DispId(13)]
        public virtual extern void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_PluginInterface([In, MarshalAs(UnmanagedType.BStr), Optional] string InterfaceName);
		/// <summary>
		/// TypeLibFunc(0x41) combines FHidden (0x40) and FRestricted (0x1), the flags that the
		/// enumeration members elsewhere spell out by name.
		/// </summary>
		[DispId(18)]
		[TypeLibFunc(0x41)]
        public virtual extern void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
		/// <summary>
		/// This is an overload of object.Equals taking an InfoObject. A call whose argument is
		/// statically typed InfoObject goes to the COM object, while an object-typed argument falls
		/// back to System.Object.Equals.
		/// </summary>
		[DispId(19)]
        public virtual extern bool Equals([In, MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);
		[DispId(28)]
        public virtual extern void Save();
		[DispId(0x1d)]
        public virtual extern void DeleteNow();
		[DispId(0x23)]
        public virtual extern void ReleaseLock();
		/// <summary>
		/// ApplyDelta takes the delta as a BSTR. ApplyDeltaEx adds an int of flags, the same kind
		/// of flags get_DeltaEx takes when it returns a delta.
		/// </summary>
		[DispId(40)]
        public virtual extern void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
		[DispId(0x2a)]
        public virtual extern void UnlockNow();
		/// <summary>
		/// Serialize returns the object as a BSTR, and Deserialize takes a BSTR back; both pass
		/// through the COM object.
		/// </summary>
		[DispId(0x2b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
		[DispId(0x2c)]
        public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
		/// <summary>
		/// DateTime returned across COM uses the OLE Automation DATE type, so precision is limited
		/// to what DATE holds.
		/// </summary>
		[DispId(0x2d)]
        public virtual extern DateTime GetUpdateTimeStamp();
		[DispId(0x2e)]
        public virtual extern  bool IsNew();
		[DispId(0x2f)]
		[return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DeltaEx([In] int nDeltaFlags);
		[DispId(0x30)]
        public virtual extern void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
		/// <summary>
		/// The ML getters take the locale as an int. The Ex forms add a bool, which crosses as a
		/// VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLTitle([In] int lLocaleVal);
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
		[DispId(0x34)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLDescription([In] int lLocaleVal);
		[DispId(0x35)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
		/// <summary>
		/// The file getters and removers return the Files interface. get_FilesEx and RemoveFiles
		/// name a locale as a BSTR, while get_SourceFiles takes only options and RemoveSourceFiles
		/// takes nothing.
		/// </summary>
		[DispId(0x38)]
		[return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] CeLocaleOptions locOptions);
		[DispId(0x39)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Files get_SourceFiles([In] CeLocaleOptions locOptions);
		[DispId(0x3b)]
		[return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
		[DispId(60)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Files RemoveSourceFiles();
	}
}
