using System;
using System.Security.Permissions;
using System.Web;

namespace AlraLios.FenraBex.Engine
{
    /// <summary>
    /// Collection of group name fields, one per report group; its elements come from the RAS groups
    /// collection rather than a fields collection, so RasFields is blocked and Count, the indexers
    /// and the element factory all work on groups.
    /// </summary>
    [CLSCompliant (true)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Medium),
    AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Minimal)]
    public class GroupNameFieldDefinitions : FieldDefinitions
    {
        ///////////////////////////////////////////////////////////////////////
        //
        // C o n s t r u c t o r
        //
        ///////////////////////////////////////////////////////////////////////
        #region Constructor
        internal GroupNameFieldDefinitions() { }
        #endregion
        ///////////////////////////////////////////////////////////////////////

        ///////////////////////////////////////////////////////////////////////
        //
        // P R O P E R T I E S
        //
        ///////////////////////////////////////////////////////////////////////
        #region PROPERTIES

        /// <summary>
        /// Overrides the base property; the fields are not available from
        /// this collection.
        /// </summary>
        protected override ReportAppServer.DataDefModel.ISCRFields RasFields
        {
            // Any base-class path that reads RasFields will throw here, so a member inherited from
            // FieldDefinitions that relies on it cannot be used on this collection.
            get
            {
                ///////////////////////////////////////////////////////////////
                // This method throws an exception because we don't want them
                // to get the Fields from here.  We want them to get the Fields 
                // from the GroupNameField.
                ///////////////////////////////////////////////////////////////
                throw (new AlraLios.Shared.FenraBexException());

            }
        }
        
        ///////////////////////////////////////////////////////////////////////
        //
        // X M L  P R O P E R T I E S
        //
        ///////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Property for accessing the actual XML RAS object.
        /// </summary>
        protected virtual ReportAppServer.DataDefModel.ISCRGroups RasGroups
        {
            get
            {
                // The wrapped RAS object must be an ISCRGroups; any other object makes this cast
                // throw InvalidCastException on first use.
                return (ReportAppServer.DataDefModel.ISCRGroups)this.RasObject;
            }
        }


        ///////////////////////////////////////////////////////////////////////
        // Count
        /// <summary>
        /// Property for accessing count of group name fields - based on the
        /// number of groups
        /// </summary>
        public override int Count
        {
            get
            {
                // One group name field exists per group, so the count is the group count, not a
                // field count.
                return (this.RasGroups.Count);
            }
        }
        #endregion
        ///////////////////////////////////////////////////////////////////////


        ///////////////////////////////////////////////////////////////////////
        //
        // I N D E X E R S
        //
        ///////////////////////////////////////////////////////////////////////
        #region INDEXERS

        public virtual GroupNameFieldDefinition this[string fieldName]
        {
            get
            {
                // Search returns null when no generated name matches, and null fails the ISCRGroup
                // test in GetElementEngineObject, so an unknown name ends in ArgumentException
                // rather than a null result.
                return (GroupNameFieldDefinition)this.GetElementEngineObject(this.Search(fieldName));
            }
        }

        /// <summary>
        /// The index goes straight to the RAS groups collection, so its range and base are whatever
        /// that collection accepts.
        /// </summary>
        public virtual GroupNameFieldDefinition this[int index]
        {
            get
            {
                return (GroupNameFieldDefinition)this.GetElementEngineObject(this.RasGroups[index]);
            }
        }
        #endregion
        ///////////////////////////////////////////////////////////////////////

        ///////////////////////////////////////////////////////////////////////
        //
        // M E T H O D S 
        //
        ///////////////////////////////////////////////////////////////////////
        #region METHODS
        /// <summary>
        /// Overrides EngineObjectBase GetElementEngineObject, so we don't 
        /// return the field engine object, we return the GroupNameField object.
        /// </summary>
        /// <param name="rasObject"></param>
        /// <returns></returns>
        protected override object GetElementEngineObject(object rasObject) 
        {
            ///////////////////////////////////////////////////////////////////
            // We should never be called for anything but a group so throw
            // if we are.
            ///////////////////////////////////////////////////////////////////
            if (rasObject is ReportAppServer.DataDefModel.ISCRGroup)
            {
                ///////////////////////////////////////////////////////////////
                // Return a new GroupNameField.
                ///////////////////////////////////////////////////////////////
                return (this.EngineObjectFactory.GetEngineObject(typeof(GroupNameFieldDefinition), 
                rasObject));
            }
            else
            {
                // Anything other than an ISCRGroup, including null from a failed name search, is
                // rejected here.
                throw (new ArgumentException());
            }
        }

        /// <summary>
        /// We conjur up a sort of string name for the group fields so that 
        /// we can allow people to search for them by name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private ReportAppServer.DataDefModel.ISCRGroup Search(string name) 
        {
            // Builds each group's display name from a resource format and compares it to the
            // requested name; the first match wins.
            string searchName;
            // The format receives the 1-based group position as {0} and the condition field's long
            // name as {1}.
            string groupNameGenFormatString;
            // Stays null when nothing matches, and the caller relies on that to raise its
            // exception.
            ReportAppServer.DataDefModel.ISCRGroup searchGroup=null;
            // Set true on the first exact match; later groups are not checked.
            bool searchStop;

            
            ///////////////////////////////////////////////////////////////////
            // This is our format, we will construct names like this and see 
            // if it matches the name passed in.
            ///////////////////////////////////////////////////////////////////
            groupNameGenFormatString = CREngineRes.GetString("GROUP_NAME_FIELD_NAME");

            // Names are generated afresh on every lookup, so they follow the current group order;
            // moving a group changes its number and its searchable name.
            for (int groupIndex = 0; groupIndex < RasGroups.Count; groupIndex ++)
            {
                //////////////////////////////////////////////////////////////
                // We will do this for each RasGroup in the collection
                //////////////////////////////////////////////////////////////
                searchName = string.Format(groupNameGenFormatString, 
                    (groupIndex + 1),
                    this.RasGroups[groupIndex].ConditionField.get_LongName(ReportAppServer.DataDefModel.CeLocale.eImplicitLocale));

                // string.Equals is ordinal and case-sensitive, so the requested name must match
                // the formatted text exactly.
                searchStop = (searchName.Equals(name));

                //////////////////////////////////////////////////////////////
                // Save off the one we matched with.
                //////////////////////////////////////////////////////////////
                if (searchStop == true)
                {
                    // The same index used to build the matching name is used to fetch the group,
                    // so the returned group is the one that was named.
                    searchGroup = 
                        (ReportAppServer.DataDefModel.ISCRGroup)this.RasGroups[groupIndex];
                    // Stopping at the first match means that if two groups produce the same name,
                    // the earlier one is returned.
                    break;
                }
            }

            ///////////////////////////////////////////////////////////////////
            // We send back either null or the object itself, whatever we came out with.
            ///////////////////////////////////////////////////////////////////
            return (searchGroup);
        }
        #endregion
        ///////////////////////////////////////////////////////////////////////
    }
}
