using System;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// This class represents a SQL Expression field that the data comes from.
	/// </summary>
	[CLSCompliant(true)]
	[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand), 
	System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand)]
	public class SQLExpressionFieldDefinition: FieldDefinition
	{
		internal SQLExpressionFieldDefinition()
		{
		}
		private ISCRFormulaField RasFormulaField
		{
			get
			{
				return (ISCRFormulaField)this.RasObject;
			}
		}
		/// <summary>
		/// This property returns the kind of the field, which should be always FieldKind.SQLExpressionField 
		/// </summary>
		override public FieldKind Kind
		{
			get
			{
                // Fixed value rather than read from RAS, because this wrapper is only created for
                // SQL expression fields.
                return FieldKind.SQLExpressionField;
			}
		}
		/// <summary>
		/// This property returns the body of the formula.
		/// </summary>
		public virtual string Text
		{
			get
			{
				return this.RasFormulaField.Text;
			}
		}
	}
}
