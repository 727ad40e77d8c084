using System.Security.Permissions;
using System.Web;

using rasReportDefModel = AlraLios.ReportAppServer.ReportDefModel;
using rasController = AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// When you select a heading object in the Format Editor, you obtain a reference to a FieldHeadingObject
	/// that represents the actual object in the report.
	/// </summary>
	[AspNetHostingPermission(SecurityAction.LinkDemand)]
	[AspNetHostingPermission(SecurityAction.InheritanceDemand)]
	public class FieldHeadingObject : TextObject
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		internal FieldHeadingObject(){}

		private rasReportDefModel.ISCRFieldHeadingObject RasFieldHeadingObject
		{
			get
			{
				return(rasReportDefModel.ISCRFieldHeadingObject)this.RasObject;
			}
		}

		/// <summary>
		/// The name of the associated object on the report -- typically this refers to the FieldObject or similar SummaryObject
		/// for which this is the text that accompanies it. Example of this is if you have a field object for %Title%. You would have a
		/// heading object to accompany it (the heading object contains the text "Title: " which then gets printed before
		/// the field object. This heading object is the default text that gets printed, but it's still a part of the Field structure
		/// for having a field that has a title associated with it.
		/// </summary>
		public virtual string FieldObjectName
		{
			get
			{
				return RasFieldHeadingObject.FieldObjectName;
			}
		}
		
	}
}
