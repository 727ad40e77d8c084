using System;
using System.Web;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Defines an Area in a report (for example, the headers and footers).
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), CLSCompliant(true)]
	public class Area : EngineObjectBase
	{

		#region Constructor

		internal Area()
		//The lifecycle of Area objects are bound to the doc, should not attempt to instantiate thorugh EngineObjectFactory
		{
			//objects created from this constructor must have RasObject assigned externally
		}


		#endregion


		#region Property Accessor and Mutators


		/// <summary>
		/// Gets the AreaFormat object containing the format properties for the Area.
		/// </summary>
		public virtual AreaFormat AreaFormat
		{
			get
			{
				AreaFormat af=null;
				// The format wrapper type follows the area kind so that group, detail and page
				// footer areas expose their extra settings; every other kind gets the plain
				// AreaFormat.
				switch (Kind)
				{

					case AreaSectionKind.GroupFooter:
					case AreaSectionKind.GroupHeader:
						af =(GroupAreaFormat)EngineObjectFactory.GetEngineObject(typeof(GroupAreaFormat),RasArea.Format);
						break;

					case AreaSectionKind.Detail:
						af=(DetailAreaFormat)EngineObjectFactory.GetEngineObject(typeof(DetailAreaFormat),RasArea.Format);
						break;

					case AreaSectionKind.PageFooter:
						af = (PageFooterAreaFormat)EngineObjectFactory.GetEngineObject(typeof(PageFooterAreaFormat),RasArea.Format);
						break;

					default:
						af=(AreaFormat)EngineObjectFactory.GetEngineObject(typeof(AreaFormat),RasArea.Format);
						break;
				}
				
				// The format needs its owning area so that Modify can hand the changed format back
				// through the area controller. RasArea accepts only one area per wrapper and
				// throws if a different one is assigned later.
				af.RasArea=RasArea;
				return af;
			}
		}


		/// <summary>
		/// Gets the section kind of the Area.
		/// </summary>
		public virtual AlraLios.Shared.AreaSectionKind Kind
		{
			get
			{
				return AreaConverter.EROMAreaSectionKindToDNETAreaSectionKind(RasArea.Kind);
			}
		}


		/// <summary>
		/// Gets the name of the Area.
		/// </summary>
		public virtual string Name
		{
			get
			{
				return RasArea.Name;
			}
		}


		/// <summary>
		/// Gets the Sections belonging to this Area.
		/// </summary>
		public virtual Sections Sections
		{
			get
			{
				AlraLios.ReportAppServer.ReportDefModel.Sections rasSections = RasArea.Sections;
				// A fresh Sections wrapper is requested from the factory on every read, around
				// whatever collection the area holds at that moment.
				Sections ss= (Sections)EngineObjectFactory.GetEngineObject(typeof(Sections),rasSections);
				return ss;
			}
		}

		#endregion


		#region Private Properties

		protected ISCRArea RasArea
		{
			get
			{
				// Throws InvalidCastException if RasObject was assigned something other than an
				// ISCRArea; callers assign it externally after construction.
				return (ISCRArea)RasObject;
			}
		}
        

		#endregion

	}



}
