using System;
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Contains the document kind of the source document and a FormatInfoFactory object for each destination format.
	/// </summary>
	public partial class FormatInfo : MarshalByRefObject, System.IDisposable, ISFormatInfo
	{
		private AlraLios.Enterprise.Internal.ISFormatInfo m_Impl;
		#region Implementation
		/// <summary>
		/// Returns an independent FormatInfo over a separately obtained wrapper, so disposing it
		/// leaves this one intact.
		/// </summary>
		internal ISFormatInfo Interface { get { System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl); object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(__unknown__); return (ISFormatInfo)(new FormatInfo((AlraLios.Enterprise.Internal.ISFormatInfo)__typedObject__)); } }
		public AlraLios.Enterprise.Internal.FormatInfo COM_CLASS { get { return (AlraLios.Enterprise.Internal.FormatInfo)m_Impl; } }
		public AlraLios.Enterprise.Internal.ISFormatInfo COM_INTERFACE { get { return m_Impl; } }
		/// <summary>
		/// Reinterprets the COM object behind a FormatInfoFactory as ISFormatInfo; the cast throws
		/// InvalidCastException if that object does not implement it.
		/// </summary>
		public FormatInfo(FormatInfoFactory existingObject)
		{
			System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			// Drops the extra reference that GetIUnknownForObject added; the typed wrapper keeps
			// its own.
			System.Runtime.InteropServices.Marshal.Release(__unknown__);
			// existingObject keeps its own reference, so the factory and this FormatInfo each need
			// to be disposed.
			this.m_Impl = (AlraLios.Enterprise.Internal.ISFormatInfo)__typedObject__;
		}
		/// <summary>
		/// Explicit conversion is the same as the constructor above and creates a new owning
		/// wrapper every time.
		/// </summary>
		public static explicit operator FormatInfo(FormatInfoFactory existingObject) { return new FormatInfo(existingObject); }
		/// <summary>
		/// Takes ownership of impl; Dispose releases it.
		/// </summary>
		internal FormatInfo(AlraLios.Enterprise.Internal.ISFormatInfo impl) { m_Impl = impl; }
		/// <summary>
		/// Requires a FormatInfo instance; the result holds its own reference to that instance's COM object.
		/// </summary>
		public FormatInfo(ISFormatInfo impl) { AlraLios.Enterprise.Internal.ISFormatInfo __source__ = ((FormatInfo)impl).COM_INTERFACE; System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(__source__); object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(__source__) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, __source__.GetType()) : __source__); System.Runtime.InteropServices.Marshal.Release(__unknown__); m_Impl = (AlraLios.Enterprise.Internal.ISFormatInfo)__typedObject__; }
		~FormatInfo() { Dispose(); }
		/// <summary>
		/// The null guard stops the finalizer from releasing again after an explicit Dispose.
		/// </summary>
		public virtual void Dispose() { if ( m_Impl != null ) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null;} GC.SuppressFinalize( this ); }
		#endregion
		#region ReportDefinition
		/// <summary>
		/// Retrieves the kind of source document.
		/// </summary>
		public string GetSourceDocumentKind() { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());string __retval__ = m_Impl.GetSourceDocumentKind();GC.KeepAlive(m_Impl);return __retval__; }
		/// <summary>
		/// Sets the destination format based on the schema for the kind of source document provided by CrKindEnumConstants. 
		/// </summary>
		public void SetSourceDocumentKind(string srcDocKind) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.SetSourceDocumentKind(srcDocKind);GC.KeepAlive(m_Impl); }
		/// <summary>
		/// Lists the schemas for the destination formats as defined in InfoStore. 
		/// </summary>
		public int GetFormats() { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());int __retval__ = m_Impl.GetFormats();GC.KeepAlive(m_Impl);return __retval__; }
		/// <summary>
		/// Retrieves the schema number for the destination format generated for a specific kind of source document. 
		/// </summary>
		public int GetFormat(string docKind) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());int __retval__ = m_Impl.GetFormat(docKind);GC.KeepAlive(m_Impl);return __retval__; }
		/// <summary>
		/// Sets the schema number for the destination format of a specific kind of source document.
		/// </summary>
		public void SetFormat(string docKind, int iFormat) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.SetFormat(docKind,iFormat);GC.KeepAlive(m_Impl); }
		/// <summary>
		/// Gets whether to use the format options for a specific report in a report-based object. 
		/// </summary>
		public bool GetUseExportOptionsInReport(string docKind) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());bool __retval__ = m_Impl.GetUseExportOptionsInReport(docKind);GC.KeepAlive(m_Impl);return __retval__; }
		/// <summary>
		/// Sets if the InfoStore object is using the format export options from a specific report in the report-based object. 
		/// </summary>
		public void SetUseExportOptionsInReport(string docKind, bool bVal) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.SetUseExportOptionsInReport(docKind,bVal);GC.KeepAlive(m_Impl); }
		/// <summary>
		/// Checks to see if all the reports in the given report-based object are to use format options. 
		/// </summary>
		public bool GetUseExportOptionsInReports() { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());bool __retval__ = m_Impl.GetUseExportOptionsInReports();GC.KeepAlive(m_Impl);return __retval__; }
		/// <summary>
		/// Sets whether to use the format options for all the reports in a report-based object.
		/// </summary>
		public void SetUseExportOptionsInReports(bool bVal) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.SetUseExportOptionsInReports(bVal);GC.KeepAlive(m_Impl); }
		/// <summary>
		/// Retrieves the document objects for the destination format.
		/// </summary>
		public DocumentObjects GetSelectedDocumentObjects() { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());DocumentObjects __retval__ = null;AlraLios.Enterprise.Internal.ISDocumentObjects __engineRetVal__ = null;__engineRetVal__ = m_Impl.GetSelectedDocumentObjects(); GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new DocumentObjects(__engineRetVal__);return __retval__; }
		/// <summary>
		/// Gets the specified destination format object. 
		/// </summary>
		public FormatInfoFactory GetCRFormatInterface(ref string pstrInterfaceName) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());FormatInfoFactory __retval__ = null;object __engineRetVal__ = null;__engineRetVal__ = m_Impl.GetCRFormatInterface(out pstrInterfaceName); GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new FormatInfoFactory(__engineRetVal__);return __retval__; }
		/// <summary>
		/// Retrieves the properties object corresponding to the destination format. 
		/// </summary>
		public Properties GetProperties() { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());Properties __retval__ = null;AlraLios.Enterprise.Internal.ISProperties __engineRetVal__ = null;__engineRetVal__ = m_Impl.GetProperties(); GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new Properties(__engineRetVal__);return __retval__; }
		/// <summary>
		/// Gets or sets the format string.
		/// </summary>
		public string FormatString { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());string __retval__ = m_Impl.FormatString;GC.KeepAlive(m_Impl);return __retval__; } set { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.FormatString = value;GC.KeepAlive(m_Impl); } }
		/// <summary>
		/// Gets the destination format object.
		/// </summary>
		public InfoObject FormatInfoObject { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());InfoObject __retval__ = null;AlraLios.Enterprise.Internal.ISInfoObject __engineRetVal__ = null;__engineRetVal__ = m_Impl.FormatInfoObject; GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = InfoObject.Factory(__engineRetVal__);return __retval__; } }
		/// <summary>
		/// Retrieves the object that is providing the format options. 
		/// </summary>
		public FormatInfoFactory GetFormatOptionsObject() { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());FormatInfoFactory __retval__ = null;object __engineRetVal__ = null;__engineRetVal__ = m_Impl.GetFormatOptionsObject(); GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new FormatInfoFactory(__engineRetVal__);return __retval__; }
		#endregion
	}
}
