/*
 * Wraps one history entry of the underlying RAS data model and exposes its saved date and build
 * version as read-only strings. Each property reads through RasObject, cast to ISCRHistoryInfo on
 * every access, so no value is cached here.
 */
using System;
using System.Security.Permissions;
using System.Web;

namespace AlraLios.FenraBex.Engine
{
    [CLSCompliant(true)]
    [AspNetHostingPermission(SecurityAction.LinkDemand,Level=AspNetHostingPermissionLevel.Minimal),
    AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Minimal)]
    public class HistoryInfo : EngineObjectBase
    {
        #region constructors
        ///////////////////////////////////////////////////////////////////////
        //
        // (Internal) C o n s t r u c t o r
        //
        ///////////////////////////////////////////////////////////////////////
        internal HistoryInfo(){}
        #endregion

        #region private methods

        /// <summary>
        /// A RasObject of another type makes this cast throw InvalidCastException on the first
        /// property read.
        /// </summary>
        private ReportAppServer.DataDefModel.ISCRHistoryInfo RasHistoryInfo
        {
            get { return (ReportAppServer.DataDefModel.ISCRHistoryInfo)RasObject ; }
        }

        #endregion
		#region read only public properties

        ///////////////////////////////////////////////////////////////////////
        // SavedDate
        /// <summary>
        ///  last saved date.
        /// </summary>
        public virtual string SavedDate
        {
            get { return RasHistoryInfo.SavedDate; }
        }

        /// <summary>
        /// Passes the RAS build version string through unchanged.
        /// </summary>
        public virtual string BuildVersion
        {
            get { return RasHistoryInfo.BuildVersion; }
        }
        #endregion
    }
}
