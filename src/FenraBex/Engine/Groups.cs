using System;
using System.Security.Permissions;
using System.Web;

namespace AlraLios.FenraBex.Engine
{
    /// <summary>
    /// This is the class that represents a collection of Groups.
    /// </summary>
    [CLSCompliant (true)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Minimal),
    AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Minimal)]
    public class Groups : SCRCollection
    {
        ///////////////////////////////////////////////////////////////////////
        //
        // C o n s t r u c t o r
        //
        ///////////////////////////////////////////////////////////////////////
        #region Constructor
        internal Groups() { }
        #endregion

        ///////////////////////////////////////////////////////////////////////
        // Count
        /// <summary>
        /// Property for accessing count of groups - based on collection length
        /// </summary>
        public override int Count
        {
            // The count comes from the live RAS collection each time, so it follows groups added
            // or removed there.
            get
            {
                return (this.RasGroups.Count);
            }
        }
        #region PROPERTIES

        ///////////////////////////////////////////////////////////////////////
        // Overrides base class to return the Group object for this element.
        /// <summary>
        /// This overrides a function that returns the corresponding 
        /// Engine Object, Group in this case.
        /// </summary>
        /// <param name="rasObject">
        /// This is the underlying RAS object corresponding to the object to be
        /// returned.
        /// </param>
        /// <returns>The expected Group sought.</returns>
        protected override object GetElementEngineObject(object rasObject) 
        {
            // Only RAS group objects are wrapped; the factory is asked for a Group engine object
            // for this RAS object.
            if (rasObject is ReportAppServer.DataDefModel.ISCRGroup)
            {
                return (this.EngineObjectFactory.GetEngineObject(typeof(Group), rasObject));
            }
            else
            {
                // A null or non-group element is rejected rather than wrapped.
                throw (new ArgumentException());
            }
        }


        ///////////////////////////////////////////////////////////////////////
        // RasGroups
        /// <summary>
        /// This is the RAS version of the collection.
        /// </summary>
        private ReportAppServer.DataDefModel.ISCRGroups RasGroups 
        {
            // Requires the wrapped RAS object to be an ISCRGroups; otherwise the cast throws on
            // first access.
            get 
            {
                return ((ReportAppServer.DataDefModel.ISCRGroups)RasObject);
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

        ///////////////////////////////////////////////////////////////////////
        // this[int index]
        /// <summary>
        /// Retrieves the Group object from the specified index into the 
        /// real RAS object.
        /// </summary>
        public virtual Group this[int index]
        {
            get
            {
                // The index is passed unchanged to the RAS collection, which decides the valid
                // range and what happens when it is out of range.
                return ((Group)this.GetElementEngineObject(this.RasGroups[index]));
            }
        }
        #endregion
        ///////////////////////////////////////////////////////////////////////
    }
}
