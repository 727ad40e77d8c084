namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;

    //
	// This represents the ServerMessage object returned from the back-end in some "page retrieving" 
	// conditions, such as if the report has an undefined drill-down tab and if the user wants to 
	// navigate to a particular group.
	//
	public class ServerGroupPathMessage: ServerMessage
	{
		public ServerGroupPathMessage()
		{
		   // Subclasses identify themselves only through this field, which is read back through
		   // Kind.
		   m_Kind = ServerMessageKind.GroupPathMessage;	
		}

		public string GroupName
		{
			get {return m_GroupName;}
			set {m_GroupName = value;}
		}

		public int[] GroupPath
		{
			get {return m_GroupPath;}
			// The array is kept by reference, so later changes by the caller show through here.
			set {m_GroupPath = value;}
		}

		public int GroupLevel
		{
			get {return m_GroupLevel;}
			set {m_GroupLevel = value;}
		}

		//
		// Data members
		//

		string  m_GroupName          = null;
		int[]   m_GroupPath          = null;
		/// <summary>
		/// GroupName and GroupPath start out null, so readers must handle that.
		/// </summary>
		int     m_GroupLevel         = 0;
	}
}
