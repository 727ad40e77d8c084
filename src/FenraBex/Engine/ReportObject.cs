using System;
using System.Web;
using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.Controllers;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Defines the base ReportObject in a RaltaNix.
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), CLSCompliant(true)]
	public class ReportObject : EngineObjectBase
	{
		#region Construtor
		internal ReportObject():base()
		//The lifecycle of ReportObject objects are bound to the doc, should not attempt to instantiate thorugh EngineObjectFactory
		{
			//objects created from this constructor must have RasObject assigned externally
		}
		#endregion


		#region Private Properties

		private ISCRReportObject RasReportObject
		{
			get
			{
				return (ISCRReportObject)RasObject;
			}
		}

		#endregion


		#region Property Accessors and Mutators


		/// <summary>
		/// Gets the Border for the ReportObject.
		/// </summary>
		public virtual Border Border
		{
			get
			{
				// The border wrapper is given the owning report object because changes are
				// submitted by modifying the whole object, not the border alone.
				Border brdr=(Border)EngineObjectFactory.GetEngineObject(typeof(Border),RasReportObject.Border);
				brdr.RasReportObject=RasReportObject;
				return brdr;
			}
		}


		/// <summary>
		/// Gets or Sets the height attribute of the ReportObject.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return RasReportObject.Height;
			}
			set
			{
				// Position and size changes clone the whole object and pass both old and new to
				// the report object controller, which replaces the object in the definition.
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Height=value;
				((ISCRReportObjectController)(((ISCRReportDefController2)(RasDocument.ReportDefController)).ReportObjectController)).Modify(RasReportObject,newRO);
			}
		}

		/// <summary>
		/// Gets the ReportObjectKind of this ReportObject. This is the abstract the
		/// type of ReportObject.
		/// </summary>
		public ReportObjectKind Kind
		{
			get
			{
				// The kind is converted from the report-model enumeration to the public
				// ReportObjectKind on every read.
				return Migration.ObjectConverter.EROMReportObjectKindToDNETReportObjectKind(RasReportObject.Kind); 
			}
		}
	

		/// <summary>
		/// Gets or Sets the left attribute of the ReportObject in twip
		/// </summary>
		public virtual int Left
		{
			get
			{
				return RasReportObject.Left;
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Left=value;
				((ISCRReportObjectController)(((ISCRReportDefController2)(RasDocument.ReportDefController)).ReportObjectController)).Modify(RasReportObject,newRO);
			}
		}


		/// <summary>
		/// Gets the name attribute of the ReportObject
		/// </summary>
		public virtual string Name
		{
			get
			{
				return RasReportObject.Name;
			}
		}


		/// <summary>
		/// Gets the ObjectFormat object for the ReportObject
		/// </summary>
		public virtual ObjectFormat ObjectFormat
		{
			get
			{
				ObjectFormat of=(ObjectFormat)EngineObjectFactory.GetEngineObject(typeof(ObjectFormat),RasReportObject.Format);
				// Like Border, the format wrapper needs the owning report object, since its
				// changes are applied through the object.
				of.RasReportObject=RasReportObject;
				return of;
			}
		}


		/// <summary>
		/// Gets or Sets the top attribute of the ReportObject in twip
		/// </summary>
		public virtual int Top
		{
			get
			{
				return RasReportObject.Top;
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Top=value;
				((ISCRReportObjectController)(((ISCRReportDefController2)(RasDocument.ReportDefController)).ReportObjectController)).Modify(RasReportObject,newRO);
			}
		}

	
		/// <summary>
		/// Gets or Sets the width attribute of the ReportObject in twip 
		/// </summary>
		public virtual int Width
		{
			get
			{
				return RasReportObject.Width;
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Width=value;
				((ISCRReportObjectController)(((ISCRReportDefController2)(RasDocument.ReportDefController)).ReportObjectController)).Modify(RasReportObject,newRO);
			}
		}

		#endregion

	}


	/// <summary>
	/// Defines a Blob Field objects in the ReportObjects collection of a ReportDocument
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal)]
	public class BlobFieldObject : ReportObject
	{

		#region Constructor
		
		internal BlobFieldObject():base()
		//The lifecycle of BlobFieldObject objects are bound to the doc, should not attempt to instantiate thorugh EngineObjectFactory
		{
			//objects created from this constructor must have RasObject assigned externally
		}
		
		#endregion

		#region Private Properties

		private ISCRBlobFieldObject RasBlobFieldObject
		{
			get
			{
				return (ISCRBlobFieldObject)RasObject;
			}
		}
  

		#endregion

		#region Property Accessers and Mutators

		/// <summary>
		/// Gets the DatabaseFieldDefinition object for the underlying datafield in this BlobFieldObject
		/// </summary>
		public virtual DatabaseFieldDefinition DataSource
		{
			get
			{
				// The blob's data source name is resolved to a field by its formula form; only
				// database fields are supported, and any other field kind, or a null result,
				// throws NotSupportedException.
				ISCRField fld = ((ISCRDataDefController)(RasDocument.DataDefController)).FindFieldByFormulaForm(RasBlobFieldObject.DataSourceName);
				if (fld is ISCRDBField)
				{
					return (DatabaseFieldDefinition) EngineObjectFactory.GetEngineObject(typeof(DatabaseFieldDefinition),fld);
				}
				else
					throw new System.NotSupportedException();
			}
		}

		#endregion


	}


	/// <summary>
	/// Defines the format object of a boolean field within a ReportObject
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal)]
	public class BooleanFieldFormat : ReportObjectProperty
	{
		#region Construtor
		internal BooleanFieldFormat():base()
		//The lifecycle of BooleanFieldFormat objects are bound to the doc, should not attempt to instantiate thorugh EngineObjectFactory
		{
		}
		#endregion

		#region Private Properties

		private ISCRBooleanFieldFormat RasBooleanFieldFormat
		{
			get
			{
				return(ISCRBooleanFieldFormat) RasObject;
			}
		}

		protected override object RasProperty
		{
			get
			{
				// The wrapped property is the boolean format nested inside the field object's
				// field format; the cast fails if the owner is not a field object.
				return (((ISCRFieldFormat)(((ISCRFieldObject)RasReportObject).FieldFormat)).BooleanFormat);
			}
		}

		#endregion Private Properties

		#region Property Accessers and Mutators


		/// <summary>
		/// Gets and sets the OutputType for boolean field.
		/// </summary>
		public virtual BooleanOutputType OutputType
		{
			get
			{
				return FormatConverter.EROMBooleanOutputFormatToDNETBooleanOutputType(RasBooleanFieldFormat.OutputFormat);
			}
			set
			{
				// The whole field object is cloned and the nested boolean format of the copy is
				// changed, since changes are applied by replacing the report object.
				ISCRFieldObject newFO=(ISCRFieldObject) RasReportObject.Clone(true);
				// The public output type is converted back to the report-model enumeration before
				// it is stored.
				newFO.FieldFormat.BooleanFormat.OutputFormat=FormatConverter.DNETBooleanOutputTypeToEROMBooleanOutputFormat(value);
				Modify(newFO);
			}
		}
		#endregion
	}



	/// <summary>
	/// Defines Border for a ReportObject
	/// </summary>
	[AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal), CLSCompliant(true)]
	public class Border : ReportObjectProperty
	{
		#region Constructor
		internal Border():base()
		//The lifecycle of Border objects are bound to the doc, should not attempt to instantiate thorugh EngineObjectFactory
		{		}
		#endregion

		#region Private Properties

		private ISCRBorder RasBorder
		{
			get
			{
				return (ISCRBorder) RasObject;
			}
		}

		protected override object RasProperty
		{
			get
			{
				return RasReportObject.Border;
			}
		}

		#endregion

		#region Property Accessors And Mutator

		/// <summary>
		/// Gets or sets the BackgroundColor attribute of the ReportObject object.
		/// </summary>
		/// <remarks>
		/// The BackgroundColor property requires a System.Drawing.Color parameter.  The Color structure contains
		/// a number of named enumerations that can be used to set the BackgroundColor property. You can get values from 
		/// Visual Basic 5's ColorConstants enumeration, which provided eight valid constant values for this property: 
		/// black, blue, cyan, green, magenta, red, white, and yellow. You can also get values from the native Windows API by 
		/// using the FromOle function on Color. This method takes the OLE/Win32 value of any valid color and returns a 
		/// corresponding Color enumeration. These hexadecimal values for the property range from &amp;H00000000&amp; to 
		/// &amp;H00FFFFFF&amp;; the high-order byte of the hex value is always zero. Note that you could also use the ToOle function on 
		/// Color to determine the OLE/Win32 value for any given Color enumeration.
		/// </remarks>
		public virtual System.Drawing.Color BackgroundColor
		{
			get
			{
				// The model stores colours as unsigned OLE values; they are cast to Int32 for
				// ColorTranslator.FromOle. For example, 0x000000FF reads back as red, since OLE
				// colours keep red in the low byte.
				return System.Drawing.ColorTranslator.FromOle((Int32)RasBorder.BackgroundColor);				  
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				// ToOle yields a signed Int32 that is cast to UInt32 for the model. For example,
				// Color.Blue becomes 0x00FF0000.
				newRO.Border.BackgroundColor=(UInt32)System.Drawing.ColorTranslator.ToOle(value);
				Modify(newRO);
			}
		}

		/// <summary>
		/// Gets or sets the BorderColor attribute of the ReportObject object.
		/// </summary>
		/// <remarks>
		/// The BorderColor property requires a System.Drawing.Color parameter.  The Color structure contains
		/// a number of named enumerations that can be used to set the BorderColor property. You can get values from 
		/// Visual Basic 5's ColorConstants enumeration, which provided eight valid constant values for this property: 
		/// black, blue, cyan, green, magenta, red, white, and yellow. You can also get values from the native Windows API by 
		/// using the FromOle function on Color. This method takes the OLE/Win32 value of any valid color and returns a 
		/// corresponding Color enumeration. These hexadecimal values for the property range from &amp;H00000000&amp; to 
		/// &amp;H00FFFFFF&amp;; the high-order byte of the hex value is always zero. Note that you could also use the ToOle function on 
		/// Color to determine the OLE/Win32 value for any given Color enumeration.
		/// </remarks>
		public virtual System.Drawing.Color BorderColor
		{
			get
			{
				return System.Drawing.ColorTranslator.FromOle((Int32)RasBorder.BorderColor);
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Border.BorderColor=(UInt32)System.Drawing.ColorTranslator.ToOle(value);
				Modify(newRO);
			}
		}

		/// <summary>
		/// Gets or sets the BottomLineStyle attribute of the ReportObject object.
		/// </summary>
		public virtual LineStyle BottomLineStyle
		{
			get
			{
				// Line styles are converted between the report-model and public enumerations on
				// both read and write.
				return Migration.FormatConverter.EROMLineStyleToDNETLineStyle(RasBorder.BottomLineStyle);   
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Border.BottomLineStyle=Migration.FormatConverter.DNETLineStyleToEROMLineStyle(value);
				Modify(newRO);
			}
		}

		/// <summary>
		/// Gets or sets the HasDropShadow attribute of the ReportObject object.
		/// </summary>
		public virtual bool HasDropShadow
		{
			get
			{
				return RasBorder.HasDropShadow;   
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Border.HasDropShadow=value;
				Modify(newRO);
			}
		}

		/// <summary>
		/// Gets or sets the LeftLineStyle attribute of the ReportObject object.
		/// </summary>
		public virtual LineStyle LeftLineStyle
		{
			get
			{
				return Migration.FormatConverter.EROMLineStyleToDNETLineStyle(RasBorder.LeftLineStyle);   
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Border.LeftLineStyle=Migration.FormatConverter.DNETLineStyleToEROMLineStyle(value);
				Modify(newRO);
			}
		}

		/// <summary>
		/// Gets or sets the RightLineStyle attribute of the ReportObject object.
		/// </summary>
		public virtual LineStyle RightLineStyle
		{
			get
			{
				return Migration.FormatConverter.EROMLineStyleToDNETLineStyle(RasBorder.RightLineStyle);   
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Border.RightLineStyle=Migration.FormatConverter.DNETLineStyleToEROMLineStyle(value);
				Modify(newRO);
			}
		}

		/// <summary>
		/// Gets or sets the TopLineStyle attribute of the ReportObject object.
		/// </summary>
		public virtual LineStyle TopLineStyle
		{
			get
			{
				return Migration.FormatConverter.EROMLineStyleToDNETLineStyle(RasBorder.TopLineStyle);   
			}
			set
			{
				ISCRReportObject newRO=RasReportObject.Clone(true);
				newRO.Border.TopLineStyle=Migration.FormatConverter.DNETLineStyleToEROMLineStyle(value);
				Modify(newRO);
			}
		}


		#endregion
	}
}
