namespace AlraLios.Enterprise.WebControls.Utils
{
	using System;
	using System.Collections;
	using System.Diagnostics;
	using System.Reflection;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Resources;
	using System.Xml;
	
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.Utils;
	using AlraLios.Enterprise.Design;

	/// <summary>
	/// This class contains common utility functions used internally by
	/// WebControls.
	/// </summary>
	internal sealed class InternalUtils
	{
		// Queried trace switch we use to do trace for AssemblyReferences Utils
		private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(InternalUtils).FullName, "traces Business Objects InternalUtils");
		private static readonly string _traceCategory = String.Format("({0})", _traceSwitch.DisplayName);
		public const string WEB_CONFIG_FILE_NAME		= "Web.config";
		
		/// <summary>
		/// Explicit private default constructor to stop the comiler form
		/// emitting a public default constructor.  We do not want constructors
		/// of this type to be declared:  the type is declared to hold static
		/// utility methods.
		/// </summary>
		private InternalUtils()
		{}

		/// <summary>
		/// Gets the ParentItemID for the specified parent type.
		/// </summary>
		/// <param name="defaultParentType"></param>
		/// <param name="identity"></param>
		internal static string GetParentItemID(DefaultParentType defaultParentType,
												Identity identity)
		{
			if (identity == null)
				throw new System.ArgumentNullException("identity");

			switch (defaultParentType)
			{
				case DefaultParentType.RootFolder:
					// Fixed IDs are used for the root folder and the two category roots. Only the
					// per-user roots come from the identity.
					return "0";

				case DefaultParentType.CorporateCategory:
					return "45";

				case DefaultParentType.PersonalCategory:
					return "47";

				case DefaultParentType.UserRootFolder:
					return identity.UserRootFolderID;

				case DefaultParentType.UserRootCategory:
					return identity.UserRootCategoryID;
			} 

			// An enum value that is not listed gives null, not an exception.
			return null;
		}

		/// <summary>
		/// Splits a format string into literal text and "{n}" placeholders, in order of position.
		/// For example, "{0} of {1}" becomes "{0}", " of ", "{1}". Empty literal pieces are left
		/// out.
		/// </summary>
		internal static IList SplitLocalizedResourceString(string localizedString)
		{
			ArrayList stringArrayList   = new ArrayList();
			Hashtable indeces           = new Hashtable();
			ArrayList sortedIndeces     = new ArrayList();

			//placeholders string that the resource string could have
			//such as "{0}" "{1}", we need to remember the indeces of 
			//those strings in the localized string so that we can parse
			//the original string various times if place holders are present

			string og                   = "{";
			string fg                   = "}";
			int    placeHolderIndex     = -1;
			int    iterator             = 0;
			// The search stops at the first missing index, so in "{0} {2}" the "{2}" is treated as
			// plain text. Only the first occurrence of each placeholder is found.
			do
			{
				StringBuilder strBuilder   = new StringBuilder();
				strBuilder.Append(og);
				strBuilder.Append(iterator.ToString());
				strBuilder.Append(fg);
				placeHolderIndex = localizedString.IndexOf(strBuilder.ToString());
				if(placeHolderIndex >= 0)
				{
					sortedIndeces.Add(placeHolderIndex);
					// Maps each placeholder's start position to its length. Length is 3 for "{0}"
					// and 4 for "{10}".
					indeces.Add(placeHolderIndex,strBuilder.ToString().Length);
				}
				iterator++;
			}while(placeHolderIndex >= 0);

			// sort to they appear in the proper order 
			// father to child; not child to child
			sortedIndeces.Sort();

			string str = String.Empty;
		
			int stringStart = 0;
			int stringEnd = 0;
			int strLength = 0;

			//Example: "{0} of {1}""
			for (int i=0; i<sortedIndeces.Count; i++)
			{
				stringStart   = (i==0)?0:(int)sortedIndeces[i-1];
				// The text before each placeholder starts where the previous placeholder ended.
				// For "{0} of {1}" at i=1, that is 0+3=3, so strLength is 7-3=4.
				stringEnd     = (i==0)?0:stringStart+(int)indeces[stringStart];
				strLength     = (int)sortedIndeces[i] - stringEnd;

				//{0}=[0,3]  " " = [3,1]   {1}=[4,3] first iteration
				//{0} [0,3]  " of " [3,4]  {1}=[7,3] second iteration ...
				str           = localizedString.Substring(stringEnd,strLength);

				if(str.Length != 0)
					stringArrayList.Add(str);

				stringArrayList.Add(localizedString.Substring((int)sortedIndeces[i],(int)indeces[(int)sortedIndeces[i]]));
			}

			// no placeholders: the whole string is the only part
			if (sortedIndeces.Count == 0)
			{
				if (localizedString.Length != 0)
					stringArrayList.Add(localizedString);
				return stringArrayList;
			}
		
			//iterators for the last string
			stringStart   = (int)sortedIndeces[sortedIndeces.Count-1];
			// This is the end of the last placeholder. Everything after it is the trailing
			// literal.
			stringEnd     = stringStart+(int)indeces[stringStart];
		
			//get last string
			str           = localizedString.Substring(stringEnd);
			if(str.Length != 0)
				stringArrayList.Add(str);

			return stringArrayList;
		}

		internal static string GetWebConfigPath(EnvDTE.ProjectItem projectItem)
		{
			return DesignUtils.GetProjectPath( projectItem, WEB_CONFIG_FILE_NAME );
		}

