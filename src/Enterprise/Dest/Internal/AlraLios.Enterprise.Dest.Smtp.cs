/*
 * Declares a COM-imported class whose Initialize method has no managed body; calls go to the
 * native COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios;
using AlraLios.Enterprise;


namespace AlraLios.Enterprise.Dest.Internal
{
	/// <summary>
	/// ComImport with this Guid creates instances through COM by class id, and
	/// ClassInterfaceType.None exposes only the listed interfaces.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("5CAC6078-333A-49B9-B8E7-0B619F60BCAC")]
	public class SmtpOptionsClass : ISSmtpOptions, SmtpOptions
	{
		/// <summary>
		/// DispId 115 identifies this member for late-bound dispatch calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 65), DispId(115)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.Properties pProps, [In] uint lLocale);
	}
}
