using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using rasDataDefModel = AlraLios.ReportAppServer.DataDefModel;
using rasReportDefModel = AlraLios.ReportAppServer.ReportDefModel;
using rasClientDoc = AlraLios.ReportAppServer.ClientDoc;
using rasController = AlraLios.ReportAppServer.Controllers;
using System;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// This is the object through which changes can be made to a field object's display formatting.
	/// It allows you to set/modify/retrieve the format for the various types of number and date fields. 
	/// This object is our way of consolidating all the various kidns of formatting possibilities under one single generic format object, instead of having 20+ objects that only differ by their name.
	/// </summary>

	[AspNetHostingPermission(SecurityAction.InheritanceDemand)]
	[AspNetHostingPermission(SecurityAction.LinkDemand)]
	public class FieldFormat : ReportObjectProperty
	{	
		/// <summary>
		/// Constructor. A field format is only created for a particular field object.
		/// </summary>
		internal FieldFormat(){}

        /// <summary>
        /// Assumes RasReportObject is a field object; any other object makes the cast throw.
        /// </summary>
        protected override object RasProperty
        {
            get
            {
                return ((rasReportDefModel.ISCRFieldObject)RasReportObject).FieldFormat;
            }
        }

		/// <summary>
		/// Settings for every value kind hang off this one ISCRFieldFormat, so every typed property
		/// below reads the same underlying format.
		/// </summary>
		private rasReportDefModel.ISCRFieldFormat RasFieldFormat
		{
			get
			{
				return (rasReportDefModel.ISCRFieldFormat)this.RasObject;
			}
		}	

		/// <summary>
		/// Property that returns the format for boolean fields
		/// </summary>
		public virtual BooleanFieldFormat BooleanFormat
		{
			get
			{
				return (BooleanFieldFormat)GetFieldFormatEngineObject(typeof(BooleanFieldFormat),RasFieldFormat.BooleanFormat);

			}
		}

		/// <summary>
		///  Property that returns the common field format. Anything that is common to fields is set through this object
		/// </summary>
		public virtual CommonFieldFormat CommonFormat
		{
			get
			{
				return (CommonFieldFormat)GetFieldFormatEngineObject(typeof(CommonFieldFormat),RasFieldFormat.CommonFormat);

			}
		}

		/// <summary>
		/// Property that returns the format for a date field
		/// </summary>
		public virtual DateFieldFormat DateFormat
		{
			get
			{
				return (DateFieldFormat)GetFieldFormatEngineObject(typeof(DateFieldFormat),RasFieldFormat.DateFormat);
			}
		}

		/// <summary>
		/// Property that returns the format for a DateTime field
		/// </summary>
		public virtual DateTimeFieldFormat DateTimeFormat
		{
			get
			{
				return (DateTimeFieldFormat)GetFieldFormatEngineObject(typeof(DateTimeFieldFormat),RasFieldFormat.DateTimeFormat);
			}
		}

		/// <summary>
		/// Property that returns the format for a number field
		/// </summary>
		public virtual NumericFieldFormat NumericFormat
		{
			get
			{
				return (NumericFieldFormat)GetFieldFormatEngineObject(typeof(NumericFieldFormat),RasFieldFormat.NumericFormat);
			}
		}

		/// <summary>
		/// Property that returns the format for a time field
		/// </summary>
		public virtual TimeFieldFormat TimeFormat
		{
			get
			{
				return (TimeFieldFormat)GetFieldFormatEngineObject(typeof(TimeFieldFormat),RasFieldFormat.TimeFormat);
			}
		}

        /// <summary>
        /// Each call asks the factory for a wrapper and points it at this field's report object, so
        /// its changes go to the right object.
        /// </summary>
        private ReportObjectProperty GetFieldFormatEngineObject(Type type, object rasFormat)
        {
            ReportObjectProperty fieldFormat = (ReportObjectProperty)EngineObjectFactory.GetEngineObject(type, rasFormat);
            fieldFormat.RasReportObject = RasReportObject;
            return fieldFormat;
        }

	}

	
}
