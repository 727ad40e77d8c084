using System;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Identifies the kind of failure an <see cref="EngineException"/> reports.
	/// </summary>
	public enum EngineExceptionErrorID
	{
		InvalidExportOptions,
		ExportDLLNotFound,
		RequiredExportDLLNotFound,
		UnableToSetDataSource,
		FailedToLogOnToDataSource,
		LoadingReportFailed,
		SubreportNotFound,
		InvalidParameterField
	}

	/// <summary>
	/// The base of the report engine's exceptions; each carries its error id.
	/// </summary>
	[CLSCompliant(true)]
	public class EngineException : Exception
	{
		private EngineExceptionErrorID m_ErrorID;

		public EngineException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}

		public EngineException(string message, EngineExceptionErrorID id, Exception e) : base(message, e)
		{
			m_ErrorID = id;
		}

		public virtual EngineExceptionErrorID ErrorID
		{
			get { return m_ErrorID; }
		}
	}

	/// <summary>
	/// Parameter field errors; tells whether a prompt can be shown to get the missing values.
	/// </summary>
	[CLSCompliant(true)]
	public class ParameterFieldException : EngineException
	{
		private bool m_PromptEngineAvailable;

		public ParameterFieldException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}

		public ParameterFieldException(string message, EngineExceptionErrorID id, Exception e) : base(message, id, e)
		{
		}

		public virtual bool PromptEngineAvailable
		{
			get { return m_PromptEngineAvailable; }
			set { m_PromptEngineAvailable = value; }
		}
	}

	/// <summary>
	/// Throws an engine exception whose message is the engine's string resource of the given key.
	/// </summary>
	internal class ExceptionThrower
	{
		internal static void ThrowEngineException(string resourceID, EngineExceptionErrorID id)
		{
			throw new EngineException(CREngineRes.GetString(resourceID), id);
		}
	}
}
