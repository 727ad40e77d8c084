using System;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Collection of <see cref="FormulaFieldDefinition"/> objects.
	/// </summary>
    [System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal),
    System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal),
    CLSCompliant(true)]
    public class FormulaFieldDefinitions : FieldDefinitions
	{
		internal FormulaFieldDefinitions()
		{
		}

		//
		// Protected members
		//

		protected override object GetElementEngineObject(object rasObject)
		{			
			// Only formula fields are wrapped here; any other element makes this throw
			// ArgumentException with no message.
			if (rasObject is ISCRFormulaField)
			{
				return EngineObjectFactory.GetEngineObject( typeof(FormulaFieldDefinition), rasObject );
			}
			throw new System.ArgumentException();
		}

		//
		// Public members
		//

		/// <summary>
		/// Indexer method for the collection
		/// </summary>
		public virtual FormulaFieldDefinition this[string fieldName] 
		{
			// Matching is by the field's plain name under the user's default locale, not by its
			// formula or display form.
			get {
                // Search for a match in the .NET field name.
                return this[RasFields.Find(fieldName, CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CeLocale.ceLocaleUserDefault)];
			}
		}

		/// <summary>
		/// Indexer method for the collection
		/// </summary>		
		public virtual FormulaFieldDefinition this[int index] 
		{
			get 
			{
				// An index outside the stored fields fails in the underlying collection before any
				// wrapping happens.
				return (FormulaFieldDefinition) GetElementEngineObject(RasFields[index]);
			}
		}
	}
}
