/*
 * Declares a creatable COM coclass exposing six read/write destination settings: four strings and
 * two flags. Every accessor is extern, so the runtime forwards each call to the COM object
 * registered under the GUID, with strings marshalled as BSTR.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so calls go through
	/// ISFileOpOptionalInfo.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("2BC1CA35-9EFF-4D0F-96C9-C884BDFFF2A5")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	internal class FileOpOptionalInfoClass : ISFileOpOptionalInfo, FileOpOptionalInfoCoclass
	{
		/// <summary>
		/// The DispIds must keep matching the type library, or late-bound callers reach the wrong
		/// property.
		/// </summary>
		[DispId(1)]
		public virtual extern string DestSubDir
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In(), MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(2)]
		public virtual extern string DestFileName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In(), MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(3)]
		public virtual extern string DestPreFix
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In(), MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(4)]
		public virtual extern string DestExt
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In(), MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(5)]
		public virtual extern bool DeleteLocalFile
		{
			get;
			[param: In()]
			set;
		}
		
		[DispId(6)]
		public virtual extern bool UseUniqueName
		{
			get;
			[param: In()]
			set;
		}
	}
}
