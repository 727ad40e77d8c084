/*
 * Wraps a native collection of destination formats and exposes it as an enumerable .NET
 * collection. Reading an element through the indexer, enumeration or Add creates a new
 * DestinationFormat wrapper around the returned object. The caller then owns and disposes that
 * wrapper separately from the collection. Delete unwraps a DestinationFormat argument to its
 * underlying interface and passes any other value through unchanged, so items can be removed
 * either by wrapper or by whatever key the native collection accepts. Dispose releases the
 * collection's reference and makes later checked member calls throw ObjectDisposedException.
 */
using System;
using System.Collections;
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Defines available destination formats
	/// </summary>
	public partial class DestinationFormats : MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISDestinationFormats
	{
		/// <summary>
		/// Holds the native collection; Dispose sets it to null.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISDestinationFormats m_Impl;
		#region Implementation
		/// <summary>
		/// Builds a separate wrapper over the same collection and leaves its native reference count
		/// balanced; the caller disposes the returned wrapper.
		/// </summary>
		internal ISDestinationFormats Interface { get { System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl); object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(__unknown__); return (ISDestinationFormats)(new DestinationFormats((AlraLios.Enterprise.Internal.ISDestinationFormats)__typedObject__)); } }
		public AlraLios.Enterprise.Internal.DestinationFormats COM_CLASS { get { return (AlraLios.Enterprise.Internal.DestinationFormats)m_Impl; } }
		/// <summary>
		/// Returns the held object itself without taking a reference, so it is only usable while
		/// this wrapper is undisposed.
		/// </summary>
		public AlraLios.Enterprise.Internal.ISDestinationFormats COM_INTERFACE { get { return m_Impl; } }
		internal DestinationFormats(AlraLios.Enterprise.Internal.ISDestinationFormats impl) { m_Impl = impl; }
		/// <summary>
		/// impl must be a DestinationFormats instance; the new wrapper holds its own reference to
		/// the same COM object.
		/// </summary>
		public DestinationFormats(ISDestinationFormats impl) { AlraLios.Enterprise.Internal.ISDestinationFormats source = ((DestinationFormats)impl).COM_INTERFACE; System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source); m_Impl = (AlraLios.Enterprise.Internal.ISDestinationFormats)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source); System.Runtime.InteropServices.Marshal.Release(unknown); }
		/// <summary>
		/// The finalizer runs the same Dispose, so an undisposed collection still releases its
		/// object; Dispose suppresses finalization, so this runs at most once.
		/// </summary>
		~DestinationFormats() { Dispose(); }
		#endregion
		#region Additional methods
		/// <summary>
		/// Each call wraps a new native enumerator, so separate foreach loops do not share a
		/// position.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() { System.Collections.IEnumerator __retval__ = new DestinationFormatsEnum(m_Impl.GetEnumerator());GC.KeepAlive(m_Impl);return __retval__; }
		/// <summary>
		/// Only a COM object is passed to ReleaseComObject; a managed implementation is just
		/// dropped. Clearing m_Impl makes a second call do nothing.
		/// </summary>
		public virtual void Dispose() { if ( m_Impl != null ) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null;} GC.SuppressFinalize( this ); }
		#endregion
		#region Defines enumerator types
		/// <summary>
		/// Adapts the native enumerator so that foreach yields DestinationFormat wrappers instead
		/// of raw interface objects.
		/// </summary>
		private class DestinationFormatsEnum : System.Collections.IEnumerator
		{
			internal DestinationFormatsEnum(System.Collections.IEnumerator e) { m_Impl = e; }
			/// <summary>
			/// KeepAlive holds the native enumerator reachable until the forwarded call has
			/// returned.
			/// </summary>
			public bool MoveNext() { bool __retval__ = m_Impl.MoveNext();GC.KeepAlive(m_Impl);return __retval__; }
			public void Reset() { m_Impl.Reset(); GC.KeepAlive(m_Impl); }
			/// <summary>
			/// A new wrapper is built on every read. Reading Current twice at one position
			/// therefore gives two distinct wrappers over the same element, each to be disposed by
			/// its holder.
			/// </summary>
			public object Current { get { object __retval__ = new DestinationFormat((AlraLios.Enterprise.Internal.ISDestinationFormat)m_Impl.Current);GC.KeepAlive(m_Impl);return __retval__; } }
			private  System.Collections.IEnumerator m_Impl;
		}
		#endregion
		#region ReportDefinition
		/// <summary>
		/// Gets a destination format by its index in the list.
		/// </summary>
		public DestinationFormat this[object index] { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString()); DestinationFormat __retval__ = null;AlraLios.Enterprise.Internal.ISDestinationFormat __engineRetVal__ = null;__engineRetVal__ = m_Impl[index]; GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new DestinationFormat(__engineRetVal__);return __retval__; } }
		/// <summary>
		/// Adds a new destination format to the collection of destination formats.
		/// </summary>
		public DestinationFormat Add(int docID) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString()); DestinationFormat __retval__ = null;AlraLios.Enterprise.Internal.ISDestinationFormat __engineRetVal__ = null;__engineRetVal__ = m_Impl.Add(docID); GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new DestinationFormat(__engineRetVal__);return __retval__; }
		/// <summary>
		/// Deletes a specific destination format from the collection.
		/// </summary>
		public void Delete(object itemToDelete) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());if ( itemToDelete is DestinationFormat ) { m_Impl.Delete(((DestinationFormat)itemToDelete).COM_INTERFACE); }else { m_Impl.Delete(itemToDelete); }GC.KeepAlive(m_Impl); }
		/// <summary>
		/// Gets or sets a value that determines whether cleanup is enabled for the destination format.
		/// </summary>
		public bool Cleanup { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());bool __retval__ = m_Impl.Cleanup;GC.KeepAlive(m_Impl);return __retval__; } set { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.Cleanup = value;GC.KeepAlive(m_Impl); } }
		/// <summary>
		/// Gets the current number of objects in the collection.
		/// </summary>
		public int Count { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());int __retval__ = m_Impl.Count;GC.KeepAlive(m_Impl);return __retval__; } }
		#endregion
	}
}
