/*
 * Carries a group name, an integer path and a level in a server message whose Kind the constructor
 * fixes to GroupPathMessage; all three values are plain settable fields.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	/// <summary>
	/// Summary description for ServerGroupPathMessage.
	/// </summary>
	public class ServerGroupPathMessage : ServerMessage
	{
		private string m_GroupName = null;
		private int[] m_GroupPath = null;
		private int m_GroupLevel = 0;

		public ServerGroupPathMessage()
		{
			m_Kind = AlraLios.Shared.ServerMessageKind.GroupPathMessage;
		}
		public string GroupName 
		{
			get 
			{
				return m_GroupName;
			}
			set
			{
				m_GroupName = value;
			}
		}
		public int[] GroupPath 
		{
			get
			{
				return m_GroupPath;
			}
			set
			{
				// Stores the caller's array reference, so later changes to that array show through
				// GroupPath.
				m_GroupPath = value;
			}
		}
		public int GroupLevel 
		{
			get
			{
				return m_GroupLevel;
			}
			set
			{
				m_GroupLevel = value;
			}
		}
	}
}
