using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;

namespace AlraLios.Enterprise.Desktop
{
	/// <summary>
	/// The members start at 1, so a default or zero value matches no defined member. The copy in
	/// the Internal namespace must keep the same values, because values are passed between the two.
	/// </summary>
	public enum CeTargetType
	{
		ceTargetTypeFilterExpression = 1,
		ceTargetTypeValue = 2
	}

	public enum CeAlias
	{
		ceAliasInfo,
		ceAliasThirdParty
	}

	/// <summary>
	/// The values are implicit, starting at zero. Reordering the members would change the values
	/// exchanged with the Internal copy.
	/// </summary>
	public enum CeGroupAssociateType
	{
		ceSubGroup,
		ceGroupMember,
		ceParentGroup
	}

	#region COMWrappers
	/// <summary>
	/// Wraps one COM user group. Every member checks for disposal before it touches m_Impl, and
	/// once disposed the instance cannot be reused.
	/// </summary>
	public class UserGroup : InfoObject, IDisposable, ISUserGroup
	{
		private Internal.ISUserGroup m_Impl;
		/// <summary>
		/// Hides the base Interface so that callers get a group-typed wrapper. Each call allocates
		/// a new wrapper that owns its own reference.
		/// </summary>
		public new ISUserGroup Interface
		{
			get
			{
				// Going through IUnknown gives a new typed wrapper of the same runtime type over
				// the same COM object. Release balances the reference that GetIUnknownForObject
				// added. Without it the COM object would never be freed.
				IntPtr iunk = Marshal.GetIUnknownForObject(m_Impl);
				object result = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(iunk, m_Impl.GetType()) : m_Impl);
				Marshal.Release(iunk);
				// The returned UserGroup holds its own reference to the COM object, so disposing
				// it does not invalidate this instance. Each read of Interface makes a new object
				// that the caller must dispose.
				return new UserGroup((Internal.ISUserGroup)result);
			} //get
		} //Interface
		public new Internal.UserGroup COM_CLASS
		{
			get
			{
				// This cast throws if m_Impl holds only the interface and not the coclass. After
				// Dispose it returns null instead of throwing.
				return ((Internal.UserGroup)m_Impl);
			} //get
		} //COM_CLASS
		public new Internal.ISUserGroup COM_INTERFACE
		{
			get
			{
				// Unlike the other members, this one has no disposal check and returns null after
				// Dispose.
				return (m_Impl);
			} //get
		} //COM_INTERFACE
		public UserGroup(PluginInterface existingObject): base(existingObject)
		{
			// The base constructor receives existingObject, but m_Impl gets its own wrapper
			// obtained through IUnknown. Disposing this group therefore leaves existingObject
			// usable, and the reverse also holds.
			IntPtr iunk = Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			object result = (Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(iunk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			Marshal.Release(iunk);
			// This cast throws InvalidCastException when the plugin's COM interface is not a user
			// group.
			m_Impl = (Internal.ISUserGroup)result;
		} //constructor
		public static explicit operator UserGroup(PluginInterface existingObject)
		{
			return (new UserGroup(existingObject));
		} //CLASS operator ()
		public UserGroup(Internal.ISUserGroup impl): base((AlraLios.Enterprise.Internal.ISInfoObject)impl) //constructor
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (Internal.ISUserGroup)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}
		public UserGroup(ISUserGroup impl): base((ISInfoObject)impl) //constructor
		{
			// The incoming impl must actually be a UserGroup, because any other implementation of
			// ISUserGroup fails this cast. m_Impl gets its own wrapper obtained through IUnknown,
			// so disposing either one leaves the other usable.
			Internal.ISUserGroup src = ((UserGroup)impl).COM_INTERFACE;
			if (src != null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src = (Internal.ISUserGroup)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				Marshal.Release(unk);
			}
			m_Impl = src;
		}
		/// <summary>
		/// The finalizer goes through the same Dispose path, so a group that is never disposed
		/// still releases its COM object, just later.
		/// </summary>
		~UserGroup()
		{
			Dispose();
		}//destructor
		public override void Dispose()
		{
			if (m_Impl != null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			base.Dispose();
			// Suppressing finalization here means an explicit Dispose stops the destructor from
			// repeating this work. When the finalizer itself calls Dispose, the call has no
			// further effect.
			GC.SuppressFinalize(this);
		}//Dispose
		public string GetDeltaEx(int nDeltaFlags)
		{
			if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
			string result = m_Impl.get_DeltaEx(nDeltaFlags);
			// KeepAlive keeps m_Impl reachable until the COM call has returned. Without it, the
			// wrapper could be collected mid-call and its finalizer could release the COM object
			// while the call still uses it.
			GC.KeepAlive(m_Impl);
			return result;
		}//GetDeltaEx
		public string GetMLTitle(int lLocaleVal)
		{
			if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
			string result = m_Impl.get_MLTitle(lLocaleVal);
			GC.KeepAlive(m_Impl);
			return result;
		}//GetMLTitle
		/// <summary>
		/// When bFallBack is set, the server may return text for a locale other than lLocaleVal.
		/// GetMLTitle takes no such flag.
		/// </summary>
		public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
			string result = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
			GC.KeepAlive(m_Impl);
			return result;
		}//GetMLTitleEx
		public string GetMLDescription(int lLocaleVal)
		{
			if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
			string result = m_Impl.get_MLDescription(lLocaleVal);
			GC.KeepAlive(m_Impl);
			return result;
		}//GetMLDescription
		public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
			string result = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
			GC.KeepAlive(m_Impl);
			return result;
		}//GetMLDescriptionEx
		/// <summary>
		/// A null collection from the server is passed on as null, not wrapped. The same rule holds
		/// for GetSourceFiles and for the associate, alias and profile properties below.
		/// </summary>
		public Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions)
		{
			if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles result = m_Impl.get_FilesEx(bstrLocale, locOptions);
			GC.KeepAlive(m_Impl);
			if (result == null) return null;
			return new Files(result);
		}//GetFilesEx
		public Files GetSourceFiles(CeLocaleOptions locOptions)
		{
			if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles result = m_Impl.get_SourceFiles(locOptions);
			GC.KeepAlive(m_Impl);
			if (result == null) return null;
			return new Files(result);
		}//GetSourceFiles
		/// <summary>
		/// Each read wraps the collection the server returns right now in a new GroupAssociates.
		/// Keep the result if you need one consistent view across several operations.
		/// </summary>
		public GroupAssociates SubGroups
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
				Internal.ISGroupAssociates result = m_Impl.SubGroups;
				GC.KeepAlive(m_Impl);
				if (result == null) return null;
				return new GroupAssociates(result);
			} //get
		} //SubGroups
		public GroupAssociates Users
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
				Internal.ISGroupAssociates result = m_Impl.Users;
				GC.KeepAlive(m_Impl);
				if (result == null) return null;
				return new GroupAssociates(result);
			} //get
		} //Users
		public GroupAssociates ParentGroups
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
				Internal.ISGroupAssociates result = m_Impl.ParentGroups;
				GC.KeepAlive(m_Impl);
				if (result == null) return null;
				return new GroupAssociates(result);
			} //get
		} //ParentGroups
		/// <summary>
		/// Hides the base Aliases and narrows the type to group aliases, which add AddNew and
		/// AddExisting.
		/// </summary>
		public new UserGroupAliases Aliases
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
				Internal.ISGroupAliases result = m_Impl.Aliases;
				GC.KeepAlive(m_Impl);
				if (result == null) return null;
				return new UserGroupAliases(result);
			} //get
		} //Aliases
		/// <summary>
		/// Hides the base ProfileValues and narrows the type to the group's own profile value
		/// collection.
		/// </summary>
		public new UserGroupProfileValues ProfileValues
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
				Internal.ISProfileValues result = m_Impl.ProfileValues;
				GC.KeepAlive(m_Impl);
				if (result == null) return null;
				return new UserGroupProfileValues(result);
			} //get
		} //ProfileValues
	} //class UserGroup

	public interface ISUserGroup
	{
		string	GetDeltaEx(int nDeltaFlags);
		string	GetMLTitle(int lLocaleVal);
		string	GetMLTitleEx(int lLocaleVal, bool bFallBack);
		string	GetMLDescription(int lLocaleVal);
		string	GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
		Files	GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);
		Files	GetSourceFiles(CeLocaleOptions locOptions);
		GroupAssociates SubGroups {get;}//SubGroups
		GroupAssociates Users {get;}//Users
		GroupAssociates ParentGroups {get;}//ParentGroups
		UserGroupAliases Aliases {get;}//Aliases
		UserGroupProfileValues ProfileValues {get;}//ProfileValues
	} //interface ISUserGroup

	public interface ISGroupAliases
	{
		UserGroupAlias this[object index]
		{
			get;
		}//Item
		void Delete(object index);
		UserGroupAlias Add(string aliasName, bool disabled);
		UserGroupAlias Add(string aliasName);
		UserGroupAlias AddNew(string aliasName, bool disabled);
		UserGroupAlias AddNew(string aliasName);
		UserGroupAlias AddExisting(string aliasName, string aliasID, bool disabled);
		UserGroupAlias AddExisting(string aliasName, string aliasID);
		int Count{get;}
	} //interface ISGroupAliases

	public interface ISAlias
	{
		bool Disabled{get;set;}
		string Id{get;}
		string Name{get;}
		string Authentication{get;}
		CeAlias Type{get;}
	} //interface ISAlias

	/// <summary>
	/// Items are integer object ids, not wrappers, so Add takes an id and the indexer returns one.
	/// </summary>
	public interface ISGroupAssociates
	{
		int this[object index]
		{
			get;
		}//Item
		void Add(int newId);
		void Delete(object index);
		void Clear();
		int Count{get;}
		CeGroupAssociateType Type{get;}
	} //interface ISGroupAssociates

	public interface ISProfileValues
	{
		UserGroupProfileValue this[object index]
		{
			get;
		}//Item
		UserGroupProfileValue Add(int profileID);
		void Delete(object index);
		void Clear();
		int Count{get;}
	} //interface ISProfileValues

	public interface ISProfileValue
	{
		int ProfileID{get;set;}
		string Formula{get;set;}
		string GetFormula(string docKind);
		void SetFormula(string docKind, string formula);
		void RemoveFormula(string docKind);
		CeTargetType TargetType{get;set;}
		UserGroupProfileValueItems ValueItems{get;}
	} //interface ISProfileValue

	public interface ISProfileValueItems
	{
		UserGroupProfileValueItem this[object index]
		{
			get;
		}//Item
		UserGroupProfileValueItem Add(string profileValueItemValue);
		void Delete(object index);
		void Clear();
		int Count{get;}
	} //interface ISProfileValueItems

	public interface ISProfileValueItem
	{
		string ValueItemValue{get;set;}
	} //interface ISProfileValueItem
	#endregion

} //namespace AlraLios.Enterprise.Desktop

