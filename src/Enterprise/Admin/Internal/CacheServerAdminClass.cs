/*
 * Declares a COM-imported class; the runtime forwards its Commit call to the COM object through
 * dispatch ID 0x82.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;

  [Guid("65EB7359-8D9A-421C-9587-3134E1A4678C"), TypeLibType((short) 2), ClassInterface((short) 0)]
  [ComImport] public class CacheServerAdminClass : ISCacheServerAdmin, CacheServerAdmin
  {
    /// <summary>
    /// Has no managed body, because the runtime supplies the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall),
    System.Runtime.InteropServices.DispId(0x82)]
    public virtual extern void Commit();
    }

}
