namespace AlraLios.Enterprise.Desktop.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Internal interface of the Report COM object.
	/// </summary>
	[ComImport]
	[Guid("E1D79B2F-A9C8-4B48-85D8-33419F4ACEBF")]
	[TypeLibType((short)0x1040)]
	public interface ISReport
	{
		/// <summary>
		/// The default value marshals as the enum's zero member, so omitting the argument requests
		/// that picture state rather than leaving it unspecified.
		/// </summary>
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		System.Object get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));

		[DispId(11)]
		void DoAction([In]int WindowHandle,[In]int ActionId,
			[In, MarshalAs(UnmanagedType.Struct)]System.Object Argument);

		[DispId(13)]
		void QueryProperties([In,MarshalAs(UnmanagedType.Struct)]System.Object Properties);

		[DispId(17)]
		[return:MarshalAs(UnmanagedType.IDispatch)]
		System.Object get_PluginInterface([In,Optional,MarshalAs(UnmanagedType.BStr)] System.String InterfaceName);

		/// <summary>
		/// TypeLibFunc 0x41 combines the restricted (1) and hidden (64) flags, keeping this member
		/// out of normal type-library browsing.
		/// </summary>
		[DispId(18)]
		[TypeLibFunc((short)(1 | 64))] // 0x41
		void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest
			Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)]string SubmitData);

		/// <summary>
		/// This is the COM DispId 19 method and takes an InfoObject, so it does not override
		/// Object.Equals and is reached only through this interface.
		/// </summary>
		[DispId(19)]
		bool Equals([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);

		[DispId(28)]
		void Save();

		[DispId(29)]
		void DeleteNow();

		[DispId(35)]
		void ReleaseLock();

		[DispId(40)]
		void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);

		[DispId(42)]
		void UnlockNow();

		[DispId(43)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Serialize();

		[DispId(44)]
		void Deserialize([In, MarshalAs(UnmanagedType.BStr)]string SerialString);

		[DispId(45)]
		System.DateTime GetUpdateTimeStamp();

		[DispId(46)]
		bool IsNew();

		/// <summary>
		/// nDeltaFlags selects which changes the returned delta string holds; ApplyDeltaEx expects
		/// a string produced with matching flags.
		/// </summary>
		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_DeltaEx([In] int nDeltaFlags);

		[DispId(48)]
		void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)]string storedDelta, [In]int nDeltaFlags);

		[DispId(49)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLTitle([In]int lLocaleVal);

		/// <summary>
		/// bFallBack chooses whether a missing title for lLocaleVal is replaced by another locale's
		/// title; get_MLTitle takes no such choice.
		/// </summary>
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLTitleEx([In] int lLocaleVal,[In]bool bFallBack);

		[DispId(52)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLDescription([In] int lLocaleVal);
		
		[DispId(53)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLDescriptionEx([In]int lLocaleVal, [In]bool bFallBack);

		[DispId(56)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		[DispId(57)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		[DispId(59)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);

		[DispId(60)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files RemoveSourceFiles();

		[DispId(517)]
		bool GetDeliveryRuleResults([In] int lScopeID);

		[DispId(518)]
		void SetDeliveryRuleResults([In] int lScopeID, [In] bool Value);

		[DispId(519)]
		void RemoveDeliveryRuleResults([In] int lScopeID);

		/// <summary>
		/// This DispId lies in the range assigned to type-library generated members, unlike the
		/// small fixed ids around it, so it must stay as written to match the server.
		/// </summary>
		[DispId(0x6002007E)]
		void RefreshProperties();

		[DispId(177)]
		void QueryRepositoryOptions();

		[DispId(233)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportParameters get_PromptGroupMembers([In, MarshalAs(UnmanagedType.BStr)] string groupID);
	}
}
