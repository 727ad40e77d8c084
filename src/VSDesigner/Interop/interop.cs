/*
 * HRESULT helpers and constants for COM calls, plus COM imports of IObjectWithSite and of an
 * interface that adds, removes and enumerates a project's startup service GUIDs.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace AlraLios.VSDesigner.Interop
{
	#region Native methods

	/// <summary>
	/// Utility methods to deal with COM Interop.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	class NativeMethods
	{
		public static readonly IntPtr NullIntPtr = new IntPtr(0x0);

		public static Guid IID_IUnknown = new Guid("{00000000-0000-0000-C000-000000000046}");

		// Error code constants
		public const int E_FAIL = unchecked((int)0x80004005L);
		/// <summary>
		/// The literal is above int.MaxValue, so unchecked wraps it to the negative HRESULT that
		/// COM methods return.
		/// </summary>
		public const int E_NOINTERFACE = unchecked((int)0x80004002L);

		/// <summary>
		/// HRESULTs with the high bit set are negative as int, so E_FAIL and E_NOINTERFACE fail
		/// here while S_OK (0) succeeds.
		/// </summary>
		public static bool Succeeded(int hr) 
		{
			return hr >= 0;
		}

		public static bool Failed(int hr) 
		{
			return hr < 0;
		}
	}

	#endregion

	#region External interfaces
	[ComVisible(true), 
		Guid("FC4801A3-2BA9-11CF-A229-00AA003D7352"), 
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	interface IObjectWithSite 
	{
		void SetSite(
			[In, MarshalAs(UnmanagedType.Interface)] Object pUnkSite);
		/// <summary>
		/// The requested site comes back in the caller-supplied array.
		/// </summary>
		void GetSite(
			[In] ref Guid riid,
			[Out, MarshalAs(UnmanagedType.LPArray)] Object[] ppvSite);
	};


	[Guid("82780F79-A3ED-4B7F-90C0-5FEE14CBB53E"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, CLSCompliant(false)]
	interface IVsProjectStartupServices
	{
		void AddStartupService(
			[In] ref Guid serviceId);

		void RemoveStartupService(
			[In] ref Guid serviceId);

		/// <summary>
		/// The enumerator comes back in the caller-supplied array.
		/// </summary>
		void GetStartupServiceEnum(
			[Out, MarshalAs(UnmanagedType.LPArray)] IEnumProjectStartupServices[] serviceEnum);
	};
	#endregion
}
