using System;
using System.Collections;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// This class represents a collection of sections in a RaltaNix.
	/// </summary>
	[CLSCompliant(true)]
	[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand), 
	System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.Demand)]
	public class Sections: SCRCollection, ICollection, IEnumerable, IEnumerator
	{
		#region Overriden Properties/Methods from SCRCollection
		/// <summary>
		/// Property to return the number of sections in the collection.
		/// </summary>
		/// <returns>The number of items in the collection.</returns>
		public override int Count
		{
			get
			{
				return ((ISCRSections)this.RasSections).Count;
			}
		}

		/// <summary>
		/// This method gets the engine object for the specified RAS section.
		/// </summary>
		/// <param name="section">The RAS section object.</param>
		/// <returns>the EROMobject</returns>
		protected override object GetElementEngineObject(object section)
		{
			// Only report-definition Section objects are accepted; anything else throws
			// ArgumentException rather than producing a wrong wrapper.
			if (section is AlraLios.ReportAppServer.ReportDefModel.Section)
			{
				// Going through the factory makes repeated lookups of the same RAS section return
				// the cached engine object rather than a new wrapper each time.
				return (Section)this.EngineObjectFactory.GetEngineObject(typeof(Section), (AlraLios.ReportAppServer.ReportDefModel.Section)section);
			}
			else
			{
				throw new ArgumentException();
			}
		}
		#endregion

		#region Public Indexers
		/// <summary>
		/// This property gets the section with the specified name.
		/// </summary>
		/// <param name="sectionName">the name of the section</param>
		/// <returns>the corresponding section object</returns>
		public virtual Section this[string sectionName]
		{
			get
			{
				// Lookup by name is delegated to the RAS collection, so how a missing name is
				// handled depends on that collection.
				return (Section)GetElementEngineObject(((ISCRSections)this.RasSections)[sectionName]);
			}
		}

		/// <summary>
		/// This property gets the section at the specified index.
		/// </summary>
		/// <param name="index">the index of the section</param>
		/// <returns>the corresponding section object</returns>
		public virtual Section this[int index]
		{
			get
			{
				return (Section)GetElementEngineObject(((ISCRSections)this.RasSections)[index]);
			}
		}
		#endregion

		internal Sections()
		{
		}

		#region Protected Properties
		/// <summary>
		/// Exposed as the concrete Sections type; Count and the indexers cast it to ISCRSections
		/// before use.
		/// </summary>
		protected AlraLios.ReportAppServer.ReportDefModel.Sections RasSections
		{
			get
			{
				return (AlraLios.ReportAppServer.ReportDefModel.Sections)this.RasObject;
			}
		}
		#endregion
	}
}