namespace AlraLios.Enterprise.Desktop.Internal
{
	public enum CeTargetType
	{
		ceTargetTypeFilterExpression = 1,
		ceTargetTypeValue = 2
	}

	public enum CeAlias
	{
		ceAliasInfo,
		ceAliasThirdParty
	}

	public enum CeGroupAssociateType
	{
		ceSubGroup,
		ceGroupMember,
		ceParentGroup
	}

#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	/// <summary>
	/// COM coclass for group associate collections. The GUID and DispIds must match the server's
	/// type library exactly, or calls will fail at runtime.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("6AD9558C-D38B-4649-A1CA-7F8E26E5380E")]
	public class GroupAssociatesClass : ISGroupAssociates, GroupAssociates, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743808), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void Next([In] int NumRequested, [Out] out int pId, [Out] out int NumberReturned);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743809), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void Reset();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(1610743810)]
		public virtual extern void Skip([In] int NumProps);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern GroupAssociates Clone();
		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler turns the COM
		/// IEnumVARIANT into a .NET IEnumerator, which is what allows foreach over the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
		public virtual extern void Add([In] int newId);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		public virtual extern void Clear();
	} //GroupAssociatesClass
#endif

	/// <summary>
	/// Base alias collection, marked hidden. ISGroupAliases redeclares its members with new so that
	/// they keep their vtable slots in a dual interface.
	/// </summary>
	[ComImport, Guid("72616472-A30B-4CCC-913F-ED0ADCB9B8F7"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISAliases : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743808), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.Interface)] out UserGroupAlias AliasName, [Out] out int NumberReturned);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743809), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void Reset();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(1610743810)]
		void Skip([In] int NumProps);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
	} //ISAliases

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3F5087AD-5BC6-4F4E-A6E6-7B32C0F86A1D")]
	public interface ISGroupAliases : ISAliases
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743808), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.Interface)] out UserGroupAlias AliasName, [Out] out int NumberReturned);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743809), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new void Reset();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743810), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new void Skip([In] int NumProps);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
		new void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(1610809344)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupAliases Clone();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupAlias Add([In, MarshalAs(UnmanagedType.BStr)] string AliasName, [In] bool Disabled = false);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupAlias AddNew([In, MarshalAs(UnmanagedType.BStr)] string AliasName, [In] bool Disabled = false);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupAlias AddExisting([In, MarshalAs(UnmanagedType.BStr)] string AliasName, [In, MarshalAs(UnmanagedType.BStr)] string AliasID, [In] bool Disabled = false);
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		AlraLios.Enterprise.Desktop.Internal.ISAlias this[object p0] { get; }
	} //ISGroupAliases

	[ComImport, Guid("E2B7CEF3-89BA-4F97-9758-9FFCDCF5E33D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISGroupAssociates : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743808), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void Next([In] int NumRequested, [Out] out int pId, [Out] out int NumberReturned);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743809), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void Reset();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743810), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void Skip([In] int NumProps);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743811), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GroupAssociates Clone();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
		void Add([In] int newId);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		void Clear();
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		int this[object p0] { get; }
		AlraLios.Enterprise.Desktop.CeGroupAssociateType Type { get; }
	} //ISGroupAssociates

	/// <summary>
	/// Only the formula methods are declared here. They sit at DispIds 3 to 5, and that numbering
	/// must be kept when more members are added.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("557C170C-EB8D-4C6C-8D20-2BBAE888A54C")]
	public interface ISProfileValue
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFormula([In, MarshalAs(UnmanagedType.BStr)] string docKind);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		void SetFormula([In, MarshalAs(UnmanagedType.BStr)] string docKind, [In, MarshalAs(UnmanagedType.BStr)] string Formula);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
		void RemoveFormula([In, MarshalAs(UnmanagedType.BStr)] string docKind);
		// Members the wrappers call that the type library import left out.
		string Formula { get; set; }
		int ProfileID { get; set; }
		AlraLios.Enterprise.Desktop.CeTargetType TargetType { get; set; }
		AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems ValueItems { get; }
	} //ISProfileValue

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("2A92840A-527A-43F6-9D7F-0830AD69E28B")]
	public interface ISProfileValueItems : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(1610743808)]
		void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.Interface)] out UserGroupProfileValueItem pProfileValueItem, [Out] out int NumberReturned);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743809), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void Reset();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743810), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void Skip([In] int NumProps);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743811), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupProfileValueItems Clone();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupProfileValueItem Add([In, MarshalAs(UnmanagedType.BStr)] string profileValueItemValue);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		void Clear();
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem this[object p0] { get; }
	} //ISProfileValueItems
} //AlraLios.Enterprise.Desktop.Internal
