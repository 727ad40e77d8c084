/*
 * Wraps internal COM-interop configuration objects in public classes that check for disposal and
 * manage COM reference lifetime, and declares the public enums and interfaces these and related
 * types expose. Each wrapper holds one internal reference in m_Impl. Each forwarding member checks
 * that field for null, calls the internal object, then reads the field again, and wraps any
 * internal object it returns in a new public wrapper, or returns null when the internal call does.
 * Dispose, or the finalizer, releases a COM-backed reference and clears the field, after which
 * forwarding members throw ObjectDisposedException. The public copy constructors and the Interface
 * getters take a separate COM reference, so each wrapper can be disposed on its own.
 */
namespace AlraLios.Enterprise.Desktop
{
	public partial class ServiceContainerConfigProperty : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.Desktop.IServiceContainerConfigProperty
	{
		/// <summary>
		/// The one internal object every forwarding member calls. Null means disposed, but it is
		/// also null from the start if a constructor was handed null or a disposed source.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperty m_Impl;
		/// <summary>
		/// Releases the reference only when m_Impl is a runtime-callable wrapper; a managed
		/// implementation is just dropped. Clearing the field makes a second call do nothing but
		/// SuppressFinalize, and makes every forwarding member throw afterwards. Because the method
		/// is virtual, an override that does not call this one leaves the reference held.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}

