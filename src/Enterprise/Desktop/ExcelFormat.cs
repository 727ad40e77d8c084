/*
 * Wraps a COM-backed ISExcelFormat object in a managed class that exposes the same export settings
 * and manages the lifetime of the underlying reference. Every constructor leaves the wrapped
 * interface in m_Impl, and all members read it from there. Dispose and the finalizer release that
 * reference and set m_Impl to null, after which the property accessors throw
 * ObjectDisposedException. When a wrapper is built from another object's interface, the interop
 * layer is asked for a typed object over the same IUnknown so that the new wrapper holds a
 * reference of its own.
 */
using System;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
public partial class ExcelFormat : MarshalByRefObject, IDisposable, ISExcelFormat
{
/// <summary>
/// The wrapped interface; null means the wrapper has been disposed, which every property accessor
/// tests before forwarding.
/// </summary>
private AlraLios.Enterprise.Desktop.Internal.ISExcelFormat m_Impl;
/// <summary>
/// Returns a second ExcelFormat over the same underlying object. The IUnknown is fetched and, for a
/// COM object, turned back into a typed object of m_Impl's runtime type; a managed object is reused
/// as is. The extra reference from GetIUnknownForObject is released before the new wrapper is
/// built.
/// </summary>
internal ISExcelFormat Interface { get { IntPtr unk_ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);  object new_int = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk_ptr, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(unk_ptr); return new ExcelFormat((AlraLios.Enterprise.Desktop.Internal.ISExcelFormat) new_int);}}

/// <summary>
/// No disposal check here or in COM_INTERFACE, so after Dispose both return null instead of
/// throwing.
/// </summary>
public AlraLios.Enterprise.Desktop.Internal.ExcelFormat COM_CLASS {get { return (AlraLios.Enterprise.Desktop.Internal.ExcelFormat) m_Impl;}}
public AlraLios.Enterprise.Desktop.Internal.ISExcelFormat COM_INTERFACE {get { return m_Impl;}}
public ExcelFormat(FormatInfoFactory existingObject)
{
IntPtr unk_ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
// For a COM object, a typed object over the same IUnknown gives this wrapper a reference of its
// own; a managed object is used directly.
object new_int = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk_ptr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
// Balances the reference that GetIUnknownForObject added; the typed object keeps its own.
System.Runtime.InteropServices.Marshal.Release(unk_ptr);
// The cast throws InvalidCastException if the factory's object does not implement ISExcelFormat.
m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISExcelFormat)new_int;
}
/// <summary>
/// Runs the FormatInfoFactory constructor, so each conversion yields a new wrapper with its own
/// reference.
/// </summary>
public static explicit operator ExcelFormat(FormatInfoFactory existingObject)
{
return new ExcelFormat(existingObject);
}

/// <summary>
/// Stores impl without adding a reference, so this wrapper's Dispose releases the reference that
/// the caller passed in.
/// </summary>
internal ExcelFormat(AlraLios.Enterprise.Desktop.Internal.ISExcelFormat impl)
{
m_Impl = impl;
}
public ExcelFormat(ISExcelFormat impl)
{
// Only an ExcelFormat instance is accepted: any other implementation makes the cast throw
// InvalidCastException, and a null argument makes the COM_INTERFACE read throw
// NullReferenceException.
AlraLios.Enterprise.Desktop.Internal.ISExcelFormat src = ((ExcelFormat)impl).COM_INTERFACE;
// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
{
    System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
    src = (AlraLios.Enterprise.Desktop.Internal.ISExcelFormat)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
    System.Runtime.InteropServices.Marshal.Release(unk);
}
// If the source wrapper was already disposed, src is null here and the new wrapper starts out
// disposed.
m_Impl = src;
}
~ExcelFormat()
{
// Runs the same Dispose as explicit callers, so a wrapper that was never disposed still releases
// its COM reference when it is collected.
Dispose( );
}
public virtual void Dispose()
{
// A repeated Dispose finds m_Impl null and only suppresses finalization.
if(m_Impl != null)
{
// ReleaseComObject decrements the runtime wrapper's reference count; a managed implementation is
// simply dropped.
if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
m_Impl = null;
}
GC.SuppressFinalize(this);
}
/// <summary>
/// Every property below follows this pattern: check for disposal, forward the read or write, then
/// call GC.KeepAlive so the implementation stays reachable until the call has returned.
/// </summary>
public Boolean HasColumnHeadings { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.HasColumnHeadings;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.HasColumnHeadings = value; GC.KeepAlive(m_Impl);}}
public Boolean UseConstColWidth { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.UseConstColWidth;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.UseConstColWidth = value; GC.KeepAlive(m_Impl);}}
public double ConstColWidth { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); double retval = m_Impl.ConstColWidth;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ConstColWidth = value; GC.KeepAlive(m_Impl);}}
public Boolean IsTabularFormat { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.IsTabularFormat;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.IsTabularFormat = value; GC.KeepAlive(m_Impl);}}
public CeSectionType BaseAreaType { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); CeSectionType retval = m_Impl.BaseAreaType;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.BaseAreaType = value; GC.KeepAlive(m_Impl);}}
public Int16 BaseAreaGroupNum { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Int16 retval = m_Impl.BaseAreaGroupNum;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.BaseAreaGroupNum = value; GC.KeepAlive(m_Impl);}}
public Boolean CreatePageBreak { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.CreatePageBreak;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.CreatePageBreak = value; GC.KeepAlive(m_Impl);}}
public Boolean ConvertDateToString { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.ConvertDateToString;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ConvertDateToString = value; GC.KeepAlive(m_Impl);}}
public Boolean ExportPageHeader { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.ExportPageHeader;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ExportPageHeader = value; GC.KeepAlive(m_Impl);}}
public Boolean ExportAllPages { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.ExportAllPages;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ExportAllPages = value; GC.KeepAlive(m_Impl);}}
/// <summary>
/// Neither page number is range-checked here or compared with the other; both values reach the
/// implementation unchanged.
/// </summary>
public int StartPageNumber { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); int retval = m_Impl.StartPageNumber;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.StartPageNumber = value; GC.KeepAlive(m_Impl);}}
public int EndPageNumber { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); int retval = m_Impl.EndPageNumber;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.EndPageNumber = value; GC.KeepAlive(m_Impl);}}
public CeReportHeaderFooterOption ExportPageHeaderFooter { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); CeReportHeaderFooterOption retval = m_Impl.ExportPageHeaderFooter;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ExportPageHeaderFooter = value; GC.KeepAlive(m_Impl);}}
public Boolean ExportShowGridlines { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.ExportShowGridlines;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ExportShowGridlines = value; GC.KeepAlive(m_Impl);}}
}
}
