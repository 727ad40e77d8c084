using System;
using System.Security.Permissions;
using System.Web;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Represents a database field that has been defined by the designer.
	/// </summary>
	[CLSCompliant(true)]
	[AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Low)]
	[AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Low)]
	public abstract class FieldDefinition : EngineObjectBase
	{
		internal FieldDefinition() : base() {}

		/// <summary>
		/// gets this member as an ISCRField
		/// </summary>
		protected virtual ISCRField RasField
		{
			get{ return (ISCRField)RasObject; }
		}

		/// <summary>
		/// The formula name for this database field
		/// </summary>
		public virtual string FormulaName
		{
			get{ return RasField.FormulaForm; }
		}

		/// <summary>
		/// database field name
		/// </summary>
		public virtual string Name
		{
			get{ return RasField.Name; }
		}

		/// <summary>
		/// number of bytes required for this field
		/// </summary>
		public virtual int NumberOfBytes
		{
			get{ return RasField.Length; }
		}

		/// <summary>
		/// how many time this field is in use
		/// </summary>
		public virtual short UseCount
		{
			// unchecked truncates counts above short.MaxValue instead of throwing, so a large
			// count can come back negative.
			get{ return unchecked((short)RasField.UseCount); }
		}

		/// <summary>
		/// kind of the database field
		/// </summary>
		public virtual FieldKind Kind
		{
			// Converts the server's field kind enum to the .NET FieldKind.
			get{ return FieldConverter.EROMFieldKindToDNETFieldKind(RasField.Kind); }
		}

		/// <summary>
		/// type of the database field
		/// </summary>
		public virtual FieldValueType ValueType
		{
			get 
			{ 
				FieldValueType fieldValueType;
				// Converts the server's value type to the .NET FieldValueType.
				fieldValueType = FieldConverter.EROMFieldValueTypeToDNETFieldValueType(RasField.Type);
				return fieldValueType;
			}
		}
	}
}
