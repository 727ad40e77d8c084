using System;
using System.Collections;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// This class represents a collection of summary field definitions in a RaltaNix.
	/// </summary>
	[CLSCompliant(true)]
	[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand), 
	System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand)]
	public class SummaryFieldDefinitions: FieldDefinitions, ICollection, IEnumerable, IEnumerator
	{
		internal SummaryFieldDefinitions()
		{
		}

		/// <summary>
		/// Gets the summary field definition object for the specified RAS field.
		/// </summary>
		/// <param name="rasObject">the RAS field definition object</param>
		/// <returns>the corresponding summary field definition object</returns>
		protected override Object GetElementEngineObject(Object rasObject)
		{
			// No type check is made here; every element from RasFields is wrapped as a
			// SummaryFieldDefinition.
			return this.EngineObjectFactory.GetEngineObject(typeof(SummaryFieldDefinition), rasObject);
		}

		/// <summary>
		/// This property gets the summary field with the specified index.
		/// </summary>
		/// <param name="index">the index of the summary field definition</param>
		/// <returns>the corresponding summary field definition field</returns>
		public virtual SummaryFieldDefinition this[int index]
		{
			get
			{
				return (SummaryFieldDefinition)GetElementEngineObject(this.RasFields[index]);
			}
		}
	}
}
