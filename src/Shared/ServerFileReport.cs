using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Text;

namespace AlraLios.Shared
{
	/// <summary>
	/// This class is used to represent the structure of a Report object that 
	/// can be downloaded from an ASP/ASP.NET page. The ReportSource property of the
	/// RaltaNixViewer has to be set to an object of this class. The class has been implemented
	/// as a Designer component.
	/// <SNIPMARKER category="Report Source" name="ServerFileReport one">
	///  
	/// <para></para>
	///	Sample Code (C#, VB.NET):
	/// <para>Example 1:</para>
	/// <para>This example uses ServerFileReport component to specify the report source.</para>
	/// <para>Drag & Drop the ServerFileReport on the Form.</para>
	/// <para>Set the ReportPath property of the ServerFileReport Component to
	/// the path of the report on the disk.</para>
	/// <para>Set the ReportSource property of the RaltaNixViewer control to the newly created object.</para>
	/// <para>RaltaNixViewer1.ReportSource = ServerFileReport1;</para>
	/// <para>RaltaNixViewer1.RefreshReport();</para>
	/// 	
	/// <para>Example 2:</para>
	/// <para>This example programmatically creates the ServerFileReport object on the Web form and</para>
	/// <para>sets the ReportPath property of the same to the path of the report file on the disk.</para>
	/// <para>It then assigns the object to the ReportSource property of the RaltaNixViewer control.</para>
	/// 
	/// 	<para>ServerFileReport myReportObject = new ServerFileReport();</para>
	/// 	<para>myReportObject.ReportPath = "c:\\Test.rpt";</para>
	/// 	<para>RaltaNixViewer1.ReportSource = myReportObject;</para>
	/// 	<para>RaltaNixViewer1.RefreshReport();</para>  
	/// <para>See Also:</para>
	/// 	<para>
	///	RaltaNixViewer
	///	OleDbReport
	///	ODBCReport 
	///	OracleReport 
	///	SDKDatasetReport 
	///	SQLReport 
	///	VirtualReport 
	///	XmlSchemaReport </para>
	/// </SNIPMARKER>
	/// </summary>
	//We only check for serialization since we assume that only trusted clients
	//can serialize and deserialize this object.
	[System.Drawing.ToolboxBitmap(typeof(ServerFileReport), "report.bmp")]
	[Serializable()]
	public class ServerFileReport : ReportComponentBase
	{
		/// <summary>
		/// Local report paths use backslashes, and they are swapped with the URI delimiter in both
		/// directions by FromUri and ToUri.
		/// </summary>
		public static char PATH_DELIMITER = '\\';

		// the directory to look for the report.
		protected string m_sReportPath = string.Empty;

		protected static string TAG_RPTPATH = "RPTPATH";
		protected static string TAG_OBJECTTYPE = "OBJECTTYPE";

		protected EnumServerFileType m_eObjectType = EnumServerFileType.INVALID;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ServerFileReport()
		{		
		}

		// FxCop - we need to provide a serialization constructor for Serializable classes.
		/// <summary>
		/// Overrided constructor to support Reports Special Serialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public ServerFileReport(SerializationInfo info, StreamingContext context) : base(info,context)
		{
			// Reads the same keys that GetObjectData writes; the tag names must stay the same on
			// both sides or stored objects fail to deserialize.
			m_sReportPath = info.GetString(TAG_RPTPATH);
			m_eObjectType = (EnumServerFileType)(info.GetValue(TAG_OBJECTTYPE, typeof(EnumServerFileType)));
		}

		/// <summary>
		/// Overrided code for Reports Special Serialization
		/// </summary>		
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermission(SecurityAction.Demand,SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info,context);
			info.AddValue(TAG_RPTPATH,m_sReportPath);
			info.AddValue(TAG_OBJECTTYPE, m_eObjectType);
		}

