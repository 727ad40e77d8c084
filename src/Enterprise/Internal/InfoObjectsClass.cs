/*
 * Declares the managed coclass for the InfoObjects COM collection. Its extern members forward
 * through ISInfoObjects and InfoObjects, and IEnumerable is listed as well so foreach works. Items
 * are read through the indexer or enumeration, added with Add, AddEx or Copy, and removed with
 * Delete. Merge, Update and UpdateWithCUID pass other objects or collections as COM interfaces.
 * Serialize and Deserialize carry the collection as a BSTR, and two hidden methods pass a raw
 * unmanaged pointer.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// ComImport with this Guid makes new InfoObjectsClass() create the registered COM object, and
	/// ClassInterfaceType.None exposes it only through its interfaces.
	/// </summary>
	[Guid("45D02056-12F7-4338-8756-3C7DB1240B74"), ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class InfoObjectsClass : ISInfoObjects, InfoObjects, IEnumerable{
        public virtual extern AlraLios.Enterprise.Internal.ISBatchSecurityItems BatchSecurityItems { get; }
        public virtual extern int Count { get; }
        public virtual extern AlraLios.Enterprise.Internal.ISInfoStore InfoStore { get; }
        public virtual extern int ResultCount { get; }
        /// <summary>
        /// The indexer key is an object, so it crosses to COM as a VARIANT rather than as a fixed
        /// integer type.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISInfoObject this[object p0] { get; }
        // Methods
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(1)]
        public virtual extern void Next([In] int InfoObjectsRequested, [MarshalAs(UnmanagedType.Interface), Out] out InfoObject InfoObjects, [Out] out int InfoObjectsReturned);
		/// <summary>
		/// Next, Reset, Skip and Clone are the hidden, restricted enumeration members. Next takes
		/// InfoObjectsRequested and reports a count in InfoObjectsReturned.
		/// </summary>
		[DispId(2)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reset();

		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(3)]
        public virtual extern void Skip([In] int ObjectsToSkip);
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern  InfoObjects Clone();

    
		/// <summary>
		/// The custom marshaler turns the COM IEnumVARIANT returned under DispId -4 into the
		/// IEnumerator that foreach uses.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		public virtual extern IEnumerator GetEnumerator();


		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InfoObject Add([In, MarshalAs(UnmanagedType.Interface)] PluginInfo Plugin);
		/// <summary>
		/// CopyMode defaults to CeCopyObject.ceCopySameObject, so Copy(source) with one argument
		/// uses that mode.
		/// </summary>
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InfoObject Copy([In, MarshalAs(UnmanagedType.Interface)] InfoObject SourceObject, [In] CeCopyObject CopyMode = CeCopyObject.ceCopySameObject);
		/// <summary>
		/// ObjectToDelete crosses as a VARIANT, so the parameter is typed object.
		/// </summary>
		[DispId(8)]
		public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object ObjectToDelete);
		[DispId(11)]
		public virtual extern void Merge([In, MarshalAs(UnmanagedType.Interface)] InfoObjects pInfoObjs);
		[DispId(12)]
		public virtual extern void Update([In, MarshalAs(UnmanagedType.Interface)] InfoObject pSrcObj);
		/// <summary>
		/// AddEx takes a Kind string as a BSTR, whereas Add takes a PluginInfo interface.
		/// </summary>
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InfoObject AddEx([In, MarshalAs(UnmanagedType.BStr)] string Kind);
		/// <summary>
		/// ToRawWireObjects writes an IntPtr through its ref parameter. The garbage collector does
		/// not track that memory, and FreeRawWireObjects takes such a pointer back by value.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(15)]
		public virtual extern void ToRawWireObjects(ref IntPtr ppWireObjs);
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(16)]
		public virtual extern void FreeRawWireObjects(IntPtr pWireObjs);
		[DispId(17)]
	    public virtual extern void UpdateWithCUID([In, MarshalAs(UnmanagedType.Interface)] InfoObject pSrcObj, [In, MarshalAs(UnmanagedType.BStr)] string destCUIDToMapTo);
        /// <summary>
        /// Serialize returns the collection as a BSTR, and Deserialize accepts a BSTR in return.
        /// </summary>
        [DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Serialize();
        [DispId(19)]
        public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
    }
}
