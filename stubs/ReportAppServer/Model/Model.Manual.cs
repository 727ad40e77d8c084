// Stand-in for the report application server's type library: the members of the model that are more
// than get/set properties (property bags, long names, result info, the kind each field class starts with).
// See gen.py for the rest.
using System;
using System.Collections;
using System.Collections.Generic;
using AlraLios.ReportAppServer.CommonObjectModel;

namespace AlraLios.ReportAppServer.DataDefModel
{
    public partial interface ISCRPropertyBag : IEnumerable
    {
        object this[object PropertyID] { get; set; }
        int Count { get; }
        Strings PropertyIDs { get; }
        void Add(object PropertyID, object Value);
        bool Contains(object PropertyID);
        void Remove(object PropertyID);
        void RemoveAll();
    }

    public partial class PropertyBagClass
    {
        // Ids are kept in the order they were added; lookups ignore case like the server's bags.
        List<KeyValuePair<string, object>> bag = new List<KeyValuePair<string, object>>();

        int IndexOf(object id)
        {
            var key = Convert.ToString(id);
            return bag.FindIndex(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public object this[object PropertyID]
        {
            get { int i = IndexOf(PropertyID); return i < 0 ? null : bag[i].Value; }
            set { int i = IndexOf(PropertyID); if (i < 0) Add(PropertyID, value); else bag[i] = new KeyValuePair<string, object>(bag[i].Key, value); }
        }
        public int Count => bag.Count;
        public Strings PropertyIDs
        {
            get { var s = new StringsClass(); foreach (var p in bag) s.Add(p.Key); return s; }
        }
        public void Add(object PropertyID, object Value)
        {
            if (IndexOf(PropertyID) >= 0) throw new ArgumentException("The property bag already holds " + PropertyID);
            bag.Add(new KeyValuePair<string, object>(Convert.ToString(PropertyID), Value));
        }
        public bool Contains(object PropertyID) => IndexOf(PropertyID) >= 0;
        public void Remove(object PropertyID) { int i = IndexOf(PropertyID); if (i >= 0) bag.RemoveAt(i); }
        public void RemoveAll() => bag.Clear();
        public IEnumerator GetEnumerator() { foreach (var p in bag) yield return p.Key; }
    }

    public partial interface ISCRField
    {
        string get_LongName(int Locale);
        string get_ShortName(int Locale);
    }

    public partial class FieldClass
    {
        // The long name is the qualified name the formula language uses ({Table.Field}, {@Formula}, {?Param}).
        public virtual string get_LongName(int Locale) => FormulaForm ?? Name;
        public virtual string get_ShortName(int Locale) => Name;
    }

    // A field's kind is that of its class, as the server's fields have it; a report file need not write it.
    public partial class DBFieldClass { public DBFieldClass() { Kind = CrFieldKindEnum.crFieldKindDatabase; } }
    public partial class FormulaFieldClass { public FormulaFieldClass() { Kind = CrFieldKindEnum.crFieldKindFormula; } }
    public partial class ParameterFieldClass { public ParameterFieldClass() { Kind = CrFieldKindEnum.crFieldKindParameter; } }
    public partial class SpecialFieldClass { public SpecialFieldClass() { Kind = CrFieldKindEnum.crFieldKindSpecial; } }
    public partial class SummaryFieldClass { public SummaryFieldClass() { Kind = CrFieldKindEnum.crFieldKindSummary; } }
    public partial class GroupNameFieldClass { public GroupNameFieldClass() { Kind = CrFieldKindEnum.crFieldKindGroupName; } }
    public partial class RunningTotalFieldClass { public RunningTotalFieldClass() { Kind = CrFieldKindEnum.crFieldKindRunningTotal; } }
    public partial class SQLExpressionFieldClass { public SQLExpressionFieldClass() { Kind = CrFieldKindEnum.crFieldKindSQLExpression; } }
}

namespace AlraLios.ReportAppServer.DataDefModel
{
    /// <summary>The wrapper of an ADO.NET DataSet that 032's AdoNetDataSetWrapper implements.</summary>
    public interface ISCRAdoNetDataSetWrapper
    {
        string ClassName { get; }
        object DotNetDataSet { get; set; }
        string Xml { get; set; }
        ISCRAdoNetDataSetWrapper Clone(bool DeepClone);
        void CopyTo(ISCRAdoNetDataSetWrapper copy, bool DeepCopy);
        bool Equals(ISCRAdoNetDataSetWrapper other);
    }
}

namespace AlraLios.ReportAppServer.DataDefModel
{
    public partial class RecordClass
    {
        public void Insert(int Index, ref object Item) => Insert(Index, Item);
    }
}

namespace AlraLios.ReportAppServer.DataDefModel
{
    public partial interface ISCRField
    {
        string get_LongName(CeLocale Locale);
    }

    public partial class FieldClass
    {
        public virtual string get_LongName(CeLocale Locale) => get_LongName((int)Locale);
    }

    public partial interface ISCRFields
    {
        int Find(string Name, CrFieldDisplayNameTypeEnum DisplayNameType, CeLocale Locale);
    }

    public partial class FieldsClass
    {
        // The index of the first field of that name, -1 when there is none.
        public int Find(string Name, CrFieldDisplayNameTypeEnum DisplayNameType, CeLocale Locale)
            => items.FindIndex(f => string.Equals(f.get_ShortName((int)Locale), Name, StringComparison.OrdinalIgnoreCase));
    }

    public partial interface ISCRFilter
    {
        string ComputeText();
    }

    public partial class FilterClass
    {
        // The formula text of the filter; null when none is set.
        public string ComputeText() => string.IsNullOrEmpty(FreeEditingText) ? null : FreeEditingText;
    }
}

namespace AlraLios.ReportAppServer.ReportDefModel
{
    public partial interface ISCRAreas { Area this[string Name] { get; } }

    public partial class AreasClass
    {
        public Area this[string Name] => items.Find(a => a.Name == Name);
    }

    public partial interface ISCRSections { Section this[string Name] { get; } }

    public partial class SectionsClass
    {
        public Section this[string Name] => items.Find(s => s.Name == Name);
    }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("6C3E5A10-2B7D-4E55-9D1A-0F4B3C2A1E01"), System.Runtime.InteropServices.CoClass(typeof(ParagraphClass))]
    public partial interface Paragraph { }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("6C3E5A10-2B7D-4E55-9D1A-0F4B3C2A1E02"), System.Runtime.InteropServices.CoClass(typeof(ParagraphTextElementClass))]
    public partial interface ParagraphTextElement { }
}

namespace AlraLios.ReportAppServer.ReportDefModel
{
    public partial class PictureObjectClass
    {
        /// <summary>The picture's image file, relative to the report's folder: how the stand-in's XML format holds a picture.</summary>
        public string PictureFile { get; set; }
    }
}
