/*
 * Base server message with a read-only Kind that derived messages, such as ServerGroupPathMessage,
 * set in their constructors through the protected field.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	/// <summary>
	/// Summary description for ServerMessage.
	/// </summary>
	public class ServerMessage
	{
		protected AlraLios.Shared.ServerMessageKind m_Kind = new AlraLios.Shared.ServerMessageKind ();
		public ServerMessage()
		{
		}
		public AlraLios.Shared.ServerMessageKind Kind 
		{ 
			get
			{
				return m_Kind;
			}
		}
	}
}
