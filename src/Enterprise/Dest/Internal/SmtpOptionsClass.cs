/*
 * Declares a COM class that the runtime creates from its GUID and whose method calls go to the COM
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Dest.Internal
{
 /// <summary>
 /// With ClassInterfaceType.None, callers reach the object only through its implemented interfaces.
 /// </summary>
 [ComImport, Guid("5CAC6078-333A-49B9-B8E7-0B619F60BCAC"), ClassInterface(ClassInterfaceType.None)]
 public class SmtpOptionsClass : ISSmtpOptions, SmtpOptions
 {
  /// <summary>
  /// Extern with InternalCall leaves the runtime to dispatch this call to COM.
  /// </summary>
  [DispId(0x73), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
  public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.Properties pProps, [In] uint lLocale);
 }
}
