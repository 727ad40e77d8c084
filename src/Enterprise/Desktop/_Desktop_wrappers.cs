/*
 * Lets managed code use COM configuration-property, name/value, server and admin objects through
 * disposable classes. Each class holds exactly one reference to its underlying object in m_Impl.
 * Every member checks m_Impl, forwards the call to it, reads it again through GC.KeepAlive, and
 * wraps any interface result in a new wrapper of the matching class. Dispose releases the
 * reference and nulls m_Impl, so later member calls throw ObjectDisposedException; the finalizer
 * runs the same Dispose. Copy constructors and the Interface properties take an extra reference,
 * so the wrappers they produce can be disposed independently of their source.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Internal;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Desktop.Internal;
using PluginInterface = AlraLios.Enterprise.PluginInterface;
using InfoObjects = AlraLios.Enterprise.InfoObjects;
using InfoObject = AlraLios.Enterprise.InfoObject;

namespace AlraLios.Enterprise.Desktop
{
// ActualConfigProperty
public partial class ActualConfigProperty: MarshalByRefObject, IDisposable,
	IActualConfigProperty
{
	/// <summary>
	/// The interface this wrapper forwards every call to. It becomes null once the wrapper is
	/// disposed, and every member tests for that state before calling through.
	/// </summary>
	private AlraLios.Enterprise.Desktop.Internal.IActualConfigProperty m_Impl;
	internal IActualConfigProperty	Interface
	{
		get
		{
			// GetIUnknownForObject adds a COM reference to the raw pointer. The Release below
			// drops that reference again, so the pointer lives only long enough to obtain a typed
			// object from it.
			IntPtr pIUnknown = 
				Marshal.GetIUnknownForObject(m_Impl);
			// For a COM object, the typed object obtained from the pointer counts as a reference
			// of its own, which the new wrapper later releases. A plain managed implementation is
			// shared as it is, since it holds nothing to release.
			Object iface = 
				(Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pIUnknown, m_Impl.GetType()) : m_Impl);
			Marshal.Release(pIUnknown);
			// Each get returns a new wrapper that the caller owns and must dispose separately from
			// this one.
			return (IActualConfigProperty)(Object) new 
				ActualConfigProperty((AlraLios.Enterprise.Desktop.Internal.IActualConfigProperty)iface);
		}
	}

	/// <summary>
	/// Returns the stored object cast to the class type. It shares this wrapper's reference rather
	/// than adding one, and it is null after Dispose.
	/// </summary>
	public AlraLios.Enterprise.Desktop.Internal.ActualConfigProperty	
		COM_CLASS
	{
		get 
		{
			return(AlraLios.Enterprise.Desktop.Internal.ActualConfigProperty)(Object) m_Impl;
		}
	}
	
	/// <summary>
	/// Returns the stored interface without taking a new reference. The public copy constructor
	/// reads this property to reach the object inside another wrapper.
	/// </summary>
	public AlraLios.Enterprise.Desktop.Internal.IActualConfigProperty 
		COM_INTERFACE
	{
		get 
		{
			return m_Impl;
		}
	}
	
	/// <summary>
	/// Takes over impl as given, without adding a reference, so this wrapper's Dispose releases the
	/// reference the caller handed in. The Interface property uses this constructor after it has
	/// obtained a reference of its own.
	/// </summary>
	internal ActualConfigProperty(AlraLios.Enterprise.Desktop.Internal.IActualConfigProperty impl)
	{
		m_Impl = impl;
	}
	
	/// <summary>
	/// The argument must be an ActualConfigProperty wrapper. Any other implementation of the
	/// interface makes this cast throw InvalidCastException. The new wrapper holds its own
	/// reference to the COM object, so disposing either one leaves the other usable.
	/// </summary>
	public ActualConfigProperty(IActualConfigProperty impl)
	{
		// If the argument was already disposed, COM_INTERFACE is null and the reference step is
		// skipped. The new wrapper then starts out disposed and throws ObjectDisposedException on
		// its first member call.
		AlraLios.Enterprise.Desktop.Internal.IActualConfigProperty src = ((ActualConfigProperty)(Object)impl).COM_INTERFACE;
		// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
		if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
		{
			System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
			src = (AlraLios.Enterprise.Desktop.Internal.IActualConfigProperty)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
			// Only the temporary IUnknown count is dropped here. The typed object stays counted
			// and belongs to the new wrapper.
			System.Runtime.InteropServices.Marshal.Release(unk);
		}
		m_Impl = src;
	}

	/// <summary>
	/// Runs only if the wrapper was never disposed, so an abandoned wrapper still gives back its
	/// COM reference.
	/// </summary>
	~ActualConfigProperty()
	{
		Dispose();
	}
	
	/// <summary>
	/// A second call finds m_Impl null and does nothing more than suppress finalization again.
	/// ReleaseComObject is skipped for managed implementations, which hold no COM reference.
	/// </summary>
	public virtual void Dispose()
	{
		if (m_Impl != null )
		{
			if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
			m_Impl = null;
		}
		// After an explicit Dispose the finalizer has nothing left to do, so the object is taken
		// off the finalization queue.
		GC.SuppressFinalize(this);
	}
	
	/// <summary>
	/// Value
	/// </summary>


	public string	Value
	{
		get 
		{
			// Dispose nulls m_Impl, and this test is what turns use after Dispose into
			// ObjectDisposedException. Every member below opens with the same guard.
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.String o = m_Impl.Value;
			// Reading m_Impl again after the call keeps this wrapper reachable until the COM call
			// has returned. That way its finalizer cannot release the object in the middle of the
			// call; every member repeats this step.
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// The value goes through unchanged. No validation or range check happens in the
			// wrapper.
			m_Impl.Value = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// get_Is_Final
	/// </summary>


	public bool	get_Is_Final()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Forwards straight to the implementation's get_Is_Final. Nothing is cached, so each call
		// asks again.
		System.Boolean o = m_Impl.get_Is_Final();
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// Name
	/// </summary>


	public string	Name
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.String o = m_Impl.Name;
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.Name = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// put_ErrorInfo
	/// </summary>


	public int	put_ErrorInfo(System.Object vtBadValue)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Returns whatever integer the implementation gives back; the wrapper neither checks nor
		// interprets it.
		System.Int32 o = m_Impl.put_ErrorInfo(vtBadValue);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// RemoveErrorInfo
	/// </summary>


	public void	RemoveErrorInfo()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Forwards without arguments and returns nothing. Any failure surfaces as an exception
		// from the interop call.
		m_Impl.RemoveErrorInfo();
		GC.KeepAlive(m_Impl);
	}
	
	/// <summary>
	/// HasValidRanges
	/// </summary>


	public bool	HasValidRanges()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// The answer comes from the implementation on every call; the wrapper stores no flag.
		System.Boolean o = m_Impl.HasValidRanges();
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// get_ValidRanges
	/// </summary>


	public ValidRanges	get_ValidRanges()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		AlraLios.Enterprise.Desktop.Internal.IValidRanges o = m_Impl.get_ValidRanges();
		GC.KeepAlive(m_Impl);

		// A null result passes through as null rather than as an empty wrapper, so callers must
		// test for it.
		if (o == null) return null;
		// A new ValidRanges wrapper is built on every call and owns the returned reference, so
		// each one needs its own Dispose.
		return new ValidRanges(o);
	}
	
	/// <summary>
	/// HasValidValues
	/// </summary>


	public bool	HasValidValues()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Forwarded as is; the result is not cached.
		System.Boolean o = m_Impl.HasValidValues();
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// RequiresRestart
	/// </summary>


	public bool	RequiresRestart
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Boolean o = m_Impl.RequiresRestart;
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Stored only in the implementation; this wrapper keeps no copy of the flag.
			m_Impl.RequiresRestart = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// ConstructorArgIndex
	/// </summary>


	public int	ConstructorArgIndex
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Int32 o = m_Impl.ConstructorArgIndex;
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Any integer is passed through. Range checks, if any, belong to the implementation.
			m_Impl.ConstructorArgIndex = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// get_DisplayName
	/// </summary>


	public string	get_DisplayName(int localeID)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// localeID is passed through unchanged; any locale lookup or fallback happens in the
		// implementation.
		System.String o = m_Impl.get_DisplayName(localeID);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// get_Description
	/// </summary>


	public string	get_Description(int localeID)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Same pass-through as get_DisplayName, keyed by the same kind of locale number.
		System.String o = m_Impl.get_Description(localeID);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// put_Is_Final
	/// </summary>


	public void	put_Is_Final(bool vtbIsFinal)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Setter counterpart of get_Is_Final, exposed as a method and forwarded without checks.
		m_Impl.put_Is_Final(vtbIsFinal);
		GC.KeepAlive(m_Impl);
	}
	
	/// <summary>
	/// IsOverridden
	/// </summary>


	public bool	IsOverridden
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only here; the wrapper offers no setter.
			System.Boolean o = m_Impl.IsOverridden;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ErrorId
	/// </summary>


	public int	ErrorId
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only value taken directly from the implementation.
			System.Int32 o = m_Impl.ErrorId;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// BadValue
	/// </summary>


	public object	BadValue
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Returned as a plain object whose runtime type depends on what the implementation
			// holds.
			System.Object o = m_Impl.BadValue;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ValidValues
	/// </summary>
	// Returns an Interface wrapper of a COM object - can return a null


	public ValidValues		 
		ValidValues
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Each get asks the implementation afresh.
			AlraLios.Enterprise.Desktop.Internal.IValidValues vl_0 = m_Impl.ValidValues;
			GC.KeepAlive(m_Impl);

			if (vl_0 == null) return null;
			// A new ValidValues wrapper is built per read and owns that reference, so repeated
			// reads give distinct wrappers, each to be disposed.
			return new ValidValues(vl_0);
		}
    }
    
	/// <summary>
	/// Order
	/// </summary>


	public int		 
		Order
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only integer forwarded from the implementation.
			System.Int32 vl_0 = m_Impl.Order;
			GC.KeepAlive(m_Impl);

			return vl_0;
		}
    }
    
	/// <summary>
	/// Group
	/// </summary>


	public int		 
		Group
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only integer forwarded from the implementation, like Order.
			System.Int32 vl_0 = m_Impl.Group;
			GC.KeepAlive(m_Impl);

			return vl_0;
		}
    }
    
}
// NameValuePairs
public partial class NameValuePairs: MarshalByRefObject, IDisposable,
	INameValuePairs
{
	/// <summary>
	/// The name/value implementation every member forwards to. It is null after Dispose.
	/// </summary>
	private AlraLios.Enterprise.Desktop.Internal.INameValuePairs m_Impl;
	internal INameValuePairs	Interface
	{
		get
		{
			// Same pointer round trip as in the other wrappers: the IUnknown count lasts only
			// until the typed object has been obtained.
			IntPtr pIUnknown = 
				Marshal.GetIUnknownForObject(m_Impl);
			Object iface = 
				(Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pIUnknown, m_Impl.GetType()) : m_Impl);
			Marshal.Release(pIUnknown);
			// Returns a fresh wrapper that the caller must dispose independently.
			return (INameValuePairs)(Object) new 
				NameValuePairs((AlraLios.Enterprise.Desktop.Internal.INameValuePairs)iface);
		}
	}

	public AlraLios.Enterprise.Desktop.Internal.NameValuePairs	
		COM_CLASS
	{
		get 
		{
			// Cast of the shared reference; no new reference is taken, and the result is null
			// after Dispose.
			return(AlraLios.Enterprise.Desktop.Internal.NameValuePairs)(Object) m_Impl;
		}
	}
	
	public AlraLios.Enterprise.Desktop.Internal.INameValuePairs 
		COM_INTERFACE
	{
		get 
		{
			return m_Impl;
		}
	}
	
	/// <summary>
	/// Adopts impl without adding a reference; this wrapper's Dispose releases it.
	/// </summary>
	internal NameValuePairs(AlraLios.Enterprise.Desktop.Internal.INameValuePairs impl)
	{
		m_Impl = impl;
	}
	
	public NameValuePairs(INameValuePairs impl)
	{
		// An argument that is not a NameValuePairs wrapper throws InvalidCastException here. A
		// disposed one yields a wrapper that starts out disposed.
		AlraLios.Enterprise.Desktop.Internal.INameValuePairs src = ((NameValuePairs)(Object)impl).COM_INTERFACE;
		// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
		if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
		{
			System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
			src = (AlraLios.Enterprise.Desktop.Internal.INameValuePairs)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
			System.Runtime.InteropServices.Marshal.Release(unk);
		}
		// For a COM source this is the new reference taken above; for a managed one it is the same
		// object, shared with the argument.
		m_Impl = src;
	}

	~NameValuePairs()
	{
		Dispose();
	}
	
	public virtual void Dispose()
	{
		// Repeated calls release nothing more once m_Impl is null.
		if (m_Impl != null )
		{
			if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
			m_Impl = null;
		}
		GC.SuppressFinalize(this);
	}
	
	/// <summary>
	/// Add
	/// </summary>


	public void	Add(string bstrName, string bstrValue)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Both strings go through unchanged; how duplicate or null names are handled is up to the
		// implementation.
		m_Impl.Add(bstrName, bstrValue);
		GC.KeepAlive(m_Impl);
	}
	
	/// <summary>
	/// Update
	/// </summary>


	public void	Update(string bstrName, string bstrValue)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Forwarded unchanged, with the same ordering as Add: name, then value.
		m_Impl.Update(bstrName, bstrValue);
		GC.KeepAlive(m_Impl);
	}
	
	/// <summary>
	/// Remove
	/// </summary>


	public void	Remove(string bstrName)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Only the name is passed; the wrapper does not check whether it exists.
		m_Impl.Remove(bstrName);
		GC.KeepAlive(m_Impl);
	}
	
	/// <summary>
	/// get_Value
	/// </summary>


	public string	get_Value(string bstrName)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Whatever the implementation returns for the name, including null, is handed back as is.
		System.String o = m_Impl.get_Value(bstrName);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
}
// ServerAdmin
public class ServerAdmin: MarshalByRefObject, IDisposable
{
	/// <summary>
	/// Untyped reference to an admin object. This class has no typed members, so callers reach the
	/// object only through Interface or COM_INTERFACE.
	/// </summary>
	private object m_Impl;
	
	/// <summary>
	/// Unlike the other wrappers' Interface, this returns the stored object itself, with no extra
	/// reference and no new wrapper. It is null after Dispose.
	/// </summary>
	public object	Interface
	{
		get
		{
			return m_Impl;
		}
	}
	
	public object COM_INTERFACE
	{
		get
		{
			return m_Impl;
		}
	}
	
	/// <summary>
	/// Server's admin members create these, handing over the object they received; this wrapper
	/// then releases it on Dispose.
	/// </summary>
	internal	ServerAdmin(object impl)
	{
		m_Impl = impl;
	}
	
	~ServerAdmin()
	{
		Dispose();
	}
	
	public virtual void Dispose()
	{
		if (m_Impl != null )
		{
			// A COM admin object is released here; a managed one is simply dropped.
			if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
			m_Impl = null;
		}
		GC.SuppressFinalize(this);
	}
}
// Server
// Superclass is AlraLios.Enterprise.InfoObject
public partial class Server: InfoObject, IDisposable,
	ISServer
{
	/// <summary>
	/// Held alongside the reference that the InfoObject base keeps, so Server and its base each
	/// release their own.
	/// </summary>
	private AlraLios.Enterprise.Desktop.Internal.ISServer m_Impl;
	public ISServer	Interface
	{
		get
		{
			// Same pointer round trip as elsewhere: a temporary IUnknown count is used to obtain a
			// typed reference, then dropped.
			IntPtr pIUnknown = 
				Marshal.GetIUnknownForObject(m_Impl);
			Object iface = 
				(Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pIUnknown, m_Impl.GetType()) : m_Impl);
			Marshal.Release(pIUnknown);
			// Every read of this public property builds another Server, which the caller owns.
			return (ISServer)(Object) new 
				Server((AlraLios.Enterprise.Desktop.Internal.ISServer)iface);
		}
	}

	public AlraLios.Enterprise.Desktop.Internal.Server	
		COM_CLASS
	{
		get 
		{
			// Cast of the shared reference; it is null after Dispose.
			return(AlraLios.Enterprise.Desktop.Internal.Server)(Object) m_Impl;
		}
	}
	
	public AlraLios.Enterprise.Desktop.Internal.ISServer 
		COM_INTERFACE
	{
		get 
		{
			return m_Impl;
		}
	}
	
	public Server(PluginInterface existingObject): base(existingObject)
	{
		// The base is built from existingObject first; this body then takes its own typed
		// reference to the same underlying object.
		IntPtr pIUnknown = 
			Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
		Object iface = 
			(Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(pIUnknown, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
		Marshal.Release(pIUnknown);
		// If the object does not implement the internal server interface, this cast throws
		// InvalidCastException after the base has already been constructed.
		m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISServer)iface;
	}
	
	/// <summary>
	/// Each explicit cast builds a new Server with its own reference, so every cast result needs
	/// its own Dispose.
	/// </summary>
	public static explicit operator Server(PluginInterface existingObject)
	{
		return(new Server(existingObject));
	}
	
	// Overload Super class ctor
	public Server(AlraLios.Enterprise.Desktop.Internal.ISServer impl): base((AlraLios.Enterprise.Internal.ISInfoObject)(Object)impl)
	{
		// The base keeps impl itself; a COM object gets a reference of its own here, so each
		// Dispose releases only its own.
		if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
		{
			// The cast in the base call requires impl to implement the internal info-object
			// interface as well. Otherwise it throws InvalidCastException before this body runs.
			System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
			impl = (AlraLios.Enterprise.Desktop.Internal.ISServer)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
			System.Runtime.InteropServices.Marshal.Release(unk);
		}
		m_Impl = impl;
	}
	
	public Server(ISServer impl): base((ISInfoObject)(Object)impl)
	{
		// The base receives the argument itself as ISInfoObject, while this line reaches past it
		// to the server interface inside. The argument must be a Server wrapper, or the cast
		// throws.
		AlraLios.Enterprise.Desktop.Internal.ISServer src = ((Server)(Object)impl).COM_INTERFACE;
		// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
		if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
		{
			System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
			src = (AlraLios.Enterprise.Desktop.Internal.ISServer)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
			System.Runtime.InteropServices.Marshal.Release(unk);
		}
		m_Impl = src;
	}

	~Server()
	{
		Dispose();
	}
	
	/// <summary>
	/// Releases this class's reference first, then lets InfoObject release the one it holds.
	/// </summary>
	public override void Dispose()
	{
		if (m_Impl != null )
		{
			if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
			m_Impl = null;
		}
		// The base is disposed on every call, including repeated ones; only this class's own
		// release is guarded by the null test.
		base.Dispose();
		GC.SuppressFinalize(this);
	}
	
	/// <summary>
	/// Disabled
	/// </summary>


	public bool	Disabled
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Boolean o = m_Impl.Disabled;
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Forwarded unchanged; the wrapper keeps no copy of the flag.
			m_Impl.Disabled = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// ManageServer
	/// </summary>


	public bool	ManageServer(CeServerManageOp operation, int timeoutSeconds, string userName, string password)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// The public enum is converted to the internal one by numeric value, so the two enums must
		// keep matching numbers for the same operations.
		System.Boolean o = m_Impl.ManageServer((AlraLios.Enterprise.Desktop.Internal.CeServerManageOp)operation, timeoutSeconds, userName, password);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	public bool	ManageServer(CeServerManageOp operation, int timeoutSeconds, string userName)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Without a password, an empty string is sent in its place.
		System.Boolean o = m_Impl.ManageServer((AlraLios.Enterprise.Desktop.Internal.CeServerManageOp)operation, timeoutSeconds, userName, "" /* default value */);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	public bool	ManageServer(CeServerManageOp operation, int timeoutSeconds)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Without credentials, empty strings are sent for both user name and password.
		System.Boolean o = m_Impl.ManageServer((AlraLios.Enterprise.Desktop.Internal.CeServerManageOp)operation, timeoutSeconds, "" /* default value */, "" /* default value */);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	public bool	ManageServer(CeServerManageOp operation)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// With only an operation, the call sends a 20 second timeout and empty credentials, the
		// same as ManageServer(operation, 20, "", "").
		System.Boolean o = m_Impl.ManageServer((AlraLios.Enterprise.Desktop.Internal.CeServerManageOp)operation, 20 /* default value */, "" /* default value */, "" /* default value */);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// ExpectedRunState
	/// </summary>


	public CeExpectedRunState	ExpectedRunState
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Uses one enum type in both directions, so no conversion is needed.
			CeExpectedRunState o = m_Impl.ExpectedRunState;
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.ExpectedRunState = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// GetDeltaEx
	/// </summary>


	public string	GetDeltaEx(int nDeltaFlags)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Exposes the parameterized COM accessor get_DeltaEx as a method; nDeltaFlags goes through
		// unchanged.
		System.String o = m_Impl.get_DeltaEx(nDeltaFlags);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// GetMLTitle
	/// </summary>


	public string	GetMLTitle(int lLocaleVal)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// The locale number is passed straight to the implementation's get_MLTitle.
		System.String o = m_Impl.get_MLTitle(lLocaleVal);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// GetMLTitleEx
	/// </summary>


	public string	GetMLTitleEx(int lLocaleVal, bool bFallBack)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// bFallBack is passed through; whether another locale is substituted is decided by the
		// implementation.
		System.String o = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// GetMLDescription
	/// </summary>


	public string	GetMLDescription(int lLocaleVal)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// The locale number is forwarded as given, as in GetMLTitle.
		System.String o = m_Impl.get_MLDescription(lLocaleVal);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// GetMLDescriptionEx
	/// </summary>


	public string	GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Same locale and fallback pass-through as GetMLTitleEx.
		System.String o = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// GetFilesEx
	/// </summary>


	public Files	GetFilesEx(string bstrLocale, CeLocaleOptions locOptions)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// locOptions is cast by numeric value to the internal enum, as ManageServer does.
		AlraLios.Enterprise.Internal.ISFiles o = m_Impl.get_FilesEx(bstrLocale, (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
		GC.KeepAlive(m_Impl);

		if (o == null) return null;
		// A null result stays null. Otherwise a new Files wrapper owns the returned reference.
		return new Files(o);
	}
	
	/// <summary>
	/// GetSourceFiles
	/// </summary>


	public Files	GetSourceFiles(CeLocaleOptions locOptions)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Same enum conversion as GetFilesEx, without a locale string.
		AlraLios.Enterprise.Internal.ISFiles o = m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
		GC.KeepAlive(m_Impl);

		if (o == null) return null;
		// A new Files wrapper is built per call and must be disposed by the caller.
		return new Files(o);
	}
	
	/// <summary>
	/// ServerName
	/// </summary>


	public string	ServerName
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only; each read asks the implementation again.
			System.String o = m_Impl.ServerName;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// FriendlyName
	/// </summary>


	public string	FriendlyName
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only and forwarded each time, with nothing cached.
			System.String o = m_Impl.FriendlyName;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ServerDescriptor
	/// </summary>


	public string	ServerDescriptor
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only pass-through of the implementation's string.
			System.String o = m_Impl.ServerDescriptor;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ServerID
	/// </summary>


	public string	ServerID
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only string straight from the implementation.
			System.String o = m_Impl.ServerID;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ServerKind
	/// </summary>


	public string	ServerKind
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only string straight from the implementation.
			System.String o = m_Impl.ServerKind;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ServerIOR
	/// </summary>


	public string	ServerIOR
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only string straight from the implementation.
			System.String o = m_Impl.ServerIOR;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ServerIsAlive
	/// </summary>


	public bool	ServerIsAlive
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Evaluated by the implementation on every read; the wrapper caches no earlier answer.
			System.Boolean o = m_Impl.ServerIsAlive;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ServerGeneralAdmin
	/// </summary>
	// Returns an Interface wrapper of a COM object - can return a null


	public ServerGeneralMetrics		 
		ServerGeneralAdmin
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// The returned interface is checked for null before being wrapped.
			AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics vl_0 = m_Impl.ServerGeneralAdmin;
			GC.KeepAlive(m_Impl);

			if (vl_0 == null) return null;
			// Each read builds a new ServerGeneralMetrics wrapper that owns this reference.
			return new ServerGeneralMetrics(vl_0);
		}
    }
    
	/// <summary>
	/// ServerAdmin
	/// </summary>
	// Returns an Interface wrapper of a COM object - can return a null


	public ServerAdmin		 
		ServerAdmin
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Comes back as an untyped object, so it is wrapped in the untyped ServerAdmin class.
			object vl_0 = m_Impl.ServerAdmin;
			GC.KeepAlive(m_Impl);

			if (vl_0 == null) return null;
			// Each read gives a new ServerAdmin that releases this object on its own Dispose.
			return new ServerAdmin(vl_0);
		}
    }
    
	/// <summary>
	/// AuditAdmin
	/// </summary>
	// Returns an Interface wrapper of a COM object - can return a null


	public ServerAdmin		 
		AuditAdmin
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Uses the same untyped ServerAdmin wrapper as the ServerAdmin property.
			object vl_0 = m_Impl.AuditAdmin;
			GC.KeepAlive(m_Impl);

			if (vl_0 == null) return null;
			return new ServerAdmin(vl_0);
		}
    }
    
	/// <summary>
	/// SingleSignOnAdmin
	/// </summary>
	// Returns an Interface wrapper of a COM object - can return a null


	public ServerAdmin		 
		SingleSignOnAdmin
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Also untyped, and wrapped the same way as AuditAdmin.
			object vl_0 = m_Impl.SingleSignOnAdmin;
			GC.KeepAlive(m_Impl);

			if (vl_0 == null) return null;
			return new ServerAdmin(vl_0);
		}
    }
    
	/// <summary>
	/// CommunicationProtocol
	/// </summary>


	public CeCommunicationProtocol		 
		CommunicationProtocol
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Enum value returned as is, with no conversion.
			CeCommunicationProtocol vl_0 = m_Impl.CommunicationProtocol;
			GC.KeepAlive(m_Impl);

			return vl_0;
		}
    }
    
	/// <summary>
	/// AdminServiceNames
	/// </summary>
	// Returns an Interface wrapper of a COM object - can return a null


	public Strings		 
		AdminServiceNames
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// The string enumeration is wrapped in a Strings object, one per read.
			AlraLios.Enterprise.Internal.ISStringEnum vl_0 = m_Impl.AdminServiceNames;
			GC.KeepAlive(m_Impl);

			if (vl_0 == null) return null;
			return new Strings(vl_0);
		}
    }
    
	/// <summary>
	/// GetServiceAdminObject
	/// </summary>


	public ServerAdmin	GetServiceAdminObject(string serviceName)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// serviceName is passed as given. A null result comes back as null rather than as a
		// wrapper.
		object o = m_Impl.get_ServiceAdminObject(serviceName);
		GC.KeepAlive(m_Impl);

		if (o == null) return null;
		return new ServerAdmin(o);
	}
	
	/// <summary>
	/// CurrentDisabledState
	/// </summary>


	public bool	CurrentDisabledState
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only and asked afresh on each read.
			System.Boolean o = m_Impl.CurrentDisabledState;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// HostedServices
	/// </summary>
	// Returns an Interface wrapper of a COM object - can return a null


	public ConfiguredServices		 
		HostedServices
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Desktop.Internal.IConfiguredServices vl_0 = m_Impl.HostedServices;
			GC.KeepAlive(m_Impl);

			if (vl_0 == null) return null;
			// Each read gives a new ConfiguredServices wrapper owning this reference.
			return new ConfiguredServices(vl_0);
		}
    }
    
	/// <summary>
	/// ConfiguredContainers
	/// </summary>
	// Returns an Interface wrapper of a COM object - can return a null


	public ConfiguredContainers		 
		ConfiguredContainers
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers vl_0 = m_Impl.ConfiguredContainers;
			GC.KeepAlive(m_Impl);

			if (vl_0 == null) return null;
			// Each read gives a new ConfiguredContainers wrapper owning this reference.
			return new ConfiguredContainers(vl_0);
		}
    }
    
}
// ActualServiceConfigProperty
public partial class ActualServiceConfigProperty: MarshalByRefObject, IDisposable,
	IActualServiceConfigProperty
{
	/// <summary>
	/// The service-property implementation, null after Dispose. Members mirror
	/// ActualConfigProperty, plus setters for the localized display name and description.
	/// </summary>
	private AlraLios.Enterprise.Desktop.Internal.IActualServiceConfigProperty m_Impl;
	internal IActualServiceConfigProperty	Interface
	{
		get
		{
			IntPtr pIUnknown = 
				Marshal.GetIUnknownForObject(m_Impl);
			Object iface = 
				(Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pIUnknown, m_Impl.GetType()) : m_Impl);
			Marshal.Release(pIUnknown);
			// Returns a new wrapper that the caller disposes separately.
			return (IActualServiceConfigProperty)(Object) new 
				ActualServiceConfigProperty((AlraLios.Enterprise.Desktop.Internal.IActualServiceConfigProperty)iface);
		}
	}

	public AlraLios.Enterprise.Desktop.Internal.ActualServiceConfigProperty	
		COM_CLASS
	{
		get 
		{
			return(AlraLios.Enterprise.Desktop.Internal.ActualServiceConfigProperty)(Object) m_Impl;
		}
	}
	
	public AlraLios.Enterprise.Desktop.Internal.IActualServiceConfigProperty 
		COM_INTERFACE
	{
		get 
		{
			return m_Impl;
		}
	}
	
	internal ActualServiceConfigProperty(AlraLios.Enterprise.Desktop.Internal.IActualServiceConfigProperty impl)
	{
		// Adopts impl without adding a reference.
		m_Impl = impl;
	}
	
	public ActualServiceConfigProperty(IActualServiceConfigProperty impl)
	{
		// The argument must be an ActualServiceConfigProperty wrapper, or this cast throws
		// InvalidCastException. A disposed one gives a wrapper that starts out disposed.
		AlraLios.Enterprise.Desktop.Internal.IActualServiceConfigProperty src = ((ActualServiceConfigProperty)(Object)impl).COM_INTERFACE;
		// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
		if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
		{
			System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
			src = (AlraLios.Enterprise.Desktop.Internal.IActualServiceConfigProperty)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
			System.Runtime.InteropServices.Marshal.Release(unk);
		}
		m_Impl = src;
	}

	~ActualServiceConfigProperty()
	{
		Dispose();
	}
	
	public virtual void Dispose()
	{
		if (m_Impl != null )
		{
			// Releases only this wrapper's reference; copies made through the constructor or
			// Interface keep theirs.
			if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
			m_Impl = null;
		}
		GC.SuppressFinalize(this);
	}
	
	/// <summary>
	/// Value
	/// </summary>


	public string	Value
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.String o = m_Impl.Value;
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.Value = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// get_Is_Final
	/// </summary>


	public bool	get_Is_Final()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		System.Boolean o = m_Impl.get_Is_Final();
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// Name
	/// </summary>


	public string	Name
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.String o = m_Impl.Name;
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.Name = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// put_ErrorInfo
	/// </summary>


	public int	put_ErrorInfo(System.Object vtBadValue)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// The returned integer is passed back without interpretation.
		System.Int32 o = m_Impl.put_ErrorInfo(vtBadValue);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// RemoveErrorInfo
	/// </summary>


	public void	RemoveErrorInfo()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		m_Impl.RemoveErrorInfo();
		GC.KeepAlive(m_Impl);
	}
	
	/// <summary>
	/// HasValidRanges
	/// </summary>


	public bool	HasValidRanges()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		System.Boolean o = m_Impl.HasValidRanges();
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// get_ValidRanges
	/// </summary>


	public ValidRanges	get_ValidRanges()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		AlraLios.Enterprise.Desktop.Internal.IValidRanges o = m_Impl.get_ValidRanges();
		GC.KeepAlive(m_Impl);

		// Null stays null; otherwise a new ValidRanges wrapper owns the result.
		if (o == null) return null;
		return new ValidRanges(o);
	}
	
	/// <summary>
	/// HasValidValues
	/// </summary>


	public bool	HasValidValues()
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		System.Boolean o = m_Impl.HasValidValues();
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// RequiresRestart
	/// </summary>


	public bool	RequiresRestart
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Boolean o = m_Impl.RequiresRestart;
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.RequiresRestart = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// ConstructorArgIndex
	/// </summary>


	public int	ConstructorArgIndex
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Int32 o = m_Impl.ConstructorArgIndex;
			GC.KeepAlive(m_Impl);
			return o;
		}
		set 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.ConstructorArgIndex = value;
			GC.KeepAlive(m_Impl);
		}
	}
	
	/// <summary>
	/// get_DisplayName
	/// </summary>


	public string	get_DisplayName(int localeID)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		System.String o = m_Impl.get_DisplayName(localeID);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// get_Description
	/// </summary>


	public string	get_Description(int localeID)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		System.String o = m_Impl.get_Description(localeID);
		GC.KeepAlive(m_Impl);
		return o;
	}
	
	/// <summary>
	/// put_Is_Final
	/// </summary>


	public void	put_Is_Final(bool vtbIsFinal)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		m_Impl.put_Is_Final(vtbIsFinal);
		GC.KeepAlive(m_Impl);
	}
	
	/// <summary>
	/// put_DisplayName
	/// </summary>


	public void	put_DisplayName(int localeID, string bstrDispName)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Forwards the locale number and the name unchanged; the wrapper keeps no per-locale copy.
		m_Impl.put_DisplayName(localeID, bstrDispName);
		GC.KeepAlive(m_Impl);
	}
	
	/// <summary>
	/// put_Description
	/// </summary>


	public void	put_Description(int localeID, string pbstrDescription)
	{
		if (m_Impl == null)
			throw new System.ObjectDisposedException(this.GetType().ToString());
		// Same per-locale pass-through as put_DisplayName.
		m_Impl.put_Description(localeID, pbstrDescription);
		GC.KeepAlive(m_Impl);
	}
	
	/// <summary>
	/// IsOverridden
	/// </summary>


	public bool	IsOverridden
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only here, as in ActualConfigProperty.
			System.Boolean o = m_Impl.IsOverridden;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ErrorId
	/// </summary>


	public int	ErrorId
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Int32 o = m_Impl.ErrorId;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// BadValue
	/// </summary>


	public object	BadValue
	{
		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Returned as a plain object whose runtime type depends on the implementation.
			System.Object o = m_Impl.BadValue;
			GC.KeepAlive(m_Impl);
			return o;
		}
	}
	
	/// <summary>
	/// ValidValues
	/// </summary>
	// Returns an Interface wrapper of a COM object - can return a null


	public ValidValues		 
		ValidValues
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Desktop.Internal.IValidValues vl_0 = m_Impl.ValidValues;
			GC.KeepAlive(m_Impl);

			if (vl_0 == null) return null;
			// A new ValidValues wrapper is built per read and needs its own Dispose.
			return new ValidValues(vl_0);
		}
    }
    
	/// <summary>
	/// Order
	/// </summary>


	public int		 
		Order
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only integer forwarded from the implementation.
			System.Int32 vl_0 = m_Impl.Order;
			GC.KeepAlive(m_Impl);

			return vl_0;
		}
    }
    
	/// <summary>
	/// Group
	/// </summary>


	public int		 
		Group
    {


		get 
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// Read-only integer forwarded from the implementation, like Order.
			System.Int32 vl_0 = m_Impl.Group;
			GC.KeepAlive(m_Impl);

			return vl_0;
		}
    }
    
}
} // end namespace AlraLios.Enterprise.Desktop
