using System;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.FenraBex.Engine.Migration;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// This class represents a Subreport Report Object in a report.
	/// </summary>
	[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand), 
	System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand)]
	public class SubreportObject : ReportObject
	{
		/// <summary>
		/// Constructor
		/// </summary>
		internal SubreportObject()
		{
		}

		private ISCRSubreportObject RasSubreportObject
		{
			get
			{
				return (ISCRSubreportObject)this.RasObject;
			}
		}

		/// <summary>
		/// This property gets or sets whether the subreport is an on-demand subreport.
		/// </summary>
		public virtual bool EnableOnDemand
		{
			get
			{
				return this.RasSubreportObject.EnableOnDemand;
			}
			set
			{
				// The change is made on a deep clone and then passed to the controller's Modify
				// with the live object as the target. Unlike SectionFormat, RasObject is not
				// refreshed here.
				ISCRSubreportObject newData = (ISCRSubreportObject)this.RasSubreportObject.Clone(true);
				newData.EnableOnDemand = value;
				((ISCRReportObjectController)((ISCRReportDefController2)(this.RasDocument.ReportDefController)).ReportObjectController).Modify((ISCRReportObject)this.RasSubreportObject, (ISCRReportObject)newData);
			}
		}

		/// <summary>
		/// This property returns the name of the subreport.
		/// </summary>
		public virtual string SubreportName
		{
			get
			{
				return this.RasSubreportObject.SubreportName;
			}
		}

		/// <summary>
		/// OpenSubreport method opens the subreport nested in the ReportDocument
		/// </summary>
		/// <param name="subReportName">The name of the subreport</param>
		/// <returns>Returns the ReportDocument object corresponding to the subreport </returns>
		public virtual ReportDocument OpenSubreport(string subReportName)
		{
			// Opens the subreport by the name given, through the owning ReportDocument; the name
			// is not checked against SubreportName.
			return this.EngineObjectFactory.ReportDocument.OpenSubreport(subReportName);
		}
	}
}
