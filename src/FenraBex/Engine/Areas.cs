using System;
using System.Web;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Defines a collection of Area objects.
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), CLSCompliant(true)]
	public class Areas : SCRCollection
	{

		#region Contruction
		internal Areas():base()
		//The lifecycle of Area objects are bound to the doc(s), should not attempt to instantiate thorugh EngineObjectFactory
		{
			//objects created from this constructor must have RasObject assigned externally
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the number of Area objects in the Areas collection.
		/// </summary>
		public override int Count
		{
			get
			{
				// Count is read live from the wrapped areas, so it reflects the current report
				// definition rather than a snapshot.
				return RasAreas.Count;
			}
		}


		#endregion

		#region SCRCollection
		/// <summary>
		/// return an on demand EngineObject for the RAS object passed in. So EOMCollection
		/// object just instantiates EngineObject when needed
		/// </summary>
		/// <param name="area">the RAS area</param>
		/// <returns>the Area eom object wrapping the RAS area</returns>
		protected override object GetElementEngineObject(object area)
		{
			// Only report-model areas are wrapped; anything else throws ArgumentException,
			// including null when a lookup finds no match.
			if (area is ISCRArea)
			{
				// The factory supplies the wrapper, so repeated lookups of the same area may
				// return a cached Area instead of a new one.
				Area ar=(Area)EngineObjectFactory.GetEngineObject(typeof(Area),area);
				return ar;
			}
			else
				throw new ArgumentException();
		}
		#endregion


  
		/// <summary>
		/// return the Area eom object specified by the area name.
		/// </summary>
		/// <param name="areaName">the name of the area</param>
		/// <returns>the Area eom object</returns>
		public virtual Area this[string areaName]
		{
			get
			{
				// Name lookup goes straight to the underlying collection; an unknown name fails
				// there or, if it yields null, in GetElementEngineObject.
				return (Area) GetElementEngineObject(RasAreas[areaName]);
			}
		}

	
		/// <summary>
		/// return the Area eom object specified by the index.
		/// </summary>

		public virtual Area this[int index]
		{
			get
			{
				// Index range and base are those of the underlying areas collection; no bounds
				// check is done here.
				return (Area) GetElementEngineObject(RasAreas[index]);
			}
		}
	
	

		#region Private Properties


		/// <summary>
		/// retrieve the ISCRAreas object
		/// </summary>
		protected ISCRAreas RasAreas
		{
			get
			{
				return (ISCRAreas)RasObject;
			}
		}
		#endregion
	}
	
	
}
