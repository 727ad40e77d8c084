using System;
using System.Drawing;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.Shared;
using AlraLios.FenraBex.Engine.Migration;

namespace AlraLios.FenraBex.Engine
{
	
	/// <summary>
	/// This class represents the format of a section in a report.
	/// </summary>
	[CLSCompliant(true)]
	[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand), 
	System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand)]
	public class SectionFormat : EngineObjectBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		internal SectionFormat()
		{
		}

		/// <summary>
		/// Casts the wrapped RAS object on every read, so it always reflects the format object
		/// swapped in by Modify.
		/// </summary>
		private ISCRSectionFormat RasSectionFormat
		{
			get
			{
				return (ISCRSectionFormat)this.RasObject;
			}
		}

		private ISCRSection m_RasSection = null;
		/// <summary>
		/// The RAS section that owns this format. It can only be set once.
		/// </summary>
		internal ISCRSection RasSection
		{
			get
			{
				return m_RasSection;
			}
			// Write-once: the first non-null value sticks, and setting the same section again is a
			// no-op. A different section throws NotSupportedException, because Modify pushes
			// changes through this section and must not be redirected to another one.
			set
			{
				// A null assignment while still unset leaves the field null, so a later real
				// section can still be attached.
				if (m_RasSection == null)
				{
					m_RasSection = value;
				}
				else
				{
					if (m_RasSection != value)
					{
						throw new System.NotSupportedException();
					}
				}
			}
		}

		/// <summary>
		/// The BackgroundColor property represents the background color of the section or group.
		/// </summary>
		public virtual System.Drawing.Color BackgroundColor
		{
			get
			{
				// The RAS color is stored as an OLE BGR value in a uint. The cast back to int
				// keeps the bits, so ToOle and FromOle round-trip the color.
				return ColorTranslator.FromOle((int)this.RasSectionFormat.BackgroundColor);
			}
			set
			{
				// Every setter edits a deep clone rather than the live format, then hands the
				// clone to Modify. The report definition then gets a complete replacement format
				// instead of a partial change to its own object.
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
                newSectionFormat.BackgroundColor = (uint)ColorTranslator.ToOle(value);
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The CssClass property represents a style sheet class name to associate with the section of a report.
		/// If it is set to an empty string or an invalid style sheet class name, no style sheet class will be associated with the section.
		/// </summary>
		public virtual string CssClass
		{
			get
			{
				return this.RasSectionFormat.CssClass;
			}
			set
			{
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.CssClass = value;
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The EnableKeepTogether property determines whether the section should keep all contents together.
		/// </summary>
		public virtual bool EnableKeepTogether
		{
			get
			{
				return this.RasSectionFormat.EnableKeepTogether;
			}
			set
			{
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.EnableKeepTogether = value;
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The EnableNewPageAfter property determines whether the section should insert a page break after each section.
		/// </summary>
		public virtual bool EnableNewPageAfter
		{
			get
			{
				return this.RasSectionFormat.EnableNewPageAfter;
			}
			set
			{
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.EnableNewPageAfter = value;
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The EnableNewPageBefore property determines whether the section should insert a page break before each section.
		/// </summary>
		public virtual bool EnableNewPageBefore
		{
			get
			{
				return this.RasSectionFormat.EnableNewPageBefore;
			}
			set
			{
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.EnableNewPageBefore = value;
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The EnablePrintAtBottomOfPage property determines whether the section should be printed at the bottom of the page.
		/// </summary>
		public virtual bool EnablePrintAtBottomOfPage
		{
			get
			{
				return this.RasSectionFormat.EnablePrintAtBottomOfPage;
			}
			set
			{
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.EnablePrintAtBottomOfPage = value;
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The EnableResetPageNumberAfter property determines whether the section should reset page numbers.
		/// </summary>
		public virtual bool EnableResetPageNumberAfter
		{
			get
			{
				return this.RasSectionFormat.EnableResetPageNumberAfter;
			}
			set
			{
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.EnableResetPageNumberAfter = value;
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The EnableSuppress property determines whether the section should be printed.
		/// </summary>
		public virtual bool EnableSuppress
		{
			get
			{
				return this.RasSectionFormat.EnableSuppress;
			}
			set
			{
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.EnableSuppress = value;
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The EnableSuppressIfBlank property determines whether the section should be printed if all the contained objects are blank.
		/// </summary>
		public virtual bool EnableSuppressIfBlank
		{
			get
			{
				return this.RasSectionFormat.EnableSuppressIfBlank;
			}
			set
			{
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.EnableSuppressIfBlank = value;
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The EnableUnderlaySection property determines whether the section should underlay the following section.
		/// </summary>
		public virtual bool EnableUnderlaySection
		{
			get
			{
				return this.RasSectionFormat.EnableUnderlaySection;
			}
			set
			{
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.EnableUnderlaySection = value;
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// The PageOrientation property indicates what the paper orientation for the section should be when printed.
		/// </summary>
		public virtual PaperOrientation PageOrientation
		{
			get
			{
				return PrintOptionsConverter.EROMPaperOrientationToDNETPaperOrientation(this.RasSectionFormat.PageOrientation);
			}
			set
			{
				// The enum is converted in both directions through PrintOptionsConverter, so the
				// public value and the stored value must stay mapped one to one.
				ISCRSectionFormat newSectionFormat = this.RasSectionFormat.Clone(true);
				newSectionFormat.PageOrientation = PrintOptionsConverter.DNETPaperOrientationToEROMPaperOrientation(value);
				this.Modify(newSectionFormat);
			}
		}

		/// <summary>
		/// This function modifies the section format in EROM
		/// </summary>
		/// <param name="newObject">new SectionFormat object</param>
		private void Modify(ISCRSectionFormat newObject)
		{
			// The old RAS object is captured before the controller call, because the factory needs
			// it as the key of the cached engine object being updated.
			object oldRasSectionFormat = this.RasObject;
			((ISCRReportSectionController)((ISCRReportDefController2)(this.RasDocument.ReportDefController)).ReportSectionController).SetProperty((AlraLios.ReportAppServer.ReportDefModel.Section)this.RasSection, CrReportSectionPropertyEnum.crReportSectionPropertyFormat, newObject);
			// After SetProperty, the section's Format is reread rather than reusing newObject, so
			// this wrapper tracks whatever object the section now holds.
			this.RasObject = this.RasSection.Format;
			// Re-keys the factory's engine object from the old RAS format to the new one, so later
			// lookups keep returning this same wrapper.
			this.EngineObjectFactory.UpdateEngineObject(this.GetType(), oldRasSectionFormat, this.RasObject);
		}
	}
}
