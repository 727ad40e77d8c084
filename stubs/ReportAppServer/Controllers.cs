// Stand-in for the report application server's controllers (025's *ControllerClass coclasses): each
// handler changes the client document's report model for real, and StandInProxy exposes it as the
// controller interfaces. Only the members that the parts and jobs call are here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.CubeDefModel;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.StandIn
{
    /// <summary>
    /// Each Handler subclass wraps one client document and edits its data definition, database
    /// tables and layout in place, and Def calls Doc.CheckOpen before handing out the definition.
    /// Most controller properties build a fresh handler on each access and pass it through
    /// StandInProxy.Wrap, cast to the matching controller interface, so a handler keeps no state
    /// beyond its document (FilterHandler also keeps which filter it edits). Changes that need the
    /// report's rows, a selection formula or a formula field, are tried through ReportEngine and
    /// refused when that fails, with any old value kept; a logon or parameter value still to come
    /// counts as no failure. IndexOf finds items by reference, by name when given a string or by
    /// position when given an int, and throws ArgumentException when none matches.
    /// </summary>
    public abstract class Handler
    {
        protected readonly ReportClientDocumentClass Doc;
        protected Handler(ReportClientDocumentClass doc) { Doc = doc; }
        protected DataDefinitionClass Def { get { Doc.CheckOpen(); return Doc.Definition; } }

        protected static int IndexOf(System.Collections.IEnumerable items, object item, Func<object, string> name)
        {
            int i = 0;
            foreach (var x in items)
            {
                if (ReferenceEquals(x, item) || (item is string s && name(x) == s) || (item is int n && n == i)) return i;
                i++;
            }
            throw new ArgumentException("The report has no " + item + ".");
        }

        /// <summary>Whether the engine's error is a logon or a parameter value still to come, which a formula waits for.</summary>
        protected static bool StillToCome(System.Runtime.InteropServices.COMException e) =>
            e.ErrorCode == (int)CrErrorCodeEnum.crErrMissingParameterValueError || e.ErrorCode == (int)CrErrorCodeEnum.crErrDBLogonFailed;

        public void Advise(object pVal) { }
        public void Unadvise(object pVal) { }
        public void BeginTransaction() { }
        public void EndTransaction() { }
    }

    public class DataDefHandler : Handler
    {
        public DataDefHandler(ReportClientDocumentClass doc) : base(doc) { }
        public DataDefinition DataDefinition => Def;
        public DatabaseController DatabaseController => Doc.DatabaseController;
        public GroupController GroupController => (GroupController)StandInProxy.Wrap(new GroupHandler(Doc));
        public FormulaFieldController FormulaFieldController => (FormulaFieldController)StandInProxy.Wrap(new FormulaFieldHandler(Doc));
        public ParameterFieldController ParameterFieldController => (ParameterFieldController)StandInProxy.Wrap(new ParameterFieldHandler(Doc));
        public FilterController RecordFilterController => (FilterController)StandInProxy.Wrap(new FilterHandler(Doc, d => d.RecordFilter, true));
        public FilterController GroupFilterController => (FilterController)StandInProxy.Wrap(new FilterHandler(Doc, d => d.GroupFilter, true));
        public FilterController SavedDataFilterController => (FilterController)StandInProxy.Wrap(new FilterHandler(Doc, d => d.SavedDataFilter, false));
        public ResultFieldController ResultFieldController => (ResultFieldController)StandInProxy.Wrap(new ResultFieldHandler(Doc));

        public ISCRField FindFieldByFormulaForm(string bsFormulaForm)
        {
            foreach (var fields in new[] { Def.ResultFields, Def.FormulaFields, Def.ParameterFields, Def.SummaryFields })
                foreach (ISCRField f in fields)
                    if (string.Equals(f.FormulaForm, bsFormulaForm, StringComparison.OrdinalIgnoreCase)) return f;
            // A table that names no fields (as a report file's) has those of its rows, as AddTable gives it.
            foreach (ISCRTable t in Doc.Db.Tables)
                foreach (ISCRField f in t.DataFields?.Count > 0 || Doc.Data.Tables[t.Name] == null ? t.DataFields ?? new FieldsClass() : DatabaseHandler.FieldsOf(Doc.Data.Tables[t.Name], t.Alias ?? t.Name))
                    if (string.Equals(f.FormulaForm, bsFormulaForm, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }
    }

    public class DatabaseHandler : Handler
    {
        public DatabaseHandler(ReportClientDocumentClass doc) : base(doc) { }

        public void AddTable(ISCRTable Table, object RelatedTableLinks)
        {
            Doc.CheckOpen();
            var alias = Table.Alias ?? Table.Name;
            if (Doc.Db.Tables.Cast<ISCRTable>().Any(t => (t.Alias ?? t.Name) == alias))
                throw new ArgumentException("The report already has a table " + alias + ".");
            var copy = Table.Clone(true);
            copy.Alias = alias;
            // The table's fields are those of its rows when the caller names none.
            if ((copy.DataFields == null || copy.DataFields.Count == 0) && Doc.Data.Tables[copy.Name] != null)
                copy.DataFields = FieldsOf(Doc.Data.Tables[copy.Name], alias);
            Doc.Db.Tables.Add(copy);
            if (RelatedTableLinks is TableLinks links)
                foreach (TableLink l in links) AddTableLink(l);
        }

        public void RemoveTable(string TableAlias)
        {
            Doc.CheckOpen();
            var i = IndexOf(Doc.Db.Tables, TableAlias, t => ((ISCRTable)t).Alias);
            Doc.Db.Tables.Remove(i);
            for (int j = Doc.Db.TableLinks.Count - 1; j >= 0; j--)
                if (Doc.Db.TableLinks[j].SourceTableAlias == TableAlias || Doc.Db.TableLinks[j].TargetTableAlias == TableAlias)
                    Doc.Db.TableLinks.Remove(j);
        }

        public void AddTableLink(TableLink TableLink)
        {
            Doc.CheckOpen();
            foreach (var alias in new[] { TableLink.SourceTableAlias, TableLink.TargetTableAlias })
                if (!Doc.Db.Tables.Cast<ISCRTable>().Any(t => t.Alias == alias))
                    throw new ArgumentException("The report has no table " + alias + " to link.");
            if (TableLink.SourceFields.Count == 0 || TableLink.SourceFields.Count != TableLink.TargetFields.Count)
                throw new ArgumentException("A table link joins as many source fields as target fields, at least one.");
            Doc.Db.TableLinks.Add(TableLink.Clone(true));
        }

        public void RemoveTableLink(TableLink TableLink)
        {
            Doc.CheckOpen();
            for (int j = 0; j < Doc.Db.TableLinks.Count; j++)
            {
                var l = Doc.Db.TableLinks[j];
                if (l.SourceTableAlias == TableLink.SourceTableAlias && l.TargetTableAlias == TableLink.TargetTableAlias) { Doc.Db.TableLinks.Remove(j); return; }
            }
            throw new ArgumentException("The report has no such table link.");
        }

        public TableLink FindTableLink(object fromTable, object toTable) =>
            Doc.Db.TableLinks.Cast<TableLink>().FirstOrDefault(l => l.SourceTableAlias == Alias(fromTable) && l.TargetTableAlias == Alias(toTable));

        static string Alias(object t) => t is ISCRTable table ? table.Alias : Convert.ToString(t);

        /// <summary>
        /// Hands the report the rows of an ADO.NET DataSet (also wrapped by 032's AdoNetDataSetWrapper),
        /// DataTable, DataView or list of objects (a column per public property, as 032's DataSetConverter
        /// turns them into a table); with a table alias only that table's rows change.
        /// </summary>
        public void SetDataSource(object DataSource, string OldTableAlias, string NewTableName)
        {
            Doc.CheckOpen();
            if (DataSource is ISCRAdoNetDataSetWrapper w) DataSource = w.DotNetDataSet;
            if (DataSource is System.Data.DataSet ds)
            {
                if (string.IsNullOrEmpty(OldTableAlias))
                {
                    Doc.Data = ds.Copy();
                    Doc.DataFile = null;
                    StandInServer.Register(Doc);
                    return;
                }
                DataSource = ds.Tables[string.IsNullOrEmpty(NewTableName) ? OldTableAlias : NewTableName] ?? ds.Tables[0];
            }
            if (DataSource is DataView dv) DataSource = dv.ToTable();
            else if (DataSource is System.Collections.IEnumerable list) DataSource = ObjectRows(list);
            if (!(DataSource is DataTable dt)) throw new ArgumentException("The stand-in report engine takes its rows from an ADO.NET DataSet, DataTable or DataView, or a list of objects.");
            var table = Doc.Db.Tables.Cast<ISCRTable>().FirstOrDefault(t => t.Alias == OldTableAlias)
                ?? throw new ArgumentException("The report has no table " + OldTableAlias + ".");
            var copy = dt.Copy();
            copy.TableName = table.Name;
            if (Doc.Data.Tables.Contains(table.Name)) Doc.Data.Tables.Remove(table.Name);
            Doc.Data.Tables.Add(copy);
            (Doc.Parent ?? Doc).DataFile = null; // the rows handed in stay (a refresh reads no data file over them)
            StandInServer.Register(Doc);
        }

        public void AddDataSource(object DataSource) => SetDataSource(DataSource, "", "");

        /// <summary>A table of the objects of a list: a column per public property of its item type.</summary>
        static DataTable ObjectRows(System.Collections.IEnumerable list)
        {
            var items = list.Cast<object>().ToList();
            var type = list.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0] ?? items.FirstOrDefault()?.GetType() ?? typeof(object);
            var properties = type.GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToList();
            var table = new DataTable();
            foreach (var p in properties) table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var o in items) table.Rows.Add(properties.Select(p => p.GetValue(o, null) ?? DBNull.Value).ToArray());
            return table;
        }

        /// <summary>The user and password every table of the report logs on to its database with.</summary>
        public void logon(string UserName, string Password)
        {
            Doc.CheckOpen();
            foreach (ISCRTable t in Doc.Db.Tables)
            {
                if (t.ConnectionInfo == null) t.ConnectionInfo = new ConnectionInfoClass();
                t.ConnectionInfo.UserName = UserName;
                t.ConnectionInfo.Password = Password;
            }
        }

        /// <summary>
        /// The user and password that the tables on the server and database log on with. A table's server
        /// and database are those its connection info keeps (CRQE: QE_ServerDescription and QE_DatabaseName,
        /// else Server Name and Database Name); a table that names no database reads the report's data, under
        /// the name the logon prompt gives it. An empty server or database name matches any.
        /// </summary>
        public void LogonEx(string ServerName, string DatabaseName, string UserName, string Password)
        {
            Doc.CheckOpen();
            foreach (ISCRTable t in Doc.Db.Tables)
            {
                var c = t.ConnectionInfo ?? (t.ConnectionInfo = new ConnectionInfoClass());
                bool qe = c.Kind == CrConnectionInfoKindEnum.crConnectionInfoKindCRQE;
                var server = Convert.ToString(c.Attributes[qe ? "QE_ServerDescription" : "Server Name"]);
                var database = Convert.ToString(c.Attributes[qe ? "QE_DatabaseName" : "Database Name"]);
                if (database == "") database = Doc.DatabaseName;
                if ((string.IsNullOrEmpty(ServerName) || string.Equals(ServerName, server, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(DatabaseName) || string.Equals(DatabaseName, database, StringComparison.OrdinalIgnoreCase)))
                {
                    c.UserName = UserName;
                    c.Password = Password;
                }
            }
        }

        /// <summary>The table of the alias connects (server, database, user and password) as the connection info says.</summary>
        public void ModifyTableConnectionInfo(string TableAlias, ConnectionInfo NewConnectionInfo)
        {
            Doc.CheckOpen();
            var table = Doc.Db.Tables.Cast<ISCRTable>().FirstOrDefault(t => t.Alias == TableAlias)
                ?? throw new ArgumentException("The report has no table " + TableAlias + ".");
            table.ConnectionInfo = NewConnectionInfo.Clone(true);
        }

        internal static Fields FieldsOf(DataTable t, string alias)
        {
            var fields = new FieldsClass();
            foreach (DataColumn c in t.Columns)
                fields.Add(new DBFieldClass { Name = c.ColumnName, TableAlias = alias, HeadingText = c.ColumnName, FormulaForm = "{" + alias + "." + c.ColumnName + "}", Type = ValueType(c.DataType) });
            return fields;
        }

        internal static CrFieldValueTypeEnum ValueType(Type t)
        {
            if (t == typeof(string)) return CrFieldValueTypeEnum.crFieldValueTypeStringField;
            if (t == typeof(bool)) return CrFieldValueTypeEnum.crFieldValueTypeBooleanField;
            if (t == typeof(DateTime)) return CrFieldValueTypeEnum.crFieldValueTypeDateTimeField;
            if (t == typeof(int) || t == typeof(short) || t == typeof(long)) return CrFieldValueTypeEnum.crFieldValueTypeInt32sField;
            if (t == typeof(decimal)) return CrFieldValueTypeEnum.crFieldValueTypeCurrencyField;
            return CrFieldValueTypeEnum.crFieldValueTypeNumberField;
        }
    }

    public class GroupHandler : Handler
    {
        public GroupHandler(ReportClientDocumentClass doc) : base(doc) { }

        public int Add(int IndexToAdd, Group Group)
        {
            if (!CanGroupOn(Group.ConditionField)) throw new ArgumentException("The report can't group on " + Group.ConditionField?.FormulaForm + ".");
            if (IndexToAdd < 0 || IndexToAdd > Def.Groups.Count) IndexToAdd = Def.Groups.Count;
            Def.Groups.Insert(IndexToAdd, Group.Clone(true));
            return IndexToAdd;
        }

        public void Remove(object Group) => Def.Groups.Remove(IndexOf(Def.Groups, Group is ISCRGroup g ? FindGroup(g.ConditionField) : Group, x => ((ISCRGroup)x).ConditionField?.Name));

        public bool CanGroupOn(ISCRField Field) => Field is ISCRDBField || Field is ISCRFormulaField;

        public void Modify(object OldGroup, Group NewGroup)
        {
            if (!CanGroupOn(NewGroup.ConditionField)) throw new ArgumentException("The report can't group on " + NewGroup.ConditionField?.FormulaForm + ".");
            int i = IndexOf(Def.Groups, OldGroup is ISCRGroup g ? FindGroup(g.ConditionField) : OldGroup, x => ((ISCRGroup)x).ConditionField?.Name);
            Def.Groups[i] = NewGroup.Clone(true);
        }

        public Group FindGroup(ISCRField ConditionField) =>
            (Group)Def.Groups.Cast<ISCRGroup>().FirstOrDefault(g => g.ConditionField?.FormulaForm == ConditionField?.FormulaForm);
    }

    public class FilterHandler : Handler
    {
        readonly Func<DataDefinitionClass, Filter> which;
        readonly bool selects;
        public FilterHandler(ReportClientDocumentClass doc, Func<DataDefinitionClass, Filter> which, bool selects) : base(doc) { this.which = which; this.selects = selects; }
        Filter Current => which(Def);

        public string GetFormulaText() => Current?.FreeEditingText ?? "";

        /// <summary>
        /// Sets the selection formula; a record or group selection formula that ADO.NET can't work out is
        /// refused and the old one kept. Missing rows, logons or parameter values don't refuse it: they
        /// can come later.
        /// </summary>
        public void SetFormulaText(string newText)
        {
            var filter = Current;
            var old = filter.FreeEditingText;
            filter.FreeEditingText = newText;
            if (!selects || string.IsNullOrEmpty(newText)) return;
            try { ReportEngine.Run(Doc); }
            catch (InvalidExpressionException e)
            {
                filter.FreeEditingText = old;
                throw new ArgumentException("The selection formula is not valid: " + e.Message, e);
            }
            catch (InvalidOperationException) { }
            catch (System.Runtime.InteropServices.COMException e) when (StillToCome(e)) { }
        }

        public void Modify(Filter NewFilter) => SetFormulaText(NewFilter.FreeEditingText);

        public bool CanFilterOn(ISCRField Field) => Field is ISCRDBField || Field is ISCRFormulaField || Field is ISCRParameterField;
    }

    public class ParameterFieldHandler : Handler
    {
        public ParameterFieldHandler(ReportClientDocumentClass doc) : base(doc) { }

        public int Add(ParameterField ParameterField)
        {
            if (Def.ParameterFields.Cast<ISCRField>().Any(f => f.Name == ParameterField.Name))
                throw new ArgumentException("The report already has a parameter " + ParameterField.Name + ".");
            var copy = ParameterField.Clone(true);
            copy.Kind = CrFieldKindEnum.crFieldKindParameter;
            copy.FormulaForm = "{?" + copy.Name + "}";
            Def.ParameterFields.Add(copy);
            return Def.ParameterFields.Count - 1;
        }

        public void Remove(object ParameterField) => Def.ParameterFields.Remove(IndexOf(Def.ParameterFields, ParameterField is ISCRField f ? f.Name : ParameterField, x => ((ISCRField)x).Name));

        /// <summary>The parameter of the report (empty: this one) gets the values.</summary>
        public void SetCurrentValues(string ReportName, string ParameterFieldName, Values Values)
        {
            var def = string.IsNullOrEmpty(ReportName) || ReportName == (Doc as SubreportClientDocumentClass)?.Name ? Def
                : Doc.Subreports.FirstOrDefault(s => s.Name == ReportName)?.Definition ?? throw new ArgumentException("The report has no subreport " + ReportName + ".");
            var p = def.ParameterFields.Cast<ISCRField>().OfType<ISCRParameterField>().FirstOrDefault(f => f.Name == ParameterFieldName)
                ?? throw new ArgumentException("The report has no parameter " + ParameterFieldName + ".");
            if (Values.Count > 1 && !p.AllowMultiValue) throw new ArgumentException("The parameter " + ParameterFieldName + " takes one value.");
            // The parameter keeps each value converted to its type (read with the invariant culture), not its text.
            var values = Values.Clone(true);
            foreach (var v in values.Cast<object>().OfType<ISCRParameterFieldDiscreteValue>().Where(v => v.Value != null))
                try { v.Value = Convert.ChangeType(v.Value, ReportEngine.NetType(p.Type), CultureInfo.InvariantCulture); }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                { throw new ArgumentException("The value " + v.Value + " does not fit the parameter " + ParameterFieldName + "."); }
            p.CurrentValues = values;
        }

        public void SetCurrentValue(string ReportName, string fieldName, object Value)
        {
            var values = new ValuesClass();
            values.Add(new ParameterFieldDiscreteValueClass { Value = Value });
            SetCurrentValues(ReportName, fieldName, values);
        }
    }

    public class FormulaFieldHandler : Handler
    {
        public FormulaFieldHandler(ReportClientDocumentClass doc) : base(doc) { }

        public int Add(FormulaField FormulaField)
        {
            if (Def.FormulaFields.Cast<ISCRField>().Any(f => f.Name == FormulaField.Name))
                throw new ArgumentException("The report already has a formula " + FormulaField.Name + ".");
            var copy = FormulaField.Clone(true);
            copy.Kind = CrFieldKindEnum.crFieldKindFormula;
            copy.FormulaForm = "{@" + copy.Name + "}";
            var error = Check(copy);
            if (error != "") throw new ArgumentException(error);
            Def.FormulaFields.Add(copy);
            return Def.FormulaFields.Count - 1;
        }

        public int AddByName(string formulaName, string formulaText, CrFormulaSyntaxEnum FormulaSyntax) =>
            Add(new FormulaFieldClass { Name = formulaName, Text = formulaText, Syntax = FormulaSyntax, Type = CrFieldValueTypeEnum.crFieldValueTypeNumberField });

        public void Remove(object FormulaField) => Def.FormulaFields.Remove(IndexOf(Def.FormulaFields, FormulaField is ISCRField f ? f.Name : FormulaField, x => ((ISCRField)x).Name));

        public void Modify(object OldFormulaField, FormulaField NewFormulaField)
        {
            int i = IndexOf(Def.FormulaFields, OldFormulaField is ISCRField f ? f.Name : OldFormulaField, x => ((ISCRField)x).Name);
            var copy = NewFormulaField.Clone(true);
            copy.Kind = CrFieldKindEnum.crFieldKindFormula;
            copy.FormulaForm = "{@" + copy.Name + "}";
            var old = Def.FormulaFields[i];
            Def.FormulaFields.Remove(i);
            var error = Check(copy);
            Def.FormulaFields.Insert(i, error == "" ? copy : old);
            if (error != "") throw new ArgumentException(error);
        }

        /// <summary>An empty string when the formula works out over the report's rows, else the reason it doesn't
        /// (a logon or parameter values still to come are none, as for a selection formula).</summary>
        public string Check(FormulaField FormulaField)
        {
            try
            {
                var t = ReportEngine.Join(Doc);
                if (!t.Columns.Contains("@" + FormulaField.Name))
                    t.Columns.Add("@" + FormulaField.Name, ReportEngine.NetType(FormulaField.Type), ReportEngine.Translate(FormulaField.Text, Doc));
                return "";
            }
            catch (System.Runtime.InteropServices.COMException e) when (StillToCome(e)) { return ""; }
            catch (Exception e) { return e.Message; }
        }

        public bool CanSupportSyntax(CrFormulaSyntaxEnum FormulaSyntax) => FormulaSyntax == CrFormulaSyntaxEnum.crFormulaSyntaxRaltaNix;
    }

    public class ResultFieldHandler : Handler
    {
        public ResultFieldHandler(ReportClientDocumentClass doc) : base(doc) { }
        public int Add(int IndexToAdd, ISCRField Field)
        {
            if (IndexToAdd < 0 || IndexToAdd > Def.ResultFields.Count) IndexToAdd = Def.ResultFields.Count;
            Def.ResultFields.Insert(IndexToAdd, Field.Clone(true));
            return IndexToAdd;
        }
        // A field by its formula form, which names its table too (two tables' fields may share a name); else by name or index.
        public void Remove(object Field) => Def.ResultFields.Remove(Field is ISCRField f
            ? IndexOf(Def.ResultFields, f.FormulaForm, x => ((ISCRField)x).FormulaForm)
            : IndexOf(Def.ResultFields, Field, x => ((ISCRField)x).Name));
    }

    public class RowsetHandler : Handler
    {
        public RowsetHandler(ReportClientDocumentClass doc) : base(doc) { }

        /// <summary>The records of a group (all records for an empty path), one value per field of the metadata.</summary>
        public Rowset GetRowset(ISCRGroupPath GroupPath, RowsetMetaData MetaData)
        {
            Doc.CheckOpen();
            var rows = ReportEngine.RowsOf(Doc, ReportEngine.Run(Doc), GroupPath);
            var fields = MetaData != null && MetaData.DataFields.Count > 0 ? MetaData.DataFields : Def.ResultFields;
            var rowset = new RowsetClass { TotalRecordCount = rows.Length, IsEOF = true };
            rowset.MetaData.DataFields = fields.Clone(true);
            foreach (var r in rows)
            {
                var record = new RecordClass();
                foreach (ISCRField f in fields) record.Add(r[ReportEngine.Column(f)] is DBNull ? null : r[ReportEngine.Column(f)]);
                rowset.Records.Add(record);
            }
            return rowset;
        }

        public TotallerNode GetTotallerNode(ISCRGroupPath GroupPath) { Doc.CheckOpen(); return ReportEngine.Totaller(Doc, GroupPath); }

        public TotallerNodes GetSubTotallerNodes(ISCRGroupPath ParentGroupPath) => GetTotallerNode(ParentGroupPath).Children;

        /// <summary>The distinct values of a field over all the report's rows, in order; Limit 0 gives all.</summary>
        public Values BrowseFieldValues(ISCRField Field, int Limit)
        {
            Doc.CheckOpen();
            // A database field's values come from its table; a formula's from the report's joined rows.
            IEnumerable<object> all;
            if (Field is ISCRDBField db)
            {
                var table = Doc.Db.Tables.Cast<ISCRTable>().FirstOrDefault(t => t.Alias == db.TableAlias) ?? throw new ArgumentException("The report has no table " + db.TableAlias + ".");
                all = Doc.Data.Tables[table.Name].Rows.Cast<DataRow>().Select(r => r[db.Name]);
            }
            else
            {
                var col = ReportEngine.Column(Field);
                all = ReportEngine.Join(Doc).Rows.Cast<DataRow>().Select(r => r[col]);
            }
            var values = new ValuesClass();
            var distinct = all.Where(v => !(v is DBNull)).Distinct().OrderBy(v => v);
            foreach (var v in Limit > 0 ? distinct.Take(Limit) : distinct)
                values.Add(new ParameterFieldDiscreteValueClass { Value = v });
            return values;
        }

        public bool CanBrowseField(ISCRField Field) => Field is ISCRDBField || Field is ISCRFormulaField;
        public void Refresh() { }
        public void ClearClientCaches() { }
    }

    public class ReportDefHandler : Handler
    {
        public ReportDefHandler(ReportClientDocumentClass doc) : base(doc) { }
        public ReportDefinition ReportDefinition { get { Doc.CheckOpen(); return Doc.Layout; } }
        public ReportObjectController ReportObjectController => (ReportObjectController)StandInProxy.Wrap(new ReportObjectHandler(Doc));
        public ReportSectionController ReportSectionController => (ReportSectionController)StandInProxy.Wrap(new ReportSectionHandler(Doc));
        public ReportAreaController ReportAreaController => (ReportAreaController)StandInProxy.Wrap(new ReportAreaHandler(Doc));
    }

    public class ReportAreaHandler : Handler
    {
        public ReportAreaHandler(ReportClientDocumentClass doc) : base(doc) { }

        public void SetProperty(ISCRArea Area, CrReportAreaPropertyEnum Property, object PropertyValue)
        {
            var area = Doc.Layout.Areas.Cast<ISCRArea>().FirstOrDefault(a => a.Name == Area.Name) ?? throw new ArgumentException("The report has no area " + Area.Name + ".");
            if (Property == CrReportAreaPropertyEnum.crReportAreaPropertyName) area.Name = (string)PropertyValue;
            else area.Format = ((ISCRAreaFormat)PropertyValue).Clone(true);
        }
    }

    public class ReportSectionHandler : Handler
    {
        public ReportSectionHandler(ReportClientDocumentClass doc) : base(doc) { }

        public void SetProperty(Section Section, CrReportSectionPropertyEnum Property, object PropertyValue)
        {
            var section = Doc.Layout.Areas.Cast<ISCRArea>().SelectMany(a => a.Sections.Cast<ISCRSection>()).FirstOrDefault(x => x.Name == Section.Name)
                ?? throw new ArgumentException("The report has no section " + Section.Name + ".");
            switch (Property)
            {
                case CrReportSectionPropertyEnum.crReportSectionPropertyName: section.Name = (string)PropertyValue; break;
                case CrReportSectionPropertyEnum.crReportSectionPropertyFormat: section.Format = ((ISCRSectionFormat)PropertyValue).Clone(true); break;
                case CrReportSectionPropertyEnum.crReportSectionPropertyHeight: section.Height = Convert.ToInt32(PropertyValue, CultureInfo.InvariantCulture); break;
            }
        }

        public void Add(Section Section, ISCRArea Area, int IndexToAdd)
        {
            var area = (ISCRArea)Doc.Layout.Areas.Cast<ISCRArea>().FirstOrDefault(a => a.Name == Area.Name)
                ?? throw new ArgumentException("The report has no area " + Area.Name + ".");
            var copy = Section.Clone(true);
            copy.Kind = area.Kind;
            if (IndexToAdd < 0 || IndexToAdd > area.Sections.Count) IndexToAdd = area.Sections.Count;
            area.Sections.Insert(IndexToAdd, copy);
        }

        public void Remove(Section Section)
        {
            foreach (ISCRArea a in Doc.Layout.Areas)
                for (int i = 0; i < a.Sections.Count; i++)
                    if (a.Sections[i].Name == Section.Name)
                    {
                        if (a.Sections.Count == 1) throw new InvalidOperationException("An area keeps at least one section.");
                        a.Sections.Remove(i);
                        return;
                    }
            throw new ArgumentException("The report has no section " + Section.Name + ".");
        }
    }

    public class ReportObjectHandler : Handler
    {
        public ReportObjectHandler(ReportClientDocumentClass doc) : base(doc) { }

        ISCRSection Find(string name) => Doc.Layout.Areas.Cast<ISCRArea>().SelectMany(a => a.Sections.Cast<ISCRSection>()).FirstOrDefault(s => s.Name == name);

        public void Add(ISCRReportObject ReportObject, Section Section, int nIndex)
        {
            var section = Find(Section.Name) ?? throw new ArgumentException("The report has no section " + Section.Name + ".");
            if (GetAllReportObjects().Cast<ISCRReportObject>().Any(o => o.Name == ReportObject.Name))
                throw new ArgumentException("The report already has an object " + ReportObject.Name + ".");
            if (nIndex < 0 || nIndex > section.ReportObjects.Count) nIndex = section.ReportObjects.Count;
            section.ReportObjects.Insert(nIndex, ReportObject.Clone(true));
        }

        public void Remove(ISCRReportObject ReportObject)
        {
            foreach (ISCRArea a in Doc.Layout.Areas)
                foreach (ISCRSection s in a.Sections)
                    for (int i = 0; i < s.ReportObjects.Count; i++)
                        if (s.ReportObjects[i].Name == ReportObject.Name) { s.ReportObjects.Remove(i); return; }
            throw new ArgumentException("The report has no object " + ReportObject.Name + ".");
        }

        public void Modify(ISCRReportObject OldObject, ISCRReportObject NewObject)
        {
            foreach (ISCRArea a in Doc.Layout.Areas)
                foreach (ISCRSection sec in a.Sections)
                    for (int i = 0; i < sec.ReportObjects.Count; i++)
                        if (sec.ReportObjects[i].Name == OldObject.Name) { sec.ReportObjects[i] = NewObject.Clone(true); return; }
            throw new ArgumentException("The report has no object " + OldObject.Name + ".");
        }

        public ReportObjects GetAllReportObjects()
        {
            var all = new ReportObjectsClass();
            foreach (ISCRArea a in Doc.Layout.Areas)
                foreach (ISCRSection s in a.Sections)
                    foreach (ISCRReportObject o in s.ReportObjects) all.Add(o);
            return all;
        }

        public ReportObjects GetReportObjectsByKind(CrReportObjectKindEnum nObjectKind)
        {
            var some = new ReportObjectsClass();
            foreach (ISCRReportObject o in GetAllReportObjects()) if (o.Kind == nObjectKind) some.Add(o);
            return some;
        }
    }

    public class PrintOutputHandler : Handler
    {
        public PrintOutputHandler(ReportClientDocumentClass doc) : base(doc) { }

        public ByteArray Export(CrReportExportFormatEnum exportFormat, int Reserved) => ExportEx(new ExportOptionsClass { ExportFormatType = exportFormat });

        public ByteArray ExportEx(ExportOptions exportOptions)
        {
            Doc.CheckOpen();
            return new ByteArrayClass { ByteArray = ReportExport.Export(Doc, exportOptions.ExportFormatType, exportOptions.FormatOptions) };
        }

        public PrintOptions GetPrintOptions() => ((ISCRPrintOptions)Doc.Print).Clone(true);
        public void ModifyPrintOptions(PrintOptions newVal) => Doc.Print = (PrintOptionsClass)newVal.Clone(true);
        public void ModifyPrinterName(string newVal) => Doc.Print.PrinterName = newVal;
        public void ModifyPaperOrientation(CrPaperOrientationEnum newVal) => Doc.Print.PaperOrientation = newVal;
        public void ModifyPageMargins(int left, int right, int top, int bottom)
        {
            Doc.Print.PageMargins = new PageMarginsClass { Left = left, Right = right, Top = top, Bottom = bottom };
        }

        /// <summary>Prints the report's pages (those of the options' page ranges) on its printer.</summary>
        public void PrintReport(PrintReportOptions options)
        {
            Doc.CheckOpen();
            var pages = new ReportPages(Doc, null);
            if (options == null || options.GetPrinterPageRangeCount() == 0) Print(Doc.Print.PrinterName, pages, 1, pages.Pages.Count);
            for (int i = 0; options != null && i < options.GetPrinterPageRangeCount(); i++)
            {
                options.GetNthPrinterPageRange(i, out var from, out var to);
                Print(Doc.Print.PrinterName, pages, from, to);
            }
        }

        /// <summary>
        /// Prints pages from to to (from 1) to the stand-in printer: the text of each page, a line for
        /// each of its sections and a form feed after it, goes to a file named after the printer in the
        /// printer folder (setting ALRALIOS_PRINTER_DIR, else a folder in the temp directory).
        /// </summary>
        internal static void Print(string printer, ReportPages pages, int from, int to)
        {
            var folder = Environment.GetEnvironmentVariable("ALRALIOS_PRINTER_DIR") ?? Path.Combine(Path.GetTempPath(), "AlraLiosPrinter");
            Directory.CreateDirectory(folder);
            if (string.IsNullOrEmpty(printer)) printer = "Default";
            var name = string.Concat(printer.Select(c => char.IsLetterOrDigit(c) ? c : '_')) + "-" + DateTime.Now.Ticks + ".txt";
            var text = new System.Text.StringBuilder();
            for (int n = Math.Max(1, from); n <= Math.Min(to, pages.Pages.Count); n++)
            {
                var page = new AlraLios.FenraBex.EPFPageObjectFactory.PageObjectFactory().GetPage(new MemoryStream(pages.Page(n)));
                for (int i = 0; i < page.SectionInstances.Count; i++)
                {
                    var objects = page.SectionInstances[i].ReportObjectInstances;
                    text.Append(string.Join("  ", Enumerable.Range(0, objects.Count).Select(k => objects[k].getObjectText()).Where(t => !string.IsNullOrEmpty(t)))).Append("\r\n");
                }
                text.Append('\f');
            }
            File.WriteAllText(Path.Combine(folder, name), text.ToString());
        }
    }

    /// <summary>The subreports that the report's subreport objects hold.</summary>
    public class SubreportHandler : Handler
    {
        public SubreportHandler(ReportClientDocumentClass doc) : base(doc) { }

        public Strings QuerySubreportNames()
        {
            Doc.CheckOpen();
            var names = new StringsClass();
            foreach (var sub in Doc.Subreports) names.Add(sub.Name);
            return names;
        }

        public ISCRSubreportClientDocument GetSubreport(string Name)
        {
            Doc.CheckOpen();
            return Doc.Subreports.FirstOrDefault(s => s.Name == Name) ?? throw new ArgumentException("The report has no subreport " + Name + ".");
        }
    }

    public class CubeDefHandler : Handler
    {
        public CubeDefHandler(ReportClientDocumentClass doc) : base(doc) { }
        CubeDefinition Cube => Def.CubeDefinition;

        public bool CanUseAsMeasureField(ISCRField Field) => Field.Type != CrFieldValueTypeEnum.crFieldValueTypeStringField && Field.Type != CrFieldValueTypeEnum.crFieldValueTypeBooleanField;
        public bool CanUseAsHierarchyLevelField(ISCRField Field) => Field is ISCRDBField || Field is ISCRFormulaField;

        public string MakeMeasureDefaultName(CrSummaryOperationEnum SummaryOperation, ISCRField Field) =>
            SummaryOperation.ToString().Replace("crSummaryOperation", "") + " of " + Field.Name;

        public int AddMeasure(ISCRField Field, CrSummaryOperationEnum SummaryOperation)
        {
            if (SummaryOperation != CrSummaryOperationEnum.crSummaryOperationCount && !CanUseAsMeasureField(Field))
                throw new ArgumentException(Field.Name + " can't be summed up as a measure.");
            Cube.Measures.Add(new MeasureClass { Name = MakeMeasureDefaultName(SummaryOperation, Field), Field = Field.Clone(true), SummaryOperation = SummaryOperation });
            return Cube.Measures.Count - 1;
        }

        public void RemoveMeasure(int Index) => Cube.Measures.Remove(Index);

        public int AddDimensionByField(ISCRField Field)
        {
            var level = new HierarchyLevelClass { Name = Field.Name, Field = Field.Clone(true) };
            return AddDimension(level);
        }

        public int AddDimension(HierarchyLevel HierarchyLevel)
        {
            if (!CanUseAsHierarchyLevelField(HierarchyLevel.Field)) throw new ArgumentException(HierarchyLevel.Name + " can't be a hierarchy level.");
            var dim = new DimensionClass { Name = HierarchyLevel.Name };
            dim.HierarchyLevels.Add(HierarchyLevel.Clone(true));
            Cube.Dimensions.Add(dim);
            return Cube.Dimensions.Count - 1;
        }

        public void RemoveDimension(int Index) => Cube.Dimensions.Remove(Index);

        public int AddHierarchyLevelByField(Dimension Dimension, int AtLevel, ISCRField Field)
        {
            var dim = Cube.Dimensions[FindDimension(Dimension)];
            if (AtLevel < 0 || AtLevel > dim.HierarchyLevels.Count) AtLevel = dim.HierarchyLevels.Count;
            dim.HierarchyLevels.Insert(AtLevel, new HierarchyLevelClass { Name = Field.Name, Field = Field.Clone(true) });
            return AtLevel;
        }

        public int FindMeasureByName(string MeasureName) => Cube.Measures.Cast<ISCRMeasure>().ToList().FindIndex(m => m.Name == MeasureName);
        public int FindDimensionByName(string DimensionName) => Cube.Dimensions.Cast<ISCRDimension>().ToList().FindIndex(d => d.Name == DimensionName);
        public int FindDimension(Dimension Dimension) => FindDimensionByName(Dimension.Name);
    }

    /// <summary>A report source over a client document: pages as EPF and the group tree as ETF, finding text
    /// and groups, exports and report info. A request whose TotallerNodeID names a group (a drill-down
    /// view) gets the pages of that group alone; one whose SubreportRequestContext names a subreport, the
    /// subreport's pages.</summary>
    public class ReportSourceHandler : Handler
    {
        public ReportSourceHandler(ReportClientDocumentClass doc) : base(doc) { }

        ReportPages Pages(ISCRRequestContext context)
        {
            Doc.CheckOpen();
            Apply(context);
            var request = (context as ISCRPageRequestContext)?.RequestContext ?? context;
            var view = request?.TotallerNodeID;
            // A subreport's pages: those of its rows that belong to the row of the main report whose
            // subreport object lies at the request's point of the main report's page.
            var sub = request?.SubreportRequestContext;
            if (sub != null && !string.IsNullOrEmpty(sub.SubreportName))
            {
                var band = new ReportPages(Doc, sub.TotallerNodeID?.GroupPath).SubreportBand(sub.PageNumber, sub.SubreportName, sub.XPosition, sub.YPosition);
                return new ReportPages(Doc.Subreports.First(d => d.Name == sub.SubreportName), view?.GroupPath, band.Row);
            }
            return new ReportPages(Doc, view?.GroupPath);
        }

        public object GetPage(PageRequestContext pPageRequestContext) =>
            new ByteArrayClass { ByteArray = Pages(pPageRequestContext).Page(pPageRequestContext.PageNumber) };

        /// <summary>The report parts that the request's ids name, PageSize records (all when 0) of page PageNumber.</summary>
        public object GetReportParts(ReportPartRequestContext reportPartContext)
        {
            var fetch = reportPartContext.ReportPartFetchOptions;
            int size = fetch?.PageSize ?? 0, page = Math.Max(1, fetch?.PageNumber ?? 1);
            var parts = reportPartContext.ReportPartIDs.Cast<ISCRReportPartID>().Select(id => (id.Name, id.DataContext)).ToList();
            return new ByteArrayClass { ByteArray = size == 0 && page > 1 ? new byte[0] : Pages(reportPartContext).Parts(parts, (page - 1) * size, size) };
        }

        /// <summary>The report's XML format names no part to show first.</summary>
        public ReportPartIDs GetInitialReportPart() => new ReportPartIDsClass();

        /// <summary>The page, from PageNumber on (back to page 1 when SearchMode is 0, as 051's converter gives a backward search), that holds the text; 0 if none does.</summary>
        public int FindText(FindTextRequestContext pFindTextRequestContext)
        {
            var pages = Pages(pFindTextRequestContext);
            int step = (int)pFindTextRequestContext.SearchMode == 0 ? -1 : 1;
            for (int n = Math.Max(1, pFindTextRequestContext.PageNumber); n >= 1 && n <= pages.Pages.Count; n += step)
            {
                int skip = 0;
                var page = new AlraLios.FenraBex.EPFPageObjectFactory.PageObjectFactory().GetPage(new System.IO.MemoryStream(pages.Page(n)));
                if (page.findString(pFindTextRequestContext.Text, ref skip)) return n;
            }
            return 0;
        }

        /// <summary>The first page of the group that the request's TotallerNodeID names; 0 if no page shows it.</summary>
        public int FindGroup(FindGroupRequestContext pFindGroupRequestContext) =>
            Pages(null).FindGroup(pFindGroupRequestContext.TotallerNodeID?.GroupPath);

        public object GetTotaller(TotallerRequestContext pTotallerRequestContext)
        {
            Doc.CheckOpen();
            Apply(pTotallerRequestContext);
            return new ByteArrayClass { ByteArray = TslvWriter.GroupTree(ReportEngine.Totaller(Doc, new GroupPathClass()), Doc.Definition.Groups.Count) };
        }

        public object Export(ExportOptions pExportOptions, RequestContext pRequestContext)
        {
            Doc.CheckOpen();
            Apply(pRequestContext);
            return new ByteArrayClass { ByteArray = ReportExport.Export(Doc, pExportOptions.ExportFormatType, pExportOptions.FormatOptions) };
        }

        public ExportOptionsList GetAvailableExportFormats() => Doc.GetAvailableExportFormats();

        public int GetLastPageNumber(RequestContext pRequestContext) => Pages(pRequestContext).Pages.Count;

        public ReportInfo GetReportInfo(RequestContext pRequestContext) =>
            new ReportInfoClass { PageCount = GetLastPageNumber(pRequestContext), RecordCount = ReportEngine.Run(Doc).Length };

        public void Refresh() => Doc.RefreshReportDocument();

        /// <summary>Takes the database logons, parameter values and record selection formula that the request's report state carries, and its view-time selection formula.</summary>
        void Apply(ISCRRequestContext context)
        {
            var state = ((context as ISCRPageRequestContext)?.RequestContext ?? context)?.ReportStateInfo;
            if (state == null) return;
            LogOnDatabases(state.DatabaseLogOnInfos);
            SetParameterFieldCurrentValues(state.ParameterFields);
            Doc.SelectionFilter = state.SelectionFormula;
            Doc.ViewTimeFilter = state.ViewTimeSelectionFormula;
        }

        /// <summary>Logs the tables of the report and its subreports on as the first logon that names a user (the tables share the report's database).</summary>
        public void LogOnDatabases(ConnectionInfos pDatabaseLogOnInfos)
        {
            var logon = pDatabaseLogOnInfos?.Cast<ConnectionInfo>().FirstOrDefault(c => !string.IsNullOrEmpty(c?.UserName));
            if (logon != null) foreach (var d in new[] { Doc }.Concat(Doc.Subreports)) new DatabaseHandler(d).logon(logon.UserName, logon.Password);
        }

        /// <summary>Gives the report's parameters the current values of those fields that carry some.</summary>
        public void SetParameterFieldCurrentValues(Fields pParameterFields)
        {
            foreach (var f in (pParameterFields ?? new FieldsClass()).Cast<ISCRField>().OfType<ISCRParameterField>())
                if (f.CurrentValues != null && f.CurrentValues.Count > 0)
                    new ParameterFieldHandler(Doc).SetCurrentValues(f.ReportName, f.Name, f.CurrentValues);
        }

        /// <summary>The report's parameter fields with their current values.</summary>
        public Fields GetPromptParameterFields(PromptingRequestInfo promptingRequestInfo) => Def.ParameterFields.Clone(true);

        /// <summary>The connection of the report's database while it still asks for a logon, with the user the tables log on as now.</summary>
        public ConnectionInfos GetPromptDatabaseLogOnInfos(PromptingRequestInfo promptingRequestInfo)
        {
            var infos = new ConnectionInfosClass();
            if (ReportEngine.LoggedOn(Doc)) return infos;
            var logon = new ConnectionInfoClass { UserName = Doc.Db.Tables.Cast<ISCRTable>().FirstOrDefault()?.ConnectionInfo?.UserName };
            logon.Attributes["Database Name"] = Doc.DatabaseName;
            infos.Add(logon);
            return infos;
        }

        /// <summary>
        /// Asks in the print dialog for the printer, the pages (all, a range or the request's page) and
        /// the number of copies, and prints them on the stand-in printer.
        /// </summary>
        public void PrintReportWithDialog(PageRequestContext pPageRequestContext)
        {
            var pages = Pages(pPageRequestContext);
            var settings = new System.Drawing.Printing.PrinterSettings { PrinterName = Doc.Print.PrinterName, MinimumPage = 1, MaximumPage = pages.Pages.Count, FromPage = 1, ToPage = pages.Pages.Count };
            using (var dialog = new System.Windows.Forms.PrintDialog { PrinterSettings = settings, AllowSomePages = true, AllowCurrentPage = true })
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            int from = settings.FromPage, to = settings.ToPage;
            if (settings.PrintRange == System.Drawing.Printing.PrintRange.AllPages) { from = 1; to = pages.Pages.Count; }
            if (settings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage) from = to = pPageRequestContext.PageNumber;
            for (int copy = 0; copy < settings.Copies; copy++)
                PrintOutputHandler.Print(settings.PrinterName, pages, from, to);
        }
    }

    public class ConnectionDirHandler
    {
        const int FoldersAndReports = (int)(CrDirectoryItemTypeEnum.CrDirectoryItemTypeFolder | CrDirectoryItemTypeEnum.CrDirectoryItemTypeReport);
        int itemTypes;

        /// <summary>Opened for folders and reports, the directory is the server's report folder; else its data sources.</summary>
        public void Open(int DirectoryItemTypes, int Reserved) { itemTypes = DirectoryItemTypes; }
        public void Close() { }
        public void Refresh(ISCRDirectoryItem Parent) { }

        /// <summary>The server's report folder: ALRALIOS_RAS_REPORTS, else the current folder.</summary>
        static string ReportsFolder => Environment.GetEnvironmentVariable("ALRALIOS_RAS_REPORTS") ?? Directory.GetCurrentDirectory();

        /// <summary>The subfolders and report files of a folder; a report's UID holds its path.</summary>
        static DirectoryItems ReportItems(string folder)
        {
            var items = new DirectoryItemsClass();
            foreach (var dir in Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
                items.Add(new DirectoryItemClass { Name = Path.GetFileName(dir), DisplayName = Path.GetFileName(dir), Path = dir, Type = CrDirectoryItemTypeEnum.CrDirectoryItemTypeFolder });
            foreach (var file in Directory.GetFiles(folder).Where(f => f.EndsWith(".rpt", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".rptx", StringComparison.OrdinalIgnoreCase)).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                var uid = new PropertyBagClass();
                uid[AlraLios.ReportAppServer.EromPropertyBagConstants.DOCUMENT_PATH] = file;
                items.Add(new DirectoryItemClass { Name = Path.GetFileName(file), DisplayName = Path.GetFileName(file), Path = file, Type = CrDirectoryItemTypeEnum.CrDirectoryItemTypeReport, IsLeaf = true, UID = uid });
            }
            return items;
        }

        /// <summary>One database per data source the stand-in server knows.</summary>
        public DirectoryItems GetRoots()
        {
            if ((itemTypes & FoldersAndReports) != 0)
                return ReportItems(ReportsFolder);
            var items = new DirectoryItemsClass();
            foreach (var name in StandInServer.SourceNames())
                items.Add(new ConnectionDirectoryItemClass { Name = name, DisplayName = name, Path = name, Type = CrDirectoryItemTypeEnum.CrDirectoryItemTypeDatabase });
            return items;
        }

        /// <summary>The tables of a database, as items under it.</summary>
        public DirectoryItems GetChildren(ISCRDirectoryItem Parent)
        {
            if ((itemTypes & FoldersAndReports) != 0)
                return ReportItems(Parent.Path);
            var items = new DirectoryItemsClass();
            foreach (DataTable t in Source(Parent).Tables)
                items.Add(new ConnectionDirectoryItemClass { Name = t.TableName, DisplayName = t.TableName, Path = Parent.Path + "/" + t.TableName, Type = CrDirectoryItemTypeEnum.CrDirectoryItemTypeFolder });
            return items;
        }

        /// <summary>The tables of a database with their fields, ready to add to a report.</summary>
        public Tables GetTables(ConnectionDirectoryItem ConnectionDirectoryItem)
        {
            var tables = new TablesClass();
            foreach (DataTable t in Source(ConnectionDirectoryItem).Tables)
                tables.Add(new TableClass { Name = t.TableName, Alias = t.TableName, DataFields = DatabaseHandler.FieldsOf(t, t.TableName), ConnectionInfo = new ConnectionInfoClass { Kind = CrConnectionInfoKindEnum.crConnectionInfoKindCRQE } });
            return tables;
        }

        static System.Data.DataSet Source(ISCRDirectoryItem item) =>
            StandInServer.Source((item.Path ?? item.Name).Split('/')[0]) ?? throw new ArgumentException("No data source " + item.Name + ".");
    }
}