			// Runs on every path, so after an explicit Dispose the finalizer is no longer queued
			// to call Dispose again.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Builds a new public wrapper over the same underlying object. For a COM object it goes
		/// through the IUnknown pointer to get a typed runtime wrapper of m_Impl's type, which the
		/// new wrapper then owns and releases in its own Dispose. For a managed implementation the
		/// new wrapper shares m_Impl itself, and disposing either wrapper only clears its own
		/// field. Unlike the forwarding members, it does not check for disposal first.
		/// </summary>
		internal AlraLios.Enterprise.Desktop.IServiceContainerConfigProperty Interface
		{

			get
			{
				// GetIUnknownForObject adds a reference to the pointer it returns, and the Release
				// below gives it back. The pointer is taken even for a managed implementation and
				// is then released without being used.
				System.IntPtr trigger = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object retObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(trigger, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(trigger);
				return new ServiceContainerConfigProperty((AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperty) retObj);
			}
		}

		/// <summary>
		/// Casts m_Impl to the concrete internal class. The cast throws InvalidCastException when
		/// m_Impl is some other implementation of the interface, and it yields null after Dispose.
		/// ConfiguredFactory below reads COM_CLASS from its InfoObject arguments in the same way.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.ServiceContainerConfigProperty COM_CLASS
		{
			get
			{
				return (Internal.ServiceContainerConfigProperty) m_Impl;
			}
		}

		/// <summary>
		/// Returns the raw internal reference without adding a COM reference, so what it returns
		/// goes with this wrapper's lifetime. The public copy constructor reads it to make its own
		/// reference.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperty COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// Takes impl as given, with no extra reference, so this wrapper's Dispose releases
		/// whatever reference the caller passed in. Interface calls it right after creating a fresh
		/// reference.
		/// </summary>
		internal ServiceContainerConfigProperty(AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperty impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Accepts the public interface but casts it to this concrete class to reach COM_INTERFACE.
		/// A null argument throws NullReferenceException and any other implementation throws
		/// InvalidCastException. If the source was already disposed, src is null and the new
		/// wrapper starts out disposed.
		/// </summary>
		public ServiceContainerConfigProperty(Desktop.IServiceContainerConfigProperty impl)
		{
			AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperty src = ((Desktop.ServiceContainerConfigProperty)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				// The pointer carries an added reference, which the Release below returns once the
				// typed wrapper has been obtained.
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperty)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		/// <summary>
		/// Runs only when Dispose was never called, because Dispose suppresses finalization. The
		/// COM reference is then released on the finalizer thread.
		/// </summary>
		~ServiceContainerConfigProperty()
		{
			Dispose();
		}

		/// <summary>
		/// Forwards get and set unchanged. The wrapper neither checks nor converts the string, and
		/// a null is passed through either way.
		/// </summary>
		public System.String Value
		{
			get
			{
				// Every forwarding member starts with this check, so use after Dispose fails with
				// ObjectDisposedException naming the runtime type, before any call reaches the
				// internal object.
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.String retVal = m_Impl.Value;
				// Reading m_Impl after the call keeps this wrapper reachable until the call has
				// returned. Without it, the finalizer, which disposes and releases the object,
				// could run while the internal call is still in progress.
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Value = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Kept as a method under the internal accessor's name instead of being merged with
		/// put_Is_Final into a property. Each of the two forwards to the internal method of the
		/// same name.
		/// </summary>
		public System.Boolean get_Is_Final()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Boolean retVal = m_Impl.get_Is_Final();
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public System.String Name
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.String retVal = m_Impl.Name;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Name = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Passes the bad value through as an object and returns the internal integer result
		/// unchanged, so callers must interpret it. This wrapper keeps no error state of its own;
		/// RemoveErrorInfo, ErrorId and BadValue each forward separately.
		/// </summary>
		public System.Int32 put_ErrorInfo(System.Object vtBadValue)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Int32 retVal = m_Impl.put_ErrorInfo(vtBadValue);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public void RemoveErrorInfo()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.RemoveErrorInfo();
			System.GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// Only forwards. get_ValidRanges does not call it and instead returns null whenever the
		/// internal call does.
		/// </summary>
		public System.Boolean HasValidRanges()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Boolean retVal = m_Impl.HasValidRanges();
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		/// <summary>
		/// KeepAlive runs before the result is wrapped. A null internal result gives null rather
		/// than an empty wrapper; otherwise each call builds a new ValidRanges wrapper around the
		/// returned reference.
		/// </summary>
		public AlraLios.Enterprise.Desktop.ValidRanges get_ValidRanges()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			Desktop.Internal.IValidRanges retVal = m_Impl.get_ValidRanges();
			System.GC.KeepAlive(m_Impl);
			if (retVal == null) return null;
			return new ValidRanges(retVal);
		}

		public System.Boolean HasValidValues()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Boolean retVal = m_Impl.HasValidValues();
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public System.Boolean RequiresRestart
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Boolean retVal = m_Impl.RequiresRestart;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.RequiresRestart = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Any Int32, including a negative one, is passed straight through; the wrapper applies no
		/// range check.
		/// </summary>
		public System.Int32 ConstructorArgIndex
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Int32 retVal = m_Impl.ConstructorArgIndex;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.ConstructorArgIndex = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Persists and Defaultable exist on this wrapper and on IConfigProperty, but not on
		/// ActualServiceContainerConfigProperty below.
		/// </summary>
		public System.Boolean Persists
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Boolean retVal = m_Impl.Persists;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Persists = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		public System.Boolean Defaultable
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Boolean retVal = m_Impl.Defaultable;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Defaultable = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		public void put_Is_Final(System.Boolean vtbIsFinal)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.put_Is_Final(vtbIsFinal);
			System.GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// Object-typed counterpart to the string Value. The two forward to separate internal
		/// members, and the wrapper does no conversion between them.
		/// </summary>
		public System.Object ValueEx
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Object retVal = m_Impl.ValueEx;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.ValueEx = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		public System.Boolean IsOverridden
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Boolean retVal = m_Impl.IsOverridden;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		public System.Int32 ErrorId
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Int32 retVal = m_Impl.ErrorId;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		public System.Object BadValue
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Object retVal = m_Impl.BadValue;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		/// <summary>
		/// Follows the same null-to-null rule as get_ValidRanges. Because it is a property, every
		/// read builds a new ValidValues wrapper.
		/// </summary>
		public AlraLios.Enterprise.Desktop.ValidValues ValidValues
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				Desktop.Internal.IValidValues retVal = m_Impl.ValidValues;
				System.GC.KeepAlive(m_Impl);
				if (retVal == null) return null;
				return new ValidValues(retVal);
			}
		}

		public System.Int32 Order
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Int32 retVal = m_Impl.Order;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		public System.Int32 Group
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Int32 retVal = m_Impl.Group;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		/// <summary>
		/// Reads the internal object's indexer with the locale ID, while GetDescription calls
		/// get_Description. The locale ID is passed through unchecked.
		/// </summary>
		public System.String GetDisplayName(System.Int32 localeID)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.String retVal = m_Impl[localeID];
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public System.String GetDescription(System.Int32 localeID)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.String retVal = m_Impl.get_Description(localeID);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		/// <summary>
		/// Read-only and returned as a bare object. Of the two property wrappers here, only this
		/// one exposes it.
		/// </summary>
		public System.Object DefaultValue
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Object retVal = m_Impl.DefaultValue;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}
	}

