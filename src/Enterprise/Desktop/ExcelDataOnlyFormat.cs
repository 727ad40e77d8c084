/*
 * Exposes a COM-side ISExcelDataOnlyFormat object through a managed class that implements the same
 * interface name. Each constructor stores the COM object in m_Impl; when the source is a COM
 * object it first gets its own reference through its IUnknown. Every property checks m_Impl and
 * then forwards one get or set to it. Dispose calls ReleaseComObject and clears m_Impl, so all
 * later access fails. The finalizer runs Dispose only when the caller never did.
 */
using System;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
public partial class ExcelDataOnlyFormat : MarshalByRefObject, IDisposable, ISExcelDataOnlyFormat
{
/// <summary>
/// Null after Dispose, or when the wrapper was built around a null object; every accessor treats
/// null as disposed.
/// </summary>
private AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat m_Impl;
/// <summary>
/// Builds a second wrapper on the same COM object through the internal constructor. The caller owns
/// that new wrapper and must dispose it apart from this one. A non-COM m_Impl is handed over as it
/// is.
/// </summary>
internal ISExcelDataOnlyFormat Interface { get { IntPtr unk_ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);  object new_int = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk_ptr, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(unk_ptr); return new ExcelDataOnlyFormat((AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat) new_int);}}

/// <summary>
/// Casting null gives null, so this returns null after Dispose. It throws InvalidCastException when
/// m_Impl is not the coclass type.
/// </summary>
public AlraLios.Enterprise.Desktop.Internal.ExcelDataOnlyFormat COM_CLASS {get { return (AlraLios.Enterprise.Desktop.Internal.ExcelDataOnlyFormat) m_Impl;}}
/// <summary>
/// Returns the field itself, with no disposal check and no extra reference. Disposing this wrapper
/// calls ReleaseComObject on the very object returned here.
/// </summary>
public AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat COM_INTERFACE {get { return m_Impl;}}
/// <summary>
/// Gets a typed ISExcelDataOnlyFormat over the factory's COM object. The cast throws if that
/// interface is not supported.
/// </summary>
public ExcelDataOnlyFormat(FormatInfoFactory existingObject)
{
// A null existingObject throws NullReferenceException here, before any COM call.
IntPtr unk_ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
// A non-COM object from the factory is used directly and gets no reference of its own.
object new_int = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk_ptr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
// Releases the temporary IUnknown reference so that only the runtime wrapper keeps the object
// alive.
System.Runtime.InteropServices.Marshal.Release(unk_ptr);
m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat)new_int;
}
/// <summary>
/// Each explicit cast from a FormatInfoFactory makes a new wrapper, and each one must be disposed
/// on its own.
/// </summary>
public static explicit operator ExcelDataOnlyFormat(FormatInfoFactory existingObject)
{
return new ExcelDataOnlyFormat(existingObject);
}

/// <summary>
/// Takes impl as it is, with no added reference, and Dispose will later release it. A null impl
/// gives a wrapper that throws ObjectDisposedException on first use.
/// </summary>
internal ExcelDataOnlyFormat(AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat impl)
{
m_Impl = impl;
}
/// <summary>
/// A null impl casts to null, and reading COM_INTERFACE on it then throws NullReferenceException.
/// </summary>
public ExcelDataOnlyFormat(ISExcelDataOnlyFormat impl)
{
// Requires an ExcelDataOnlyFormat instance, because the cast is unchecked.
AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat src = ((ExcelDataOnlyFormat)impl).COM_INTERFACE;
// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
{
    System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
    // The IUnknown is turned back into a runtime wrapper of the same type as src, and that result
    // is cast to the interface.
    src = (AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
    System.Runtime.InteropServices.Marshal.Release(unk);
}
// If the source wrapper was already disposed, src is null here. The new wrapper then acts as
// disposed from the start.
m_Impl = src;
}
/// <summary>
/// Runs only if Dispose was never called, because Dispose suppresses finalization.
/// </summary>
~ExcelDataOnlyFormat()
{
Dispose( );
}
/// <summary>
/// A second call does nothing. After the first call every property throws ObjectDisposedException.
/// </summary>
public virtual void Dispose()
{
if(m_Impl != null)
{
// A non-COM implementation is only dropped, with no release call.
if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
m_Impl = null;
}
// This runs even when m_Impl was already null, so a repeated call stays harmless.
GC.SuppressFinalize(this);
}
/// <summary>
/// Each getter and setter forwards one call. The disposal check runs before the call, and
/// GC.KeepAlive after it.
/// </summary>
public Boolean UseConstColWidth { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.UseConstColWidth;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.UseConstColWidth = value; GC.KeepAlive(m_Impl);}}
/// <summary>
/// C# enums can hold undefined values, and any such CeSectionType value reaches the COM object
/// unchecked.
/// </summary>
public CeSectionType BaseAreaType { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); CeSectionType retval = m_Impl.BaseAreaType;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.BaseAreaType = value; GC.KeepAlive(m_Impl);}}
/// <summary>
/// Int16 limits the value to -32768..32767, and the wrapper adds no further check.
/// </summary>
public Int16 BaseAreaGroupNum { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Int16 retval = m_Impl.BaseAreaGroupNum;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.BaseAreaGroupNum = value; GC.KeepAlive(m_Impl);}}
/// <summary>
/// The width is forwarded without validation; whether it applies is left to the COM object.
/// </summary>
public double ConstColWidth { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); double retval = m_Impl.ConstColWidth;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ConstColWidth = value; GC.KeepAlive(m_Impl);}}
public Boolean ExportPageHeader { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.ExportPageHeader;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ExportPageHeader = value; GC.KeepAlive(m_Impl);}}
/// <summary>
/// This flag is stored on its own, apart from ExportPageHeader; the wrapper does not make either
/// one depend on the other.
/// </summary>
public Boolean SimplifyPageHeader { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.SimplifyPageHeader;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.SimplifyPageHeader = value; GC.KeepAlive(m_Impl);}}
public Boolean UseWorksheetFunc { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.UseWorksheetFunc;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.UseWorksheetFunc = value; GC.KeepAlive(m_Impl);}}
public Boolean ExportImage { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.ExportImage;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ExportImage = value; GC.KeepAlive(m_Impl);}}
public Boolean UseFormat { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.UseFormat;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.UseFormat = value; GC.KeepAlive(m_Impl);}}
public Boolean MaintainColAlignment { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.MaintainColAlignment;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.MaintainColAlignment = value; GC.KeepAlive(m_Impl);}}
public Boolean MaintainRelativeObjPosition { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.MaintainRelativeObjPosition;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.MaintainRelativeObjPosition = value; GC.KeepAlive(m_Impl);}}
/// <summary>
/// An exception thrown by the COM call reaches the caller as it is. GC.KeepAlive is then skipped,
/// because it comes after the call.
/// </summary>
public Boolean ShowGroupOutlines { get {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); Boolean retval = m_Impl.ShowGroupOutlines;GC.KeepAlive(m_Impl); return retval;} set {if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ShowGroupOutlines = value; GC.KeepAlive(m_Impl);}}
}
}
