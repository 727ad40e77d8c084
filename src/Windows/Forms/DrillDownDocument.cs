using AlraLios.Shared;

namespace AlraLios.Windows.Forms

{
	/// <summary>
	/// A view opened by drilling into a group. It carries the group's identifier and relies on its
	/// main document to fill in the rest of each request.
	/// </summary>
	public class DrillDownDocument : ReportDocumentBase
	{
		protected TotallerNodeID groupInfo = null;
		public DrillDownDocument(TotallerNodeID groupInfo)
			: base()
		{
			this.groupInfo = groupInfo;
			//the name will be used to change the tab title of the 'drill down tab' 			
			this.Name = groupInfo.GroupName;
		}

		public TotallerNodeID GroupInfo
		{
			get { return groupInfo; }
			set { groupInfo = value; }
		}

		public override bool IsDrilldownDocument()
		{
			return true;
		}

		public bool MatchGroup(TotallerNodeID groupInfo)
		{
			return this.groupInfo.matchID(groupInfo);
		}

		/// <summary>
		/// Sets the requestcontext with VeiwContext 
		/// </summary>
		/// <returns>the result of the report document's GetRequestContext</returns>
		public override bool GetRequestContext(AlraLios.Shared.ReportPageRequestContext context)
		{
			// The group identifier must be set before delegating, because the main document's
			// version does not set ViewContext.
			context.ViewContext = groupInfo;
			// The cast throws if GetReportDocument returns anything other than a ViewerDocument.
			ViewerDocument mainDoc = (ViewerDocument)GetReportDocument();
			return mainDoc.GetRequestContext(context);
		}
		public void SetAvailableExportFormats(int exportFormats)
		{
			this.reportAvailableExportFormats = exportFormats;
		}
	}
}
