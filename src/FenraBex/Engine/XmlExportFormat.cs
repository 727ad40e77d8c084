using System;
using System.Collections;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// This class represents all the XML Export Formats that the user can export the Report into.
	/// </summary>
	[CLSCompliant(true)]
	[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand), 
	System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand)]
	public class XmlExportFormat: EngineObjectBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		internal XmlExportFormat()
		{
		}

		private ISCRXMLExportFormat RasXmlExportFormat
		{
			get
			{
				return (ISCRXMLExportFormat)this.RasObject;
			}
		}

		/// <summary>
		/// This properter retrieves the format name that matches that display string in a client Export dialog.
		/// </summary>
		public virtual string Name
		{
			get
			{
				return this.RasXmlExportFormat.Name;
			}
		}

		/// <summary>
		/// This properter will retrieve the format description .
		/// </summary>
		public virtual string Description
		{
			get
			{
				return this.RasXmlExportFormat.Description;
			}
		}

		/// <summary>
		/// This properter will retrieve the file extension for this format
		/// </summary>
		public virtual string FileExtension
		{
			get
			{
				return this.RasXmlExportFormat.FileExtension;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Export Format will export blob fields
		/// </summary>
		public virtual bool ExportBlobField
		{
			get
			{
				return this.RasXmlExportFormat.ExportBlobField;
			}
		}
	}

	/// <summary>
	/// This class represents a collection of XML Export Formats that the Report can be exported into.
	/// </summary>
	[CLSCompliant(true)]
	[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand), 
	System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand)]
	public class XmlExportFormats: SCRCollection, ICollection, IEnumerable, IEnumerator
	{
		internal XmlExportFormats()
		{
		}

		/// <summary>
		/// This property gets the Count of format objects in the collection.
		/// </summary>
		/// <returns>The number of formats in the collection.</returns>
		public override int Count
		{
			get
			{
				return this.RasXmlExportFormats.Count;
			}
		}

		/// <summary>
		/// Protected method to retrieve and array element that has been mosified for presentation to the client.
		/// </summary>
		/// <param name="rasObject">A collection from EROM</param>
		/// <returns>the corresponding collection element object.</returns>
		protected override Object GetElementEngineObject(Object rasObject)
		{
			// Unlike the other collections here, no type check is made before wrapping; any
			// element the RAS collection returns is wrapped as an XmlExportFormat.
			return this.EngineObjectFactory.GetEngineObject(typeof(XmlExportFormat), rasObject);
		}
 
		private AlraLios.ReportAppServer.ReportDefModel.ISCRXMLExportFormats RasXmlExportFormats
		{
			get
			{
				return (AlraLios.ReportAppServer.ReportDefModel.ISCRXMLExportFormats)this.RasObject;
			}
		}

		/// <summary>
		/// This property gets the XML export format at the specified index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns>the corresponding XML Export Foramt object.</returns>
		public virtual XmlExportFormat this[int index]
		{
			get
			{
				return (XmlExportFormat)GetElementEngineObject(this.RasXmlExportFormats[index]);
			}
		}

		/// <summary>
		/// Index into this collection of the format preselected by default; it is internal, so it
		/// is not part of the public surface.
		/// </summary>
		internal virtual int DefaultExportSelection
		{
			get
			{
				return this.RasXmlExportFormats.DefaultExportSelection;
			}
		}
	}
}
