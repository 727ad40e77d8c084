/*
 * Wraps one destination-format object so .NET callers can use it through the public
 * ISDestinationFormat interface. The wrapper holds a single reference in m_Impl. The copying
 * constructor and Interface take a further reference to the same object, so a second wrapper can
 * be disposed on its own. Dispose or the finalizer releases the reference and clears the field,
 * after which every member that checks m_Impl throws ObjectDisposedException.
 */
using System;
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Represents a single destination format.
	/// </summary>
	public partial class DestinationFormat : MarshalByRefObject, System.IDisposable, ISDestinationFormat
	{
		/// <summary>
		/// Null after Dispose, or when the copying constructor received a wrapper whose object had
		/// already been released.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISDestinationFormat m_Impl;
		#region Implementation
		/// <summary>
		/// Returns a fresh wrapper over the same object rather than this one. GetIUnknownForObject
		/// adds a native reference and the matching Release drops it again, so only the typed
		/// object handed to the new wrapper is kept. The caller owns that wrapper and should
		/// dispose it.
		/// </summary>
		internal ISDestinationFormat Interface { get { System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl); object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(__unknown__); return (ISDestinationFormat)(new DestinationFormat((AlraLios.Enterprise.Internal.ISDestinationFormat)__typedObject__)); } }
		public AlraLios.Enterprise.Internal.DestinationFormat COM_CLASS { get { return (AlraLios.Enterprise.Internal.DestinationFormat)m_Impl; } }
		public AlraLios.Enterprise.Internal.ISDestinationFormat COM_INTERFACE { get { return m_Impl; } }
		internal DestinationFormat(AlraLios.Enterprise.Internal.ISDestinationFormat impl) { m_Impl = impl; }
		/// <summary>
		/// impl must be a non-null DestinationFormat, or the cast fails.
		/// </summary>
		public DestinationFormat(ISDestinationFormat impl) { AlraLios.Enterprise.Internal.ISDestinationFormat __source__ = ((DestinationFormat)impl).COM_INTERFACE; if ( __source__ == null ) return; System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(__source__); m_Impl = (AlraLios.Enterprise.Internal.ISDestinationFormat)(System.Runtime.InteropServices.Marshal.IsComObject(__source__) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, __source__.GetType()) : __source__); System.Runtime.InteropServices.Marshal.Release(__unknown__); }
		~DestinationFormat() { Dispose(); }
		public virtual void Dispose() { if ( m_Impl != null ) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null;} GC.SuppressFinalize( this ); }
		#endregion
		#region ReportDefinition
		/// <summary>
		/// Defines the unique identification number for a destination document.
		/// </summary>
		public int DocumentID { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());int __retval__ = m_Impl.DocumentID;GC.KeepAlive(m_Impl);return __retval__; } set { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.DocumentID = value;GC.KeepAlive(m_Impl); } }
		/// <summary>
		/// Gets the format information of the given enterprise object.
		/// </summary>
		public FormatInfos GetFormatInfos(InfoObject pInfoObject) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());FormatInfos __retval__ = null;AlraLios.Enterprise.Internal.ISFormatInfos __engineRetVal__ = null;__engineRetVal__ = m_Impl[pInfoObject.COM_CLASS]; GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new FormatInfos(__engineRetVal__);return __retval__; }
		#endregion
	}
}
