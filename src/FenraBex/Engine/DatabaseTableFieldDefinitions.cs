using System.Security.Permissions;
using System.Web;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Represents a collection of <see cref="DatabaseFieldDefinition">DatabaseFieldDefinition</see> objects.
	/// </summary>
	/// <remarks>
	/// Each member of a <see cref="DatabaseTableFieldDefinitions">DatabaseTableFieldDefinitions</see> collection represents a database table field.
	/// Each member of a <see cref="DatabaseSummaryFieldDefinitions">DatabaseSummaryFieldDefinitions</see> collection represents a database
	/// summary field, and each member of a <see cref="DatabaseSQLExpressionFieldDefinitions">DatabaseSQLExpressionFieldDefinitions</see>
	/// collection represents a database SQL expression field.
	/// </remarks>
	[AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Low)]
	[AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Low)]
	public class DatabaseTableFieldDefinitions : DatabaseFieldDefinitions
	{
		internal DatabaseTableFieldDefinitions() : base() {}

		/// <summary>
		/// returns DatabaseFieldDefinition given field name
		/// </summary>
		public override DatabaseFieldDefinition this[string name]
		{
			// A name lookup becomes an index lookup; with no match, the index indexer decides the
			// outcome.
			get {return this[RasFields.Find(name, CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CeLocale.ceLocaleUserDefault)];}
		}

		/// <summary>
		/// returns DatabaseFieldDefinition given index of field
		/// </summary>
		public override DatabaseFieldDefinition this[int index] 
		{ 
			// Each access wraps the underlying field anew through GetElementEngineObject, which
			// throws for non-database fields.
			get { return (DatabaseFieldDefinition)GetElementEngineObject(RasFields[index]); }
		}
	}
}
