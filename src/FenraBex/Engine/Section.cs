using System;
using System.Security;
using System.Security.Permissions;
using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.Shared;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.Controllers;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
    /// Section contains the properties of a section.  You should never construct an instance of this class.
    /// </summary>
	[System.Web.AspNetHostingPermission(SecurityAction.Demand)]
    [System.Web.AspNetHostingPermission(SecurityAction.InheritanceDemand)]
    [CLSCompliant(true)]
	public class Section : EngineObjectBase
	{	
		// should only be constructed by AlraLios.FenraBex.Engine
		internal Section(){}
		private AlraLios.ReportAppServer.ReportDefModel.Section RasSection
		{
			get
			{
				return (AlraLios.ReportAppServer.ReportDefModel.Section)RasObject;
			}
		}


		/// <summary>
		/// Height holds height of this section in 1/20th of a point. Each Inch is 1440.
		///  A value of 720 represents 1/2 inch. 
		/// </summary>
		public virtual int Height
		{
			get
			{
				return RasSection.Height;
			}
			set
			{
				((ISCRReportDefController2)RasDocument.ReportDefController).ReportSectionController.SetProperty(RasSection, CrReportSectionPropertyEnum.crReportSectionPropertyHeight, value);
			}
		}

		/// <summary>
        /// Kind - determines what kind of section this section is.  Head, Group Footer, Foot Section, 
        /// etc.  For a list of possible Kinds, see AreaSectionKind.
		/// </summary>
		public virtual AreaSectionKind Kind
		{
			get
			{
				// Maps the server section kind onto the .NET AreaSectionKind so callers never see
				// the server enum.
				CrAreaSectionKindEnum section =  RasSection.Kind;
				return Migration.ReportSourceConverter.EromAreaSectionKindEnumToDotNetAreaSectionKind(section);
			}
		}
		
		/// <summary>
        /// Name - returns the section's name as it appears in the Section Expert in the Report Designer.  
        /// For example "Page Footer", "Group #3 Header" etc.
		/// </summary>
		public virtual string Name
		{
			get
			{
				return RasSection.Name;
			}
		}

		/// <summary>
		/// readonly and returns ReportObjects that are in the section
		/// 
		/// </summary>
		public virtual ReportObjects ReportObjects
		{
			get
			{
				// Wraps the server's object collection on each read; the factory decides whether a
				// wrapper is reused.
				return (ReportObjects)EngineObjectFactory.GetEngineObject(typeof(ReportObjects), RasSection.ReportObjects);
			}
		}

		/// <summary>
		/// readonly and returns SectionFormat where you can change this section's formatting.
		/// 
		/// </summary>
		public virtual SectionFormat SectionFormat
		{
			get
			{
				SectionFormat sectionFormat =  (SectionFormat)EngineObjectFactory.GetEngineObject(typeof(SectionFormat), RasSection.Format);
				// Gives the format wrapper the owning section as well, so format changes can be
				// tied back to this section rather than only to its format object.
				sectionFormat.RasSection = RasSection;
				return sectionFormat;
			}
		}
	}
	
}
