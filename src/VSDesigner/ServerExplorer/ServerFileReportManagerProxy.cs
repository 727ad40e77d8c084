using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using AlraLios.Shared;

namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Client of the server files report manager web service (AlraLios.Web.Services.ServerFileReportManager)
	/// on the machine a Server Explorer node stands for.
	/// </summary>
	[WebServiceBinding( Name = "ServerFileReportManagerSoap", Namespace = ServerFileReportManagerProxy.NAMESPACE )]
	public class ServerFileReportManagerProxy : SoapHttpClientProtocol
	{
		internal const string NAMESPACE = "http://alralios.com/reportwebservicemanager/9.1/";

		[SoapDocumentMethod( NAMESPACE + "ListChildObjects", RequestNamespace = NAMESPACE, ResponseNamespace = NAMESPACE, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped )]
		public ReportManagerResponse ListChildObjects( ReportManagerRequest request )
		{
			object[] results = Invoke( "ListChildObjects", new object[] { request } );
			return (ReportManagerResponse)results[0];
		}
	}
}
