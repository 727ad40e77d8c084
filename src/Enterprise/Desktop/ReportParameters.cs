/*
 * Wraps a COM-backed collection of report parameters with indexing, a count and enumeration, and
 * releases the underlying reference on Dispose or finalization. Items are returned as new
 * ReportParameter wrappers built directly from each raw interface, both by the indexer and by the
 * nested enumerator, without any factory choosing a type.
 */
using System;
using System.Collections;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
public partial class ReportParameters : MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISReportParameters
{
private AlraLios.Enterprise.Desktop.Internal.ISReportParameters m_Impl;
/// <summary>
/// Returns a second ReportParameters over the same underlying object, holding its own typed
/// reference when that object is a COM object. Unlike the other wrappers here, this property and
/// the raw-interface constructor are public.
/// </summary>
public ISReportParameters Interface { get { IntPtr unk_ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);  object new_int = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk_ptr, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(unk_ptr); return new ReportParameters((AlraLios.Enterprise.Desktop.Internal.ISReportParameters) new_int);}}

public AlraLios.Enterprise.Desktop.Internal.ReportParameters COM_CLASS {get { return (AlraLios.Enterprise.Desktop.Internal.ReportParameters) m_Impl;}}
public AlraLios.Enterprise.Desktop.Internal.ISReportParameters COM_INTERFACE {get { return m_Impl;}}
public ReportParameters(AlraLios.Enterprise.Desktop.Internal.ISReportParameters impl)
{
m_Impl = impl;
}
public ReportParameters(ISReportParameters impl)
{
// Only a ReportParameters instance is accepted; a source that was already disposed yields a new
// wrapper that starts out disposed.
AlraLios.Enterprise.Desktop.Internal.ISReportParameters src = ((ReportParameters)impl).COM_INTERFACE;
// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
{
    System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
    src = (AlraLios.Enterprise.Desktop.Internal.ISReportParameters)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
    System.Runtime.InteropServices.Marshal.Release(unk);
}
m_Impl = src;
}
~ReportParameters()
{
Dispose( );
}
/// <summary>
/// There is no disposal check here: after Dispose, the call on the null field throws
/// NullReferenceException.
/// </summary>
public IEnumerator GetEnumerator() { IEnumerator enum_adapter = new ReportParametersEnum(m_Impl.GetEnumerator()); GC.KeepAlive(m_Impl); return enum_adapter;}
public virtual void Dispose()
{
if(m_Impl != null)
{
if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
m_Impl = null;
}
GC.SuppressFinalize(this);
}
private class ReportParametersEnum : IEnumerator
{
private IEnumerator m_Impl;

internal ReportParametersEnum(IEnumerator e) {m_Impl = e;}
public Boolean MoveNext() {Boolean retval = m_Impl.MoveNext();GC.KeepAlive(m_Impl); return retval; }
public void Reset() {m_Impl.Reset();GC.KeepAlive(m_Impl); }
/// <summary>
/// Each read of Current wraps the item in a new ReportParameter; the cast throws
/// InvalidCastException if an item does not implement ISReportParameter.
/// </summary>
public object Current { get { object retval = new ReportParameter((AlraLios.Enterprise.Desktop.Internal.ISReportParameter)m_Impl.Current); GC.KeepAlive(m_Impl); return retval; } }

}
/// <summary>
/// Any Object index goes straight to the implementation, and a null item comes back as null instead
/// of an empty wrapper.
/// </summary>
public ReportParameter this[Object index] { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); AlraLios.Enterprise.Desktop.Internal.ISReportParameter retval = m_Impl[index];GC.KeepAlive(m_Impl); if(retval == null) return null; else return new ReportParameter(retval);}}
public int Count { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); int retval = m_Impl.Count;GC.KeepAlive(m_Impl); return retval;}}
}
}
