using System;
using System.Collections;

using C = AlraLios.ReportAppServer.Controllers;
using R = AlraLios.ReportAppServer.ReportDefModel;
using D = AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Provides member functions and properites for the DataDefinition object found in the Report Object Model.
	/// Do not instantiate this class directly.  The ReportDocument object instantiates, initializes, and exposes it.
	/// </summary>
	[CLSCompliant(true)]
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Assert, UnmanagedCode=true)]
	[System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand)]
	[System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand)]
	public class DataDefinition : EngineObjectBase
	{
		protected D.DataDefinition RasDataDef { get { return (D.DataDefinition)RasObject; } }

		//
		// Private members
		//
		private const int SqlExpressionSyntax = -1;

		private D.Fields m_rasParameters = null; // cache so we dont have to fetch each time

		private FormulaFieldDefinitions m_FormulaFields = null; // cache so we dont have to fetch each time
		private SQLExpressionFieldDefinitions m_SQLExpressionFields = null; // cache so we dont have to fetch each time

		//
		// CTor/DTor
		//

		internal DataDefinition()
		{
		}
		
		//
		// Public members
		//
		public virtual FormulaFieldDefinitions FormulaFields
		{
			get
			{
				// Built once per instance. Formulas added to the report later are not reflected in
				// this collection.
				if (m_FormulaFields == null)
				{
					// collect the formulae that are not SQL expressions
					D.Fields allFormulae = new D.FieldsClass();
					// Formula fields and SQL expressions come from the same native list and are
					// told apart only by Syntax. This getter keeps the non-SQL entries and
					// SQLExpressionFields keeps the rest, so each formula appears in exactly one
					// of the two collections.
					foreach (D.FormulaField antiqFormulaField in RasDataDef.FormulaFields)
						if ((int)antiqFormulaField.Syntax != SqlExpressionSyntax)
							allFormulae.Add(antiqFormulaField);

					m_FormulaFields = (FormulaFieldDefinitions)this.EngineObjectFactory.GetEngineObject(typeof(FormulaFieldDefinitions), allFormulae);
				}

				return m_FormulaFields;
			}
		}
		public virtual GroupNameFieldDefinitions			GroupNameFields
		{
			get
			{
				return (GroupNameFieldDefinitions)this.EngineObjectFactory.GetEngineObject(typeof(GroupNameFieldDefinitions), RasDataDef.Groups);
			}
		}
		public virtual Groups								Groups
		{
			get
			{
				return (Groups)this.EngineObjectFactory.GetEngineObject(typeof(Groups), RasDataDef.Groups);
			}
		}
		public virtual string								GroupSelectionFormula
		{
			get
			{
				// ComputeText may return null, for example when no filter is set. Callers always
				// get a string.
				string text = RasDataDef.GroupFilter.ComputeText();
				return text == null ? string.Empty : text;
			}
			set
			{
				// The whole filter is replaced by free-editing text. Any structured filter terms
				// are not carried over.
				D.Filter filter = new D.FilterClass();
				filter.FreeEditingText = value;

				RasDocument.DataDefController.GroupFilterController.Modify(filter);
			}
		}
		public virtual string								GroupSelectionFormulaRaw
		{
			get
			{
				// This is the text as typed, unlike GroupSelectionFormula, which returns the
				// computed text.
				string text = RasDataDef.GroupFilter.FreeEditingText;
				return (text == null) ? string.Empty : text;
			}
		}
		public virtual ParameterFieldDefinitions			ParameterFields
		{
			get
			{
				// The merged list is built on first access and reused afterwards. The wrapper is
				// still fetched through the factory, so it stays the single cached wrapper for
				// this list.
				if (m_rasParameters == null)
				{
					m_rasParameters = new D.FieldsClass();

					// add main report parameters
					foreach (D.Field parameter in RasDataDef.ParameterFields)
						m_rasParameters.Add(parameter);

					// add subreport parameters
					if (RasDocument is AlraLios.ReportAppServer.ReportClientDocumentWrapper)
					{
						D.Strings subrptNames = RasDocument.SubreportController.QuerySubreportNames();
						// Subreport parameters follow the main report's in the order the subreport
						// names are returned. Parameters with the same name in different reports
						// all appear, as separate entries.
						foreach (string rptName in subrptNames)
						{
							C.ISCRSubreportClientDocument srcDoc = RasDocument.SubreportController.GetSubreport(rptName);
							foreach (D.Field subParam in srcDoc.DataDefController.DataDefinition.ParameterFields)
								m_rasParameters.Add(subParam);
						}
					}
				}

				return (ParameterFieldDefinitions)this.EngineObjectFactory.GetEngineObject(typeof(ParameterFieldDefinitions), m_rasParameters);
			}
		}
		public virtual string								RecordSelectionFormula
		{
			get
			{
				string text = RasDataDef.RecordFilter.ComputeText();
				return (text == null) ? string.Empty : text;
			}
			set
			{
				// Same replacement of the whole filter as in GroupSelectionFormula, applied to the
				// record filter.
				D.Filter filter = new D.FilterClass();
				filter.FreeEditingText = value;

				RasDocument.DataDefController.RecordFilterController.Modify(filter);
			}
		}
		public virtual string								RecordSelectionFormulaRaw
		{
			get
			{
				string text = RasDataDef.RecordFilter.FreeEditingText;
				return (text == null) ? string.Empty : text;
			}
		}
		public virtual string								SavedDataSelectionFormula
		{
			get
			{
				string text = RasDataDef.SavedDataFilter.ComputeText();
				return (text == null) ? string.Empty : text;
			}
			set
			{
				// Same replacement of the whole filter as in GroupSelectionFormula, applied to the
				// saved-data filter.
				D.Filter filter = new D.FilterClass();
				filter.FreeEditingText = value;

				RasDocument.DataDefController.SavedDataFilterController.Modify(filter);
			}
		}
		public virtual string								SavedDataSelectionFormulaRaw
		{
			get
			{
				string text = RasDataDef.SavedDataFilter.FreeEditingText;
				return (text == null) ? string.Empty : text;
			}
		}
		public virtual RunningTotalFieldDefinitions			RunningTotalFields
		{
			get
			{
				return (RunningTotalFieldDefinitions)this.EngineObjectFactory.GetEngineObject(typeof(RunningTotalFieldDefinitions), RasDataDef.RunningTotalFields);
			}
		}
		public virtual SortFields							SortFields
		{
			get
			{
				return (SortFields)this.EngineObjectFactory.GetEngineObject(typeof(SortFields), RasDataDef.Sorts);
			}
		}
		public virtual SQLExpressionFieldDefinitions		SQLExpressionFields
		{
			get
			{
				// Built once per instance, the same way as FormulaFields.
				if (m_SQLExpressionFields == null)
				{
					// first get all the SQL expressions
					D.Fields allSQLExpresions = new D.FieldsClass();
					foreach (D.FormulaField antiqFormulaField in RasDataDef.FormulaFields)
						if ((int)antiqFormulaField.Syntax == SqlExpressionSyntax)
							allSQLExpresions.Add(antiqFormulaField);

					m_SQLExpressionFields = (SQLExpressionFieldDefinitions)this.EngineObjectFactory.GetEngineObject(typeof(SQLExpressionFieldDefinitions), allSQLExpresions);
				}

				return m_SQLExpressionFields;
			}
		}
		public virtual SummaryFieldDefinitions SummaryFields
		{
			get
			{
				return (SummaryFieldDefinitions)this.EngineObjectFactory.GetEngineObject(typeof(SummaryFieldDefinitions), RasDataDef.SummaryFields);
			}
		}
	}

	/// <summary>
	/// Class for providing and modifying properties that apply only to DateTime fields.
	/// Do not instantiate this class directly. The <see cref="ReportDocument">ReportDocument</see> object instantiates, initializes, and exposes it.
	/// This object mimics the <b>DateTimeFieldFormat</b> object in the ActiveX version of the Report Object Model.
	/// </summary>
	[System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand)]
	[System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand)]
	public class DateTimeFieldFormat : ReportObjectProperty
	{
		protected override object RasProperty { get { return ((R.FieldObject)RasReportObject).FieldFormat.DateTimeFormat; } }
		//
		// CTors/DTors
		//
		internal DateTimeFieldFormat()
		{
		}
	
		//
		// Private members
		//
		private R.DateTimeFieldFormat RasDateTimeFieldFormat { get { return (R.DateTimeFieldFormat) RasObject; } }

		//
		// Public members
		//

		/// <summary>
		/// Returns instance of <see cref="DateFieldFormat">DateFieldFormat</see> object that provides and manages properties that apply specifically to date fields
		/// </summary>
		public virtual DateFieldFormat		DateFormat							
		{
			get
			{
				return (DateFieldFormat)GetFieldFormatEngineObject(typeof(DateFieldFormat), ((R.FieldObject)RasReportObject).FieldFormat.DateFormat);
			}
		}
		/// <summary>
		/// Gets/Sets text string used as a separator between date and time values in DateTime fields.
		/// </summary>
		public virtual string				DateTimeSeparator					
		{
			get
			{
				return RasDateTimeFieldFormat.DateTimeSeparator;
			} 
			set
			{
				// clone since we dont want the ReportObject to fire off SDK event (we do in here)
				R.FieldObject obj = (R.FieldObject) RasReportObject.Clone(true);
				obj.FieldFormat.DateTimeFormat.DateTimeSeparator = value;
				Modify(obj);			
			}
		}
		/// <summary>
		/// Returns instance of <see cref="TimeFieldFormat">TimeFieldFornat</see> object that provides and manages properties that apply specifically to time fields
		/// </summary>
		public virtual TimeFieldFormat		TimeFormat							
		{
			get
			{
				return (TimeFieldFormat)GetFieldFormatEngineObject(typeof(TimeFieldFormat), ((R.FieldObject)RasReportObject).FieldFormat.TimeFormat);
			}
		}

		//
		// private methods
		//
		private ReportObjectProperty GetFieldFormatEngineObject(System.Type type, object rasFormat)
		{
			ReportObjectProperty text = (ReportObjectProperty)this.EngineObjectFactory.GetEngineObject(type, rasFormat);
			// Sub-format wrappers share the field object of this wrapper, so their setters clone
			// and modify the same report object.
			text.RasReportObject = RasReportObject;
			return text;
		}
	}

	/// <summary>
	/// GroupOptions for DateTime fields-DO NOT instantiate directly.  The <see cref="ReportDocument">ReportDocument</see> object instantiates and exposes it.
	/// </summary>
	[System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand)]
	[System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand)]
	public class DateTimeGroupOptions : GroupOptions
	{
		//
		// Constructors/Destructors
		//

		internal DateTimeGroupOptions() : base()
		{
		}

		//
		// Private members
		//
		private D.DateGroupOptions RasDateGroupOptions { get { return (D.DateGroupOptions)RasObject; } }

		//
		// Public member functions
		//

		/// <summary>
		/// Group Condition for DateTime Group Options
		/// </summary>
		public virtual Shared.DateTimeCondition	DateTimeCondition
		{
			get
			{	
				return Migration.GroupOptionsConverter.EROMDateConditionToDNETDateTimeCondition(RasDateGroupOptions.DateCondition);
			}
			set
			{
				// clone since we dont want the group to fire off an SDK event (we do in here)
				D.Group obj = (D.Group)RasGroup.Clone(true);
				D.DateGroupOptions dgo = (D.DateGroupOptions)obj.Options; 
				dgo.DateCondition = Migration.GroupOptionsConverter.DNETDateTimeConditionToEROMDateCondition(value);

				// fire off the event
				object oldRASObject = RasObject;
				RasDocument.DataDefController.GroupController.Modify(RasGroup, obj);

				// we need to refresh our cached copy of the group since we cloned it.
				RasObject = RasGroup.Options;
				// re-init group and put back in cache
				this.EngineObjectFactory.UpdateEngineObject(this.GetType(), oldRASObject, RasObject);
			}
		}
		/// <summary>
		/// The group condition to apply to the database field
		/// </summary>
		public override System.Int32		Condition						
		{
			get
			{
				// The base class exposes the condition as an integer. It is passed through the
				// DateTimeCondition enum, so its setter does the clone and modify.
				return (Int32) DateTimeCondition;
			}
			set
			{
				DateTimeCondition = (Shared.DateTimeCondition) value;
			}
		}
	}

	/// <summary>
	/// Class for providing facet related services for engine objects
	/// </summary>
	internal class EngineObjectFactory : IDisposable
	{
		private AlraLios.ReportAppServer.ClientDoc.ISCDReportClientDocument m_rasRptClientDoc = null;
		private ReportDocument m_reportDoc = null;
		private Hashtable m_RasObjectToEngineObjectMap = new Hashtable();

		public EngineObjectFactory(AlraLios.ReportAppServer.ClientDoc.ISCDReportClientDocument doc, ReportDocument reportDoc)  
		{
			m_rasRptClientDoc = doc;
			m_reportDoc = reportDoc;
		}

		/// <summary>
		/// The finalizer shares Dispose, which suppresses finalization, so cleanup runs once when
		/// Dispose was called explicitly.
		/// </summary>
		~EngineObjectFactory()
		{
			Dispose();
		}

		internal static void DisposeHashTableValues(Hashtable table)
		{
			if(table == null || table.Count == 0)
				return;

			ArrayList values = new ArrayList();

			// must create new collection for this
			IEnumerator ie = table.Values.GetEnumerator();

			if(ie == null)
				return;

			ie.Reset();

			while(ie.MoveNext())
				values.Add(ie.Current);

			// Dispose from a snapshot, not while enumerating the table. Disposing a wrapper may
			// change this table, which would break a live enumerator. Nested tables are emptied
			// recursively, which is how the two-level map in this class is torn down.
			for(int i = values.Count - 1; i >= 0; --i)
			{
				object o = values[i];

				if(o is Hashtable)
					DisposeHashTableValues((Hashtable)o);
				else if(o is IDisposable)
					((IDisposable)o).Dispose();
			}

			table.Clear();
			values.Clear();
		}

		public virtual void Dispose()
		{
			m_rasRptClientDoc = null;
			m_reportDoc = null;
			DisposeHashTableValues(m_RasObjectToEngineObjectMap);
			// This repeats the clear already done inside DisposeHashTableValues. It matters only
			// if that method returned early.
			m_RasObjectToEngineObjectMap.Clear();
			GC.SuppressFinalize(this);
		}

		public ReportDocument ReportDocument
		{
			get { return m_reportDoc; }
		}

		/// <summary>
		/// Never cached. Each call builds a new wrapper with no native object behind it.
		/// </summary>
		internal EngineObjectBase GetEngineObject(Type engineObjectType)
		{
			return CreateEngineObject(null, engineObjectType);
		}

		/// <summary>
		/// Returns the one wrapper cached for this native object and wrapper type, creating and
		/// caching it on first use. The key is the object reference, so two equal native objects
		/// that are different instances get different wrappers.
		/// </summary>
		internal EngineObjectBase GetEngineObject(Type engineObjectType, object rasObject) 
		{
			EngineObjectBase engineObject = null;

			// first see if it exists in the hashtable
			engineObject = LookupEngineObject(rasObject, engineObjectType);

			if (engineObject == null)
			{
				engineObject = CreateEngineObject(rasObject, engineObjectType);
				AddEngineObject(rasObject, engineObjectType, engineObject);
			}

			return engineObject;
		}

		internal void RemoveEngineObject(Type engineObjectType, object rasObject)
		{
			if(rasObject == null)
				return;

			// The map is two-level: native object to a table of wrapper type to wrapper. A native
			// object can therefore back several wrapper types at once, as a group does for both
			// Groups and GroupNameFields.
			Hashtable engineObjTable = (Hashtable)m_RasObjectToEngineObjectMap[rasObject];

			if(engineObjTable == null)
				return;

			engineObjTable.Remove(engineObjectType);

			// Drop the inner table once it is empty so the map does not keep references to native
			// objects that are no longer wrapped.
			if(engineObjTable.Count == 0)
				m_RasObjectToEngineObjectMap.Remove(rasObject);
		}
		
		private EngineObjectBase LookupEngineObject(object rasObject, Type engineObjectType)
		{
			Hashtable engineObjTable = (Hashtable)m_RasObjectToEngineObjectMap[rasObject];

			if (engineObjTable == null)
				return null;

			EngineObjectBase engineObject = (EngineObjectBase)engineObjTable[engineObjectType];

			if (engineObject == null)
				return null;

			return engineObject;
		}

		private void AddEngineObject(object rasObject, Type engineObjectType, EngineObjectBase engineObject)
		{
			Hashtable engineObjTable = (Hashtable)m_RasObjectToEngineObjectMap[rasObject];

			if (engineObjTable == null)
			{
				engineObjTable = new Hashtable();
				m_RasObjectToEngineObjectMap[rasObject] = engineObjTable;
			}

			engineObjTable[engineObjectType] = engineObject;
		}

		internal EngineObjectBase CreateEngineObject(object rasObject, Type engineObjectType)
		{

			// The true argument allows non-public constructors, which the internal constructors of
			// the engine classes require.
			object engineObjectInstance = Activator.CreateInstance(engineObjectType, true);
            EngineObjectBase engineObject = (EngineObjectBase) engineObjectInstance;
		    engineObject.Init(this, m_rasRptClientDoc, rasObject);

			return engineObject;
		}

		/// <summary>
		/// Re-keys an existing wrapper under a new native object. The wrapper must already be
		/// cached under the old object.
		/// </summary>
		internal void UpdateEngineObject(Type engineObjectType, object oldRASObject, object newRASObject)
		{
			EngineObjectBase engineObj = LookupEngineObject(oldRASObject, engineObjectType);

			if(engineObj == null)
				throw new ArgumentException();

			// remove it from the map and put it back in with the new one
			RemoveEngineObject(engineObjectType, oldRASObject);
			AddEngineObject(newRASObject, engineObjectType, engineObj);
		}

		/// <summary>
		/// Drops every cached wrapper without disposing it. Later lookups create fresh wrappers.
		/// </summary>
		internal void Clear()
		{
			m_RasObjectToEngineObjectMap.Clear();
		}
	}

	/// <summary>
	/// Class for providing and modifying EPFPageOptions properties. 
	/// This is used as a parameter for the <see cref="ReportDocument.ExportToEPF(ref EPFPageOptions options,String)" /> method 
	/// Do not instantiate this class directly.  This object mimics the <b>EPFPageOptions</b> object in the ActiveX version of the Report Object Model.
	/// </summary>
	/// 
	[CLSCompliant(true)]
	public class EPFPageOptions : EngineObjectBase
	{
		public EPFPageOptions()
		{
		}
	
		public virtual Shared.ImageFormat ImageFormat 
		{ 
			set
			{
				;
			}
			get
			{
				return Shared.ImageFormat.PNGImage; //default value in EPF Options
			}
		}

		public virtual Shared.PlaceHolderType PlaceHolderType 
		{ 
			set
			{
				;
			}
			get
			{
				return Shared.PlaceHolderType.Graphics;  //default value in EPF Options
			}
		}

		public virtual Shared.ValueOptions ValueOptions 
		{ 
			set
			{
				;
			}
			get
			{
				return Shared.ValueOptions.Zoomed; //default value in EPF Options
			}
		}
	}

	/// <summary>
	/// <see cref="EPFPageOptions"/> object events args for the <see cref="ReportDocument.OnBeginExportingPage">OnBeginExportingPage</see> and <see cref="ReportDocument.OnEndExportingPage">OnEndExportingPage</see> events
	/// </summary>
	public class EventEnabledArgs
	{
		//
		// Private members
		//
		private bool m_FieldMappingEnabled = false;
		private bool m_FormattingEnabled = false;

		public EventEnabledArgs() {}

        /// <summary>
        /// Gets/Sets this member variable to enable/Disable Field Mapping event receiving
        /// </summary>
		public bool FieldMappingEnabled
		{
			get 
			{
				return m_FieldMappingEnabled;
			}
			set
			{
				m_FieldMappingEnabled = value;
			}
		}

        /// <summary>
        /// Gets/Sets this member variable to enable/Disable Formatting event receiving
        /// </summary>
		public bool FormattingEnabled
		{
			get 
			{
				return m_FormattingEnabled;
			}
			set
			{
				m_FormattingEnabled = value;
			}
		}
	}

	/// <summary>
	/// Class used to wrap event data passed into the <see cref="ReportDocument.OnExportingFormatPage">OnExportingFormatPage</see> event
	/// </summary>
	public class FormatPageEventArgs : EventArgs
	{
		//
		// Private member variables
		//
		private int m_PageNumber;

		//
		// CTors
		//

		public FormatPageEventArgs() : base()
		{
		}

		//
		// Internal Member functions
		//
		internal FormatPageEventArgs(D.FormatPageEventData formatPageEventData)
		{
			m_PageNumber = formatPageEventData.PageNumber;
		}

		//
		// Public Member functions
		//

		/// <summary>
		/// Gets the page number associated with the event
		/// </summary>
		public virtual int PageNumber
		{
			get {return m_PageNumber;}
		}
	}

	/// <summary>
	/// Class used to wrap data contained in FieldMappingEventData from RAS
	/// </summary>
	public class FieldMapping
	{
		//
		// Private member variables
		//
		private D.FieldMappingInfo m_FieldMappingInfo;

		//
		// Internal CTor
		//
		internal FieldMapping(D.FieldMappingInfo fieldMappingInfo)
		{
			m_FieldMappingInfo = fieldMappingInfo;
		}

		//
		// Public member functions
		//
		/// <summary>
		/// Gets/Sets the database field name.
		/// </summary>
		public virtual string FieldName
		{
			get
			{
				return m_FieldMappingInfo.DatabaseFieldName;
			}
			set
			{	
				m_FieldMappingInfo.DatabaseFieldName = value;
			}
		}

		/// <summary>
		/// Gets/Sets the user defined field number. This number is the index of a field in a FieldDefinitions of the ReportDocument object.
		/// </summary>
		public virtual Int32 MappingToFieldIndex
		{
			get
			{
				// MappingToFieldIndex is an index into the report's field definitions, as
				// described in the summary above.
				return m_FieldMappingInfo.MappingTo;
			}
			set
			{
				m_FieldMappingInfo.MappingTo = value;
			}
		}

		/// <summary>
		/// Gets/Sets the table name.
		/// </summary>
		public virtual string TableName
		{
			get
			{	
				return m_FieldMappingInfo.TableAliasName;
			}
			set
			{
				m_FieldMappingInfo.TableAliasName = value;
			}
		}

		/// <summary>
		/// Gets the <see cref="FieldValueType">value type</see> of the field definition.
		/// </summary>
		public virtual Shared.FieldValueType ValueType
		{
			get
			{
				return (Shared.FieldValueType) m_FieldMappingInfo.ValueType;
			}
		}
	}

	/// <summary>
	/// Class used to wrap event data passed into the <see cref="ReportDocument.OnExportingFieldMapping">OnExportingFieldMapping</see> event
	/// </summary>
	public class FieldMappingEventArgs : EventArgs
	{
		//
		// Private member variables
		//
		private FieldMapping[] m_DatabaseFieldsMappings;
		private FieldMapping[] m_ReportFieldsMappings;

		//
		// Internal Member functions
		//
		internal FieldMappingEventArgs(D.FieldMappingEventData fieldMapEventData)
		{
			// Each wrapper refers to the native mapping info rather than copying it, so setting
			// FieldName, TableName or MappingToFieldIndex writes back into the event data.
			FieldMapping[] outDatabaseFieldsMappings = new FieldMapping[fieldMapEventData.DatabaseFieldsMappingInfoList.Count];

			for(int i = 0; i < fieldMapEventData.DatabaseFieldsMappingInfoList.Count; ++i)
			{
				FieldMapping fieldMapping = new FieldMapping(fieldMapEventData.DatabaseFieldsMappingInfoList[i]);
				outDatabaseFieldsMappings[i] = fieldMapping;
			}

			FieldMapping[] outReportFieldsMappings = new FieldMapping[fieldMapEventData.ReportFieldsMappingInfoList.Count];

			for(int i = 0; i < fieldMapEventData.ReportFieldsMappingInfoList.Count; ++i)
			{
				FieldMapping fieldMapping = new FieldMapping(fieldMapEventData.ReportFieldsMappingInfoList[i]);
				outReportFieldsMappings[i] = fieldMapping;
			}

            // The fields are assigned only after both arrays are complete.
            m_DatabaseFieldsMappings = outDatabaseFieldsMappings;
			m_ReportFieldsMappings = outReportFieldsMappings;
		}

		//
		// Properties
		//
		public virtual FieldMapping[] DatabaseFieldsMappings
		{
			get 
			{ 
				return m_DatabaseFieldsMappings; 
			}
		}

		public virtual FieldMapping[] ReportFieldsMappings
		{
			get 
			{ 
				return m_ReportFieldsMappings; 
			}
		}
	}

}
