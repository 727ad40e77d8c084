/*
 * Declares COM interop contracts through which managed code reaches event objects of an external
 * COM component. ISEvent covers a broad stored-object surface: pictures, actions, deltas,
 * serialization, locking, and localized titles, descriptions and files. ISEventBase carries the
 * event's name, description and type, with getters for file, user and schedule sub-objects.
 * ISUserEvent exposes a single Trigger call, and UserEventClass is the creatable coclass behind
 * it. None of these members has a managed body; the runtime forwards each call to the COM object,
 * matched by the declared GUIDs and DispIds.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	/// <summary>
	/// The Guid is the interface identifier the runtime requests from the COM object, so it must
	/// match the component exactly. FDual with FDispatchable means the interface can be called both
	/// through its vtable and through IDispatch. For a ComImport interface, the vtable slot of each
	/// member follows declaration order, so reordering or inserting members shifts every later slot
	/// and misroutes calls.
	/// </summary>
	[System.Runtime.InteropServices.Guid("E3F861C0-9E16-4BCD-A9F8-FE93FE84CE2D"), System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface ISEvent
	{
		/// <summary>
		/// DispIds are fixed numbers the COM side dispatches on, and the gaps between them are
		/// deliberate, so never renumber them to close the gaps. SpecialName marks this get_ method
		/// as a property accessor that takes an argument, which C# can only declare as a plain
		/// method. The object return marshaled as Struct arrives as a VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispId(10), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		object get_Picture([System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));

		/// <summary>
		/// Argument is marshaled as a VARIANT, so any value COM can box into a VARIANT may be
		/// passed. WindowHandle is declared as a 32-bit int, not IntPtr.
		/// </summary>
		[System.Runtime.InteropServices.DispId(11), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DoAction([System.Runtime.InteropServices.In] int WindowHandle, [System.Runtime.InteropServices.In] int ActionId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object Argument);

		/// <summary>
		/// Properties travels in as a VARIANT and is marked In only, so nothing written by the
		/// callee is copied back into the managed argument.
		/// </summary>
		[System.Runtime.InteropServices.DispId(13), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void QueryProperties([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object Properties);

		/// <summary>
		/// The result is marshaled as an IDispatch pointer, so callers receive an object usable
		/// only through late binding or a cast to a known interface. InterfaceName is flagged
		/// Optional for the COM type information.
		/// </summary>
		[System.Runtime.InteropServices.DispId(17), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object get_PluginInterface([System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string InterfaceName);

		/// <summary>
		/// FRestricted and FHidden hide this member from type-library browsers and keep it out of
		/// reach of macro and scripting languages, but managed callers can still invoke it through
		/// this declaration. Request is passed as a raw interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(18), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DoHTMLAction([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] AlraLios.Enterprise.Framework.IWASRequest Request, [System.Runtime.InteropServices.In] int IID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string SubmitData);

		/// <summary>
		/// This overload takes an InfoObject, so a call through ISEvent with an InfoObject argument
		/// binds here rather than to object.Equals. The bool result is marshaled as a COM
		/// VARIANT_BOOL by default.
		/// </summary>
		[System.Runtime.InteropServices.DispId(19), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Equals([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.InfoObject pTargetObj);

		/// <summary>
		/// Save and DeleteNow take no arguments and return nothing, so a failure can only surface
		/// as an exception from the COM HRESULT.
		/// </summary>
		[System.Runtime.InteropServices.DispId(28), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Save();

		[System.Runtime.InteropServices.DispId(29), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DeleteNow();

		/// <summary>
		/// ReleaseLock (DispId 35) and UnlockNow (DispId 42) are separate COM members with their
		/// own DispIds. Keep them distinct even though their names are similar.
		/// </summary>
		[System.Runtime.InteropServices.DispId(35), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ReleaseLock();

		/// <summary>
		/// storedDelta crosses as a BSTR. ApplyDeltaEx below takes the same string plus an
		/// nDeltaFlags value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(40), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ApplyDelta([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string storedDelta);

		[System.Runtime.InteropServices.DispId(42), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void UnlockNow();

		/// <summary>
		/// Serialize returns the object's state as a BSTR. Deserialize below accepts a string of
		/// the same kind.
		/// </summary>
		[System.Runtime.InteropServices.DispId(43), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string Serialize();

		[System.Runtime.InteropServices.DispId(44), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Deserialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string SerialString);

		/// <summary>
		/// The DateTime return is marshaled from a COM DATE value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(45), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		System.DateTime GetUpdateTimeStamp();

		[System.Runtime.InteropServices.DispId(46), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool IsNew();

		/// <summary>
		/// Like get_Picture, this is an accessor with a parameter, exposed as a method. nDeltaFlags
		/// is passed through unchanged as a 32-bit int.
		/// </summary>
		[System.Runtime.InteropServices.DispId(47), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_DeltaEx([System.Runtime.InteropServices.In] int nDeltaFlags);

		[System.Runtime.InteropServices.DispId(48), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ApplyDeltaEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string storedDelta, [System.Runtime.InteropServices.In] int nDeltaFlags);

		/// <summary>
		/// lLocaleVal is a plain int, not a CultureInfo, so callers must supply the locale value
		/// the COM side expects.
		/// </summary>
		[System.Runtime.InteropServices.DispId(49), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_MLTitle([System.Runtime.InteropServices.In] int lLocaleVal);

		/// <summary>
		/// This variant adds bFallBack to get_MLTitle, and its bool crosses as a VARIANT_BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispId(50), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_MLTitleEx([System.Runtime.InteropServices.In] int lLocaleVal, [System.Runtime.InteropServices.In] bool bFallBack);

		/// <summary>
		/// get_MLDescription and get_MLDescriptionEx mirror the title pair, using DispIds 52 and
		/// 53.
		/// </summary>
		[System.Runtime.InteropServices.DispId(52), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_MLDescription([System.Runtime.InteropServices.In] int lLocaleVal);

		[System.Runtime.InteropServices.DispId(53), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_MLDescriptionEx([System.Runtime.InteropServices.In] int lLocaleVal, [System.Runtime.InteropServices.In] bool bFallBack);

		/// <summary>
		/// The Files result comes back as an interface pointer, and the locale here is given as a
		/// BSTR together with CeLocaleOptions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(56), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files get_FilesEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string bstrLocale, [System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// get_SourceFiles selects by CeLocaleOptions alone and takes no locale string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(57), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files get_SourceFiles([System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// RemoveFiles takes a locale as a BSTR and returns a Files interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(59), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files RemoveFiles([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string Locale);

		/// <summary>
		/// RemoveSourceFiles takes no arguments and returns a Files interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(60), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files RemoveSourceFiles();
		// Members the wrappers call that the type library import left out.
		string EventName { get; set; }
		/// <summary>
		/// These members have no DispId attributes, and their vtable slots come after
		/// RemoveSourceFiles because of their position in the declaration.
		/// </summary>
		AlraLios.Enterprise.Desktop.CeEventType EventType { get; set; }
		AlraLios.Enterprise.Desktop.Internal.ISFileEvent FileEvent { get; }
		AlraLios.Enterprise.Desktop.Internal.ISScheduleEvent ScheduleEvent { get; }
		AlraLios.Enterprise.Desktop.Internal.ISUserEvent UserEvent { get; }
	}
	/// <summary>
	/// ISEventBase has its own interface GUID, separate from ISEvent, and is requested from the COM
	/// object by that identifier.
	/// </summary>
	[System.Runtime.InteropServices.Guid("7119556B-3499-48D1-8644-A2AC921CC339"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.ComImport]
	public interface ISEventBase
	{
		/// <summary>
		/// The getter and setter share DispId 101, as IDispatch property get and put do. Both cross
		/// as BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(101)]
		string EventName { [System.Runtime.InteropServices.DispId(101), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(101), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

		[System.Runtime.InteropServices.DispId(102)]
		string Description { [System.Runtime.InteropServices.DispId(102), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(102), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

		/// <summary>
		/// EventType crosses as the CeEventType enum in both directions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(103)]
		CeEventType EventType { [System.Runtime.InteropServices.DispId(103), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(103), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In] set; }

		/// <summary>
		/// FileEvent, UserEvent and ScheduleEvent below are read-only and return interface pointers
		/// to sub-objects.
		/// </summary>
		[System.Runtime.InteropServices.DispId(104)]
		FileEvent FileEvent { [System.Runtime.InteropServices.DispId(104), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

		[System.Runtime.InteropServices.DispId(105)]
		UserEvent UserEvent { [System.Runtime.InteropServices.DispId(105), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

		[System.Runtime.InteropServices.DispId(106)]
		ScheduleEvent ScheduleEvent { [System.Runtime.InteropServices.DispId(106), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
	}
	/// <summary>
	/// ISUserEvent holds a single dispatch member. Its GUID must match the interface the coclass
	/// below reports.
	/// </summary>
	[System.Runtime.InteropServices.Guid("6FF23942-82FA-48E6-B876-D4D4BE1B8C88"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.ComImport]
	public interface ISUserEvent
	{
		/// <summary>
		/// Trigger takes no arguments and returns nothing, so any COM failure surfaces as an
		/// exception.
		/// </summary>
		[System.Runtime.InteropServices.DispId(101), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Trigger();
	}
	/// <summary>
	/// On a ComImport class, this Guid is the class identifier used to create the COM object when
	/// the class is constructed with new. ClassInterfaceType.None means no class interface is
	/// generated, so calls go through the implemented interfaces.
	/// </summary>
	[System.Runtime.InteropServices.Guid("3063CE5E-89AC-40E8-A8F3-B81FC478477B"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComImport]
	public class UserEventClass : ISUserEvent, UserEvent
	{
		/// <summary>
		/// extern with InternalCall gives the method no managed body; the runtime routes it to the
		/// COM object's Trigger at DispId 101, which must match the ISUserEvent declaration.
		/// </summary>
		[System.Runtime.InteropServices.DispId(101), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual void Trigger();
	}
}
