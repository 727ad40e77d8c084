using System;
using System.Collections;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;
using R = AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// A parameter field of the report or of one of its subreports: its values, and the calls that
	/// apply new ones to the report.
	/// </summary>
	[CLSCompliant(true)]
	public class ParameterFieldDefinition : FieldDefinition
	{
		internal ParameterFieldDefinition()
		{
		}

		private ISCRParameterField RasParameterField
		{
			get { return (ISCRParameterField)RasObject; }
		}

		public virtual string ParameterFieldName
		{
			get { return RasParameterField.Name; }
		}

		/// <summary>The report that holds the field; empty for the main report.</summary>
		public virtual string ReportName
		{
			get { return RasParameterField.ReportName == null ? string.Empty : RasParameterField.ReportName; }
		}

		public virtual ParameterValues CurrentValues
		{
			get { return Migration.ReportSourceConverter.EromParamValuesToDotNetParamValues(RasParameterField.CurrentValues); }
		}

		/// <summary>Whether the field takes discrete values, ranges or both.</summary>
		public virtual DiscreteOrRangeKind DiscreteOrRangeKind
		{
			get { return Migration.ReportSourceConverter.sm_DotNetValueRangeKinds[(int)RasParameterField.ValueRangeKind]; }
		}

		/// <summary>How the report uses the field (in use, shown on the panel, ...).</summary>
		public virtual ParameterFieldUsage2 ParameterFieldUsage2
		{
			get { return (ParameterFieldUsage2)RasParameterField.Usage; }
		}

		public virtual ParameterValues DefaultValues
		{
			get { return Migration.ReportSourceConverter.EromParamValuesToDotNetParamValues(RasParameterField.DefaultValues); }
		}

		/// <summary>Makes the values the field's current values in the report.</summary>
		public virtual void ApplyCurrentValues(ICollection currentValues)
		{
			ISCRParameterFieldController controller = (ISCRParameterFieldController)RasDocument.DataDefController.ParameterFieldController;
			controller.SetCurrentValues(ReportName, RasParameterField.Name, Migration.ReportSourceConverter.DotNetParamValuesToEromParamValues(new ParameterValues(currentValues)));
		}

		/// <summary>Makes the values the field's default values in the report.</summary>
		public virtual void ApplyDefaultValues(ICollection defaultValues)
		{
			AlraLios.ReportAppServer.DataDefModel.ParameterField clone = RasParameterField.Clone(true);
			clone.DefaultValues = Migration.ReportSourceConverter.DotNetParamValuesToEromParamValues(new ParameterValues(defaultValues));
			((ISCRParameterFieldController)RasDocument.DataDefController.ParameterFieldController).Modify(RasObject, clone);
		}
	}

	/// <summary>The name field of a group (wraps the group).</summary>
	[CLSCompliant(true)]
	public class GroupNameFieldDefinition : FieldDefinition
	{
		internal GroupNameFieldDefinition()
		{
		}

		protected override ISCRField RasField
		{
			get { return ((ISCRGroup)RasObject).ConditionField; }
		}
	}

	[CLSCompliant(true)]
	public class SummaryFieldDefinition : FieldDefinition
	{
		internal SummaryFieldDefinition()
		{
		}
	}

	[CLSCompliant(true)]
	public class RunningTotalFieldDefinition : FieldDefinition
	{
		internal RunningTotalFieldDefinition()
		{
		}
	}

	[CLSCompliant(true)]
	public class RunningTotalFieldDefinitions : FieldDefinitions
	{
		internal RunningTotalFieldDefinitions()
		{
		}

		protected override object GetElementEngineObject(object rasObject)
		{
			if (rasObject is ISCRRunningTotalField)
				return EngineObjectFactory.GetEngineObject(typeof(RunningTotalFieldDefinition), rasObject);
			throw new ArgumentException();
		}

		public virtual RunningTotalFieldDefinition this[int index]
		{
			get { return (RunningTotalFieldDefinition)GetElementEngineObject(RasFields[index]); }
		}
	}

	/// <summary>A sort of the report: the field it sorts on and the direction.</summary>
	[CLSCompliant(true)]
	public class SortField : EngineObjectBase
	{
		internal SortField()
		{
		}

		private ISCRSort RasSort
		{
			get { return (ISCRSort)RasObject; }
		}

		public virtual FieldDefinition Field
		{
			get
			{
				ISCRField rasField = RasSort.SortField;
				return (FieldDefinition)EngineObjectFactory.GetEngineObject(Migration.TypeConverter.EROMFieldToDNETFieldDefinition(rasField), rasField);
			}
		}
	}

	[CLSCompliant(true)]
	public class TopBottomNSortField : SortField
	{
		internal TopBottomNSortField()
		{
		}
	}

	[CLSCompliant(true)]
	public class SortFields : SCRCollection
	{
		internal SortFields()
		{
		}

		private ISCRSorts RasSorts
		{
			get { return (ISCRSorts)RasObject; }
		}

		public override int Count
		{
			get { return RasSorts.Count; }
		}

		protected override object GetElementEngineObject(object rasObject)
		{
			if (rasObject is ISCRSort)
				return EngineObjectFactory.GetEngineObject(Migration.TypeConverter.EROMSortToDNETSortField((ISCRSort)rasObject), rasObject);
			throw new ArgumentException();
		}

		public virtual SortField this[int index]
		{
			get { return (SortField)GetElementEngineObject(RasSorts[index]); }
		}
	}

	/// <summary>How a group of the report groups its records.</summary>
	[CLSCompliant(true)]
	public class GroupOptions : EngineObjectBase
	{
		private ISCRGroup m_RasGroup;

		internal GroupOptions()
		{
		}

		/// <summary>The group these options belong to.</summary>
		internal ISCRGroup RasGroup
		{
			get { return m_RasGroup; }
			set { m_RasGroup = value; }
		}

		/// <summary>The group condition; plain options have none.</summary>
		public virtual int Condition
		{
			get { return 0; }
			set { throw new NotSupportedException(); }
		}
	}

	/// <summary>The date part of a field's format.</summary>
	[CLSCompliant(true)]
	public class DateFieldFormat : ReportObjectProperty
	{
		internal DateFieldFormat()
		{
		}

		protected override object RasProperty
		{
			get { return ((R.ISCRFieldObject)RasReportObject).FieldFormat.DateFormat; }
		}
	}

	/// <summary>The time part of a field's format.</summary>
	[CLSCompliant(true)]
	public class TimeFieldFormat : ReportObjectProperty
	{
		internal TimeFieldFormat()
		{
		}

		protected override object RasProperty
		{
			get { return ((R.ISCRFieldObject)RasReportObject).FieldFormat.TimeFormat; }
		}
	}

	/// <summary>A database field or formula placed on the report.</summary>
	[CLSCompliant(true)]
	public class FieldObject : ReportObject
	{
		internal FieldObject() : base()
		{
		}

		private R.ISCRFieldObject RasFieldObject
		{
			get { return (R.ISCRFieldObject)RasObject; }
		}

		/// <summary>The field that the object shows.</summary>
		public virtual FieldDefinition DataSource
		{
			get
			{
				ISCRField rasField = ((ISCRDataDefController)RasDocument.DataDefController).FindFieldByFormulaForm(RasFieldObject.DataSource);
				return (FieldDefinition)EngineObjectFactory.GetEngineObject(Migration.TypeConverter.EROMFieldToDNETFieldDefinition(rasField), rasField);
			}
		}
	}

	[CLSCompliant(true)]
	public class LineObject : DrawingObject
	{
		internal LineObject() : base()
		{
		}
	}

	[CLSCompliant(true)]
	public class FlashObject : ReportObject
	{
		internal FlashObject() : base()
		{
		}
	}

	/// <summary>The report objects of a section.</summary>
	[CLSCompliant(true)]
	public class ReportObjects : SCRCollection
	{
		internal ReportObjects()
		{
		}

		private R.ISCRReportObjects RasReportObjects
		{
			get { return (R.ISCRReportObjects)RasObject; }
		}

		public override int Count
		{
			get { return RasReportObjects.Count; }
		}

		protected override object GetElementEngineObject(object rasObject)
		{
			if (rasObject is R.ISCRReportObject)
				return EngineObjectFactory.GetEngineObject(Migration.TypeConverter.EROMReportObjectToDNETReportObject((R.ISCRReportObject)rasObject), rasObject);
			throw new ArgumentException();
		}

		public virtual ReportObject this[int index]
		{
			get { return (ReportObject)GetElementEngineObject(RasReportObjects[index]); }
		}

		public virtual ReportObject this[string name]
		{
			get
			{
				foreach (R.ISCRReportObject rasObject in RasReportObjects)
					if (rasObject.Name == name)
						return (ReportObject)GetElementEngineObject(rasObject);
				throw new ArgumentException();
			}
		}
	}

	/// <summary>The layout of the report: its areas and their sections.</summary>
	[CLSCompliant(true)]
	public class ReportDefinition : EngineObjectBase
	{
		internal ReportDefinition()
		{
		}

		private R.ISCRReportDefinition RasReportDefinition
		{
			get { return (R.ISCRReportDefinition)RasObject; }
		}

		public virtual Areas Areas
		{
			get { return (Areas)EngineObjectFactory.GetEngineObject(typeof(Areas), RasReportDefinition.Areas); }
		}

		/// <summary>The sections of all areas, in report order.</summary>
		public virtual Sections Sections
		{
			get
			{
				R.Sections all = new R.SectionsClass();
				foreach (R.ISCRArea area in RasReportDefinition.Areas)
					foreach (R.Section section in area.Sections)
						all.Add(section);
				return (Sections)EngineObjectFactory.GetEngineObject(typeof(Sections), all);
			}
		}

		/// <summary>The report objects of all sections.</summary>
		public virtual ReportObjects ReportObjects
		{
			get
			{
				R.ReportObjects all = new R.ReportObjectsClass();
				foreach (R.ISCRArea area in RasReportDefinition.Areas)
					foreach (R.ISCRSection section in area.Sections)
						foreach (R.ISCRReportObject rasObject in section.ReportObjects)
							all.Add(rasObject);
				return (ReportObjects)EngineObjectFactory.GetEngineObject(typeof(ReportObjects), all);
			}
		}
	}

	/// <summary>A table of the report's database: its logon and its data.</summary>
	[CLSCompliant(true)]
	public class Table : EngineObjectBase
	{
		internal Table()
		{
		}

		private ISCRTable RasTable
		{
			get { return (ISCRTable)RasObject; }
		}

		public virtual string Name
		{
			get { return RasTable.Alias; }
		}

		public virtual string Location
		{
			get { return RasTable.Name; }
		}

		public virtual TableLogOnInfo LogOnInfo
		{
			get
			{
				TableLogOnInfo logOnInfo = Migration.ReportSourceConverter.EromLogOnToDotNetDatabaseLogOn(RasTable.ConnectionInfo);
				logOnInfo.TableName = Name;
				return logOnInfo;
			}
		}

		/// <summary>Logs the table on with the given server, database, user and password.</summary>
		public virtual void ApplyLogOnInfo(TableLogOnInfo logonInfo)
		{
			((ISCRDatabaseController)RasDocument.DatabaseController).ModifyTableConnectionInfo(RasTable.Alias, Migration.ReportSourceConverter.DotNetLogOnToEromDatabaseLogOn(logonInfo));
		}

		/// <summary>Gives the table its rows: a DataSet, a DataTable, a DataView or any list of objects.</summary>
		public virtual void SetDataSource(object val)
		{
			((ISCRDatabaseController)RasDocument.DatabaseController).SetDataSource(val, RasTable.Alias, RasTable.Alias);
		}

		public virtual bool TestConnectivity()
		{
			return ((ISCRDatabaseController)RasDocument.DatabaseController).VerifyTableConnectivity(RasTable);
		}
	}

	[CLSCompliant(true)]
	public class Tables : SCRCollection
	{
		internal Tables()
		{
		}

		private ISCRTables RasTables
		{
			get { return (ISCRTables)RasObject; }
		}

		public override int Count
		{
			get { return RasTables.Count; }
		}

		protected override object GetElementEngineObject(object rasObject)
		{
			if (rasObject is ISCRTable)
				return EngineObjectFactory.GetEngineObject(typeof(Table), rasObject);
			throw new ArgumentException();
		}

		public virtual Table this[int index]
		{
			get { return (Table)GetElementEngineObject(RasTables[index]); }
		}

		/// <summary>The table of the alias; a name the report lacks is a COM error, as the server gives it.</summary>
		public virtual Table this[string tableName]
		{
			get
			{
				foreach (ISCRTable table in RasTables)
					if (string.Compare(table.Alias, tableName, true) == 0)
						return (Table)GetElementEngineObject(table);
				throw new System.Runtime.InteropServices.COMException("Table not found: " + tableName, unchecked((int)0x80042000));
			}
		}
	}

	[CLSCompliant(true)]
	public class TableLinks : SCRCollection
	{
		internal TableLinks()
		{
		}

		private ISCRTableLinks RasTableLinks
		{
			get { return (ISCRTableLinks)RasObject; }
		}

		public override int Count
		{
			get { return RasTableLinks.Count; }
		}

		protected override object GetElementEngineObject(object rasObject)
		{
			return rasObject;
		}
	}
}
