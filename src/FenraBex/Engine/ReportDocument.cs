using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.Shared;
using D = AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// A report: loads its file into a client document of the report application server and gives
	/// its definition as the engine's object model (database, data definition, report definition),
	/// its parameters and logons, and its exports and printing.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public partial class ReportDocument : Component, ISerializable, ICloneable
	{
		private const string TAG_FILENAME = "FileName";

		private ReportClientDocumentWrapper m_ClientDocument;
		private ISCDReportClientDocument m_SubreportDocument;
		private string m_SubreportName;
		private string m_FileName = string.Empty;
		private string m_ReportAppServer = string.Empty;
		private InternalEnterpriseLogonInfo m_EnterpriseLogonInfo;
		private ISCDReportClientDocument m_EnterpriseDocument;
		private InternalEnterpriseLogonInfo m_EnterpriseDocumentLogon;
		private bool m_UriIsUserEditable = true;
		private int m_UseCount;

		public ReportDocument()
		{
		}

		/// <summary>Restores a serialized report by loading its file again.</summary>
		public ReportDocument(SerializationInfo info, StreamingContext context) : this()
		{
			string fileName = info.GetString(TAG_FILENAME);
			if (fileName != null && fileName.Length > 0)
				Load(fileName);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(TAG_FILENAME, m_FileName);
		}

		#region Loading

		/// <summary>The report file; setting it loads that file, setting it empty closes the report.</summary>
		[DefaultValue("")]
		public virtual string FileName
		{
			get { return m_FileName; }
			set
			{
				if (value == null || value.Length == 0)
					Close();
				else
					Load(value);
			}
		}

		public virtual void Load(string filename)
		{
			Close();
			ReportClientDocumentWrapper doc = new ReportClientDocumentWrapper();
			doc.ReportAppServer = m_ReportAppServer;
			doc.EnterpriseLogonInfo = m_EnterpriseLogonInfo;
			object path = filename;
			// A report named on the enterprise server opens there when it is first used (ClientDocument),
			// so that naming a server object (a folder too) asks nothing of the server.
			bool onServer = SharedUtils.IsEnterpriseUri(filename);
			try
			{
				if (!onServer)
					doc.Open(ref path, 0);
			}
			catch (Exception e)
			{
				throw new LoadSaveReportException(e.Message, EngineExceptionErrorID.LoadingReportFailed, e);
			}
			m_ClientDocument = doc;
			m_FileName = filename;
			if (!onServer)
				OpenObjectModel();
		}

		/// <summary>Gives the report's definition its object model (ReportDocument.Definition.cs).</summary>
		partial void OpenObjectModel();

		/// <summary>Drops the object model of the report's definition.</summary>
		partial void CloseObjectModel();

		public virtual bool IsLoaded
		{
			get { return m_ClientDocument != null || m_SubreportDocument != null; }
		}

		public virtual void Close()
		{
			CloseObjectModel();
			if (m_ClientDocument != null)
			{
				m_ClientDocument.Close();
				m_ClientDocument = null;
			}
			CloseEnterpriseDocument();
			m_SubreportDocument = null;
			m_FileName = string.Empty;
		}

		/// <summary>A new document over the same report file (for a subreport, over the same subreport of it).</summary>
		public virtual object Clone()
		{
			if (m_SubreportName != null)
			{
				ReportDocument main = new ReportDocument();
				main.ReportAppServer = m_ReportAppServer;
				main.m_EnterpriseLogonInfo = m_EnterpriseLogonInfo;
				main.Load(m_FileName);
				return main.OpenSubreport(m_SubreportName);
			}
			ReportDocument clone = (ReportDocument)Activator.CreateInstance(GetType());
			clone.m_ReportAppServer = m_ReportAppServer;
			clone.m_EnterpriseLogonInfo = m_EnterpriseLogonInfo;
			if (IsLoaded)
				clone.Load(m_FileName);
			return clone;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}

		/// <summary>The report's name: its file name without folder and extension, or the subreport's name.</summary>
		public virtual string Name
		{
			get { return m_SubreportName != null ? m_SubreportName : Path.GetFileNameWithoutExtension(m_FileName); }
		}

		#endregion

		#region The report application server

		/// <summary>The client document the report is open in.</summary>
		[Browsable(false)]
		public virtual ISCDReportClientDocument ReportClientDocument
		{
			get { return ClientDocument; }
		}

		/// <summary>The report application server the report opens on.</summary>
		[DefaultValue("")]
		public virtual string ReportAppServer
		{
			get { return m_ReportAppServer; }
			set { m_ReportAppServer = value == null ? string.Empty : value; }
		}

		/// <summary>The enterprise logon a report from the enterprise server opens with.</summary>
		[Browsable(false)]
		public virtual InternalEnterpriseLogonInfo EnterpriseLogonInfo
		{
			get
			{
				if (m_EnterpriseLogonInfo == null)
					EnterpriseLogonInfo = new InternalEnterpriseLogonInfo();
				return m_EnterpriseLogonInfo;
			}
			set
			{
				m_EnterpriseLogonInfo = value;
				if (m_ClientDocument != null)
					m_ClientDocument.EnterpriseLogonInfo = value;
			}
		}

		/// <summary>Whether a designer lets the user edit the report's location.</summary>
		[Browsable(false)]
		public virtual bool UriIsUserEditable
		{
			get { return m_UriIsUserEditable; }
			set { m_UriIsUserEditable = value; }
		}

		/// <summary>Counts a user of a cached report in.</summary>
		internal void IncUseCount()
		{
			m_UseCount++;
		}

		/// <summary>Counts a user of a cached report out; the last one closes it.</summary>
		public virtual void DecUseCount()
		{
			if (m_UseCount > 0 && --m_UseCount == 0)
				Close();
		}

		private ISCDReportClientDocument ClientDocument
		{
			get
			{
				if (m_SubreportDocument != null)
					return m_SubreportDocument;
				if (m_ClientDocument == null)
					throw new LoadSaveReportException(CREngineRes.GetString("IDS_ERROR_REPORTNOTLOADED"), EngineExceptionErrorID.LoadingReportFailed);
				if (SharedUtils.IsEnterpriseUri(m_FileName))
					return EnterpriseDocument;
				// A change of the enterprise logon closes the report; it opens again with the new one.
				if (!m_ClientDocument.IsOpen)
				{
					object path = m_FileName;
					m_ClientDocument.Open(ref path, 0);
				}
				return m_ClientDocument;
			}
		}

		/// <summary>
		/// The report object that the enterprise address names, opened through the enterprise server's
		/// report factory with the document's enterprise logon; a change of that logon opens it again.
		/// </summary>
		private ISCDReportClientDocument EnterpriseDocument
		{
			get
			{
				if (m_EnterpriseDocument != null && EnterpriseLogonInfo.Equals(m_EnterpriseDocumentLogon))
					return m_EnterpriseDocument;
				CloseObjectModel();
				CloseEnterpriseDocument();
				InternalEnterpriseLogonInfo logon = new InternalEnterpriseLogonInfo(EnterpriseLogonInfo);
				AlraLios.ReportSource.EnterpriseHelper helper = new AlraLios.ReportSource.EnterpriseHelper();
				AlraLios.Enterprise.EnterpriseSession session = helper.GetEnterpriseSession(logon);
				// enterprise://@<cms>/#<id>: the object's id; another form of address goes to the factory as it is
				string uri = SharedUtils.StripOffQueryString((string)helper.UpdateLatestInstance(m_FileName, session));
				int idAt = uri.LastIndexOf("/#");
				object docId = idAt < 0 ? (object)uri : int.Parse(uri.Substring(idAt + 2), System.Globalization.CultureInfo.InvariantCulture);
				ReportAppFactory factory = (ReportAppFactory)session.GetService("", "RASReportFactory").Interface;
				m_EnterpriseDocument = factory.OpenDocument(docId, 0);
				m_EnterpriseDocumentLogon = logon;
				return m_EnterpriseDocument;
			}
		}

		private void CloseEnterpriseDocument()
		{
			if (m_EnterpriseDocument != null)
			{
				m_EnterpriseDocument.Close();
				m_EnterpriseDocument = null;
			}
		}

		#endregion

		#region Parameters, logons and data

		/// <summary>Gives the parameter of the report (of a subreport's document: of that subreport) the value.</summary>
		public virtual void SetParameterValue(string name, object val)
		{
			SetParameterValue(name, val, m_SubreportName == null ? string.Empty : m_SubreportName);
		}

		/// <summary>
		/// Gives the parameter of the named subreport (empty: the main report) the value: a value (a
		/// discrete or range value among them), or a list of values for a parameter that takes several.
		/// </summary>
		public virtual void SetParameterValue(string name, object val, string subreport)
		{
			D.ISCRParameterField field = null;
			foreach (ParameterFieldDefinition definition in DataDefinition.ParameterFields)
			{
				D.ISCRParameterField p = definition.RasObject as D.ISCRParameterField;
				if (p != null && string.Compare(p.Name, name, true) == 0 && string.Compare(p.ReportName == null ? string.Empty : p.ReportName, subreport, true) == 0)
					field = p;
			}
			if (field == null)
				throw new ParameterFieldException("The report has no parameter " + name + ".", EngineExceptionErrorID.InvalidParameterField);
			D.Values values = new D.ValuesClass();
			if (val is IEnumerable && !(val is string))
			{
				foreach (object v in (IEnumerable)val)
					values.Add(NewValue(v));
			}
			else
				values.Add(NewValue(val));
			((ISCRParameterFieldController)ClientDocument.DataDefController.ParameterFieldController).SetCurrentValues(subreport, field.Name, values);
		}

		private static D.ISCRValue NewValue(object val)
		{
			if (val is ParameterValue)
				return Migration.ReportSourceConverter.DotNetParamValueToEromParamValue((ParameterValue)val);
			D.ParameterFieldDiscreteValue value = new D.ParameterFieldDiscreteValueClass();
			value.Value = val;
			return value;
		}

		/// <summary>Logs every table of the report on with the user and password.</summary>
		public virtual void SetDatabaseLogon(string user, string password)
		{
			((ISCRDatabaseController)ClientDocument.DatabaseController).logon(user, password);
		}

		/// <summary>Logs the tables of the server and database on with the user and password.</summary>
		public virtual void SetDatabaseLogon(string user, string password, string server, string database)
		{
			((ISCRDatabaseController)ClientDocument.DatabaseController).LogonEx(server, database, user, password);
		}

		/// <summary>Gives the report's tables their rows: each table of a DataSet goes to the report table of its name.</summary>
		public virtual void SetDataSource(DataSet dataSet)
		{
			foreach (DataTable table in dataSet.Tables)
				SetTableDataSource(table.TableName, table);
		}

		/// <summary>Gives the report's first table its rows.</summary>
		public virtual void SetDataSource(DataTable dataTable)
		{
			SetTableDataSource(null, dataTable);
		}

		/// <summary>Gives the report's first table its rows from a list of objects.</summary>
		public virtual void SetDataSource(IEnumerable enumerable)
		{
			SetTableDataSource(null, enumerable);
		}

		/// <summary>The rows of the table of the alias (null: the first table).</summary>
		private void SetTableDataSource(string alias, object data)
		{
			foreach (D.ISCRTable table in ClientDocument.Database.Tables)
			{
				if (alias == null || string.Compare(table.Alias, alias, true) == 0)
				{
					((ISCRDatabaseController)ClientDocument.DatabaseController).SetDataSource(data, table.Alias, table.Alias);
					return;
				}
			}
			throw new DataSourceException(alias, EngineExceptionErrorID.UnableToSetDataSource);
		}

		/// <summary>Checks that the report's tables and links can be read.</summary>
		public virtual void VerifyDatabase()
		{
			ClientDocument.VerifyDatabase();
		}

		/// <summary>Reads the report's data again.</summary>
		public virtual void Refresh()
		{
			ClientDocument.RefreshReportDocument();
		}

		#endregion

		#region Print

		/// <summary>Prints nCopies of pages startPageN to endPageN (0 and 0: all) of the report.</summary>
		public virtual void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
		{
			PrintReportOptions options = null;
			if (startPageN != 0 || endPageN != 0)
			{
				options = new PrintReportOptionsClass();
				options.AddPrinterPageRange(startPageN, endPageN);
			}
			for (int copy = 0; copy < nCopies; copy++)
				((ISCRPrintOutputController)ClientDocument.PrintOutputController).PrintReport(options);
		}

		#endregion
	}

	/// <summary>
	/// A report compiled into an application: the base of the strongly typed report classes, which
	/// name the report resource they were made from.
	/// </summary>
	[CLSCompliant(true)]
	public class ReportClass : ReportDocument
	{
		private string m_ResourceName = string.Empty;

		/// <summary>Loads the report that the class's assembly holds as the resource that ResourceName names.</summary>
		public ReportClass()
		{
			Assembly assembly = GetType().Assembly;
			string resource = ResourceName.Length == 0 ? null : Array.Find(assembly.GetManifestResourceNames(), n => n == ResourceName || n.EndsWith("." + ResourceName));
			if (resource == null)
				return;
			string file = Path.Combine(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), ResourceName);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			using (Stream from = assembly.GetManifestResourceStream(resource))
			using (FileStream to = File.Create(file))
				from.CopyTo(to);
			Load(file);
		}

		/// <summary>The name of the report file the class was made from.</summary>
		public virtual string ResourceName
		{
			get { return m_ResourceName; }
			set { m_ResourceName = value == null ? string.Empty : value; }
		}
	}
}
