namespace AlraLios.Enterprise.Admin
{
public partial class EventServerAdminFiles
	: System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISEventServerAdminFiles
{
	private AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles m_Impl;
	internal ISEventServerAdminFiles Interface
	{
		get
		{
			// Takes a fresh IUnknown reference so a new runtime callable wrapper can be built over
			// the same COM object; the reference is released on the next line once the wrapper
			// holds its own.
			System.IntPtr			iunknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
			System.Object			obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iunknown, m_Impl.GetType()) : m_Impl);			
			// The IUnknown from GetIUnknownForObject carries an added reference count, and without
			// this Release each read of Interface would keep the COM object alive one reference
			// longer.
			System.Runtime.InteropServices.Marshal.Release(iunknown);
			// The returned wrapper is a separate .NET object with its own m_Impl, so disposing it
			// releases only that wrapper's reference, not the one held by this instance.
			return (ISEventServerAdminFiles)(new EventServerAdminFiles((AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles)obj));
		}
	}
	/// <summary>
	/// This property provides access to the underlying COM object that implements
	/// the .NET object. It should be used with caution since any changes made to the
	/// COM object, including releasing interfaces, can destabilize the .NET object.
	/// </summary>
	public AlraLios.Enterprise.Admin.Internal.EventServerAdminFiles COM_CLASS
	{
		get
		{
			return (AlraLios.Enterprise.Admin.Internal.EventServerAdminFiles)m_Impl;
		}
	}
	/// <summary>
	/// This property provides access to the underlying COM interface that implements
	/// the .NET type. Any alterations to the state of this type are also visable to the
	/// underlying object it was wrapped around.
	/// </summary>
	public AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles COM_INTERFACE
	{
		get
		{
			return (AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles)m_Impl;
		}
	}
	internal EventServerAdminFiles(AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles impl)
	{
		m_Impl = impl;
	}
	/// <summary>
	/// Constructor which wraps the provided object.  This makes it possible to work
	/// with the class though it is implemented with a different language/tool.
	/// </summary>
	/// <param name="impl">Provide an instance of this type that was not created by the .NET runtime.</param>
	public EventServerAdminFiles(ISEventServerAdminFiles impl)
	{
		// The argument must be one of these wrapper classes; any other implementation of the
		// interface fails the cast with InvalidCastException, and a null argument throws
		// NullReferenceException. The new instance takes its own COM reference, so
		// disposing either leaves the other usable.
		AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles src = ((EventServerAdminFiles)impl).COM_INTERFACE;
		// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
		if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
		{
			System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
			src = (AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
			System.Runtime.InteropServices.Marshal.Release(unk);
		}
		m_Impl = src;
	}
	~EventServerAdminFiles()
	{
		// The finalizer releases the COM reference if the caller never called Dispose; Dispose
		// suppresses finalization, so the release happens at most once through this path.
		Dispose();
	}
	/// <summary>
	/// Gets an enumerator that can iterate through a collection.
	/// </summary>
	/// <returns>An enumerator that can be used to iterate through the collection.</returns>
	public System.Collections.IEnumerator GetEnumerator()
	{
		// Unlike the other members, this does not check for disposal, so calling it after Dispose
		// throws NullReferenceException instead of ObjectDisposedException.
		System.Collections.IEnumerator returnValue = new EventServerAdminFilesEnum(m_Impl.GetEnumerator());
		// Keeps the COM wrapper reachable until the native call has returned, so the finalizer
		// cannot release it mid-call.
		System.GC.KeepAlive(m_Impl);
		return returnValue;
	}
	public virtual void Dispose()
	{
		// Gracefully handle multiple calls to Dispose()
		if ((object)m_Impl != null)
		{
			// Releases this instance's reference; instances built from this one through the
			// public interface constructor hold their own.
			if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
			// Clearing the field is what makes later member calls throw ObjectDisposedException
			// and makes a second Dispose do nothing.
			m_Impl = null;
		}
		System.GC.SuppressFinalize(this);
	}
	/// <summary>
	/// Gets the monitored file at the given index.
	/// </summary>
	public EventServerAdminFile this[object index]
	{
		get
		{
			if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			// The index is passed as an object and marshalled to a VARIANT, so its accepted types
			// and range are decided by the COM collection. A null result is passed through as null
			// below.
			AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFile returnValue = m_Impl[index];			
			System.GC.KeepAlive(m_Impl);
			if ((object)returnValue == null) return null;		
			// Each access returns a new wrapper with its own finalizer, so reading the same index
			// twice gives two distinct objects.
			return new EventServerAdminFile(returnValue);
		}
	}
	/// <summary>
	/// Count
	/// </summary>
	public int Count
	{
		get
		{
			if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			int returnValue = m_Impl.Count;			
			System.GC.KeepAlive(m_Impl);
			return returnValue;
		}
	}
	/// <summary>
	/// Adapts the enumerator marshalled from the COM collection so that each Current comes back as
	/// a public EventServerAdminFile wrapper rather than the interop interface.
	/// </summary>
	private class EventServerAdminFilesEnum : System.Collections.IEnumerator
	{
		private System.Collections.IEnumerator m_Impl;

		internal EventServerAdminFilesEnum(System.Collections.IEnumerator e)
		{
			m_Impl = e;
		}

		/// <summary>
		/// Implementation of MoveNext
		/// </summary>
		public bool MoveNext()
		{
			bool returnValue = m_Impl.MoveNext();
			System.GC.KeepAlive(m_Impl);
			return returnValue;
		}		
		/// <summary>
		/// Implementation of Reset
		/// </summary>
		public void Reset()
		{
			m_Impl.Reset();
			System.GC.KeepAlive(m_Impl);
		}
		/// <summary>
		/// Implementation of Current
		/// </summary>
		public object Current
		{
			get
			{
#pragma warning disable 618
				// The cast fails with InvalidCastException if the COM enumerator returns an item
				// that does not implement the file interface; a new wrapper is created on every
				// read of Current.
				object returnValue = new EventServerAdminFile((AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFile)m_Impl.Current);
				System.GC.KeepAlive(m_Impl);
				return returnValue;
#pragma warning restore 618
			}
		}
	}
}
public partial class EventServerAdmin
	: System.MarshalByRefObject, System.IDisposable, ISEventServerAdmin
{
	private AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin m_Impl;
	internal ISEventServerAdmin Interface
	{
		get
		{
			// Same pattern as the files collection: a new wrapper over the same COM object, with
			// the extra IUnknown reference released straight after.
			System.IntPtr			iunknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
			System.Object			obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iunknown, m_Impl.GetType()) : m_Impl);			
			System.Runtime.InteropServices.Marshal.Release(iunknown);
			return (ISEventServerAdmin)(new EventServerAdmin((AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin)obj));
		}
	}
	/// <summary>
	/// This property provides access to the underlying COM object that implements
	/// the .NET object. It should be used with caution since any changes made to the
	/// COM object, including releasing interfaces, can destabilize the .NET object.
	/// </summary>
	public AlraLios.Enterprise.Admin.Internal.EventServerAdmin COM_CLASS
	{
		get
		{
			return (AlraLios.Enterprise.Admin.Internal.EventServerAdmin)m_Impl;
		}
	}
	/// <summary>
	/// This property provides access to the underlying COM interface that implements
	/// the .NET type. Any alterations to the state of this type are also visable to the
	/// underlying object it was wrapped around.
	/// </summary>
	public AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin COM_INTERFACE
	{
		get
		{
			return (AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin)m_Impl;
		}
	}
	public EventServerAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
	{
		// Reaches the same COM object that existingObject wraps and builds a second wrapper typed
		// for the event server admin interface; the cast on the assignment below fails if that
		// object does not implement it.
		System.IntPtr			iunknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
		System.Object			obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iunknown, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
		// Balances the reference added by GetIUnknownForObject; the new wrapper keeps its own.
		System.Runtime.InteropServices.Marshal.Release(iunknown);
		// This instance now owns a wrapper independent of existingObject, so either one can be
		// disposed without releasing the other's reference.
		m_Impl = (AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin)obj;
	}
	public static explicit operator EventServerAdmin(AlraLios.Enterprise.Desktop.ServerAdmin existingObject)
	{
		return new EventServerAdmin(existingObject);
	}
	internal EventServerAdmin(AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin impl)
	{
		m_Impl = impl;
	}
	/// <summary>
	/// Constructor which wraps the provided object.  This makes it possible to work
	/// with the class though it is implemented with a different language/tool.
	/// </summary>
	/// <param name="impl">Provide an instance of this type that was not created by the .NET runtime.</param>
	public EventServerAdmin(ISEventServerAdmin impl)
	{
		// Only an EventServerAdmin instance passes this cast. The new object takes its own
		// COM reference, so disposing either leaves the other usable.
		AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin src = ((EventServerAdmin)impl).COM_INTERFACE;
		// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
		if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
		{
			System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
			src = (AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
			System.Runtime.InteropServices.Marshal.Release(unk);
		}
		m_Impl = src;
	}
	~EventServerAdmin()
	{
		Dispose();
	}
	public virtual void Dispose()
	{
		// Gracefully handle multiple calls to Dispose()
		if ((object)m_Impl != null)
		{
			// Releases this instance's reference; instances built from this one through the
			// public interface constructor hold their own.
			if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
			m_Impl = null;
		}
		System.GC.SuppressFinalize(this);
	}
	/// <summary>
	/// FilePollTime
	/// </summary>
	public int FilePollTime
	{
		get
		{
			if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			// The value is passed straight through without any check or unit conversion; its
			// meaning and valid range are decided by the server.
			int returnValue = m_Impl.FilePollTime;			
			System.GC.KeepAlive(m_Impl);
			return returnValue;
		}
		set
		{
			if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			// Any range checking is left to the COM object. Whether the change persists depends on
			// Commit, which is a separate call.
			m_Impl.FilePollTime = value;
			System.GC.KeepAlive(m_Impl);
		}
	}
	public void Commit()
	{
		if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
		// Commit is a separate call from setting FilePollTime; the COM object handles persisting
		// the changes.
		m_Impl.Commit();
		System.GC.KeepAlive(m_Impl);
	}
	/// <summary>
	/// Hostname
	/// </summary>
	public string Hostname
	{
		get
		{
			if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string returnValue = m_Impl.Hostname;			
			System.GC.KeepAlive(m_Impl);
			return returnValue;
		}
	}
	/// <summary>
	/// ListFileMonitored
	/// </summary>
	public EventServerAdminFiles ListFileMonitored
	{
		get
		{
			if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			// A null from the server gives null here instead of an empty collection, so callers
			// must check before enumerating.
			AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles returnValue = m_Impl.ListFileMonitored;			
			System.GC.KeepAlive(m_Impl);
			if ((object)returnValue == null) return null;		
			// Each read wraps the collection again, and every wrapper must be disposed on its own.
			return new EventServerAdminFiles(returnValue);
		}
	}
	/// <summary>
	/// Events
	/// </summary>
	public int Events
	{
		get
		{
			if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			int returnValue = m_Impl.Events;			
			System.GC.KeepAlive(m_Impl);
			return returnValue;
		}
	}
}
public partial class EventServerAdminFile
	: System.MarshalByRefObject, System.IDisposable, ISEventServerAdminFile
{
	private AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFile m_Impl;
	internal ISEventServerAdminFile Interface
	{
		get
		{
			// Same pattern as the other wrappers: a new wrapper over the same COM object, and the
			// temporary IUnknown reference released at once.
			System.IntPtr			iunknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
			System.Object			obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iunknown, m_Impl.GetType()) : m_Impl);			
			System.Runtime.InteropServices.Marshal.Release(iunknown);
			return (ISEventServerAdminFile)(new EventServerAdminFile((AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFile)obj));
		}
	}
	/// <summary>
	/// This property provides access to the underlying COM object that implements
	/// the .NET object. It should be used with caution since any changes made to the
	/// COM object, including releasing interfaces, can destabilize the .NET object.
	/// </summary>
	public AlraLios.Enterprise.Admin.Internal.EventServerAdminFile COM_CLASS
	{
		get
		{
			return (AlraLios.Enterprise.Admin.Internal.EventServerAdminFile)m_Impl;
		}
	}
	/// <summary>
	/// This property provides access to the underlying COM interface that implements
	/// the .NET type. Any alterations to the state of this type are also visable to the
	/// underlying object it was wrapped around.
	/// </summary>
	public AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFile COM_INTERFACE
	{
		get
		{
			return (AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFile)m_Impl;
		}
	}
	internal EventServerAdminFile(AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFile impl)
	{
		m_Impl = impl;
	}
	/// <summary>
	/// Constructor which wraps the provided object.  This makes it possible to work
	/// with the class though it is implemented with a different language/tool.
	/// </summary>
	/// <param name="impl">Provide an instance of this type that was not created by the .NET runtime.</param>
	public EventServerAdminFile(ISEventServerAdminFile impl)
	{
		// Only an EventServerAdminFile instance passes this cast, and the new wrapper takes its
		// own COM reference, so disposing either one leaves the other usable.
		AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFile src = ((EventServerAdminFile)impl).COM_INTERFACE;
		// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
		if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
		{
			System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
			src = (AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFile)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
			System.Runtime.InteropServices.Marshal.Release(unk);
		}
		m_Impl = src;
	}
	~EventServerAdminFile()
	{
		Dispose();
	}
	public virtual void Dispose()
	{
		// Gracefully handle multiple calls to Dispose()
		if ((object)m_Impl != null)
		{
			// Releases this instance's reference; instances built from this one through the
			// public interface constructor hold their own.
			if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
			m_Impl = null;
		}
		System.GC.SuppressFinalize(this);
	}
	/// <summary>
	/// Filename
	/// </summary>
	public string Filename
	{
		get
		{
			if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string returnValue = m_Impl.Filename;			
			System.GC.KeepAlive(m_Impl);
			return returnValue;
		}
	}
	/// <summary>
	/// LastNotifiedTime
	/// </summary>
	public System.DateTime LastNotifiedTime
	{
		get
		{
			if ((object)m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			// The DateTime is converted from the COM date by interop marshalling; no time zone
			// adjustment is applied here.
			System.DateTime returnValue = m_Impl.LastNotifiedTime;			
			System.GC.KeepAlive(m_Impl);
			return returnValue;
		}
	}
}
public interface ISEventServerAdmin
{	
	int FilePollTime { get; set; }
	void Commit();
	string Hostname { get; }
	EventServerAdminFiles ListFileMonitored { get; }
	int Events { get; }
}
public interface ISEventServerAdminFile
{	
	string Filename { get; }
	System.DateTime LastNotifiedTime { get; }
}
public interface ISEventServerAdminFiles
{	
	EventServerAdminFile this[object index] { get; }
	int Count { get; }
}
}

