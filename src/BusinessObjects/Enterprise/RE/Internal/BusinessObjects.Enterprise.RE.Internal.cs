/*
 * Declares the assembly version and the COM interop interfaces that managed code uses to drive an
 * external document engine. IDocumentInstance opens, saves and closes a document and hands out
 * reports, prompts, contexts, images, lists of values and the IDataProviders collection. Each
 * IDataProvider in that collection runs or cancels a query and returns results as a recordset, XML
 * or CSV view. The drill interfaces describe a drill bar of objects and a drill block of free
 * dimensions, hierarchies and details, whose items expose names, IDs, filters and lists of values.
 * Every member is carried out by the runtime's COM interop layer, and no managed state is held
 * here.
 */
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
namespace BusinessObjects.Enterprise.RE.Internal
{
	// COM Wrapper Type
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("4E594516-CDC3-4868-95D2-69A4BC8BDB4B")]
    internal interface IDataProvider
    {
        // Method Name : Name
        [System.Runtime.InteropServices.DispId(1)]
        string Name
        {
            // InternalCall marks this getter as having no managed body, so the runtime forwards
            // the call to the COM object's vtable slot. The returned BSTR is copied into a managed
            // string and freed by the marshaler, so callers never release it. Repeating the
            // property's DispId on the getter keeps late-bound IDispatch callers on the same
            // member number.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : Date
        [System.Runtime.InteropServices.DispId(2)]
        object Date
        {
            // Struct on an object return means the value arrives as a VARIANT, which the marshaler
            // turns into the matching boxed managed type. For example, a VT_DATE variant arrives
            // as a boxed DateTime and VT_EMPTY arrives as null. Callers should therefore
            // type-check the result before casting it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }

        // Method Name : Source
        [System.Runtime.InteropServices.DispId(4)]
        string Source
        {
            // A null BSTR from the component arrives as a null managed string, not an empty one,
            // so check Source for null before calling string members on it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : Duration
        [System.Runtime.InteropServices.DispId(5)]
        int Duration
        {
            // The 32-bit int needs no MarshalAs because it is blittable and is copied straight
            // from the COM out-parameter. The declaration attaches no unit or range to Duration.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
        }

        // Method Name : RowCount
        [System.Runtime.InteropServices.DispId(6)]
        int RowCount
        {
            // PreserveSig is not set, so a failing HRESULT from this getter is thrown as an
            // exception (typically COMException) rather than returned as a count. A RowCount of 0
            // therefore means the component reported zero rows, not that the call failed.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            get;
        }

        // Method Name : FlowCount
        [System.Runtime.InteropServices.DispId(7)]
        int FlowCount
        {
            // FlowCount pairs with the lFlowIndex parameter of GetResult, GetResultAsXML and
            // GetResultAsCSV. Through Optional and DefaultParameterValue, a caller that omits that
            // argument sends 0 to GetResult and -1 to the two text views. Keep those defaults as
            // declared, because changing them changes what every omitting caller sends.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            get;
        }

        // Method Name : IsPartialResult
        [System.Runtime.InteropServices.DispId(8)]
        bool IsPartialResult
        {
            // A bool in a COM interop signature marshals by default as VARIANT_BOOL, a 2-byte
            // value where 0 is false and -1 is true. Adding MarshalAs(Bool) would change the width
            // the runtime reads from this slot.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            get;
        }

        // Method Name : RestrictedMethod1
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.InteropServices.TypeLibFunc((short)65)]
        void RestrictedMethod1();

        // Method Name : RestrictedMethod2
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.InteropServices.TypeLibFunc((short)65)]
        void RestrictedMethod2();

        // Method Name : RunQuery
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void RunQuery();

        // Method Name : GetResult
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRecordset GetResult([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(0)] int lFlowIndex);

        // Method Name : GetResultAsXML
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ICharacterView GetResultAsXML([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(-1)] int lFlowIndex);

        // Method Name : CancelQuery
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        void CancelQuery();

        // Method Name : GetResultAsCSV
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ICSVView GetResultAsCSV([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(-1)] int lFlowIndex);

        // Method Name : ID
        [System.Runtime.InteropServices.DispId(15)]
        string ID
        {
            // With no InterfaceType attribute, this interface is bound as dual, so managed calls
            // use vtable slots in declaration order. ID takes the slot after GetResultAsCSV.
            // Moving or removing any member above it, including the two RestrictedMethod entries,
            // would make later calls land on the wrong COM function.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(15)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    // COM wrapper type
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8ED02F7E-89B3-40C6-BB69-A7001864B90C")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    internal interface IDataProviders : System.Collections.IEnumerable
    {
        // Method Name : Count
        [System.Runtime.InteropServices.DispId(1)]
        int Count
        {
            // Count reports how many providers the collection holds. Item takes its index as an
            // object marshaled into a VARIANT, so an int or a string can be passed. The index base
            // and any name matching are decided by the COM component. DefaultMember("Item") with
            // DispId 0 makes Item the default member for late-bound callers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }

        // Method Name : Item
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IDataProvider Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.In] object Index);

        // Method Name : GetEnumerator
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();

        // Method Name : GetResultAsXML
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ICharacterView GetResultAsXML();
    }

    // COM Wrapper Type
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("BA832AAB-DC47-4892-9DF5-EFF5A4E71513")]
    internal interface IDocumentInstance
    {
        // Method Name : SetPath
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IReport SetPath([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In] string bstr);

        // Method Name : GetPrompts
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IPrompts GetPrompts();

        // Method Name : GetContexts
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IContexts GetContexts();

        // Method Name : SetContexts
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        void SetContexts();

        // Method Name : SetPrompts
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        void SetPrompts();

        // Method Name : Refresh
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        void Refresh();

        // Method Name : GetView
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetView([System.Runtime.InteropServices.In] OutputFormatType oft);

        // Method Name : GetStorageToken
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetStorageToken();

        // Method Name : GetImage
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IImage GetImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In] string ImageName);

        // Method Name : GetServerInstance
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetServerInstance();

        // Method Name : GetLOV
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ILov GetLOV([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In] string bstrObjectID, [System.Runtime.InteropServices.In] LovType LovType);

        // Method Name : GetProperties
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IDocumentProperties GetProperties();

        // Method Name : SetProperties
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        void SetProperties();

        // Method Name : CancelQueries
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        void CancelQueries();

        // Method Name : SaveDocument
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        void SaveDocument();

        // Method Name : SaveDocumentTo
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        void SaveDocumentTo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In] string parentID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In] string listOfCategories, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In] string listOfPersonalCategories);

        // Method Name : CloseDocument
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        void CloseDocument();

        // The properties that DocumentInstance reads and sets.
        uint SelectedReport { get; set; }
        /// <summary>
        /// These properties carry neither InternalCall nor DispId, yet they are still routed
        /// through COM because the interface is ComImport. Each get and set accessor takes the next
        /// vtable slot after CloseDocument, in the order written. SelectedReport therefore uses two
        /// slots before ReadPassword, whose string crosses as a BSTR in both directions. Inserting
        /// or reordering a line here shifts every later slot.
        /// </summary>
        string ReadPassword { get; set; }
        /// <summary>
        /// MediaDPI is a plain 32-bit int, read and written across COM with a getter and a setter
        /// slot. Managed code checks no range on it.
        /// </summary>
        int MediaDPI { get; set; }
        /// <summary>
        /// ReportMap, Reports and DataProviders are get-only, so each takes a single slot. The
        /// interface pointers they return are wrapped in runtime callable wrappers, which keep the
        /// COM objects referenced until Marshal.ReleaseComObject is called or the wrapper is
        /// collected.
        /// </summary>
        IReportMap ReportMap { get; }
        /// <summary>
        /// Each read of Reports is a separate COM call. Hold the result in a local when iterating
        /// instead of re-reading the property inside a loop.
        /// </summary>
        IReports Reports { get; }
        /// <summary>
        /// DataProviders yields the IDataProviders collection declared above. Its IDataProvider
        /// items expose RunQuery, CancelQuery and the GetResult family.
        /// </summary>
        IDataProviders DataProviders { get; }
        /// <summary>
        /// The MustFill flags are get-only bools marshaled as VARIANT_BOOL, like the other bools
        /// here. Because they have no DispId, managed code reaches them only through their vtable
        /// slots.
        /// </summary>
        bool MustFillPassword { get; }
        bool MustFillContexts { get; }
        bool MustFillPrompts { get; }
        /// <summary>
        /// ImageOption holds the last vtable slot of this interface. A new member must be appended
        /// after it so that every earlier slot keeps its position.
        /// </summary>
        IImageOption ImageOption { get; }
    }

    // COM Wrapper Type
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B0BE99A6-D54D-4BC5-A6DA-73524C9CFFAC")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    internal interface IDocumentProperties
    {
        // Method Name : Value
        [System.Runtime.CompilerServices.IndexerName("Value")]
        [System.Runtime.InteropServices.DispId(0)]
        object this[[System.Runtime.InteropServices.In] PropertiesType prop]
        {
            // IndexerName makes the indexer's accessors get_Value and set_Value. DispId 0 is the
            // standard default-member id, so late-bound callers reach the indexer as the object's
            // default value. The PropertiesType key crosses as its underlying integer, and the
            // returned VARIANT becomes a boxed managed value, or null for an empty variant.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The setter converts the assigned managed object into an input-only VARIANT; for
            // example, an int becomes VT_I4 and a string becomes a BSTR variant. An object with no
            // VARIANT mapping throws during marshaling, before the COM call is made.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }

    // COM Wrapper Type
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("1D8F1B29-88B6-48A8-9F4D-23DD53453CB9")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    internal interface IDrillBar : System.Collections.IEnumerable
    {
        // Method Name : Count
        [System.Runtime.InteropServices.DispId(1)]
        int Count
        {
            // The enumerator has DispId -4, the standard new-enum id, and uses
            // EnumeratorToEnumVariantMarshaler to turn the component's IEnumVARIANT into an
            // IEnumerator, which is what lets foreach walk the bar. Add takes the object ID as a
            // BSTR, but Remove takes a VARIANT, so the managed type passed to Remove decides the
            // variant type sent.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }

        // Method Name : GetEnumerator
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();

        // Method Name : Item
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IDrillBarObject Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.In] object vtIndex);

        // Method Name : Add
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In] string bstrObjectID);

        // Method Name : Remove
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Remove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.In] object vtObjectID);

        // Method Name : RemoveAll
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void RemoveAll();
    }

    // COM Wrapper Type
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("AC898972-CA42-4CF8-86B0-20B1D9F75B87")]
    internal interface IDrillBarObject
    {
        // Method Name : Name
        [System.Runtime.InteropServices.DispId(1)]
        string Name
        {
            // Name, ID and filter each cross the COM boundary as a BSTR that the marshaler copies
            // and then frees. A null BSTR arrives as null, which callers must handle for every
            // string read from this object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : ID
        [System.Runtime.InteropServices.DispId(2)]
        string ID
        {
            // IDrillBar.Add takes an object ID of the same BSTR form, and IDocumentInstance.GetLOV
            // takes a BSTR object ID together with a LovType. These declarations check nothing
            // about whether an ID read here is accepted by those calls.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : Qualification
        [System.Runtime.InteropServices.DispId(3)]
        ObjectQualification Qualification
        {
            // ObjectQualification crosses COM as its underlying integer. A value the managed enum
            // has no name for still arrives unchanged, so a switch over it needs a default branch.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
        }

        // Method Name : LOV
        [System.Runtime.InteropServices.DispId(4)]
        ILov LOV
        {
            // LOV returns an interface pointer wrapped in a runtime callable wrapper. A null
            // pointer from COM becomes null, so check the result before calling ILov members.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        // Method Name : filter
        [System.Runtime.InteropServices.DispId(5)]
        string filter
        {
            // The lower-case name affects neither vtable calls nor late binding, which uses DispId
            // 5. Renaming the managed property changes no COM call as long as its position and
            // DispId stay the same.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : IsQueryFilter
        [System.Runtime.InteropServices.DispId(6)]
        bool IsQueryFilter
        {
            // IsQueryFilter is marshaled as a 2-byte VARIANT_BOOL by default. Its getter sits in
            // the last vtable slot of IDrillBarObject.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            get;
        }
    }

    // COM Wrapper Type
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("CD6003F5-678F-441E-9D61-2035DF200BD1")]
    internal interface IDrillBlock
    {
        // Method Name : FreeDimensions
        [System.Runtime.InteropServices.DispId(1)]
        IDrillDimensions FreeDimensions
        {
            // The three IDrillBlock properties are get-only interface getters. Each read is a
            // separate COM call, so keep the returned wrapper while walking a collection rather
            // than reading the property again.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        // Method Name : Hierarchies
        [System.Runtime.InteropServices.DispId(2)]
        IDrillHierarchies Hierarchies
        {
            // Hierarchies is the middle slot between FreeDimensions and FreeDetails, and its
            // DispId 2 matches that position. Reordering the three getters would swap which
            // collection managed callers receive.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        // Method Name : FreeDetails
        [System.Runtime.InteropServices.DispId(3)]
        IDrillDetails FreeDetails
        {
            // FreeDetails returns the same IDrillDetails type as IDrillDimension.Details. One
            // routine can therefore process details whether they come from a block or from a
            // dimension.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    // COM Wrapper Type
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("F1F918E7-1BD9-47BC-88EF-8C1578CB1B42")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    internal interface IDrillDetail
    {
        // Method Name : Name
        [System.Runtime.InteropServices.DispId(1)]
        string Name
        {
            // In IDrillDetail, Name has DispId 1, but in IDrillDimension it has DispId 3.
            // Late-bound callers must use the ids of the interface they actually hold, not ids
            // copied from a sibling interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : ID
        [System.Runtime.InteropServices.DispId(2)]
        string ID
        {
            // ID is a BSTR getter; a null result arrives as a null string. It uses DispId 2 here,
            // the same as in IDrillBarObject.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : filter
        [System.Runtime.InteropServices.DispId(3)]
        string filter
        {
            // filter has DispId 3 here, where IDrillBarObject uses 5 for its filter. Like every
            // BSTR return in this interface, a null pointer becomes null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : Description
        [System.Runtime.InteropServices.DispId(4)]
        string Description
        {
            // Description is converted from a BSTR into a new managed string on each read, so
            // repeated reads each cross COM again.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : LOV
        [System.Runtime.InteropServices.DispId(5)]
        ILov LOV
        {
            // LOV is the last vtable slot of IDrillDetail. The interface pointer it returns
            // becomes a runtime callable wrapper, or null when the component returns none.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    // COM wrapper type
    [System.Runtime.InteropServices.ComImport]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.Guid("83BC2D5D-FFF5-4100-96FA-A482E21EA23B")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    internal interface IDrillDetails : System.Collections.IEnumerable
    {
        // Method Name : Count
        [System.Runtime.InteropServices.DispId(1)]
        int Count
        {
            // Count, GetEnumerator and Item follow the same collection pattern as IDrillBar:
            // DispId -4 lets foreach walk the details through the enumerator marshaler, and Item's
            // VARIANT index accepts an int or a string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }

        // Method Name : GetEnumerator
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();

        // Method Name : Item
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IDrillDetail Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.In] object vtIndex);
    }

    // COM Wrapper Type
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("077FEFA2-B112-4E9D-8122-D9C56A765964")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    internal interface IDrillDimension
    {
        // Method Name : IsAmbiguous
        [System.Runtime.InteropServices.DispId(1)]
        bool IsAmbiguous
        {
            // IsAmbiguous is a VARIANT_BOOL getter and the first vtable slot of IDrillDimension. A
            // failing HRESULT surfaces as an exception rather than as false.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }

        // Method Name : IsInScope
        [System.Runtime.InteropServices.DispId(2)]
        bool IsInScope
        {
            // IsInScope is also marshaled as VARIANT_BOOL. It holds the second slot, so it must
            // stay directly after IsAmbiguous.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
        }

        // Method Name : Name
        [System.Runtime.InteropServices.DispId(3)]
        string Name
        {
            // Name uses DispId 3 in this interface. A null BSTR arrives as a null string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : ID
        [System.Runtime.InteropServices.DispId(4)]
        string ID
        {
            // ID follows Name in both vtable order and DispId.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : filter
        [System.Runtime.InteropServices.DispId(5)]
        string filter
        {
            // The filter BSTR is copied and freed by the marshaler on every read.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : Description
        [System.Runtime.InteropServices.DispId(6)]
        string Description
        {
            // Description keeps DispId 6 and the sixth slot. Reordering the getters in this
            // interface would make managed calls land on the wrong COM function.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        // Method Name : LOV
        [System.Runtime.InteropServices.DispId(7)]
        ILov LOV
        {
            // LOV returns a runtime callable wrapper, or null when the component returns no
            // interface pointer.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        // Method Name : Details
        [System.Runtime.InteropServices.DispId(8)]
        IDrillDetails Details
        {
            // Details returns the same IDrillDetails collection type as IDrillBlock.FreeDetails.
            // It is the last slot of IDrillDimension, so any new member goes after it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
