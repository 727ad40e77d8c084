namespace AlraLios.Enterprise.Admin.Internal
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;

  [Guid("A3A657CF-6D57-11D3-A635-00902741EFB8"), TypeLibType((short)0x1040)]
  [ComImport] public interface ISCacheServerAdmin
  {
    /// <summary>
    /// Dispatch ID 0x82 must match the class's Commit declaration.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x82)]
    void Commit();
  }
}
