/*
 * Wraps implementation objects from the Internal namespace in managed classes: profile values,
 * recipient info, scope profile values and their items, batch scopes, and profile value mappings.
 * Each wrapper holds one implementation in m_Impl and forwards every property, indexer and
 * collection call to it. Collection wrappers return a new item wrapper from their indexer, Add,
 * GetScope and enumerator, and they unwrap item wrappers passed to Delete. Dispose or the
 * finalizer releases the COM object and clears m_Impl. After that, the forwarding members throw
 * ObjectDisposedException. Each forwarded call ends with GC.KeepAlive on the field, so the wrapper
 * cannot be finalized while a native call is still running.
 */
namespace AlraLios.Enterprise
{
	using System;
	using AlraLios.Enterprise.Internal;

	public partial class DynamicRecipientProfileValues : MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISDynamicRecipientProfileValues
	{
		/// <summary>
		/// The implementation that every member forwards to. It becomes null once Dispose has run,
		/// and the members test for that to detect disposal.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues m_Impl;
		internal ISDynamicRecipientProfileValues Interface
		{
			get
			{
				// GetIUnknownForObject adds a reference to the pointer it returns. That reference
				// is needed only to look up the typed object, and the Release two steps below
				// drops it again.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				// A COM implementation is looked up again through its IUnknown as an object of
				// m_Impl's runtime type. A managed implementation is reused as it is.
				object typed = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				// The cast to the Internal interface selects the internal constructor. The second
				// wrapper therefore takes the looked-up object directly, with no further
				// unwrapping.
				return new DynamicRecipientProfileValues((AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues)typed);
			}
		}

		public AlraLios.Enterprise.Internal.DynamicRecipientProfileValues COM_CLASS
		{
			get
			{
				// Casts the held interface to the concrete Internal class. This throws
				// InvalidCastException for any other implementation type, and it yields null after
				// Dispose.
				return (AlraLios.Enterprise.Internal.DynamicRecipientProfileValues)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues COM_INTERFACE
		{
			get
			{
				// Returns the raw implementation, which this wrapper still holds and releases in
				// Dispose. Delete in a collection uses this to unwrap an item.
				return m_Impl;
			}
		}

		internal DynamicRecipientProfileValues(AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues impl)
		{
			// Adopts an implementation created inside the library, such as an item returned by a
			// collection. No reference is added, so this wrapper's Dispose is what releases it.
			m_Impl = impl;
		}

		// when a user wants to create one of these things, we create the
		// implementation and then give the user a wrapper.
		// When we receive one of these things back, we must get the
		// "Impl" from the wrapper and use the Impl interface
		public DynamicRecipientProfileValues(ISDynamicRecipientProfileValues impl)
		{
			// The argument must be an instance of this wrapper class; any other implementation of
			// the interface makes the cast throw InvalidCastException. The new wrapper takes its
			// own reference to the native object, so disposing either leaves the other usable.
			AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues source = ((DynamicRecipientProfileValues)impl).COM_INTERFACE;
			// Only the source's implementation is read here. The wrapper passed in is not changed.
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			// For a non-COM source, both wrappers end up sharing one managed object.
			m_Impl = (AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		// Destructor
		~DynamicRecipientProfileValues()
		{
			// Runs only when Dispose was never called, because Dispose suppresses finalization.
			// The COM object is then released on the finalizer thread.
			Dispose();
		}

		// IEnumerable
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Wraps the implementation's enumerator so that each element read through Current
			// comes back as a DynamicRecipientProfileValue wrapper rather than a raw Internal
			// item.
			System.Collections.IEnumerator enumerator = new DynamicRecipientProfileValuesEnum(m_Impl.GetEnumerator());
			// Reading the field after the call keeps this wrapper, and so its finalizer, from
			// running before the native enumerator has been obtained.
			System.GC.KeepAlive(m_Impl);
			return enumerator;
		}

		public virtual void Dispose()
		{
			// Repeated calls skip the release because the field is already null. Only
			// SuppressFinalize runs again.
			if (m_Impl != null)
			{
				// Only runtime-callable wrappers are released explicitly. A managed implementation
				// is just dropped for the garbage collector.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				// Clearing the field makes every checked member throw ObjectDisposedException from
				// now on.
				m_Impl = null;
			}
			// Prevents the finalizer from calling Dispose a second time after an explicit call.
			System.GC.SuppressFinalize(this);
		}

		public DynamicRecipientProfileValue this[object index]
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// The index object is passed through unchanged. What it selects is decided by the
				// implementation, not here.
				AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue x = m_Impl[index]; 
				// KeepAlive reads the field after the native call returns. This keeps the wrapper
				// reachable, so its finalizer cannot release the implementation in the middle of
				// the call.
				System.GC.KeepAlive(m_Impl);

				// When the implementation finds no item, the caller gets null rather than a
				// wrapper around null.
				if (x == null) return null;
				// Each read builds a new wrapper. Two reads of the same index give two wrappers,
				// and each calls ReleaseComObject when disposed.
				return new DynamicRecipientProfileValue(x);
			}
		}

		public DynamicRecipientProfileValue Add()
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// Add takes no arguments here. The new entry's fields are set afterwards through the
			// setters of the wrapper returned below.
			AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue x = m_Impl.Add(); 
			System.GC.KeepAlive(m_Impl);

			if (x == null) return null;
			return new DynamicRecipientProfileValue(x);
		}

