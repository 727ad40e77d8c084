using System;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
    /// <summary>
    /// This class represents the Summary Information in a RaltaNix.
    /// </summary>
    [CLSCompliant(true)]
    [System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand), 
    System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand)]
    public class SummaryInfo : EngineObjectBase
    {
        internal SummaryInfo()
        {
        }

        private ISCRSummaryInfo RasSummaryInfo
        {
            get
            {
                return (ISCRSummaryInfo)this.RasObject;
            }
        }

        /// <summary>
        /// This property sets/gets the keywords in report associated with this report.
        /// </summary>
        public virtual string KeywordsInReport
        {
            get
            {
                return this.RasSummaryInfo.Keywords;
            }
            set
            {
                // Each setter clones the summary info and changes one field, so a single
                // assignment sends a whole replacement object to the document.
                AlraLios.ReportAppServer.DataDefModel.SummaryInfo newSummaryInfo = this.RasSummaryInfo.Clone(true);
                ((ISCRSummaryInfo)newSummaryInfo).Keywords = value;
                this.Modify(newSummaryInfo);
            }
        }

        /// <summary>
        /// This property sets/gets the author of this report.
        /// </summary>
        public virtual string ReportAuthor
        {
            get
            {
                return this.RasSummaryInfo.Author;
            }
            set
            {
                AlraLios.ReportAppServer.DataDefModel.SummaryInfo newSummaryInfo = this.RasSummaryInfo.Clone(true);
                ((ISCRSummaryInfo)newSummaryInfo).Author = value;
                this.Modify(newSummaryInfo);
            }
        }

        /// <summary>
        /// This property sets/gets the comments associated with this report.
        /// </summary>
        public virtual string ReportComments
        {
            get
            {
                return this.RasSummaryInfo.Comments;
            }
            set
            {
                AlraLios.ReportAppServer.DataDefModel.SummaryInfo newSummaryInfo = this.RasSummaryInfo.Clone(true);
                ((ISCRSummaryInfo)newSummaryInfo).Comments = value;
                this.Modify(newSummaryInfo);
            }
        }

        /// <summary>
        /// This property sets/gets the subject associated with this report.
        /// </summary>
        public virtual string ReportSubject
        {
            get
            {
                return this.RasSummaryInfo.Subject;
            }
            set
            {
                AlraLios.ReportAppServer.DataDefModel.SummaryInfo newSummaryInfo = this.RasSummaryInfo.Clone(true);
                ((ISCRSummaryInfo)newSummaryInfo).Subject = value;
                this.Modify(newSummaryInfo);
            }
        }

        /// <summary>
        /// This property sets/gets the title of this report.
        /// </summary>
        public virtual string ReportTitle
        {
            get
            {
                return this.RasSummaryInfo.Title;
            }
            set
            {
                AlraLios.ReportAppServer.DataDefModel.SummaryInfo newSummaryInfo = this.RasSummaryInfo.Clone(true);
                ((ISCRSummaryInfo)newSummaryInfo).Title = value;
                this.Modify(newSummaryInfo);
            }
        }

        /// <summary>
        /// This property sets/gets flag indicating whether to save preview picture with report or not.
        /// </summary>
        internal bool EnableSavePreviewPicture
        {
            get
            {
                return this.RasSummaryInfo.IsSavingWithPreview;
            }
            set
            {
                AlraLios.ReportAppServer.DataDefModel.SummaryInfo newSummaryInfo = this.RasSummaryInfo.Clone(true);
                ((ISCRSummaryInfo)newSummaryInfo).IsSavingWithPreview = value;
                this.Modify(newSummaryInfo);
            }
        }

        /// <summary>
        /// This property gets the revision number of this report.
        /// </summary>
        public virtual string RevisionNumber
        {
            get
            {
                return this.RasSummaryInfo.RevisionNumber;
            }
        }

        /// <summary>
        /// This property gets the name of the person who saved this report.
        /// </summary>
        public virtual string LastSavedBy
        {
            get
            {
                return this.RasSummaryInfo.LastSavedBy;
            }
        }

        /// <summary>
        /// This function modifies the summaryinfo in EROM
        /// </summary>
        /// <param name="newObject">new SummaryInfo object</param>
        private void Modify(AlraLios.ReportAppServer.DataDefModel.SummaryInfo newObject)
        {
            // The old object is kept as the factory lookup key before the document replaces its
            // summary info.
            object oldRasSummaryInfo = this.RasObject;
            this.RasDocument.ModifySummaryInfo(newObject);
            // The summary info is reread from the document after the change, so the wrapper points
            // at the object the document now holds.
            this.RasObject = this.RasDocument.SummaryInfo;
            this.EngineObjectFactory.UpdateEngineObject(this.GetType(), oldRasSummaryInfo, this.RasObject);
        }
    }
}
