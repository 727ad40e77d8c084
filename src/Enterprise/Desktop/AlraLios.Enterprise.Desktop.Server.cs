using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop
{
	public interface IServiceConfigProperty
	{
		/// <summary>
		/// Final state has both a getter and a setter, put_Is_Final, declared as methods rather
		/// than as a property.
		/// </summary>
		bool get_Is_Final();
		int put_ErrorInfo(object vtBadValue);
		void RemoveErrorInfo();
		bool HasValidRanges();
		ValidRanges get_ValidRanges();
		bool HasValidValues();
		void put_Is_Final(bool vtbIsFinal);
		/// <summary>
		/// Text is set per locale ID; GetDisplayName and GetDescription take the same ID to read it
		/// back.
		/// </summary>
		void put_DisplayName(int localeID, string bstrDispName);
		void put_Description(int localeID, string pbstrDescription);
		string GetDisplayName(int localeID);
		string GetDescription(int localeID);
		string Value { get; set; }
		string Name { get; set; }
		bool RequiresRestart { get; set; }
		int ConstructorArgIndex { get; set; }
		bool Persists { get; set; }
		bool Defaultable { get; set; }
		bool IsOverridden { get; }
		int ErrorId { get; }
		object BadValue { get; }
		ValidValues ValidValues { get; }
		int Order { get; }
		int Group { get; }
		object DefaultValue { get; }
		/// <summary>
		/// ValueEx carries the value as an object, next to the string-typed Value.
		/// </summary>
		object ValueEx { get; set; }
	}
	
	public interface IServiceContainerConfigProperties
	{
		ConfigProperty Add(string bstrName);
		ConfigProperty GetItem(string bstrPropName);
		void Reset();
		object PropNames { get; }
	}
	
	/// <summary>
	/// This has the same members as IServiceConfigProperty except the put_DisplayName and
	/// put_Description setters, so container properties are read-only for localized text.
	/// </summary>
	public interface IServiceContainerConfigProperty
	{
		bool get_Is_Final();
		int put_ErrorInfo(object vtBadValue);
		void RemoveErrorInfo();
		bool HasValidRanges();
		ValidRanges get_ValidRanges();
		bool HasValidValues();
		void put_Is_Final(bool vtbIsFinal);
		string Value { get; set; }
		string Name { get; set; }
		bool RequiresRestart { get; set; }
		int ConstructorArgIndex { get; set; }
		bool Persists { get; set; }
		bool Defaultable { get; set; }
		bool IsOverridden { get; }
		int ErrorId { get; }
		object BadValue { get; }
		ValidValues ValidValues { get; }
		int Order { get; }
		int Group { get; }
		string GetDisplayName(int localeID);
		string GetDescription(int localeID);
		object DefaultValue { get; }
		object ValueEx { get; set; }
	}
	
	public interface IServiceDeploymentConfig
	{
		Properties CopyTo();
		Properties DeploymentDescriptor { get; }
	}
	
	public interface IStringProps
	{
		void Add(string bstrVal);
		void Remove(int lID);
	}
	
	/// <summary>
	/// A range holds either integer or double bounds; IsDouble tells which pair of getters applies.
	/// </summary>
	public interface IValidRange
	{
		int GetMinInteger();
		double GetMinDouble();
		int GetMaxInteger();
		double GetMaxDouble();
		void SetIntegerRange(int lMin, int lMax);
		void SetDoubleRange(double dblMin, double dblMax);
		bool IsDouble();
	}
	
	/// <summary>
	/// AddInteger and AddDouble each create a range and return it; pass that same object back to
	/// Remove to drop it.
	/// </summary>
	public interface IValidRanges
	{
		ValidRange AddInteger(int lMin, int lMax);
		ValidRange AddDouble(double dblMin, double dblMax);
		void Remove(ValidRange ppIValidRangeObj);
		ValidRange GetItem(int lIndex);
		int Count { get; }
	}
	
	public interface IValidValues
	{
		void Add(object vtValue);
		void Remove(object vtIndex);
		object GetItem(int lIndex);
		int Count { get; }
	}
}

namespace AlraLios.Enterprise.Desktop.Internal
{
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	/// <summary>
	/// Each class here is a ComImport coclass; the Guid is the native CLSID used for creation, and
	/// every extern member is dispatched to the native object, so signatures, DispIds and
	/// marshaling attributes must match the native type library exactly.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("51025ED6-E52B-4836-ACE9-59EB8FE9584E")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ActualConfigPropertiesClass : IActualConfigProperties, ActualConfigProperties
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActualConfigProperty Add([MarshalAs(UnmanagedType.BStr), In] string bstrPropName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActualConfigProperty get_Item([MarshalAs(UnmanagedType.BStr), In] string bstrPropName);
	}
#endif
	
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("910F22A9-F108-4F21-9999-3B1D2BF1180F")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ActualConfigPropertyClass : IActualConfigProperty, ActualConfigProperty
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern bool get_Is_Final();
		
