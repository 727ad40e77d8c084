/*
 * Translates report requests, parameters, export settings and field metadata between the
 * AlraLios.Shared .NET model and the ERom report, data-definition and prompting models, in both
 * directions. Most methods create a fresh target object, copy scalar properties, and call sibling
 * converters for nested parts. A top-level call such as DotNetPageRequestToEromPageRequest
 * therefore fans out through the request context, report state, logon, parameter, value and sort
 * converters. Enum values cross between the models by using the source enum's integer value as an
 * index into one of the static lookup tables, so each table's order must match its source enum.
 * The only shared state is those tables and the size constants, and no method writes to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Web;
using AlraLios.Shared;
using DNET = AlraLios.Shared;
using EROM = AlraLios.ReportAppServer.ReportDefModel;
using ERODM = AlraLios.ReportAppServer.DataDefModel;
using PROMPT = AlraLios.ReportAppServer.Prompting;

namespace AlraLios.FenraBex.Engine.Migration
{
    /// <summary>
    /// the ReportSourceConverter class is a collection of static functions that convert
    /// data between .NET data types and ERom.  No objects are preserved, all objects created
    /// within the functions are returned as the result or as an out paramter.
    /// </summary>
   

    [AspNetHostingPermission(SecurityAction.InheritanceDemand)]
    [AspNetHostingPermission(SecurityAction.LinkDemand)]
    [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
    public class ReportSourceConverter
    {
        private static string INTERNAL_ATTRIBUTE_SERIALIZED_OBJECT = "__EROM_OBJECT__";

        /// <summary>
        /// Byte length reported for string parameters by
        /// DotNetParameterValueKindToEromFieldValueTypeEnum. 131070 is twice 65535.
        /// </summary>
        private static int MAXBYTES_CRPE_STRING = 131070;
        private static int MAXBYTES_GUID = 40 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(char));
        /// <summary>
        /// Used as the size for boolean fields in EromFieldValueTypeToDotNetType. Because those
        /// fields are typed as string, this value becomes the MaxLength of the DataColumn built by
        /// EromFieldToDotNetDataColumn.
        /// </summary>
        private static int MAXBYTES_BOOL = 20 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(char));

        /// <summary>
        /// Indexed by the integer value of DNET.DefaultValueDisplayType. Only 0 and 1 have entries;
        /// any larger value throws IndexOutOfRangeException in
        /// DotNetParameterFieldsToEromParameterFields.
        /// </summary>
        private static readonly ERODM.CrParameterDefaultValueDisplayTypeEnum[] sm_EromDefaultValueDisplayTypes = new ERODM.CrParameterDefaultValueDisplayTypeEnum[]
        {       
            (ERODM.CrParameterDefaultValueDisplayTypeEnum)0,
            (ERODM.CrParameterDefaultValueDisplayTypeEnum)1
        };

        /// <summary>
        /// Indexed by the integer value of DNET.DefaultValueSortMethod. Only 0 and 1 are accepted,
        /// as in the display type table.
        /// </summary>
        private static readonly ERODM.CrParameterSortMethodEnum[] sm_EromDefaultValueSortMethods = new ERODM.CrParameterSortMethodEnum[]
        {
            (ERODM.CrParameterSortMethodEnum)0,
            (ERODM.CrParameterSortMethodEnum)1
        };

        /// <summary>
        /// Indexed by the integer value of DNET.DefaultValueSortOrder. Indices 0 to 4 map to
        /// themselves, while 5 and 6 fold back onto 3 and 4. The reverse table therefore cannot
        /// restore them: a DNET value 6 is stored as ERom 4 and comes back as DNET 4.
        /// </summary>
        private static readonly ERODM.CrParameterSortOrderEnum[] sm_EromDefaultValueSortOrders = new ERODM.CrParameterSortOrderEnum[]
        {
            (ERODM.CrParameterSortOrderEnum)0,
            (ERODM.CrParameterSortOrderEnum)1,
            (ERODM.CrParameterSortOrderEnum)2,
            (ERODM.CrParameterSortOrderEnum)3,
            (ERODM.CrParameterSortOrderEnum)4,
            (ERODM.CrParameterSortOrderEnum)3,
            (ERODM.CrParameterSortOrderEnum)4
        };

        /// <summary>
        /// Identity mapping for DNET.ParameterType values 0 to 4; a larger value throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static readonly ERODM.CrParameterFieldTypeEnum[] sm_EromParamTypes = new ERODM.CrParameterFieldTypeEnum[]
        {
            (ERODM.CrParameterFieldTypeEnum)0,
            (ERODM.CrParameterFieldTypeEnum)1,
            (ERODM.CrParameterFieldTypeEnum)2,
            (ERODM.CrParameterFieldTypeEnum)3,
            (ERODM.CrParameterFieldTypeEnum)4
        };

        /// <summary>
        /// Swaps 0 and 1 and keeps 2, so DNET 0 is stored as ERom 1 and DNET 1 as ERom 0.
        /// sm_DotNetValueRangeKinds applies the same swap, so a round trip gives back the original
        /// value.
        /// </summary>
        private static readonly ERODM.CrParameterValueRangeKindEnum[] sm_EromValueRangeKinds = new ERODM.CrParameterValueRangeKindEnum[]
        {
            (ERODM.CrParameterValueRangeKindEnum)1,
            (ERODM.CrParameterValueRangeKindEnum)0,
            (ERODM.CrParameterValueRangeKindEnum)2
        };

        /// <summary>
        /// Identity mapping for bound types 0 to 2. DotNetParamValueToEromParamValue uses it for
        /// both the lower and the upper bound of a range.
        /// </summary>
        private static readonly ERODM.CrRangeValueBoundTypeEnum[] sm_EromRangeBoundTypes = new ERODM.CrRangeValueBoundTypeEnum[]
        {
            (ERODM.CrRangeValueBoundTypeEnum)0,
            (ERODM.CrRangeValueBoundTypeEnum)1,
            (ERODM.CrRangeValueBoundTypeEnum)2
        };

        /// <summary>
        /// Indexed by the integer value of DNET.ExportFormatType. It has 16 entries: index 0 maps
        /// to -1, indices 6 and 7 both map to 4, and the last two map to 17 and 16. Any format
        /// value of 16 or more throws before the switch in DotNetExportOptionsToEromExportOptions
        /// runs.
        /// </summary>
        private static readonly EROM.CrReportExportFormatEnum[] sm_EromExportFormats = new EROM.CrReportExportFormatEnum[]
        {
            (EROM.CrReportExportFormatEnum)(-1),
            (EROM.CrReportExportFormatEnum)0,
            (EROM.CrReportExportFormatEnum)3,
            (EROM.CrReportExportFormatEnum)1,
            (EROM.CrReportExportFormatEnum)2,
            (EROM.CrReportExportFormatEnum)5,
            (EROM.CrReportExportFormatEnum)4,
            (EROM.CrReportExportFormatEnum)4,
            (EROM.CrReportExportFormatEnum)6,
            (EROM.CrReportExportFormatEnum)7,
            (EROM.CrReportExportFormatEnum)8,
            (EROM.CrReportExportFormatEnum)9,
            (EROM.CrReportExportFormatEnum)10,
            (EROM.CrReportExportFormatEnum)11,
            (EROM.CrReportExportFormatEnum)17,
            (EROM.CrReportExportFormatEnum)16
        };

        /// <summary>
        /// Indexed by the integer value of DNET.AreaSectionKind for the Excel base area. It has 10
        /// entries: index 6 maps to 0 and index 9 to 0xFF. Both Excel branches test for 0xFF before
        /// indexing, because 0xFF lies far past the end of the table.
        /// </summary>
        private static readonly EROM.CrAreaSectionKindEnum[] sm_EromBaseAreaTypes = new EROM.CrAreaSectionKindEnum[]
        {
            (EROM.CrAreaSectionKindEnum)0,
            (EROM.CrAreaSectionKindEnum)1,
            (EROM.CrAreaSectionKindEnum)2,
            (EROM.CrAreaSectionKindEnum)3,
            (EROM.CrAreaSectionKindEnum)4,
            (EROM.CrAreaSectionKindEnum)5,
            (EROM.CrAreaSectionKindEnum)0,
            (EROM.CrAreaSectionKindEnum)7,
            (EROM.CrAreaSectionKindEnum)8,
            (EROM.CrAreaSectionKindEnum)0xFF
        };

        /// <summary>
        /// Seven entries. Indices 0 and 1 both map to 1, and indices 2 to 6 map to themselves.
        /// </summary>
        private static readonly ERODM.CrConnectionInfoKindEnum[] sm_EromConnectionInfoTypes = new ERODM.CrConnectionInfoKindEnum[]
        {
            (ERODM.CrConnectionInfoKindEnum)1,
            (ERODM.CrConnectionInfoKindEnum)1,
            (ERODM.CrConnectionInfoKindEnum)2,
            (ERODM.CrConnectionInfoKindEnum)3,
            (ERODM.CrConnectionInfoKindEnum)4,
            (ERODM.CrConnectionInfoKindEnum)5,
            (ERODM.CrConnectionInfoKindEnum)6
        };
        /// <summary>
        /// Thirteen entries. Indices 0 to 4 and 7 map to 0, 5 maps to 1, 6 maps to 2, and 8 to 12
        /// map to 4 to 8.
        /// </summary>
        private static readonly ERODM.CrTableJoinTypeEnum[] sm_EromTableJoinTypes = new ERODM.CrTableJoinTypeEnum[]
        {
            (ERODM.CrTableJoinTypeEnum)0,
            (ERODM.CrTableJoinTypeEnum)0,
            (ERODM.CrTableJoinTypeEnum)0,
            (ERODM.CrTableJoinTypeEnum)0,
            (ERODM.CrTableJoinTypeEnum)0,
            (ERODM.CrTableJoinTypeEnum)1,
            (ERODM.CrTableJoinTypeEnum)2,
            (ERODM.CrTableJoinTypeEnum)0,
            (ERODM.CrTableJoinTypeEnum)4,
            (ERODM.CrTableJoinTypeEnum)5,
            (ERODM.CrTableJoinTypeEnum)6,
            (ERODM.CrTableJoinTypeEnum)7,
            (ERODM.CrTableJoinTypeEnum)8
        };

        /// <summary>
        /// Nine entries. Indices 3, 5 and 6 are permuted to 5, 6 and 3, index 8 maps to 0, and the
        /// rest are unchanged.
        /// </summary>
        private static readonly ERODM.CrFieldKindEnum[] sm_EromFieldTypes = new ERODM.CrFieldKindEnum[]
        {
            (ERODM.CrFieldKindEnum)0,
            (ERODM.CrFieldKindEnum)1,
            (ERODM.CrFieldKindEnum)2,
            (ERODM.CrFieldKindEnum)5,
            (ERODM.CrFieldKindEnum)4,
            (ERODM.CrFieldKindEnum)6,
            (ERODM.CrFieldKindEnum)3,
            (ERODM.CrFieldKindEnum)7,
            (ERODM.CrFieldKindEnum)0
        };
        
        /// <summary>
        /// Each element is a DNET.FieldValueType member cast by value to the ERom enum, so the ERom
        /// value always equals the DNET value stored at that position. Positions 16 to 19 all hold
        /// UnknownField, and positions 20 to 26 are cast directly from integers.
        /// </summary>
        private static readonly ERODM.CrFieldValueTypeEnum[] sm_EromFieldValueTypes = new ERODM.CrFieldValueTypeEnum[]
        {
            (ERODM.CrFieldValueTypeEnum)FieldValueType.Int8sField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.Int8uField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.Int16sField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.Int16uField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.Int32sField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.Int32uField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.NumberField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.CurrencyField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.BooleanField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.DateField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.TimeField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.StringField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.TransientMemoField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.PersistentMemoField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.BlobField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.DateTimeField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.UnknownField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.UnknownField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.UnknownField,
            (ERODM.CrFieldValueTypeEnum)FieldValueType.UnknownField,
            (ERODM.CrFieldValueTypeEnum)20,
            (ERODM.CrFieldValueTypeEnum)21,
            (ERODM.CrFieldValueTypeEnum)22,
            (ERODM.CrFieldValueTypeEnum)23,
            (ERODM.CrFieldValueTypeEnum)24,
            (ERODM.CrFieldValueTypeEnum)25,
            (ERODM.CrFieldValueTypeEnum)26
        };

        /// <summary>
        /// Indexed by the integer value of DNET.ParameterValueKind. It has 9 entries, and indices 4
        /// and 7 both map to 11. Negative kinds are caught before the lookup, but kinds of 9 or
        /// more throw.
        /// </summary>
        private static readonly ERODM.CrFieldValueTypeEnum[] sm_EromParameterValueTypes = new ERODM.CrFieldValueTypeEnum[]
        {
            (ERODM.CrFieldValueTypeEnum)6,
            (ERODM.CrFieldValueTypeEnum)7,
            (ERODM.CrFieldValueTypeEnum)8,
            (ERODM.CrFieldValueTypeEnum)9,
            (ERODM.CrFieldValueTypeEnum)11,
            (ERODM.CrFieldValueTypeEnum)15,
            (ERODM.CrFieldValueTypeEnum)10,
            (ERODM.CrFieldValueTypeEnum)11,
            (ERODM.CrFieldValueTypeEnum)26
        };

        /// <summary>
        /// Identity mapping for page header and footer choices 0 to 2, used by the Excel export
        /// branch.
        /// </summary>
        private static readonly EROM.CrExportPageAreaKindEnum[] sm_EromExportPageAreaKind = new EROM.CrExportPageAreaKindEnum[]
        {
            (EROM.CrExportPageAreaKindEnum)0,
            (EROM.CrExportPageAreaKindEnum)1,
            (EROM.CrExportPageAreaKindEnum)2
        };
        
        /// <summary>
        /// Identity mapping for CSV section options 0 to 2, used for both the report and the group
        /// section settings.
        /// </summary>
        private static readonly EROM.CrCSVExportSectionsOptionEnum[] sm_EromCsvExportSectionsOption = new EROM.CrCSVExportSectionsOptionEnum[]
        {
            (EROM.CrCSVExportSectionsOptionEnum)0,
            (EROM.CrCSVExportSectionsOptionEnum)1,
            (EROM.CrCSVExportSectionsOptionEnum)2
        };

        /// <summary>
        /// Reverse of sm_EromDefaultValueDisplayTypes, indexed by the integer value of the ERom
        /// enum; only 0 and 1 are accepted.
        /// </summary>
        private static readonly DNET.DefaultValueDisplayType[] sm_DotNetDefaultValueDisplayTypes = new DNET.DefaultValueDisplayType[]
        {
            (DNET.DefaultValueDisplayType)0,
            (DNET.DefaultValueDisplayType)1
        };

        /// <summary>
        /// Reverse of sm_EromDefaultValueSortMethods; only ERom values 0 and 1 are accepted.
        /// </summary>
        private static readonly DNET.DefaultValueSortMethod[] sm_DotNetDefaultValueSortMethods = new DNET.DefaultValueSortMethod[]
        {
            (DNET.DefaultValueSortMethod)0,
            (DNET.DefaultValueSortMethod)1
        };

        /// <summary>
        /// Seven-entry identity table for ERom sort orders. The forward table never produces 5 or
        /// 6, so those entries only come into play for ERom values that did not come through
        /// DotNetParameterFieldsToEromParameterFields.
        /// </summary>
        private static readonly DNET.DefaultValueSortOrder[] sm_DotNetDefaultValueSortOrders = new DNET.DefaultValueSortOrder[]
        {
            (DNET.DefaultValueSortOrder)0,
            (DNET.DefaultValueSortOrder)1,
            (DNET.DefaultValueSortOrder)2,
            (DNET.DefaultValueSortOrder)3,
            (DNET.DefaultValueSortOrder)4,
            (DNET.DefaultValueSortOrder)5,
            (DNET.DefaultValueSortOrder)6
        };

        /// <summary>
        /// Identity mapping back from ERom parameter types 0 to 4.
        /// </summary>
        private static readonly DNET.ParameterType[] sm_DotNetParamTypes = new DNET.ParameterType[]
        {
            (DNET.ParameterType)0,
            (DNET.ParameterType)1,
            (DNET.ParameterType)2,
            (DNET.ParameterType)3,
            (DNET.ParameterType)4
        };

        /// <summary>
        /// Declared internal rather than private, so other code in the assembly can read it. It
        /// repeats the 0/1 swap of sm_EromValueRangeKinds, so ERom 1 becomes DNET 0.
        /// </summary>
        internal static readonly DNET.DiscreteOrRangeKind[] sm_DotNetValueRangeKinds = new DNET.DiscreteOrRangeKind[]
        {
            (DNET.DiscreteOrRangeKind)1,
            (DNET.DiscreteOrRangeKind)0,
            (DNET.DiscreteOrRangeKind)2
        };

        /// <summary>
        /// Identity mapping back from ERom bound types 0 to 2, used for both bounds in
        /// EromParamValueToDotNetParamValue.
        /// </summary>
        private static readonly DNET.RangeBoundType[] sm_DotNetRangeBoundTypes = new DNET.RangeBoundType[]
        {
            (DNET.RangeBoundType)0,
            (DNET.RangeBoundType)1,
            (DNET.RangeBoundType)2
        };

        /// <summary>
        /// Identity mapping for connection info values 0 to 6.
        /// </summary>
        private static readonly DNET.ConnectionInfoType[] sm_DotNetConnectionInfoTypes = new DNET.ConnectionInfoType[]
        {
            (DNET.ConnectionInfoType)0,
            (DNET.ConnectionInfoType)1,
            (DNET.ConnectionInfoType)2,
            (DNET.ConnectionInfoType)3,
            (DNET.ConnectionInfoType)4,
            (DNET.ConnectionInfoType)5,
            (DNET.ConnectionInfoType)6
        };

        /// <summary>
        /// Nine entries indexed by the integer value of the ERom area kind, with index 6 mapping to
        /// 5. A DNET 6 sent through sm_EromBaseAreaTypes becomes ERom 0 and comes back as DNET 0.
        /// ERom 0xFF is handled before this table is read.
        /// </summary>
        private static readonly DNET.AreaSectionKind[] sm_DotNetAreaSectionKinds = new DNET.AreaSectionKind[]
        {
            (DNET.AreaSectionKind)0,
            (DNET.AreaSectionKind)1,
            (DNET.AreaSectionKind)2,
            (DNET.AreaSectionKind)3,
            (DNET.AreaSectionKind)4,
            (DNET.AreaSectionKind)5,
            (DNET.AreaSectionKind)5,
            (DNET.AreaSectionKind)7,
            (DNET.AreaSectionKind)8
        };

        /// <summary>
        /// Ten entries. ERom 0, 3 and 9 map to 4, 1 maps to 5, 2 maps to 6, and 4 to 8 map to 8 to
        /// 12.
        /// </summary>
        private static readonly DNET.LinkJoinType[] sm_DotNetLinkJoinTypes = new DNET.LinkJoinType[]
        {
            (DNET.LinkJoinType)4,
            (DNET.LinkJoinType)5,
            (DNET.LinkJoinType)6,
            (DNET.LinkJoinType)4,
            (DNET.LinkJoinType)8,
            (DNET.LinkJoinType)9,
            (DNET.LinkJoinType)10,
            (DNET.LinkJoinType)11,
            (DNET.LinkJoinType)12,
            (DNET.LinkJoinType)4
        };

        /// <summary>
        /// Eight entries. ERom 0 maps to -1, 3 maps to 6, 5 to 3, 6 to 5, and the rest keep their
        /// value. ERom kinds of 8 or more throw.
        /// </summary>
        private static readonly DNET.FieldKind[] sm_DotNetFieldTypes = new DNET.FieldKind[]
        {
            (DNET.FieldKind)(-1),
            (DNET.FieldKind)1,
            (DNET.FieldKind)2,
            (DNET.FieldKind)6,
            (DNET.FieldKind)4,
            (DNET.FieldKind)3,
            (DNET.FieldKind)5,
            (DNET.FieldKind)7
        };

        /// <summary>
        /// Matches sm_EromFieldValueTypes position by position, except that position 25 names
        /// SameAsInputField where the forward table casts the raw value 25.
        /// </summary>
        private static readonly DNET.FieldValueType[] sm_DotNetFieldValueTypes = new DNET.FieldValueType[]
        {
            FieldValueType.Int8sField,
            FieldValueType.Int8uField,
            FieldValueType.Int16sField,
            FieldValueType.Int16uField,
            FieldValueType.Int32sField,
            FieldValueType.Int32uField,
            FieldValueType.NumberField,
            FieldValueType.CurrencyField,
            FieldValueType.BooleanField,
            FieldValueType.DateField,
            FieldValueType.TimeField,
            FieldValueType.StringField,
            FieldValueType.TransientMemoField,
            FieldValueType.PersistentMemoField,
            FieldValueType.BlobField,
            FieldValueType.DateTimeField,
            FieldValueType.UnknownField,
            FieldValueType.UnknownField,
            FieldValueType.UnknownField,
            FieldValueType.UnknownField,
            (DNET.FieldValueType)20,
            (DNET.FieldValueType)21,
            (DNET.FieldValueType)22,
            (DNET.FieldValueType)23,
            (DNET.FieldValueType)24,
            FieldValueType.SameAsInputField,
            (DNET.FieldValueType)26
        };

        /// <summary>
        /// Twenty-seven entries indexed by ERom value type. ERom 0 to 6 all collapse to
        /// NumberParameter, and 11 to 13 all become StringParameter. ERom 14 and 16 to 25 become
        /// -1, and 26 becomes 8. A round trip therefore loses the exact numeric type: a kind stored
        /// as ERom 6 comes back as NumberParameter whatever kind produced it.
        /// </summary>
        private static readonly DNET.ParameterValueKind[] sm_DotNetParameterValueTypes = new DNET.ParameterValueKind[]
        {
            ParameterValueKind.NumberParameter,
            ParameterValueKind.NumberParameter,
            ParameterValueKind.NumberParameter,
            ParameterValueKind.NumberParameter,
            ParameterValueKind.NumberParameter,
            ParameterValueKind.NumberParameter,
            ParameterValueKind.NumberParameter,
            ParameterValueKind.CurrencyParameter,
            ParameterValueKind.BooleanParameter,
            ParameterValueKind.DateParameter,
            ParameterValueKind.TimeParameter,
            ParameterValueKind.StringParameter,
            ParameterValueKind.StringParameter,
            ParameterValueKind.StringParameter,
            (DNET.ParameterValueKind)(-1),
            ParameterValueKind.DateTimeParameter,
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)(-1),
            (DNET.ParameterValueKind)8
        };

        /// <summary>
        /// converts ReportPageRequestContext to a PageRequestContext
        /// </summary>
        /// <pageReContext>ReportPageRequestContext - the .NET version of the PageRequestContext</pageReqContext>
        /// <returns>PageRequestContext - Edom version of the PageRequestContext</returns>
        internal static EROM.PageRequestContext DotNetPageRequestToEromPageRequest(AlraLios.Shared.PageRequestContext pageReqContext)
        {
            // convert the reportpageContext to the requestcontext
            EROM.RequestContext rcontext = DotNetReportPageRequestToEromRequest(pageReqContext);

            // pageReqContext must not be null. Its request context is converted first, including
            // subreport and view context, and then wrapped together with the page number.
            EROM.PageRequestContext eromPageRequest = new EROM.PageRequestContextClass();
            eromPageRequest.PageNumber = pageReqContext.PageNumber;
            eromPageRequest.RequestContext = rcontext;

            return eromPageRequest;
        }

        /// <summary>
        /// Builds the ERom context in two steps. DotNetRequestToEromRequest copies the members
        /// shared with the base RequestContext, then the subreport and view (totaller) context are
        /// added. reqContext must not be null, but either nested context may be null and then stays
        /// null on the result.
        /// </summary>
        internal static EROM.RequestContext DotNetReportPageRequestToEromRequest(AlraLios.Shared.ReportPageRequestContext reqContext)
        {
            EROM.RequestContextClass eromRequest = new EROM.RequestContextClass();

            //use the parent to copy the common values
            DotNetRequestToEromRequest(reqContext, eromRequest);

            // copy over the child values
            eromRequest.SubreportRequestContext = DotNetSubreportInfoToEromSubreportInfo(reqContext.SubreportContext);
            // The same converter handles the subreport's containing group, so view and subreport
            // nodes are built the same way.
            eromRequest.TotallerNodeID = DotNetTotallerNodeToEromTotallerNode(reqContext.ViewContext);
           
            return eromRequest;
        }
        
        /// <summary>
        /// Writes into the caller's ERom request instead of returning one, which lets
        /// DotNetReportPageRequestToEromRequest reuse it for the common members. ReportState must
        /// be set, since DotNetReportStateToEromReportState reads its members without a null check.
        /// </summary>
        internal static void DotNetRequestToEromRequest(AlraLios.Shared.RequestContext reqContext, EROM.RequestContext eromRequest)
        {
            
            eromRequest.ReportStateInfo = DotNetReportStateToEromReportState(reqContext.ReportState);
            eromRequest.ClientCapability = reqContext.ClientCapability;
            eromRequest.FetchFromServer = reqContext.FetchFromServer;

        }

        /// <summary>
        /// A report-part request carries the report state, the list of part IDs, and fetch options
        /// read from the same request. Unlike a page request, it gets no subreport or totaller
        /// context.
        /// </summary>
        internal static EROM.ReportPartRequestContext DotNetReportPartRequestToEromReportPartRequest(ReportPartRequestContext reqContext)
        {
            EROM.ReportPartRequestContextClass eromRequest = new EROM.ReportPartRequestContextClass();
            eromRequest.ReportStateInfo = DotNetReportStateToEromReportState(reqContext.ReportState);

            eromRequest.ReportPartIDs = DotNetReportPartIDsToEromReportPartIDs(reqContext.ReportPartIDs);
            // The whole request is passed because the fetch options come from four of its
            // properties.
            eromRequest.ReportPartFetchOptions = DotNetReportPartFetchOptionsToEromReportPartFetchOptions(reqContext);

            return eromRequest;
        }

        /// <summary>
        /// Copies the state and part IDs the same way as
        /// DotNetReportPartRequestToEromReportPartRequest, but adds the X and Y offsets instead of
        /// fetch options.
        /// </summary>
        internal static EROM.DrillReportPartRequestContext DotNetDrillReportPartRequestToEromDrillReportPartRequest(DrillReportPartRequestContext reqContext)
        {
            EROM.DrillReportPartRequestContextClass eromRequest = new EROM.DrillReportPartRequestContextClass();
            eromRequest.ReportStateInfo = DotNetReportStateToEromReportState(reqContext.ReportState);
            eromRequest.ReportPartIDs = DotNetReportPartIDsToEromReportPartIDs(reqContext.ReportPartIDs);
            eromRequest.XOffset = reqContext.XOffset;
            eromRequest.YOffset = reqContext.YOffset;

            return eromRequest;
        }

        /// <summary>
        /// Null and empty inputs both give an empty ERom collection, never null. Null entries are
        /// converted to null and still added, so the output keeps the input's count and order.
        /// </summary>
        internal static EROM.ReportPartIDs DotNetReportPartIDsToEromReportPartIDs(AlraLios.Shared.ReportPartIDs reportPartIDs)
        {
            EROM.ReportPartIDsClass eromIDs = new EROM.ReportPartIDsClass();
            
            // return empty objects if array is empty
            if (reportPartIDs == null 
                || reportPartIDs.Count == 0)
            {
                return eromIDs;
            }
            
            // Capacity is reserved once for the known count before the loop adds the entries one
            // by one.
            eromIDs.EnsureCapacity(reportPartIDs.Count);
            for(int i = 0; i < reportPartIDs.Count; i++)
            {
                EROM.ReportPartID partID = DotNetReportPartIDToEromReportPartID(reportPartIDs[i]);
                eromIDs.Add(partID);
            }
            return eromIDs;
        }

        /// <summary>
        /// Null gives null. ObjectName on the .NET side becomes Name on the ERom side, and
        /// DataContext is copied unchanged.
        /// </summary>
        internal static EROM.ReportPartID DotNetReportPartIDToEromReportPartID(AlraLios.Shared.ReportPartID reportPartID)
        {
            // return null if not set
            if (reportPartID == null)
            {
                return null;
            }

            EROM.ReportPartID eromID = new EROM.ReportPartIDClass();
            eromID.DataContext = reportPartID.DataContext;
            eromID.Name = reportPartID.ObjectName;
            return eromID;
        }

        /// <summary>
        /// Has no null check, so a null feedback throws NullReferenceException. Values goes into
        /// the lower-case 'values' member of the ERom object.
        /// </summary>
        internal static PROMPT.PromptingHTMLFeedback DotNetPromptingHTMLFeedbackToEromPromptingHTMLFeedback(AlraLios.Shared.PromptingHTMLFeedback dotNetPromptFeedback)
        {
            PROMPT.PromptingHTMLFeedback promptFeedback = new PROMPT.PromptingHTMLFeedbackClass();
            promptFeedback.ContextHandle = dotNetPromptFeedback.ContextHandle;
            promptFeedback.Context = dotNetPromptFeedback.Context;
            promptFeedback.values = dotNetPromptFeedback.Values;
            return promptFeedback;
        }
        
        /// <summary>
        /// Handles only HTML render options. RenderOption is cast to PromptingHTMLRenderOption, so
        /// any other option type throws InvalidCastException, and a null one throws
        /// NullReferenceException on the first property read.
        /// </summary>
        internal static PROMPT.PromptingOption DotNetPromptingOptionToEromPromptingOption(AlraLios.Shared.PromptingOption dotNetPromptOption)
        {
            PROMPT.PromptingOption eromOption = new PROMPT.PromptingOptionClass();
            PROMPT.PromptingHTMLRenderOption promptHtmlRenderOption = new PROMPT.PromptingHTMLRenderOptionClass();
            AlraLios.Shared.PromptingHTMLRenderOption dotNetRenderOption = (AlraLios.Shared.PromptingHTMLRenderOption)dotNetPromptOption.RenderOption;
            promptHtmlRenderOption.WriteFormTag = dotNetRenderOption.WriteFormTag;
            promptHtmlRenderOption.FormID = dotNetRenderOption.FormID;
            promptHtmlRenderOption.ContextID = dotNetRenderOption.ContextID;
            promptHtmlRenderOption.ContextHandleID = dotNetRenderOption.ContextHandleID;
            // LocaleID and PreferredViewingLocale (stored as PVL) are cast to the unsigned type
            // the ERom option expects.
            promptHtmlRenderOption.LocaleID = (UInt32)dotNetRenderOption.LocaleID;
            promptHtmlRenderOption.PVL = (UInt32)dotNetRenderOption.PreferredViewingLocale;
            promptHtmlRenderOption.ValueID = dotNetRenderOption.ValueID;
            promptHtmlRenderOption.PostbackURL = dotNetRenderOption.PostbackURL;
            promptHtmlRenderOption.CancelMethod = dotNetRenderOption.CancelMethod;
            promptHtmlRenderOption.SubmitMethod = dotNetRenderOption.SubmitMethod;
            promptHtmlRenderOption.ResourceURL = dotNetRenderOption.ResourceURL;
            promptHtmlRenderOption.WriteCancel = dotNetRenderOption.WriteCancel;
            promptHtmlRenderOption.WriteSubmit = dotNetRenderOption.WriteSubmit;
            promptHtmlRenderOption.PageName = dotNetRenderOption.PageName;
            promptHtmlRenderOption.Title = dotNetRenderOption.Title;
            promptHtmlRenderOption.HideUnitTitle = dotNetRenderOption.HideUnitTitle;
            promptHtmlRenderOption.LOVBatchSize = dotNetRenderOption.LOVBatchSize;

            // The HTML option is attached through the IPromptingRenderOption interface it
            // implements.
            eromOption.RenderOption = (PROMPT.IPromptingRenderOption)promptHtmlRenderOption;
            return eromOption;
        }

        /// <summary>
        /// Bookmark, search direction flag, page number and page size are taken straight from the
        /// request, with no defaults filled in for missing values.
        /// </summary>
        internal static EROM.ReportPartFetchOptions DotNetReportPartFetchOptionsToEromReportPartFetchOptions(ReportPartRequestContext reqContext)
        {
            EROM.ReportPartFetchOptions eromOptions = new EROM.ReportPartFetchOptionsClass();
            eromOptions.BookmarkDataContext = reqContext.Bookmark;
            eromOptions.IsSearchForward = reqContext.SearchForward;
            eromOptions.PageNumber = reqContext.PageNumber;
            eromOptions.PageSize = reqContext.PageSize;
            return eromOptions;
        }

        /// <summary>
        /// Null input gives null, so a request without a subreport leaves SubreportRequestContext
        /// unset.
        /// </summary>
        internal static EROM.SubreportRequestContext DotNetSubreportInfoToEromSubreportInfo(SubreportContext subRptContext)
        {
            // empty node
            if (subRptContext == null)
            {
                return null;
            }
            
            EROM.SubreportRequestContextClass eromSubreport = new EROM.SubreportRequestContextClass();
            eromSubreport.PageNumber = subRptContext.PageNumber;
            eromSubreport.SubreportName = subRptContext.SubreportName;
            // The containing group goes through the same totaller converter as the view context.
            eromSubreport.TotallerNodeID = DotNetTotallerNodeToEromTotallerNode(subRptContext.ContainingGroupInfo);
            // The single Position value is split into separate X and Y members on the ERom side.
            eromSubreport.XPosition = subRptContext.Position.X;
            eromSubreport.YPosition = subRptContext.Position.Y;

            return eromSubreport;
        }

        /// <summary>
        /// Null gives null. Otherwise the group name, the name path and the numeric group path are
        /// copied.
        /// </summary>
        internal static EROM.TotallerNodeID DotNetTotallerNodeToEromTotallerNode(TotallerNodeID totallerNode)
        {
            // empty node
            if (totallerNode == null)
            {
                return null;
            }

            EROM.TotallerNodeID eromNode = new EROM.TotallerNodeIDClass();
            eromNode.GroupName =totallerNode.GroupName;
            eromNode.GroupNamePath = totallerNode.GroupNamePath;
            // A null or empty group path becomes an empty GroupPathClass, not null. The reverse
            // converter treats both cases as null instead.
            eromNode.GroupPath = DotNetGroupPathToEromGroupPath(totallerNode.GroupPath);

            return eromNode;
        }

        /// <summary>
        /// Returns the concrete GroupPathClass. Elements are added in order, so the path [2, 0, 5]
        /// becomes an ERom path holding 2, 0, 5.
        /// </summary>
        internal static ERODM.GroupPathClass DotNetGroupPathToEromGroupPath(int[] groupPath)
        {
            ERODM.GroupPathClass erComGroupPath = new ERODM.GroupPathClass();
            if (groupPath == null || groupPath.Length == 0)
            {
                return erComGroupPath;
            }

            erComGroupPath.EnsureCapacity(groupPath.Length);
            for (int i = 0; i < groupPath.Length; i++)
            {
                erComGroupPath.Add(groupPath[i]);
            }
            return erComGroupPath;
        }

        /// <summary>
        /// Gathers the report's current state: logons, parameter fields, both selection formulas,
        /// interactive sorts and the caching flag. rptStateInfo must not be null, but each
        /// collection may be null and then becomes an empty ERom collection.
        /// </summary>
        internal static EROM.ReportStateInfo DotNetReportStateToEromReportState(AlraLios.Shared.ReportStateInfo rptStateInfo)
        {
            EROM.ReportStateInfo eromStateInfo = new EROM.ReportStateInfoClass();
            eromStateInfo.DatabaseLogOnInfos = DotNetLogOnsToEromDatabaseLogOns(rptStateInfo.LogOnInfo);
            eromStateInfo.ParameterFields = DotNetParameterFieldsToEromParameterFields(rptStateInfo.ParameterFieldInfo);
            eromStateInfo.SelectionFormula = rptStateInfo.RecordSelectionFormula;
            eromStateInfo.ViewTimeSelectionFormula = rptStateInfo.ViewTimeSelectionFormula;
            eromStateInfo.InteractiveSortInfos = DotNetSortInfosToEromSortInfos(rptStateInfo.InteractiveSortInfo);

            eromStateInfo.ClientSupportsCaching = rptStateInfo.ClientSupportsCaching;

            return eromStateInfo;
        }

        /// <summary>
        /// Null gives null. Only the logon's ConnectionInfo is read, and ConnectionConverter does
        /// the actual conversion.
        /// </summary>
        internal static ERODM.ConnectionInfo DotNetLogOnToEromDatabaseLogOn(AlraLios.Shared.TableLogOnInfo logOnInfo)
        {
            if (logOnInfo == null)
            {
                return null;
            }

            return ConnectionConverter.DNETConnectionInfoToEROMConnectionInfo (logOnInfo.ConnectionInfo);
        }

        /// <summary>
        /// Null and empty inputs give an empty collection. Null entries are converted to null and
        /// still added, so the positions line up with the input.
        /// </summary>
        internal static ERODM.ConnectionInfos DotNetLogOnsToEromDatabaseLogOns(AlraLios.Shared.TableLogOnInfos logOnInfos)
        {
            
            ERODM.ConnectionInfosClass eromLogons = new ERODM.ConnectionInfosClass();
		
		    // return empty object if input is null or empty
		    if (logOnInfos == null || logOnInfos.Count == 0)
		    {
			    return eromLogons;
		    }

            eromLogons.EnsureCapacity(logOnInfos.Count);
			for (int i = 0; i < logOnInfos.Count; i++)
			{
                ERODM.ConnectionInfo logonInfo = DotNetLogOnToEromDatabaseLogOn(logOnInfos[i]);
                eromLogons.Add(logonInfo);
			}
			return eromLogons;
        }

        /// <summary>
        /// convert dotnet list of 'ParameterField' object to eromfields
        /// 
        /// </summary>
        /// <param name="paramFields"></param>
        /// <returns></returns>
        public static ERODM.Fields DotNetParameterFieldsToEromParameterFields(AlraLios.Shared.ParameterFields paramFields)
        {
            // Each .NET ParameterField becomes a new ERom ParameterField, with renamed members:
            // EnableAllowEditingDefaultValue becomes AllowCustomCurrentValues, PromptText becomes
            // Description, and ParameterFieldName becomes Name. Null and empty lists give an empty
            // collection. A null entry inside the list is not skipped and throws on the first
            // property read.
            ERODM.Fields eromFields = new ERODM.FieldsClass();
		
			// return empty object if input is null or empty
			if (paramFields == null || paramFields.Count == 0)
			{
				return eromFields;
			}

            eromFields.EnsureCapacity(paramFields.Count);
			for (int i = 0; i < paramFields.Count; i++)
			{
                ERODM.ParameterField erField = new ERODM.ParameterFieldClass();
				AlraLios.Shared.ParameterField paramField = paramFields[i];
                erField.AllowCustomCurrentValues = paramField.EnableAllowEditingDefaultValue;
                erField.AllowMultiValue = paramField.EnableAllowMultipleValue;
                erField.AllowNullValue = paramField.EnableNullValue;
                erField.IsOptionalPrompt = paramField.IsOptionalPrompt;
                // Current and default values both go through DotNetParamValuesToEromParamValues,
                // which also carries the IsNoValue flag.
                erField.CurrentValues = DotNetParamValuesToEromParamValues(paramField.CurrentValues);
                int intDDisplayTypes = (int)paramField.DefaultValueDisplayType;
                // The display type, sort method and sort order are each mapped by indexing an ERom
                // table with the enum's integer value, and a value beyond the table's length
                // throws IndexOutOfRangeException. For example, sort order 5 reads index 5 of
                // sm_EromDefaultValueSortOrders and yields ERom 3.
                erField.DefaultValueDisplayType = sm_EromDefaultValueDisplayTypes[intDDisplayTypes];
                int intDSortMethods = (int)paramField.DefaultValueSortMethod;
                erField.DefaultValueSortMethod = sm_EromDefaultValueSortMethods[intDSortMethods];
                int intDSortOrders = (int)paramField.DefaultValueSortOrder;
                erField.DefaultValueSortOrder = sm_EromDefaultValueSortOrders[intDSortOrders];
                erField.DefaultValues = DotNetParamValuesToEromParamValues(paramField.DefaultValues);
                erField.Description = paramField.PromptText; 
                erField.EditMask = paramField.EditMask;
                // The maximum and minimum are plain values on the .NET side but must be wrapped in
                // a discrete value object for ERom. A null bound leaves the ERom bound unset.
                if (paramField.MaximumValue != null)
                {
                    ERODM.ParameterFieldDiscreteValue discVal = new ERODM.ParameterFieldDiscreteValueClass();
                    discVal.Value = paramField.MaximumValue;
                    erField.MaximumValue = discVal;
                }

                if (paramField.MinimumValue != null)
                {
                    ERODM.ParameterFieldDiscreteValue discVal = new ERODM.ParameterFieldDiscreteValueClass();
                    discVal.Value = paramField.MinimumValue;
                    erField.MinimumValue = discVal;
                }
				erField.Name = paramField.ParameterFieldName; 
                int intParamTypes = (int)paramField.ParameterType;
                erField.ParameterType = sm_EromParamTypes[intParamTypes];
				erField.ReportName = paramField.ReportName; 
                int rnBytesInField = 0;
                // The value kind yields both the ERom type and a byte length. A number kind gives
                // length 8, a string kind 131070, and a negative kind gives type 0xFF with length
                // 0.
                erField.Type = DotNetParameterValueKindToEromFieldValueTypeEnum(paramField.ParameterValueKind, out rnBytesInField);
                erField.Length = rnBytesInField;
                int intValRanges = (int)paramField.DiscreteOrRangeKind;
                // Goes through the 0/1-swapping range kind table, so DNET 0 is stored as ERom 1.
                erField.ValueRangeKind = sm_EromValueRangeKinds[intValRanges];
                // Usage is copied as its raw integer. EromParameterFieldsToDotNetParameterFields
                // later keeps a field only when the lowest bit of this value is set.
                erField.Usage = (int)paramField.ParameterFieldUsage2;
                if (paramField.Attributes != null)
                {
                    // Each attribute key is cast to string, so a non-string key throws
                    // InvalidCastException. Values are passed through unchanged.
                    foreach (DictionaryEntry attribs in paramField.Attributes)
                    {
                        erField.Attributes.Add((string)attribs.Key, attribs.Value);
                    }
                }
                eromFields.Add(erField);
            }
            return eromFields;
        }

        /// <summary>
        /// Null and empty inputs give an empty collection. Null entries become null ERom sort infos
        /// in the same position.
        /// </summary>
        internal static EROM.SortInfos DotNetSortInfosToEromSortInfos(AlraLios.Shared.SortInfos sortInfos)
        {
            EROM.SortInfos eromSortInfo = new EROM.SortInfosClass();

            // return an empty object if array is empty    
            if (sortInfos == null || sortInfos.Count == 0)
            {
                return eromSortInfo;
            }
            
            eromSortInfo.EnsureCapacity(sortInfos.Count);
            for(int i = 0; i < sortInfos.Count; i++)
            {
                EROM.SortInfo eromSort = DotNetSortInfoToEromSortInfo(sortInfos[i]);
                eromSortInfo.Add(eromSort);
            }
            return eromSortInfo;
        }

        /// <summary>
        /// Null gives null. The group number and field name are copied, and SortConverter maps the
        /// direction enum.
        /// </summary>
        internal static EROM.SortInfo DotNetSortInfoToEromSortInfo(AlraLios.Shared.SortInfo sortInfo)
        {
            // return null if no sortInfo is set
            if (sortInfo == null)
            {
                return null;
            }

            EROM.SortInfo eromSortInfo = new EROM.SortInfoClass();
            eromSortInfo.GroupNumber = sortInfo.GroupNumber;
            eromSortInfo.SortFieldName = sortInfo.SortFieldName;
            eromSortInfo.SortDirection = SortConverter.DNETSortDirectionToEROMSortDirection(sortInfo.SortDirection);

            return eromSortInfo;
        }

        

        /// <summary>
        /// Null input gives an empty list with IsNoValue left at its ERom default. An empty
        /// non-null list still copies the input's IsNoValue flag before returning.
        /// </summary>
        internal static ERODM.Values DotNetParamValuesToEromParamValues(AlraLios.Shared.ParameterValues paramValues)
        {
            ERODM.Values eromValues = new ERODM.ValuesClass();
	
		    // return empty eromValues if input is null
		    if (paramValues == null)
		    {
				return eromValues;
		    }

            eromValues.IsNoValue = paramValues.IsNoValue;
            int count = paramValues.Count;
            // return empty list if array is empty
            if (count == 0)
            {
                return eromValues;
            }

            eromValues.EnsureCapacity(count);
            for (int i = 0; i < count; i++)
            {
                AlraLios.Shared.ParameterValue paramValue = paramValues[i];
                // Values that are neither discrete nor range come back as null and are still
                // added.
                ERODM.ISCRValue eromPramValue = DotNetParamValueToEromParamValue(paramValue);
                eromValues.Add(eromPramValue);
            }
            return eromValues;
        }
        /// <summary>
        /// Chooses the conversion by runtime type. A discrete value keeps its value, description,
        /// display value and ancestors. A range value keeps both ends, their display forms and both
        /// bound types. Anything else, including null, gives null.
        /// </summary>
        internal static ERODM.ISCRValue DotNetParamValueToEromParamValue(AlraLios.Shared.ParameterValue paramValue)
        {
            if(paramValue is AlraLios.Shared.ParameterDiscreteValue)
            {
                AlraLios.Shared.ParameterDiscreteValue discVF = (AlraLios.Shared.ParameterDiscreteValue)paramValue;
                ERODM.ParameterFieldDiscreteValueClass eromDiscVA = new ERODM.ParameterFieldDiscreteValueClass();
                eromDiscVA.Description = discVF.Description;
                eromDiscVA.Value = discVF.Value;
                eromDiscVA.DisplayValue = discVF.DisplayValue;
                if(discVF.Ancestors != null)
                {
                    foreach (AlraLios.Shared.ParameterDiscreteValue ancestor in discVF.Ancestors)
                    {
                        // Ancestors are stored only as the text of each ancestor's Value, so their
                        // descriptions and display values are not carried over. An ancestor whose
                        // Value is null throws NullReferenceException here.
                        eromDiscVA.Ancestors.Add(ancestor.Value.ToString());
                    }
                }
                return eromDiscVA;
            }
            if(paramValue is AlraLios.Shared.ParameterRangeValue)
            {
                AlraLios.Shared.ParameterRangeValue rangeVF = (AlraLios.Shared.ParameterRangeValue)paramValue;
                ERODM.ParameterFieldRangeValue eromRangeVF = new ERODM.ParameterFieldRangeValueClass();
                eromRangeVF.Description = rangeVF.Description;
                eromRangeVF.BeginValue = rangeVF.StartValue;
                eromRangeVF.EndValue = rangeVF.EndValue;
                eromRangeVF.DisplayBeginValue = rangeVF.DisplayStartValue;
                eromRangeVF.DisplayEndValue= rangeVF.DisplayEndValue;
                int intLowerBounds = (int)rangeVF.LowerBoundType;
                // Both bounds share the identity table, so bound types outside 0 to 2 throw.
                eromRangeVF.LowerBoundType = sm_EromRangeBoundTypes[intLowerBounds];
                int intUpperBounds = (int)rangeVF.UpperBoundType;
                eromRangeVF.UpperBoundType = sm_EromRangeBoundTypes[intUpperBounds];
                return eromRangeVF;
            }
            return null;
        }

        /// <summary>
        /// Returns the first usable raw value in list order: a discrete value's Value, or a range's
        /// start value, falling back to its end value. A range with both ends null is skipped and
        /// the search goes on, but a discrete value ends the search even when its Value is null.
        /// For example, [range(null, 10), discrete 3] returns 10. A null list throws because Count
        /// is read directly.
        /// </summary>
        private static Object FindFirstParamValue(AlraLios.Shared.ParameterValues paramValues)
        {
            for(int i = 0; i < paramValues.Count; i++)
            {
                AlraLios.Shared.ParameterValue thisParamValue = paramValues[i];
                if(thisParamValue is AlraLios.Shared.ParameterDiscreteValue)
                {
                    AlraLios.Shared.ParameterDiscreteValue discValue = (AlraLios.Shared.ParameterDiscreteValue)thisParamValue;
                    return discValue.Value;
                }
                if(thisParamValue is AlraLios.Shared.ParameterRangeValue)
                {
                    AlraLios.Shared.ParameterRangeValue rangeValue = (AlraLios.Shared.ParameterRangeValue)thisParamValue;
                    if(rangeValue.StartValue != null)
                    {
                        return rangeValue.StartValue;
                    }
                    if(rangeValue.EndValue != null)
                    {
                        return rangeValue.EndValue;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// A negative kind is treated as unknown: the result is 0xFF, the length stays 0, and the
        /// table is not read. A kind with no case in the switch keeps length 0 but is still mapped
        /// through sm_EromParameterValueTypes, which throws for values of 9 or more.
        /// </summary>
        internal static ERODM.CrFieldValueTypeEnum DotNetParameterValueKindToEromFieldValueTypeEnum(AlraLios.Shared.ParameterValueKind paramValueKind, out int rnBytesInField)
        {
            rnBytesInField = 0; 
            if((int)paramValueKind < 0)
            {
                return (ERODM.CrFieldValueTypeEnum)0xFF;
            }
            switch(paramValueKind)
            {
                case AlraLios.Shared.ParameterValueKind.NumberParameter:
                    // Number, currency and date-time kinds take 8 bytes, date and time take 4, and
                    // boolean takes 2.
                    rnBytesInField = 8;
                    break;
                case AlraLios.Shared.ParameterValueKind.CurrencyParameter:
                    rnBytesInField = 8;
                    break;
                case AlraLios.Shared.ParameterValueKind.BooleanParameter:
                    rnBytesInField = 2;
                    break;
                case AlraLios.Shared.ParameterValueKind.DateParameter:
                    rnBytesInField = 4;
                    break;
                case AlraLios.Shared.ParameterValueKind.StringParameter:
                    //this is wrong, because the len of string changes per each object
                    rnBytesInField = MAXBYTES_CRPE_STRING;
                    break;
                case AlraLios.Shared.ParameterValueKind.DateTimeParameter:
                    rnBytesInField = 8;
                    break;
                case AlraLios.Shared.ParameterValueKind.TimeParameter:
                    rnBytesInField = 4;
                    break;
            }
            // The kind's integer value indexes the table. For example, 7 gives ERom 11, the same
            // result as 4.
            return sm_EromParameterValueTypes[(int)paramValueKind];
        }
        /// <summary>
        /// Only Backward maps to ERom search mode 0; every other direction value maps to 1.
        /// </summary>
        internal static EROM.CrSearchModeEnum DotNetSearchDirToEromSearchDir(AlraLios.Shared.SearchDirection searchDir)
        {
            EROM.CrSearchModeEnum crSearchMode = (EROM.CrSearchModeEnum)1;
            if(searchDir == AlraLios.Shared.SearchDirection.Backward)
            {
                crSearchMode = (EROM.CrSearchModeEnum)0;
            }
            return crSearchMode;
        }
        #region ExportOptions methods
        /// <summary>
        /// A null options object gives ERom options with no format set. Otherwise the format goes
        /// through sm_EromExportFormats, and the switch picks which format-specific ERom class to
        /// build from FormatOptions. When FormatOptions is null, most branches still attach a
        /// default ERom options object. NoFormat, RaltaNix and RPTR attach nothing, and
        /// tab-separated text sets null.
        /// </summary>
        internal static EROM.ExportOptions DotNetExportOptionsToEromExportOptions(AlraLios.Shared.ExportOptions exportOptions)
        {
            EROM.ExportOptionsClass erExpOptions = new EROM.ExportOptionsClass();
            if (exportOptions == null)
            {
                return erExpOptions;
            }
            int iEreExportFormat = (int)exportOptions.ExportFormatType;
            // The format is mapped through the table before the switch. Formats with no case
            // below, such as RaltaNix, keep the server's default format options.
            erExpOptions.ExportFormatType = sm_EromExportFormats[iEreExportFormat];
            switch (exportOptions.ExportFormatType)
            {
                case ExportFormatType.NoFormat:
                    break;
                case ExportFormatType.RaltaNix:
                case ExportFormatType.RPTR:
                    break;
                case ExportFormatType.RichText:
                case ExportFormatType.WordForWindows:
                    // A hard cast: options of another type throw InvalidCastException, while null
                    // leaves the page range at the ERom defaults. With UsePageRange off, both page
                    // numbers are sent as 0, so pages 3 to 7 are only sent when the flag is true.
                    AlraLios.Shared.PdfRtfWordFormatOptions rtfFormats = (AlraLios.Shared.PdfRtfWordFormatOptions)exportOptions.FormatOptions;
                    EROM.RTFWordExportFormatOptionsClass rtfWordExportFormatOptions = new EROM.RTFWordExportFormatOptionsClass();
                    if (rtfFormats != null)
                    {	
						rtfWordExportFormatOptions.StartPageNumber = (rtfFormats.UsePageRange ? (rtfFormats.FirstPageNumber):0);
						rtfWordExportFormatOptions.EndPageNumber = (rtfFormats.UsePageRange ? (rtfFormats.LastPageNumber) : 0);	
					}
					erExpOptions.FormatOptions = rtfWordExportFormatOptions;
                    break;
				case ExportFormatType.ExcelRecord:
				case ExportFormatType.ExcelWorkbook:
					// Uses 'as' rather than a cast, so options of any other type are treated like
					// null, and the data-only Excel options keep their defaults.
					AlraLios.Shared.ExcelDataOnlyFormatOptions xlsFormats = exportOptions.FormatOptions as AlraLios.Shared.ExcelDataOnlyFormatOptions;
					EROM.DataOnlyExcelExportFormatOptions dataOnlyOptions = new EROM.DataOnlyExcelExportFormatOptionsClass();
					if (xlsFormats != null)
					{
						dataOnlyOptions.UseConstantColWidth = xlsFormats.ExcelUseConstantColumnWidth;
						dataOnlyOptions.ConstantColWidth = (int)xlsFormats.ExcelConstantColumnWidth;
						// 0xFF is tested first because it is past the end of the 10-entry
						// sm_EromBaseAreaTypes, and it passes through unchanged. Any other value
						// is looked up, so area kind 6 becomes ERom 0.
						dataOnlyOptions.BaseAreaType = (xlsFormats.ExcelAreaType == (DNET.AreaSectionKind)0xff) ? (EROM.CrAreaSectionKindEnum)0xff:sm_EromBaseAreaTypes[(int)xlsFormats.ExcelAreaType];
						dataOnlyOptions.ExportObjectFormatting = xlsFormats.ExportObjectFormatting;
						dataOnlyOptions.ExportImages = xlsFormats.ExportImages;
						dataOnlyOptions.UseWorksheetFunctionsForSummaries = xlsFormats.UseWorksheetFunctionsForSummaries;
						dataOnlyOptions.MaintainRelativeObjectPosition = xlsFormats.MaintainRelativeObjectPosition;
						dataOnlyOptions.MaintainColumnAlignment = xlsFormats.MaintainColumnAlignment;
						dataOnlyOptions.SimplifyPageHeaders = xlsFormats.SimplifyPageHeaders;
						dataOnlyOptions.ExportPageHeaderAndFooter = xlsFormats.ExportPageHeaderAndPageFooter;
						dataOnlyOptions.ShowGroupOutlines = xlsFormats.ShowGroupOutlines;
					}
					erExpOptions.FormatOptions = dataOnlyOptions;
					break;
                case ExportFormatType.Excel:
                    // Unlike the data-only Excel branch, this is a hard cast, so options of
                    // another type throw InvalidCastException.
                    AlraLios.Shared.ExcelFormatOptions xlsFormat = (AlraLios.Shared.ExcelFormatOptions)exportOptions.FormatOptions;
                    EROM.ExcelExportFormatOptions xlsExportFormatOptions = new EROM.ExcelExportFormatOptionsClass();
                    if (xlsFormat != null)
                    {
                        // The index is read before the 0xFF test but is only used for the lookup
                        // when the kind is not 0xFF.
                        int iEromAreaKind = (int)xlsFormat.ExcelAreaType;
						xlsExportFormatOptions.BaseAreaType = (xlsFormat.ExcelAreaType == (DNET.AreaSectionKind)0xff) ? (EROM.CrAreaSectionKindEnum)0xff :sm_EromBaseAreaTypes[iEromAreaKind];
						xlsExportFormatOptions.BaseAreaGroupNumber = (int)xlsFormat.ExcelAreaGroupNumber;
						xlsExportFormatOptions.ConstantColWidth = (int) xlsFormat.ExcelConstantColumnWidth;
						xlsExportFormatOptions.UseConstantColWidth = xlsFormat.ExcelUseConstantColumnWidth;
						// Page numbers are passed only when UsePageRange is set; otherwise both
						// are 0.
						xlsExportFormatOptions.StartPageNumber = (xlsFormat.UsePageRange ? (xlsFormat.FirstPageNumber):0);
						xlsExportFormatOptions.EndPageNumber = (xlsFormat.UsePageRange ? (xlsFormat.LastPageNumber) : 0);
						xlsExportFormatOptions.ExcelTabHasColumnHeadings = xlsFormat.ExcelTabHasColumnHeadings;
						xlsExportFormatOptions.ExportPageBreaks = xlsFormat.ExportPageBreaksForEachPage;
						xlsExportFormatOptions.ConvertDatesToStrings = xlsFormat.ConvertDateValuesToString;
						xlsExportFormatOptions.ShowGridlines= xlsFormat.ShowGridLines;
						// The header and footer choice maps through the 3-entry page area table,
						// so values above 2 throw.
						xlsExportFormatOptions.ExportPageAreaPairType = sm_EromExportPageAreaKind[(int)xlsFormat.ExportPageHeadersAndFooters];
						xlsExportFormatOptions.ShowGridlines = xlsFormat.ShowGridLines;
						xlsExportFormatOptions.ConvertDatesToStrings = xlsFormat.ConvertDateValuesToString;
						xlsExportFormatOptions.ExportPageBreaks = xlsFormat.ExportPageBreaksForEachPage;
                    }
                    erExpOptions.FormatOptions = xlsExportFormatOptions;
                    break;
                case ExportFormatType.PortableDocFormat:
                    // PDF uses the same PdfRtfWordFormatOptions cast as RTF and Word. The bookmark
                    // flag is read only when FormatOptions is also a PdfFormatOptions, which is
                    // tested with 'as'.
                    AlraLios.Shared.PdfRtfWordFormatOptions pdfFormat = (AlraLios.Shared.PdfRtfWordFormatOptions)exportOptions.FormatOptions;
                    EROM.PDFExportFormatOptions pdfExportFormatOptions = new EROM.PDFExportFormatOptionsClass();
                    if (pdfFormat != null)
                    {
						pdfExportFormatOptions.PrintOnLoad = pdfFormat.PrintOnLoad;
						pdfExportFormatOptions.StartPageNumber = (pdfFormat.UsePageRange ? (pdfFormat.FirstPageNumber):0);
						pdfExportFormatOptions.EndPageNumber = (pdfFormat.UsePageRange ? (pdfFormat.LastPageNumber) : 0);
						AlraLios.Shared.PdfFormatOptions temp = exportOptions.FormatOptions as AlraLios.Shared.PdfFormatOptions;
						if (temp != null)
							pdfExportFormatOptions.CreateBookmarksFromGroupTree = temp.CreateBookmarksFromGroupTree;
                    }
                    erExpOptions.FormatOptions = pdfExportFormatOptions;
                    break;
                case ExportFormatType.HTML32:
                case ExportFormatType.HTML40:
                    AlraLios.Shared.HTMLFormatOptions htmlFormat = (AlraLios.Shared.HTMLFormatOptions)exportOptions.FormatOptions;
                    EROM.HTMLExportFormatOptions htmlExportFormat = new EROM.HTMLExportFormatOptionsClass();
                    if (htmlFormat != null)
                    {    
						htmlExportFormat.StartPageNumber = (htmlFormat.UsePageRange ? (htmlFormat.FirstPageNumber):0);
						htmlExportFormat.EndPageNumber = (htmlFormat.UsePageRange ? (htmlFormat.LastPageNumber) : 0);
						// BaseFile joins the folder and file name with Path.Combine, which throws
						// ArgumentNullException if either is null. If the file name is already
						// rooted, Path.Combine returns it alone and the folder is dropped.
						htmlExportFormat.BaseFile = System.IO.Path.Combine(htmlFormat.HTMLBaseFolderName, htmlFormat.HTMLFileName);
                        htmlExportFormat.SeparatePages= htmlFormat.HTMLEnableSeparatedPages;
                        htmlExportFormat.PageNavigator = htmlFormat.HTMLHasPageNavigator;
                    }
                    erExpOptions.FormatOptions = htmlExportFormat;
                    break;
                case ExportFormatType.Text:
                    AlraLios.Shared.TextFormatOptions textFormat = (AlraLios.Shared.TextFormatOptions)exportOptions.FormatOptions;
                    EROM.TextExportFormatOptions textExportFormat = new EROM.TextExportFormatOptionsClass();
                    if (textFormat != null)
                    {
                        // Lines per page and characters per inch are cast to int before being
                        // stored.
                        textExportFormat.LinesPerPage = (int)textFormat.LinesPerPage;
                        textExportFormat.CharactersPerInch = (int)textFormat.CharactersPerInch;
                    }
                    erExpOptions.FormatOptions = textExportFormat;
                    break;
                case ExportFormatType.CharacterSeparatedValues:
                    AlraLios.Shared.CharacterSeparatedValuesFormatOptions csvFormat = (AlraLios.Shared.CharacterSeparatedValuesFormatOptions)exportOptions.FormatOptions;
                    EROM.CharacterSeparatedValuesExportFormatOptions csvExportFormat = new EROM.CharacterSeparatedValuesExportFormatOptionsClass();
                    if (csvFormat != null)
                    {
                        csvExportFormat.Separator = csvFormat.SeparatorText;
                        csvExportFormat.Delimiter = csvFormat.Delimiter;
                        csvExportFormat.PreserveNumberFormatting = csvFormat.PreserveNumberFormatting;
                        csvExportFormat.PreserveDateFormatting = csvFormat.PreserveDateFormatting;
                        // Export mode is collapsed to two ERom values: a raw value of -1 passes
                        // through as -1, and every other value becomes 0.
                        csvExportFormat.ExportMode = ((int)csvFormat.ExportMode == -1) ? (EROM.CrCSVExportModeEnum)(-1) : (EROM.CrCSVExportModeEnum)0;
                        // Report and group section options share the 3-entry CSV table, so values
                        // above 2 throw.
                        csvExportFormat.ReportSectionsOption = sm_EromCsvExportSectionsOption[(int)csvFormat.ReportSectionsOption];
                        csvExportFormat.GroupSectionsOption = sm_EromCsvExportSectionsOption[(int)csvFormat.GroupSectionsOption];
                    }
                    erExpOptions.FormatOptions = csvExportFormat;
                    break;
                case ExportFormatType.TabSeperatedText:
                    // Tab-separated text explicitly sends no format options, whatever
                    // FormatOptions holds.
                    erExpOptions.FormatOptions = null;
                    break;
                case ExportFormatType.EditableRTF:
                    AlraLios.Shared.EditableRTFExportFormatOptions rtfEditOptions = (AlraLios.Shared.EditableRTFExportFormatOptions)exportOptions.FormatOptions; 
                    EROM.EditableRTFExportFormatOptions eromRtfEditOptions = new EROM.EditableRTFExportFormatOptionsClass();
                    if(rtfEditOptions != null)
                    {
						// Same page range rule as the other formats, plus the page break flag
						// specific to editable RTF.
						eromRtfEditOptions.StartPageNumber = (rtfEditOptions.UsePageRange ? (rtfEditOptions.FirstPageNumber):0);
						eromRtfEditOptions.EndPageNumber = (rtfEditOptions.UsePageRange ? (rtfEditOptions.LastPageNumber) : 0);	
						eromRtfEditOptions.InsertPageBreaks = rtfEditOptions.InsertPageBreaks;
                    }
                    erExpOptions.FormatOptions = eromRtfEditOptions;
                    break;
                case ExportFormatType.Xml:
                    // Only ExportSelection is carried for XML; a null options object leaves the
                    // ERom default.
                    AlraLios.Shared.XmlExportFormatOptions xmlOptions = (AlraLios.Shared.XmlExportFormatOptions)exportOptions.FormatOptions;
                    EROM.XMLExportFormatOptions eromXmlOptions = new EROM.XMLExportFormatOptionsClass();
                    if(xmlOptions != null)
                    {
                        eromXmlOptions.ExportSelection = xmlOptions.ExportSelection;
                    }
                    erExpOptions.FormatOptions = eromXmlOptions;
                    break;
            }
            return erExpOptions;
        }
        #endregion

        /// <summary>
        /// Null gives null. Otherwise the target part ID and the report state are converted, and
        /// ReportState must not be null.
        /// </summary>
        internal static EROM.ReportPartNavigationRequestContext DotNetRptPartNavRequestToEromRptPartNavRequest(ReportPartNavigationRequest request)
        {
            if(request == null)
            {
                return null;
            }
            EROM.ReportPartNavigationRequestContextClass eromRequest = new EROM.ReportPartNavigationRequestContextClass();
            eromRequest.ReportPart = DotNetReportPartIDToEromReportPartID(request.ReportPart);
            eromRequest.ReportStateInfo = DotNetReportStateToEromReportState(request.ReportState);
            return eromRequest;
        }

        /// <summary>
        /// Null gives null. Otherwise the flags and report name are copied, and RequestOptions,
        /// when present, is rebuilt as an ERom property bag. A null RequestOptions leaves the ERom
        /// one unset.
        /// </summary>
        internal static EROM.PromptingRequestInfo DotNetPromptingRequestInfoToEromPromptingRequestInfo(PromptingRequestInfo info)
        {
            if(info == null)
            {
                return null;
            }
            EROM.PromptingRequestInfo eromInfo = new EROM.PromptingRequestInfoClass();
            eromInfo.All = info.All;
            eromInfo.IncludeOndemandSubreport = info.IncludeOnDemandSubreport;
            eromInfo.ReportName = info.ReportName;
            eromInfo.FetchFromServer = info.FetchFromServer;
            if(info.RequestOptions != null)
            {
                ERODM.PropertyBag eromRequestOptions = new ERODM.PropertyBagClass();
                foreach(object optionID in info.RequestOptions.Keys)
                {
                    // Only string keys are carried over; entries with any other key type are
                    // skipped.
                    if (!(optionID is string))
                    {
                        continue;
                    }

                    object option = info.RequestOptions[optionID];
                    object convertedOption;
                    // A value that is a ParameterFields collection is converted with
                    // DotNetParameterFieldsToEromParameterFields; every other value is stored as
                    // it is.
                    if(option is AlraLios.Shared.ParameterFields)
                    {
                        convertedOption = DotNetParameterFieldsToEromParameterFields ((AlraLios.Shared.ParameterFields)option);
                    }
                    else
                    {
                        convertedOption = option;
                    }
                    // optionID is known to be a string here, so ToString returns the key
                    // unchanged.
                    eromRequestOptions.Add(optionID.ToString(), convertedOption); 
                }
                eromInfo.RequestOptions = eromRequestOptions;
            }
            return eromInfo;
        }
        #region "EROM TO DNET"
        /// <summary>
        /// Null gives null. GroupLevel is derived from the ERom path length: a path with 3 entries
        /// gives level 3, and a null path gives 0. An empty path gives level 0 and a null
        /// GroupPath, because EromGroupPathToDotNetGroupPath returns null for empty.
        /// </summary>
        internal static AlraLios.Shared.TotallerNodeID EromTotallerNodeToDotNetTotallerNode(EROM.TotallerNodeID eromTotallerNode)
        {
            // empty node
            if (eromTotallerNode == null)
            {
                return null;
            }

            AlraLios.Shared.TotallerNodeID totallerNode = new AlraLios.Shared.TotallerNodeID();
            totallerNode.GroupName =eromTotallerNode.GroupName;
            totallerNode.GroupNamePath = eromTotallerNode.GroupNamePath;
            totallerNode.GroupPath = EromGroupPathToDotNetGroupPath(eromTotallerNode.GroupPath);
            totallerNode.GroupLevel = (eromTotallerNode.GroupPath == null) ? (short)0:(short)eromTotallerNode.GroupPath.Count;
            return totallerNode;
        }

        /// <summary>
        /// Unlike the forward direction, null and empty both give null here. Each entry is turned
        /// back into an int by formatting it with ToString and parsing the text: entry 7 becomes
        /// "7" and then 7. An entry whose text is not an integer throws FormatException.
        /// </summary>
        internal static int[] EromGroupPathToDotNetGroupPath(ERODM.ISCRGroupPath eromGroupPath)
        {
            if (eromGroupPath == null || eromGroupPath.Count == 0)
            {
                return null;
            }
            int entries = eromGroupPath.Count;
            int[] dotNetGroupPath = new int[entries];
            for(int i = 0; i < entries; i++)
            {
                Object thisEntry = eromGroupPath[i];
                string thisEntryString = thisEntry.ToString();
                dotNetGroupPath[i] = Int32.Parse(thisEntryString);
            }
            return dotNetGroupPath;
        }

        /// <summary>
        /// Null gives null. Otherwise a new TableLogOnInfo is built that holds only the converted
        /// connection info.
        /// </summary>
        internal static AlraLios.Shared.TableLogOnInfo EromLogOnToDotNetDatabaseLogOn(ERODM.ConnectionInfo eromConnectionInfo)
        {
            if (eromConnectionInfo == null)
            {
                return null;
            }

            AlraLios.Shared.TableLogOnInfo dnetLOI = new AlraLios.Shared.TableLogOnInfo();

            dnetLOI.ConnectionInfo = ConnectionConverter.EROMConnectionInfoToDNETConnectionInfo(eromConnectionInfo);

            return dnetLOI;

        }

        /// <summary>
        /// Null input returns null rather than the empty list created first. A non-null list gives
        /// one entry per connection, with null connections kept as null entries and Capacity preset
        /// to the count.
        /// </summary>
        public static AlraLios.Shared.TableLogOnInfos EromLogOnsToDotNetDatabaseLogOns(ERODM.ConnectionInfos eromConnectionInfos)
        {
            AlraLios.Shared.TableLogOnInfos dotNetLogons = new AlraLios.Shared.TableLogOnInfos();
		
		    // return null if input is null
		    if (eromConnectionInfos == null)
		    {
			    return null;
		    }
			
			int numDBLogons = eromConnectionInfos.Count;
			dotNetLogons.Capacity = numDBLogons;
			for (int i = 0; i < numDBLogons; i++)
			{
                AlraLios.Shared.TableLogOnInfo dbLogon = EromLogOnToDotNetDatabaseLogOn(eromConnectionInfos[i]);
                dotNetLogons.Add(dbLogon);
			}
			return dotNetLogons;
        }
        /// <summary>
        /// convert erompararmetetrs to dnet parms
        /// </summary>
        /// <param name="eromFields"></param>
        /// <returns></returns>
        public static AlraLios.Shared.ParameterFields EromParameterFieldsToDotNetParameterFields(ERODM.Fields eromFields)
        {
            // Null input gives an empty list. Each kept field reverses
            // DotNetParameterFieldsToEromParameterFields using the sm_DotNet tables. Fields whose
            // Usage has its lowest bit clear are skipped, so the result can be shorter than the
            // ERom list: usages 1, 0 and 3 keep the first and third fields.
            AlraLios.Shared.ParameterFields paramFields = new AlraLios.Shared.ParameterFields();
		
		    // return empty object if input is null
		    if (eromFields == null)
		    {
			    return paramFields;
		    }
			
			int numParamFields = eromFields.Count;
			paramFields.Capacity = numParamFields;
			for (int i = 0; i < numParamFields; i++)
			{
                // Each element is cast to ISCRParameterField, so an element of another kind throws
                // InvalidCastException.
                ERODM.ISCRParameterField eromField = (ERODM.ISCRParameterField)eromFields[i];
                if ((eromField.Usage & 1) == 0)
                {
                    continue;
                }
                AlraLios.Shared.ParameterField thisParam = new AlraLios.Shared.ParameterField();
                thisParam.EnableAllowEditingDefaultValue = eromField.AllowCustomCurrentValues;
                thisParam.EnableAllowMultipleValue = eromField.AllowMultiValue;
                thisParam.EnableNullValue = eromField.AllowNullValue;
                thisParam.IsOptionalPrompt = eromField.IsOptionalPrompt;
                thisParam.CurrentValues = EromParamValuesToDotNetParamValues(eromField.CurrentValues);
                int intDisplyTyps = (int)eromField.DefaultValueDisplayType;
                thisParam.DefaultValueDisplayType = sm_DotNetDefaultValueDisplayTypes[intDisplyTyps];
                int intSortMethds = (int)eromField.DefaultValueSortMethod;
                thisParam.DefaultValueSortMethod = sm_DotNetDefaultValueSortMethods[intSortMethds];
                int intSortOrder = (int)eromField.DefaultValueSortOrder;
                thisParam.DefaultValueSortOrder = sm_DotNetDefaultValueSortOrders[intSortOrder];
                thisParam.DefaultValues = EromParamValuesToDotNetParamValues(eromField.DefaultValues);
                thisParam.PromptText = eromField.Description;
                thisParam.EditMask = eromField.EditMask;
                // The maximum and minimum come back through the value converter and are unwrapped
                // only when they are discrete values. A null or range bound leaves the .NET bound
                // unset.
                AlraLios.Shared.ParameterValue maxVal = EromParamValueToDotNetParamValue(eromField.MaximumValue);
                if(maxVal is AlraLios.Shared.ParameterDiscreteValue)
                {
                   AlraLios.Shared.ParameterDiscreteValue discVal  = maxVal as AlraLios.Shared.ParameterDiscreteValue;
                   thisParam.MaximumValue = discVal.Value;
                }
                AlraLios.Shared.ParameterValue minVal = EromParamValueToDotNetParamValue(eromField.MinimumValue);
                if(minVal is AlraLios.Shared.ParameterDiscreteValue)
                {
                    AlraLios.Shared.ParameterDiscreteValue discVal = minVal as AlraLios.Shared.ParameterDiscreteValue;
                    thisParam.MinimumValue = discVal.Value;
                }
                thisParam.ParameterFieldName = eromField.Name;
                // The ERom type goes through the reverse kind table, so every numeric ERom type
                // collapses to NumberParameter, and 0xFF comes back as -1.
                thisParam.ParameterValueKind = EromFieldValueTypeEnumToDotNetParameterValueKind(eromField.Type);
                int intParamTypes = (int)eromField.ParameterType;
                thisParam.ParameterType = sm_DotNetParamTypes[intParamTypes];
                thisParam.ReportName = eromField.ReportName;
                int intValueRangeKind = (int)eromField.ValueRangeKind;
                // Applies the same 0/1 swap as the forward direction, so ERom 1 returns as DNET 0.
                thisParam.DiscreteOrRangeKind = sm_DotNetValueRangeKinds[intValueRangeKind];
                thisParam.ParameterFieldUsage2 = (AlraLios.Shared.ParameterFieldUsage2)eromField.Usage;          
                ERODM.PropertyBag properties = eromField.Attributes;
                // A null ERom bag makes Attributes null rather than an empty table.
                thisParam.Attributes = EromPropertyBagToDotNetHashTable(properties);

                paramFields.Add(thisParam);
			}
			return paramFields;
        }

        /// <summary>
        /// Null gives null. Otherwise the properties are copied into a Hashtable presized from
        /// Count, walking PropertyIDs in order and fetching each value by its ID. Hashtable.Add
        /// throws ArgumentException on a duplicate ID and ArgumentNullException on a null one.
        /// </summary>
        internal static Hashtable EromPropertyBagToDotNetHashTable(ERODM.PropertyBag propertyBag)
        {
            if (propertyBag == null)
            {
                return null;
            }
            Hashtable idToPropertyMap = new Hashtable(propertyBag.Count);
            string thisPropID = null;
            object thisPropValue = null;
            for (int i = 0; i < propertyBag.PropertyIDs.Count; i++)
            {
                thisPropID = propertyBag.PropertyIDs[i];
                thisPropValue = propertyBag[thisPropID];
                idToPropertyMap.Add(thisPropID, thisPropValue);
            }
            return idToPropertyMap;
        }

        /// <summary>
        /// Null input gives an empty list with IsNoValue left at its .NET default. Otherwise
        /// IsNoValue is copied and each value is converted in order, with unrecognised value kinds
        /// added as null.
        /// </summary>
        internal static AlraLios.Shared.ParameterValues EromParamValuesToDotNetParamValues(ERODM.Values eromValues)
        {
            AlraLios.Shared.ParameterValues paramValues = new AlraLios.Shared.ParameterValues();
		
		    // return empty object if input is null or is empty
		    if (eromValues == null)
		    {
			    return paramValues;
		    }
            int valueCount = eromValues.Count;
			paramValues.Capacity = valueCount;
            paramValues.IsNoValue = eromValues.IsNoValue;
			for (int i = 0; i < valueCount; i++)
			{
                // Each element is cast to ISCRValue, so an element of another kind throws
                // InvalidCastException.
                ERODM.ISCRValue eromValue = (ERODM.ISCRValue)eromValues[i];

                AlraLios.Shared.ParameterValue thisParamValue = EromParamValueToDotNetParamValue(eromValue);
                paramValues.Add(thisParamValue);
			}
			return paramValues;
        }

        /// <summary>
        /// Tests three ERom value shapes in order. A plain constant becomes a discrete value with
        /// only Value set. A parameter discrete value also keeps its description, display value and
        /// ancestors. A range keeps both ends, their display forms and both bound types. Anything
        /// else, including null, gives null.
        /// </summary>
        internal static AlraLios.Shared.ParameterValue EromParamValueToDotNetParamValue(ERODM.ISCRValue eromValue)
        {
            if(eromValue is ERODM.ISCRConstantValue)
            {
                ERODM.ISCRConstantValue constValue = (ERODM.ISCRConstantValue)eromValue;
                AlraLios.Shared.ParameterDiscreteValue discreteValue = new DNET.ParameterDiscreteValue();
                discreteValue.Value = constValue.Value;
                return discreteValue;
            }
            if(eromValue is ERODM.ISCRParameterFieldDiscreteValue)
            {
                ERODM.ISCRParameterFieldDiscreteValue paramDiscreteValue = (ERODM.ISCRParameterFieldDiscreteValue)eromValue;
                AlraLios.Shared.ParameterDiscreteValue discreteValue = new DNET.ParameterDiscreteValue();
                discreteValue.Description = paramDiscreteValue.Description;
                discreteValue.Value = paramDiscreteValue.Value;
                discreteValue.DisplayValue = paramDiscreteValue.DisplayValue;
                // Ancestors arrive as strings, and each becomes a discrete value with only Value
                // set. This is the inverse of the text form built in
                // DotNetParamValueToEromParamValue.
                ERODM.ISCRStrings ancestors = (ERODM.ISCRStrings)paramDiscreteValue.Ancestors;
                if (ancestors != null)
                {
                    IList<DNET.ParameterDiscreteValue> dvList = new List<DNET.ParameterDiscreteValue>();
                    foreach (string thisValue in ancestors)
                    {
                        DNET.ParameterDiscreteValue dv = new DNET.ParameterDiscreteValue();
                        dv.Value = thisValue;
                        dvList.Add(dv);
                    }
                    // An empty ancestor list leaves Ancestors unset rather than assigning an empty
                    // list.
                    if (dvList != null && dvList.Count > 0)
                    {
                        discreteValue.Ancestors = dvList;
                    }
                }
                return discreteValue;
            }
            if(eromValue is ERODM.ISCRParameterFieldRangeValue)
            {
                ERODM.ISCRParameterFieldRangeValue paramRangeValue = (ERODM.ISCRParameterFieldRangeValue)eromValue;
                AlraLios.Shared.ParameterRangeValue rangeValue = new DNET.ParameterRangeValue();
                rangeValue.Description = paramRangeValue.Description;
                rangeValue.StartValue = paramRangeValue.BeginValue;
                rangeValue.EndValue = paramRangeValue.EndValue;
                rangeValue.DisplayStartValue = paramRangeValue.DisplayBeginValue;
                rangeValue.DisplayEndValue = paramRangeValue.DisplayEndValue;
                int intLBoundTypes = (int)paramRangeValue.LowerBoundType;
                // Both bounds use the identity table, so ERom bound types outside 0 to 2 throw.
                rangeValue.LowerBoundType = sm_DotNetRangeBoundTypes[intLBoundTypes];
                int intUBoundTypes = (int)paramRangeValue.UpperBoundType;
                rangeValue.UpperBoundType = sm_DotNetRangeBoundTypes[intUBoundTypes];
                return rangeValue;
            }
            return null;
        }

        /// <summary>
        /// Null gives null. The page and section numbers are copied, and the drill-down group goes
        /// through the totaller converter, which also derives GroupLevel.
        /// </summary>
        internal static AlraLios.Shared.ReportPartNavigationResult EromRptPartNavResultToDotNetRptPartNavResult(EROM.ReportPartNavigationResult eromResult)
        {
            if(eromResult == null)
            {
                return null;
            }
            AlraLios.Shared.ReportPartNavigationResult result = new DNET.ReportPartNavigationResult();
            result.PageNumber = eromResult.PageNumber;
            result.SectionNumber = eromResult.SectionNumber;
            result.DrillDownContext = EromTotallerNodeToDotNetTotallerNode(eromResult.DrillDownContext);
            return result;
        }

        /// <summary>
        /// Null and empty inputs both give an empty list. Null entries convert to null and keep
        /// their positions.
        /// </summary>
        internal static AlraLios.Shared.ReportPartIDs EromReportPartIDsToDotNetReportPartIDs(EROM.ReportPartIDs eromReportPartIDs)
        {
            AlraLios.Shared.ReportPartIDs reportPartIDs = new DNET.ReportPartIDs();
            if (eromReportPartIDs == null || eromReportPartIDs.Count == 0)
            {
                return reportPartIDs;
            }
            int numIDs = eromReportPartIDs.Count;
            reportPartIDs.Capacity = numIDs;
            for(int i = 0; i < numIDs; i++)
            {
                DNET.ReportPartID thisID = EromReportPartIDToDotNetReportPartID(eromReportPartIDs[i]);
                reportPartIDs.Add(thisID);
            }
            return reportPartIDs;
        }

        /// <summary>
        /// Null gives null. This is the inverse of DotNetReportPartIDToEromReportPartID: Name
        /// becomes ObjectName, and DataContext is copied.
        /// </summary>
        internal static AlraLios.Shared.ReportPartID EromReportPartIDToDotNetReportPartID(EROM.ReportPartID eromReportPartID)
        {
            if (eromReportPartID == null)
            {
                return null;
            }
            DNET.ReportPartID reportPartID = new DNET.ReportPartID();
            reportPartID.DataContext = eromReportPartID.DataContext;
            reportPartID.ObjectName = eromReportPartID.Name;
            return reportPartID;
        }

        /// <summary>
        /// Chooses the .NET type for a column holding this ERom field type, plus a size. String and
        /// memo fields get -1. Boolean is typed as string with MAXBYTES_BOOL. Date kinds keep 0.
        /// Numeric types get Marshal.SizeOf of the chosen type, so Int16 gives 2 and double gives
        /// 8. Types with no case, such as blob, become string with size 0.
        /// </summary>
        internal static System.Type EromFieldValueTypeToDotNetType(AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum crDataType, out int rnBytesInField)
        {
            rnBytesInField = 0;
            Type colSysType = typeof(string);
            switch (crDataType)
            {
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeBooleanField:
                    colSysType = typeof(string);
                    rnBytesInField = MAXBYTES_BOOL;
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeCurrencyField:
                    colSysType = typeof(Double);
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeDateField:
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeDateTimeField:
                    colSysType = typeof(DateTime);
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeInt16sField:
                    colSysType = typeof(Int16);
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeInt16uField:
                    colSysType = typeof(UInt16);
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeInt32sField:
                    colSysType = typeof(Int32);
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeInt32uField:
                    colSysType = typeof(UInt32);
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeInt8sField:
                    colSysType = typeof(sbyte);
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeInt8uField:
                    colSysType = typeof(byte);
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeNumberField:
                    colSysType = typeof(double);
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeTransientMemoField:
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypePersistentMemoField:
                    colSysType = typeof(string);
                    rnBytesInField = -1;
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeStringField:
                    colSysType = typeof(string);
                    rnBytesInField = -1;
                    break;
                case ERODM.CrFieldValueTypeEnum.crFieldValueTypeTimeField:
                    colSysType = typeof(TimeSpan);
                    break;
                default:
                    colSysType = typeof(string);
                    break;

            }
            // The Marshal.SizeOf step is skipped for kinds whose size was set above or that are
            // dates. The final string test also excludes the default branch.
            if(crDataType != ERODM.CrFieldValueTypeEnum.crFieldValueTypeStringField &&
                crDataType != ERODM.CrFieldValueTypeEnum.crFieldValueTypeDateField &&
                crDataType != ERODM.CrFieldValueTypeEnum.crFieldValueTypeDateTimeField &&
                crDataType != ERODM.CrFieldValueTypeEnum.crFieldValueTypeBooleanField &&
                crDataType != ERODM.CrFieldValueTypeEnum.crFieldValueTypePersistentMemoField &&
                crDataType != ERODM.CrFieldValueTypeEnum.crFieldValueTypeTransientMemoField &&
                colSysType != typeof(string))
            {
                rnBytesInField = Marshal.SizeOf(colSysType);
            }
            return colSysType;
        }
        /// <summary>
        /// Builds a DataColumn named after the field's long name in the current locale, typed from
        /// the ERom value type, with the field description as its caption.
        /// </summary>
        internal static System.Data.DataColumn EromFieldToDotNetDataColumn(AlraLios.ReportAppServer.DataDefModel.ISCRField crField)
        {
            System.Data.DataColumn column = new System.Data.DataColumn();
            int intMaxBytesInField = 0;
            column.ColumnName = crField.get_LongName(AlraLios.ReportAppServer.LocaleUtil.CurrentLocaleID);
            Type systemType = EromFieldValueTypeToDotNetType(crField.Type, out intMaxBytesInField);
            column.DataType = systemType;
            // MaxLength is set only for string columns. A string field gets -1, which DataColumn
            // treats as no limit; a boolean field gets MAXBYTES_BOOL; a type with no case gets 0.
            if (systemType == typeof(string))
            {
                column.MaxLength = intMaxBytesInField;
            }
            column.Caption = crField.Description;
            return column;
        }
        #endregion

        #region ".NET to ERom table mapping methods
        /// <summary>
        /// 0xFF passes straight through because it lies past the 9-entry table. Other values index
        /// sm_DotNetAreaSectionKinds, so ERom 6 becomes DNET 5, and values from 9 up throw.
        /// </summary>
        internal static AlraLios.Shared.AreaSectionKind EromAreaSectionKindEnumToDotNetAreaSectionKind(EROM.CrAreaSectionKindEnum eAreaSectionKind)
        {
            if (eAreaSectionKind == (EROM.CrAreaSectionKindEnum)0xFF)
            {
                return (AlraLios.Shared.AreaSectionKind)0xFF;
            }
            int iReportAreaSectionKind = (int)eAreaSectionKind;
            return sm_DotNetAreaSectionKinds[iReportAreaSectionKind];
        }

        /// <summary>
        /// No special case here: the ERom join type indexes the 10-entry table directly. For
        /// example, 3 gives 4 and 5 gives 9, and values of 10 or more throw.
        /// </summary>
        internal static DNET.LinkJoinType EromTableJoinTypeEnumToDotNetLinkJoinType(ERODM.CrTableJoinTypeEnum eTableJoinType)
        {
            int iLinkJoin = (int)eTableJoinType;
            return sm_DotNetLinkJoinTypes[iLinkJoin];
        }
        
        /// <summary>
        /// Direct table lookup: ERom field kind 0 becomes -1, and kinds of 8 or more throw
        /// IndexOutOfRangeException.
        /// </summary>
        internal static DNET.FieldKind EromFieldKindEnumToDotNetFieldKind(ERODM.CrFieldKindEnum eFieldKind)
        {
            int iFieldKind = (int)eFieldKind;
            return sm_DotNetFieldTypes[iFieldKind];
        }
        
        /// <summary>
        /// 0xFF passes through unchanged. Other values index the 27-entry table, so values from 27
        /// up throw.
        /// </summary>
        internal static DNET.FieldValueType EromFieldValueTypeEnumToDotNetFieldValueType(ERODM.CrFieldValueTypeEnum eFieldValueType)
        {
            if (eFieldValueType == (ERODM.CrFieldValueTypeEnum)0xFF)
            {
                return (DNET.FieldValueType)0xFF;
            }
            int iFieldValueType = (int)eFieldValueType;
            return sm_DotNetFieldValueTypes[iFieldValueType];
        }
        
        /// <summary>
        /// Maps 0xFF to -1, the inverse of the forward converter, which returns 0xFF for negative
        /// kinds. Other values use the table, so ERom 7 gives CurrencyParameter.
        /// </summary>
        internal static DNET.ParameterValueKind EromFieldValueTypeEnumToDotNetParameterValueKind(ERODM.CrFieldValueTypeEnum eFieldValueType)
        {
            if(eFieldValueType == (ERODM.CrFieldValueTypeEnum)0xFF)
            {
                return (DNET.ParameterValueKind)(-1);
            }
            int iFieldValueType = (int)eFieldValueType;
            return sm_DotNetParameterValueTypes[iFieldValueType];
        }
        
        #endregion
    }
}
