/*
 * Exposes two boolean flags from a field object's common format. RasProperty walks from the report
 * object through FieldFormat.CommonFormat, and the getters read the flags through
 * RasCommonFieldFormat. Each setter clones the whole field object, changes one flag on the clone's
 * common format and hands the clone to the inherited Modify.
 */
using System.Security.Permissions;
using System.Web;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// CommonFieldFormat object
	/// </summary>
	[AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Low)]
	[AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Low)]
	public class CommonFieldFormat : ReportObjectProperty
	{
		/// <summary>
		/// Returns a RAS  object.
		/// </summary>
		protected override object RasProperty
		{
			// The cast throws InvalidCastException if the owning report object is not an
			// ISCRFieldObject.
			get{ return ((ISCRFieldObject)RasReportObject).FieldFormat.CommonFormat; }
		}

		internal CommonFieldFormat() : base() {}

		private ISCRCommonFieldFormat RasCommonFieldFormat
		{
			get{ return (ISCRCommonFieldFormat)RasObject; }
		}

		///<summary>
		///Getter for EnableSuppressIfDuplicated Property
		///</summary>
		public virtual bool EnableSuppressIfDuplicated
		{
			get{ return RasCommonFieldFormat.EnableSuppressIfDuplicated; }
			set
			{
				// The whole field object is cloned, not just its format, because Modify receives a
				// report object.
				ISCRFieldObject clonedFieldObject = (ISCRFieldObject)RasReportObject.Clone(true);
                ((ISCRCommonFieldFormat)clonedFieldObject.FieldFormat.CommonFormat).EnableSuppressIfDuplicated = value;
				Modify(clonedFieldObject);
			}
		}

		///<summary>
		///Getter for EnableSystemDefault Property
		///</summary>
		public virtual bool EnableUseSystemDefaults
		{
			// This public name differs from the underlying flag, EnableSystemDefault, which both
			// the getter and the setter use.
			get{ return RasCommonFieldFormat.EnableSystemDefault; }
			set{ 
				ISCRFieldObject clonedFieldObject = (ISCRFieldObject)RasReportObject.Clone(true);
                ((ISCRCommonFieldFormat)clonedFieldObject.FieldFormat.CommonFormat).EnableSystemDefault = value;
				Modify(clonedFieldObject);
			}
		}
	}
}