		/// <summary>
		/// The bad value is passed as a VARIANT (UnmanagedType.Struct), so any boxed primitive or
		/// string may be given; the int result comes straight from the native call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern int put_ErrorInfo([MarshalAs(UnmanagedType.Struct), In] object vtBadValue);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void RemoveErrorInfo();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern bool HasValidRanges();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ValidRanges get_ValidRanges();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern bool HasValidValues();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DisplayName([In] int localeID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Description([In] int localeID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void put_Is_Final([In] bool vtbIsFinal);
	}
#endif
	
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	/// <summary>
	/// This class has the same Add/get_Item layout as ActualConfigPropertiesClass but its own
	/// CLSID; the two are not interchangeable at creation time.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("9570E680-D59D-479E-9909-A407C3A51D88")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ActualServiceConfigPropertiesClass : IActualServiceConfigProperties, ActualServiceConfigProperties
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActualConfigProperty Add([MarshalAs(UnmanagedType.BStr), In] string bstrPropName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActualConfigProperty get_Item([MarshalAs(UnmanagedType.BStr), In] string bstrPropName);
	}
#endif
	
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CEA23A9C-F2B8-43E7-94C8-29718C1C1719")]
	public class ActualServiceConfigPropertyClass : IActualServiceConfigProperty, ActualServiceConfigProperty
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern bool get_Is_Final();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern int put_ErrorInfo([MarshalAs(UnmanagedType.Struct), In] object vtBadValue);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void RemoveErrorInfo();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern bool HasValidRanges();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ValidRanges get_ValidRanges();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern bool HasValidValues();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DisplayName([In] int localeID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Description([In] int localeID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void put_Is_Final([In] bool vtbIsFinal);
		
		/// <summary>
		/// Display name and description are stored per locale ID, so a value written for one locale
		/// is read back only by passing that same ID to the matching getter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern void put_DisplayName([In] int localeID, [MarshalAs(UnmanagedType.BStr), In] string bstrDispName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		public virtual extern void put_Description([In] int localeID, [MarshalAs(UnmanagedType.BStr), In] string pbstrDescription);
	}
#endif
	
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("E342DA17-2BDD-4AB9-9C1A-E15C88E3E5E8")]
	public class ActualServiceContainerConfigPropertiesClass : IActualServiceContainerConfigProperties, ActualServiceContainerConfigProperties
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActualConfigProperty Add([MarshalAs(UnmanagedType.BStr), In] string bstrPropName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActualConfigProperty get_Item([MarshalAs(UnmanagedType.BStr), In] string bstrPropName);
	}
#endif
	
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("90E263AB-6A5D-4E43-97DA-5F64D57F8F73")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ActualServiceContainerConfigPropertyClass : IActualServiceContainerConfigProperty, ActualServiceContainerConfigProperty
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern bool get_Is_Final();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern int put_ErrorInfo([MarshalAs(UnmanagedType.Struct), In] object vtBadValue);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void RemoveErrorInfo();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern bool HasValidRanges();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ValidRanges get_ValidRanges();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern bool HasValidValues();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DisplayName([In] int localeID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Description([In] int localeID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void put_Is_Final([In] bool vtbIsFinal);
	}
#endif
	
	/// <summary>
	/// Protocol values start at 1; 0 is not a defined protocol.
	/// </summary>
	public enum CeCommunicationProtocol
	{
		ceDefault = 1,
		ceSSL = 2,
	}
	
	public enum CeErrorServer
	{
		/// <summary>
		/// These values are failing HRESULTs (high bit set), so they are written with unchecked
		/// casts to fit in int; a COM call that fails with one of them reaches managed code as a
		/// COMException whose ErrorCode equals the member's value.
		/// </summary>
		ceErrorServerManageCommand = unchecked((int)0x80042A5D),
		ceErrorServerManageServer = unchecked((int)0x80042A5E),
		ceErrorServerManageException = unchecked((int)0x80042A5F),
		ceErrorServerManageSecurity = unchecked((int)0x80042A4E),
		ceErrorServerManageMachine = unchecked((int)0x80042A4F),
		ceErrorServerManageService = unchecked((int)0x80042A50),
		ceErrorServerManageState = unchecked((int)0x80042A51),
		ceErrorServerManageOther = unchecked((int)0x80042A52),
		ceErrorServerManageNoRight = unchecked((int)0x80042A57),
		ceErrorServerNoAdminService = unchecked((int)0x80042A81),
	}
	
	/// <summary>
	/// Values are not in declaration order: NotRunning is 0, Running 1, Restart 2, Unmanaged 3,
	/// StopNow 4, and both Invalid (-1) and RESERVED_BY_CAD (-2) are negative. Code that compares
	/// or persists these must use the numbers, not the order of the members.
	/// </summary>
	public enum CeExpectedRunState
	{
		Invalid = -1,
		Running = 1,
		Restart = 2,
		NotRunning = 0,
		StopNow = 4,
		Unmanaged = 3,
		RESERVED_BY_CAD = -2,
	}
	
	/// <summary>
	/// Start, stop and restart operations are numbered from 1; 0 is not a defined operation.
	/// </summary>
	public enum CeServerManageOp
	{
		ceServerStart = 1,
		ceServerStop = 2,
		ceServerRestart = 3,
	}
	
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("91A17BF9-FB55-4772-85CE-18377B5AF0C4")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ConfigPropertiesClass : IConfigProperties, ConfigProperties
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ConfigProperty Add([MarshalAs(UnmanagedType.BStr), In] string bstrName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Reset();
	}
#endif
	
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("77AD6FD8-02AE-48A9-BF96-5E1B2A7B8003")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ConfigPropertyClass : IConfigProperty, ConfigProperty
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern bool get_Is_Final();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern int put_ErrorInfo([MarshalAs(UnmanagedType.Struct), In] object vtBadValue);
		
		/// <summary>
		/// RemoveErrorInfo is DispId 6 here but DispId 7 in the Actual* property classes; keep each
		/// class's DispIds as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void RemoveErrorInfo();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern bool HasValidRanges();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ValidRanges get_ValidRanges();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern bool HasValidValues();
		
		/// <summary>
		/// SpecialName marks this as a property accessor; in this class the description getter sits
		/// at DispId 19, while the other property classes use 18, so DispIds cannot be copied from
		/// one class to another.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Description([In] int localeID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern void put_Is_Final([In] bool vtbIsFinal);
	}
