/*
 * Presents a collection of report XML items as an enumerable with a count and an indexer, each
 * forwarded to the wrapped interface. Every item, whether read by index or by enumeration, is
 * handed out as a new ReportXMLItem wrapper, and disposing that wrapper releases its COM
 * reference. Enumeration goes through a nested enumerator that wraps the one returned by the COM
 * collection and converts Current on each read.
 */
using System;
using AlraLios.Enterprise.Desktop;


namespace AlraLios.Enterprise.Desktop {
  public partial class ReportXSLTInfo
    : MarshalByRefObject,IDisposable,System.Collections.IEnumerable,ISReportXSLTInfo {
    private AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo m_Impl;
    internal ISReportXSLTInfo Interface {
      get {
        IntPtr ptr=System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
        object real_impl=(System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release(ptr);
        return new ReportXSLTInfo((AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo)real_impl);
      }
    }
    public AlraLios.Enterprise.Desktop.Internal.ReportXSLTInfo COM_CLASS {
      get{return (AlraLios.Enterprise.Desktop.Internal.ReportXSLTInfo)m_Impl;}
    }
    public AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo COM_INTERFACE {
      get{return m_Impl;}
    }
    internal ReportXSLTInfo(AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo impl) { m_Impl=impl;}
    public ReportXSLTInfo(ISReportXSLTInfo impl) {
      AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo src = ((ReportXSLTInfo)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src)) {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
      }
      m_Impl = src;
    }
    ~ReportXSLTInfo() { Dispose(); }
    public System.Collections.IEnumerator GetEnumerator() {
      // The nested enumerator takes the collection's own enumerator; this wrapper adds only the
      // item conversion in Current.
      System.Collections.IEnumerator __retval=new ReportXSLTInfoEnum(m_Impl.GetEnumerator());
      GC.KeepAlive(m_Impl);
      return __retval;
    }
    public virtual void Dispose() {
      if (m_Impl!=null) {
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
        m_Impl=null;
      }
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// The index object is passed to the COM collection as given; a null item comes back as null
    /// rather than as a wrapper.
    /// </summary>
    public ReportXMLItem this[object index] {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem __retval=m_Impl[index];
        GC.KeepAlive(m_Impl);
        if (__retval==null) return null; else return new ReportXMLItem(__retval);
      }
    }
    public int Count {
      get {
        if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
        int __retval=m_Impl.Count;
        GC.KeepAlive(m_Impl);
        return __retval;
      }
    }
    /// <summary>
    /// Forwards MoveNext and Reset and wraps Current. It holds no position of its own, so order and
    /// bounds are those of the inner enumerator.
    /// </summary>
    class ReportXSLTInfoEnum : System.Collections.IEnumerator {
      private System.Collections.IEnumerator m_Impl;
      internal ReportXSLTInfoEnum(System.Collections.IEnumerator e) { m_Impl=e;}
      public bool MoveNext() {
        bool __retval=m_Impl.MoveNext();
        GC.KeepAlive(m_Impl);
        return __retval;
      }
      public void Reset() {
        m_Impl.Reset();
        GC.KeepAlive(m_Impl);
      }
      public object Current {
        get {
          // Each read of Current builds another wrapper around the same item, so reading it twice
          // yields two objects. The cast throws InvalidCastException if the element is not an
          // ISReportXMLItem, and a null element gives a wrapper whose members throw
          // ObjectDisposedException.
          object __retval=new ReportXMLItem((AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem)m_Impl.Current);
          GC.KeepAlive(m_Impl);
          return __retval;
        }
      }
    }
  }
}
