namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;

	/// <summary>
	/// An error the server reports: its code and text.
	/// </summary>
	public class ServerErrorMessage : ServerMessage
	{
		public ServerErrorMessage()
		{
			m_Kind = ServerMessageKind.ErrorMessage;
		}

		public int ErrorCode { get; set; }
		public string ErrorMsg { get; set; }
	}

	/// <summary>
	/// The page the server points to (a search or drill-down landed on it).
	/// </summary>
	public class ServerPageNumberMessage : ServerMessage
	{
		public ServerPageNumberMessage()
		{
			m_Kind = ServerMessageKind.PageNumberMessage;
		}

		public int PageNumber { get; set; }
	}

	public class ServerVersionMessage : ServerMessage
	{
		public ServerVersionMessage()
		{
			m_Kind = ServerMessageKind.ServerVersionRecordMessage;
		}

		public ushort ServerVersion { get; set; }
	}

	/// <summary>
	/// Tells that the report asks for parameter values, and how many prompts there are.
	/// </summary>
	public class ServerPromptInfoHeaderMessage : ServerMessage
	{
		public ServerPromptInfoHeaderMessage()
		{
			m_Kind = ServerMessageKind.PromptInfoRecordMessage;
		}

		public ushort NumberOfPrompts { get; set; }
	}

	/// <summary>
	/// Tells that the report asks for database logons, and how many.
	/// </summary>
	public class ServerLogonInfoHeaderMessage : ServerMessage
	{
		public ServerLogonInfoHeaderMessage()
		{
			m_Kind = ServerMessageKind.LogonInfoRecordMessage;
		}

		public ushort NumberOfLogons { get; set; }
	}
}