#endif
	
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	/// <summary>
	/// A container's settings either follow the container's configuration properties or are custom;
	/// the Use* methods switch between those modes and the ResetTo* methods restore values from the
	/// container or from the factory.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("ABCB1439-A5F8-4A8F-BE67-55DFF7441911")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ConfiguredContainerClass : IConfiguredContainer, ConfiguredContainer
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern bool IsUsingContainerConfigProps();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void UseCustomConfigProps();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void UseContainerConfigProps();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void ResetToContainerConfigProps();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void ResetToFactoryConfigProps();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void SetConfigPropsAsDefaults();
	}
#endif
	
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	/// <summary>
	/// The DefaultMember attribute names get_Item, so late-bound and indexer-style access on this
	/// collection goes to get_Item (DispId 0), not to any other member.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("get_Item")]
	[Guid("6A658389-A98A-4377-8DF2-77A310799088")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ConfiguredContainersClass : IConfiguredContainers, ConfiguredContainers
	{
		/// <summary>
		/// Reset and Skip are marked restricted in the type library, which hides them from
		/// scripting clients; they belong to enumeration rather than to the collection's public
		/// surface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void Reset();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void Skip([In] int NumProps);
		
		/// <summary>
		/// Returns a COM enumerator (DISPID_NEWENUM) converted to a .NET IEnumerator by the
		/// framework's EnumeratorToEnumVariantMarshaler, which lets foreach walk the native
		/// collection; the marshaler type string must stay exact or the runtime cannot load it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object Index);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Clear();
		
		/// <summary>
		/// DispId 0 is the COM default member; the item comes back as a late-bound IDispatch object
		/// and must be cast by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get_Item([In] int lPropID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Add([In] int lPropID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void ProcessUpdateBag();
	}
#endif
	
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("D490A39D-B7CB-4700-AF94-7FF6CCD79269")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ConfiguredFactoryClass : IConfiguredFactory, ConfiguredFactory
	{
		/// <summary>
		/// All four factory calls take the InfoObject they act on; PrepareForCommit and AfterCommit
		/// also take a flag saying whether that object is new.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ConfiguredServices get_HostedServices([MarshalAs(UnmanagedType.Interface), In] AlraLios.Enterprise.Internal.InfoObject ptrInfoObject);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ConfiguredContainers get_ConfiguredContainers([MarshalAs(UnmanagedType.Interface), In] AlraLios.Enterprise.Internal.InfoObject ptrInfoObject);
		
		/// <summary>
		/// Called before the InfoObject is committed, with AfterCommit called after it; both
		/// receive the same new-object flag and InfoObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void PrepareForCommit([In] bool bNewObject, [MarshalAs(UnmanagedType.Interface), In] AlraLios.Enterprise.Internal.InfoObject ptrInfoObject);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void AfterCommit([In] bool bNewObject, [MarshalAs(UnmanagedType.Interface), In] AlraLios.Enterprise.Internal.InfoObject ptrInfoObject);
	}
}
