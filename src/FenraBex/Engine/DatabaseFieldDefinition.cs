/*
 * Adds a TableName to the base field definition by reading the wrapped field as a database field.
 */
using System;
using System.Security.Permissions;
using System.Web;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Intended for internal use only
	/// </summary>
	[CLSCompliant(true)]
	[AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Low)]
	[AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Low)]
	public class DatabaseFieldDefinition : FieldDefinition
	{
		internal DatabaseFieldDefinition() : base(){}

		/// <summary>
		/// Name of the parent table
		/// </summary>
		public virtual string TableName
		{
			get {
				// RasField must be an ISCRDBField; any other field kind makes this cast throw
				// InvalidCastException.
				AlraLios.ReportAppServer.DataDefModel.ISCRDBField dbField = (AlraLios.ReportAppServer.DataDefModel.ISCRDBField)this.RasField;
				// The value comes from TableAlias, not from a property named after the table
				// itself.
				return dbField.TableAlias;
			}
		}
	}
}