		/// <summary>
		/// Overridden only to give the property a designer category, description and serialization
		/// visibility; the value is kept in the base class.
		/// </summary>
		[Category("Data")]
		[SharedSysDescription("IDS_SERVRPT_WEBSERVICEURL")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string WebServiceUrl
		{
			get
			{
				return base.WebServiceUrl;
			}
			set
			{
				base.WebServiceUrl = value;
			}
		}

		/// <summary>
		/// The server report path.
		/// </summary>		
		[SharedSysDescription("IDS_SERVRPT_RPTPATH")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Data")]
		public string ReportPath
		{
			get
			{
				return m_sReportPath;
			}
			set
			{
				m_sReportPath = value;
			}
		}

		/// <summary>
		/// Type of the report.
		/// </summary>		
		public EnumServerFileType ObjectType
		{
			get
			{
				return m_eObjectType;
			}

			set
			{
				m_eObjectType = value;
			}
		}

		/// <summary>
		/// Given a URL, loads the corresponding report component
		/// </summary>
		/// <param name="sReportUri">Only scheme allowed is serverfilereport.</param> 
		public static ServerFileReport FromUri(string sReportUri)
		{
			// new Uri throws UriFormatException for text that is not an absolute URI, before the
			// scheme is checked.
			Uri uri = new Uri(sReportUri);

			// The scheme comparison is case sensitive.
			if (!uri.Scheme.Equals(ReportComponentFactory.SCHEME_SERVERFILEREPORT))
			{
				string errMsg = string.Format(
					SharedSys.GetString("IDS_RPTCOMP_INVALID_SCHEME"),
					uri.Scheme,
					sReportUri
					);
				throw new FenraBexException(errMsg);
			}

			//
			//First load the path 
			//
			ServerFileReport component = new ServerFileReport();

			// The path is URL-decoded as UTF-8 before the delimiters are swapped, so escaped
			// characters such as %20 become real characters in ReportPath.
			string sPath = uri.AbsolutePath;
			sPath = Uri.UnescapeDataString(sPath);
			component.ReportPath = sPath.Replace(ReportComponentFactory.URI_PATHDELIMITER, PATH_DELIMITER);

			//
			//Now we can load the query
			//
			ArrayList parmArray = ReportComponentFactory.ParseQueryString(uri.Query);
			for (int j = 0; j < parmArray.Count; j++)
			{
				DictionaryEntry parm = (DictionaryEntry)parmArray[j];
				string sParmName = (string)parm.Key, sParmValue = (string)parm.Value;
				// Parameter names are upper-cased so they match the tags in any case; unknown
				// names are skipped.
				sParmName = sParmName.ToUpper();

				if (sParmName.Equals(TAG_OBJECTTYPE))
				{
					// The enum value is parsed ignoring case; an unknown name makes Enum.Parse
					// throw ArgumentException.
					object key = Enum.Parse(typeof(EnumServerFileType), sParmValue, true);
					component.ObjectType = (EnumServerFileType)key;
				}
			}

			return component;
		}

		/// <summary>
		/// Returns a URI representing the the current ServerFileReport component
		/// </summary>
		public override string ToUri()
		{
			UriBuilder builder = new UriBuilder();
			builder.Scheme = ReportComponentFactory.SCHEME_SERVERFILEREPORT;
			// The path is not encoded here; UriBuilder escapes it when the URI is built.
			builder.Path = ReportPath.Replace(PATH_DELIMITER, ReportComponentFactory.URI_PATHDELIMITER);

			StringBuilder sQuery = new StringBuilder();
			// INVALID is the default and is not written, so FromUri leaves the type at INVALID
			// when the query has no OBJECTTYPE.
			if (ObjectType != EnumServerFileType.INVALID)
			{
				string sObjectType = Enum.GetName(typeof(EnumServerFileType), ObjectType);
				sQuery.Append(TAG_OBJECTTYPE);
				sQuery.Append(ReportComponentFactory.URI_EQUALS);
				sQuery.Append(sObjectType);
			}

			builder.Query = sQuery.ToString();
			return builder.ToString();
		}

		/// <summary>
		/// Determines whether the specified object equals this instance. 
		/// </summary>
		/// <returns>True if the object is an equal ServerFileReport.</returns>
		public override bool Equals(object obj)
		{
			ServerFileReport component = obj as ServerFileReport;
			if (component == null)
				return false;

			// Path and type are compared first and the base state last, so a difference in either
			// returns false before the base comparison runs.
			bool isSame = 
				object.Equals(ReportPath, component.ReportPath) &&
				object.Equals(ObjectType, component.ObjectType)
				&&
				base.Equals(component)
				;
			return isSame;
		}

		/// <summary>
		/// Returns the hash code for this instance. 
		/// </summary>
		/// <returns>A hash code for the current Object-derived type.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
