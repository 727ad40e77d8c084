using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using AlraLios.Enterprise.Internal;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("get_Item")]
	[Guid("01FCCCFE-C371-43F3-84E8-D176ACA8757D")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfiguredContainers : AlraLios.Enterprise.Internal.ISObjectRelatives
	{
		/// <summary>
		/// Members inherited from ISObjectRelatives are declared again with "new" because COM
		/// interop builds the vtable only from members declared on this interface. Their order
		/// fixes the slot order, so keep it the same as in the base interface.
		/// </summary>
		[DispId(1610743808)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new void Reset();

		/// <summary>
		/// NumProps is the number of items to advance the enumeration by.
		/// </summary>
		[DispId(1610743809)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new void Skip([In] Int32 NumProps);

		/// <summary>
		/// DispId -4 is the standard enumerator id. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, so foreach works over the collection.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Index is passed as a VARIANT, so the object can be either a number or a name and the
		/// server decides how to read it.
		/// </summary>
		[DispId(2)]
		new void Delete([In, MarshalAs(UnmanagedType.Struct)] Object Index);

		[DispId(3)]
		new void Clear();

		/// <summary>
		/// DispId 0 is the default value member. Together with DefaultMember("get_Item") on the
		/// type, it lets late-bound callers index the collection directly.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		new Object get_Item([In] Int32 lPropID);

		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		new Object Add([In] Int32 lPropID);

		[DispId(5)]
		new void ProcessUpdateBag();
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		object PropNames { get; }
	}

	/// <summary>
	/// Each interface has its own dispatch ids, so the same id does not mean the same member across
	/// interfaces.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("A5406F81-38B6-4D4B-A454-CE564C5B1572")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfigProperties
	{
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] String bstrName);

		[DispId(4)]
		void Reset();
		// Members the wrappers call that the type library import left out.
		object PropNames { get; }
		AlraLios.Enterprise.Desktop.Internal.IConfigProperty this[string p0] { get; }
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("62F9E1AB-B8B9-464F-8CF8-F755AE5BD8DD")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfigProperty
	{
		/// <summary>
		/// RemoveErrorInfo uses DispId 6 here but DispId 7 on IActualConfigProperty. Copy ids only
		/// from the interface being edited.
		/// </summary>
		[DispId(3)]
		bool get_Is_Final();

		/// <summary>
		/// Setting a bad value returns an Int32 result rather than throwing from the setter.
		/// </summary>
		[DispId(5)]
		Int32 put_ErrorInfo([In, MarshalAs(UnmanagedType.Struct)] Object vtBadValue);

		[DispId(6)]
		void RemoveErrorInfo();

		[DispId(9)]
		bool HasValidRanges();

		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ValidRanges get_ValidRanges();

		[DispId(11)]
		bool HasValidValues();

		/// <summary>
		/// The description is looked up per locale id, so the same property can return different
		/// text for different locales.
		/// </summary>
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		String get_Description([In] Int32 localeID);

		[DispId(21)]
		void put_Is_Final([In] bool vtbIsFinal);
		// Members the wrappers call that the type library import left out.
		object BadValue { get; }
		int ConstructorArgIndex { get; set; }
		bool Defaultable { get; set; }
		object DefaultValue { get; }
		int ErrorId { get; }
		int Group { get; }
		bool IsOverridden { get; }
		string Name { get; set; }
		int Order { get; }
		bool Persists { get; set; }
		bool RequiresRestart { get; set; }
		string this[int p0] { get; }
		AlraLios.Enterprise.Desktop.Internal.IValidValues ValidValues { get; }
		string Value { get; set; }
		object ValueEx { get; set; }
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("E5F7F608-D0F3-4A0B-BAC4-6B3ADAE18860")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IActualConfigProperties
	{
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ActualConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] String bstrPropName);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ActualConfigProperty get_Item([In, MarshalAs(UnmanagedType.BStr)] String bstrPropName);
		// Members the wrappers call that the type library import left out.
		object PropNames { get; }
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("7338F315-4D31-4A8A-9884-70035A695088")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IActualConfigProperty
	{
		[DispId(3)]
		bool get_Is_Final();

		[DispId(5)]
		Int32 put_ErrorInfo([In, MarshalAs(UnmanagedType.Struct)] Object vtBadValue);

		[DispId(7)]
		void RemoveErrorInfo();

		[DispId(9)]
		bool HasValidRanges();

		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ValidRanges get_ValidRanges();

		[DispId(11)]
		bool HasValidValues();

		[DispId(17)]
		[return: MarshalAs(UnmanagedType.BStr)]
		String get_DisplayName([In] Int32 localeID);

		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		String get_Description([In] Int32 localeID);

		[DispId(19)]
		void put_Is_Final([In] bool vtbIsFinal);
		// Members the wrappers call that the type library import left out.
		object BadValue { get; }
		int ConstructorArgIndex { get; set; }
		int ErrorId { get; }
		int Group { get; }
		bool IsOverridden { get; }
		string Name { get; set; }
		int Order { get; }
		bool RequiresRestart { get; set; }
		AlraLios.Enterprise.Desktop.Internal.IValidValues ValidValues { get; }
		string Value { get; set; }
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("F3D013F3-B2EF-41A0-8964-D813C58341DB")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfiguredService
	{
		/// <summary>
		/// True while the service takes its properties from the service level. UseCustomConfigProps
		/// switches it to its own values.
		/// </summary>
		[DispId(6)]
		bool IsUsingServiceConfigProps();

		[DispId(7)]
		void UseCustomConfigProps();

		[DispId(8)]
		void UseServiceConfigProps();

		/// <summary>
		/// The reset methods overwrite the current properties: one with the service-level values,
		/// the other with factory values.
		/// </summary>
		[DispId(9)]
		void ResetToServiceConfigProps();

		[DispId(10)]
		void ResetToFactoryConfigProps();

		/// <summary>
		/// Saves the current properties as the defaults that later resets to service properties
		/// will use.
		/// </summary>
		[DispId(11)]
		void SetConfigPropsAsDefaults();
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Desktop.Internal.IActualServiceConfigProperties ActualConfigProps { get; }
		int ConfigError { get; set; }
		AlraLios.Enterprise.Desktop.Internal.IServiceConfigProperties ConfigProps { get; }
		string CUID { get; set; }
		AlraLios.Enterprise.Desktop.Internal.IServiceDeploymentConfig DeploymentConfig { get; }
		AlraLios.Enterprise.Desktop.Internal.IIntegerProps EnabledAuditEvents { get; }
		AlraLios.Enterprise.Desktop.Internal.IExecProps ExecProps { get; }
		AlraLios.Enterprise.Desktop.Internal.IStringProps LocalFiles { get; }
		int ServiceStatus { get; set; }
		int ServiceVersion { get; set; }
		string Type { get; set; }
	}

	/// <summary>
	/// Add and get_Item are declared again so that this interface keeps its own vtable slots in the
	/// same order as IActualConfigProperties.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("FA4C07E4-CC89-4039-A582-586C9031863B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IActualServiceConfigProperties : IActualConfigProperties
	{
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ActualConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] String bstrPropName);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ActualConfigProperty get_Item([In, MarshalAs(UnmanagedType.BStr)] String bstrPropName);
		// Members the wrappers call that the type library import left out.
		object PropNames { get; }
	}

	/// <summary>
	/// Every inherited member is declared again in the base order before the new setters, so the
	/// vtable slots line up with the base interface.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("3459147A-703E-4605-882F-6C0F6CCF8CA7")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IActualServiceConfigProperty : IActualConfigProperty
	{
		[DispId(3)]
		new bool get_Is_Final();

		[DispId(5)]
		new Int32 put_ErrorInfo([In, MarshalAs(UnmanagedType.Struct)] Object vtBadValue);

		[DispId(7)]
		new void RemoveErrorInfo();

		[DispId(9)]
		new bool HasValidRanges();

		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ValidRanges get_ValidRanges();

		[DispId(11)]
		new bool HasValidValues();

		[DispId(17)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new String get_DisplayName([In] Int32 localeID);

		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new String get_Description([In] Int32 localeID);

		[DispId(19)]
		new void put_Is_Final([In] bool vtbIsFinal);

		/// <summary>
		/// The display name and description setters come after all inherited slots. Adding members
		/// above them would shift their vtable positions.
		/// </summary>
		[DispId(21)]
		void put_DisplayName([In] int localeID, [In, MarshalAs(UnmanagedType.BStr)] String bstrDispName);

		[DispId(22)]
		void put_Description([In] int localeID, [In, MarshalAs(UnmanagedType.BStr)] String pbstrDescription);
		// Members the wrappers call that the type library import left out.
		object BadValue { get; }
		int ConstructorArgIndex { get; set; }
		int ErrorId { get; }
		int Group { get; }
		bool IsOverridden { get; }
		string Name { get; set; }
		int Order { get; }
		bool RequiresRestart { get; set; }
		AlraLios.Enterprise.Desktop.Internal.IValidValues ValidValues { get; }
		string Value { get; set; }
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("BC77F44B-F96E-4F8D-B6B0-0585C151C651")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IActualServiceContainerConfigProperties : IActualConfigProperties
	{
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ActualConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] String bstrPropName);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ActualConfigProperty get_Item([In, MarshalAs(UnmanagedType.BStr)] String bstrPropName);
		// Members the wrappers call that the type library import left out.
		object PropNames { get; }
	}

	/// <summary>
	/// FNonExtensible marks this dispatch interface as closed, so late-bound calls to members not
	/// listed here are not expected to resolve.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
	[Guid("A34F9C50-F995-4801-9281-3D7C1E0F0F84")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IActualServiceContainerConfigProperty : IActualConfigProperty
	{
		[DispId(3)]
		new bool get_Is_Final();

		[DispId(5)]
		new Int32 put_ErrorInfo([In, MarshalAs(UnmanagedType.Struct)] Object vtBadValue);

		[DispId(7)]
		new void RemoveErrorInfo();

		[DispId(9)]
		new bool HasValidRanges();

		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ValidRanges get_ValidRanges();

		[DispId(11)]
		new bool HasValidValues();

		[DispId(17)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new String get_DisplayName([In] Int32 localeID);

		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new String get_Description([In] Int32 localeID);

		[DispId(19)]
		new void put_Is_Final([In] bool vtbIsFinal);
		// Members the wrappers call that the type library import left out.
		object BadValue { get; }
		int ConstructorArgIndex { get; set; }
		int ErrorId { get; }
		int Group { get; }
		bool IsOverridden { get; }
		string Name { get; set; }
		int Order { get; }
		bool RequiresRestart { get; set; }
		AlraLios.Enterprise.Desktop.Internal.IValidValues ValidValues { get; }
		string Value { get; set; }
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("5B1BE1A5-C4AD-46DE-8846-40B25085F9FF")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfiguredFactory
	{
		/// <summary>
		/// Both getters take the InfoObject whose hosted services or containers are wanted. Passing
		/// a different object gives that object's collections.
		/// </summary>
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ConfiguredServices get_HostedServices([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject ptrInfoObject);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ConfiguredContainers get_ConfiguredContainers([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject ptrInfoObject);

		/// <summary>
		/// PrepareForCommit runs before an InfoObject is committed. bNewObject tells the server
		/// whether the object is being created or updated.
		/// </summary>
		[DispId(3)]
		void PrepareForCommit([In] bool bNewObject, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject ptrInfoObject);

		/// <summary>
		/// AfterCommit takes the same flag and object as PrepareForCommit, and is called once the
		/// commit is done.
		/// </summary>
		[DispId(4)]
		void AfterCommit([In] bool bNewObject, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject ptrInfoObject);
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("63582323-B6C1-47EB-AEE1-70E3B49604EC")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfiguredContainer
	{
		/// <summary>
		/// This mirrors IConfiguredService one level up, at container level. Its ids start at 7
		/// instead of 6.
		/// </summary>
		[DispId(7)]
		bool IsUsingContainerConfigProps();

		[DispId(8)]
		void UseCustomConfigProps();

		[DispId(9)]
		void UseContainerConfigProps();

		[DispId(10)]
		void ResetToContainerConfigProps();

		[DispId(11)]
		void ResetToFactoryConfigProps();

		[DispId(12)]
		void SetConfigPropsAsDefaults();
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties ActualConfigProps { get; }
		AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties ConfigProps { get; }
		AlraLios.Enterprise.Desktop.Internal.IIntegerProps EnabledAuditEvents { get; }
		AlraLios.Enterprise.Desktop.Internal.IExecProps ExecProps { get; }
		int ID { get; }
		AlraLios.Enterprise.Desktop.Internal.IStringProps LocalFiles { get; }
	}

#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	/// <summary>
	/// FCanCreate lets this class be created with new. The runtime then creates the COM object from
	/// this Guid.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("1FB04AE3-8CD6-4397-BCBE-F34C0B4C369A")]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("get_Item")]
	public class ConfiguredServicesClass : IConfiguredServices, ConfiguredServices
	{
		/// <summary>
		/// The extern InternalCall bodies are supplied by the runtime, which forwards each call to
		/// the COM object. The DispId on each method must match the one on the interface it
		/// implements.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1610743808)]
		public virtual extern void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1610743809)]
		public virtual extern void Skip([In] Int32 NumProps);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] Object Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern Object get_Item([In] Int32 lPropID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1)]
		public virtual extern Object Add([In] Int32 lPropID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void ProcessUpdateBag();
	}
#endif

#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
	/// <summary>
	/// This class implements the service-level switches and resets declared on IConfiguredService.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("65EEB975-2922-49D7-ABED-20D241438224")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ConfiguredServiceClass : IConfiguredService, ConfiguredService
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern bool IsUsingServiceConfigProps();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void UseCustomConfigProps();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UseServiceConfigProps();

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetToServiceConfigProps();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetToFactoryConfigProps();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void SetConfigPropsAsDefaults();
	}
#endif
}
