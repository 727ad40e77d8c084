/*
 * Declares a COM-imported, creatable class; the runtime forwards its Commit call to the COM object
 * through dispatch ID 0x78.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;

  [ComImport, TypeLibType((short) 2), ClassInterface((short) 0), Guid("CB521A5E-9005-4B0F-89D8-FE04270BC9C0")]
	public class PageServerAdminClass : ISPageServerAdmin, PageServerAdmin
	{
    /// <summary>
    /// The runtime supplies the body.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall),
    System.Runtime.InteropServices.DispId(0x78)]
    public virtual extern void Commit();
    }

}
