/*
 * Imports by GUID a COM class that implements ISWebAdministratable and WebAdministratable, so new
 * creates the registered COM object. Its one extern method hands a page name and a request object
 * to that COM object.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("6D4FD61C-DEAA-42A9-82DD-012A8BCD6CCD")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibType(((System.Int16)(528)))]
	public class WebAdministratableClass : ISWebAdministratable, WebAdministratable
	{
		
		 /// <summary>
		 /// The page is passed as a BSTR and request_info as a COM interface pointer. The method
		 /// returns nothing.
		 /// </summary>
		 [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(0x41)))]
		 [System.Runtime.InteropServices.DispId(0x60020000)]
		public extern virtual void HandleHTMLRequest([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string page, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest request_info);
	}
}
