/*
 * Holds two wrappers over export-format settings. XMLFormat forwards an export selection value, a
 * SetSavedExportSelection call with no arguments, and a string lookup keyed by file extension;
 * PaginatedTextFormat forwards page layout, character set and page range settings. Both follow the
 * same pattern: each member checks m_Impl, throws ObjectDisposedException once Dispose has cleared
 * it, calls the wrapped interface and then keeps it reachable with GC.KeepAlive until the call has
 * returned. The constructors set ownership, and Dispose or the finalizer gives back one runtime
 * callable wrapper reference when the wrapped object is a COM object.
 */
using System;
using AlraLios.Enterprise.Desktop;


namespace AlraLios.Enterprise.Desktop {
  public partial class XMLFormat
    : MarshalByRefObject,IDisposable,ISXMLFormat {
    private AlraLios.Enterprise.Desktop.Internal.ISXMLFormat m_Impl;
    /// <summary>
    /// Each read returns a new XMLFormat over the same object; for a COM object, the new wrapper
    /// first gains its own reference, so disposing it leaves this instance usable.
    /// </summary>
    internal ISXMLFormat Interface {
      get {
        IntPtr ptr=System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object real_impl=(System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(ptr);
        return new XMLFormat((AlraLios.Enterprise.Desktop.Internal.ISXMLFormat)real_impl);
      }
    }
    public AlraLios.Enterprise.Desktop.Internal.XMLFormat COM_CLASS {
      get{return (AlraLios.Enterprise.Desktop.Internal.XMLFormat)m_Impl;}
    }
    public AlraLios.Enterprise.Desktop.Internal.ISXMLFormat COM_INTERFACE {
      get{return m_Impl;}
    }
    /// <summary>
    /// Adopts impl without taking a reference; ReportFormatOptions.GetXMLFormat builds wrappers
    /// this way from the object the COM side returns.
    /// </summary>
    internal XMLFormat(AlraLios.Enterprise.Desktop.Internal.ISXMLFormat impl) { m_Impl=impl;}
    public XMLFormat(ISXMLFormat impl) {
      // The cast requires an XMLFormat wrapper; if that wrapper has been disposed, src is null and
      // the new instance starts out disposed too.
      AlraLios.Enterprise.Desktop.Internal.ISXMLFormat src = ((XMLFormat)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (AlraLios.Enterprise.Desktop.Internal.ISXMLFormat)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
      }
      m_Impl = src;
    }
    /// <summary>
    /// If Dispose was never called, the finalizer releases the reference on the finalizer thread;
    /// Dispose suppresses it, so the release happens only once.
    /// </summary>
    ~XMLFormat() { Dispose(); }
    public virtual void Dispose() {
      if (m_Impl!=null) {
        // ReleaseComObject lowers the runtime callable wrapper count by this wrapper's
        // reference; wrappers built by the public constructor hold their own.
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl=null;
      }
      GC.SuppressFinalize(this);
    }
    public int ExportSelection {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        // The integer passes through unchanged in both directions; no range check is made here.
        int __retval=m_Impl.ExportSelection;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.ExportSelection=value;
        GC.KeepAlive(m_Impl);
      }
    }
    /// <summary>
    /// Forwards to the COM object with no arguments and no return value; this wrapper caches
    /// nothing, so a later read of ExportSelection goes back to the COM object.
    /// </summary>
    public void SetSavedExportSelection() {
      if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.SetSavedExportSelection();
      GC.KeepAlive(m_Impl);
    }
    public string GetMIMETypeFromFileExtension(string sFileExtenstion) {
      if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // Uses the interface's string-indexed property, so the extension string is the key and the
      // resulting string is passed back as is.
      string __retval=m_Impl[sFileExtenstion];
      GC.KeepAlive(m_Impl);
      return __retval;
    }
  }
  public partial class PaginatedTextFormat
    : MarshalByRefObject,IDisposable,ISPaginatedTextFormat {
    /// <summary>
    /// Plays the same role as XMLFormat's field: null marks a disposed wrapper, and every property
    /// below checks it first.
    /// </summary>
    private AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat m_Impl;
    internal ISPaginatedTextFormat Interface {
      get {
        IntPtr ptr=System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object real_impl=(System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(ptr);
        return new PaginatedTextFormat((AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat)real_impl);
      }
    }
    public AlraLios.Enterprise.Desktop.Internal.PaginatedTextFormat COM_CLASS {
      get{return (AlraLios.Enterprise.Desktop.Internal.PaginatedTextFormat)m_Impl;}
    }
    public AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat COM_INTERFACE {
      get{return m_Impl;}
    }
    /// <summary>
    /// Adopts impl as is; ReportFormatOptions.PaginatedTextFormat builds wrappers this way from
    /// each value it reads.
    /// </summary>
    internal PaginatedTextFormat(AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat impl) { m_Impl=impl;}
    public PaginatedTextFormat(ISPaginatedTextFormat impl) {
      // Requires a PaginatedTextFormat wrapper; null or another implementation of the interface
      // throws before any reference is taken.
      AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat src = ((PaginatedTextFormat)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
      }
      m_Impl = src;
    }
    ~PaginatedTextFormat() { Dispose(); }
    public virtual void Dispose() {
      if (m_Impl!=null) {
        // ReleaseComObject drops one count. A wrapper from the public constructor added one, so,
        // for example, a count of 2 returns to 1 and the other wrapper still works.
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl=null;
      }
      GC.SuppressFinalize(this);
    }
    public CePageAreaExportType PageAreaExportType {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        // Enum values pass through in both directions with no check that they are defined members.
        CePageAreaExportType __retval=m_Impl.PageAreaExportType;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.PageAreaExportType=value;
        GC.KeepAlive(m_Impl);
      }
    }
    /// <summary>
    /// This and the other integer settings below go to the COM object as given; zero or negative
    /// values are not rejected here.
    /// </summary>
    public int MinimumLinesPerPage {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        int __retval=m_Impl.MinimumLinesPerPage;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.MinimumLinesPerPage=value;
        GC.KeepAlive(m_Impl);
      }
    }
    public int CharactersPerInch {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        int __retval=m_Impl.CharactersPerInch;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.CharactersPerInch=value;
        GC.KeepAlive(m_Impl);
      }
    }
    public int LinesPerInch {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        int __retval=m_Impl.LinesPerInch;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.LinesPerInch=value;
        GC.KeepAlive(m_Impl);
      }
    }
    public CeExportCharsetType ExportCharsetType {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        CeExportCharsetType __retval=m_Impl.ExportCharsetType;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.ExportCharsetType=value;
        GC.KeepAlive(m_Impl);
      }
    }
    /// <summary>
    /// The flag is forwarded as is, and a read returns whatever the COM object currently reports.
    /// </summary>
    public bool InsertFormFeedCharacter {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        bool __retval=m_Impl.InsertFormFeedCharacter;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.InsertFormFeedCharacter=value;
        GC.KeepAlive(m_Impl);
      }
    }
    /// <summary>
    /// ExportAllPages, StartPageNumber and EndPageNumber are forwarded one by one; nothing here
    /// ties the page numbers to each other or to this flag.
    /// </summary>
    public bool ExportAllPages {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        bool __retval=m_Impl.ExportAllPages;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.ExportAllPages=value;
        GC.KeepAlive(m_Impl);
      }
    }
    public int StartPageNumber {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        int __retval=m_Impl.StartPageNumber;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.StartPageNumber=value;
        GC.KeepAlive(m_Impl);
      }
    }
    public int EndPageNumber {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        int __retval=m_Impl.EndPageNumber;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.EndPageNumber=value;
        GC.KeepAlive(m_Impl);
      }
    }
  }
}
