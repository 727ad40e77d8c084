/*
 * Wraps a set of component objects (document collections and entries, distribution destinations,
 * object principals, security limits and rights) in managed classes that forward each call to the
 * interop object held in m_Impl. Any component object that comes back from a call is wrapped in a
 * new wrapper of the matching type, which then owns that reference. The four collection wrappers
 * also hand out a nested enumerator that wraps each element as it is read. Dispose releases the
 * held reference through ReleaseComObject and nulls the field, after which members that test the
 * field throw ObjectDisposedException; the finalizer runs the same Dispose if no caller did. The
 * public constructors and the Interface properties take an extra reference, so two wrappers over
 * one component can be disposed independently.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise
{
	public partial class DocumentObjects : MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISDocumentObjects
	{
		/// <summary>
		/// The component collection that every member forwards to, or null once Dispose has run,
		/// which is what the disposed checks test. It may be a COM object or a plain managed
		/// implementation, so each release step tests IsComObject before acting.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISDocumentObjects m_Impl;

		/// <summary>
		/// Returns a second wrapper over the same component. For a COM object it gets a typed
		/// object back from the IUnknown pointer, which gives the new wrapper a reference of its
		/// own to release; a managed implementation is simply shared by both wrappers.
		/// </summary>
		internal ISDocumentObjects Interface
		{
			get
			{
				// GetIUnknownForObject adds a reference to the pointer it returns, and the Release
				// call below balances it.
				IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr, m_Impl.GetType()) : m_Impl);

				// The release comes only after GetTypedObjectForIUnknown has used the pointer, so
				// the pointer stays valid for that call.
				System.Runtime.InteropServices.Marshal.Release(ptr);

				return new DocumentObjects((Internal.ISDocumentObjects) obj);
			}
		}

		/// <summary>
		/// Exposes the component as the concrete interop class. The cast throws
		/// InvalidCastException if the component is another implementation of the interface, and it
		/// yields null after Dispose.
		/// </summary>
		public Internal.DocumentObjects COM_CLASS
		{
			get
			{
				return ((Internal.DocumentObjects) m_Impl);
			}
		}

		/// <summary>
		/// Returns the held reference itself with no extra reference taken, so it is usable only
		/// while this wrapper is undisposed. Delete methods in the collection classes use it to
		/// unwrap a wrapper argument.
		/// </summary>
		public Internal.ISDocumentObjects COM_INTERFACE
		{
			get
			{
				return (m_Impl);
			}
		}

		/// <summary>
		/// Takes impl as given, with no extra reference. The indexer, Add and the enumerator use it
		/// for objects just returned by the component, so the new wrapper becomes the one that
		/// releases that reference.
		/// </summary>
		internal DocumentObjects(Internal.ISDocumentObjects impl)
		{
			m_Impl = impl;
		}

		public DocumentObjects(ISDocumentObjects impl)
		{
			// impl must be a DocumentObjects wrapper, because the cast throws InvalidCastException
			// for any other ISDocumentObjects. If that wrapper is already disposed, COM_INTERFACE
			// is null, the branch is skipped, and the new wrapper starts out disposed.
			object tmpImpl;
			// The new wrapper takes a component reference of its own, so each wrapper's
			// ReleaseComObject on Dispose releases only its own.
			tmpImpl = ((DocumentObjects)impl).COM_INTERFACE;
			// Only a COM object gets a fresh reference. A managed implementation is shared as is,
			// and disposing either wrapper then only nulls that wrapper's own field.
			if (tmpImpl != null && System.Runtime.InteropServices.Marshal.IsComObject(tmpImpl)) {
				System.IntPtr tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(tmpImpl);
				tmpImpl = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, tmpImpl.GetType());
				System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
			}
			m_Impl = (AlraLios.Enterprise.Internal.ISDocumentObjects)tmpImpl;
		}

		/// <summary>
		/// Runs only when Dispose was never called, because Dispose suppresses finalization. In
		/// that case the release happens on the finalizer thread.
		/// </summary>
		~DocumentObjects()
		{
			Dispose();
		}

		/// <summary>
		/// Wraps the component's enumerator so that foreach yields DocumentObject wrappers rather
		/// than raw interop objects. Unlike the other members it does not test for disposal first,
		/// so it must not be called after Dispose.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			System.Collections.IEnumerator retVal = new DocumentObjectsEnum(m_Impl.GetEnumerator());
			// Reading m_Impl again after the call keeps this wrapper and the interop object
			// reachable until the call returns. Without it, the finalizer could run Dispose and
			// release the component while it is still working.
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		/// <summary>
		/// Explicit calls and the finalizer both end here. Because the field is nulled, any later
		/// call skips the release, so the reference is dropped at most once per wrapper.
		/// ReleaseComObject lowers the runtime wrapper's count, and once that count reaches zero
		/// the interop object can no longer be called through any reference to it.
		/// </summary>
		virtual public void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			// Suppressing finalization after an explicit Dispose stops the finalizer from
			// repeating the work later.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// index is handed to the component unchanged, so any key type the component accepts works
		/// here. A null result stays null; otherwise a new wrapper owns the returned reference, so
		/// every read creates a separate wrapper that the caller should dispose.
		/// </summary>
		public DocumentObject this[object index]
		{
			get
			{
				Internal.ISDocumentObject retVal;
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				retVal = m_Impl[index];
				GC.KeepAlive(m_Impl);
				if (retVal == null) return null;
				else return new DocumentObject(retVal);
			}
		}

		/// <summary>
		/// The component creates the new entry, and the reference it returns is wrapped. A null
		/// reply is passed on as null.
		/// </summary>
		public DocumentObject Add()
		{
			Internal.ISDocumentObject retVal;
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			retVal = m_Impl.Add();
			GC.KeepAlive(m_Impl);
			if (retVal == null) return null;
			else return new DocumentObject(retVal);
		}

		/// <summary>
		/// A DocumentObject argument is unwrapped so the component receives its own interop object
		/// rather than the managed wrapper. Any other value, such as an index, is forwarded
		/// untouched.
		/// </summary>
		public void Delete(object index)
		{
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			if (index is DocumentObject)
			{
				m_Impl.Delete(((DocumentObject)index).COM_INTERFACE);
			}
			else
			{
				m_Impl.Delete(index);
			}
			GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// Forwarded to the component with the same disposed check and keep-alive as the other
		/// members. Wrappers handed out earlier still hold their own references afterwards.
		/// </summary>
		public void Clear()
		{
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			m_Impl.Clear();
			GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// Asked of the component on every read and never cached in this wrapper.
		/// </summary>
		public int Count
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				int retVal = m_Impl.Count;
				GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		// local wrapper class that is returned when calling DocumentObjects.GetEnumerator.
		private class DocumentObjectsEnum : System.Collections.IEnumerator
		{
			/// <summary>
			/// The component's enumerator. It stays private so that each element can be converted
			/// before callers see it.
			/// </summary>
			private System.Collections.IEnumerator m_Impl;
			/// <summary>
			/// Holds e without taking an extra reference.
			/// </summary>
			internal DocumentObjectsEnum(System.Collections.IEnumerator e)
			{
				m_Impl = e;
			}
			/// <summary>
			/// Forwards the move, with the keep-alive so the enumerator is not collected during the
			/// call.
			/// </summary>
			public bool MoveNext()
			{
				bool retVal = m_Impl.MoveNext();
				GC.KeepAlive(m_Impl);
				return retVal;
			}
			/// <summary>
			/// Forwarded as is; whether a reset is supported is up to the component's enumerator.
			/// </summary>
			public void Reset()
			{
				m_Impl.Reset();
				GC.KeepAlive(m_Impl);
			}
			/// <summary>
			/// Each read builds a new DocumentObject around the current element, so two reads of
			/// Current give two distinct wrappers over the same item. The cast throws
			/// InvalidCastException if an element is not an ISDocumentObject.
			/// </summary>
			public object Current
			{
				get
				{
					object retVal = new DocumentObject((Internal.ISDocumentObject)(m_Impl.Current));
					GC.KeepAlive(m_Impl);
					return retVal;
				}
			}
		}	// class DocumentObjectsEnum
	}	// class DocumentObjects

	public class FormatInfoFactory: MarshalByRefObject, IDisposable
	{

		/// <summary>
		/// Held as a plain object, so this wrapper has no operations of its own. Callers reach the
		/// component through Interface or COM_INTERFACE, which both return this same reference
		/// without taking a new one.
		/// </summary>
		private System.Object m_Impl = null;
		/// <summary>
		/// Only code in this assembly can create one, and the wrapper takes ownership of impl as
		/// given.
		/// </summary>
		internal FormatInfoFactory(System.Object impl)
		{
			m_Impl = impl;
		}
		public System.Object Interface
		{
			get
			{
				return (m_Impl);
			}
		}
		
		public System.Object COM_INTERFACE
		{
			get
			{
				return (m_Impl);
			}
		}
		/// <summary>
		/// Only runs if Dispose was skipped; it releases the reference through the same path.
		/// </summary>
		~FormatInfoFactory()
		{
			Dispose();
		}
		
		/// <summary>
		/// Same release pattern as the other wrappers: release a COM object once, null the field,
		/// and suppress finalization. Once the field is null, Interface and COM_INTERFACE return
		/// null.
		/// </summary>
		virtual public void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}
	} // class FormatInfoFactory
    public partial class DocumentObject : MarshalByRefObject, IDisposable, ISDocumentObject {
        /// <summary>
        /// The component entry this wrapper forwards to, or null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISDocumentObject m_Impl;

        /// <summary>
        /// Builds a second DocumentObject with its own reference, as DocumentObjects.Interface does
        /// for collections, and returns it typed as the public interface.
        /// </summary>
        internal ISDocumentObject Interface {
            get {
                System.IntPtr tmpUnkPtr;
                System.Object tmpThisImpl;
                System.Object tmpImpl;
                tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                tmpThisImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
				tmpImpl = new DocumentObject((AlraLios.Enterprise.Internal.ISDocumentObject)tmpThisImpl);
                return ((ISDocumentObject)tmpImpl);
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException if the held object is not the concrete interop
        /// class.
        /// </summary>
        public Internal.DocumentObject COM_CLASS {
            get {
                return ((Internal.DocumentObject)m_Impl);
            }
        }
        public Internal.ISDocumentObject COM_INTERFACE {
            get {
                return (m_Impl);
            }
        }
        internal DocumentObject(Internal.ISDocumentObject impl) {
            m_Impl = impl;
        }
        public DocumentObject(ISDocumentObject impl) {
            // If impl has already been disposed, COM_INTERFACE returns null, so the new wrapper is
            // disposed from the start and its ID throws ObjectDisposedException.
            System.Object tmpImpl;
			// The cast fails unless impl is a DocumentObject. The new wrapper takes a component
			// reference of its own, so the two wrappers have independent lifetimes.
			tmpImpl = ((DocumentObject)impl).COM_INTERFACE;
			if (tmpImpl != null && System.Runtime.InteropServices.Marshal.IsComObject(tmpImpl)) {
				System.IntPtr tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(tmpImpl);
				tmpImpl = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, tmpImpl.GetType());
				System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
			}
			this.m_Impl = (AlraLios.Enterprise.Internal.ISDocumentObject)tmpImpl;
        }
        /// <summary>
        /// Reached only when no caller disposed the wrapper.
        /// </summary>
        ~DocumentObject() {
            Dispose();
        }
        /// <summary>
        /// A second call finds the field null and only suppresses finalization again.
        /// </summary>
        virtual public void Dispose() {
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
        // Property ID
        public string ID {
            // Reads ID from the component after the disposed check and returns the string exactly
            // as the component gives it.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                string retVal = m_Impl.ID;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            // The value is sent unchecked, including null, and the component decides whether to
            // accept it.
            set {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.ID = value;
                GC.KeepAlive(m_Impl);
            }
        }

    } // class DocumentObject

    public partial class DestinationPluginArtifact : MarshalByRefObject, IDisposable, ISDestinationPluginArtifact {
        /// <summary>
        /// The component object for a plugin-artifact destination, or null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISDestinationPluginArtifact m_Impl;

        /// <summary>
        /// Same pattern as the other Interface properties: a new wrapper holding an extra reference
        /// when the component is a COM object.
        /// </summary>
        internal ISDestinationPluginArtifact Interface {
            get {
                System.IntPtr tmpUnkPtr;
                System.Object tmpThisImpl;
                System.Object tmpImpl;
                tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                tmpThisImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);

                tmpImpl = new DestinationPluginArtifact((AlraLios.Enterprise.Internal.ISDestinationPluginArtifact)tmpThisImpl);
                return ((ISDestinationPluginArtifact)tmpImpl);
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException unless the held object is the concrete interop
        /// class.
        /// </summary>
        public Internal.DestinationPluginArtifact COM_CLASS {
            get {
                return ((Internal.DestinationPluginArtifact)m_Impl);
            }
        }
        public Internal.ISDestinationPluginArtifact COM_INTERFACE {
            get {
                return (m_Impl);
            }
        }
        internal DestinationPluginArtifact(Internal.ISDestinationPluginArtifact impl) {
            m_Impl = impl;
        }
        public DestinationPluginArtifact(ISDestinationPluginArtifact impl) {
            // impl must be a DestinationPluginArtifact, because the cast throws for any other
            // implementation. A disposed source gives a disposed copy.
            System.Object tmpImpl;
			// The new wrapper takes a reference of its own, so each wrapper releases only its own.
			tmpImpl = ((DestinationPluginArtifact)impl).COM_INTERFACE;
			if (tmpImpl != null && System.Runtime.InteropServices.Marshal.IsComObject(tmpImpl)) {
				System.IntPtr tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(tmpImpl);
				tmpImpl = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, tmpImpl.GetType());
				System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
			}
			this.m_Impl = (AlraLios.Enterprise.Internal.ISDestinationPluginArtifact)tmpImpl;
        }
        /// <summary>
        /// Releases the reference only if Dispose was never called.
        /// </summary>
        ~DestinationPluginArtifact() {
            Dispose();
        }
        /// <summary>
        /// The null check means repeated calls release at most once.
        /// </summary>
        virtual public void Dispose() {
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
        // Property Format
        public string Format {
            // Forwarded to the component; the string is not checked or changed here.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                string retVal = m_Impl.Format;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            // Sent as given; any rule on allowed formats is enforced by the component, not here.
            set {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.Format = value;
                GC.KeepAlive(m_Impl);
            }
        }
        // Property DistributionMode
        public CeDistributionMode DistributionMode {
            // The enum value comes straight from the component with no mapping.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                CeDistributionMode retVal = m_Impl.DistributionMode;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            // No range check is done here, so a value outside the defined CeDistributionMode
            // members reaches the component as is.
            set {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.DistributionMode = value;
                GC.KeepAlive(m_Impl);
            }
        }

    } // class DestinationPluginArtifact

    public partial class DestinationStaticDocument : MarshalByRefObject, IDisposable, ISDestinationStaticDocument {
        /// <summary>
        /// The component object for a static-document destination, or null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISDestinationStaticDocument m_Impl;

        /// <summary>
        /// Returns an independent wrapper over the same component, with its own reference when the
        /// component is a COM object.
        /// </summary>
        internal ISDestinationStaticDocument Interface {
            get {
                System.IntPtr tmpUnkPtr;
                System.Object tmpThisImpl;
                System.Object tmpImpl;
                tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                tmpThisImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);

                tmpImpl = new DestinationStaticDocument((AlraLios.Enterprise.Internal.ISDestinationStaticDocument)tmpThisImpl);
                return ((ISDestinationStaticDocument)tmpImpl);
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException unless the held object is the concrete interop
        /// class.
        /// </summary>
        public Internal.DestinationStaticDocument COM_CLASS {
            get {
                return ((Internal.DestinationStaticDocument)m_Impl);
            }
        }
        public Internal.ISDestinationStaticDocument COM_INTERFACE {
            get {
                return (m_Impl);
            }
        }
        internal DestinationStaticDocument(Internal.ISDestinationStaticDocument impl) {
            m_Impl = impl;
        }
        public DestinationStaticDocument(ISDestinationStaticDocument impl) {
            // The cast requires a DestinationStaticDocument wrapper. If that wrapper is already
            // disposed, the copy is disposed too.
            System.Object tmpImpl;
			// The new wrapper takes a reference of its own, so each wrapper releases only its own.
			tmpImpl = ((DestinationStaticDocument)impl).COM_INTERFACE;
			if (tmpImpl != null && System.Runtime.InteropServices.Marshal.IsComObject(tmpImpl)) {
				System.IntPtr tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(tmpImpl);
				tmpImpl = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, tmpImpl.GetType());
				System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
			}
			this.m_Impl = (AlraLios.Enterprise.Internal.ISDestinationStaticDocument)tmpImpl;
        }
        /// <summary>
        /// Releases the reference only when the wrapper is collected without having been disposed.
        /// </summary>
        ~DestinationStaticDocument() {
            Dispose();
        }
        /// <summary>
        /// Sets the field to null after releasing, so a second call does nothing except suppress
        /// finalization.
        /// </summary>
        virtual public void Dispose() {
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
        // Property DocumentID
        public int DocumentID {
            // Returns the document number exactly as the component stores it.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.DocumentID;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            // Any int is sent unchecked, including zero or negative values.
            set {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.DocumentID = value;
                GC.KeepAlive(m_Impl);
            }
        }
    } // class DestinationStaticDocument

    public partial class ObjectPrincipals : MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISObjectPrincipals {
        /// <summary>
        /// The component collection of principals, or null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISObjectPrincipals m_Impl;

        /// <summary>
        /// A second ObjectPrincipals over the same component, holding its own reference when the
        /// component is a COM object.
        /// </summary>
        internal ISObjectPrincipals Interface {
            get {
                System.IntPtr tmpUnkPtr;
                System.Object tmpThisImpl;
                System.Object tmpImpl;
                tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                tmpThisImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
				tmpImpl = new ObjectPrincipals((AlraLios.Enterprise.Internal.ISObjectPrincipals)tmpThisImpl);
                return ((ISObjectPrincipals)tmpImpl);
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException unless the held object is the concrete interop
        /// class.
        /// </summary>
        public Internal.ObjectPrincipals COM_CLASS {
            get {
                return ((Internal.ObjectPrincipals)m_Impl);
            }
        }
        public Internal.ISObjectPrincipals COM_INTERFACE {
            get {
                return (m_Impl);
            }
        }
        internal ObjectPrincipals(Internal.ISObjectPrincipals impl) {
            m_Impl = impl;
        }
        public ObjectPrincipals(ISObjectPrincipals impl) {
            // If the source wrapper is already disposed, COM_INTERFACE is null and the new wrapper
            // starts out disposed.
            object tmpImpl;
			// The cast throws for anything other than an ObjectPrincipals. The new wrapper takes a
			// component reference of its own.
			tmpImpl = ((ObjectPrincipals)impl).COM_INTERFACE;
			if (tmpImpl != null && System.Runtime.InteropServices.Marshal.IsComObject(tmpImpl)) {
				System.IntPtr tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(tmpImpl);
				tmpImpl = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, tmpImpl.GetType());
				System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
			}
			m_Impl = (AlraLios.Enterprise.Internal.ISObjectPrincipals)tmpImpl;
        }
        /// <summary>
        /// Runs Dispose only if the caller never did.
        /// </summary>
        ~ObjectPrincipals() {
            Dispose();
        }

        /// <summary>
        /// Yields an ObjectPrincipal wrapper for each element. It has no disposed check, so it must
        /// be called before Dispose.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            System.Collections.IEnumerator retVal = new ObjectPrincipalsEnum(m_Impl.GetEnumerator());
            GC.KeepAlive(m_Impl);
            return retVal;
        }

        /// <summary>
        /// Releases once and then nulls the field, so every checked member throws
        /// ObjectDisposedException afterwards.
        /// </summary>
        virtual public void Dispose() {
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The key is passed through untouched. Every non-null result becomes a new ObjectPrincipal
        /// that owns the returned reference.
        /// </summary>
        public ObjectPrincipal this[object index] {
            get {
                Internal.ISObjectPrincipal retVal;
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                retVal = m_Impl[index];
                GC.KeepAlive(m_Impl);
                if (retVal == null)
                    return null;
                else
                    return new ObjectPrincipal(retVal);
            }
        }

        /// <summary>
        /// principalID goes straight to the component. Whether an ID that is already present is
        /// accepted is decided there, and a null reply is returned as null.
        /// </summary>
        public ObjectPrincipal Add(int principalID) {
            Internal.ISObjectPrincipal retVal;
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            retVal = m_Impl.Add(principalID);
            GC.KeepAlive(m_Impl);
            if (retVal == null)
                return null;
            else
                return new ObjectPrincipal(retVal);
        }

        /// <summary>
        /// An ObjectPrincipal wrapper is unwrapped to its interop object; anything else, such as an
        /// index or ID, is forwarded as given.
        /// </summary>
        public void Delete(object objectPrincipalToDelete) {
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            if (objectPrincipalToDelete is ObjectPrincipal) {
                m_Impl.Delete(((ObjectPrincipal)objectPrincipalToDelete).COM_INTERFACE);
            } else {
                m_Impl.Delete(objectPrincipalToDelete);
            }
            GC.KeepAlive(m_Impl);
        }

        /// <summary>
        /// Read from the component each time and never cached in this wrapper.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.Count;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        // local wrapper class that is returned when calling ObjectPrincipals.GetEnumerator.
        private class ObjectPrincipalsEnum : System.Collections.IEnumerator
        {
            /// <summary>
            /// The component's enumerator over principals.
            /// </summary>
            private System.Collections.IEnumerator m_Impl;
            /// <summary>
            /// Keeps e without taking an extra reference.
            /// </summary>
            internal ObjectPrincipalsEnum(System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }
            /// <summary>
            /// Forwards the move and keeps the enumerator reachable until the call returns.
            /// </summary>
            public bool MoveNext()
            {
                bool retVal = m_Impl.MoveNext();
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            /// <summary>
            /// Forwards the reset to the component's enumerator.
            /// </summary>
            public void Reset()
            {
                m_Impl.Reset();
                GC.KeepAlive(m_Impl);
            }
            /// <summary>
            /// Wraps each element in a new ObjectPrincipal on every read. An element that is not an
            /// ISObjectPrincipal makes the cast throw InvalidCastException.
            /// </summary>
            public object Current
            {
                get
                {
                    object retVal = new ObjectPrincipal((Internal.ISObjectPrincipal)(m_Impl.Current));
                    GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
        } // class ObjectPrincipalsEnum
    } // class ObjectPrincipals

    public partial class ObjectPrincipal : MarshalByRefObject, IDisposable, ISObjectPrincipal {
        /// <summary>
        /// The component entry for one principal's settings on an object, or null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISObjectPrincipal m_Impl;

        /// <summary>
        /// A second ObjectPrincipal over the same component, holding its own reference when the
        /// component is a COM object.
        /// </summary>
        internal ISObjectPrincipal Interface {
            get {
                System.IntPtr tmpUnkPtr;
                System.Object tmpThisImpl;
                System.Object tmpImpl;
                tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                tmpThisImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
				tmpImpl = new ObjectPrincipal((AlraLios.Enterprise.Internal.ISObjectPrincipal)tmpThisImpl);
                return ((ISObjectPrincipal)tmpImpl);
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException unless the held object is the concrete interop
        /// class.
        /// </summary>
        public Internal.ObjectPrincipal COM_CLASS {
            get {
                return ((Internal.ObjectPrincipal)m_Impl);
            }
        }
        public Internal.ISObjectPrincipal COM_INTERFACE {
            get {
                return (m_Impl);
            }
        }
        internal ObjectPrincipal(Internal.ISObjectPrincipal impl) {
            m_Impl = impl;
        }
        public ObjectPrincipal(ISObjectPrincipal impl) {
            // The cast requires an ObjectPrincipal. A disposed source gives a copy that throws
            // ObjectDisposedException on its first property access.
            object tmpImpl;
			// Takes a component reference of its own, so disposing either wrapper leaves the other usable.
			tmpImpl = ((ObjectPrincipal)impl).COM_INTERFACE;
			if (tmpImpl != null && System.Runtime.InteropServices.Marshal.IsComObject(tmpImpl)) {
				System.IntPtr tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(tmpImpl);
				tmpImpl = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, tmpImpl.GetType());
				System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
			}
			m_Impl = (AlraLios.Enterprise.Internal.ISObjectPrincipal)tmpImpl;
        }
        /// <summary>
        /// Runs Dispose only when the caller skipped it.
        /// </summary>
        ~ObjectPrincipal() {
            Dispose();
        }
        /// <summary>
        /// Releases at most once: the nulled field makes later calls skip the release.
        /// </summary>
        virtual public void Dispose() {
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
        // Property Role
        public CeRole Role {
            // The role enum is passed through with no mapping.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                CeRole retVal = m_Impl.Role;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            // No range check is done here; the component receives the value as given.
            set {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.Role = value;
                GC.KeepAlive(m_Impl);
            }
        }
        // Property Inherited
        public bool Inherited {
            // Forwarded to the component after the disposed check.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                bool retVal = m_Impl.Inherited;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            // Sent unchanged to the component.
            set {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.Inherited = value;
                GC.KeepAlive(m_Impl);
            }
        }
        // Property AdvancedInheritGroups
        public bool AdvancedInheritGroups {
            // Forwarded to the component after the disposed check.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                bool retVal = m_Impl.AdvancedInheritGroups;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            // Sent unchanged to the component.
            set {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.AdvancedInheritGroups = value;
                GC.KeepAlive(m_Impl);
            }
        }
        // Property AdvancedInheritFolders
        public bool AdvancedInheritFolders {
            // Forwarded to the component after the disposed check.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                bool retVal = m_Impl.AdvancedInheritFolders;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            // Sent unchanged to the component.
            set {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                m_Impl.AdvancedInheritFolders = value;
                GC.KeepAlive(m_Impl);
            }
        }
        // Property ID
        public int ID {
            // Read-only here: the principal is fixed when Add creates the entry from a principal
            // ID.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.ID;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        // Property Name
        public string Name {
            // Read-only and returned as the component gives it.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                string retVal = m_Impl.Name;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        // Property Rights
        public SecurityRights Rights {
            // Each read wraps the component's rights collection in a new SecurityRights that owns
            // the returned reference. Repeated reads therefore give separate wrappers, and each
            // one should be disposed.
            get {
                Internal.ISSecurityRights retVal;
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                retVal = m_Impl.Rights;
                GC.KeepAlive(m_Impl);
                if (retVal == null)
                    return null;
                else
                    return new SecurityRights(retVal);
            }
        }
        // Property InheritedRights
        public SecurityRights InheritedRights {
            // Same wrapping as Rights, but over the inherited set; a null from the component stays
            // null.
            get {
                Internal.ISSecurityRights retVal;
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                retVal = m_Impl.InheritedRights;
                GC.KeepAlive(m_Impl);
                if (retVal == null)
                    return null;
                else
                    return new SecurityRights(retVal);
            }
        }
        // Property AttributesSet
        public CePrincipalAttributes AttributesSet {
            // A flags-style enum value read straight from the component, with no masking here.
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                CePrincipalAttributes retVal = m_Impl.AttributesSet;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        // Property Limits
        public SecurityLimits Limits {
            // Each read returns a new SecurityLimits wrapper that owns its reference, or null when
            // the component returns none.
            get {
                Internal.ISSecurityLimits retVal;
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                retVal = m_Impl.Limits;
                GC.KeepAlive(m_Impl);
                if (retVal == null)
                    return null;
                else
                    return new SecurityLimits(retVal);
            }
        }
    } // class ObjectPrincipal

    public partial class SecurityLimits : MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISSecurityLimits {
        /// <summary>
        /// The component collection of limits, or null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISSecurityLimits m_Impl;

        /// <summary>
        /// A second SecurityLimits over the same component, holding its own reference when the
        /// component is a COM object.
        /// </summary>
        internal ISSecurityLimits Interface {
            get {
                System.IntPtr tmpUnkPtr;
                System.Object tmpThisImpl;
                System.Object tmpImpl;
                tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                tmpThisImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
				tmpImpl = new SecurityLimits((AlraLios.Enterprise.Internal.ISSecurityLimits)tmpThisImpl);
                return ((ISSecurityLimits)tmpImpl);
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException unless the held object is the concrete interop
        /// class.
        /// </summary>
        public Internal.SecurityLimits COM_CLASS {
            get {
                return ((Internal.SecurityLimits)m_Impl);
            }
        }
        public Internal.ISSecurityLimits COM_INTERFACE {
            get {
                return (m_Impl);
            }
        }
        internal SecurityLimits(Internal.ISSecurityLimits impl) {
            m_Impl = impl;
        }
        public SecurityLimits(ISSecurityLimits impl) {
            // The cast requires a SecurityLimits wrapper. A disposed source yields a disposed
            // copy.
            object tmpImpl;
			// The new wrapper takes a reference of its own, so each wrapper releases only its own.
			tmpImpl = ((SecurityLimits)impl).COM_INTERFACE;
			if (tmpImpl != null && System.Runtime.InteropServices.Marshal.IsComObject(tmpImpl)) {
				System.IntPtr tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(tmpImpl);
				tmpImpl = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, tmpImpl.GetType());
				System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
			}
			m_Impl = (AlraLios.Enterprise.Internal.ISSecurityLimits)tmpImpl;
        }
        /// <summary>
        /// Runs Dispose only if the caller never did.
        /// </summary>
        ~SecurityLimits() {
            Dispose();
        }

        /// <summary>
        /// Each element comes back as a SecurityLimit wrapper. There is no disposed check, so it
        /// must be called before Dispose.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            System.Collections.IEnumerator retVal = new SecurityLimitsEnum(m_Impl.GetEnumerator());
            GC.KeepAlive(m_Impl);
            return retVal;
        }

        /// <summary>
        /// Releases once, then nulls the field, so checked members throw ObjectDisposedException
        /// afterwards.
        /// </summary>
        virtual public void Dispose()
        {
            if (m_Impl != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The key is forwarded untouched. A non-null result gets a new SecurityLimit wrapper that
        /// owns the returned reference.
        /// </summary>
        public SecurityLimit this[object index]
        {
            get
            {
                Internal.ISSecurityLimit retVal;
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                retVal = m_Impl[index];
                GC.KeepAlive(m_Impl);
                if (retVal == null)
                    return null;
                else
                    return new SecurityLimit(retVal);
            }
        }

        /// <summary>
        /// Both numbers go to the component unchecked, and a null reply is returned as null.
        /// </summary>
        public SecurityLimit Add(int iD, int value)
        {
            Internal.ISSecurityLimit retVal;
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            retVal = m_Impl.Add(iD, value);
            GC.KeepAlive(m_Impl);
            if (retVal == null)
                return null;
            else
                return new SecurityLimit(retVal);
        }

        /// <summary>
        /// Same as the two-argument overload with a value of 0; for example Add(5) sends (5, 0) to
        /// the component.
        /// </summary>
        public SecurityLimit Add(int iD)
        {
            Internal.ISSecurityLimit retVal;
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            retVal = m_Impl.Add(iD, 0);
            GC.KeepAlive(m_Impl);
            if (retVal == null)
                return null;
            else
                return new SecurityLimit(retVal);
        }

        /// <summary>
        /// A SecurityLimit wrapper is unwrapped to its interop object; anything else is forwarded
        /// as the key.
        /// </summary>
        public void Delete(object limitToDelete)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            if (limitToDelete is SecurityLimit)
            {
                m_Impl.Delete(((SecurityLimit)limitToDelete).COM_INTERFACE);
            }
            else
            {
                m_Impl.Delete(limitToDelete);
            }
            GC.KeepAlive(m_Impl);
        }

        /// <summary>
        /// Read from the component on each access.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.Count;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        // local wrapper class that is returned when calling SecurityLimits.GetEnumerator.
        private class SecurityLimitsEnum : System.Collections.IEnumerator
        {
            /// <summary>
            /// The component's enumerator over limits.
            /// </summary>
            private System.Collections.IEnumerator m_Impl;
            /// <summary>
            /// Stores e without taking an extra reference.
            /// </summary>
            internal SecurityLimitsEnum(System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }
            /// <summary>
            /// Forwards the move with the keep-alive.
            /// </summary>
            public bool MoveNext()
            {
                bool retVal = m_Impl.MoveNext();
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            /// <summary>
            /// Forwards the reset to the component's enumerator.
            /// </summary>
            public void Reset()
            {
                m_Impl.Reset();
                GC.KeepAlive(m_Impl);
            }
            /// <summary>
            /// Each read creates a new SecurityLimit around the current element, and the cast
            /// throws InvalidCastException for any other element type.
            /// </summary>
            public object Current
            {
                get
                {
                    object retVal = new SecurityLimit((Internal.ISSecurityLimit)(m_Impl.Current));
                    GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
        } // class SecurityLimitsEnum
    } // class SecurityLimits

    public partial class SecurityRights : MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISSecurityRights {
        /// <summary>
        /// The component collection of rights, or null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISSecurityRights m_Impl;

        /// <summary>
        /// A second SecurityRights over the same component, holding its own reference when the
        /// component is a COM object.
        /// </summary>
        internal ISSecurityRights Interface {
            get {
                System.IntPtr tmpUnkPtr;
                System.Object tmpThisImpl;
                System.Object tmpImpl;
                tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                tmpThisImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
				tmpImpl = new SecurityRights((AlraLios.Enterprise.Internal.ISSecurityRights )tmpThisImpl);
                return ((ISSecurityRights)tmpImpl);
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException unless the held object is the concrete interop
        /// class.
        /// </summary>
        public Internal.SecurityRights COM_CLASS {
            get {
                return ((Internal.SecurityRights)m_Impl);
            }
        }
        public Internal.ISSecurityRights COM_INTERFACE {
            get {
                return (m_Impl);
            }
        }
        internal SecurityRights(Internal.ISSecurityRights impl) {
            m_Impl = impl;
        }
        public SecurityRights(ISSecurityRights impl) {
            // The cast requires a SecurityRights wrapper. A disposed source yields a disposed
            // copy.
            object tmpImpl;
			// The new wrapper takes a reference of its own, so each wrapper releases only its own.
			tmpImpl = ((SecurityRights)impl).COM_INTERFACE;
			if (tmpImpl != null && System.Runtime.InteropServices.Marshal.IsComObject(tmpImpl)) {
				System.IntPtr tmpUnkPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(tmpImpl);
				tmpImpl = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(tmpUnkPtr, tmpImpl.GetType());
				System.Runtime.InteropServices.Marshal.Release(tmpUnkPtr);
			}
			m_Impl = (AlraLios.Enterprise.Internal.ISSecurityRights)tmpImpl;
        }
        /// <summary>
        /// Runs Dispose only if the caller skipped it.
        /// </summary>
        ~SecurityRights() {
            Dispose();
        }

        /// <summary>
        /// Yields a SecurityRight wrapper for each element. It has no disposed check, so it must be
        /// called before Dispose.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            System.Collections.IEnumerator retVal = new SecurityRightsEnum(m_Impl.GetEnumerator());
            GC.KeepAlive(m_Impl);
            return retVal;
        }

        /// <summary>
        /// Releases at most once; after that every checked member throws ObjectDisposedException.
        /// </summary>
        virtual public void Dispose() {
            if (m_Impl != null) {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The key is passed through unchanged, and each non-null result becomes a new
        /// SecurityRight that owns its reference.
        /// </summary>
        public SecurityRight this[object index] {
            get {
                Internal.ISSecurityRight retVal;
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                retVal = m_Impl[index];
                GC.KeepAlive(m_Impl);
                if (retVal == null)
                    return null;
                else
                    return new SecurityRight(retVal);
            }
        }

        /// <summary>
        /// The ID is forwarded as is. Unlike AddSystemRight and AddCustomRight, this overload sends
        /// no kind, so the component decides how to treat it.
        /// </summary>
        public SecurityRight Add(int iD) {
            Internal.ISSecurityRight retVal;
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            retVal = m_Impl.Add(iD);
            GC.KeepAlive(m_Impl);
            if (retVal == null)
                return null;
            else
                return new SecurityRight(retVal);
        }

        /// <summary>
        /// A SecurityRight wrapper is unwrapped to its interop object; any other value is forwarded
        /// as the key.
        /// </summary>
        public void Delete(object rightToDelete) {
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            if (rightToDelete is SecurityRight) {
                m_Impl.Delete(((SecurityRight)rightToDelete).COM_INTERFACE);
            } else {
                m_Impl.Delete(rightToDelete);
            }
            GC.KeepAlive(m_Impl);
        }

        /// <summary>
        /// Calls the component's system-right entry point with the ID, and wraps the result the
        /// same way Add does.
        /// </summary>
        public SecurityRight AddSystemRight(int iD) {
            Internal.ISSecurityRight retVal;
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            retVal = m_Impl.AddSystemRight(iD);
            GC.KeepAlive(m_Impl);
            if (retVal == null)
                return null;
            else
                return new SecurityRight(retVal);
        }

        /// <summary>
        /// Sends the ID together with the kind string, so the same ID can be added under different
        /// kinds if the component allows it.
        /// </summary>
        public SecurityRight AddCustomRight(int iD, string kind) {
            Internal.ISSecurityRight retVal;
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            retVal = m_Impl.AddCustomRight(iD, kind);
            GC.KeepAlive(m_Impl);
            if (retVal == null)
                return null;
            else
                return new SecurityRight(retVal);
        }

        /// <summary>
        /// Read from the component each time.
        /// </summary>
        public int Count {
            get {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                int retVal = m_Impl.Count;
                GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
        /// <summary>
        /// Looks up a right by ID and kind through get_ItemEx, the accessor method behind the
        /// component's parameterised ItemEx property. A null result stays null.
        /// </summary>
        public SecurityRight GetItemEx(object iD, string kind) {
            Internal.ISSecurityRight retVal;
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            retVal = m_Impl.get_ItemEx(iD, kind);
            GC.KeepAlive(m_Impl);
            if (retVal == null)
                return null;
            else
                return new SecurityRight(retVal);
        }
        /// <summary>
        /// Forwards to the same lookup, with an empty string in place of the kind.
        /// </summary>
        public SecurityRight GetItemEx(object iD) {
            Internal.ISSecurityRight retVal;
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            retVal = m_Impl.get_ItemEx(iD, "");
            GC.KeepAlive(m_Impl);
            if (retVal == null)
                return null;
            else
                return new SecurityRight(retVal);
        }
        // local wrapper class that is returned when calling SecurityRights.GetEnumerator.
        private class SecurityRightsEnum : System.Collections.IEnumerator {
            /// <summary>
            /// The component's enumerator over rights.
            /// </summary>
            private System.Collections.IEnumerator m_Impl;
            /// <summary>
            /// Keeps e without taking an extra reference.
            /// </summary>
            internal SecurityRightsEnum(System.Collections.IEnumerator e) {
                m_Impl = e;
            }
            /// <summary>
            /// Forwards the move with the keep-alive.
            /// </summary>
            public bool MoveNext() {
                bool retVal = m_Impl.MoveNext();
                GC.KeepAlive(m_Impl);
                return retVal;
            }
            /// <summary>
            /// Forwards the reset to the component's enumerator.
            /// </summary>
            public void Reset() {
                m_Impl.Reset();
                GC.KeepAlive(m_Impl);
            }
            /// <summary>
            /// Each read creates a new SecurityRight around the current element, and the cast
            /// throws InvalidCastException for any other element type.
            /// </summary>
            public object Current {
                get {
                    object retVal = new SecurityRight((Internal.ISSecurityRight)(m_Impl.Current));
                    GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
        } // class SecurityRightsEnum
    } // class SecurityRights
}
