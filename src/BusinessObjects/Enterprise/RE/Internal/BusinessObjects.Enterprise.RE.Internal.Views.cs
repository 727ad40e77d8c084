// The engine's interfaces that the wrappers of this part use and no other file declares (COM wrapper
// types, as in BusinessObjects.Enterprise.RE.Internal.cs): the engine itself, prompts and contexts, lists
// of values, the report map, blocks, drill paths and hierarchies, and the character, HTML, XML, CSV and
// binary views. Each holds the members that the wrappers call.
using System.Runtime.InteropServices;

namespace BusinessObjects.Enterprise.RE.Internal
{
    /// <summary>
    /// Every interface here is marked ComImport with a fixed Guid. The runtime matches each one to
    /// a native interface by that Guid and calls its members by their position in the declaration.
    /// Adding, removing or reordering members, or splitting a get/set pair, shifts every later
    /// slot, and calls then land on the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("2AE3201A-8318-5BD5-90F5-783FD39EA48C")]
    [TypeLibType((short)4160)]
    internal interface IReportEngine
    {
        /// <summary>
        /// Strings cross as BSTR and bool results as VARIANT_BOOL, which is the default COM
        /// marshaling for these types, so no MarshalAs attributes are needed.
        /// </summary>
        void Init([In] string bstrSessionID, [In] string bstrLocale);
        string CreateServerInstance([In] string bstrDocumentID);
        /// <summary>
        /// OpenDocument and GetDocumentFromStorageToken return object rather than a typed
        /// interface, so a caller must cast the result. For a COM object that cast issues a
        /// QueryInterface and throws InvalidCastException when the interface is not supported.
        /// </summary>
        object OpenDocument([In] string bstrDocumentName, [In] string bstrDocumentID, [In] string bstrRepositoryType, [In] string bstrDocumentType);
        object GetDocumentFromStorageToken([In] string bstrToken);
        void Close();
        bool IsReady { get; }
        string SessionID { get; }
        string Version { get; }
        string Locale { get; }
    }

    [ComImport]
    [Guid("F87624AE-9F1B-5BDE-BDE9-50F1BD857DF2")]
    [TypeLibType((short)4160)]
    internal interface ICDZContext
    {
        /// <summary>
        /// EnterValues takes object, which is marshaled as a VARIANT, so one signature can carry a
        /// single value or an array; the declaration itself fixes neither shape. PreviousValues,
        /// CurrentValues, AllValues and Descriptions come back the same way.
        /// </summary>
        void EnterValues([In] object vt);
        IDataProviders DataProviders { get; }
        object PreviousValues { get; }
        object CurrentValues { get; }
        object AllValues { get; }
        BusinessObjects.Enterprise.RE.PromptType Type { get; }
        object Descriptions { get; }
        bool RequireAnswer { get; }
    }

    /// <summary>
    /// IXMLView and ICSVView declare no members, so each one serves only as a distinct Guid that a
    /// cast can query for; IHTMLView adds UserAgent and GetStringPart.
    /// </summary>
    [ComImport]
    [Guid("60AE8C62-2564-5CF8-98E8-6034315BBA5A")]
    [TypeLibType((short)4160)]
    internal interface IHTMLView : ICharacterView
    {
        /// <summary>
        /// UserAgent is a get/set pair, so it takes two consecutive slots.
        /// </summary>
        string UserAgent { get; set; }
        string GetStringPart([In] string bstrPart, [In] bool vtbIncludeDelimiter);
    }

    [ComImport]
    [Guid("4B06C399-D1AA-566A-B8F1-00B658DD6416")]
    [TypeLibType((short)4160)]
    internal interface IXMLView : ICharacterView
    {
    }

    [ComImport]
    [Guid("CAC3A933-0207-51A4-9D2D-1FAE7670AAFA")]
    [TypeLibType((short)4160)]
    internal interface ICSVView : ICharacterView
    {
    }

    [ComImport]
    [Guid("F4FE143E-2A87-50D2-AA85-88881B21ED60")]
    [TypeLibType((short)4160)]
    internal interface ICharacterView
    {
        object Stream { get; }
    }

    /// <summary>
    /// CONTENT is returned as a VARIANT whose element type the declaration does not fix, and
    /// ContentLength is a separate int read.
    /// </summary>
    [ComImport]
    [Guid("3F07E56E-99A8-538B-A86B-092C7334C286")]
    [TypeLibType((short)4160)]
    internal interface IBinaryView
    {
        object CONTENT { get; }
        int ContentLength { get; }
    }

    /// <summary>
    /// The collections here share one shape: Count, an Item that takes a VARIANT index so that
    /// either an int or a string compiles, and IEnumerable so that foreach can be written over
    /// them.
    /// </summary>
    [ComImport]
    [Guid("0DB57746-976A-5100-9EF2-5730C0A727E1")]
    [TypeLibType((short)4160)]
    internal interface IContexts : System.Collections.IEnumerable
    {
        int Count { get; }
        ICDZContext Item([In] object Index);
    }

