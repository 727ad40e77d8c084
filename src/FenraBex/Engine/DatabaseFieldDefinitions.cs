using System;
using System.Collections;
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
	/// Each member of a <see cref="DatabaseTableFieldDefinitions">DatabaseTableFieldDefinitions</see> collection`represents a database table field.
	/// Each member of a <see cref="DatabaseSummaryFieldDefinitions">DatabaseSummaryFieldDefinitions</see> collection`represents a database summary field,
	/// and each member of a <see cref="DatabaseSQLExpressionFieldDefinitions">DatabaseSQLExpressionFieldDefinitions</see> collection`represents a database
	/// SQL expression field.
	/// </remarks>
	[CLSCompliant(true)]
	[AspNetHostingPermission(SecurityAction.Demand,Level=AspNetHostingPermissionLevel.Low)]
	[AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Low)]
	public abstract class DatabaseFieldDefinitions : FieldDefinitions, ICollection, IEnumerable, IEnumerator
	{
		/// <summary>
		/// Gets the database field with the specified name.
		/// </summary>
		public abstract DatabaseFieldDefinition this[string fieldName] { get; }

		/// <summary>
		/// Gets the database field at the specified position in the collection.
		/// </summary>
		public abstract DatabaseFieldDefinition this[int index] { get; }

		/// <summary>
		/// Returns the engine object that represents the specified RAS object.
		/// </summary>
		protected override object GetElementEngineObject( object rasObject )
		{
			// Only database fields can be wrapped; anything else throws ArgumentException with no
			// message.
			if(rasObject is AlraLios.ReportAppServer.DataDefModel.ISCRDBField)
			{
				return (DatabaseFieldDefinition)(EngineObjectFactory.GetEngineObject(typeof(DatabaseFieldDefinition),(AlraLios.ReportAppServer.DataDefModel.ISCRDBField)rasObject));
			}	
			else
				throw new System.ArgumentException();

		}

		/// <summary>
		///	Returns the RASDatabaseField object.	
		/// </summary>
		/// <param name="name">Name of Database.</param>
		/// <returns>RAS Object.</returns>
		protected virtual ISCRField Search(string name)
		{
			// Lookup is by field name under the user's default locale.
			int index = RasFields.Find(name,CrFieldDisplayNameTypeEnum.crFieldDisplayNameName,CeLocale.ceLocaleUserDefault);
			// The found index is used without a check, so a missing name fails inside the indexer.
			return RasFields[index];
		}
	}
}
