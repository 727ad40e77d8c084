/*
 * Wraps a native collection of static destination documents and exposes it to .NET as an
 * enumerable collection. The indexer, Add and enumeration each wrap the returned native element in
 * a new DestinationStaticDocument that the caller owns. Delete accepts either such a wrapper,
 * which it unwraps to the underlying interface, or any other value, which it passes through as is.
 * Cleanup is read and written and Count is read directly on the native collection. After Dispose
 * or finalization clears m_Impl, the members that check it throw ObjectDisposedException.
 */
using System;
using System.Collections;
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Represents a collection of DestinationStaticDocument objects
	/// </summary>
	public partial class DestinationStaticDocuments : MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISDestinationStaticDocuments
	{
		/// <summary>
		/// The single reference this wrapper owns; a constructor sets it and Dispose sets it to
		/// null.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISDestinationStaticDocuments m_Impl;
		#region Implementation
		/// <summary>
		/// Builds a second wrapper on the same collection. The native reference from
		/// GetIUnknownForObject is released at once, so the counts stay balanced, and the returned
		/// wrapper is the caller's to dispose.
		/// </summary>
		internal ISDestinationStaticDocuments Interface { get { System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl); object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(__unknown__); return (ISDestinationStaticDocuments)(new DestinationStaticDocuments((AlraLios.Enterprise.Internal.ISDestinationStaticDocuments)__typedObject__)); } }
		/// <summary>
		/// The cast throws InvalidCastException when the held object is not that class; after
		/// Dispose it returns null.
		/// </summary>
		public AlraLios.Enterprise.Internal.DestinationStaticDocuments COM_CLASS { get { return (AlraLios.Enterprise.Internal.DestinationStaticDocuments)m_Impl; } }
		/// <summary>
		/// Gives out the held object without a new reference, so it is usable only until this
		/// wrapper is disposed.
		/// </summary>
		public AlraLios.Enterprise.Internal.ISDestinationStaticDocuments COM_INTERFACE { get { return m_Impl; } }
		/// <summary>
		/// Dispose will release impl, so the wrapper takes over the reference passed in.
		/// </summary>
		internal DestinationStaticDocuments(AlraLios.Enterprise.Internal.ISDestinationStaticDocuments impl) { m_Impl = impl; }
		/// <summary>
		/// Works only when impl is a DestinationStaticDocuments; the new wrapper holds its own
		/// reference to the same COM object.
		/// </summary>
		public DestinationStaticDocuments(ISDestinationStaticDocuments impl) { AlraLios.Enterprise.Internal.ISDestinationStaticDocuments source = ((DestinationStaticDocuments)impl).COM_INTERFACE; System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source); m_Impl = (AlraLios.Enterprise.Internal.ISDestinationStaticDocuments)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source); System.Runtime.InteropServices.Marshal.Release(unknown); }
		/// <summary>
		/// Lets an undisposed collection release its object when collected; Dispose suppresses this
		/// after the first run.
		/// </summary>
		~DestinationStaticDocuments() { Dispose(); }
		#endregion
		#region Additional methods
		/// <summary>
		/// Each call starts a fresh native enumerator, so nested or repeated loops keep separate
		/// positions.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() { System.Collections.IEnumerator __retval__ = new DestinationStaticDocumentsEnum(m_Impl.GetEnumerator());GC.KeepAlive(m_Impl);return __retval__; }
		/// <summary>
		/// ReleaseComObject is applied only to COM objects; the null check and the clearing of
		/// m_Impl make repeated calls harmless.
		/// </summary>
		public virtual void Dispose() { if ( m_Impl != null ) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null;} GC.SuppressFinalize( this ); }
		#endregion
		#region Defines enumerator types
		private class DestinationStaticDocumentsEnum : System.Collections.IEnumerator
		{
			/// <summary>
			/// Keeps the native enumerator; MoveNext and Reset are forwarded to it unchanged.
			/// </summary>
			internal DestinationStaticDocumentsEnum(System.Collections.IEnumerator e) { m_Impl = e; }
			public bool MoveNext() { bool __retval__ = m_Impl.MoveNext();GC.KeepAlive(m_Impl);return __retval__; }
			public void Reset() { m_Impl.Reset(); GC.KeepAlive(m_Impl); }
			/// <summary>
			/// Every read of Current creates a new DestinationStaticDocument, so the same position
			/// yields distinct wrappers over one element.
			/// </summary>
			public object Current { get { object __retval__ = new DestinationStaticDocument((AlraLios.Enterprise.Internal.ISDestinationStaticDocument)m_Impl.Current);GC.KeepAlive(m_Impl);return __retval__; } }
			private  System.Collections.IEnumerator m_Impl;
		}
		#endregion
		#region ReportDefinition
		/// <summary>
		/// Gets a static document by its index in the list.
		/// </summary>
		public DestinationStaticDocument this[object index] { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString()); DestinationStaticDocument __retval__ = null;AlraLios.Enterprise.Internal.ISDestinationStaticDocument __engineRetVal__ = null;__engineRetVal__ = m_Impl[index]; GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new DestinationStaticDocument(__engineRetVal__);return __retval__; } }
		/// <summary>
		/// Forwards docID to the native Add. A null result gives null; otherwise the method returns
		/// a new wrapper owning the returned element. Throws ObjectDisposedException once the
		/// collection is disposed.
		/// </summary>
		public DestinationStaticDocument Add(int docID) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString()); DestinationStaticDocument __retval__ = null;AlraLios.Enterprise.Internal.ISDestinationStaticDocument __engineRetVal__ = null;__engineRetVal__ = m_Impl.Add(docID); GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new DestinationStaticDocument(__engineRetVal__);return __retval__; }
		/// <summary>
		/// Deletes the specified static document from the collection.
		/// </summary>
		public void Delete(object itemToDelete) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());if ( itemToDelete is DestinationStaticDocument ) { m_Impl.Delete(((DestinationStaticDocument)itemToDelete).COM_INTERFACE); }else { m_Impl.Delete(itemToDelete); }GC.KeepAlive(m_Impl); }
		/// <summary>
		/// Gets or sets a value that indicates whether to remove output that the destination plug-in created or to leave the output at the location that the user specified. 
		/// </summary>
		public bool Cleanup { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());bool __retval__ = m_Impl.Cleanup;GC.KeepAlive(m_Impl);return __retval__; } set { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.Cleanup = value;GC.KeepAlive(m_Impl); } }
		/// <summary>
		/// Gets the current number of objects in the collection.
		/// </summary>
		public int Count { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());int __retval__ = m_Impl.Count;GC.KeepAlive(m_Impl);return __retval__; } }
		#endregion
	}
}
