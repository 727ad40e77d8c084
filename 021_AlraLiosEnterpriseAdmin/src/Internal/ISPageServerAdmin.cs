namespace AlraLios.Enterprise.Admin.Internal
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;

  [Guid("A3A657CD-6D57-11D3-A635-00902741EFB8"), TypeLibType((short)0x1040)]
  [ComImport] public interface ISPageServerAdmin
  {
    /// <summary>
    /// Dispatch ID 120 equals the 0x78 used by PageServerAdminClass.Commit.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(120)]
    void Commit();
  }
}
