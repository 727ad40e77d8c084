namespace AlraLios.FenraBex.SCREventLog
{
	#region SCREventType1

    // SCR_ELD_* constants used for constructing the destination mask for SCREventLogConnection.
    public enum SCREventLogDestination
	{
		/// <summary>
		/// These values are bit flags and can be combined with OR into a destination mask.
		/// </summary>
		SCR_ELD_NONE = 0x00,
		SCR_ELD_EVENTLOG = 0x01,	// Write OS event log (NT only)
        SCR_ELD_FILE = 0x02,	// Write a text file on the machine with the SCR DLL.
        SCR_ELD_REMOTE = 0x04,	// Write OS event log on a remote machine.
		SCR_ELD_EXCEPT = 0x08,	// *Future use* Pops up an exception the child program could handle.
		SCR_ELD_UI = 0x10,	// Display a message box (for interactive applications)
	}

	// SCR_ES_* constants define the message severities
	public enum SCREventSeverity
	{
		/// <summary>
		/// The severity values are distinct bits.
		/// </summary>
		SCR_ES_ERROR = 0x01,  // Report stopped because of this.
		SCR_ES_WARNING = 0x02,  // Report continued - but notable.
		SCR_ES_INFORMATION = 0x04,  // Miscellaneous message for tracing purposes.
	}
	#endregion

	#region SCRJobStatus...
	/// <summary>
	/// This structures the job status information that can be requested through SCREventLogConnection.
	/// </summary>
	public enum SCRJobStatus
	{
		/// <summary>
		/// An invalid value retuned if  the job could not be found.
		/// </summary>
		SCR_JS_JOBNA = -1,

		/// <summary>
		/// returned until a RunEx completes.
		/// </summary>
		SCR_JS_JOBNOTSTARTED = 0x01,
	
		/// <summary>
		/// returned until a RunEx completes.
		/// </summary>
		SCR_JS_JOBINPROGRESS = 0x02,
	
		/// <summary>
		/// return after normal completion of available RunEx work
		/// </summary>
		SCR_JS_JOBCOMPLETED = 0x03,
	
		/// <summary>
		/// return after errors occurred during RunEx work
		/// </summary>
		SCR_JS_JOBFAILED = 0x04,
	
		/// <summary>
		/// return after a StopJob was called during RunEx work
		/// </summary>
		SCR_JS_JOBCANCELLED = 0x05,
	
		/// <summary>
		/// return after optical stop was clicked during RunEx work
		/// </summary>
		SCR_JS_JOBHALTED = 0x06,
	}
	#endregion

	#region SCRSepStyle...

	/// <summary>
	/// Selects the separator used for delimited output: comma-separated or tab-separated.
	/// </summary>
	public enum SCRSepStyle
	{
		SCR_SS_CSV = 0,
		SCR_SS_TABSEP = 1,
	}
	#endregion
}//End of namespace
