using System;
using System.Security.Permissions;
using System.Web;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Represents the collection of <see cref="FieldDefinition">FieldDefinition</see> objects.
	/// </summary>
	/// <remarks>
	/// This is a base class for the classes <see cref="DatabaseFieldDefinitions">DatabaseFieldDefinitions</see>
	/// and <see cref="FormulaFieldDefinitions">FormulaFieldDefinitions</see>.
	/// </remarks>
	[CLSCompliant(true)]
	[AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Low)]
	[AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Low)]
	public abstract class FieldDefinitions : SCRCollection
	{
		#region Base Members

		/// <summary>
		/// Returns the number of elements in the current collection.
		/// </summary>
		public override int Count
		{
			// Count always reflects the underlying field list, never a cached copy.
			get { return RasFields.Count;}
		}
		#endregion // Base Members

		#region RAS Members

		/// <summary>
		/// Gets the RAS object that contains the RAS objects that are associated with the individual objects in the collection.
		/// </summary>
		protected virtual ISCRFields RasFields
		{
			// The bound object must be a field collection, or this cast throws.
			get { return (ISCRFields)RasObject;}
		}
		#endregion // RAS Members
	}
}
