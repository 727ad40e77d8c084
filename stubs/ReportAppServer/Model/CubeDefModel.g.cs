// Stand-in for the report application server's type library (CubeDefModel): the plain managed data model
// of the stand-in engine in stubs/ReportAppServer. Written by gen.py from model.spec; only the
// members that the parts use.
using System;
using System.Collections;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.CommonObjectModel;
namespace AlraLios.ReportAppServer.CubeDefModel
{
    public enum CrDateHierarchyOptionsEnum { crDateHierarchyOptionsYear = 1, crDateHierarchyOptionsQuarter = 2, crDateHierarchyOptionsMonth = 4, crDateHierarchyOptionsDay = 8 }
    public partial interface ISCRMeasure { Measure Clone(bool DeepClone); void CopyTo(Measure Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } ISCRField Field { get; set; } CrSummaryOperationEnum SummaryOperation { get; set; } }
    public partial interface Measure : ISCRMeasure { }
    public partial class MeasureClass : ModelObject, Measure
    {
        Measure ISCRMeasure.Clone(bool DeepClone) => (Measure)CloneModel(DeepClone);
        void ISCRMeasure.CopyTo(Measure Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public ISCRField Field { get; set; }
        public CrSummaryOperationEnum SummaryOperation { get; set; }
    }
    public partial interface ISCRMeasures : IEnumerable { Measures Clone(bool DeepClone); void CopyTo(Measures Target, bool DeepCopy); string ClassName { get; } Measure this[int Index] { get; set; } int Count { get; } void Add(Measure Item); void Remove(int Index); void Insert(int Index, Measure Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(Measure Item); }
    public partial interface Measures : ISCRMeasures { }
    public partial class MeasuresClass : ModelCollection<Measure>, Measures
    {
        Measures ISCRMeasures.Clone(bool DeepClone) => (Measures)CloneModel(DeepClone);
        void ISCRMeasures.CopyTo(Measures Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRHierarchyLevel { HierarchyLevel Clone(bool DeepClone); void CopyTo(HierarchyLevel Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } ISCRField Field { get; set; } }
    public partial interface HierarchyLevel : ISCRHierarchyLevel { }
    public partial class HierarchyLevelClass : ModelObject, HierarchyLevel
    {
        HierarchyLevel ISCRHierarchyLevel.Clone(bool DeepClone) => (HierarchyLevel)CloneModel(DeepClone);
        void ISCRHierarchyLevel.CopyTo(HierarchyLevel Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public ISCRField Field { get; set; }
    }
    public partial interface ISCRHierarchyLevels : IEnumerable { HierarchyLevels Clone(bool DeepClone); void CopyTo(HierarchyLevels Target, bool DeepCopy); string ClassName { get; } HierarchyLevel this[int Index] { get; set; } int Count { get; } void Add(HierarchyLevel Item); void Remove(int Index); void Insert(int Index, HierarchyLevel Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(HierarchyLevel Item); }
    public partial interface HierarchyLevels : ISCRHierarchyLevels { }
    public partial class HierarchyLevelsClass : ModelCollection<HierarchyLevel>, HierarchyLevels
    {
        HierarchyLevels ISCRHierarchyLevels.Clone(bool DeepClone) => (HierarchyLevels)CloneModel(DeepClone);
        void ISCRHierarchyLevels.CopyTo(HierarchyLevels Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRDimension { Dimension Clone(bool DeepClone); void CopyTo(Dimension Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } HierarchyLevels HierarchyLevels { get; set; } bool HasLevelAll { get; set; } string LevelAllName { get; set; } CrDateHierarchyOptionsEnum DateTimeOptions { get; set; } }
    public partial interface Dimension : ISCRDimension { }
    public partial class DimensionClass : ModelObject, Dimension
    {
        Dimension ISCRDimension.Clone(bool DeepClone) => (Dimension)CloneModel(DeepClone);
        void ISCRDimension.CopyTo(Dimension Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public HierarchyLevels HierarchyLevels { get; set; } = new HierarchyLevelsClass();
        public bool HasLevelAll { get; set; }
        public string LevelAllName { get; set; }
        public CrDateHierarchyOptionsEnum DateTimeOptions { get; set; }
    }
    public partial interface ISCRDimensions : IEnumerable { Dimensions Clone(bool DeepClone); void CopyTo(Dimensions Target, bool DeepCopy); string ClassName { get; } Dimension this[int Index] { get; set; } int Count { get; } void Add(Dimension Item); void Remove(int Index); void Insert(int Index, Dimension Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(Dimension Item); }
    public partial interface Dimensions : ISCRDimensions { }
    public partial class DimensionsClass : ModelCollection<Dimension>, Dimensions
    {
        Dimensions ISCRDimensions.Clone(bool DeepClone) => (Dimensions)CloneModel(DeepClone);
        void ISCRDimensions.CopyTo(Dimensions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRCubeDefinition { CubeDefinition Clone(bool DeepClone); void CopyTo(CubeDefinition Target, bool DeepCopy); string ClassName { get; } Measures Measures { get; set; } Dimensions Dimensions { get; set; } }
    public partial interface CubeDefinition : ISCRCubeDefinition { }
    public partial class CubeDefinitionClass : ModelObject, CubeDefinition
    {
        CubeDefinition ISCRCubeDefinition.Clone(bool DeepClone) => (CubeDefinition)CloneModel(DeepClone);
        void ISCRCubeDefinition.CopyTo(CubeDefinition Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public Measures Measures { get; set; } = new MeasuresClass();
        public Dimensions Dimensions { get; set; } = new DimensionsClass();
    }
}
