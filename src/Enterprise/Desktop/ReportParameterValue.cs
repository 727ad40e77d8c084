/*
 * Wraps a COM-backed report parameter value, exposing its null flag, its display-string methods
 * and its single and range views. The underlying reference is released on Dispose or finalization.
 * Factory is the entry point for code that holds a raw interface: it picks the single-value or
 * range-value wrapper type from the object's IsSingleValue flag. Members forward to m_Impl and
 * throw ObjectDisposedException once Dispose has cleared it.
 */
using System;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
public partial class ReportParameterValue : MarshalByRefObject, IDisposable, ISReportParameterValue
{
private AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue m_Impl;
internal ISReportParameterValue Interface { get { IntPtr unk_ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);  object new_int = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk_ptr, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(unk_ptr); return new ReportParameterValue((AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue) new_int);}}

public AlraLios.Enterprise.Desktop.Internal.ReportParameterValue COM_CLASS {get { return (AlraLios.Enterprise.Desktop.Internal.ReportParameterValue) m_Impl;}}
public AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue COM_INTERFACE {get { return m_Impl;}}
internal ReportParameterValue(AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue impl)
{
m_Impl = impl;
}
internal static ReportParameterValue Factory(AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue impl)
{
// IsSingleValue is read straight from impl, so a null impl throws NullReferenceException. A false
// result always selects the range wrapper, and the cast throws InvalidCastException if impl does
// not implement the chosen interface.
if(impl.IsSingleValue)
return new ReportParameterSingleValue((AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue) impl);
else return new ReportParameterRangeValue((AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue) impl);
}
public ReportParameterValue(ISReportParameterValue impl)
{
// Only a ReportParameterValue instance is accepted. If the source was already disposed, src is
// null and the new wrapper starts out disposed.
AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue src = ((ReportParameterValue) impl).COM_INTERFACE;
// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
{
IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
src = (AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue) System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
System.Runtime.InteropServices.Marshal.Release(unk);
}
m_Impl = src;
}
~ReportParameterValue()
{
Dispose( );
}
public virtual void Dispose()
{
// The COM reference is released once; later calls only suppress finalization.
if(m_Impl != null)
{
if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
m_Impl = null;
}
GC.SuppressFinalize(this);
}
public Boolean IsNull { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.IsNull;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.IsNull = value; GC.KeepAlive(m_Impl);}}
public System.String MakeDisplayString (  ) {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); System.String retval = m_Impl.MakeDisplayString (  );GC.KeepAlive(m_Impl); return retval;}
/// <summary>
/// lCID is forwarded unchanged, and the returned string comes entirely from the implementation.
/// </summary>
public System.String MakeDisplayStringLocale ( System.Int32 lCID ) {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); System.String retval = m_Impl.MakeDisplayStringLocale ( lCID);GC.KeepAlive(m_Impl); return retval;}
public Boolean IsSingleValue { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.IsSingleValue;GC.KeepAlive(m_Impl); return retval;}}
public Boolean IsRangeValue { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.IsRangeValue;GC.KeepAlive(m_Impl); return retval;}}
/// <summary>
/// Each read builds a new wrapper around the returned interface, and a null result stays null
/// rather than becoming an empty wrapper.
/// </summary>
public ReportParameterSingleValue SingleValue { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue retval = m_Impl.SingleValue;GC.KeepAlive(m_Impl); if(retval == null) return null; else return new ReportParameterSingleValue(retval);}}
/// <summary>
/// Like SingleValue, this does not consult IsSingleValue or IsRangeValue first; which of the two
/// views returns null depends on the implementation.
/// </summary>
public ReportParameterRangeValue RangeValue { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue retval = m_Impl.RangeValue;GC.KeepAlive(m_Impl); if(retval == null) return null; else return new ReportParameterRangeValue(retval);}}
}
}
