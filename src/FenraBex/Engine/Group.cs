using System;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// A group of records in a table, organized by shared data in specified columns
	/// </summary>
    [System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal),
    System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal),
    CLSCompliant(true)]
    public class Group : EngineObjectBase
	{
		internal Group()
		{
		}

		//
		// Private members
		//

		private ISCRGroup RasGroup
		{
			get { return (ISCRGroup)RasObject; }
		}


		//
		// Properties
		//

		/// <summary>
		/// The field to use as the group's condition field
		/// </summary>
		public virtual FieldDefinition ConditionField
		{
			get {
				ISCRField rasField = RasGroup.ConditionField;
				// The engine type for the wrapper is picked from the kind of the stored field, so
				// the result may be a subclass of FieldDefinition.
				return ((FieldDefinition)EngineObjectFactory.GetEngineObject(AlraLios.FenraBex.Engine.Migration.TypeConverter.EROMFieldToDNETFieldDefinition(rasField), rasField));
			}
            set
            {
                // As with formula text, a deep copy carries the new condition field and the group
                // controller swaps it in for the stored group.
                AlraLios.ReportAppServer.DataDefModel.Group clone = RasGroup.Clone(true);
                // Passing null throws NullReferenceException before anything is changed.
                clone.ConditionField = (ISCRField)value.RasObject;
                ((ISCRGroupController)RasDocument.DataDefController.GroupController).Modify(RasGroup, clone);
            }
		}
	
		/// <summary>
		/// The object that contains information on how the report's fields are sorted
		/// </summary>
		public virtual GroupOptions GroupOptions
		{
			get 
			{
				ISCRGroupOptions rasOptions = ( ISCRGroupOptions )RasGroup.Options;

				Type groupOptionType;

				// Determine what kind of GroupOptions class to create
				if ( rasOptions is ISCRDateGroupOptions ) 
				{
					groupOptionType = typeof( DateTimeGroupOptions );
				} 
				else 
				{
					groupOptionType = typeof( GroupOptions );
				}
				// Create it
				GroupOptions groupOptions = (GroupOptions)EngineObjectFactory.GetEngineObject( groupOptionType, rasOptions );
				// The options keep a link to their group, set each time this getter runs.
				groupOptions.RasGroup = RasGroup;
				return groupOptions;
			}
		}	
	}
}
