/*
 * Wraps audit-administration objects in managed classes that each hold one reference and give it
 * up in Dispose; the objects are COM objects reached through interop or, where IsComObject is
 * false, plain managed objects. An AuditAdmin is built from a ServerAdmin wrapper and exposes
 * shared audit settings and Commit. Its ServerAuditAdmin() method returns an untyped
 * ServerAuditAdmin, which callers turn by explicit cast into one of five typed wrappers for job,
 * CMS, event, report application or cache servers. Every forwarding member first checks for
 * disposal, then calls through the interface, then calls GC.KeepAlive. A finalizer calls Dispose
 * only when the caller never did.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.Enterprise.Admin
{
/// <summary>
/// Holds the untyped object returned by AuditAdmin.ServerAuditAdmin(). It has no audit members of
/// its own; its use is as the source for the explicit conversions into the typed per-server
/// wrappers, each of which builds a separate wrapper from this object.
/// </summary>
public class ServerAuditAdmin : System.MarshalByRefObject, IDisposable
{
  /// <summary>
  /// Typed as object because which per-server interface applies is only settled when a conversion
  /// is chosen; null once Dispose has run.
  /// </summary>
  private object m_Impl;

   /// <summary>
   /// Only code in this assembly can create one. The wrapper takes over the reference it is handed
   /// without adding one, and Dispose later releases that same reference.
   /// </summary>
   internal ServerAuditAdmin(Object impl) {
     m_Impl = impl;
   }

  /// <summary>
  /// Returns the stored object itself, with no new reference and no disposal check, so after
  /// Dispose it returns null; whatever the caller receives is still released by this wrapper's
  /// Dispose.
  /// </summary>
  public object Interface
  {
    get { return m_Impl; }
  }

  /// <summary>
  /// The typed wrappers' constructors read this property, up to three times per conversion, and
  /// each read yields the same stored object.
  /// </summary>
  public object COM_INTERFACE
  {
    get { return m_Impl; }
  }
  

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; the COM
  /// reference is then dropped on the finalizer thread.
  /// </summary>
  ~ServerAuditAdmin()
  {
    Dispose();
  }

  /// <summary>
  /// A second call finds m_Impl null, skips the release and only repeats SuppressFinalize, so the
  /// reference is released at most once per wrapper.
  /// </summary>
  public virtual void Dispose() 
  {
    if (m_Impl != null) {
      // Only a runtime callable wrapper has a count to decrement; ReleaseComObject takes it down
      // by one, and for a managed object only the field is cleared.
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      // Clearing the field is what turns later Dispose calls into no-ops, and in the typed
      // wrappers it is also what their disposal checks test.
      m_Impl = null;
    }
    // Placed after the release so the finalizer does not repeat the work; when Dispose is reached
    // from the finalizer itself this call has no further effect.
    System.GC.SuppressFinalize(this);
  }
}




/// <summary>
///  Contains properties for managing an audit administration.
/// </summary>
public partial class AuditAdmin : System.MarshalByRefObject, IDisposable, AlraLios.Enterprise.Admin.ISAuditAdmin {
  /// <summary>
  /// The one reference this wrapper owns. Every forwarding member compares it with null to detect
  /// disposal, and Dispose releases it and sets it to null.
  /// </summary>
  private AlraLios.Enterprise.Admin.Internal.ISAuditAdmin m_Impl;

  // type=class name=AuditAdmin

  internal AlraLios.Enterprise.Admin.ISAuditAdmin Interface {
    // Builds a second AuditAdmin over the same object. For a COM object a typed managed object is
    // obtained for its IUnknown; for a managed object the same instance is shared by both
    // wrappers. The caller owns the returned wrapper and must dispose it.
    get {
	  object newObj;
		IntPtr	iPtr;
		iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
		// m_Impl.GetType() is passed so the returned object has the same runtime type, which lets
		// the cast to the internal interface below succeed.
		newObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, m_Impl.GetType()) : m_Impl);	  
		// GetIUnknownForObject added a reference to the raw IUnknown pointer; this Release drops
		// it at once, so only the managed object from the line above still holds the object.
		System.Runtime.InteropServices.Marshal.Release(iPtr);
		// The internal constructor stores newObj as it is and adds no reference.
		return new AuditAdmin((AlraLios.Enterprise.Admin.Internal.ISAuditAdmin)newObj);

    }
  }

  /// <summary>
  /// Converts an object into a COM object.
  /// </summary>
  public AlraLios.Enterprise.Admin.Internal.AuditAdmin COM_CLASS {
    // A cast of the field, not a new reference: it throws InvalidCastException when the object is
    // some other implementation of the interface, and yields null after Dispose because casting
    // null succeeds.
    get { return (AlraLios.Enterprise.Admin.Internal.AuditAdmin)m_Impl; } 
  }

  public AlraLios.Enterprise.Admin.Internal.ISAuditAdmin COM_INTERFACE
  {
    // Hands out this wrapper's own reference; disposing the wrapper releases it, so the result
    // must not outlive the wrapper's use.
    get {return (AlraLios.Enterprise.Admin.Internal.ISAuditAdmin)m_Impl ;}
  }

  /// <summary>
  /// Reads existingObject.COM_INTERFACE, so a null existingObject throws NullReferenceException.
  /// The final cast to the internal interface is where a COM object is asked for that interface; if
  /// it is not supported, InvalidCastException is thrown and this wrapper keeps no reference.
  /// </summary>
  public AuditAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject) {
	// Obtain the typed interface for object passed in:
	IntPtr iPtr;
	// The raw pointer is needed only as input to GetTypedObjectForIUnknown on the next line.
	iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
	Object newObj;
	// A managed implementation passes through unchanged, so both wrappers then share one object
	// and neither Dispose releases anything.
	newObj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
	// Balances the reference GetIUnknownForObject took on the pointer; without it the COM object
	// would keep one extra count for as long as it lives.
	System.Runtime.InteropServices.Marshal.Release(iPtr);
	// Assign result to remoting object:
	this.m_Impl = (AlraLios.Enterprise.Admin.Internal.ISAuditAdmin)newObj;
 }

  /// <summary>
  /// Each cast makes a new wrapper: writing (AuditAdmin)serverAdmin twice yields two objects, and
  /// each must be disposed separately.
  /// </summary>
  public static explicit operator AuditAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject) {
	AuditAdmin newObj;
	newObj = new AuditAdmin(existingObject);
	return newObj;
  }

  /// <summary>
  /// Takes impl as it is, adding no reference; used by the Interface getter with the object it has
  /// just obtained.
  /// </summary>
  internal AuditAdmin(AlraLios.Enterprise.Admin.Internal.ISAuditAdmin impl) {
	m_Impl = impl;
  }

  /// <summary>
  /// impl must be an AuditAdmin, otherwise the cast throws InvalidCastException. The new wrapper
  /// takes a COM reference of its own, so disposing either leaves the other usable.
  /// </summary>
  public AuditAdmin(AlraLios.Enterprise.Admin.ISAuditAdmin impl) {
	// A null impl casts to null and then throws NullReferenceException on COM_INTERFACE. An impl
	// that is already disposed returns null here, so src stays null, and the new wrapper throws
	// ObjectDisposedException from every forwarding member.
	AlraLios.Enterprise.Admin.Internal.ISAuditAdmin src = ((AuditAdmin)impl).COM_INTERFACE;
	// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
	if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
		System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
		src = (AlraLios.Enterprise.Admin.Internal.ISAuditAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
		System.Runtime.InteropServices.Marshal.Release(unk);
	}
	// A managed src is stored as the same instance the other wrapper holds; neither Dispose
	// releases it.
	m_Impl = src;
  }



  /// <summary>
  /// Reached only when Dispose was skipped, since Dispose suppresses finalization for this object.
  /// </summary>
  ~AuditAdmin()
  {
    // make sure allocate references are released
    Dispose();
  }

  /// <summary>
  /// A second call finds m_Impl null and only repeats SuppressFinalize, so the reference is
  /// released at most once. Virtual, so a subclass override that still wants the release must call
  /// this version.
  /// </summary>
  public virtual void Dispose() 
  {
    if (m_Impl != null) {
      // Decrements the COM wrapper's reference count by one; for a managed object IsComObject is
      // false and only the field is cleared.
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }

    // Placed after the release, so an exception from the release skips it and the finalizer will
    // try Dispose once more.
    System.GC.SuppressFinalize(this); // object is now disposed

  }


  /// <summary>This method retrieves an audit server administration object into the AuditAdmin interface.</summary>
  public ServerAuditAdmin ServerAuditAdmin() 
  {
    // GetType() gives the runtime type, so a derived class reports its own full name in the
    // exception.
    if (m_Impl == null)
      throw new System.ObjectDisposedException(GetType().ToString()); 

    // Stored as Object because ServerAuditAdmin keeps an untyped reference; the typed interface is
    // requested only when the caller converts it.
    Object retVal = ((Object) m_Impl.ServerAuditAdmin());
    // Reading m_Impl after the call keeps this wrapper reachable until the call returns, so its
    // finalizer cannot release the COM object while the call is still running.
    System.GC.KeepAlive( m_Impl );

    // A null result gives null rather than a wrapper around null. Otherwise every call returns a
    // new ServerAuditAdmin that owns the returned reference and must be disposed by the caller.
    if (retVal == null) return null;
    else return new ServerAuditAdmin(retVal);
  }

  /// <summary>This method validates the AuditAdmin object and saves the information to the Info Store.</summary>
  public void Commit() 
  {
    // An exception from the COM call passes straight to the caller and the KeepAlive below is then
    // not reached.
    if (m_Impl == null)
      throw new System.ObjectDisposedException(GetType().ToString()); 

    m_Impl.Commit();
    // Keeps the wrapper reachable until Commit has returned, so finalization cannot release the
    // object during the call.
    System.GC.KeepAlive(m_Impl);
  }


  /// <summary>
  /// Getter and setter each check for disposal on their own. The setter forwards the value as
  /// given, with no check here.
  /// </summary>
  public bool Status
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      // Read into a local first so KeepAlive can run after the COM read and before the value is
      // returned.
      bool retVal = m_Impl.Status; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      // The value goes directly to the underlying object; this wrapper keeps no copy, so a later
      // get reads back whatever that object reports.
      m_Impl.Status = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  /// <summary>
  /// The string is passed through in both directions unchanged: a null or empty value reaches the
  /// underlying object with no check here.
  /// </summary>
  public String LogDir
  {
    get
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      // Same order as the other getters: read, keep the wrapper alive, then return the saved
      // value.
      String retVal = m_Impl.LogDir; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.LogDir = value; 
      System.GC.KeepAlive(m_Impl);
    }
   
  }


  /// <summary>Returns a string that indicates the server kind.</summary>
  /// <remarks>
  /// <para>For the AuditAdmin class, this property is read-only, so the set() method are not defined.</para>
  /// </remarks>
  public String ServerKind
  {
    // Only a getter exists, so assigning ServerKind on this wrapper does not compile.
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      String retVal = m_Impl.ServerKind; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
  }

} // AuditAdmin



/// <summary>
///  Contains properties for managing a supported auditor job server state.
/// </summary>
public partial class JobServerAuditAdmin : System.MarshalByRefObject, IDisposable, AlraLios.Enterprise.Admin.ISJobServerAuditAdmin {
  /// <summary>
  /// The typed interface for a job server, obtained from the untyped object by the constructor
  /// taking ServerAuditAdmin; null after Dispose.
  /// </summary>
  private AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin m_Impl;

  // type=class name=JobServerAuditAdmin

  internal AlraLios.Enterprise.Admin.ISJobServerAuditAdmin Interface {
    // Builds a second JobServerAuditAdmin over the same object: the IUnknown reference taken here
    // is dropped again right after the typed object is made, and a managed implementation is
    // shared as is. The caller disposes the result.
    get {
	  object newObj;
		IntPtr	iPtr;
		iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
		newObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, m_Impl.GetType()) : m_Impl);	  
		System.Runtime.InteropServices.Marshal.Release(iPtr);
		return new JobServerAuditAdmin((AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin)newObj);

    }
  }

  /// <summary>
  /// Converts an object into a COM object.
  /// </summary>
  public AlraLios.Enterprise.Admin.Internal.JobServerAuditAdmin COM_CLASS {
    // A direct cast: InvalidCastException if the object is some other implementation, null after
    // Dispose, and no extra reference is taken.
    get { return (AlraLios.Enterprise.Admin.Internal.JobServerAuditAdmin)m_Impl; } 
  }

  public AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin COM_INTERFACE
  {
    // Returns this wrapper's own reference, which is released when the wrapper is disposed.
    get {return (AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin)m_Impl ;}
  }

  /// <summary>
  /// The usual route into this class is AuditAdmin.ServerAuditAdmin() followed by an explicit cast.
  /// A null existingObject throws NullReferenceException, and an object that does not support the
  /// job-server interface fails the final cast with InvalidCastException.
  /// </summary>
  public JobServerAuditAdmin(ServerAuditAdmin existingObject) {
	// Obtain the typed interface for object passed in:
	IntPtr iPtr;
	// Pointer taken only to build a typed object on the next line; its extra reference is released
	// straight after.
	iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
	Object newObj;
	newObj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
	// Balances the reference GetIUnknownForObject added; the ServerAuditAdmin passed in keeps its
	// own and still needs its own Dispose.
	System.Runtime.InteropServices.Marshal.Release(iPtr);
	// Assign result to remoting object:
	this.m_Impl = (AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin)newObj;
 }

  /// <summary>
  /// Each conversion creates a new wrapper, so (JobServerAuditAdmin)server used twice leaves two
  /// objects that each need Dispose.
  /// </summary>
  public static explicit operator JobServerAuditAdmin(ServerAuditAdmin existingObject) {
	JobServerAuditAdmin newObj;
	newObj = new JobServerAuditAdmin(existingObject);
	return newObj;
  }

  /// <summary>
  /// Stores impl without adding a reference; the Interface getter relies on this after obtaining a
  /// fresh object.
  /// </summary>
  internal JobServerAuditAdmin(AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin impl) {
	m_Impl = impl;
  }

  /// <summary>
  /// impl must be a JobServerAuditAdmin, otherwise InvalidCastException is thrown. The new wrapper
  /// takes a COM reference of its own.
  /// </summary>
  public JobServerAuditAdmin(AlraLios.Enterprise.Admin.ISJobServerAuditAdmin impl) {
	// A null impl throws NullReferenceException here; an already disposed one yields src null, so
	// the new wrapper throws ObjectDisposedException from each property.
	AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin src = ((JobServerAuditAdmin)impl).COM_INTERFACE;
	// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
	if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
		System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
		src = (AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
		System.Runtime.InteropServices.Marshal.Release(unk);
	}
	m_Impl = src;
  }



  /// <summary>
  /// Does nothing more than Dispose, and only runs when the caller skipped Dispose.
  /// </summary>
  ~JobServerAuditAdmin()
  {
    // make sure allocate references are released
    Dispose();
  }

  /// <summary>
  /// Repeated calls find m_Impl null and only re-suppress finalization, so the reference is
  /// released at most once.
  /// </summary>
  public virtual void Dispose() 
  {
    if (m_Impl != null) {
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }

    System.GC.SuppressFinalize(this); // object is now disposed

  }


  /// <summary>
  /// Get and set both throw ObjectDisposedException after Dispose; otherwise each forwards directly
  /// to the interface, with no caching here.
  /// </summary>
  public bool JobSucceeded
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      // The value is stored in a local so GC.KeepAlive can follow the COM read before returning.
      bool retVal = m_Impl.JobSucceeded; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.JobSucceeded = value; 
      System.GC.KeepAlive(m_Impl);
    }
   
  }


  /// <summary>
  /// Same forwarding pattern as JobSucceeded; the wrapper keeps no state of its own, so another
  /// wrapper over the same object sees the change.
  /// </summary>
  public bool JobFailed
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.JobFailed; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.JobFailed = value; 
      System.GC.KeepAlive(m_Impl);
    }
   
  }


  /// <summary>
  /// Same disposal check and forwarding; the value passes through unchanged in both directions.
  /// </summary>
  public bool JobFailedButRetried
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.JobFailedButRetried; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.JobFailedButRetried = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }

} // JobServerAuditAdmin



/// <summary>
///  Contains properties for managing a supported CMS auditor state.
/// </summary>
public partial class CMSAuditAdmin : System.MarshalByRefObject, IDisposable, AlraLios.Enterprise.Admin.ISCMSAuditAdmin {
  /// <summary>
  /// The typed CMS interface, taken from a ServerAuditAdmin by the constructor below and released
  /// by Dispose.
  /// </summary>
  private AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin m_Impl;

  // type=class name=CMSAuditAdmin

  internal AlraLios.Enterprise.Admin.ISCMSAuditAdmin Interface {
    // Creates a second CMSAuditAdmin for the same object; the temporary IUnknown reference is
    // released at once, and a managed implementation is shared unchanged. The new wrapper must be
    // disposed by its caller.
    get {
	  object newObj;
		IntPtr	iPtr;
		iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
		newObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, m_Impl.GetType()) : m_Impl);	  
		System.Runtime.InteropServices.Marshal.Release(iPtr);
		return new CMSAuditAdmin((AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin)newObj);

    }
  }

  /// <summary>
  /// Converts an object into a COM object.
  /// </summary>
  public AlraLios.Enterprise.Admin.Internal.CMSAuditAdmin COM_CLASS {
    // A cast of the held reference, not a copy: InvalidCastException for another implementation,
    // null after Dispose.
    get { return (AlraLios.Enterprise.Admin.Internal.CMSAuditAdmin)m_Impl; } 
  }

  public AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin COM_INTERFACE
  {
    get {return (AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin)m_Impl ;}
  }

  /// <summary>
  /// Converts the untyped server object: a null existingObject throws NullReferenceException, and
  /// an object lacking the CMS interface fails the final cast with InvalidCastException, leaving no
  /// reference held.
  /// </summary>
  public CMSAuditAdmin(ServerAuditAdmin existingObject) {
	// Obtain the typed interface for object passed in:
	IntPtr iPtr;
	iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
	Object newObj;
	newObj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
	// Drops the reference that GetIUnknownForObject took on the raw pointer, so the count returns
	// to where it stood before the pointer was fetched.
	System.Runtime.InteropServices.Marshal.Release(iPtr);
	// Assign result to remoting object:
	this.m_Impl = (AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin)newObj;
 }

  /// <summary>
  /// Every cast builds a new wrapper; both the ServerAuditAdmin and each CMSAuditAdmin made from it
  /// need their own Dispose.
  /// </summary>
  public static explicit operator CMSAuditAdmin(ServerAuditAdmin existingObject) {
	CMSAuditAdmin newObj;
	newObj = new CMSAuditAdmin(existingObject);
	return newObj;
  }

  /// <summary>
  /// Takes impl as is, with no added reference; used by the Interface getter.
  /// </summary>
  internal CMSAuditAdmin(AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin impl) {
	m_Impl = impl;
  }

  /// <summary>
  /// impl must be a CMSAuditAdmin, otherwise InvalidCastException is thrown. The new wrapper
  /// takes a COM reference of its own.
  /// </summary>
  public CMSAuditAdmin(AlraLios.Enterprise.Admin.ISCMSAuditAdmin impl) {
	// A null impl throws NullReferenceException; a disposed one yields src null, so every property
	// of the new wrapper throws ObjectDisposedException.
	AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin src = ((CMSAuditAdmin)impl).COM_INTERFACE;
	// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
	if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
		System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
		src = (AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
		System.Runtime.InteropServices.Marshal.Release(unk);
	}
	m_Impl = src;
  }



  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CMSAuditAdmin()
  {
    // make sure allocate references are released
    Dispose();
  }

  /// <summary>
  /// The null check makes later calls no-ops apart from SuppressFinalize.
  /// </summary>
  public virtual void Dispose() 
  {
    if (m_Impl != null) {
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }

    System.GC.SuppressFinalize(this); // object is now disposed

  }


  /// <summary>
  /// Each setting here is a separate boolean forwarded to the CMS interface; the accessors check
  /// for disposal, call through, then call KeepAlive.
  /// </summary>
  public bool ConcurrentLogonSucceeded
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      // Reading into a local lets KeepAlive run after the COM read and before the return.
      bool retVal = m_Impl.ConcurrentLogonSucceeded; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.ConcurrentLogonSucceeded = value; 
      System.GC.KeepAlive(m_Impl);
    }
   
  }


  public bool NamedLogonSucceeded
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.NamedLogonSucceeded; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.NamedLogonSucceeded = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  /// <summary>
  /// Same pattern: no value is cached in the wrapper, so a get returns what the underlying object
  /// reports at that moment.
  /// </summary>
  public bool LogonFailed
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.LogonFailed; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.LogonFailed = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool UserLogoff
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.UserLogoff; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.UserLogoff = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  /// <summary>
  /// The wrapper passes the flag through unchanged; nothing here ties one setting to another.
  /// </summary>
  public bool PasswordChanged
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.PasswordChanged; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.PasswordChanged = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  /// <summary>
  /// The folder and object flags below all follow this pattern and differ only in the interface
  /// member they call.
  /// </summary>
  public bool FolderCreation
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.FolderCreation; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.FolderCreation = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool FolderDeletion
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.FolderDeletion; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.FolderDeletion = value; 
      System.GC.KeepAlive(m_Impl);
    }
   
  }


  public bool FolderModification
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.FolderModification; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.FolderModification = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  /// <summary>
  /// Forwarded like the rest; after Dispose both accessors throw ObjectDisposedException rather
  /// than returning a default.
  /// </summary>
  public bool JobIncomplete
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.JobIncomplete; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.JobIncomplete = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool ObjectCreation
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.ObjectCreation; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.ObjectCreation = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool ObjectDeletion
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.ObjectDeletion; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.ObjectDeletion = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool ObjectModification
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.ObjectModification; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.ObjectModification = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  /// <summary>
  /// The last CMS flag; the setter's KeepAlive keeps the wrapper reachable until the assignment has
  /// reached the COM object.
  /// </summary>
  public bool RightsModification
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.RightsModification; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.RightsModification = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }

} // CMSAuditAdmin



/// <summary>
///  Contains properties for managing an event server audit administration.
/// </summary>
public partial class EventServerAuditAdmin : System.MarshalByRefObject, IDisposable, AlraLios.Enterprise.Admin.ISEventServerAuditAdmin {
  /// <summary>
  /// The typed event-server interface, obtained from a ServerAuditAdmin and released by Dispose.
  /// </summary>
  private AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin m_Impl;

  // type=class name=EventServerAuditAdmin

  internal AlraLios.Enterprise.Admin.ISEventServerAuditAdmin Interface {
    // Makes a second EventServerAuditAdmin over the same object, with the temporary IUnknown
    // reference released right away; the caller owns and disposes the result.
    get {
	  object newObj;
		IntPtr	iPtr;
		iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
		newObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, m_Impl.GetType()) : m_Impl);	  
		System.Runtime.InteropServices.Marshal.Release(iPtr);
		return new EventServerAuditAdmin((AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin)newObj);

    }
  }

  /// <summary>
  /// Converts an object into a COM object.
  /// </summary>
  public AlraLios.Enterprise.Admin.Internal.EventServerAuditAdmin COM_CLASS {
    // A cast of the field: InvalidCastException for another implementation, null once disposed.
    get { return (AlraLios.Enterprise.Admin.Internal.EventServerAuditAdmin)m_Impl; } 
  }

  public AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin COM_INTERFACE
  {
    get {return (AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin)m_Impl ;}
  }

  /// <summary>
  /// A null existingObject throws NullReferenceException; an object without the event-server
  /// interface fails the final cast with InvalidCastException.
  /// </summary>
  public EventServerAuditAdmin(ServerAuditAdmin existingObject) {
	// Obtain the typed interface for object passed in:
	IntPtr iPtr;
	iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
	Object newObj;
	newObj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
	// Balances the reference added by GetIUnknownForObject.
	System.Runtime.InteropServices.Marshal.Release(iPtr);
	// Assign result to remoting object:
	this.m_Impl = (AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin)newObj;
 }

  /// <summary>
  /// Each cast yields a new wrapper with its own Dispose obligation.
  /// </summary>
  public static explicit operator EventServerAuditAdmin(ServerAuditAdmin existingObject) {
	EventServerAuditAdmin newObj;
	newObj = new EventServerAuditAdmin(existingObject);
	return newObj;
  }

  /// <summary>
  /// Stores impl as given, adding no reference.
  /// </summary>
  internal EventServerAuditAdmin(AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin impl) {
	m_Impl = impl;
  }

  /// <summary>
  /// impl must be an EventServerAuditAdmin, otherwise InvalidCastException is thrown. The new wrapper
  /// takes a COM reference of its own.
  /// </summary>
  public EventServerAuditAdmin(AlraLios.Enterprise.Admin.ISEventServerAuditAdmin impl) {
	// A null impl throws NullReferenceException; a disposed one leaves the new wrapper holding
	// null, so its properties throw ObjectDisposedException.
	AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin src = ((EventServerAuditAdmin)impl).COM_INTERFACE;
	// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
	if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
		System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
		src = (AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
		System.Runtime.InteropServices.Marshal.Release(unk);
	}
	m_Impl = src;
  }



  /// <summary>
  /// Called by the runtime only when Dispose was never called.
  /// </summary>
  ~EventServerAuditAdmin()
  {
    // make sure allocate references are released
    Dispose();
  }

  /// <summary>
  /// Releases at most once; later calls see null and only suppress finalization again.
  /// </summary>
  public virtual void Dispose() 
  {
    if (m_Impl != null) {
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }

    System.GC.SuppressFinalize(this); // object is now disposed

  }


  /// <summary>
  /// The four event flags follow one pattern: disposal check, forward to the interface, then
  /// KeepAlive so the wrapper outlives the call.
  /// </summary>
  public bool EventRegister
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      // Read into a local so KeepAlive can come before the return.
      bool retVal = m_Impl.EventRegister; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.EventRegister = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool EventUnregister
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.EventUnregister; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.EventUnregister = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool EventUpdate
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.EventUpdate; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.EventUpdate = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  /// <summary>
  /// Same forwarding as the other event flags; no state is kept in the wrapper.
  /// </summary>
  public bool EventTrigger
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.EventTrigger; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.EventTrigger = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }

} // EventServerAuditAdmin



/// <summary>
///  Contains properties for managing a supported auditor report application server state.
/// </summary>
public partial class ReportApplicationServerAuditAdmin : System.MarshalByRefObject, IDisposable, AlraLios.Enterprise.Admin.ISReportApplicationServerAuditAdmin {
  /// <summary>
  /// The typed report-application-server interface, obtained from a ServerAuditAdmin and released
  /// in Dispose.
  /// </summary>
  private AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin m_Impl;

  // type=class name=ReportApplicationServerAuditAdmin

  internal AlraLios.Enterprise.Admin.ISReportApplicationServerAuditAdmin Interface {
    // Builds another ReportApplicationServerAuditAdmin over the same object; the added IUnknown
    // reference is released straight away, and a managed implementation is shared. The caller
    // disposes the result.
    get {
	  object newObj;
		IntPtr	iPtr;
		iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
		newObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, m_Impl.GetType()) : m_Impl);	  
		System.Runtime.InteropServices.Marshal.Release(iPtr);
		return new ReportApplicationServerAuditAdmin((AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin)newObj);

    }
  }

  /// <summary>
  /// Converts an object into a COM object.
  /// </summary>
  public AlraLios.Enterprise.Admin.Internal.ReportApplicationServerAuditAdmin COM_CLASS {
    // A cast of the held reference: InvalidCastException for another implementation, null after
    // Dispose.
    get { return (AlraLios.Enterprise.Admin.Internal.ReportApplicationServerAuditAdmin)m_Impl; } 
  }

  public AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin COM_INTERFACE
  {
    get {return (AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin)m_Impl ;}
  }

  /// <summary>
  /// A null existingObject throws NullReferenceException; if the object lacks this interface, the
  /// final cast throws InvalidCastException and no reference is kept.
  /// </summary>
  public ReportApplicationServerAuditAdmin(ServerAuditAdmin existingObject) {
	// Obtain the typed interface for object passed in:
	IntPtr iPtr;
	iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
	Object newObj;
	newObj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
	// Drops the reference that GetIUnknownForObject took, keeping the count balanced.
	System.Runtime.InteropServices.Marshal.Release(iPtr);
	// Assign result to remoting object:
	this.m_Impl = (AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin)newObj;
 }

  /// <summary>
  /// Every conversion creates a new wrapper that needs its own Dispose.
  /// </summary>
  public static explicit operator ReportApplicationServerAuditAdmin(ServerAuditAdmin existingObject) {
	ReportApplicationServerAuditAdmin newObj;
	newObj = new ReportApplicationServerAuditAdmin(existingObject);
	return newObj;
  }

  /// <summary>
  /// Takes impl as is, without adding a reference.
  /// </summary>
  internal ReportApplicationServerAuditAdmin(AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin impl) {
	m_Impl = impl;
  }

  /// <summary>
  /// impl must be a ReportApplicationServerAuditAdmin, otherwise InvalidCastException is thrown.
  /// The new wrapper takes a COM reference of its own.
  /// </summary>
  public ReportApplicationServerAuditAdmin(AlraLios.Enterprise.Admin.ISReportApplicationServerAuditAdmin impl) {
	// A null impl throws NullReferenceException; a disposed one gives a wrapper whose properties
	// throw ObjectDisposedException.
	AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin src = ((ReportApplicationServerAuditAdmin)impl).COM_INTERFACE;
	// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
	if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
		System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
		src = (AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
		System.Runtime.InteropServices.Marshal.Release(unk);
	}
	m_Impl = src;
  }



  /// <summary>
  /// Only runs when Dispose was skipped.
  /// </summary>
  ~ReportApplicationServerAuditAdmin()
  {
    // make sure allocate references are released
    Dispose();
  }

  /// <summary>
  /// Repeated calls release nothing more and only re-suppress finalization.
  /// </summary>
  public virtual void Dispose() 
  {
    if (m_Impl != null) {
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }

    System.GC.SuppressFinalize(this); // object is now disposed

  }


  /// <summary>
  /// The six open, save and create flags share one pattern: disposal check, forward, KeepAlive,
  /// with the value passed through unchanged.
  /// </summary>
  public bool OpenReportSucceeded
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.OpenReportSucceeded; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.OpenReportSucceeded = value; 
      System.GC.KeepAlive(m_Impl);
    }
   
  }


  public bool SaveReportSucceeded
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.SaveReportSucceeded; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.SaveReportSucceeded = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool CreateReportSucceeded
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.CreateReportSucceeded; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.CreateReportSucceeded = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  /// <summary>
  /// Forwarded like the flags above; the wrapper keeps no copy of any of them.
  /// </summary>
  public bool OpenReportFailed
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.OpenReportFailed; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.OpenReportFailed = value; 
      System.GC.KeepAlive(m_Impl);
    }
   
  }


  public bool SaveReportFailed
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.SaveReportFailed; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.SaveReportFailed = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool CreateReportFailed
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      // Saved in a local so KeepAlive runs after the COM read and before the value is returned.
      bool retVal = m_Impl.CreateReportFailed; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.CreateReportFailed = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }

} // ReportApplicationServerAuditAdmin



/// <summary>
///  Contains properties for managing a supported auditor cache server state.
/// </summary>
public partial class CacheServerAuditAdmin : System.MarshalByRefObject, IDisposable, AlraLios.Enterprise.Admin.ISCacheServerAuditAdmin {
  /// <summary>
  /// The typed cache-server interface, obtained from a ServerAuditAdmin and released in Dispose.
  /// </summary>
  private AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin m_Impl;

  // type=class name=CacheServerAuditAdmin

  internal AlraLios.Enterprise.Admin.ISCacheServerAuditAdmin Interface {
    // Creates another CacheServerAuditAdmin for the same object; the temporary IUnknown reference
    // is released at once, and the caller disposes the new wrapper.
    get {
	  object newObj;
		IntPtr	iPtr;
		iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
		newObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, m_Impl.GetType()) : m_Impl);	  
		System.Runtime.InteropServices.Marshal.Release(iPtr);
		return new CacheServerAuditAdmin((AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin)newObj);

    }
  }

  /// <summary>
  /// Converts an object into a COM object.
  /// </summary>
  public AlraLios.Enterprise.Admin.Internal.CacheServerAuditAdmin COM_CLASS {
    // A cast, not a new reference: InvalidCastException for another implementation, null once
    // disposed.
    get { return (AlraLios.Enterprise.Admin.Internal.CacheServerAuditAdmin)m_Impl; } 
  }

  public AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin COM_INTERFACE
  {
    get {return (AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin)m_Impl ;}
  }

  /// <summary>
  /// A null existingObject throws NullReferenceException; an object without the cache-server
  /// interface fails the final cast with InvalidCastException.
  /// </summary>
  public CacheServerAuditAdmin(ServerAuditAdmin existingObject) {
	// Obtain the typed interface for object passed in:
	IntPtr iPtr;
	iPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
	Object newObj;
	newObj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iPtr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
	// Balances the reference added by GetIUnknownForObject on the raw pointer.
	System.Runtime.InteropServices.Marshal.Release(iPtr);
	// Assign result to remoting object:
	this.m_Impl = (AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin)newObj;
 }

  /// <summary>
  /// Each cast yields a separate wrapper that must be disposed.
  /// </summary>
  public static explicit operator CacheServerAuditAdmin(ServerAuditAdmin existingObject) {
	CacheServerAuditAdmin newObj;
	newObj = new CacheServerAuditAdmin(existingObject);
	return newObj;
  }

  /// <summary>
  /// Stores impl without adding a reference.
  /// </summary>
  internal CacheServerAuditAdmin(AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin impl) {
	m_Impl = impl;
  }

  /// <summary>
  /// impl must be a CacheServerAuditAdmin, otherwise InvalidCastException is thrown. The new wrapper
  /// takes a COM reference of its own.
  /// </summary>
  public CacheServerAuditAdmin(AlraLios.Enterprise.Admin.ISCacheServerAuditAdmin impl) {
	// A null impl throws NullReferenceException; a disposed one yields src null, so the new
	// wrapper's properties throw ObjectDisposedException.
	AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin src = ((CacheServerAuditAdmin)impl).COM_INTERFACE;
	// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
	if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
		System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
		src = (AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
		System.Runtime.InteropServices.Marshal.Release(unk);
	}
	m_Impl = src;
  }



  /// <summary>
  /// Runs only when Dispose was never called.
  /// </summary>
  ~CacheServerAuditAdmin()
  {
    // make sure allocate references are released
    Dispose();
  }

  /// <summary>
  /// Releases the reference at most once; later calls only suppress finalization again.
  /// </summary>
  public virtual void Dispose() 
  {
    if (m_Impl != null) {
      if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }

    System.GC.SuppressFinalize(this); // object is now disposed

  }


  /// <summary>
  /// Both cache flags use the same pattern: disposal check, forward to the interface, then
  /// KeepAlive so the wrapper outlives the call.
  /// </summary>
  public bool ViewSucceeded
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.ViewSucceeded; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.ViewSucceeded = value; 
      System.GC.KeepAlive(m_Impl);
    }
    
  }


  public bool ViewFailed
  {
    get 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      bool retVal = m_Impl.ViewFailed; 
      System.GC.KeepAlive(m_Impl);
      return retVal;
    }
    set 
    { 
      if (m_Impl == null)
      	throw new System.ObjectDisposedException(GetType().ToString()); 

      m_Impl.ViewFailed = value; 
      // KeepAlive after the assignment keeps the wrapper reachable, so the finalizer cannot
      // release the object until the value has been passed on.
      System.GC.KeepAlive(m_Impl);
    }
   
  }

} // CacheServerAuditAdmin

} // namespace AlraLios.Enterprise.Admin
