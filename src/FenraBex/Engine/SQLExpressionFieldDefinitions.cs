using System;
using System.Collections;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// This class represents a collection of SQL Expression field definitions  
	/// </summary>
	 [CLSCompliant(true)]
	[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand), 
	System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand)]
	public class SQLExpressionFieldDefinitions: FieldDefinitions, ICollection, IEnumerable, IEnumerator
	{
		internal SQLExpressionFieldDefinitions()
		{
		}

		/// <summary>
		/// This method gets the SQL expression field definition object for the specified RAS field.
		/// </summary>
		/// <param name="rasObject">The RAS field definition object.</param>
		/// <returns>the EROM object</returns>
		protected override Object GetElementEngineObject(Object rasObject)
		{
			// SQL expressions are stored as RAS formula fields, so ISCRFormulaField is the
			// expected element type; any other type throws ArgumentException.
			if (rasObject is ISCRFormulaField)
			{
				return this.EngineObjectFactory.GetEngineObject(typeof(SQLExpressionFieldDefinition), rasObject);
			}
			else
			{
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// Gets the SQLExpressionFieldDefinition with the specified name.
		/// </summary>
		/// <param name="fieldName">the name of the field definition</param>
		/// <returns>the corresponding SQLExpressionFieldDefinition object</returns>
		public virtual SQLExpressionFieldDefinition this[string fieldName]
		{
			get
			{
				// Finds the index by the field's Name display form in the user-default locale,
				// then reuses the int indexer. Whatever Find returns for a missing name goes
				// straight to that indexer.
				return this[this.RasFields.Find(fieldName, CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CeLocale.ceLocaleUserDefault)];
			}
		}
		/// <summary>
		/// Gets the SQLExpressionFieldDefinition at the specified index.
		/// </summary>
		/// <param name="index">the index of the field definition</param>
		/// <returns>the corresponding SQLExpressionFieldDefinition object</returns>
		public virtual SQLExpressionFieldDefinition this[int index]
		{
			get
			{
				return (SQLExpressionFieldDefinition)GetElementEngineObject(this.RasFields[index]);
			}
		}
	}
}