	public partial class ActualServiceContainerConfigProperty : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.Desktop.IActualServiceContainerConfigProperty
	{
		/// <summary>
		/// Follows the same ownership rules as ServiceContainerConfigProperty: null means disposed,
		/// and only a COM-backed value is released by Dispose.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.IActualServiceContainerConfigProperty m_Impl;
		/// <summary>
		/// Releases and clears exactly as in the first wrapper, and is also virtual.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}

			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Gives a COM-backed source a fresh typed reference for the new wrapper, but shares a
		/// managed m_Impl between the two wrappers.
		/// </summary>
		internal AlraLios.Enterprise.Desktop.IActualServiceContainerConfigProperty Interface
		{

			get
			{
				System.IntPtr trigger = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object retObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(trigger, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(trigger);
				return new ActualServiceContainerConfigProperty((AlraLios.Enterprise.Desktop.Internal.IActualServiceContainerConfigProperty) retObj);
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ActualServiceContainerConfigProperty COM_CLASS
		{
			get
			{
				return (Internal.ActualServiceContainerConfigProperty) m_Impl;
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.IActualServiceContainerConfigProperty COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal ActualServiceContainerConfigProperty(AlraLios.Enterprise.Desktop.Internal.IActualServiceContainerConfigProperty impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Requires impl to be this concrete class, because it reads COM_INTERFACE through a cast;
		/// other implementations throw InvalidCastException.
		/// </summary>
		public ActualServiceContainerConfigProperty(Desktop.IActualServiceContainerConfigProperty impl)
		{
			AlraLios.Enterprise.Desktop.Internal.IActualServiceContainerConfigProperty src = ((Desktop.ActualServiceContainerConfigProperty)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.IActualServiceContainerConfigProperty)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		/// <summary>
		/// Reached only when Dispose was never called.
		/// </summary>
		~ActualServiceContainerConfigProperty()
		{
			Dispose();
		}

		public System.String Value
		{
			get
			{
				// The disposal check and the KeepAlive after the call follow the same pattern as
				// in the first wrapper, for the same reasons.
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.String retVal = m_Impl.Value;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Value = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		public System.Boolean get_Is_Final()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Boolean retVal = m_Impl.get_Is_Final();
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public System.String Name
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.String retVal = m_Impl.Name;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Name = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		public System.Int32 put_ErrorInfo(System.Object vtBadValue)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Int32 retVal = m_Impl.put_ErrorInfo(vtBadValue);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public void RemoveErrorInfo()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.RemoveErrorInfo();
			System.GC.KeepAlive(m_Impl);
		}

		public System.Boolean HasValidRanges()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Boolean retVal = m_Impl.HasValidRanges();
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public AlraLios.Enterprise.Desktop.ValidRanges get_ValidRanges()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			Desktop.Internal.IValidRanges retVal = m_Impl.get_ValidRanges();
			System.GC.KeepAlive(m_Impl);
			if (retVal == null) return null;
			return new ValidRanges(retVal);
		}

		public System.Boolean HasValidValues()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.Boolean retVal = m_Impl.HasValidValues();
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public System.Boolean RequiresRestart
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Boolean retVal = m_Impl.RequiresRestart;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.RequiresRestart = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		public System.Int32 ConstructorArgIndex
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Int32 retVal = m_Impl.ConstructorArgIndex;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.ConstructorArgIndex = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Unlike the first wrapper, this calls a named get_DisplayName on the internal interface
		/// rather than its indexer, and keeps the get_ prefix in its public name.
		/// </summary>
		public System.String get_DisplayName(System.Int32 localeID)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.String retVal = m_Impl.get_DisplayName(localeID);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public System.String get_Description(System.Int32 localeID)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			System.String retVal = m_Impl.get_Description(localeID);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		/// <summary>
		/// Forwards the flag unchanged. get_Is_Final further up reads through the internal method
		/// of the matching name.
		/// </summary>
		public void put_Is_Final(System.Boolean vtbIsFinal)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.put_Is_Final(vtbIsFinal);
			System.GC.KeepAlive(m_Impl);
		}

		public System.Boolean IsOverridden
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Boolean retVal = m_Impl.IsOverridden;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		public System.Int32 ErrorId
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Int32 retVal = m_Impl.ErrorId;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		public System.Object BadValue
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Object retVal = m_Impl.BadValue;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		/// <summary>
		/// Returns null for a null internal result; otherwise each read builds a new ValidValues
		/// wrapper.
		/// </summary>
		public AlraLios.Enterprise.Desktop.ValidValues ValidValues
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				Desktop.Internal.IValidValues retVal = m_Impl.ValidValues;
				System.GC.KeepAlive(m_Impl);
				if (retVal == null) return null;
				return new ValidValues(retVal);
			}
		}

		public System.Int32 Order
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Int32 retVal = m_Impl.Order;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		public System.Int32 Group
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				System.Int32 retVal = m_Impl.Group;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}
	}

	public partial class ConfiguredFactory : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.Desktop.IConfiguredFactory
	{
		/// <summary>
		/// Holds the internal factory under the same dispose-and-release rules as the property
		/// wrappers above.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.IConfiguredFactory m_Impl;
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}

			System.GC.SuppressFinalize(this);
		}

		internal AlraLios.Enterprise.Desktop.IConfiguredFactory Interface
		{

			get
			{
				System.IntPtr trigger = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object retObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(trigger, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(trigger);
				return new ConfiguredFactory((AlraLios.Enterprise.Desktop.Internal.IConfiguredFactory) retObj);
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ConfiguredFactory COM_CLASS
		{
			get
			{
				return (Internal.ConfiguredFactory) m_Impl;
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.IConfiguredFactory COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal ConfiguredFactory(AlraLios.Enterprise.Desktop.Internal.IConfiguredFactory impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Copies only from a ConfiguredFactory instance; a COM source gets a fresh typed reference
		/// so the two wrappers release independently.
		/// </summary>
		public ConfiguredFactory(Desktop.IConfiguredFactory impl)
		{
			AlraLios.Enterprise.Desktop.Internal.IConfiguredFactory src = ((Desktop.ConfiguredFactory)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.IConfiguredFactory)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		~ConfiguredFactory()
		{
			Dispose();
		}

		/// <summary>
		/// The disposal check runs first, then ptrInfoObject is read for COM_CLASS, so a null
		/// argument throws NullReferenceException before the internal call. A non-null result is
		/// wrapped in a new ConfiguredServices on every call.
		/// </summary>
		public AlraLios.Enterprise.Desktop.ConfiguredServices get_HostedServices(InfoObject ptrInfoObject)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			Desktop.Internal.IConfiguredServices retVal = m_Impl.get_HostedServices(ptrInfoObject.COM_CLASS);
			System.GC.KeepAlive(m_Impl);
			if (retVal == null) return null;
			return new ConfiguredServices(retVal);
		}

		/// <summary>
		/// Handles the argument and the result the same way as get_HostedServices, but wraps the
		/// result in ConfiguredContainers.
		/// </summary>
		public AlraLios.Enterprise.Desktop.ConfiguredContainers get_ConfiguredContainers(InfoObject ptrInfoObject)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			Desktop.Internal.IConfiguredContainers retVal = m_Impl.get_ConfiguredContainers(ptrInfoObject.COM_CLASS);
			System.GC.KeepAlive(m_Impl);
			if (retVal == null) return null;
			return new ConfiguredContainers(retVal);
		}

		/// <summary>
		/// Forwards the new-object flag and the info object's internal class. The wrapper does not
		/// enforce any order between this call and AfterCommit; that order is left to the caller.
		/// </summary>
		public void PrepareForCommit(System.Boolean bNewObject, InfoObject ptrInfoObject)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.PrepareForCommit(bNewObject, ptrInfoObject.COM_CLASS);
			System.GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// Forwards after the same disposal check and argument access as PrepareForCommit.
		/// </summary>
		public void AfterCommit(System.Boolean bNewObject, InfoObject ptrInfoObject)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.AfterCommit(bNewObject, ptrInfoObject.COM_CLASS);
			System.GC.KeepAlive(m_Impl);
		}
	}

	/// <summary>
	/// Numbering starts at 1, so default(CeCommunicationProtocol), which is 0, matches no named
	/// member.
	/// </summary>
	public enum CeCommunicationProtocol
	{
		ceDefault = 1,
		ceSSL = 2
	}

	/// <summary>
	/// All values are negative Int32 constants, and they are not declared in numeric order. Casting
	/// an unlisted integer to this enum gives an unnamed value instead of failing, so matching code
	/// must compare exact values.
	/// </summary>
	public enum CeErrorServer
	{
		ceErrorServerManageCommand = -2147210659,
		ceErrorServerManageServer = -2147210658,
		ceErrorServerManageException = -2147210657,
		ceErrorServerManageSecurity = -2147210674,
		ceErrorServerManageMachine = -2147210673,
		ceErrorServerManageService = -2147210672,
		ceErrorServerManageState = -2147210671,
		ceErrorServerManageOther = -2147210670,
		ceErrorServerManageNoRight = -2147210665,
		ceErrorServerNoAdminService = -2147210623
	}

	/// <summary>
	/// The values include zero and two negatives, and the declaration order differs from the value
	/// order. For example, NotRunning is 0 although it is declared after Restart, which is 2.
	/// default(CeExpectedRunState) is therefore NotRunning.
	/// </summary>
	public enum CeExpectedRunState
	{
		Invalid = -1,
		Running = 1,
		Restart = 2,
		NotRunning = 0,
		StopNow = 4,
		Unmanaged = 3,
		RESERVED_BY_CAD = -2
	}

	/// <summary>
	/// Starts at 1, so a zero-initialized field holds no named operation.
	/// </summary>
	public enum CeServerManageOp
	{
		ceServerStart = 1,
		ceServerStop = 2,
		ceServerRestart = 3
	}

	/// <summary>
	/// Add and get_Item both take a property name and return ActualConfigProperty. PropNames is
	/// typed only as object.
	/// </summary>
	public interface IActualConfigProperties
	{
		AlraLios.Enterprise.Desktop.ActualConfigProperty Add(System.String bstrPropName);

		AlraLios.Enterprise.Desktop.ActualConfigProperty get_Item(System.String bstrPropName);

		System.Object PropNames
		{
			get;
		}
	}

	/// <summary>
	/// Its members are the same as the public members of the ActualServiceContainerConfigProperty
	/// wrapper above.
	/// </summary>
	public interface IActualConfigProperty
	{
		System.String Value
		{
			get;
			set;
		}

		System.Boolean get_Is_Final();

		System.String Name
		{
			get;
			set;
		}

		System.Int32 put_ErrorInfo(System.Object vtBadValue);

		void RemoveErrorInfo();

		System.Boolean HasValidRanges();

		AlraLios.Enterprise.Desktop.ValidRanges get_ValidRanges();

		System.Boolean HasValidValues();

		System.Boolean RequiresRestart
		{
			get;
			set;
		}

		System.Int32 ConstructorArgIndex
		{
			get;
			set;
		}

		System.String get_DisplayName(System.Int32 localeID);

		System.String get_Description(System.Int32 localeID);

		void put_Is_Final(System.Boolean vtbIsFinal);

		System.Boolean IsOverridden
		{
			get;
		}

		System.Int32 ErrorId
		{
			get;
		}

		System.Object BadValue
		{
			get;
		}

		AlraLios.Enterprise.Desktop.ValidValues ValidValues
		{
			get;
		}

		System.Int32 Order
		{
			get;
		}

		System.Int32 Group
		{
			get;
		}
	}

	/// <summary>
	/// Returns ActualConfigProperty, the same element type as IActualConfigProperties, rather than
	/// a service-specific type.
	/// </summary>
	public interface IActualServiceConfigProperties
	{
		AlraLios.Enterprise.Desktop.ActualConfigProperty Add(System.String bstrPropName);

		AlraLios.Enterprise.Desktop.ActualConfigProperty get_Item(System.String bstrPropName);

		System.Object PropNames
		{
			get;
		}
	}

	/// <summary>
	/// Differs from IActualConfigProperty only by adding put_DisplayName and put_Description, which
	/// set the text for a given locale ID.
	/// </summary>
	public interface IActualServiceConfigProperty
	{
		System.String Value
		{
			get;
			set;
		}

		System.Boolean get_Is_Final();

		System.String Name
		{
			get;
			set;
		}

		System.Int32 put_ErrorInfo(System.Object vtBadValue);

		void RemoveErrorInfo();

		System.Boolean HasValidRanges();

		AlraLios.Enterprise.Desktop.ValidRanges get_ValidRanges();

		System.Boolean HasValidValues();

		System.Boolean RequiresRestart
		{
			get;
			set;
		}

		System.Int32 ConstructorArgIndex
		{
			get;
			set;
		}

		System.String get_DisplayName(System.Int32 localeID);

		System.String get_Description(System.Int32 localeID);

		void put_Is_Final(System.Boolean vtbIsFinal);

		void put_DisplayName(System.Int32 localeID, System.String bstrDispName);

		void put_Description(System.Int32 localeID, System.String pbstrDescription);

		System.Boolean IsOverridden
		{
			get;
		}

		System.Int32 ErrorId
		{
			get;
		}

		System.Object BadValue
		{
			get;
		}

		AlraLios.Enterprise.Desktop.ValidValues ValidValues
		{
			get;
		}

		System.Int32 Order
		{
			get;
		}

		System.Int32 Group
		{
			get;
		}
	}

	/// <summary>
	/// Also returns ActualConfigProperty from Add and get_Item.
	/// </summary>
	public interface IActualServiceContainerConfigProperties
	{
		AlraLios.Enterprise.Desktop.ActualConfigProperty Add(System.String bstrPropName);

		AlraLios.Enterprise.Desktop.ActualConfigProperty get_Item(System.String bstrPropName);

		System.Object PropNames
		{
			get;
		}
	}

	/// <summary>
	/// The ActualServiceContainerConfigProperty wrapper implements this interface, with one
	/// forwarding member for each member declared here.
	/// </summary>
	public interface IActualServiceContainerConfigProperty
	{
		System.String Value
		{
			get;
			set;
		}

		System.Boolean get_Is_Final();

		System.String Name
		{
			get;
			set;
		}

		System.Int32 put_ErrorInfo(System.Object vtBadValue);

		void RemoveErrorInfo();

		System.Boolean HasValidRanges();

		AlraLios.Enterprise.Desktop.ValidRanges get_ValidRanges();

		System.Boolean HasValidValues();

		System.Boolean RequiresRestart
		{
			get;
			set;
		}

		System.Int32 ConstructorArgIndex
		{
			get;
			set;
		}

		System.String get_DisplayName(System.Int32 localeID);

		System.String get_Description(System.Int32 localeID);

		void put_Is_Final(System.Boolean vtbIsFinal);

		System.Boolean IsOverridden
		{
			get;
		}

		System.Int32 ErrorId
		{
			get;
		}

		System.Object BadValue
		{
			get;
		}

		AlraLios.Enterprise.Desktop.ValidValues ValidValues
		{
			get;
		}

		System.Int32 Order
		{
			get;
		}

		System.Int32 Group
		{
			get;
		}
	}

	/// <summary>
	/// Names its lookup GetItem where the actual-property collections use get_Item, and is the only
	/// collection interface here besides IServiceConfigProperties that declares Reset.
	/// </summary>
	public interface IConfigProperties
	{
		AlraLios.Enterprise.Desktop.ConfigProperty Add(System.String bstrName);

		AlraLios.Enterprise.Desktop.ConfigProperty GetItem(System.String bstrPropName);

		void Reset();

		System.Object PropNames
		{
			get;
		}
	}

	/// <summary>
	/// Its members match the public forwarding members of ServiceContainerConfigProperty, including
	/// Persists, Defaultable, ValueEx, DefaultValue and the Get-prefixed locale methods.
	/// </summary>
	public interface IConfigProperty
	{
		System.String Value
		{
			get;
			set;
		}

		System.Boolean get_Is_Final();

		System.String Name
		{
			get;
			set;
		}

		System.Int32 put_ErrorInfo(System.Object vtBadValue);

		void RemoveErrorInfo();

		System.Boolean HasValidRanges();

		AlraLios.Enterprise.Desktop.ValidRanges get_ValidRanges();

		System.Boolean HasValidValues();

		System.Boolean RequiresRestart
		{
			get;
			set;
		}

		System.Int32 ConstructorArgIndex
		{
			get;
			set;
		}

		System.Boolean Persists
		{
			get;
			set;
		}

		System.Boolean Defaultable
		{
			get;
			set;
		}

		void put_Is_Final(System.Boolean vtbIsFinal);

		System.Object ValueEx
		{
			get;
			set;
		}

		System.Boolean IsOverridden
		{
			get;
		}

		System.Int32 ErrorId
		{
			get;
		}

		System.Object BadValue
		{
			get;
		}

		AlraLios.Enterprise.Desktop.ValidValues ValidValues
		{
			get;
		}

		System.Int32 Order
		{
			get;
		}

		System.Int32 Group
		{
			get;
		}

		System.String GetDisplayName(System.Int32 localeID);

		System.String GetDescription(System.Int32 localeID);

		System.Object DefaultValue
		{
			get;
		}
	}

	/// <summary>
	/// ConfigProps is typed as ServiceContainerConfigProperties and ActualConfigProps as
	/// ActualConfigProperties. ID is read-only.
	/// </summary>
	public interface IConfiguredContainer
	{
		System.Boolean IsUsingContainerConfigProps();

		void UseCustomConfigProps();

		void UseContainerConfigProps();

		void ResetToContainerConfigProps();

		void ResetToFactoryConfigProps();

		void SetConfigPropsAsDefaults();

		AlraLios.Enterprise.Desktop.ServiceContainerConfigProperties ConfigProps
		{
			get;
		}

		AlraLios.Enterprise.Desktop.ActualConfigProperties ActualConfigProps
		{
			get;
		}

		AlraLios.Enterprise.Desktop.ExecProps ExecProps
		{
			get;
		}

		AlraLios.Enterprise.Desktop.StringProps LocalFiles
		{
			get;
		}

		AlraLios.Enterprise.Desktop.IntegerProps EnabledAuditEvents
		{
			get;
		}

		System.Int32 ID
		{
			get;
		}
	}

	/// <summary>
	/// Add and get_Item are keyed by an Int32 and return a bare object, while Delete takes an
	/// object index. IConfiguredServices below has the same shape but returns typed elements.
	/// </summary>
	public interface IConfiguredContainers
	{
		void Delete(System.Object index);

		void Clear();

		System.Object get_Item(System.Int32 lPropID);

		System.Object Add(System.Int32 lPropID);

		void ProcessUpdateBag();

		System.Object PropNames
		{
			get;
		}

		System.Int32 Count
		{
			get;
		}
	}

	/// <summary>
	/// The ConfiguredFactory wrapper implements this interface, and every member takes an
	/// InfoObject.
	/// </summary>
	public interface IConfiguredFactory
	{
		AlraLios.Enterprise.Desktop.ConfiguredServices get_HostedServices(InfoObject ptrInfoObject);

		AlraLios.Enterprise.Desktop.ConfiguredContainers get_ConfiguredContainers(InfoObject ptrInfoObject);

		void PrepareForCommit(System.Boolean bNewObject, InfoObject ptrInfoObject);

		void AfterCommit(System.Boolean bNewObject, InfoObject ptrInfoObject);
	}

	/// <summary>
	/// Unlike IConfiguredContainer, it has read-write status, error, version, type and CUID fields,
	/// plus DeploymentConfig.
	/// </summary>
	public interface IConfiguredService
	{
		System.Int32 ServiceStatus
		{
			get;
			set;
		}

		System.Int32 ConfigError
		{
			get;
			set;
		}

		System.Int32 ServiceVersion
		{
			get;
			set;
		}

		System.String Type
		{
			get;
			set;
		}

		System.String CUID
		{
			get;
			set;
		}

		System.Boolean IsUsingServiceConfigProps();

		void UseCustomConfigProps();

		void UseServiceConfigProps();

		void ResetToServiceConfigProps();

		void ResetToFactoryConfigProps();

		void SetConfigPropsAsDefaults();

		AlraLios.Enterprise.Desktop.ServiceConfigProperties ConfigProps
		{
			get;
		}

		AlraLios.Enterprise.Desktop.ActualServiceConfigProperties ActualConfigProps
		{
			get;
		}

		AlraLios.Enterprise.Desktop.ExecProps ExecProps
		{
			get;
		}

		AlraLios.Enterprise.Desktop.StringProps LocalFiles
		{
			get;
		}

		AlraLios.Enterprise.Desktop.ServiceDeploymentConfig DeploymentConfig
		{
			get;
		}

		AlraLios.Enterprise.Desktop.IntegerProps EnabledAuditEvents
		{
			get;
		}
	}

	/// <summary>
	/// Add and get_Item return ConfiguredServiceFactory, keyed by an Int32.
	/// </summary>
	public interface IConfiguredServices
	{
		void Delete(System.Object index);

		void Clear();

		AlraLios.Enterprise.Desktop.ConfiguredServiceFactory get_Item(System.Int32 lPropID);

		AlraLios.Enterprise.Desktop.ConfiguredServiceFactory Add(System.Int32 lPropID);

		void ProcessUpdateBag();

		System.Object PropNames
		{
			get;
		}

		System.Int32 Count
		{
			get;
		}
	}

	/// <summary>
	/// EnvVars and EnvDeleteVars are read-only collection properties, while the path, directory,
	/// flags and arguments can be set.
	/// </summary>
	public interface IExecProps
	{
		System.String FilePath
		{
			get;
			set;
		}

		System.String WorkDir
		{
			get;
			set;
		}

		System.Int32 ExecFlags
		{
			get;
			set;
		}

		System.String Args
		{
			get;
			set;
		}

		AlraLios.Enterprise.Desktop.NameValuePairs EnvVars
		{
			get;
		}

		AlraLios.Enterprise.Desktop.StringProps EnvDeleteVars
		{
			get;
		}
	}

	/// <summary>
	/// Add takes a string while Remove and Find take an Int32, and Find returns no value.
	/// </summary>
	public interface IIntegerProps
	{
		void Add(System.String bstrVal);

		void Remove(System.Int32 lID);

		void Find(System.Int32 lVal);
	}

	/// <summary>
	/// Every member is read-only. Memory is an Int32, and the two disk-space figures are Doubles.
	/// </summary>
	public interface ISServerGeneralMetrics
	{
		System.String OperatingSystem
		{
			get;
		}

		System.String CPU
		{
			get;
		}

		System.Int32 CPUCount
		{
			get;
		}

		System.Int32 Memory
		{
			get;
		}

		System.DateTime CurrentTime
		{
			get;
		}

		System.Double DiskSpaceTotal
		{
			get;
		}

		System.Double DiskSpaceAvailable
		{
			get;
		}

		System.String Version
		{
			get;
		}

		System.DateTime StartTime
		{
			get;
		}
	}

	/// <summary>
	/// Has the same members as IConfigProperties and also returns ConfigProperty.
	/// </summary>
	public interface IServiceConfigProperties
	{
		AlraLios.Enterprise.Desktop.ConfigProperty Add(System.String bstrName);

		AlraLios.Enterprise.Desktop.ConfigProperty GetItem(System.String bstrPropName);

		void Reset();

		System.Object PropNames
		{
			get;
		}
	}
}
