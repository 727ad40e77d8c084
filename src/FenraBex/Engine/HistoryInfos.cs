using System;
using System.Security.Permissions;
using System.Web;

namespace AlraLios.FenraBex.Engine
{
    /// <summary>
    /// This is the class that represents a collection of HistoryInfo objects.
    /// </summary>
    [CLSCompliant(true)]
    [AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Minimal),
    AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Minimal)]
    public class HistoryInfos : SCRCollection
    {
        ///////////////////////////////////////////////////////////////////////
        //
        // C o n s t r u c t o r
        //
        ///////////////////////////////////////////////////////////////////////
        internal HistoryInfos() { }

        /// <summary>
        /// Property for accessing count of history infos - based on collection length
        /// </summary>
        public override int Count
        {
            // Read from the live RAS collection on every call rather than cached.
            get
            {
                return (this.RasHistoryInfos.Count);
            }
        }
        /// <summary>
        /// This overrides a function that returns the corresponding 
        /// Engine Object, HistoryInfo in this case.
        /// </summary>
        /// <param name="rasObject">
        /// This is the underlying RAS object corresponding to the object to be
        /// returned.
        /// </param>
        /// <returns>The expected HistoryInfo sought.</returns>
        protected override object GetElementEngineObject(object rasObject) 
        {
            // Only RAS history entries are wrapped; the factory builds the HistoryInfo engine
            // object for this RAS object.
            if (rasObject is ReportAppServer.DataDefModel.ISCRHistoryInfo)
            {
                return ( this.EngineObjectFactory.GetEngineObject(typeof(HistoryInfo), rasObject));
            }
            else
            {
                // Null or any other RAS type is rejected, so the indexer never returns an
                // unwrapped object.
                throw (new ArgumentException());
            }
        }


        ///////////////////////////////////////////////////////////////////////
        // RasHistoryInfos
        /// <summary>
        /// This is the RAS version of the collection.
        /// </summary>
        private ReportAppServer.DataDefModel.ISCRHistoryInfos RasHistoryInfos
        {
            // Requires the wrapped RAS object to be an ISCRHistoryInfos; another type throws
            // InvalidCastException here.
            get 
            {
                // Both Count and the indexer go through this cast, so a wrong RAS type fails on
                // either.
                return ((ReportAppServer.DataDefModel.ISCRHistoryInfos)RasObject);
            }
        }

        ///////////////////////////////////////////////////////////////////////
        // this[int index]
        /// <summary>
        /// Retrieves the HistoryInfo object from the specified index into the 
        /// real RAS object.
        /// </summary>
        public virtual HistoryInfo this[int index]
        {
            get
            {
                // The index is passed unchanged to the RAS collection, so its bounds and base
                // follow that collection.
                return ((HistoryInfo)this.GetElementEngineObject(this.RasHistoryInfos[index]));
            }
        }
    }
}
