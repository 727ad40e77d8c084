using System;
using System.Collections;
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Defines a collection of all available destination formats.
	/// </summary>
	public partial class FormatInfos : MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISFormatInfos
	{
		private AlraLios.Enterprise.Internal.ISFormatInfos m_Impl;
		#region Implementation
		/// <summary>
		/// Makes a fresh FormatInfos wrapper with its own runtime wrapper of the COM collection.
		/// </summary>
		public ISFormatInfos Interface { get { System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl); object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(__unknown__); return (ISFormatInfos)(new FormatInfos((AlraLios.Enterprise.Internal.ISFormatInfos)__typedObject__)); } }
		public AlraLios.Enterprise.Internal.FormatInfos COM_CLASS { get { return (AlraLios.Enterprise.Internal.FormatInfos)m_Impl; } }
		public AlraLios.Enterprise.Internal.ISFormatInfos COM_INTERFACE { get { return m_Impl; } }
		/// <summary>
		/// Takes ownership of impl; Dispose releases it.
		/// </summary>
		public FormatInfos(AlraLios.Enterprise.Internal.ISFormatInfos impl) { m_Impl = impl; }
		/// <summary>
		/// Requires a FormatInfos instance; the result holds its own reference to its COM object.
		/// </summary>
		public FormatInfos(ISFormatInfos impl) { AlraLios.Enterprise.Internal.ISFormatInfos source = ((FormatInfos)impl).COM_INTERFACE; System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source); m_Impl = (AlraLios.Enterprise.Internal.ISFormatInfos)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source); System.Runtime.InteropServices.Marshal.Release(unknown); }
		~FormatInfos() { Dispose(); }
		#endregion
		#region Additional methods
		/// <summary>
		/// Called after Dispose, this hits the null m_Impl without an ObjectDisposedException.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() { System.Collections.IEnumerator __retval__ = new FormatInfosEnum(m_Impl.GetEnumerator());GC.KeepAlive(m_Impl);return __retval__; }
		/// <summary>
		/// Safe to call more than once; m_Impl is cleared after the release.
		/// </summary>
		public virtual void Dispose() { if ( m_Impl != null ) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null;} GC.SuppressFinalize( this ); }
		#endregion
		#region Defines enumerator types
		/// <summary>
		/// Yields FormatInfo wrappers for each COM item during foreach.
		/// </summary>
		private class FormatInfosEnum : System.Collections.IEnumerator
		{
			internal FormatInfosEnum(System.Collections.IEnumerator e) { m_Impl = e; }
			public bool MoveNext() { bool __retval__ = m_Impl.MoveNext();GC.KeepAlive(m_Impl);return __retval__; }
			public void Reset() { m_Impl.Reset(); GC.KeepAlive(m_Impl); }
			/// <summary>
			/// A new FormatInfo is built on each read, and each holds a reference that its own
			/// Dispose releases.
			/// </summary>
			public object Current { get { object __retval__ = new FormatInfo((AlraLios.Enterprise.Internal.ISFormatInfo)m_Impl.Current);GC.KeepAlive(m_Impl);return __retval__; } }
			private  System.Collections.IEnumerator m_Impl;
		}
		#endregion
		#region ReportDefinition
		/// <summary>
		/// Gets a collection of format options by index in the list.
		/// </summary>
		public FormatInfo this[object index] { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString()); FormatInfo __retval__ = null;AlraLios.Enterprise.Internal.ISFormatInfo __engineRetVal__ = null;__engineRetVal__ = m_Impl[index]; GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new FormatInfo(__engineRetVal__);return __retval__; } }
		/// <summary>
		/// Adds a new set of format options to the collection of format options.
		/// </summary>
		public FormatInfo Add() { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString()); FormatInfo __retval__ = null;AlraLios.Enterprise.Internal.ISFormatInfo __engineRetVal__ = null;__engineRetVal__ = m_Impl.Add(); GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new FormatInfo(__engineRetVal__);return __retval__; }
		/// <summary>
		/// Deletes a specific set of format options from the collection of format options.
		/// </summary>
		public void Delete(object vtIndex) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());if ( vtIndex is FormatInfo ) { m_Impl.Delete(((FormatInfo)vtIndex).COM_INTERFACE); }else { m_Impl.Delete(vtIndex); }GC.KeepAlive(m_Impl); }
		/// <summary>
		/// Cleans up the collection of format options.
		/// </summary>
		public void Cleanup() { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.Cleanup(); GC.KeepAlive(m_Impl); }
		/// <summary>
		/// Gets the current number of objects in the collection.
		/// </summary>
		public int Count { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());int __retval__ = m_Impl.Count;GC.KeepAlive(m_Impl);return __retval__; } }
		#endregion
	}
}
