/*
 * Declares a COM interface for administering a service. It reads named metrics, sets server
 * properties, commits or refreshes changes, and fetches a configuration property object for an
 * identifier string. Metric and property values cross as VARIANTs mapped to object, and the
 * configuration properties come back as an IDispatch object.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[GuidAttribute("7FE58A5C-0A41-11D3-8C94-00A0C9B82366")]
	[TypeLibTypeAttribute(4688)]
	public interface ISServiceAdmin
	{
		/// <summary>
		/// The eight PlaceHolder methods fill the slots ahead of get_Metric. Calls bind by
		/// declaration order, so removing or reordering them would send get_Metric and every later
		/// call to the wrong COM method.
		/// </summary>
		[DispIdAttribute(4), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void PlaceHolder1();

		

        [DispIdAttribute(5), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void PlaceHolder2();

		

        [DispIdAttribute(6), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void PlaceHolder3();

		

        [DispIdAttribute(7), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void PlaceHolder4();

		

        [DispIdAttribute(9), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void PlaceHolder5();

		

        [DispIdAttribute(10), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void PlaceHolder6();

		

        [DispIdAttribute(11), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void PlaceHolder7();

		

		[DispIdAttribute(12), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void PlaceHolder8();

		

        [DispIdAttribute(13), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		object get_Metric([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		

        [DispIdAttribute(16), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void CommitChanges();

		

        [DispIdAttribute(17), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void RefreshValues();

		

        /// <summary>
        /// Name picks the property, and Value is marshaled as a VARIANT, so the COM side receives
        /// whatever type the object holds.
        /// </summary>
        [DispIdAttribute(18), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void SetServerProperty([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Value);

		

        [DispIdAttribute(20), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[SpecialName]
		object get_ServiceConfigProperties([In] [MarshalAs(UnmanagedType.BStr)] string bstrCUID);
	}
}
