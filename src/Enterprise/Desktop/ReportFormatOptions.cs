/*
 * Wraps a report-format options object in a managed class that forwards each property and method
 * to the interface held in m_Impl, and throws ObjectDisposedException once Dispose has cleared
 * that field. Scalar values pass straight through. Each sub-format property and GetXMLFormat turns
 * a non-null result into a new wrapper, so one options object can hand out many independent
 * wrappers. The constructors decide reference ownership: for a COM object, the public ones take an
 * extra runtime callable wrapper reference, so Dispose or the finalizer, which call
 * ReleaseComObject, give back only this wrapper's share.
 */
using System;
using AlraLios.Enterprise.Desktop;


namespace AlraLios.Enterprise.Desktop {
  public partial class ReportFormatOptions
    : MarshalByRefObject,IDisposable,ISReportFormatOptions {
    /// <summary>
    /// The wrapped interface. Null means disposed, or built from a null source, and every
    /// forwarding member checks it before use.
    /// </summary>
    private AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions m_Impl;
    /// <summary>
    /// Each read builds a fresh wrapper around the same object; for a COM object,
    /// GetTypedObjectForIUnknown adds one to its runtime callable wrapper count, so the returned
    /// wrapper can be disposed without releasing this one's share.
    /// </summary>
    internal ISReportFormatOptions Interface {
      get {
        IntPtr ptr=System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object real_impl=(System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
        // Balances the AddRef made by GetIUnknownForObject; the managed reference obtained on the
        // line above is not affected.
        System.Runtime.InteropServices.Marshal.Release(ptr);
        return new ReportFormatOptions((AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions)real_impl);
      }
    }
    public AlraLios.Enterprise.Desktop.Internal.ReportFormatOptions COM_CLASS {
      // A direct cast, so it throws InvalidCastException if m_Impl is some other implementation of
      // the interface.
      get{return (AlraLios.Enterprise.Desktop.Internal.ReportFormatOptions)m_Impl;}
    }
    public AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions COM_INTERFACE {
      get{return m_Impl;}
    }
    /// <summary>
    /// Adopts the object behind a FormatInfoFactory and views it through the options interface; the
    /// final cast throws InvalidCastException when the object does not support that interface.
    /// </summary>
    public ReportFormatOptions(AlraLios.Enterprise.FormatInfoFactory existingObject) { 
      IntPtr ptr=System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
      // Only a COM object gets the extra wrapper reference; a managed implementation is stored as
      // is, and Dispose later releases nothing for it.
      object real_impl=(System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
      System.Runtime.InteropServices.Marshal.Release(ptr);
      m_Impl=(AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions)real_impl;
    }
    public static explicit operator ReportFormatOptions(AlraLios.Enterprise.FormatInfoFactory existingObject) { return new ReportFormatOptions(existingObject);}
    /// <summary>
    /// Takes over impl without adding a reference; the sub-format properties and GetXMLFormat use
    /// this pattern for values returned from the COM side.
    /// </summary>
    internal ReportFormatOptions(AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions impl) { m_Impl=impl;}
    public ReportFormatOptions(ISReportFormatOptions impl) {
      // The argument must be a ReportFormatOptions wrapper: another implementation of the
      // interface fails the cast, and null throws NullReferenceException.
      AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions src = ((ReportFormatOptions)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
        // Worked example: if the original wrapper holds the count at 1, this raises it to 2, and
        // disposing the copy brings it back to 1, so the original keeps working.
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
      }
      m_Impl = src;
    }
    /// <summary>
    /// Runs only if Dispose was never called, since Dispose suppresses finalization; in that case
    /// the COM reference is released from the finalizer thread.
    /// </summary>
    ~ReportFormatOptions() { Dispose(); }
    public virtual void Dispose() {
      // The null check makes repeated Dispose calls harmless: a second call finds m_Impl null and
      // only suppresses finalization again.
      if (m_Impl!=null) {
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl=null;
      }
      GC.SuppressFinalize(this);
    }
    public CeReportFormat Format {
      get {
        // The exception message carries the runtime type name, so a derived wrapper reports its
        // own type.
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        CeReportFormat __retval=m_Impl.Format;
        // Keeps the wrapped object reachable until the COM call has returned.
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.Format=value;
        GC.KeepAlive(m_Impl);
      }
    }
    public bool UseOptionsInReportFile {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        bool __retval=m_Impl.UseOptionsInReportFile;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      set {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        m_Impl.UseOptionsInReportFile=value;
        GC.KeepAlive(m_Impl);
      }
    }
    public void SetExtraObject(object extraObject) {
      if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.SetExtraObject(extraObject);
      GC.KeepAlive(m_Impl);
    }
    /// <summary>
    /// Both wrapper arguments are dereferenced for their COM_CLASS, so a null argument throws
    /// NullReferenceException before anything reaches the COM object; llocale is forwarded
    /// unchanged.
    /// </summary>
    public void SetObjects(InfoObject pInfoObj,Properties pProps,int llocale) {
      if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
      m_Impl.SetObjects(pInfoObj.COM_CLASS,pProps.COM_CLASS,llocale);
      GC.KeepAlive(m_Impl);
    }
    public ExcelFormat ExcelFormat {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISExcelFormat __retval=m_Impl.ExcelFormat;
        GC.KeepAlive(m_Impl);
        // A null from the COM side stays null. Otherwise each read returns a new wrapper made
        // through the internal constructor, and disposing that wrapper calls ReleaseComObject on
        // the returned object.
        if (__retval==null) return null; else return new ExcelFormat(__retval);
      }
    }
    public TextFormatCharacterSeparated TextFormatCharacterSeparated {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated __retval=m_Impl.TextFormatCharacterSeparated;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new TextFormatCharacterSeparated(__retval);
      }
    }
    public TextFormatTabSeparated TextFormatTabSeparated {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated __retval=m_Impl.TextFormatTabSeparated;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new TextFormatTabSeparated(__retval);
      }
    }
    public TextFormatPaginated TextFormatPaginated {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated __retval=m_Impl.TextFormatPaginated;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new TextFormatPaginated(__retval);
      }
    }
    public ExcelDataOnlyFormat ExcelDataOnlyFormat {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat __retval=m_Impl.ExcelDataOnlyFormat;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new ExcelDataOnlyFormat(__retval);
      }
    }
    public WordFormat WordFormat {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISWordFormat __retval=m_Impl.WordFormat;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new WordFormat(__retval);
      }
    }
    public PDFFormat PDFFormat {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISPDFFormat __retval=m_Impl.PDFFormat;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new PDFFormat(__retval);
      }
    }
    public RichTextFormat RichTextFormat {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat __retval=m_Impl.RichTextFormat;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new RichTextFormat(__retval);
      }
    }
    public PlainTextFormat PlainTextFormat {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat __retval=m_Impl.PlainTextFormat;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new PlainTextFormat(__retval);
      }
    }
    public RichTextEditableFormat RichTextEditableFormat {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat __retval=m_Impl.RichTextEditableFormat;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new RichTextEditableFormat(__retval);
      }
    }
    public XMLFormat GetXMLFormat(InfoObject pInfoObj) {
      if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
      // Reads the interface's indexed property, using the info object's COM class as the key; a
      // null result is returned as null rather than wrapped.
      AlraLios.Enterprise.Desktop.Internal.ISXMLFormat __retval=m_Impl[pInfoObj.COM_CLASS];
      GC.KeepAlive(m_Impl);
      if (__retval==null) return null; else return new XMLFormat(__retval);
    }
    public PaginatedTextFormat PaginatedTextFormat {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat __retval=m_Impl.PaginatedTextFormat;
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new PaginatedTextFormat(__retval);
      }
    }
  }
}