namespace AlraLios.Enterprise.Admin.Internal
{
// coclasses that get wrapped by public types
[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("ADFD5F94-03FB-4E0F-8BB4-921854E3ECCD")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class EventServerAdminClass : ISEventServerAdmin, EventServerAdmin
{
	/// <summary>
	/// InternalCall with extern means the runtime dispatches each member to the COM object through
	/// the interface, so these declarations have no managed body.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.DispId(110)]
	public virtual extern void Commit() ;

	[System.Runtime.InteropServices.DispId(100)]
	public virtual extern int FilePollTime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]get;[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]set; }

	[System.Runtime.InteropServices.DispId(10)]
	public virtual extern string Hostname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]get; }

	[System.Runtime.InteropServices.DispId(20)]
	public virtual extern EventServerAdminFiles ListFileMonitored { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]get; }

	[System.Runtime.InteropServices.DispId(30)]
	public virtual extern int Events { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]get; }
}
[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("D919BC36-4FBE-431B-8A21-ECC16EB0D7D3")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class EventServerAdminFilesClass : ISEventServerAdminFiles, EventServerAdminFiles, System.Collections.IEnumerable
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.DispId(1610743808)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	public virtual extern void Next([System.Runtime.InteropServices.In] int NumRequested, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out EventServerAdminFile ppFile, out int NumberReturned) ;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	[System.Runtime.InteropServices.DispId(1610743809)]
	public virtual extern void Reset() ;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	[System.Runtime.InteropServices.DispId(1610743810)]
	public virtual extern void Skip([System.Runtime.InteropServices.In] int NumProps) ;

	[System.Runtime.InteropServices.DispId(0)]
	public virtual extern EventServerAdminFile this[[System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
object RowNum] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

	[System.Runtime.InteropServices.DispId(1)]
	public virtual extern int Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]get; }

	/// <summary>
	/// DispId -4 is the standard COM enumerator member. The custom marshaler turns the returned
	/// IEnumVARIANT into an IEnumerator, which is what allows foreach over the collection.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-4)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern System.Collections.IEnumerator GetEnumerator() ;

}
// ISEventServerAdmin
[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("E0DDCD51-3B69-11D5-B3EA-00D0B75DB1E0")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface ISEventServerAdmin
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.DispId(110)]
	void Commit() ;

	[System.Runtime.InteropServices.DispId(100)]
	int FilePollTime { get; set; }

	[System.Runtime.InteropServices.DispId(10)]
	string Hostname { get; }

	[System.Runtime.InteropServices.DispId(20)]
	EventServerAdminFiles ListFileMonitored { get; }

	[System.Runtime.InteropServices.DispId(30)]
	int Events { get; }
}
// ISEventServerAdminFiles
[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("3FD3B188-CA95-4A47-847B-4A96A6307057")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface ISEventServerAdminFiles : System.Collections.IEnumerable
{
	/// <summary>
	/// The restricted Next, Reset and Skip members are declared so the interface layout lines up
	/// with the COM vtable; removing or reordering them would shift the slots that the later
	/// members call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.DispId(1610743808)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	void Next([System.Runtime.InteropServices.In] int NumRequested, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out EventServerAdminFile ppFile, out int NumberReturned) ;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.DispId(1610743809)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	void Reset() ;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.DispId(1610743810)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	void Skip([System.Runtime.InteropServices.In] int NumProps) ;

	/// <summary>
	/// DispId 0 makes this the default member. RowNum is marshalled as a VARIANT, which is why the
	/// index has type object.
	/// </summary>
	[System.Runtime.InteropServices.DispId(0)]
EventServerAdminFile this[[System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
	object RowNum] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

	int Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]get; }

	/// <summary>
	/// This must stay the last member, in the same vtable slot as the COM enumerator accessor.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
	[System.Runtime.InteropServices.DispId(-4)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	System.Collections.IEnumerator GetEnumerator() ;

}
}
