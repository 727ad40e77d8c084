/*
 * Exposes a report XML item's name, description and file extension as read-only strings. Each one
 * is forwarded to the wrapped interface behind a check that throws ObjectDisposedException after
 * Dispose has nulled m_Impl. Instances come either from the internal constructor, which adopts a
 * returned object as is, or from the public constructor, which takes its own COM reference so that
 * disposing releases only that share.
 */
using System;
using AlraLios.Enterprise.Desktop;


namespace AlraLios.Enterprise.Desktop {
  public partial class ReportXMLItem
    : MarshalByRefObject,IDisposable,ISReportXMLItem {
    private AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem m_Impl;
    internal ISReportXMLItem Interface {
      get {
        IntPtr ptr=System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object real_impl=(System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(ptr);
        return new ReportXMLItem((AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem)real_impl);
      }
    }
    public AlraLios.Enterprise.Desktop.Internal.ReportXMLItem COM_CLASS {
      get{return (AlraLios.Enterprise.Desktop.Internal.ReportXMLItem)m_Impl;}
    }
    public AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem COM_INTERFACE {
      get{return m_Impl;}
    }
    internal ReportXMLItem(AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem impl) { m_Impl=impl;}
    /// <summary>
    /// impl must be a ReportXMLItem wrapper for the cast to succeed; a wrapper whose m_Impl is
    /// already null yields a new wrapper that behaves as disposed.
    /// </summary>
    public ReportXMLItem(ISReportXMLItem impl) {
      AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem src = ((ReportXMLItem)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
      }
      m_Impl = src;
    }
    /// <summary>
    /// Releases the COM reference only when Dispose was not called first, because Dispose
    /// suppresses this finalizer.
    /// </summary>
    ~ReportXMLItem() { Dispose(); }
    public virtual void Dispose() {
      if (m_Impl!=null) {
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl=null;
      }
      GC.SuppressFinalize(this);
    }
    public string XMLName {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        // The string comes back from the COM object unchanged; no null or empty handling is
        // applied here.
        string __retval=m_Impl.XMLName;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
    }
    public string XMLDescription {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        string __retval=m_Impl.XMLDescription;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
    }
    public string XMLFileExtension {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        string __retval=m_Impl.XMLFileExtension;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
    }
  }
}
