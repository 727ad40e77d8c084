/*
 * Declares a COM class imported by GUID, so creating it with new asks the COM runtime for the
 * class registered under that identifier. It implements both ISAdministratable and Administratable
 * through extern members whose bodies are supplied by the COM object. These members expose a set
 * of object names and fetch one object by name.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("B8B3F9AC-D9BC-4D10-B9AB-B00FD6BFBDDF")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibType(((System.Int16)(528)))]
	public class AdministratableClass : AlraLios.Enterprise.Internal.ISAdministratable, AlraLios.Enterprise.Admin.Internal.Administratable
	{
		
		/// <summary>
		/// Dispatch ID 1. The interface pointer is marshaled as a managed Internal.Strings.
		/// </summary>
		public extern virtual AlraLios.Enterprise.Internal.Strings ObjectNames
		{
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(0x41)))]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		 /// <summary>
		 /// Dispatch ID 2. The name is sent as a BSTR and may be omitted, and the result comes back
		 /// as an IDispatch object that the caller has to cast.
		 /// </summary>
		 [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(0x41)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.InteropServices.DispId(2)]
		public extern virtual object GetObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] string ObjectName);
	}
}
