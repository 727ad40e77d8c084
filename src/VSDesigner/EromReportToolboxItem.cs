using System;
using System.Drawing;
using System.Collections;				// for IDictionary
using System.ComponentModel;			// for IComponent
using System.ComponentModel.Design;		// for IDesignerHost
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Microsoft.VisualStudio.Designer.Interfaces;
using System.Windows.Forms;
using AlraLios.FenraBex.Design;
using AlraLios.ReportAppServer.XmlSerialize;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.Controllers;// for RASController
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.DataDefModel; // for ISCR*
using AlraLios.ReportAppServer.DataSetConversion;	// for DotNetDataSetConvertor
using EnvDTE;	// for ProjectItem
using System.Collections.Generic;
using AlraLios.VSDesigner.TrackProjDocEvents;

namespace AlraLios.VSDesigner
{
	// EnterpriseReportDocument requires a custom toolbox item.
	//
	[ToolboxItem(typeof(EromReportToolboxItem)), Serializable]
	public class EromReportToolboxItem : ToolboxItem
	{
		// This toolbox item represents EnterpriseReportDocument.
		public EromReportToolboxItem() : base(typeof(AlraLios.ReportAppServer.EnterpriseReportDocument))
		{
			Bitmap = new Icon(typeof(EromReportToolboxItem),
				"report.ico").ToBitmap();
		}

		// For serializing this toolbox item.
		public EromReportToolboxItem(SerializationInfo info,	StreamingContext context) 
		{
			// The deserializing constructor restores the item's state through the base class's
			// Deserialize, not through the type-based base constructor.
			base.Deserialize(info,context);
		}

		[PermissionSetAttribute(SecurityAction.LinkDemand, Name="FullTrust"),
		 PermissionSetAttribute(SecurityAction.InheritanceDemand, Name="FullTrust")]
		protected override IComponent [] CreateComponentsCore(IDesignerHost host) 
		{
			// This is the legacy way of adding reference.
			ProjectItem projItem = (ProjectItem)host.GetService(typeof(ProjectItem));
			// References are added before the base class creates the component. If the host offers
			// no ProjectItem, GetService's result is passed on unchanged.
			RptFileManager.AddProjectReferencesForEromRpt(projItem);

			return base.CreateComponentsCore(host);
		}
	}
}
