/*
 * Wraps a native rowset cursor as a COM class. Each member is an extern InternalCall, so
 * positioning runs in the COM object and nothing is computed in C#. Callers jump with MoveFirst,
 * MoveLast and MoveTo, or step with MoveNext and MovePrevious.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// Unlike the controller, this class has no ComSourceInterfaces and no FCanCreate flag, and
	/// none of its members declares a DispId.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("FE73247B-CB6C-44BD-8137-9EB6F039C023")]
	[ComImport]
	public class RowsetCursorClass : ISCRRowsetCursor, RowsetCursor
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MoveFirst();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MoveLast();

		/// <summary>
		/// MoveNext and MovePrevious return bool, so a stepping loop can stop on false instead of
		/// tracking a count.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool MoveNext();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool MovePrevious();

		/// <summary>
		/// When reserved is omitted, 0 is passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MoveTo([In] int Index, [In] int reserved = 0);

		/// <summary>
		/// AddNew and Delete are hidden from type-library browsers but can still be called from C#.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void AddNew();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Delete();

		/// <summary>
		/// reserved1 through reserved10 take no arguments and return nothing. All ten are hidden.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved10();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved9();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved8();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved7();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved6();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved5();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved4();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved3();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved2();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void reserved1();
	}
}
