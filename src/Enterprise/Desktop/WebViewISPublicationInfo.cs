/*
 * Declares a COM interface through which managed code reads and writes values held by an existing
 * COM object. Most members are scalar properties with both getters and setters. Seven read-only
 * properties hand back further COM interfaces, and three methods each take an int ID. Every access
 * goes through the runtime callable wrapper to the native object, so nothing is cached on the
 * managed side and each read crosses the interop boundary again. Declaration order fixes the
 * vtable slots, and the DispIdAttribute numbers serve late-bound IDispatch callers, so both must
 * keep matching the native type library.
 */
#pragma warning disable 1591

namespace AlraLios.Enterprise.Desktop
{
	/// <summary>
	/// No InterfaceTypeAttribute is applied, so the interface is treated as dual and early-bound
	/// calls use vtable slots assigned in declaration order. Inserting, removing or reordering
	/// members shifts every later slot and calls the wrong native method, even though the DispIds
	/// stay correct.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("EA13F80A-E960-44D0-A56A-1B3F3F0C3F76")]
	[System.Runtime.InteropServices.ComImport()]
	internal interface ISPublicationInfo
	{
		/// <summary>
		/// The getter and the setter each take their own slot, getter first. In a COM interface,
		/// bool is marshaled by default as VARIANT_BOOL, so true reaches the native side as -1 and
		/// false as 0.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(501)]
		bool IsPublicationJob
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(501)]
			get;
			// InAttribute marks the value as marshaled one way into the native object; nothing the
			// native side does with it is copied back to the caller's variable.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(501)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		[System.Runtime.InteropServices.DispIdAttribute(502)]
		bool IsPublicationGlobalDeliveryRuleJob
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(502)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(502)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// int maps to a 32-bit signed COM long, so a value held in a wider type must be narrowed
		/// to the Int32 range before it is assigned here.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(503)]
		int ScopeID
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(503)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(503)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// Declared as a plain int, so the value is passed through unchanged as 32 bits; no range
		/// check happens on the managed side, and any rejection comes back from the native object
		/// as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(504)]
		int MultiPassBursting
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(504)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(504)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		[System.Runtime.InteropServices.DispIdAttribute(505)]
		bool MergedArtifact
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(505)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(505)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// Only a getter is declared, so the returned ISObjectRelativeIDs object cannot be replaced
		/// through this interface and is changed only through its own members. The interface
		/// pointer comes back wrapped in a runtime callable wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(506)]
		AlraLios.Enterprise.Desktop.ISObjectRelativeIDs ScopeBatchObjects
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(506)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// DispId 508 is declared before 507, which follows below. Slots follow this declaration
		/// order, not the DispId numbers, so sorting members by DispId would shift the vtable.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(508)]
		int ScopeBatchObjectID
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(508)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(508)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// Shares the ISObjectRelativeIDs type with ScopeBatchObjects and SourceDocObjects but has
		/// its own DispId, 507, so each of the three getters reaches a different native member.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(507)]
		AlraLios.Enterprise.Desktop.ISObjectRelativeIDs ScopeBatchDocObjects
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(507)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// DispId 526 sits between 507 and 509 in declaration order, well out of numeric sequence.
		/// Keeping it in this position preserves the vtable layout.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(526)]
		int ScopeBatchDocumentID
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(526)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(526)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		[System.Runtime.InteropServices.DispIdAttribute(509)]
		AlraLios.Enterprise.Desktop.ISObjectRelativeIDs SourceDocObjects
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(509)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Like the other int setters, this one passes its value by copy, so the native object
		/// cannot change the caller's variable through it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(511)]
		int SourceDocumentID
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(511)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(511)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		[System.Runtime.InteropServices.DispIdAttribute(512)]
		int ArtifactParentID
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(512)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(512)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// Both directions marshal the string as a BSTR. The getter's BSTR is copied into a new
		/// managed string and then freed by the marshaler. The setter allocates a BSTR for the
		/// duration of the call, and a null string is passed as a null BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(513)]
		string DeliveryRuleExpression
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(513)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(513)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The numeric value crosses unchanged as a 32-bit long; its meaning and any combination
		/// rules are enforced, if at all, by the native object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(514)]
		int DeliveryRuleOptions
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(514)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(514)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		[System.Runtime.InteropServices.DispIdAttribute(515)]
		bool DeliveryEmptyDocument
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(515)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(515)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		[System.Runtime.InteropServices.DispIdAttribute(516)]
		bool DeliverySkipped
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(516)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(516)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// GetDeliveryRuleResults, SetDeliveryRuleResults and RemoveDeliveryRuleResults each take
		/// an int ID as a plain method argument rather than acting as an indexed property. The bool
		/// result returns as a VARIANT_BOOL converted to true or false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(517)]
		bool GetDeliveryRuleResults([System.Runtime.InteropServices.InAttribute()] int lScopeID);

		/// <summary>
		/// No PreserveSig is applied, so a failing HRESULT from the native call is raised as an
		/// exception instead of being returned. The same holds for every member here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(518)]
		void SetDeliveryRuleResults([System.Runtime.InteropServices.InAttribute()] int lScopeID, [System.Runtime.InteropServices.InAttribute()] bool Value);

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(519)]
		void RemoveDeliveryRuleResults([System.Runtime.InteropServices.InAttribute()] int lScopeID);

		[System.Runtime.InteropServices.DispIdAttribute(520)]
		bool PublicationKeepSavedData
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(520)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(520)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// This getter and the three interface getters after it expose no setter, so callers use
		/// the returned wrappers in place; each read may hand back a new managed wrapper for the
		/// same native object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(522)]
		AlraLios.Enterprise.Desktop.ISFormatInfos FormatInfos
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(522)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispIdAttribute(523)]
		AlraLios.Enterprise.Desktop.ISScopeBatchScopes ScopeBatchScopes
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(523)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispIdAttribute(524)]
		AlraLios.Enterprise.Desktop.ISDynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(524)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispIdAttribute(525)]
		AlraLios.Enterprise.Desktop.ISPubDocumentVariableMappings PublicationDocumentVariableMappings
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(525)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The bool setter passes a VARIANT_BOOL by value; assigning the same value twice makes two
		/// separate native calls.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(527)]
		bool DeliverIfAlertIsTrue
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(527)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(527)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		[System.Runtime.InteropServices.DispIdAttribute(528)]
		bool ShowAllDataForNullProfileValues
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(528)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(528)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// Binding to the native member uses the vtable slot and DispId 529, not this name.
		/// Renaming the C# property leaves native calls unaffected, while changing its DispId or
		/// position breaks them.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(529)]
		bool IsDynamicRecipeintsScopeBatch
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(529)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(529)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}

		/// <summary>
		/// As the last declared member, this property occupies the final two vtable slots. New
		/// members must be appended after it so that every earlier slot stays where the native type
		/// expects it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(530)]
		string Format
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(530)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(530)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
	}
}
