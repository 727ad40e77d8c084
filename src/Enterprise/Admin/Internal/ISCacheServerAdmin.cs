/*
 * Exposes a COM cache-server administration interface to managed code, pairing each adjustable
 * setting's read-only value with a read-write Update property beside Commit.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;

  /// <summary>
  /// With no InterfaceType attribute the interface is treated as dual, so vtable slots follow
  /// declaration order; moving or inserting a member shifts every later slot.
  /// </summary>
  [Guid("A3A657CF-6D57-11D3-A635-00902741EFB8"), TypeLibType((short)0x1040)]
  [ComImport] public interface ISCacheServerAdmin
  {
    /// <summary>
    /// Dispatch ID 0x82 must match the class's Commit declaration.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x82)]
    void Commit();
    // Members the wrappers call that the type library import left out.
    int BytesTransferred { get; }
    int CacheSize { get; }
    int CacheSizeUpdate { get; set; }
    int Connections { get; }
    string Directory { get; }
    string DirectoryUpdate { get; set; }
    int DriveSpaceUsed { get; }
    double HitRate { get; }
    int MaxIdleTime { get; }
    int MaxIdleTimeUpdate { get; set; }
    int MaxThreads { get; }
    int MaxThreadsUpdate { get; set; }
    /// <summary>
    /// Returns the connection collection, which supports Count, indexing by an object key and
    /// foreach enumeration.
    /// </summary>
    AlraLios.Enterprise.Admin.Internal.ISPageServerConnections PageServerConnection { get; }
    int QueuedRequests { get; }
    int Refresh { get; }
    string RefreshAlwaysHitsDb { get; }
    string RefreshAlwaysHitsDbUpdate { get; set; }
    int RefreshUpdate { get; set; }
    string ServerLoad { get; }
    int Threads { get; }
    int TotalRequests { get; }
  }
}