    [ComImport]
    [Guid("9F5B892A-EF9F-5E67-824D-0FDC3D25FAE7")]
    [TypeLibType((short)4160)]
    internal interface IPrompts : System.Collections.IEnumerable
    {
        int Count { get; }
        IPrompt Item([In] object Index);
    }

    [ComImport]
    [Guid("FF071EF9-4A5D-51A5-8755-6F051F48AB50")]
    [TypeLibType((short)4160)]
    internal interface IPrompt
    {
        /// <summary>
        /// EnterValues and RemoveValues take VARIANTs, like DefaultValues, PreviousValues and
        /// CurrentValues. GetLOV returns the ILov declared below, and HasLOV is a separate flag.
        /// </summary>
        void EnterValues([In] object vt);
        void RemoveValues([In] object vt);
        ILov GetLOV();
        IDataProviders DataProviders { get; }
        string Name { get; }
        bool RequireAnswer { get; }
        bool IsConstrained { get; }
        bool HasLOV { get; }
        BusinessObjects.Enterprise.RE.PromptType Type { get; }
        string InputFormat { get; }
        BusinessObjects.Enterprise.RE.ObjectType ObjectType { get; }
        object DefaultValues { get; }
        object PreviousValues { get; }
        object CurrentValues { get; }
    }

    /// <summary>
    /// Most members are get/set pairs that take two slots each, so ILov has more slots than
    /// members. Values come either all at once from GetAllValues or one batch at a time from
    /// GetValues(lBatchIndex), and both return IValues.
    /// </summary>
    [ComImport]
    [Guid("F3B857BB-82B8-512D-9A5E-B1EF420B6390")]
    [TypeLibType((short)4160)]
    internal interface ILov
    {
        int BatchSize { get; set; }
        bool ActiveSearch { get; set; }
        string SearchPattern { get; set; }
        bool ActiveSort { get; set; }
        SignType SignType { get; set; }
        int SortedColumnIndex { get; set; }
        IValues GetAllValues();
        IValues GetValues([In] int lBatchIndex);
        void Refresh();
        IPrompts GetNestedPrompts();
        void SetNestedPrompts();
        object BatchNames { get; }
        int CurrentBatchIndex { get; }
        string CurrentBatchName { get; }
        int MaxColumns { get; }
        bool MustFillNestedPrompts { get; }
        string ID { get; }
    }

    /// <summary>
    /// Item takes a VARIANT index and yields one value as a string, while GetRowValue takes an int
    /// and yields an IRowValue whose Item and GetHeader are also indexed by int.
    /// </summary>
    [ComImport]
    [Guid("747EE816-91D5-55FA-81CA-1EE375A6162A")]
    [TypeLibType((short)4160)]
    internal interface IValues : System.Collections.IEnumerable
    {
        bool IsDefault([In] object vtIndex);
        bool WasSelected([In] object vtIndex);
        bool IsSelected([In] object vtIndex);
        bool IsFirst { get; }
        bool IsLast { get; }
        bool IsMultiColumns { get; }
        int Count { get; }
        int Index { get; }
        string Name { get; }
        string Item([In] object vtIndex);
        IRowValue GetRowValue([In] int lIndex);
    }

    [ComImport]
    [Guid("26E6B509-CA69-510F-8046-6B930F284A8F")]
    [TypeLibType((short)4160)]
    internal interface IRowValue
    {
        int Count { get; }
        string Item([In] int index);
        string GetHeader([In] int index);
    }

    /// <summary>
    /// Parent and ChildNodes link nodes into a tree, which IReportMap.Structure returns as an
    /// ITreeNodes; IReportMapNode extends a node with GetReport, Path and related strings.
    /// </summary>
    [ComImport]
    [Guid("F8FF1C8F-8FB9-5672-A2B9-DC1307AC1CD7")]
    [TypeLibType((short)4160)]
    internal interface ITreeNode
    {
        bool Leaf { get; }
        ITreeNode Parent { get; }
        int Index { get; }
        ITreeNodes ChildNodes { get; }
    }

    [ComImport]
    [Guid("72DCB4E1-E337-533A-95E7-C9930FA40522")]
    [TypeLibType((short)4160)]
    internal interface ITreeNodes : System.Collections.IEnumerable
    {
        int Count { get; }
        ITreeNode Item([In] object vtIndex);
    }

    [ComImport]
    [Guid("B4A45C68-8C17-5007-9B4A-49B1AA560B5C")]
    [TypeLibType((short)4160)]
    internal interface IReportMap
    {
        IReportMapNode GetNodeFromPath([In] string path);
        ITreeNodes Structure { get; }
    }

