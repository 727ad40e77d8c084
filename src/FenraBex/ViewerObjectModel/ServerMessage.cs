/*
 * Base server message whose Kind is set by subclasses in their constructors; otherwise it stays
 * None.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;


	public class ServerMessage
	{
		public ServerMessage()
		{}

		public ServerMessageKind Kind
		{
			get {return m_Kind;}
		}

		//
		// Data members
		//

		protected ServerMessageKind m_Kind = ServerMessageKind.None;

	}
}
