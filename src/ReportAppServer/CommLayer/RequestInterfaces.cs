namespace AlraLios.ReportAppServer.CommLayer
{
	/// <summary>Where the result of a request sent through a channel or remote agent goes.</summary>
	public interface ISARequestResultSink
	{
		/// <summary>The answer to request nRequestId, or the error it failed with.</summary>
		void OnRequestCompleted(int nRequestId, CommonObjectModel.ISAResultInfo pResultInfo);
	}

	/// <summary>An undoable action that a remote agent performs.</summary>
	public interface ISARequestAction
	{
	}
}
