using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.Shared;
using D = AlraLios.ReportAppServer.DataDefModel;
using R = AlraLios.ReportAppServer.ReportDefModel;
using ExportOptions = AlraLios.Shared.ExportOptions;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// A report: loads its file into a client document of the report application server and gives
	/// its definition as the engine's object model (database, data definition, report definition),
	/// its parameters and logons, and its exports and printing.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class ReportDocument : Component, ISerializable
	{
		private const string TAG_FILENAME = "FileName";

		private ReportClientDocumentWrapper m_ClientDocument;
		private EngineObjectFactory m_Factory;
		private string m_FileName = string.Empty;
		private string m_ReportAppServer = string.Empty;
		private InternalEnterpriseLogonInfo m_EnterpriseLogonInfo;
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
			try
			{
				doc.Open(ref path, 0);
			}
			catch (Exception e)
			{
				throw new LoadSaveReportException(e.Message, EngineExceptionErrorID.LoadingReportFailed, e);
			}
			m_ClientDocument = doc;
			m_FileName = filename;
			m_Factory = new EngineObjectFactory(doc, this);
		}

		public virtual bool IsLoaded
		{
			get { return m_ClientDocument != null; }
		}

		public virtual void Close()
		{
			if (m_Factory != null)
			{
				m_Factory.Dispose();
				m_Factory = null;
			}
			if (m_ClientDocument != null)
			{
				m_ClientDocument.Close();
				m_ClientDocument = null;
			}
			m_FileName = string.Empty;
		}

		/// <summary>A new document over the same report file.</summary>
		public virtual object Clone()
		{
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

		/// <summary>The report's name: its file name without folder and extension.</summary>
		public virtual string Name
		{
			get { return Path.GetFileNameWithoutExtension(m_FileName); }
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
					m_EnterpriseLogonInfo = new InternalEnterpriseLogonInfo();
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

		private ReportClientDocumentWrapper ClientDocument
		{
			get
			{
				if (m_ClientDocument == null)
					throw new LoadSaveReportException(CREngineRes.GetString("IDS_ERROR_REPORTNOTLOADED"), EngineExceptionErrorID.LoadingReportFailed);
				return m_ClientDocument;
			}
		}

		internal EngineObjectFactory EngineObjectFactory
		{
			get
			{
				ReportClientDocumentWrapper doc = ClientDocument;
				return m_Factory;
			}
		}

		#endregion

		#region The report's definition

		public virtual Database Database
		{
			get { return (Database)EngineObjectFactory.GetEngineObject(typeof(Database), ClientDocument.Database); }
		}

		public virtual DataDefinition DataDefinition
		{
			get { return (DataDefinition)EngineObjectFactory.GetEngineObject(typeof(DataDefinition), ClientDocument.DataDefinition); }
		}

		public virtual ReportDefinition ReportDefinition
		{
			get { return (ReportDefinition)EngineObjectFactory.GetEngineObject(typeof(ReportDefinition), ((ISCRReportDefController)ClientDocument.ReportDefController).ReportDefinition); }
		}

		public virtual SummaryInfo SummaryInfo
		{
			get { return (SummaryInfo)EngineObjectFactory.GetEngineObject(typeof(SummaryInfo), ClientDocument.SummaryInfo); }
		}

		/// <summary>The parameter fields of the report and its subreports, with their values.</summary>
		public virtual ParameterFields ParameterFields
		{
			get
			{
				D.Fields fields = new D.FieldsClass();
				foreach (ParameterFieldDefinition definition in DataDefinition.ParameterFields)
					fields.Add((D.ISCRField)definition.RasObject);
				return Migration.ReportSourceConverter.EromParameterFieldsToDotNetParameterFields(fields);
			}
		}

		#endregion

		#region Subreports

		public virtual Subreports Subreports
		{
			get { return new Subreports(this); }
		}

		public virtual D.Strings QuerySubreportNames()
		{
			return ClientDocument.SubreportController.QuerySubreportNames();
		}

		public virtual ReportDocument OpenSubreport(string subreportName)
		{
			return GetSubreport(subreportName);
		}

		/// <summary>
		/// The subreport of the name. The client document hands a subreport out with its data
		/// definition only, so a subreport the report holds cannot be opened as a document here.
		/// </summary>
		internal ReportDocument GetSubreport(string subreportName)
		{
			foreach (string name in (IEnumerable)QuerySubreportNames())
				if (name == subreportName)
					throw new NotSupportedException(subreportName);
			throw new SubreportException(subreportName, EngineExceptionErrorID.SubreportNotFound);
		}

		#endregion

		#region Parameters, logons and data

		/// <summary>Gives the parameter of the main report the value (a value, a ParameterValue, or a list of them).</summary>
		public virtual void SetParameterValue(string name, object val)
		{
			SetParameterValue(name, val, string.Empty);
		}

		/// <summary>Gives the parameter of the named subreport the value.</summary>
		public virtual void SetParameterValue(string name, object val, string subreport)
		{
			foreach (ParameterFieldDefinition field in DataDefinition.ParameterFields)
			{
				if (string.Compare(field.Name, name, true) == 0 && string.Compare(field.ReportName, subreport, true) == 0)
				{
					SetParameterValue(field, val);
					return;
				}
			}
			throw new ParameterFieldException(name, EngineExceptionErrorID.InvalidParameterField);
		}

		private static void SetParameterValue(ParameterFieldDefinition field, object val)
		{
			ParameterValues values = new ParameterValues();
			if (val is ParameterValues)
				values = (ParameterValues)val;
			else if (val is IEnumerable && !(val is string))
			{
				foreach (object v in (IEnumerable)val)
					values.Add(v is ParameterValue ? (ParameterValue)v : NewDiscreteValue(v));
			}
			else
				values.Add(val is ParameterValue ? (ParameterValue)val : NewDiscreteValue(val));
			field.ApplyCurrentValues(values);
		}

		private static ParameterDiscreteValue NewDiscreteValue(object val)
		{
			ParameterDiscreteValue value = new ParameterDiscreteValue();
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
				Database.Tables[table.TableName].SetDataSource(table);
		}

		/// <summary>Gives the report's first table its rows.</summary>
		public virtual void SetDataSource(DataTable dataTable)
		{
			Database.Tables[0].SetDataSource(dataTable);
		}

		/// <summary>Gives the report's first table its rows from a list of objects.</summary>
		public virtual void SetDataSource(IEnumerable enumerable)
		{
			Database.Tables[0].SetDataSource(enumerable);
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

		#region Export and print

		/// <summary>The report exported in the format, as a stream at its start.</summary>
		public virtual Stream ExportToStream(ExportFormatType formatType)
		{
			ExportOptions options = new ExportOptions();
			options.ExportFormatType = formatType;
			return ExportToStream(options);
		}

		public virtual Stream ExportToStream(ExportOptions options)
		{
			R.ExportOptions rasOptions = Migration.ReportSourceConverter.DotNetExportOptionsToEromExportOptions(options);
			AlraLios.ReportAppServer.CommonObjectModel.ISCRByteArray bytes = (AlraLios.ReportAppServer.CommonObjectModel.ISCRByteArray)((ISCRPrintOutputController)ClientDocument.PrintOutputController).ExportEx(rasOptions);
			return new MemoryStream(bytes.ByteArray, false);
		}

		/// <summary>Writes the report, exported in the format, into the file.</summary>
		public virtual void ExportToDisk(ExportFormatType formatType, string fileName)
		{
			using (Stream stream = ExportToStream(formatType))
			using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				stream.CopyTo(file);
		}

		/// <summary>Exports the report to the options' destination: a file, a mail message or an Exchange folder.</summary>
		public virtual void Export(ExportOptions options)
		{
			switch (options.ExportDestinationType)
			{
				case ExportDestinationType.DiskFile:
					ExportToDisk(options, ((DiskFileDestinationOptions)options.DestinationOptions).DiskFileName);
					break;
				case ExportDestinationType.MicrosoftMail:
				{
					MicrosoftMailDestinationOptions mail = (MicrosoftMailDestinationOptions)options.DestinationOptions;
					MAPIMessage message = new MAPIMessage();
					message.To = mail.MailToList;
					message.CC = mail.MailCCList;
					message.Subject = mail.MailSubject;
					message.Message = mail.MailMessage;
					message.UserName = mail.UserName;
					message.Password = mail.Password;
					Send(message, options);
					break;
				}
				case ExportDestinationType.ExchangeFolder:
				{
					ExchangeFolderDestinationOptions folder = (ExchangeFolderDestinationOptions)options.DestinationOptions;
					ExchangeMessage message = new ExchangeMessage();
					message.DestinationType = (ushort)folder.DestinationType;
					message.FolderPath = folder.FolderPath;
					message.Profile = folder.Profile;
					message.Password = folder.Password;
					Send(message, options);
					break;
				}
				default:
					ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS", EngineExceptionErrorID.InvalidExportOptions);
					break;
			}
		}

		private void ExportToDisk(ExportOptions options, string fileName)
		{
			using (Stream stream = ExportToStream(options))
			using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				stream.CopyTo(file);
		}

		/// <summary>Exports the report into a file named after it and sends the file as the message.</summary>
		private void Send(Message message, ExportOptions options)
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				message.FileName = Path.Combine(folder, Name + "." + options.ExportFormatType);
				message.FormatName = options.ExportFormatType.ToString();
				ExportToDisk(options, message.FileName);
				message.Send();
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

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

		public ReportClass()
		{
		}

		/// <summary>The name of the report file the class was made from.</summary>
		public virtual string ResourceName
		{
			get { return m_ResourceName; }
			set { m_ResourceName = value == null ? string.Empty : value; }
		}
	}
}
