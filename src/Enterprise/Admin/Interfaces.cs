/*
 * Declares the public interfaces that the administration wrapper classes implement, so callers get
 * the same properties, Commit and collection access without touching the internal COM-facing
 * types.
 */
namespace AlraLios.Enterprise.Admin {
using Internal = AlraLios.Enterprise.Admin.Internal;

 
 
 
 
 /// <summary>
 /// Implemented by CacheServerAdmin, whose public constructor that takes this interface accepts
 /// only that class.
 /// </summary>
 public interface ISCacheServerAdmin
 {
  string DirectoryUpdate { get; set; } 
  int CacheSizeUpdate { get; set; } 
  int RefreshUpdate { get; set; } 
  int MaxThreadsUpdate { get; set; } 
  int MaxIdleTimeUpdate { get; set; } 
  string RefreshAlwaysHitsDbUpdate { get; set; } 
  void Commit(); 
  string Directory { get; } 
  int CacheSize { get; } 
  int Refresh { get; } 
  int MaxThreads { get; } 
  int MaxIdleTime { get; } 
  string RefreshAlwaysHitsDb { get; } 
  int Connections { get; } 
  int QueuedRequests { get; } 
  int Threads { get; } 
  int TotalRequests { get; } 
  int DriveSpaceUsed { get; } 
  int BytesTransferred { get; } 
  string ServerLoad { get; } 
  
  /// <summary>
  /// Typed as the concrete wrapper class rather than an interface, so an implementation has to
  /// return a PageServerConnections.
  /// </summary>
  PageServerConnections PageServerConnection { get; }
  
  double HitRate { get; } 
 }


 
 
 
 public interface ISPageServerAdmin
 {
  string DirectoryUpdate { get; set; } 
  int MaxThreadsUpdate { get; set; } 
  int MaxIdleTimeUpdate { get; set; } 
  void Commit(); 
  int DBRecordNumUpdate { get; set; } 
  /// <summary>
  /// A bool here, while the setting of the same name on ISCacheServerAdmin is a string.
  /// </summary>
  bool RefreshAlwaysHitsDbUpdate { get; set; } 
  int RefreshUpdate { get; set; } 
  int MaxProcessingTimeUpdate { get; set; } 
  bool AutomaticDBDisconnectUpdate { get; set; } 
  string Directory { get; } 
  int MaxThreads { get; } 
  int MaxIdleTime { get; } 
  int Connections { get; } 
  int QueuedRequests { get; } 
  int Threads { get; } 
  int TotalRequests { get; } 
  int BytesTransferred { get; } 
  int DBRecordNum { get; } 
  bool RefreshAlwaysHitsDb { get; } 
  int Refresh { get; } 
  int MaxProcessingTime { get; } 
  bool AutomaticDBDisconnect { get; } 
 }

 
 
 
 public interface ISPageServerConnection
 {
  string ServerName { get; } 
  int Connections { get; } 
 }
 
 
 
 
 
 
 
 
 public interface ISPageServerConnections
 {
  
  /// <summary>
  /// The index is an untyped object and the result is the concrete PageServerConnection class;
  /// PageServerConnections passes the index unchanged to the underlying collection.
  /// </summary>
  PageServerConnection this[object index] { get; }
  int Count { get; } 
 }

    #pragma warning restore 1591

}
