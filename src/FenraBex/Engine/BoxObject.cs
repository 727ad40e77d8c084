/*
 * Wraps a box drawing object from the report definition model and exposes its fill color as a
 * System.Drawing.Color. Reading the color converts the stored OLE value. Writing it never touches
 * the live object: the setter edits a Clone(true) copy, then passes the current object and the
 * copy to the report object controller's Modify.
 */
using System.Drawing;
using System.Security.Permissions;
using System.Web;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.Shared;
using AlraLios.ReportAppServer.Controllers;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Represents a box drawing object created using the Box drop tool in the designer.
	/// </summary>
	[AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Low)]
	[AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Low)]
	public class BoxObject : DrawingObject
	{
		internal BoxObject() : base() {}

		private ISCRBoxObject RasBoxObject
		{
			get { return (ISCRBoxObject)RasObject; }
		}

		/// <summary>
		/// For creating a translucent or opaque fill
		/// </summary>
		public virtual System.Drawing.Color FillColor
		{
			// FillColor is stored as a uint OLE color, so it is cast to int before FromOle
			// converts it.
			get { return ColorTranslator.FromOle((int)RasBoxObject.FillColor); }
			set
			{
				ISCRBoxObject updatedBoxObject = (ISCRBoxObject)RasBoxObject.Clone(true);
				// ToOle returns an int, and unchecked keeps its bit pattern when it becomes a
				// uint, so a negative value cannot raise an overflow exception in a checked build.
				updatedBoxObject.FillColor = unchecked((uint)ColorTranslator.ToOle(value));
				// The controller is reached through a cast to ISCRReportDefController2, which
				// throws InvalidCastException if the document's controller is not of that type.
				ISCRReportObjectController reportObjectController = (ISCRReportObjectController)((ISCRReportDefController2)RasDocument.ReportDefController).ReportObjectController;
				reportObjectController.Modify((ISCRReportObject)RasBoxObject, (ISCRReportObject)updatedBoxObject);
			}
		}
	}
}