    [ComImport]
    [Guid("B42886E9-918B-5045-92A7-30BAC4DE81CA")]
    [TypeLibType((short)4160)]
    internal interface IReportMapNode : ITreeNode
    {
        IReport GetReport();
        string Description { get; }
        string Path { get; }
        string Type { get; }
        string HTMLAnchorName { get; }
    }

    /// <summary>
    /// Unlike the other collections, IReports and IBlocks return object from Item, so a caller
    /// casts each entry, for example to IBlock. That cast queries the object for the target Guid.
    /// </summary>
    [ComImport]
    [Guid("5FF75EAF-DC78-59B3-9041-39E65693313D")]
    [TypeLibType((short)4160)]
    internal interface IReports : System.Collections.IEnumerable
    {
        int Count { get; }
        object Item([In] object index);
    }

    [ComImport]
    [Guid("049EE421-2EEF-5B29-87C0-B83C076183A6")]
    [TypeLibType((short)4160)]
    internal interface IBlocks : System.Collections.IEnumerable
    {
        int Count { get; }
        object Item([In] object vtIndex);
    }

    [ComImport]
    [Guid("949EF1BD-1FED-5EAD-9603-BDAFEA8F7739")]
    [TypeLibType((short)4160)]
    internal interface IBlock
    {
        string ID { get; }
        string Name { get; }
        BlockType BlockType { get; }
    }

    /// <summary>
    /// IDrillFromElement and IDrillToElement both extend IDrillElement, and IDrillElements.Add
    /// returns the base type. A caller that needs filter or HierarchyID therefore casts the element
    /// it added.
    /// </summary>
    [ComImport]
    [Guid("EC311E3A-5B1C-5D97-A707-BCF195F06A1E")]
    [TypeLibType((short)4160)]
    internal interface IDrillElement
    {
        string ObjectID { get; set; }
    }

    [ComImport]
    [Guid("DBACFEE7-2695-50DD-975B-6E15A8EBFD86")]
    [TypeLibType((short)4160)]
    internal interface IDrillFromElement : IDrillElement
    {
        string filter { get; set; }
    }

    [ComImport]
    [Guid("FC99037E-BACD-5C34-B9B7-F85BA7296EA2")]
    [TypeLibType((short)4160)]
    internal interface IDrillToElement : IDrillElement
    {
        string HierarchyID { get; set; }
    }

    [ComImport]
    [Guid("15437553-854E-52F0-A896-F330F6A02C5E")]
    [TypeLibType((short)4160)]
    internal interface IDrillElements : System.Collections.IEnumerable
    {
        IDrillElement Add();
        void Remove([In] IDrillElement element);
        void RemoveAll();
        int Count { get; }
        IDrillElement Item([In] object vtIndex);
    }

    [ComImport]
    [Guid("B062A88D-575C-5064-A6AA-C932A69CDFB5")]
    [TypeLibType((short)4160)]
    internal interface IDrillPath
    {
        /// <summary>
        /// Action and BlockID can be set, while From and To are get-only, so elements change
        /// through the returned IDrillElements rather than by replacing the lists.
        /// </summary>
        BusinessObjects.Enterprise.RE.DrillActionType Action { get; set; }
        object BlockID { get; set; }
        IDrillElements From { get; }
        IDrillElements To { get; }
    }

    [ComImport]
    [Guid("551DEF16-B569-56D1-A5C1-A38A95FC57E1")]
    [TypeLibType((short)4160)]
    internal interface IDrillHierarchies : System.Collections.IEnumerable
    {
        int Count { get; }
        /// <summary>
        /// Each IDrillHierarchy links back to its IDataProvider and exposes DrillDimensions, so
        /// hierarchies are walked in two levels, hierarchy then dimension.
        /// </summary>
        IDrillHierarchy Item([In] object vtIndex);
    }

    [ComImport]
    [Guid("673EA11E-0D82-52F5-B337-884E15DF3FBA")]
    [TypeLibType((short)4160)]
    internal interface IDrillHierarchy
    {
        IDataProvider DataProvider { get; }
        string Name { get; }
        string ID { get; }
        IDrillDimensions DrillDimensions { get; }
    }

    [ComImport]
    [Guid("FBCBBDFD-3D69-5559-874E-AB52C4BF525B")]
    [TypeLibType((short)4160)]
    internal interface IDrillDimensions : System.Collections.IEnumerable
    {
        int Count { get; }
        IDrillDimension Item([In] object vtIndex);
    }
}

namespace BusinessObjects.Enterprise.RE
{
    /// <summary>
    /// Name lookup from this namespace does not reach BusinessObjects.Enterprise.RE.Internal, so
    /// the ICharacterView named here is not the internal interface declared above. IXmlView also
    /// differs only in case from the internal IXMLView.
    /// </summary>
    public interface IXmlView : ICharacterView
    {
    }
}
