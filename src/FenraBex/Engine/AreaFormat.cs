using System;
using System.Web;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Defines the format for an Area.
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), CLSCompliant(true)]
	public class AreaFormat : EngineObjectBase
	{
		/// <summary>
		/// Set once by Area.AreaFormat after the factory returns this wrapper; Modify depends on it
		/// being set.
		/// </summary>
		private ISCRArea m_RasArea=null;

		#region Construtor
		internal AreaFormat()
		//The lifecycle of AreaFormat objects are bound to the doc, should not attempt to instantiate thorugh EngineObjectFactory
		{
			//objects created from this constructor must have RasArea assigned externally
		}
		#endregion



		#region Private Properities

		protected ISCRAreaFormat RasAreaFormat
		{
			get
			{
				return (ISCRAreaFormat) RasObject;
			}
		}


		internal ISCRArea RasArea
		{
			get
			{
				return m_RasArea;
			}
			set
			{
				// Write-once: a null area may be replaced, assigning the same area again is a
				// no-op, and any other area throws NotSupportedException. This keeps a wrapper
				// bound to the one area whose format it wraps.
				if (null==m_RasArea)			
					m_RasArea=value;
				else
					if (m_RasArea!=value)
						throw new System.NotSupportedException();
			}
		}



		#endregion

		#region Property Accessors and Mutators

		/// <summary>
		/// Gets and sets whether 'hide for drilldown' feature is enabled for this area
		/// </summary>
		public virtual bool EnableHideForDrillDown
		{
			get
			{
				return RasAreaFormat.EnableHideForDrillDown;
			}
			set
			{
				// The live format is never edited in place; a clone carries the change and Modify
				// submits it, so the report model only changes through its controller.
				ISCRAreaFormat newObject=RasAreaFormat.Clone(true);
				newObject.EnableHideForDrillDown=value;
				Modify(newObject);
			}
		}


		/// <summary>
		/// Gets and sets whether 'keep section together' feature is enabled for this area
		/// </summary>
		public virtual bool EnableKeepTogether
		{
			get
			{
				return RasAreaFormat.EnableKeepTogether;
			}
			set
			{
				ISCRAreaFormat newObject=RasAreaFormat.Clone(true);
				newObject.EnableKeepTogether=value;
				Modify(newObject);
			}
		}


		/// <summary>
		/// Gets and sets whether 'force a new page after printing this section' feature is enabled for this area
		/// </summary>
		public virtual bool EnableNewPageAfter
		{
			get
			{
				return RasAreaFormat.EnableNewPageAfter;
			}
			set
			{
				ISCRAreaFormat newObject=RasAreaFormat.Clone(true);
				newObject.EnableNewPageAfter=value;
				Modify(newObject);
			}
		}


		/// <summary>
		/// Gets and sets whether 'force a new page before printing this section' feature is enabled for this area
		/// </summary>
		public virtual bool EnableNewPageBefore
		{
			get
			{
				return RasAreaFormat.EnableNewPageBefore;
			}
			set
			{
				ISCRAreaFormat newObject=RasAreaFormat.Clone(true);
				newObject.EnableNewPageBefore=value;
				Modify(newObject);
			}
		}


		/// <summary>
		/// Gets and sets whether 'Print At Bottom Of Page' feature is enabled for this area
		/// </summary>
		public virtual bool EnablePrintAtBottomOfPage
		{
			get
			{
				return RasAreaFormat.EnablePrintAtBottomOfPage;
			}

			set
			{
				ISCRAreaFormat newObject = RasAreaFormat.Clone(true);
				newObject.EnablePrintAtBottomOfPage = value;
				Modify(newObject);
			}
		}
		

		/// <summary>
		/// Gets and sets whether 'Reset page number after this section' feature is enabled for this area
		/// </summary>
		public virtual bool EnableResetPageNumberAfter
		{
			get
			{
				return RasAreaFormat.EnableResetPageNumberAfter;
			}

			set
			{
				ISCRAreaFormat newObject = RasAreaFormat.Clone(true);
				newObject.EnableResetPageNumberAfter = value;
				Modify(newObject);
			}

		}

		/// <summary>
		/// Gets and Sets whether the 'Suppress' feature is enabled for this area
		/// </summary>
		public virtual bool EnableSuppress
		{
			get
			{
				return RasAreaFormat.EnableSuppress;
			}

			set
			{
				ISCRAreaFormat newObject = RasAreaFormat.Clone(true);
				newObject.EnableSuppress = value;
				Modify(newObject);
			}

		}




	
		#endregion

		#region Helper Functions


		/// <summary>
		/// applies the modified format to the RAS area through the report area controller and refreshes the wrapped RAS object
		/// </summary>
		/// <param name="newObject">the modified copy of the area format</param>
		protected void Modify(ISCRAreaFormat newObject)
		{

			// The old wrapped object is kept so the factory can move its cache entry from the
			// replaced format to the new one.
			object old=RasObject;
			((ISCRReportAreaController)(((ISCRReportDefController2)(RasDocument.ReportDefController)).ReportAreaController)).SetProperty(RasArea,CrReportAreaPropertyEnum.crReportAreaPropertyFormat,newObject);
			// After SetProperty the area holds a new format object, so the wrapper re-reads it;
			// otherwise later reads and clones would start from the stale format.
			RasObject=RasArea.Format;
			// GetType() is the runtime type, so the cache entry for a subclass such as
			// GroupAreaFormat is updated under its own type.
			EngineObjectFactory.UpdateEngineObject(GetType(),old,RasObject);
			
		}

		
		#endregion
		   

	}


	
	/// <summary>
	/// Defines the Format for a GroupArea
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), CLSCompliant(true)]
	public class GroupAreaFormat : AreaFormat
	{

		#region Constructor
		internal GroupAreaFormat():base()
		{
		}
		#endregion


		#region Property Accessors and Mutators

		/// <summary>
		/// Gets and sets whether to keep the group together in one page
		/// </summary>
		public virtual bool EnableKeepGroupTogether
		{
			get
			{
				// The cast holds only because Area.AreaFormat creates this wrapper just for group
				// header and footer areas.
				return  ((ISCRGroupAreaFormat)RasAreaFormat).EnableKeepGroupTogether;
			}
			set
			{
				// Clone is called on the group interface and its result cast back, so the
				// group-specific settings carry over to the copy being changed.
				ISCRGroupAreaFormat newObject=(ISCRGroupAreaFormat)((ISCRGroupAreaFormat)RasAreaFormat).Clone(true);
				newObject.EnableKeepGroupTogether=value;
				Modify(newObject);
			}
		}


		/// <summary>
		/// Gets and sets whether to repeat the group Header on subsequent pages if the group is split (so
		/// that every page would have a group header for a given group's records
		/// </summary>
		public virtual bool EnableRepeatGroupHeader
		{
			get
			{
				return ((ISCRGroupAreaFormat)RasAreaFormat).EnableRepeatGroupHeader;
			}
			set
			{
				ISCRGroupAreaFormat newObject=(ISCRGroupAreaFormat)((ISCRGroupAreaFormat)RasAreaFormat).Clone(true);
				newObject.EnableRepeatGroupHeader=value;
				Modify(newObject);
			}
		}


		/// <summary>
		/// Gets and sets the information about how many groups at a time should be visible - for cube reports
		/// </summary>
		public virtual int VisibleGroupNumberPerPage
		{
			get
			{
				return ((ISCRGroupAreaFormat)RasAreaFormat).VisibleGroupNumberPerPage;
			}
			set
			{
				ISCRGroupAreaFormat newObject=(ISCRGroupAreaFormat)((ISCRGroupAreaFormat)RasAreaFormat).Clone(true);
				newObject.VisibleGroupNumberPerPage=value;
				Modify(newObject);
			}
		}

		#endregion

	}



	/// <summary>
	/// Defines the Format for a DetailArea
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), CLSCompliant(true)]
	public class DetailAreaFormat : AreaFormat
	{

		#region Constructor
		internal DetailAreaFormat():base()
		{
		}
		#endregion


		#region Property Accessors and Mutators

		/// <summary>
		/// Gets and sets the information about how many records at a time should be visible - for cube reports
		/// </summary>
		public virtual int VisibleRecordNumberPerPage
		{
			get
			{
				// VisibleRecordNumberPerPage is read from the base format interface, so no cast to
				// a detail-specific type is needed here.
				return RasAreaFormat.VisibleRecordNumberPerPage;
			}
			set
			{
				ISCRAreaFormat newObject=RasAreaFormat.Clone(true);
				newObject.VisibleRecordNumberPerPage=value;
				Modify(newObject);
			}
		}

		#endregion
	}



	/// <summary>
	/// Defines the Format for a PageFooterArea
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), CLSCompliant(true)]
	public class PageFooterAreaFormat : AreaFormat
	{
		#region Constructor
		internal PageFooterAreaFormat():base()
		{
		}
		#endregion

		#region Property Accessors and Mutators

		/// <summary>
		/// Gets and sets whether to print the pagefooter on the same page as previous area (if false)
		/// or to print pagefooter underneath the previous area (if true)
		/// </summary>
		public virtual bool EnableClampPageFooter
		{
			get
			{
				return RasAreaFormat.EnableClampPageFooter;
			}
			set
			{
				ISCRAreaFormat newObject=RasAreaFormat.Clone(true);
				newObject.EnableClampPageFooter=value;
				Modify(newObject);
			}
		}
		#endregion

	}


}
