using System;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// The report has no parts that a parts viewer could show.
	/// </summary>
	[CLSCompliant(true)]
	public class NoReportPartsException : EngineException
	{
		public NoReportPartsException(string message, EngineExceptionErrorID id) : base(message, id)
		{
		}
	}
}