		internal static void UpdateAssemblyReferencesInWebConfig(string webConfigPath)
		{
			//open web.config
			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs and entities in web.config are not fetched while it
			// is loaded.
			doc.XmlResolver = null;
			doc.Load(webConfigPath);

			//Check if the file web.config contains an entry for compilation
			//if it doesn't then insert everything as required
			//check if the system.web node exist
			XmlNode sysweb = null;
			// Both lookups use descendant::, so they match the first system.web element anywhere
			// in the file, including one nested under a location element.
			XmlNode webnode = doc.SelectSingleNode("descendant::system.web/compilation");
			sysweb =  doc.SelectSingleNode("descendant::system.web");

			XmlComment comment = null;
			XmlElement element = null;
			
			if(webnode == null)
			{
				// ie "<!--  DYNAMIC DEBUG COMPILATION  -->"
				comment = doc.CreateComment("  DYNAMIC DEBUG COMPILATION  ");
				// This throws if web.config has no system.web element at all.
				sysweb.AppendChild(comment);

				// ie "<compilation defaultLanguage="c#" debug="false"/>"
				element = doc.CreateElement("compilation");
				element.SetAttribute("defaultLanguage", "c#");
				element.SetAttribute("debug", "false");
				sysweb.AppendChild(element);

				webnode = doc.SelectSingleNode("descendant::system.web/compilation");

			}

			if(webnode == null)
				return;

			XmlNode assemblies = doc.SelectSingleNode("descendant::system.web/compilation/assemblies");
			if(assemblies == null)
			{
				//if this node does not exist add it in web.config
				element = doc.CreateElement("assemblies");
				webnode.AppendChild(element);
	
				assemblies = doc.SelectSingleNode("descendant::system.web/compilation/assemblies");
			}


			if(assemblies == null)
				return;

			//chack if the node add has a reference to the crystal assemblies
			string assemblyString = typeof(AlraLios.Enterprise.Utils.Utilities).Assembly.FullName;

			// This path is relative to the root element, unlike the descendant:: lookups above. A
			// compilation node nested elsewhere is therefore never found here, and the entries are
			// added again.
			string xpath = String.Format("system.web/compilation/assemblies/add[@assembly='{0}']", assemblyString);
			XmlNodeList nodeList = doc.DocumentElement.SelectNodes(xpath);
			// Both entries are added together, but only the first assembly is checked. A file that
			// already has the first entry never gets the second one.
			if(nodeList.Count == 0)
			{
				//add comments
				comment = doc.CreateComment("  BusinessObjects Enterprise Assembly References  ");
				assemblies.AppendChild(comment);

				element = doc.CreateElement("add");
				element.SetAttribute("assembly",assemblyString);
				assemblies.AppendChild(element);

				//add the second entry for the button type's assembly
				string buttonTypeAssemblyString = typeof(AlraLios.Enterprise.WebControls.ButtonType).Assembly.FullName;
				element = doc.CreateElement("add");
				element.SetAttribute("assembly",buttonTypeAssemblyString);
				assemblies.AppendChild(element);

				doc.Save(webConfigPath);
			}
		}

		internal static void UpdateHttpHandlerInWebConfig(string webConfigPath, bool addHandler)
		{
			//open web.config
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(webConfigPath);

			//Check if the file web.config contains an entry for the images stream handler
			//if it doesn't then insert everything as required
			//check if the system.web node exist
			XmlNode sysweb = doc.SelectSingleNode("descendant::system.web");
			XmlNode httpNode = doc.SelectSingleNode("descendant::system.web/httpHandlers");

			XmlComment comment = null;
			XmlElement element = null;

			// As above, a missing system.web element makes AppendChild throw.
			if(httpNode == null)
			{
				// ie "<!-- HTTP HANDLERS -->"
				comment = doc.CreateComment("  HTTP HANDLERS  ");
				sysweb.AppendChild(comment);

				element = doc.CreateElement("httpHandlers");
				sysweb.AppendChild(element);

				httpNode = doc.SelectSingleNode("descendant::system.web/httpHandlers");
			}

			if(httpNode == null)
				return;

			//chack if the node add has a reference to the crystal assemblies
			string xpath = String.Format("system.web/httpHandlers/add[@path='{0}']", "EnterpriseImageHandler.aspx");
			XmlNodeList nodeList = doc.DocumentElement.SelectNodes(xpath);

			// Adding does nothing when an entry for the path already exists. Removing takes away
			// every matching entry and the marker comment.
			if(addHandler == true)
			{
				// check if the add already exist
				// if it does do nothing.
				if( nodeList.Count > 0)
					return;

				//add comments
				comment = doc.CreateComment("  Business Objects Enterprise Image Handler  ");
				httpNode.AppendChild(comment);
			
				element = doc.CreateElement("add");
				element.SetAttribute("verb", "GET");
				element.SetAttribute("path", "EnterpriseImageHandler.aspx" );
				// The assembly-qualified name ties the registration to this exact assembly
				// version.
				element.SetAttribute("type", typeof(AlraLios.Enterprise.WebControls.EnterpriseImageHandler).AssemblyQualifiedName);
				httpNode.AppendChild(element);
			}
			else
			{
				// remove all comments and the adds that reference our dll
				XmlNodeList nl = httpNode.SelectNodes("child::comment()");

				// remove the comments
				foreach(XmlNode node in nl)
					if( node.Value == "  Business Objects Enterprise Image Handler  ")
						httpNode.RemoveChild( node );

				// remove the add nodes
				foreach(XmlNode node in nodeList)
					httpNode.RemoveChild( node );
			}

			// The file is saved even when nothing was removed.
			doc.Save(webConfigPath);
		}
	}
}
