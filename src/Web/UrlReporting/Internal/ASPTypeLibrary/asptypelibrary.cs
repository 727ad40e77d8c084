/*
 * Declares COM interop interfaces through which managed code reaches a host's request, response,
 * server and session objects and a report source bridge object. Each interface is marked ComImport
 * with a fixed IID, so casting a COM object to it performs a QueryInterface, and each member's
 * DispId selects the dispatch member that a late-bound call invokes. Collections such as cookies,
 * request dictionaries and session contents expose a count, a default indexer and an enumerator.
 * Each enumerator comes back as a raw IUnknown and is walked through IEnumVARIANT. The bridge
 * interface takes the host objects as plain dispatch objects.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Web.UrlReporting.Internal.ASPTypeLibrary
{
    /// <summary>
    /// Standard COM enumerator behind the _NewEnum members below; it is IUnknown-based, so calls go
    /// through the vtable in declaration order and the members must keep this sequence.
    /// </summary>
    [Guid("00020404-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeLibType((short)0)]
    public interface IEnumVARIANT
    {
        /// <summary>
        /// PreserveSig returns the raw HRESULT instead of throwing, because Next returns S_FALSE
        /// (1) when fewer than celt items remain; asking for 10 with 3 left fills rgvar[0..2], sets
        /// pceltFetched to 3 and returns 1. SizeParamIndex ties the marshaled length to celt, so
        /// rgvar must hold at least celt slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Next(uint celt, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] object[] rgvar, out uint pceltFetched);
        /// <summary>
        /// Also keeps the HRESULT, so skipping past the end shows up as S_FALSE rather than an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Skip(uint celt);
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from Reset or Clone is raised as an exception.
        /// </summary>
        void Reset();
        void Clone(out IEnumVARIANT ppenum);
    }
    /// <summary>
    /// DefaultMember names Item as the default member, matching its DispId 0, so default-member
    /// late-bound access reaches it.
    /// </summary>
    [Guid("71EAF260-0CE0-11D0-A53E-00A0C90C2091"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, TypeLibType((short)0x1050), DefaultMember("Item")]
    public interface IReadCookie
    {
        [DispId(0)]
        object Item(object Var);
        /// <summary>
        /// VariantBool marshals the COM VARIANT_BOOL (-1 true, 0 false) rather than a 4-byte Win32
        /// BOOL.
        /// </summary>
        bool HasKeys { [DispId(0x60020001)][return: MarshalAs(UnmanagedType.VariantBool)] get; }
        /// <summary>
        /// DispId -4 is the standard new-enum id; the returned IUnknown is cast to IEnumVARIANT to
        /// iterate the collection.
        /// </summary>
        object _NewEnum { [DispId(-4)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
        int Count { [DispId(0x60020003)] get; }
        [DispId(0x60020004)]
        object Key(object VarKey);
    }
    [Guid("D97A6DA0-A861-11CF-93AE-00A0C90C2BD8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, TypeLibType((short)0x1050)]
    internal interface IRequest
    {
        /// <summary>
        /// Default indexer (DispId 0) takes a name as a BSTR and returns a dispatch object.
        /// </summary>
        object this[[MarshalAs(UnmanagedType.BStr)] string bstrVar] { [DispId(0)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        IRequestDictionary QueryString { [DispId(0x60020001)] get; }
        IRequestDictionary Form { [DispId(0x60020002)] get; }
        IRequestDictionary Body { [DispId(0x60020003)] get; }
        IRequestDictionary ServerVariables { [DispId(0x60020004)] get; }
        IRequestDictionary ClientCertificate { [DispId(0x60020005)] get; }
        IRequestDictionary Cookies { [DispId(0x60020006)] get; }
        int TotalBytes { [DispId(0x60020007)] get; }
        /// <summary>
        /// The count goes in and comes back through the same variable, so the caller reads the
        /// host's updated count after the call; the returned object holds the data.
        /// </summary>
        [DispId(0x60020008)]
        object BinaryRead([In, Out] ref object pvarCountToRead);
    }
    [Guid("D97A6DA0-A85F-11DF-83AE-00A0C90C2BD8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, TypeLibType((short)0x1050)]
    public interface IRequestDictionary
    {
        object this[object Var] { [DispId(0)] get; }
        object _NewEnum { [DispId(-4)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
        int Count { [DispId(0x60020002)] get; }
        [DispId(0x60020003)]
        object get_Key(object VarKey);
    }
    /// <summary>
    /// Read-write properties share one DispId for get and set because IDispatch tells a property
    /// get from a put by invoke flags, not by id.
    /// </summary>
    [ComImport, Guid("D97A6DA0-A864-11CF-83BE-00A0C90C2BD8"), TypeLibType((short)0x1050), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    internal interface IResponse
    {
        bool Buffer { [DispId(0x60020000)][return: MarshalAs(UnmanagedType.VariantBool)] get; [DispId(0x60020000)] set; }
        string ContentType { [DispId(0x60020002)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60020002)] set; }
        object Expires { [DispId(0x60020004)] get; [DispId(0x60020004)] set; }
        object ExpiresAbsolute { [DispId(0x60020006)] get; [DispId(0x60020006)] set; }
        IRequestDictionary Cookies { [DispId(0x60020008)] get; }
        string Status { [DispId(0x60020009)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60020009)] set; }
        /// <summary>
        /// Add takes the value before the name, the reverse of AddHeader below; swapping the
        /// arguments would send the name as the value.
        /// </summary>
        [DispId(0x6002000b)]
        void Add([MarshalAs(UnmanagedType.BStr)] string bstrHeaderValue, [MarshalAs(UnmanagedType.BStr)] string bstrHeaderName);
        [DispId(0x6002000c)]
        void AddHeader([MarshalAs(UnmanagedType.BStr)] string bstrHeaderName, [MarshalAs(UnmanagedType.BStr)] string bstrHeaderValue);
        [DispId(0x6002000d)]
        void AppendToLog([MarshalAs(UnmanagedType.BStr)] string bstrLogEntry);
        [DispId(0x6002000e)]
        void BinaryWrite(object varInput);
        [DispId(0x6002000f)]
        void Clear();
        [DispId(0x60020010)]
        void End();
        [DispId(0x60020011)]
        void Flush();
        [DispId(0x60020012)]
        void Redirect([MarshalAs(UnmanagedType.BStr)] string bstrURL);
        [DispId(0x60020013)]
        void Write(object varText);
        [DispId(0x60020014)]
        void WriteBlock(short iBlockNumber);
        /// <summary>
        /// The VARIANT_BOOL result is marshaled to bool as described for HasKeys.
        /// </summary>
        [DispId(0x60020015)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool IsClientConnected();
        string CharSet { [DispId(0x60020016)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60020016)] set; }
        [DispId(0x60020018)]
        void Pics([MarshalAs(UnmanagedType.BStr)] string bstrHeaderValue);
        string CacheControl { [DispId(0x60020019)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60020019)] set; }
        int CodePage { [DispId(0x6002001b)] get; [DispId(0x6002001b)] set; }
        int LCID { [DispId(0x6002001d)] get; [DispId(0x6002001d)] set; }
    }
    /// <summary>
    /// Every member is a dispatch call; string arguments and results marshal as BSTR.
    /// </summary>
    [Guid("D97A6DA0-A867-11CF-83AE-01A0C90C2BD8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)0x1050), ComImport]
    internal interface IServer
    {
        int ScriptTimeout { [DispId(0x60020000)] get; [DispId(0x60020000)] set; }
        /// <summary>
        /// The created object is returned as IDispatch, so callers use it late-bound or cast it to
        /// a ComImport interface it supports.
        /// </summary>
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateObject([MarshalAs(UnmanagedType.BStr)] string bstrProgID);
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string HTMLEncode([MarshalAs(UnmanagedType.BStr)] string bstrIn);
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string MapPath([MarshalAs(UnmanagedType.BStr)] string bstrLogicalPath);
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string URLEncode([MarshalAs(UnmanagedType.BStr)] string bstrIn);
        [DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string URLPathEncode([MarshalAs(UnmanagedType.BStr)] string bstrIn);
        [DispId(0x60020007)]
        void Execute([MarshalAs(UnmanagedType.BStr)] string bstrLogicalPath);
        [DispId(0x60020008)]
        void Transfer([MarshalAs(UnmanagedType.BStr)] string bstrLogicalPath);
        [DispId(0x60020009)]
        object GetLastError();
    }
    [Guid("D97A6DA0-A865-11CF-83AF-00A0C90C2BD8"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)0x1050)]
    internal interface ISessionObject
    {
        string SessionID { [DispId(0x60020000)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The indexer and let_Value both use DispId 0, so setting through the indexer or calling
        /// let_Value reaches the same default member and stores a value under the given name.
        /// </summary>
        object this[[MarshalAs(UnmanagedType.BStr)] string bstrValue] { [DispId(0)] get; [DispId(0)] set; }
        [DispId(0)]
        void let_Value([MarshalAs(UnmanagedType.BStr)] string bstrValue, object value);
        int Timeout { [DispId(0x60020004)] get; [DispId(0x60020004)] set; }
        [DispId(0x60020006)]
        void Abandon();
        int CodePage { [DispId(0x60020007)] get; [DispId(0x60020007)] set; }
        int LCID { [DispId(0x60020009)] get; [DispId(0x60020009)] set; }
        IVariantDictionary StaticObjects { [DispId(0x6002000b)] get; }
        IVariantDictionary Contents { [DispId(0x6002000c)] get; }
    }
    /// <summary>
    /// Read-only list whose default Item takes a variant index; iterate through _NewEnum and
    /// IEnumVARIANT.
    /// </summary>
    [ComImport, Guid("D97A6DA0-A85D-11CF-83AE-00A0C90C2BD8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)0x1050), DefaultMember("Item")]
    internal interface IStringList
    {
        [DispId(0)]
        object Item(object i);
        int Count { [DispId(0x60020001)] get; }
        object _NewEnum { [DispId(-4)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
    [Guid("4A7DEB90-B069-11D0-B373-00A0C90C2BD8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, TypeLibType((short)0x1050)]
    public interface IVariantDictionary
    {
        /// <summary>
        /// As with the session indexer, the indexer setter and let_Item share DispId 0 and reach
        /// the same default member.
        /// </summary>
        object this[object VarKey] { [DispId(0)] get; [DispId(0)] set; }
        [DispId(0)]
        void let_Item(object VarKey, object value);
        [DispId(0x60020003)]
        object get_Key(object VarKey);
        int Count { [DispId(0x60020004)] get; }
        object _NewEnum { [DispId(-4)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
        /// <summary>
        /// Remove drops one entry by key; RemoveAll below empties the dictionary.
        /// </summary>
        [DispId(0x60020006)]
        void Remove(object VarKey);
        [DispId(0x60020007)]
        void RemoveAll();
    }
    /// <summary>
    /// Expires, Domain, Path and Secure are setter-only, so cookie attributes can be written but
    /// not read back through this interface.
    /// </summary>
    [DefaultMember("Item"), Guid("D97A6DA0-A862-11CF-84AE-00A0C90C2BD8"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)0x1050)]
    internal interface IWriteCookie
    {
        /// <summary>
        /// Item with a key sets one named value of the cookie; the value marshals as a BSTR.
        /// </summary>
        [DispId(0)]
        void Item(object Key, [MarshalAs(UnmanagedType.BStr)] string value);
        DateTime Expires { [DispId(0x60020001)] set; }
        string Domain { [DispId(0x60020002)] set; }
        string Path { [DispId(0x60020003)] set; }
        bool Secure { [DispId(0x60020004)] set; }
        bool HasKeys { [DispId(0x60020005)][return: MarshalAs(UnmanagedType.VariantBool)] get; }
        object _NewEnum { [DispId(-4)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
namespace AlraLios.Web.UrlReporting.Internal.CRREPORTSOURCEBRIDGELib
{
    /// <summary>
    /// Bridge members use sequential DispIds 1 to 6; ProcessHttpRequest takes no arguments, while
    /// ProcessHttpRequest2 receives the host objects explicitly.
    /// </summary>
    [ComImport, TypeLibType((short)0x10c0), Guid("4AECAC45-4B0A-46E9-891B-EDDAF39BFCDC"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    internal interface ICRReportSourceBridge
    {
        [DispId(1)]
        void ProcessHttpRequest();
        [DispId(2)]
        object ParseQueryString([MarshalAs(UnmanagedType.BStr)] string queryStr, object enterpriseSession);
        [DispId(3)]
        object GetReportSource();
        [DispId(4)]
        object GetParameterFields();
        [DispId(5)]
        object GetDBConnections();
        /// <summary>
        /// Request, response and server marshal as IDispatch, while session is passed as a VARIANT
        /// object.
        /// </summary>
        [DispId(6)]
        void ProcessHttpRequest2([MarshalAs(UnmanagedType.IDispatch)] object request, [MarshalAs(UnmanagedType.IDispatch)] object response, object session, [MarshalAs(UnmanagedType.IDispatch)] object server);
    }

    /// <summary>The bridge's coclass interface, which CRReportSourceBridgeClass implements.</summary>
    [ComImport, Guid("4AECAC45-4B0A-46E9-891B-EDDAF39BFCDC")]
    internal interface CRReportSourceBridge : ICRReportSourceBridge
    {
    }
}
