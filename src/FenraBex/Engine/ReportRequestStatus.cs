using System;
using System.Security;
using System.Security.Permissions;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;


namespace AlraLios.FenraBex.Engine
{	
	// You should never construct an instance of this class
	/// <exclude/>
	[System.Web.AspNetHostingPermission(SecurityAction.LinkDemand)]
    [System.Web.AspNetHostingPermission(SecurityAction.InheritanceDemand)]
    [CLSCompliant(true)]
	public class ReportRequestStatus : EngineObjectBase
	{	
		// should only be constructed by CrystalEngine
		internal ReportRequestStatus(){}

        /// <summary>
        /// Typed view of the wrapped report-server object; the cast throws InvalidCastException if
        /// RasObject was bound to anything other than a report request status.
        /// </summary>
        ISCRReportRequestStatus RasReportRequestStatus
		{
			get
			{
				return (ISCRReportRequestStatus) RasObject;
			}
		}

		

		/// <summary>
		/// NumberOfPages - returns the number of pages the report has after being processed. 
		/// NumberOfPages is useful to help determine how many pages the report has.

		/// </summary>
		public int NumberOfPages
		{
			get
			{
				// Each read goes to the server status object, so the count reflects its current
				// state and is never cached here.
				return RasReportRequestStatus.NumberOfPages;
				
			}
		}

		/// <summary>
        /// NumberOfRecordRead - returns the number of records that were read by the report(s).  
        /// NumberOfRecordRead is useful to help determine how many records are being read by a report.
        /// Note: records are read only when the report document has been processed. NumberOfRecordRead 
        /// returns the number of records read for the report document currently being opened/processed,
        /// which could be different from the report document just run.
		/// </summary>
		public int NumberOfRecordRead
		{
			get
			{
				// May describe the report document currently being opened or processed rather than
				// the one just run, so read it right after processing if it must match that run.
				return RasReportRequestStatus.NumberOfRecordRead;
				
			}
		}


		/// <summary>
		/// NumberOfRecordSelected - returns the number of records that were selected by the report(s). 
		/// NumberOfRecordSelected is useful to help determine how many records are being used in a report.
		/// </summary>
		public int NumberOfRecordSelected
		{
			get
			{
				// Selected counts the records kept after selection, while NumberOfRecordRead
				// counts all records read.
				return RasReportRequestStatus.NumberOfRecordSelected;
				
			}
		}
	}
	
}
