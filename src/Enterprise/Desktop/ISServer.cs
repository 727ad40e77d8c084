using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop
{
	#region Interfaces

	/// <summary>
	/// A list of name-value settings addressed by name. Add and Update differ only when the name is
	/// absent: Add appends a new pair at the end of the list, leaving the order of earlier pairs as
	/// it was, while Update fails. Use Add when a caller cannot know whether the name already
	/// exists, and Update when an absent name should count as an error. Every member takes the name
	/// as its key, so a value can be read, changed or removed only by its name, and get_Value
	/// expects the same name that was passed to Add.
	/// </summary>
	public interface INameValuePairs
	{
		/// <summary>	
		/// <para>If the NVP exists, update it. If it does not exist, add it to the end of the list</para>
		/// </summary>
		/// <param name="bstrName">
		/// <para>A string containing the name of the name value pair.</para>
		/// </param>
		/// <param name="bstrValue">
		/// <para>A string containing the value to add.</para>
		/// </param>
		void Add(string bstrName,string bstrValue);

		/// <summary>	
		/// <para>If the NVP exists, update it. If it does not exist, fail.</para>
		/// </summary>
		/// <param name="bstrName">
		/// <para>A string containing the name of the name value pair.</para>
		/// </param>
		/// <param name="bstrValue">
		/// <para>A String containing the new value.</para>
		/// </param>
		void Update(string bstrName,string bstrValue);

		/// <summary>	
		/// <para>Remove an NVP.</para>
		/// </summary>
		/// <param name="bstrName">
		/// <para>Name of the NVP to remove.</para>
		/// </param>
		void Remove(string bstrName);

		/// <summary>	
		/// <para>Return a specific NVP value.</para>
		/// </summary>
		/// <param name="bstrName">
		/// <para>A string containing the name of the name value pair.</para>
		/// </param>
		string get_Value(string bstrName);
	}

	/// <summary>
	/// Administers one back-end server. Disabled and ExpectedRunState are the only members with
	/// setters; every other member only reads identity, health, metrics or configuration. Disabled
	/// is the writable flag and CurrentDisabledState is a read-only view of it, so code that only
	/// inspects state can use the latter. The four ManageServer overloads each drop one trailing
	/// argument, in the order password, userName, timeoutSeconds. A caller that passes a password
	/// must therefore also pass a user name and a timeout, and one that passes a user name must
	/// also pass a timeout. Locales go to the title and description methods as ints but to
	/// GetFilesEx as a string, so the two forms are not interchangeable. The Ex title and
	/// description methods take the fallback choice as an explicit flag, while the plain ones take
	/// only the locale. ServerAdmin, AuditAdmin and SingleSignOnAdmin all return the same
	/// ServerAdmin type. GetServiceAdminObject returns that type for a service name, and
	/// AdminServiceNames lists the names.
	/// </summary>
	public interface ISServer
	{

		/// <summary>	
		/// <para>Set the disabled state of the server.</para>
		/// </summary>
		bool Disabled{get;set;}

		/// <summary>	
		/// <para>Stop or start this server. Return when the stop or start operation is complete</para>
		/// </summary>
		/// <param name="operation">
		/// <para>A <see cref="AlraLios.Enterprise.Desktop.CeServerManageOp"></see> specifying the server manage operation to perform.</para>
		/// </param>
		/// <param name="timeoutSeconds">
		/// <para>Number of seconds to wait for the start or stop operation to complete.</para>
		/// </param>
		/// <param name="userName">
		/// <para>User name to logon with to start server.</para>
		/// </param>
		/// <param name="password">
		/// <para>Password to use for logon when starting server.</para>
		/// </param>
		bool ManageServer(CeServerManageOp operation,int timeoutSeconds,string userName,string password);

		/// <summary>	
		/// <para>Stop or start this server. Return when the stop or start operation is complete</para>
		/// </summary>
		/// <param name="operation">
		/// <para>A <see cref="AlraLios.Enterprise.Desktop.CeServerManageOp"></see> specifying the server manage operation to perform.</para>
		/// </param>
		/// <param name="timeoutSeconds">
		/// <para>Number of seconds to wait for the start or stop operation to complete.</para>
		/// </param>
		/// <param name="userName">
		/// <para>User name to logon with to start server.</para>
		/// </param>
		bool ManageServer(CeServerManageOp operation,int timeoutSeconds,string userName);

		/// <summary>	
		/// <para>Stop or start this server. Return when the stop or start operation is complete</para>
		/// </summary>
		/// <param name="operation">
		/// <para>A <see cref="AlraLios.Enterprise.Desktop.CeServerManageOp"></see> specifying the server manage operation to perform.</para>
		/// </param>
		/// <param name="timeoutSeconds">
		/// <para>Number of seconds to wait for the start or stop operation to complete.</para>
		/// </param>
		bool ManageServer(CeServerManageOp operation,int timeoutSeconds);

		/// <summary>	
		/// <para>Stop or start this server. Return when the stop or start operation is complete</para>
		/// </summary>
		/// <param name="operation">
		/// <para>A <see cref="AlraLios.Enterprise.Desktop.CeServerManageOp"></see> specifying the server manage operation to perform.</para>
		/// </param>
		bool ManageServer(CeServerManageOp operation);

		/// <summary>	
		/// <para>Set the expected state of the server.</para>
		/// </summary>
		CeExpectedRunState ExpectedRunState{get;set;}

		/// <summary>	
		/// <para>Return an XML formatted string of server which have changed since the last System Syncronize.</para>
		/// </summary>
		/// <param name="nDeltaFlags">
		/// <para>A long containing the value of the server field to return.</para>
		/// </param>
		string GetDeltaEx(int nDeltaFlags);

		/// <summary>	
		/// <para>Return the multi-lingual title for the specified locale.</para>
		/// </summary>
		/// <param name="lLocaleVal">
		/// <para>The locale value. The operation defaults to the server's locale if it is not found.</para>
		/// </param>
		string GetMLTitle(int lLocaleVal);

		/// <summary>	
		/// <para>Return the multi-lingual title for the specified locale.</para>
		/// </summary>
		/// <param name="lLocaleVal">
		/// <para>The locale value. The operation defaults to the server's locale if it is not found.</para>
		/// </param>
		/// <param name="bFallBack">
		/// <para>Return the server's default locale if the specified locale cannot be found?</para>
		/// </param>
		string GetMLTitleEx(int lLocaleVal,bool bFallBack);

		/// <summary>	
		/// <para>Return the multi-lingual description for the specified locale.</para>
		/// </summary>
		/// <param name="lLocaleVal">
		/// <para>The locale value. The operation defaults to the server's locale if it is not found.</para>
		/// </param>
		string GetMLDescription(int lLocaleVal);

		/// <summary>	
		/// <para>Return the multi-lingual description for the specified locale.</para>
		/// </summary>
		/// <param name="lLocaleVal">
		/// <para>The locale value. The operation defaults to the server's locale if it is not found.</para>
		/// </param>
		/// <param name="bFallBack">
		/// <para>Return the server's default locale if the specified locale cannot be found?</para>
		/// </param>
		string GetMLDescriptionEx(int lLocaleVal,bool bFallBack);

		/// <summary>	
		/// <para>Return the multi-lingual source files for the specified locale.</para>
		/// </summary>
		/// <param name="bstrLocale">
		/// <para>The locale value. The operation defaults to the server's locale if it is not found.</para>
		/// </param>
		/// <param name="locOptions">
		/// <para>Whether to use the server's CMS.ML.[locale tag] for the given server. If not found default the server.</para>
		/// </param>
		Files GetFilesEx(string bstrLocale,CeLocaleOptions locOptions);

		/// <summary>	
		/// <para>Return the source files for this server.</para>
		/// </summary>
		/// <param name="locOptions">
		/// <para>Whether to use the server's CMS.ML.[locale tag] for the given server. If not found default the server.</para>
		/// </param>
		Files GetSourceFiles(CeLocaleOptions locOptions);

		/// <summary>	
		/// <para>Get the server's name.</para>
		/// </summary>
		string ServerName{get;}

		/// <summary>	
		/// <para>Get the server's friendly name.</para>
		/// </summary>
		string FriendlyName{get;}

		/// <summary>	
		/// <para>Get the server's descriptor.</para>
		/// </summary>
		string ServerDescriptor{get;}

		/// <summary>	
		/// <para>Get the server's id.</para>
		/// </summary>
		string ServerID{get;}

		/// <summary>	
		/// <para>Get the server's kind.</para>
		/// </summary>
		string ServerKind{get;}

		/// <summary>	
		/// <para>Get the server's IOR.</para>
		/// </summary>
		string ServerIOR{get;}

		/// <summary>	
		/// <para>Check if the server is alive and responding. It may not be fully ready to serve requests.</para>
		/// </summary>
		bool ServerIsAlive{get;}

		/// <summary>	
		/// <para>Get the general administration metrics for the server.</para>
		/// </summary>
		ServerGeneralMetrics ServerGeneralAdmin{get;}

		/// <summary>	
		/// <para>Get a preconfigured server admin object.</para>
		/// </summary>
		ServerAdmin ServerAdmin{get;}

		/// <summary>	
		/// <para>Get a preconfigured server audit admin object.</para>
		/// </summary>
		ServerAdmin AuditAdmin{get;}

		/// <summary>	
		/// <para>Get a preconfigured server single sign on admin object.</para>
		/// </summary>
		ServerAdmin SingleSignOnAdmin{get;}

		/// <summary>	
		/// <para>Get the server's communication protocol.</para>
		/// </summary>
		CeCommunicationProtocol CommunicationProtocol{get;}

		/// <summary>	
		/// <para>Get the names of all the server's service'.</para>
		/// </summary>
		Strings AdminServiceNames{get;}

		/// <summary>	
		/// <para>Get a preconfigured server admin object, given the type of server service.</para>
		/// </summary>
		ServerAdmin GetServiceAdminObject(string serviceName);

		/// <summary>	
		/// <para>Determine if the server is currently disabled ( no new services will be started ) or not. The current state of the server's disabled flag is returned.</para>
		/// </summary>
		bool CurrentDisabledState{get;}

		/// <summary>	
		/// <para>Get the list of the Server's hosted services.</para>
		/// </summary>
		ConfiguredServices HostedServices{get;}

		/// <summary>	
		/// <para>Get the list of the Server's containers.</para>
		/// </summary>
		ConfiguredContainers ConfiguredContainers{get;}
	}
	#endregion
}
