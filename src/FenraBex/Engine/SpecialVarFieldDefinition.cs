using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	///  This class represents a special variable field.
	/// </summary>
	[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand), 
	System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand)]
	public class SpecialVarFieldDefinition: FieldDefinition
	{
		internal SpecialVarFieldDefinition()
		{
		}

		private ISCRSpecialField RasSpecialField
		{
			get
			{
				return (ISCRSpecialField)this.RasObject;
			}
		}

		/// <summary>
		///  This property returns the type of special variable field.
		/// </summary>
		public virtual SpecialVarType SpecialVarType
		{
			get
			{
				// The RAS special-field type is mapped to the public SpecialVarType enum through
				// FieldConverter.
				return FieldConverter.EROMSpecialFieldTypeToDNETSpecialVarType(this.RasSpecialField.SpecialType);
			}
		}
	}
}