		public void Delete(object index)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// An item wrapper is unwrapped to its COM_INTERFACE, so the implementation receives
			// its own item object and not the managed wrapper.
			if (index is DynamicRecipientProfileValue)
			{
				m_Impl.Delete(((DynamicRecipientProfileValue)index).COM_INTERFACE);
			}
			else
			{
				// Any value that is not an item wrapper goes to the implementation untouched.
				m_Impl.Delete(index); 
			}

			System.GC.KeepAlive(m_Impl);
		}

		public void Clear()
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// Removes every entry through the implementation. Item wrappers handed out earlier are
			// not disposed by this call.
			m_Impl.Clear();
			System.GC.KeepAlive(m_Impl);
		}

		public int Count
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Read from the implementation on each access. The wrapper caches nothing, so the
				// value comes from the implementation after any Add, Delete or Clear.
				int x = m_Impl.Count; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
		}


		// Private helper classes
		private class DynamicRecipientProfileValuesEnum : System.Collections.IEnumerator
		{
			/// <summary>
			/// The implementation's enumerator. This class adds nothing but the wrapping of Current
			/// and the KeepAlive calls.
			/// </summary>
			private System.Collections.IEnumerator m_Impl;
			
			internal DynamicRecipientProfileValuesEnum(System.Collections.IEnumerator e)
			{
				m_Impl = e;
			}
			
			//IEnumerator
			public bool MoveNext()
			{
				// Advancing and the end of the sequence are decided entirely by the wrapped
				// enumerator.
				bool x = m_Impl.MoveNext();
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			
			public void Reset()
			{
				// Restarting is left to the wrapped enumerator. Whether it supports Reset is up to
				// that enumerator.
				m_Impl.Reset();
				System.GC.KeepAlive(m_Impl);
			}
			
			public object Current
			{
				get
				{
					// Every read of Current builds a new item wrapper. The cast throws
					// InvalidCastException if an element does not implement the Internal profile
					// value interface.
					object y = new DynamicRecipientProfileValue((AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);
					return y;
				}
			}
		}


	}

	public partial class DynamicRecipientProfileValue : MarshalByRefObject, IDisposable, ISDynamicRecipientProfileValue
	{
		/// <summary>
		/// The single profile value implementation; null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue m_Impl;
		internal ISDynamicRecipientProfileValue Interface
		{
			get
			{
				// As in the collection wrappers, the added reference from GetIUnknownForObject
				// lasts only for the typed lookup and is released two lines later.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typed = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				// The cast routes to the internal constructor, so the returned second wrapper
				// adopts the looked-up object directly.
				return new DynamicRecipientProfileValue((AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue)typed);
			}
		}

		public AlraLios.Enterprise.Internal.DynamicRecipientProfileValue COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if the implementation is not the concrete Internal
				// class. Returns null once disposed.
				return (AlraLios.Enterprise.Internal.DynamicRecipientProfileValue)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal DynamicRecipientProfileValue(AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue impl)
		{
			// Used by DynamicRecipientProfileValues when it wraps items from its indexer, Add and
			// enumerator, so this wrapper owns that item reference.
			m_Impl = impl;
		}

		// when a user wants to create one of these things, we create the
		// implementation and then give the user a wrapper.
		// When we receive one of these things back, we must get the
		// "Impl" from the wrapper and use the Impl interface
		public DynamicRecipientProfileValue(ISDynamicRecipientProfileValue impl)
		{
			// The argument must be a DynamicRecipientProfileValue, or the cast throws. The new
			// wrapper takes its own reference to the native object of the one passed in.
			AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue source = ((DynamicRecipientProfileValue)impl).COM_INTERFACE;
			// The added IUnknown reference is held only across the typed lookup on the next line.
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		// Destructor
		~DynamicRecipientProfileValue()
		{
			// Only reached when the owner never called Dispose.
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Managed implementations are not released, only dropped.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			// An explicit Dispose makes the later finalizer run unnecessary.
			System.GC.SuppressFinalize(this);
		}

		public int VariableIndex
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Read straight from the implementation. No range check is made in the wrapper, so
				// any limits are enforced by the implementation.
				int x = m_Impl.VariableIndex; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// The setter forwards the value unchecked, so a value the implementation rejects
				// fails inside that call.
				m_Impl.VariableIndex = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public string VariableValue
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Strings cross to and from the implementation unchanged. A null value is
				// forwarded as null.
				string x = m_Impl.VariableValue; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.VariableValue = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public object ObjectValue
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// The value is passed through untyped. Unlike the collection members, this wrapper
				// neither converts nor wraps it.
				object x = m_Impl.ObjectValue; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// Whatever object the caller assigns is handed to the implementation as is.
				m_Impl.ObjectValue = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}
	}

	public partial class DynamicRecipientInfo : MarshalByRefObject, IDisposable, ISDynamicRecipientInfo
	{
		/// <summary>
		/// The recipient info implementation; null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISDynamicRecipientInfo m_Impl;
		internal ISDynamicRecipientInfo Interface
		{
			get
			{
				// The reference added here exists only for the typed lookup and is released before
				// the second wrapper is built.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typed = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				return new DynamicRecipientInfo((AlraLios.Enterprise.Internal.ISDynamicRecipientInfo)typed);
			}
		}

		public AlraLios.Enterprise.Internal.DynamicRecipientInfo COM_CLASS
		{
			get
			{
				// Fails with InvalidCastException for implementations of other types, and gives
				// null after Dispose.
				return (AlraLios.Enterprise.Internal.DynamicRecipientInfo)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISDynamicRecipientInfo COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal DynamicRecipientInfo(AlraLios.Enterprise.Internal.ISDynamicRecipientInfo impl)
		{
			// Adopts the reference without adding one, so this wrapper's Dispose releases it.
			m_Impl = impl;
		}

		// when a user wants to create one of these things, we create the
		// implementation and then give the user a wrapper.
		// When we receive one of these things back, we must get the
		// "Impl" from the wrapper and use the Impl interface
		public DynamicRecipientInfo(ISDynamicRecipientInfo impl)
		{
			// The argument must be a DynamicRecipientInfo, or the cast throws. The new wrapper
			// takes its own reference to the native object of the one passed in.
			AlraLios.Enterprise.Internal.ISDynamicRecipientInfo source = ((DynamicRecipientInfo)impl).COM_INTERFACE;
			// The source wrapper keeps its own implementation. Only its COM_INTERFACE is read.
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISDynamicRecipientInfo)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		// Destructor
		~DynamicRecipientInfo()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Release happens only for COM objects. After this, the recipient fields below can
				// no longer be read or written.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		public string UniqueIdentifier
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Each read goes to the implementation. The wrapper stores none of the recipient
				// fields.
				string x = m_Impl.UniqueIdentifier; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// Forwarded unchanged. The wrapper does no validation or trimming of the
				// identifier.
				m_Impl.UniqueIdentifier = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public string FullName
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Forwarded as the implementation returns it, including null.
				string x = m_Impl.FullName; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.FullName = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public string Email
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Not parsed or checked here. Any format rules belong to the implementation.
				string x = m_Impl.Email; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.Email = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}
	}

	public partial class ScopeProfileValue : MarshalByRefObject, IDisposable, ISScopeProfileValue
	{
		/// <summary>
		/// The scope profile value implementation; null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISScopeProfileValue m_Impl;
		internal ISScopeProfileValue Interface
		{
			get
			{
				// The added IUnknown reference lasts only for the typed lookup below.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typed = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				return new ScopeProfileValue((AlraLios.Enterprise.Internal.ISScopeProfileValue)typed);
			}
		}

		public AlraLios.Enterprise.Internal.ScopeProfileValue COM_CLASS
		{
			get
			{
				// Throws InvalidCastException for a different implementation type, and returns
				// null once disposed.
				return (AlraLios.Enterprise.Internal.ScopeProfileValue)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISScopeProfileValue COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal ScopeProfileValue(AlraLios.Enterprise.Internal.ISScopeProfileValue impl)
		{
			// Adopts an implementation created inside the library without adding a reference.
			m_Impl = impl;
		}

		// when a user wants to create one of these things, we create the
		// implementation and then give the user a wrapper.
		// When we receive one of these things back, we must get the
		// "Impl" from the wrapper and use the Impl interface
		public ScopeProfileValue(ISScopeProfileValue impl)
		{
			// The argument must be a ScopeProfileValue, or the cast throws. The new wrapper takes
			// its own reference to the native object of the one passed in.
			AlraLios.Enterprise.Internal.ISScopeProfileValue source = ((ScopeProfileValue)impl).COM_INTERFACE;
			// The added reference is dropped right after the typed object is obtained.
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISScopeProfileValue)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		// Destructor
		~ScopeProfileValue()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Only COM objects are released. The items wrapper obtained from ProfileValueData
				// is a separate wrapper with its own Dispose.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		public string ProfileVariable
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Forwarded without caching, so each read asks the implementation.
				string x = m_Impl.ProfileVariable; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.ProfileVariable = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public string ProfileValue
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// The value is forwarded as a string, with no conversion by ProfileValueType in
				// this wrapper.
				string x = m_Impl.ProfileValue; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.ProfileValue = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public AlraLios.Enterprise.CeTargetType ProfileValueType
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// The getter stores the result in AlraLios.Enterprise.CeTargetType with no
				// conversion, so the Internal interface exposes this same enum type.
				AlraLios.Enterprise.CeTargetType x = m_Impl.ProfileValueType; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// Any CeTargetType value, defined or not, is forwarded. The implementation decides
				// which ones it accepts.
				m_Impl.ProfileValueType = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public int ProfileValueIndex
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Forwarded unchanged. The wrapper applies no range check.
				int x = m_Impl.ProfileValueIndex; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.ProfileValueIndex = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Read-only. Each access wraps the implementation's items collection in a new
		/// ScopeProfileValueItems.
		/// </summary>
		public AlraLios.Enterprise.ScopeProfileValueItems ProfileValueData
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				AlraLios.Enterprise.Internal.ISProfileValueItems x = m_Impl.ProfileValueData; 
				System.GC.KeepAlive(m_Impl);

				// When the implementation has no items collection, the caller gets null instead of
				// an empty wrapper.
				if (x == null) return null;
				// Calls the public constructor that takes the Internal interface, so the new
				// wrapper owns the returned reference.
				return new ScopeProfileValueItems(x);
			}
		}
	}

	public partial class ScopeProfileValueItems : MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISProfileValueItems
	{
		/// <summary>
		/// The items collection implementation; null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISProfileValueItems m_Impl;
		/// <summary>
		/// Unlike the item wrappers, this Interface property is public. It builds a second
		/// ScopeProfileValueItems over the same implementation.
		/// </summary>
		public ISProfileValueItems Interface
		{
			get
			{
				// The reference added by GetIUnknownForObject is released right after the typed
				// lookup.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typed = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				return new ScopeProfileValueItems((AlraLios.Enterprise.Internal.ISProfileValueItems)typed);
			}
		}

		public AlraLios.Enterprise.Internal.ScopeProfileValueItems COM_CLASS
		{
			get
			{
				// Fails with InvalidCastException if the implementation is not the concrete
				// Internal collection class.
				return (AlraLios.Enterprise.Internal.ScopeProfileValueItems)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISProfileValueItems COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// This constructor is public, so ScopeProfileValue and outside code can wrap an Internal
		/// items collection directly. No reference is added.
		/// </summary>
		public ScopeProfileValueItems(AlraLios.Enterprise.Internal.ISProfileValueItems impl)
		{
			m_Impl = impl;
		}

		// when a user wants to create one of these things, we create the
		// implementation and then give the user a wrapper.
		// When we receive one of these things back, we must get the
		// "Impl" from the wrapper and use the Impl interface
		public ScopeProfileValueItems(ISProfileValueItems impl)
		{
			// The argument must be a ScopeProfileValueItems, or the cast throws. The new wrapper
			// takes its own reference to the native object of the one passed in.
			AlraLios.Enterprise.Internal.ISProfileValueItems source = ((ScopeProfileValueItems)impl).COM_INTERFACE;
			// Only the source's implementation is read. The typed lookup below needs the added
			// reference only briefly.
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISProfileValueItems)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		// Destructor
		~ScopeProfileValueItems()
		{
			Dispose();
		}

		// IEnumerable
		public System.Collections.IEnumerator GetEnumerator()
		{
			// The wrapped enumerator turns each element into a ScopeProfileValueItem when Current
			// is read.
			System.Collections.IEnumerator enumerator = new ScopeProfileValueItemsEnum(m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);
			return enumerator;
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Managed implementations are not released, only dropped.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		public AlraLios.Enterprise.ScopeProfileValueItem this[object index]
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// The index is forwarded unchanged. Its meaning is defined by the implementation.
				AlraLios.Enterprise.Internal.ISProfileValueItem x = m_Impl[index]; 
				System.GC.KeepAlive(m_Impl);

				if (x == null) return null;
				// A new ScopeProfileValueItem wrapper is made on every read.
				return new ScopeProfileValueItem(x);
			}
		}

		public AlraLios.Enterprise.ScopeProfileValueItem Add(string profileValueItemValue)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// Unlike the parameterless Add of the other collections, the item's value is passed to
			// the implementation when the item is created.
			AlraLios.Enterprise.Internal.ISProfileValueItem x = m_Impl.Add(profileValueItemValue); 
			System.GC.KeepAlive(m_Impl);

			// If the implementation returns no item, null is returned instead of a wrapper.
			if (x == null) return null;
			return new ScopeProfileValueItem(x);
		}

		public void Delete(object index)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// An item wrapper is unwrapped so that the implementation receives its own item
			// object.
			if (index is ScopeProfileValueItem)
			{
				m_Impl.Delete(((ScopeProfileValueItem)index).COM_INTERFACE);
			}
			else
			{
				// Other index values go to the implementation untouched.
				m_Impl.Delete(index); 
			}

			System.GC.KeepAlive(m_Impl);
		}

		public void Clear()
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// Removes every item through the implementation. Earlier item wrappers are left as
			// they are.
			m_Impl.Clear();
			System.GC.KeepAlive(m_Impl);
		}

		public int Count
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Nothing is cached; every read asks the implementation.
				int x = m_Impl.Count; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
		}


		// Private helper classes
		private class ScopeProfileValueItemsEnum : System.Collections.IEnumerator
		{
			/// <summary>
			/// The implementation's enumerator. Advancing and Reset are delegated to it unchanged.
			/// </summary>
			private System.Collections.IEnumerator m_Impl;
			
			internal ScopeProfileValueItemsEnum(System.Collections.IEnumerator e)
			{
				m_Impl = e;
			}
			
			//IEnumerator
			public bool MoveNext()
			{
				bool x = m_Impl.MoveNext();
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			
			public void Reset()
			{
				m_Impl.Reset();
				System.GC.KeepAlive(m_Impl);
			}
			
			public object Current
			{
				get
				{
					// Every read of Current builds a new wrapper. The cast throws
					// InvalidCastException if an element is not a profile value item.
					object y = new ScopeProfileValueItem((AlraLios.Enterprise.Internal.ISProfileValueItem)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);
					return y;
				}
			}
		}


	}

	public partial class ScopeProfileValueItem : MarshalByRefObject, IDisposable, ISProfileValueItem
	{
		/// <summary>
		/// The single item implementation; null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISProfileValueItem m_Impl;
		internal ISProfileValueItem Interface
		{
			get
			{
				// The added IUnknown reference lasts only for the typed lookup.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typed = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				return new ScopeProfileValueItem((AlraLios.Enterprise.Internal.ISProfileValueItem)typed);
			}
		}

		public AlraLios.Enterprise.Internal.ScopeProfileValueItem COM_CLASS
		{
			get
			{
				// Throws InvalidCastException for another implementation type, and returns null
				// after Dispose.
				return (AlraLios.Enterprise.Internal.ScopeProfileValueItem)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISProfileValueItem COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal ScopeProfileValueItem(AlraLios.Enterprise.Internal.ISProfileValueItem impl)
		{
			// Used by ScopeProfileValueItems for items from its indexer, Add and enumerator. This
			// wrapper owns that item reference.
			m_Impl = impl;
		}

		// when a user wants to create one of these things, we create the
		// implementation and then give the user a wrapper.
		// When we receive one of these things back, we must get the
		// "Impl" from the wrapper and use the Impl interface
		public ScopeProfileValueItem(ISProfileValueItem impl)
		{
			// The argument must be a ScopeProfileValueItem, or the cast throws. The new wrapper
			// takes its own reference to the native object of the one passed in.
			AlraLios.Enterprise.Internal.ISProfileValueItem source = ((ScopeProfileValueItem)impl).COM_INTERFACE;
			// The added reference is released right after the typed object is obtained.
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISProfileValueItem)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		// Destructor
		~ScopeProfileValueItem()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Only COM objects are released. Managed implementations are just dropped.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		public string ValueItemValue
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// The item's only field. It is read from the implementation on each access.
				string x = m_Impl.ValueItemValue; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// Forwarded unchanged; no validation is done in the wrapper.
				m_Impl.ValueItemValue = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}
	}

	public partial class ScopeBatchScopes : MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISScopeBatchScopes
	{
		/// <summary>
		/// The batch scope collection implementation; null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISScopeBatchScopes m_Impl;
		/// <summary>
		/// Public here, as in ScopeProfileValueItems. It builds another ScopeBatchScopes wrapper
		/// over the same implementation.
		/// </summary>
		public ISScopeBatchScopes Interface
		{
			get
			{
				// The added reference lasts only for the typed lookup below.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typed = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				return new ScopeBatchScopes((AlraLios.Enterprise.Internal.ISScopeBatchScopes)typed);
			}
		}

		public AlraLios.Enterprise.Internal.ScopeBatchScopes COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if the implementation is not the concrete Internal
				// collection class.
				return (AlraLios.Enterprise.Internal.ScopeBatchScopes)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISScopeBatchScopes COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// Public and adds no reference, so this wrapper's Dispose releases what it is given.
		/// </summary>
		public ScopeBatchScopes(AlraLios.Enterprise.Internal.ISScopeBatchScopes impl)
		{
			m_Impl = impl;
		}

		// when a user wants to create one of these things, we create the
		// implementation and then give the user a wrapper.
		// When we receive one of these things back, we must get the
		// "Impl" from the wrapper and use the Impl interface
		public ScopeBatchScopes(ISScopeBatchScopes impl)
		{
			// The argument must be a ScopeBatchScopes, or the cast throws. The new wrapper takes
			// its own reference to the native object of the one passed in.
			AlraLios.Enterprise.Internal.ISScopeBatchScopes source = ((ScopeBatchScopes)impl).COM_INTERFACE;
			// Reads only the source's implementation. The added IUnknown reference is released two
			// lines later.
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISScopeBatchScopes)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		// Destructor
		~ScopeBatchScopes()
		{
			Dispose();
		}

		// IEnumerable
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Elements read through Current come back as ScopeBatchScope wrappers.
			System.Collections.IEnumerator enumerator = new ScopeBatchScopesEnum(m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);
			return enumerator;
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Only COM objects are released. Managed implementations are just dropped.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		public AlraLios.Enterprise.ScopeBatchScope this[object index]
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// The index is forwarded unchanged to the implementation's default indexer.
				AlraLios.Enterprise.Internal.ISScopeBatchScope x = m_Impl[index]; 
				System.GC.KeepAlive(m_Impl);

				if (x == null) return null;
				return new ScopeBatchScope(x);
			}
		}

		public AlraLios.Enterprise.ScopeBatchScope Add()
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());


			// Add takes no arguments. The new scope is configured through the returned wrapper.
			AlraLios.Enterprise.Internal.ISScopeBatchScope x = m_Impl.Add(); 
			System.GC.KeepAlive(m_Impl);

			if (x == null) return null;
			return new ScopeBatchScope(x);
		}

		public void Delete(object index)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// A scope wrapper is unwrapped so that the implementation receives its own scope
			// object.
			if (index is ScopeBatchScope)
			{
				m_Impl.Delete(((ScopeBatchScope)index).COM_INTERFACE);
			}
			else
			{
				// Any other index value is forwarded as it is.
				m_Impl.Delete(index); 
			}

			System.GC.KeepAlive(m_Impl);
		}

		public void Clear()
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// Removes every scope through the implementation. Scope wrappers handed out earlier
			// are not disposed.
			m_Impl.Clear();
			System.GC.KeepAlive(m_Impl);
		}

		public AlraLios.Enterprise.ScopeBatchScope GetScope(object index)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// Uses the implementation's Scope accessor rather than the default indexer. Each call
			// wraps the result in a new ScopeBatchScope, or returns null when there is none.
			AlraLios.Enterprise.Internal.ISScopeBatchScope x = m_Impl.get_Scope(index); 
			System.GC.KeepAlive(m_Impl);

			if (x == null) return null;
			return new ScopeBatchScope(x);
		}

		public AlraLios.Enterprise.ScopeBatchScope Scope
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// Same lookup as GetScope, with null passed as the index. The wrapper attaches no
				// meaning to null and hands it straight to get_Scope.
				AlraLios.Enterprise.Internal.ISScopeBatchScope x = m_Impl.get_Scope(null); 
				System.GC.KeepAlive(m_Impl);

				if (x == null) return null;
				return new ScopeBatchScope(x);
			}
		}

		public int Count
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Read from the implementation on each access, with no caching.
				int x = m_Impl.Count; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
		}


		// Private helper classes
		private class ScopeBatchScopesEnum : System.Collections.IEnumerator
		{
			/// <summary>
			/// The implementation's enumerator. Only Current is wrapped.
			/// </summary>
			private System.Collections.IEnumerator m_Impl;
			
			internal ScopeBatchScopesEnum(System.Collections.IEnumerator e)
			{
				m_Impl = e;
			}
			
			//IEnumerator
			public bool MoveNext()
			{
				bool x = m_Impl.MoveNext();
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			
			public void Reset()
			{
				m_Impl.Reset();
				System.GC.KeepAlive(m_Impl);
			}
			
			public object Current
			{
				get
				{
					// Every read of Current builds a new wrapper. The cast throws
					// InvalidCastException if an element is not a batch scope.
					object y = new ScopeBatchScope((AlraLios.Enterprise.Internal.ISScopeBatchScope)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);
					return y;
				}
			}
		}


	}

	public partial class DynamicRecipientProfileValueMapping : MarshalByRefObject, IDisposable, ISDynamicRecipientProfileValueMapping
	{
		/// <summary>
		/// The mapping implementation; null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMapping m_Impl;
		internal ISDynamicRecipientProfileValueMapping Interface
		{
			get
			{
				// The reference added by GetIUnknownForObject is used only for the typed lookup
				// and is released right after.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typed = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				return new DynamicRecipientProfileValueMapping((AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMapping)typed);
			}
		}

		public AlraLios.Enterprise.Internal.DynamicRecipientProfileValueMapping COM_CLASS
		{
			get
			{
				// Fails with InvalidCastException for other implementation types, and returns null
				// once disposed.
				return (AlraLios.Enterprise.Internal.DynamicRecipientProfileValueMapping)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMapping COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal DynamicRecipientProfileValueMapping(AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMapping impl)
		{
			// Adopts the reference without adding one, so this wrapper's Dispose releases it.
			m_Impl = impl;
		}

		// when a user wants to create one of these things, we create the
		// implementation and then give the user a wrapper.
		// When we receive one of these things back, we must get the
		// "Impl" from the wrapper and use the Impl interface
		public DynamicRecipientProfileValueMapping(ISDynamicRecipientProfileValueMapping impl)
		{
			// The argument must be a DynamicRecipientProfileValueMapping, or the cast throws. The
			// new wrapper takes its own reference to the native object of the one passed in.
			AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMapping source = ((DynamicRecipientProfileValueMapping)impl).COM_INTERFACE;
			// The added reference exists only across the typed lookup on the next line.
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMapping)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		// Destructor
		~DynamicRecipientProfileValueMapping()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Only COM objects are released. After this, the mapping fields below can no
				// longer be used.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		public int Index
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Forwarded as is. The wrapper checks no range for either index field of the
				// mapping.
				int x = m_Impl.Index; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.Index = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public string VariableName
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Read from the implementation each time, with no caching in the wrapper.
				string x = m_Impl.VariableName; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.VariableName = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public int ProviderColumnIndex
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Forwarded unchanged. Any limits on the column index are left to the
				// implementation.
				int x = m_Impl.ProviderColumnIndex; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.ProviderColumnIndex = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public string SubreportName
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// Null and empty values are forwarded as they are.
				string x = m_Impl.SubreportName; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.SubreportName = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}

		public string MultilingualVariableID
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());


				// The identifier string is forwarded without parsing or checking.
				string x = m_Impl.MultilingualVariableID; 
				System.GC.KeepAlive(m_Impl);
				return x;
			}
			set
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.MultilingualVariableID = value; 
				System.GC.KeepAlive(m_Impl);
			}
		}
	}

}
