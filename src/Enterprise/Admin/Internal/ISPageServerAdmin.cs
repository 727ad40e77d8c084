/*
 * Exposes a COM page-server administration interface to managed code; as with the cache server,
 * each adjustable setting has a read-only value and a read-write Update property, and Commit is
 * the single declared method.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;

  /// <summary>
  /// Declaration order fixes the vtable slots of this dual interface, so members must keep their
  /// order.
  /// </summary>
  [Guid("A3A657CD-6D57-11D3-A635-00902741EFB8"), TypeLibType((short)0x1040)]
  [ComImport] public interface ISPageServerAdmin
  {
    /// <summary>
    /// Dispatch ID 120 equals the 0x78 used by PageServerAdminClass.Commit.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(120)]
    void Commit();
    // Members the wrappers call that the type library import left out.
    bool AutomaticDBDisconnect { get; }
    bool AutomaticDBDisconnectUpdate { get; set; }
    int BytesTransferred { get; }
    int Connections { get; }
    /// <summary>
    /// DBRecordNum and its Update pair appear only here, not on the cache-server interface.
    /// </summary>
    int DBRecordNum { get; }
    int DBRecordNumUpdate { get; set; }
    string Directory { get; }
    string DirectoryUpdate { get; set; }
    int MaxIdleTime { get; }
    int MaxIdleTimeUpdate { get; set; }
    int MaxProcessingTime { get; }
    int MaxProcessingTimeUpdate { get; set; }
    int MaxThreads { get; }
    int MaxThreadsUpdate { get; set; }
    int QueuedRequests { get; }
    int Refresh { get; }
    bool RefreshAlwaysHitsDb { get; }
    bool RefreshAlwaysHitsDbUpdate { get; set; }
    int RefreshUpdate { get; set; }
    int Threads { get; }
    int TotalRequests { get; }
  }
}
