// Stand-in for the report application server's type library (DataDefModel): the plain managed data model
// of the stand-in engine in stubs/ReportAppServer. Written by gen.py from model.spec; only the
// members that the parts use.
using System;
using System.Collections;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.CubeDefModel;
using AlraLios.ReportAppServer.CommonObjectModel;
namespace AlraLios.ReportAppServer.DataDefModel
{
    public enum CrFormulaSyntaxEnum { crFormulaSyntaxRaltaNix = 0, crFormulaSyntaxBasic = 1 }
    public enum CrTableJoinTypeEnum { crTableJoinTypeEqualJoin = 0, crTableJoinTypeLeftOuterJoin = 1, crTableJoinTypeRightOuterJoin = 2, crTableJoinTypeOuterJoin = 3, crTableJoinTypeGreaterThanJoin = 4, crTableJoinTypeLessThanJoin = 5, crTableJoinTypeGreaterOrEqualJoin = 6, crTableJoinTypeLessOrEqualJoin = 7, crTableJoinTypeNotEqualJoin = 8 }
    public enum CrConnectionInfoKindEnum { crConnectionInfoKindCRQE = 1, crConnectionInfoKindSQL = 2, crConnectionInfoKindDictionary = 3, crConnectionInfoKindPQW = 4, crConnectionInfoKindOLAP = 5, crConnectionInfoKindCRBusinessView = 6 }
    public enum CrDateConditionEnum { crDateConditionDaily = 0, crDateConditionWeekly = 1, crDateConditionBiweekly = 2, crDateConditionSemimonthly = 3, crDateConditionMonthly = 4, crDateConditionQuarterly = 5, crDateConditionSemiannually = 6, crDateConditionAnnually = 7, crDateConditionBySecond = 8, crDateConditionByMinute = 9, crDateConditionByHour = 10, crDateConditionByAMPM = 11 }
    public enum CrDirectoryItemTypeEnum { CrDirectoryItemTypeFolder = 2, CrDirectoryItemTypeReport = 4, CrDirectoryItemTypeDatabaseServer = 8, CrDirectoryItemTypeDatabase = 16 }
    public enum CrFieldDisplayNameTypeEnum { crFieldDisplayNameName = 0 }
    public enum CeLocale { ceLocaleLangNeutral = 0, ceLocaleUserDefault = 1024, eImplicitLocale = -1 }
    public enum CrFieldKindEnum { crFieldKindDatabase = 1, crFieldKindFormula = 2, crFieldKindSummary = 3, crFieldKindRunningTotal = 4, crFieldKindParameter = 5, crFieldKindSpecial = 6, crFieldKindSQLExpression = 7, crFieldKindGroupName = 8 }
    public enum CrParameterDefaultValueDisplayTypeEnum { crParameterDefaultValueDisplayTypeDescription = 0, crParameterDefaultValueDisplayTypeValue = 1 }
    public enum CrParameterFieldTypeEnum { crParameterFieldTypeString = 0, crParameterFieldTypeNumber = 1, crParameterFieldTypeCurrency = 2, crParameterFieldTypeBoolean = 3, crParameterFieldTypeDateTime = 4 }
    public enum CrParameterFieldUsageEnum { crParameterFieldUsageOutput = 0, crParameterFieldUsageInput = 1, crParameterFieldUsageImbedded = 2 }
    public enum CrParameterSortMethodEnum { crParameterSortMethodNone = 0, crParameterSortMethodNumerical = 1 }
    public enum CrParameterSortOrderEnum { crParameterSortOrderNone = 0, crParameterSortOrderAscendingOrder = 1, crParameterSortOrderDescendingOrder = 2, crParameterSortOrderAscendingAlphabetical = 3, crParameterSortOrderDecendingAlphabetical = 4, crParameterSortOrderAscendingNumerical = 5, crParameterSortOrderDescendingNumerical = 6 }
    public enum CrParameterValueRangeKindEnum { crParameterValueRangeKindRange = 0, crParameterValueRangeKindDiscrete = 1, crParameterValueRangeKindDiscreteAndRange = 2 }
    public enum CrRangeValueBoundTypeEnum { crRangeValueBoundTypeNoBound = 0, crRangeValueBoundTypeExclusive = 1, crRangeValueBoundTypeInclusive = 2 }
    public enum CrRunningTotalConditionEnum { crRunningTotalConditionNoCondition = 0, crRunningTotalConditionOnChangeOfField = 1, crRunningTotalConditionOnChangeOfGroup = 2, crRunningTotalConditionOnFormula = 3 }
    public enum CrSortDirectionEnum { crSortDirectionDescendingOrder = 0, crSortDirectionAscendingOrder = 1, crSortDirectionOriginalOrder = 2, crSortDirectionTopNOrder = 3, crSortDirectionBottomNOrder = 4 }
    public enum CrSpecialFieldTypeEnum { crSpecialFieldTypeModificationDate = 0, crSpecialFieldTypeModificationTime = 1, crSpecialFieldTypePageNumber = 2, crSpecialFieldTypePrintDate = 3, crSpecialFieldTypeTotalPageCount = 4, crSpecialFieldTypeRecordNumber = 5, crSpecialFieldTypeGroupNumber = 6, crSpecialFieldTypeDataDate = 7, crSpecialFieldTypeDataTime = 8, crSpecialFieldTypeGroupName = 9, crSpecialFieldTypePrintTime = 10, crSpecialFieldTypePageNOfM = 11, crSpecialFieldTypeReportTitle = 12, crSpecialFieldTypeFileAuthor = 13, crSpecialFieldTypeFileCreationDate = 14, crSpecialFieldTypeFileName = 15, crSpecialFieldTypeDataTimeStamp = 16, crSpecialFieldTypePrintTimeStamp = 17 }
    public enum CrSummaryOperationEnum { crSummaryOperationSum = 0, crSummaryOperationAverage = 1, crSummaryOperationSampleVariance = 2, crSummaryOperationSampleStandardDeviation = 3, crSummaryOperationMaximum = 4, crSummaryOperationMinimum = 5, crSummaryOperationCount = 6, crSummaryOperationPopVariance = 7, crSummaryOperationPopStandardDeviation = 8, crSummaryOperationDistinctCount = 9, crSummaryOperationCorrelation = 10, crSummaryOperationCovariance = 11, crSummaryOperationWeightedAvg = 12, crSummaryOperationMedian = 13, crSummaryOperationPercentile = 14, crSummaryOperationNthLargest = 15, crSummaryOperationNthSmallest = 16, crSummaryOperationMode = 17, crSummaryOperationNthMostFrequent = 18 }
    public enum CrFieldValueTypeEnum { crFieldValueTypeInt8s = 0, crFieldValueTypeInt8sField = 0, crFieldValueTypeInt8u = 1, crFieldValueTypeInt8uField = 1, crFieldValueTypeInt16s = 2, crFieldValueTypeInt16sField = 2, crFieldValueTypeInt16u = 3, crFieldValueTypeInt16uField = 3, crFieldValueTypeInt32s = 4, crFieldValueTypeInt32sField = 4, crFieldValueTypeInt32u = 5, crFieldValueTypeInt32uField = 5, crFieldValueTypeNumber = 6, crFieldValueTypeNumberField = 6, crFieldValueTypeCurrency = 7, crFieldValueTypeCurrencyField = 7, crFieldValueTypeBoolean = 8, crFieldValueTypeBooleanField = 8, crFieldValueTypeDate = 9, crFieldValueTypeDateField = 9, crFieldValueTypeTime = 10, crFieldValueTypeTimeField = 10, crFieldValueTypeString = 11, crFieldValueTypeStringField = 11, crFieldValueTypeTransientMemo = 12, crFieldValueTypeTransientMemoField = 12, crFieldValueTypePersistentMemo = 13, crFieldValueTypePersistentMemoField = 13, crFieldValueTypeBLOB = 14, crFieldValueTypeDateTime = 15, crFieldValueTypeDateTimeField = 15, crFieldValueTypeChart = 16, crFieldValueTypeInt64s = 17, crFieldValueTypeInt64u = 18, crFieldValueTypeEmbeddedRecordSet = 19, crFieldValueTypeSQLExpression = 20, crFieldValueTypeNotSupported = 21, crFieldValueTypeSameAsInput = 250, crFieldValueTypeUnknown = 255, crFieldValueTypeUnknownField = 255 }
    public partial interface ISCRPropertyBag { PropertyBag Clone(bool DeepClone); void CopyTo(PropertyBag Target, bool DeepCopy); string ClassName { get; } }
    public partial interface PropertyBag : ISCRPropertyBag { }
    public partial class PropertyBagClass : ModelObject, PropertyBag
    {
        PropertyBag ISCRPropertyBag.Clone(bool DeepClone) => (PropertyBag)CloneModel(DeepClone);
        void ISCRPropertyBag.CopyTo(PropertyBag Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRConnectionInfo { ConnectionInfo Clone(bool DeepClone); void CopyTo(ConnectionInfo Target, bool DeepCopy); string ClassName { get; } PropertyBag Attributes { get; set; } int DBConnHandler { get; set; } CrConnectionInfoKindEnum Kind { get; set; } string UserName { get; set; } string Password { get; set; } }
    public partial interface ConnectionInfo : ISCRConnectionInfo { }
    public partial class ConnectionInfoClass : ModelObject, ConnectionInfo
    {
        ConnectionInfo ISCRConnectionInfo.Clone(bool DeepClone) => (ConnectionInfo)CloneModel(DeepClone);
        void ISCRConnectionInfo.CopyTo(ConnectionInfo Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public PropertyBag Attributes { get; set; } = new PropertyBagClass();
        public int DBConnHandler { get; set; }
        public CrConnectionInfoKindEnum Kind { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
    public partial interface ISCRConnectionInfos : IEnumerable { ConnectionInfos Clone(bool DeepClone); void CopyTo(ConnectionInfos Target, bool DeepCopy); string ClassName { get; } ConnectionInfo this[int Index] { get; set; } int Count { get; } void Add(ConnectionInfo Item); void Remove(int Index); void Insert(int Index, ConnectionInfo Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ConnectionInfo Item); }
    public partial interface ConnectionInfos : ISCRConnectionInfos { }
    public partial class ConnectionInfosClass : ModelCollection<ConnectionInfo>, ConnectionInfos
    {
        ConnectionInfos ISCRConnectionInfos.Clone(bool DeepClone) => (ConnectionInfos)CloneModel(DeepClone);
        void ISCRConnectionInfos.CopyTo(ConnectionInfos Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRTable { Table Clone(bool DeepClone); void CopyTo(Table Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } string Alias { get; set; } string QualifiedName { get; set; } string Description { get; set; } ConnectionInfo ConnectionInfo { get; set; } Fields DataFields { get; set; } }
    public partial interface Table : ISCRTable { }
    public partial class TableClass : ModelObject, Table
    {
        Table ISCRTable.Clone(bool DeepClone) => (Table)CloneModel(DeepClone);
        void ISCRTable.CopyTo(Table Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public string Alias { get; set; }
        public string QualifiedName { get; set; }
        public string Description { get; set; }
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfoClass();
        public Fields DataFields { get; set; } = new FieldsClass();
    }
    public partial interface ISCRCommandTable : ISCRTable { new CommandTable Clone(bool DeepClone); void CopyTo(CommandTable Target, bool DeepCopy); }
    public partial interface CommandTable : ISCRCommandTable { }
    public partial class CommandTableClass : TableClass, CommandTable
    {
        CommandTable ISCRCommandTable.Clone(bool DeepClone) => (CommandTable)CloneModel(DeepClone);
        void ISCRCommandTable.CopyTo(CommandTable Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRTables : IEnumerable { Tables Clone(bool DeepClone); void CopyTo(Tables Target, bool DeepCopy); string ClassName { get; } ISCRTable this[int Index] { get; set; } int Count { get; } void Add(ISCRTable Item); void Remove(int Index); void Insert(int Index, ISCRTable Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ISCRTable Item); }
    public partial interface Tables : ISCRTables { }
    public partial class TablesClass : ModelCollection<ISCRTable>, Tables
    {
        Tables ISCRTables.Clone(bool DeepClone) => (Tables)CloneModel(DeepClone);
        void ISCRTables.CopyTo(Tables Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRTableLink { TableLink Clone(bool DeepClone); void CopyTo(TableLink Target, bool DeepCopy); string ClassName { get; } string SourceTableAlias { get; set; } string TargetTableAlias { get; set; } Fields SourceFields { get; set; } Fields TargetFields { get; set; } CrTableJoinTypeEnum JoinType { get; set; } }
    public partial interface TableLink : ISCRTableLink { }
    public partial class TableLinkClass : ModelObject, TableLink
    {
        TableLink ISCRTableLink.Clone(bool DeepClone) => (TableLink)CloneModel(DeepClone);
        void ISCRTableLink.CopyTo(TableLink Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string SourceTableAlias { get; set; }
        public string TargetTableAlias { get; set; }
        public Fields SourceFields { get; set; } = new FieldsClass();
        public Fields TargetFields { get; set; } = new FieldsClass();
        public CrTableJoinTypeEnum JoinType { get; set; }
    }
    public partial interface ISCRTableLinks : IEnumerable { TableLinks Clone(bool DeepClone); void CopyTo(TableLinks Target, bool DeepCopy); string ClassName { get; } TableLink this[int Index] { get; set; } int Count { get; } void Add(TableLink Item); void Remove(int Index); void Insert(int Index, TableLink Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(TableLink Item); }
    public partial interface TableLinks : ISCRTableLinks { }
    public partial class TableLinksClass : ModelCollection<TableLink>, TableLinks
    {
        TableLinks ISCRTableLinks.Clone(bool DeepClone) => (TableLinks)CloneModel(DeepClone);
        void ISCRTableLinks.CopyTo(TableLinks Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRField { Field Clone(bool DeepClone); void CopyTo(Field Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } string Description { get; set; } string FormulaForm { get; set; } string HeadingText { get; set; } CrFieldKindEnum Kind { get; set; } int Length { get; set; } CrFieldValueTypeEnum Type { get; set; } int UseCount { get; set; } }
    public partial interface Field : ISCRField { }
    public partial class FieldClass : ModelObject, Field
    {
        Field ISCRField.Clone(bool DeepClone) => (Field)CloneModel(DeepClone);
        void ISCRField.CopyTo(Field Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public string Description { get; set; }
        public string FormulaForm { get; set; }
        public string HeadingText { get; set; }
        public CrFieldKindEnum Kind { get; set; }
        public int Length { get; set; }
        public CrFieldValueTypeEnum Type { get; set; }
        public int UseCount { get; set; }
    }
    public partial interface ISCRDBField : ISCRField { new DBField Clone(bool DeepClone); void CopyTo(DBField Target, bool DeepCopy); string TableAlias { get; set; } }
    public partial interface DBField : ISCRDBField { }
    public partial class DBFieldClass : FieldClass, DBField
    {
        DBField ISCRDBField.Clone(bool DeepClone) => (DBField)CloneModel(DeepClone);
        void ISCRDBField.CopyTo(DBField Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string TableAlias { get; set; }
    }
    public partial interface ISCRFormulaField : ISCRField { new FormulaField Clone(bool DeepClone); void CopyTo(FormulaField Target, bool DeepCopy); string Text { get; set; } CrFormulaSyntaxEnum Syntax { get; set; } }
    public partial interface FormulaField : ISCRFormulaField { }
    public partial class FormulaFieldClass : FieldClass, FormulaField
    {
        FormulaField ISCRFormulaField.Clone(bool DeepClone) => (FormulaField)CloneModel(DeepClone);
        void ISCRFormulaField.CopyTo(FormulaField Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Text { get; set; }
        public CrFormulaSyntaxEnum Syntax { get; set; }
    }
    public partial interface ISCRParameterField : ISCRField { new ParameterField Clone(bool DeepClone); void CopyTo(ParameterField Target, bool DeepCopy); bool AllowCustomCurrentValues { get; set; } bool AllowMultiValue { get; set; } bool AllowNullValue { get; set; } bool IsOptionalPrompt { get; set; } PropertyBag Attributes { get; set; } Values CurrentValues { get; set; } Values DefaultValues { get; set; } CrParameterDefaultValueDisplayTypeEnum DefaultValueDisplayType { get; set; } CrParameterSortMethodEnum DefaultValueSortMethod { get; set; } CrParameterSortOrderEnum DefaultValueSortOrder { get; set; } string EditMask { get; set; } ISCRValue MaximumValue { get; set; } ISCRValue MinimumValue { get; set; } CrParameterFieldTypeEnum ParameterType { get; set; } string ReportName { get; set; } int Usage { get; set; } CrParameterValueRangeKindEnum ValueRangeKind { get; set; } }
    public partial interface ParameterField : ISCRParameterField { }
    public partial class ParameterFieldClass : FieldClass, ParameterField
    {
        ParameterField ISCRParameterField.Clone(bool DeepClone) => (ParameterField)CloneModel(DeepClone);
        void ISCRParameterField.CopyTo(ParameterField Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool AllowCustomCurrentValues { get; set; }
        public bool AllowMultiValue { get; set; }
        public bool AllowNullValue { get; set; }
        public bool IsOptionalPrompt { get; set; }
        public PropertyBag Attributes { get; set; } = new PropertyBagClass();
        public Values CurrentValues { get; set; } = new ValuesClass();
        public Values DefaultValues { get; set; } = new ValuesClass();
        public CrParameterDefaultValueDisplayTypeEnum DefaultValueDisplayType { get; set; }
        public CrParameterSortMethodEnum DefaultValueSortMethod { get; set; }
        public CrParameterSortOrderEnum DefaultValueSortOrder { get; set; }
        public string EditMask { get; set; }
        public ISCRValue MaximumValue { get; set; }
        public ISCRValue MinimumValue { get; set; }
        public CrParameterFieldTypeEnum ParameterType { get; set; }
        public string ReportName { get; set; }
        public int Usage { get; set; }
        public CrParameterValueRangeKindEnum ValueRangeKind { get; set; }
    }
    public partial interface ISCRRunningTotalField : ISCRField { new RunningTotalField Clone(bool DeepClone); void CopyTo(RunningTotalField Target, bool DeepCopy); }
    public partial interface RunningTotalField : ISCRRunningTotalField { }
    public partial class RunningTotalFieldClass : FieldClass, RunningTotalField
    {
        RunningTotalField ISCRRunningTotalField.Clone(bool DeepClone) => (RunningTotalField)CloneModel(DeepClone);
        void ISCRRunningTotalField.CopyTo(RunningTotalField Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRSpecialField : ISCRField { new SpecialField Clone(bool DeepClone); void CopyTo(SpecialField Target, bool DeepCopy); CrSpecialFieldTypeEnum SpecialType { get; set; } }
    public partial interface SpecialField : ISCRSpecialField { }
    public partial class SpecialFieldClass : FieldClass, SpecialField
    {
        SpecialField ISCRSpecialField.Clone(bool DeepClone) => (SpecialField)CloneModel(DeepClone);
        void ISCRSpecialField.CopyTo(SpecialField Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrSpecialFieldTypeEnum SpecialType { get; set; }
    }
    public partial interface ISCRSummaryField : ISCRField { new SummaryField Clone(bool DeepClone); void CopyTo(SummaryField Target, bool DeepCopy); CrSummaryOperationEnum Operation { get; set; } ISCRField SummarizedField { get; set; } ISCRGroup Group { get; set; } }
    public partial interface SummaryField : ISCRSummaryField { }
    public partial class SummaryFieldClass : FieldClass, SummaryField
    {
        SummaryField ISCRSummaryField.Clone(bool DeepClone) => (SummaryField)CloneModel(DeepClone);
        void ISCRSummaryField.CopyTo(SummaryField Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrSummaryOperationEnum Operation { get; set; }
        public ISCRField SummarizedField { get; set; }
        public ISCRGroup Group { get; set; }
    }
    public partial interface ISCRSQLExpressionField : ISCRField { new SQLExpressionField Clone(bool DeepClone); void CopyTo(SQLExpressionField Target, bool DeepCopy); }
    public partial interface SQLExpressionField : ISCRSQLExpressionField { }
    public partial class SQLExpressionFieldClass : FieldClass, SQLExpressionField
    {
        SQLExpressionField ISCRSQLExpressionField.Clone(bool DeepClone) => (SQLExpressionField)CloneModel(DeepClone);
        void ISCRSQLExpressionField.CopyTo(SQLExpressionField Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRGroupNameField : ISCRField { new GroupNameField Clone(bool DeepClone); void CopyTo(GroupNameField Target, bool DeepCopy); }
    public partial interface GroupNameField : ISCRGroupNameField { }
    public partial class GroupNameFieldClass : FieldClass, GroupNameField
    {
        GroupNameField ISCRGroupNameField.Clone(bool DeepClone) => (GroupNameField)CloneModel(DeepClone);
        void ISCRGroupNameField.CopyTo(GroupNameField Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFields : IEnumerable { Fields Clone(bool DeepClone); void CopyTo(Fields Target, bool DeepCopy); string ClassName { get; } ISCRField this[int Index] { get; set; } int Count { get; } void Add(ISCRField Item); void Remove(int Index); void Insert(int Index, ISCRField Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ISCRField Item); }
    public partial interface Fields : ISCRFields { }
    public partial class FieldsClass : ModelCollection<ISCRField>, Fields
    {
        Fields ISCRFields.Clone(bool DeepClone) => (Fields)CloneModel(DeepClone);
        void ISCRFields.CopyTo(Fields Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRGroupOptions { GroupOptions Clone(bool DeepClone); void CopyTo(GroupOptions Target, bool DeepCopy); string ClassName { get; } }
    public partial interface GroupOptions : ISCRGroupOptions { }
    public partial class GroupOptionsClass : ModelObject, GroupOptions
    {
        GroupOptions ISCRGroupOptions.Clone(bool DeepClone) => (GroupOptions)CloneModel(DeepClone);
        void ISCRGroupOptions.CopyTo(GroupOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRDateGroupOptions : ISCRGroupOptions { new DateGroupOptions Clone(bool DeepClone); void CopyTo(DateGroupOptions Target, bool DeepCopy); CrDateConditionEnum DateCondition { get; set; } }
    public partial interface DateGroupOptions : ISCRDateGroupOptions { }
    public partial class DateGroupOptionsClass : GroupOptionsClass, DateGroupOptions
    {
        DateGroupOptions ISCRDateGroupOptions.Clone(bool DeepClone) => (DateGroupOptions)CloneModel(DeepClone);
        void ISCRDateGroupOptions.CopyTo(DateGroupOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrDateConditionEnum DateCondition { get; set; }
    }
    public partial interface ISCRGroup { Group Clone(bool DeepClone); void CopyTo(Group Target, bool DeepCopy); string ClassName { get; } ISCRField ConditionField { get; set; } GroupOptions Options { get; set; } }
    public partial interface Group : ISCRGroup { }
    public partial class GroupClass : ModelObject, Group
    {
        Group ISCRGroup.Clone(bool DeepClone) => (Group)CloneModel(DeepClone);
        void ISCRGroup.CopyTo(Group Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public ISCRField ConditionField { get; set; }
        public GroupOptions Options { get; set; }
    }
    public partial interface ISCRGroups : IEnumerable { Groups Clone(bool DeepClone); void CopyTo(Groups Target, bool DeepCopy); string ClassName { get; } ISCRGroup this[int Index] { get; set; } int Count { get; } void Add(ISCRGroup Item); void Remove(int Index); void Insert(int Index, ISCRGroup Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ISCRGroup Item); }
    public partial interface Groups : ISCRGroups { }
    public partial class GroupsClass : ModelCollection<ISCRGroup>, Groups
    {
        Groups ISCRGroups.Clone(bool DeepClone) => (Groups)CloneModel(DeepClone);
        void ISCRGroups.CopyTo(Groups Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRSort { Sort Clone(bool DeepClone); void CopyTo(Sort Target, bool DeepCopy); string ClassName { get; } ISCRField SortField { get; set; } CrSortDirectionEnum Direction { get; set; } }
    public partial interface Sort : ISCRSort { }
    public partial class SortClass : ModelObject, Sort
    {
        Sort ISCRSort.Clone(bool DeepClone) => (Sort)CloneModel(DeepClone);
        void ISCRSort.CopyTo(Sort Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public ISCRField SortField { get; set; }
        public CrSortDirectionEnum Direction { get; set; }
    }
    public partial interface ISCRSorts : IEnumerable { Sorts Clone(bool DeepClone); void CopyTo(Sorts Target, bool DeepCopy); string ClassName { get; } ISCRSort this[int Index] { get; set; } int Count { get; } void Add(ISCRSort Item); void Remove(int Index); void Insert(int Index, ISCRSort Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ISCRSort Item); }
    public partial interface Sorts : ISCRSorts { }
    public partial class SortsClass : ModelCollection<ISCRSort>, Sorts
    {
        Sorts ISCRSorts.Clone(bool DeepClone) => (Sorts)CloneModel(DeepClone);
        void ISCRSorts.CopyTo(Sorts Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRTopNSort : ISCRSort { new TopNSort Clone(bool DeepClone); void CopyTo(TopNSort Target, bool DeepCopy); }
    public partial interface TopNSort : ISCRTopNSort { }
    public partial class TopNSortClass : SortClass, TopNSort
    {
        TopNSort ISCRTopNSort.Clone(bool DeepClone) => (TopNSort)CloneModel(DeepClone);
        void ISCRTopNSort.CopyTo(TopNSort Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFilterItem { FilterItem Clone(bool DeepClone); void CopyTo(FilterItem Target, bool DeepCopy); string ClassName { get; } }
    public partial interface FilterItem : ISCRFilterItem { }
    public partial class FilterItemClass : ModelObject, FilterItem
    {
        FilterItem ISCRFilterItem.Clone(bool DeepClone) => (FilterItem)CloneModel(DeepClone);
        void ISCRFilterItem.CopyTo(FilterItem Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFieldRangeFilterItem : ISCRFilterItem { new FieldRangeFilterItem Clone(bool DeepClone); void CopyTo(FieldRangeFilterItem Target, bool DeepCopy); }
    public partial interface FieldRangeFilterItem : ISCRFieldRangeFilterItem { }
    public partial class FieldRangeFilterItemClass : FilterItemClass, FieldRangeFilterItem
    {
        FieldRangeFilterItem ISCRFieldRangeFilterItem.Clone(bool DeepClone) => (FieldRangeFilterItem)CloneModel(DeepClone);
        void ISCRFieldRangeFilterItem.CopyTo(FieldRangeFilterItem Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCROperatorFilterItem : ISCRFilterItem { new OperatorFilterItem Clone(bool DeepClone); void CopyTo(OperatorFilterItem Target, bool DeepCopy); }
    public partial interface OperatorFilterItem : ISCROperatorFilterItem { }
    public partial class OperatorFilterItemClass : FilterItemClass, OperatorFilterItem
    {
        OperatorFilterItem ISCROperatorFilterItem.Clone(bool DeepClone) => (OperatorFilterItem)CloneModel(DeepClone);
        void ISCROperatorFilterItem.CopyTo(OperatorFilterItem Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFilterItems : IEnumerable { FilterItems Clone(bool DeepClone); void CopyTo(FilterItems Target, bool DeepCopy); string ClassName { get; } ISCRFilterItem this[int Index] { get; set; } int Count { get; } void Add(ISCRFilterItem Item); void Remove(int Index); void Insert(int Index, ISCRFilterItem Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ISCRFilterItem Item); }
    public partial interface FilterItems : ISCRFilterItems { }
    public partial class FilterItemsClass : ModelCollection<ISCRFilterItem>, FilterItems
    {
        FilterItems ISCRFilterItems.Clone(bool DeepClone) => (FilterItems)CloneModel(DeepClone);
        void ISCRFilterItems.CopyTo(FilterItems Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFilter { Filter Clone(bool DeepClone); void CopyTo(Filter Target, bool DeepCopy); string ClassName { get; } string FreeEditingText { get; set; } FilterItems FilterItems { get; set; } }
    public partial interface Filter : ISCRFilter { }
    public partial class FilterClass : ModelObject, Filter
    {
        Filter ISCRFilter.Clone(bool DeepClone) => (Filter)CloneModel(DeepClone);
        void ISCRFilter.CopyTo(Filter Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string FreeEditingText { get; set; }
        public FilterItems FilterItems { get; set; } = new FilterItemsClass();
    }
    public partial interface ISCRDataDefinition { DataDefinition Clone(bool DeepClone); void CopyTo(DataDefinition Target, bool DeepCopy); string ClassName { get; } CubeDefinition CubeDefinition { get; set; } Fields ResultFields { get; set; } Fields FormulaFields { get; set; } Fields ParameterFields { get; set; } Groups Groups { get; set; } Sorts Sorts { get; set; } Filter RecordFilter { get; set; } Filter GroupFilter { get; set; } Filter SavedDataFilter { get; set; } Fields SummaryFields { get; set; } Fields RunningTotalFields { get; set; } }
    public partial interface DataDefinition : ISCRDataDefinition { }
    public partial class DataDefinitionClass : ModelObject, DataDefinition
    {
        DataDefinition ISCRDataDefinition.Clone(bool DeepClone) => (DataDefinition)CloneModel(DeepClone);
        void ISCRDataDefinition.CopyTo(DataDefinition Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CubeDefinition CubeDefinition { get; set; } = new CubeDefinitionClass();
        public Fields ResultFields { get; set; } = new FieldsClass();
        public Fields FormulaFields { get; set; } = new FieldsClass();
        public Fields ParameterFields { get; set; } = new FieldsClass();
        public Groups Groups { get; set; } = new GroupsClass();
        public Sorts Sorts { get; set; } = new SortsClass();
        public Filter RecordFilter { get; set; } = new FilterClass();
        public Filter GroupFilter { get; set; } = new FilterClass();
        public Filter SavedDataFilter { get; set; } = new FilterClass();
        public Fields SummaryFields { get; set; } = new FieldsClass();
        public Fields RunningTotalFields { get; set; } = new FieldsClass();
    }
    public partial interface ISCRDatabase { Database Clone(bool DeepClone); void CopyTo(Database Target, bool DeepCopy); string ClassName { get; } Tables Tables { get; set; } TableLinks TableLinks { get; set; } }
    public partial interface Database : ISCRDatabase { }
    public partial class DatabaseClass : ModelObject, Database
    {
        Database ISCRDatabase.Clone(bool DeepClone) => (Database)CloneModel(DeepClone);
        void ISCRDatabase.CopyTo(Database Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public Tables Tables { get; set; } = new TablesClass();
        public TableLinks TableLinks { get; set; } = new TableLinksClass();
    }
    public partial interface ISCRValue { Value Clone(bool DeepClone); void CopyTo(Value Target, bool DeepCopy); string ClassName { get; } }
    public partial interface Value : ISCRValue { }
    public partial class ValueClass : ModelObject, Value
    {
        Value ISCRValue.Clone(bool DeepClone) => (Value)CloneModel(DeepClone);
        void ISCRValue.CopyTo(Value Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRParameterFieldValue : ISCRValue { new ParameterFieldValue Clone(bool DeepClone); void CopyTo(ParameterFieldValue Target, bool DeepCopy); string Description { get; set; } }
    public partial interface ParameterFieldValue : ISCRParameterFieldValue { }
    public partial class ParameterFieldValueClass : ValueClass, ParameterFieldValue
    {
        ParameterFieldValue ISCRParameterFieldValue.Clone(bool DeepClone) => (ParameterFieldValue)CloneModel(DeepClone);
        void ISCRParameterFieldValue.CopyTo(ParameterFieldValue Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Description { get; set; }
    }
    public partial interface ISCRParameterFieldDiscreteValue : ISCRParameterFieldValue { new ParameterFieldDiscreteValue Clone(bool DeepClone); void CopyTo(ParameterFieldDiscreteValue Target, bool DeepCopy); object Value { get; set; } object DisplayValue { get; set; } Strings Ancestors { get; set; } }
    public partial interface ParameterFieldDiscreteValue : ISCRParameterFieldDiscreteValue { }
    public partial class ParameterFieldDiscreteValueClass : ParameterFieldValueClass, ParameterFieldDiscreteValue
    {
        ParameterFieldDiscreteValue ISCRParameterFieldDiscreteValue.Clone(bool DeepClone) => (ParameterFieldDiscreteValue)CloneModel(DeepClone);
        void ISCRParameterFieldDiscreteValue.CopyTo(ParameterFieldDiscreteValue Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public object Value { get; set; }
        public object DisplayValue { get; set; }
        public Strings Ancestors { get; set; } = new StringsClass();
    }
    public partial interface ISCRParameterFieldRangeValue : ISCRParameterFieldValue { new ParameterFieldRangeValue Clone(bool DeepClone); void CopyTo(ParameterFieldRangeValue Target, bool DeepCopy); object BeginValue { get; set; } object EndValue { get; set; } object DisplayBeginValue { get; set; } object DisplayEndValue { get; set; } CrRangeValueBoundTypeEnum LowerBoundType { get; set; } CrRangeValueBoundTypeEnum UpperBoundType { get; set; } }
    public partial interface ParameterFieldRangeValue : ISCRParameterFieldRangeValue { }
    public partial class ParameterFieldRangeValueClass : ParameterFieldValueClass, ParameterFieldRangeValue
    {
        ParameterFieldRangeValue ISCRParameterFieldRangeValue.Clone(bool DeepClone) => (ParameterFieldRangeValue)CloneModel(DeepClone);
        void ISCRParameterFieldRangeValue.CopyTo(ParameterFieldRangeValue Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public object BeginValue { get; set; }
        public object EndValue { get; set; }
        public object DisplayBeginValue { get; set; }
        public object DisplayEndValue { get; set; }
        public CrRangeValueBoundTypeEnum LowerBoundType { get; set; }
        public CrRangeValueBoundTypeEnum UpperBoundType { get; set; }
    }
    public partial interface ISCRConstantValue : ISCRValue { new ConstantValue Clone(bool DeepClone); void CopyTo(ConstantValue Target, bool DeepCopy); object Value { get; set; } }
    public partial interface ConstantValue : ISCRConstantValue { }
    public partial class ConstantValueClass : ValueClass, ConstantValue
    {
        ConstantValue ISCRConstantValue.Clone(bool DeepClone) => (ConstantValue)CloneModel(DeepClone);
        void ISCRConstantValue.CopyTo(ConstantValue Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public object Value { get; set; }
    }
    public partial interface ISCRValues : IEnumerable { Values Clone(bool DeepClone); void CopyTo(Values Target, bool DeepCopy); string ClassName { get; } ISCRValue this[int Index] { get; set; } int Count { get; } void Add(ISCRValue Item); void Remove(int Index); void Insert(int Index, ISCRValue Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ISCRValue Item); bool IsNoValue { get; set; } }
    public partial interface Values : ISCRValues { }
    public partial class ValuesClass : ModelCollection<ISCRValue>, Values
    {
        Values ISCRValues.Clone(bool DeepClone) => (Values)CloneModel(DeepClone);
        void ISCRValues.CopyTo(Values Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool IsNoValue { get; set; }
    }
    public partial interface ISCRStrings : IEnumerable { Strings Clone(bool DeepClone); void CopyTo(Strings Target, bool DeepCopy); string ClassName { get; } string this[int Index] { get; set; } int Count { get; } void Add(string Item); void Remove(int Index); void Insert(int Index, string Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(string Item); }
    public partial interface Strings : ISCRStrings { }
    public partial class StringsClass : ModelCollection<string>, Strings
    {
        Strings ISCRStrings.Clone(bool DeepClone) => (Strings)CloneModel(DeepClone);
        void ISCRStrings.CopyTo(Strings Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRRecord : IEnumerable { Record Clone(bool DeepClone); void CopyTo(Record Target, bool DeepCopy); string ClassName { get; } object this[int Index] { get; set; } int Count { get; } void Add(object Item); void Remove(int Index); void Insert(int Index, ref object Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); }
    public partial interface Record : ISCRRecord { }
    public partial class RecordClass : ModelCollection<object>, Record
    {
        Record ISCRRecord.Clone(bool DeepClone) => (Record)CloneModel(DeepClone);
        void ISCRRecord.CopyTo(Record Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRRecords : IEnumerable { Records Clone(bool DeepClone); void CopyTo(Records Target, bool DeepCopy); string ClassName { get; } Record this[int Index] { get; set; } int Count { get; } void Add(Record Item); void Remove(int Index); void Insert(int Index, Record Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(Record Item); }
    public partial interface Records : ISCRRecords { }
    public partial class RecordsClass : ModelCollection<Record>, Records
    {
        Records ISCRRecords.Clone(bool DeepClone) => (Records)CloneModel(DeepClone);
        void ISCRRecords.CopyTo(Records Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRRowsetMetaData { RowsetMetaData Clone(bool DeepClone); void CopyTo(RowsetMetaData Target, bool DeepCopy); string ClassName { get; } Fields DataFields { get; set; } GroupPath GroupPath { get; set; } }
    public partial interface RowsetMetaData : ISCRRowsetMetaData { }
    public partial class RowsetMetaDataClass : ModelObject, RowsetMetaData
    {
        RowsetMetaData ISCRRowsetMetaData.Clone(bool DeepClone) => (RowsetMetaData)CloneModel(DeepClone);
        void ISCRRowsetMetaData.CopyTo(RowsetMetaData Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public Fields DataFields { get; set; } = new FieldsClass();
        public GroupPath GroupPath { get; set; } = new GroupPathClass();
    }
    public partial interface ISCRRowset { Rowset Clone(bool DeepClone); void CopyTo(Rowset Target, bool DeepCopy); string ClassName { get; } RowsetMetaData MetaData { get; set; } Records Records { get; set; } int TotalRecordCount { get; set; } bool IsEOF { get; set; } }
    public partial interface Rowset : ISCRRowset { }
    public partial class RowsetClass : ModelObject, Rowset
    {
        Rowset ISCRRowset.Clone(bool DeepClone) => (Rowset)CloneModel(DeepClone);
        void ISCRRowset.CopyTo(Rowset Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public RowsetMetaData MetaData { get; set; } = new RowsetMetaDataClass();
        public Records Records { get; set; } = new RecordsClass();
        public int TotalRecordCount { get; set; }
        public bool IsEOF { get; set; }
    }
    public partial interface ISCRTotallerNode { TotallerNode Clone(bool DeepClone); void CopyTo(TotallerNode Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } GroupPath GroupPath { get; set; } TotallerNodes Children { get; set; } Values SummaryValues { get; set; } int RecordCount { get; set; } }
    public partial interface TotallerNode : ISCRTotallerNode { }
    public partial class TotallerNodeClass : ModelObject, TotallerNode
    {
        TotallerNode ISCRTotallerNode.Clone(bool DeepClone) => (TotallerNode)CloneModel(DeepClone);
        void ISCRTotallerNode.CopyTo(TotallerNode Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public GroupPath GroupPath { get; set; } = new GroupPathClass();
        public TotallerNodes Children { get; set; } = new TotallerNodesClass();
        public Values SummaryValues { get; set; } = new ValuesClass();
        public int RecordCount { get; set; }
    }
    public partial interface ISCRTotallerNodes : IEnumerable { TotallerNodes Clone(bool DeepClone); void CopyTo(TotallerNodes Target, bool DeepCopy); string ClassName { get; } TotallerNode this[int Index] { get; set; } int Count { get; } void Add(TotallerNode Item); void Remove(int Index); void Insert(int Index, TotallerNode Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(TotallerNode Item); }
    public partial interface TotallerNodes : ISCRTotallerNodes { }
    public partial class TotallerNodesClass : ModelCollection<TotallerNode>, TotallerNodes
    {
        TotallerNodes ISCRTotallerNodes.Clone(bool DeepClone) => (TotallerNodes)CloneModel(DeepClone);
        void ISCRTotallerNodes.CopyTo(TotallerNodes Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRGroupPath : IEnumerable { GroupPath Clone(bool DeepClone); void CopyTo(GroupPath Target, bool DeepCopy); string ClassName { get; } int this[int Index] { get; set; } int Count { get; } void Add(int Item); void Remove(int Index); void Insert(int Index, int Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(int Item); }
    public partial interface GroupPath : ISCRGroupPath { }
    public partial class GroupPathClass : ModelCollection<int>, GroupPath
    {
        GroupPath ISCRGroupPath.Clone(bool DeepClone) => (GroupPath)CloneModel(DeepClone);
        void ISCRGroupPath.CopyTo(GroupPath Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRSummaryInfo { SummaryInfo Clone(bool DeepClone); void CopyTo(SummaryInfo Target, bool DeepCopy); string ClassName { get; } string Author { get; set; } string Comments { get; set; } bool IsSavingWithPreview { get; set; } string Keywords { get; set; } string LastSavedBy { get; set; } string RevisionNumber { get; set; } string Subject { get; set; } string Title { get; set; } }
    public partial interface SummaryInfo : ISCRSummaryInfo { }
    public partial class SummaryInfoClass : ModelObject, SummaryInfo
    {
        SummaryInfo ISCRSummaryInfo.Clone(bool DeepClone) => (SummaryInfo)CloneModel(DeepClone);
        void ISCRSummaryInfo.CopyTo(SummaryInfo Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Author { get; set; }
        public string Comments { get; set; }
        public bool IsSavingWithPreview { get; set; }
        public string Keywords { get; set; }
        public string LastSavedBy { get; set; }
        public string RevisionNumber { get; set; }
        public string Subject { get; set; }
        public string Title { get; set; }
    }
    public partial interface ISCRSummaryInfos : IEnumerable { SummaryInfos Clone(bool DeepClone); void CopyTo(SummaryInfos Target, bool DeepCopy); string ClassName { get; } SummaryInfo this[int Index] { get; set; } int Count { get; } void Add(SummaryInfo Item); void Remove(int Index); void Insert(int Index, SummaryInfo Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(SummaryInfo Item); }
    public partial interface SummaryInfos : ISCRSummaryInfos { }
    public partial class SummaryInfosClass : ModelCollection<SummaryInfo>, SummaryInfos
    {
        SummaryInfos ISCRSummaryInfos.Clone(bool DeepClone) => (SummaryInfos)CloneModel(DeepClone);
        void ISCRSummaryInfos.CopyTo(SummaryInfos Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRDirectoryItem { DirectoryItem Clone(bool DeepClone); void CopyTo(DirectoryItem Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } string DisplayName { get; set; } CrDirectoryItemTypeEnum Type { get; set; } string Path { get; set; } bool IsLeaf { get; set; } string Password { get; set; } PropertyBag UID { get; set; } string UserName { get; set; } }
    public partial interface DirectoryItem : ISCRDirectoryItem { }
    public partial class DirectoryItemClass : ModelObject, DirectoryItem
    {
        DirectoryItem ISCRDirectoryItem.Clone(bool DeepClone) => (DirectoryItem)CloneModel(DeepClone);
        void ISCRDirectoryItem.CopyTo(DirectoryItem Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public CrDirectoryItemTypeEnum Type { get; set; }
        public string Path { get; set; }
        public bool IsLeaf { get; set; }
        public string Password { get; set; }
        public PropertyBag UID { get; set; }
        public string UserName { get; set; }
    }
    public partial interface ISCRConnectionDirectoryItem : ISCRDirectoryItem { new ConnectionDirectoryItem Clone(bool DeepClone); void CopyTo(ConnectionDirectoryItem Target, bool DeepCopy); }
    public partial interface ConnectionDirectoryItem : ISCRConnectionDirectoryItem { }
    public partial class ConnectionDirectoryItemClass : DirectoryItemClass, ConnectionDirectoryItem
    {
        ConnectionDirectoryItem ISCRConnectionDirectoryItem.Clone(bool DeepClone) => (ConnectionDirectoryItem)CloneModel(DeepClone);
        void ISCRConnectionDirectoryItem.CopyTo(ConnectionDirectoryItem Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFormulaFunctionCatalog { FormulaFunctionCatalog Clone(bool DeepClone); void CopyTo(FormulaFunctionCatalog Target, bool DeepCopy); string ClassName { get; } }
    public partial interface FormulaFunctionCatalog : ISCRFormulaFunctionCatalog { }
    public partial class FormulaFunctionCatalogClass : ModelObject, FormulaFunctionCatalog
    {
        FormulaFunctionCatalog ISCRFormulaFunctionCatalog.Clone(bool DeepClone) => (FormulaFunctionCatalog)CloneModel(DeepClone);
        void ISCRFormulaFunctionCatalog.CopyTo(FormulaFunctionCatalog Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRCursor {  }
    public partial interface ISCRSQLFunctionCatalog { SQLFunctionCatalog Clone(bool DeepClone); void CopyTo(SQLFunctionCatalog Target, bool DeepCopy); string ClassName { get; } }
    public partial interface SQLFunctionCatalog : ISCRSQLFunctionCatalog { }
    public partial class SQLFunctionCatalogClass : ModelObject, SQLFunctionCatalog
    {
        SQLFunctionCatalog ISCRSQLFunctionCatalog.Clone(bool DeepClone) => (SQLFunctionCatalog)CloneModel(DeepClone);
        void ISCRSQLFunctionCatalog.CopyTo(SQLFunctionCatalog Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRDirectoryItems : IEnumerable { DirectoryItems Clone(bool DeepClone); void CopyTo(DirectoryItems Target, bool DeepCopy); string ClassName { get; } ISCRDirectoryItem this[int Index] { get; set; } int Count { get; } void Add(ISCRDirectoryItem Item); void Remove(int Index); void Insert(int Index, ISCRDirectoryItem Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ISCRDirectoryItem Item); }
    public partial interface DirectoryItems : ISCRDirectoryItems { }
    public partial class DirectoryItemsClass : ModelCollection<ISCRDirectoryItem>, DirectoryItems
    {
        DirectoryItems ISCRDirectoryItems.Clone(bool DeepClone) => (DirectoryItems)CloneModel(DeepClone);
        void ISCRDirectoryItems.CopyTo(DirectoryItems Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRConnectionDirectory { ConnectionDirectory Clone(bool DeepClone); void CopyTo(ConnectionDirectory Target, bool DeepCopy); string ClassName { get; } DirectoryItems Roots { get; set; } }
    public partial interface ConnectionDirectory : ISCRConnectionDirectory { }
    public partial class ConnectionDirectoryClass : ModelObject, ConnectionDirectory
    {
        ConnectionDirectory ISCRConnectionDirectory.Clone(bool DeepClone) => (ConnectionDirectory)CloneModel(DeepClone);
        void ISCRConnectionDirectory.CopyTo(ConnectionDirectory Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public DirectoryItems Roots { get; set; } = new DirectoryItemsClass();
    }
    public partial interface ISCRCustomFunction { CustomFunction Clone(bool DeepClone); void CopyTo(CustomFunction Target, bool DeepCopy); string ClassName { get; } }
    public partial interface CustomFunction : ISCRCustomFunction { }
    public partial class CustomFunctionClass : ModelObject, CustomFunction
    {
        CustomFunction ISCRCustomFunction.Clone(bool DeepClone) => (CustomFunction)CloneModel(DeepClone);
        void ISCRCustomFunction.CopyTo(CustomFunction Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRCustomFunctions : IEnumerable { CustomFunctions Clone(bool DeepClone); void CopyTo(CustomFunctions Target, bool DeepCopy); string ClassName { get; } CustomFunction this[int Index] { get; set; } int Count { get; } void Add(CustomFunction Item); void Remove(int Index); void Insert(int Index, CustomFunction Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(CustomFunction Item); }
    public partial interface CustomFunctions : ISCRCustomFunctions { }
    public partial class CustomFunctionsClass : ModelCollection<CustomFunction>, CustomFunctions
    {
        CustomFunctions ISCRCustomFunctions.Clone(bool DeepClone) => (CustomFunctions)CloneModel(DeepClone);
        void ISCRCustomFunctions.CopyTo(CustomFunctions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRDataConditionFormula { DataConditionFormula Clone(bool DeepClone); void CopyTo(DataConditionFormula Target, bool DeepCopy); string ClassName { get; } }
    public partial interface DataConditionFormula : ISCRDataConditionFormula { }
    public partial class DataConditionFormulaClass : ModelObject, DataConditionFormula
    {
        DataConditionFormula ISCRDataConditionFormula.Clone(bool DeepClone) => (DataConditionFormula)CloneModel(DeepClone);
        void ISCRDataConditionFormula.CopyTo(DataConditionFormula Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRAlert { Alert Clone(bool DeepClone); void CopyTo(Alert Target, bool DeepCopy); string ClassName { get; } }
    public partial interface Alert : ISCRAlert { }
    public partial class AlertClass : ModelObject, Alert
    {
        Alert ISCRAlert.Clone(bool DeepClone) => (Alert)CloneModel(DeepClone);
        void ISCRAlert.CopyTo(Alert Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRAlerts : IEnumerable { Alerts Clone(bool DeepClone); void CopyTo(Alerts Target, bool DeepCopy); string ClassName { get; } Alert this[int Index] { get; set; } int Count { get; } void Add(Alert Item); void Remove(int Index); void Insert(int Index, Alert Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(Alert Item); }
    public partial interface Alerts : ISCRAlerts { }
    public partial class AlertsClass : ModelCollection<Alert>, Alerts
    {
        Alerts ISCRAlerts.Clone(bool DeepClone) => (Alerts)CloneModel(DeepClone);
        void ISCRAlerts.CopyTo(Alerts Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRHistoryInfo { HistoryInfo Clone(bool DeepClone); void CopyTo(HistoryInfo Target, bool DeepCopy); string ClassName { get; } string BuildVersion { get; set; } string SavedDate { get; set; } }
    public partial interface HistoryInfo : ISCRHistoryInfo { }
    public partial class HistoryInfoClass : ModelObject, HistoryInfo
    {
        HistoryInfo ISCRHistoryInfo.Clone(bool DeepClone) => (HistoryInfo)CloneModel(DeepClone);
        void ISCRHistoryInfo.CopyTo(HistoryInfo Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string BuildVersion { get; set; }
        public string SavedDate { get; set; }
    }
    public partial interface ISCRHistoryInfos : IEnumerable { HistoryInfos Clone(bool DeepClone); void CopyTo(HistoryInfos Target, bool DeepCopy); string ClassName { get; } HistoryInfo this[int Index] { get; set; } int Count { get; } void Add(HistoryInfo Item); void Remove(int Index); void Insert(int Index, HistoryInfo Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(HistoryInfo Item); }
    public partial interface HistoryInfos : ISCRHistoryInfos { }
    public partial class HistoryInfosClass : ModelCollection<HistoryInfo>, HistoryInfos
    {
        HistoryInfos ISCRHistoryInfos.Clone(bool DeepClone) => (HistoryInfos)CloneModel(DeepClone);
        void ISCRHistoryInfos.CopyTo(HistoryInfos Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFieldMappingInfo { FieldMappingInfo Clone(bool DeepClone); void CopyTo(FieldMappingInfo Target, bool DeepCopy); string ClassName { get; } string DatabaseFieldName { get; set; } int MappingTo { get; set; } string TableAliasName { get; set; } CrFieldValueTypeEnum ValueType { get; set; } }
    public partial interface FieldMappingInfo : ISCRFieldMappingInfo { }
    public partial class FieldMappingInfoClass : ModelObject, FieldMappingInfo
    {
        FieldMappingInfo ISCRFieldMappingInfo.Clone(bool DeepClone) => (FieldMappingInfo)CloneModel(DeepClone);
        void ISCRFieldMappingInfo.CopyTo(FieldMappingInfo Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string DatabaseFieldName { get; set; }
        public int MappingTo { get; set; }
        public string TableAliasName { get; set; }
        public CrFieldValueTypeEnum ValueType { get; set; }
    }
    public partial interface ISCRFieldMappingInfos : IEnumerable { FieldMappingInfos Clone(bool DeepClone); void CopyTo(FieldMappingInfos Target, bool DeepCopy); string ClassName { get; } FieldMappingInfo this[int Index] { get; set; } int Count { get; } void Add(FieldMappingInfo Item); void Remove(int Index); void Insert(int Index, FieldMappingInfo Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(FieldMappingInfo Item); }
    public partial interface FieldMappingInfos : ISCRFieldMappingInfos { }
    public partial class FieldMappingInfosClass : ModelCollection<FieldMappingInfo>, FieldMappingInfos
    {
        FieldMappingInfos ISCRFieldMappingInfos.Clone(bool DeepClone) => (FieldMappingInfos)CloneModel(DeepClone);
        void ISCRFieldMappingInfos.CopyTo(FieldMappingInfos Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFieldMappingEventData { FieldMappingEventData Clone(bool DeepClone); void CopyTo(FieldMappingEventData Target, bool DeepCopy); string ClassName { get; } FieldMappingInfos DatabaseFieldsMappingInfoList { get; set; } FieldMappingInfos ReportFieldsMappingInfoList { get; set; } }
    public partial interface FieldMappingEventData : ISCRFieldMappingEventData { }
    public partial class FieldMappingEventDataClass : ModelObject, FieldMappingEventData
    {
        FieldMappingEventData ISCRFieldMappingEventData.Clone(bool DeepClone) => (FieldMappingEventData)CloneModel(DeepClone);
        void ISCRFieldMappingEventData.CopyTo(FieldMappingEventData Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public FieldMappingInfos DatabaseFieldsMappingInfoList { get; set; } = new FieldMappingInfosClass();
        public FieldMappingInfos ReportFieldsMappingInfoList { get; set; } = new FieldMappingInfosClass();
    }
    public partial interface ISCRFormatPageEventData { FormatPageEventData Clone(bool DeepClone); void CopyTo(FormatPageEventData Target, bool DeepCopy); string ClassName { get; } int PageNumber { get; set; } }
    public partial interface FormatPageEventData : ISCRFormatPageEventData { }
    public partial class FormatPageEventDataClass : ModelObject, FormatPageEventData
    {
        FormatPageEventData ISCRFormatPageEventData.Clone(bool DeepClone) => (FormatPageEventData)CloneModel(DeepClone);
        void ISCRFormatPageEventData.CopyTo(FormatPageEventData Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int PageNumber { get; set; }
    }
    public partial interface ISCRFormatSectionEventData { FormatSectionEventData Clone(bool DeepClone); void CopyTo(FormatSectionEventData Target, bool DeepCopy); string ClassName { get; } bool IsEndOfGroup { get; set; } bool IsRepeatGroupHeader { get; set; } bool IsStartOfGroup { get; set; } int SectionCode { get; set; } string SubreportName { get; set; } }
    public partial interface FormatSectionEventData : ISCRFormatSectionEventData { }
    public partial class FormatSectionEventDataClass : ModelObject, FormatSectionEventData
    {
        FormatSectionEventData ISCRFormatSectionEventData.Clone(bool DeepClone) => (FormatSectionEventData)CloneModel(DeepClone);
        void ISCRFormatSectionEventData.CopyTo(FormatSectionEventData Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool IsEndOfGroup { get; set; }
        public bool IsRepeatGroupHeader { get; set; }
        public bool IsStartOfGroup { get; set; }
        public int SectionCode { get; set; }
        public string SubreportName { get; set; }
    }
    public partial interface ISCRDataSet { DataSet Clone(bool DeepClone); void CopyTo(DataSet Target, bool DeepCopy); string ClassName { get; } }
    public partial interface DataSet : ISCRDataSet { }
    public partial class DataSetClass : ModelObject, DataSet
    {
        DataSet ISCRDataSet.Clone(bool DeepClone) => (DataSet)CloneModel(DeepClone);
        void ISCRDataSet.CopyTo(DataSet Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
}
