/*
 * Wraps a COM-backed collection of report parameter values so that it can be indexed, counted,
 * edited and enumerated from managed code. Items leave the collection through
 * ReportParameterValue.Factory, both from the indexer and from the nested enumerator, so each one
 * comes out as the single-value or range-value wrapper that matches its IsSingleValue flag. Add
 * hands the argument's raw COM class to the collection. Dispose and the finalizer release the
 * collection's reference.
 */
using System;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
public partial class ReportParameterValues : MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISReportParameterValues
{
private AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues m_Impl;
internal ISReportParameterValues Interface { get { IntPtr unk_ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);  object new_int = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk_ptr, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(unk_ptr); return new ReportParameterValues((AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues) new_int);}}

public AlraLios.Enterprise.Desktop.Internal.ReportParameterValues COM_CLASS {get { return (AlraLios.Enterprise.Desktop.Internal.ReportParameterValues) m_Impl;}}
public AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues COM_INTERFACE {get { return m_Impl;}}
internal ReportParameterValues(AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues impl)
{
m_Impl = impl;
}
public ReportParameterValues(ISReportParameterValues impl)
{
AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues src = ((ReportParameterValues)impl).COM_INTERFACE;
// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
{
    System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
    src = (AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
    System.Runtime.InteropServices.Marshal.Release(unk);
}
m_Impl = src;
}
~ReportParameterValues()
{
Dispose( );
}
/// <summary>
/// Wraps the implementation's own enumerator. There is no disposal check here, so after Dispose the
/// call on the null field throws NullReferenceException.
/// </summary>
public System.Collections.IEnumerator GetEnumerator() { System.Collections.IEnumerator enum_adapter = new ReportParameterValuesEnum(m_Impl.GetEnumerator()); GC.KeepAlive(m_Impl); return enum_adapter;}
public virtual void Dispose()
{
if(m_Impl != null)
{
if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
m_Impl = null;
}
GC.SuppressFinalize(this);
}
/// <summary>
/// Adapts the raw enumerator so that Current yields wrappers rather than raw interfaces; the
/// adapter holds no COM reference count of its own and has no Dispose.
/// </summary>
private class ReportParameterValuesEnum : System.Collections.IEnumerator
{
private System.Collections.IEnumerator m_Impl;

internal ReportParameterValuesEnum(System.Collections.IEnumerator e) {m_Impl = e;}
public Boolean MoveNext() {Boolean retval = m_Impl.MoveNext();GC.KeepAlive(m_Impl); return retval; }
public void Reset() {m_Impl.Reset();GC.KeepAlive(m_Impl); }
/// <summary>
/// A new wrapper is built on every read of Current, so two reads at the same position return
/// distinct objects.
/// </summary>
public object Current { get { object retval = ReportParameterValue.Factory((AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue)m_Impl.Current); GC.KeepAlive(m_Impl); return retval; } }

}
/// <summary>
/// The index is handed to the implementation as an Object, so which index types it accepts and what
/// happens when one is out of range are decided there; a null item comes back as null.
/// </summary>
public ReportParameterValue this[Object index] { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue retval = m_Impl[index];GC.KeepAlive(m_Impl); if(retval == null) return null; else return ReportParameterValue.Factory(retval);}}
/// <summary>
/// Passes the argument's COM_CLASS: a null argument throws NullReferenceException, and an argument
/// that was already disposed passes null.
/// </summary>
public void Add ( ReportParameterValue pParameterValue ) {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.Add ( pParameterValue.COM_CLASS);GC.KeepAlive(m_Impl);}
/// <summary>
/// lIndex is forwarded unchanged; neither its base nor its bounds are checked here.
/// </summary>
public void Delete ( System.Int32 lIndex ) {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.Delete ( lIndex);GC.KeepAlive(m_Impl);}
public void Clear (  ) {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.Clear (  );GC.KeepAlive(m_Impl);}
public Boolean IsNoValue { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.IsNoValue;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.IsNoValue = value; GC.KeepAlive(m_Impl);}}
public int Count { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); int retval = m_Impl.Count;GC.KeepAlive(m_Impl); return retval;}}
}
}
