using System;
using System.Collections;
using System.IO;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.Shared;
using D = AlraLios.ReportAppServer.DataDefModel;
using R = AlraLios.ReportAppServer.ReportDefModel;
using ExportOptions = AlraLios.Shared.ExportOptions;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// The report's definition as the engine's object model (database, data definition, report
	/// definition, summary, parameter fields, subreports) and its exports, which go through the
	/// request conversion of Migration.ReportSourceConverter.
	/// </summary>
	public partial class ReportDocument
	{
		private EngineObjectFactory m_Factory;

		partial void OpenObjectModel()
		{
			m_Factory = new EngineObjectFactory(ClientDocument, this);
		}

		partial void CloseObjectModel()
		{
			if (m_Factory != null)
			{
				m_Factory.Dispose();
				m_Factory = null;
			}
		}

		internal EngineObjectFactory EngineObjectFactory
		{
			get
			{
				AlraLios.ReportAppServer.ClientDoc.ISCDReportClientDocument doc = ClientDocument;
				if (m_Factory == null)
					OpenObjectModel(); // a report of the enterprise server, opened on first use
				return m_Factory;
			}
		}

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
		/// The subreport of the name, as a document over the subreport's own client document (its
		/// database, data definition and layout) that the subreport controller hands out.
		/// </summary>
		internal ReportDocument GetSubreport(string subreportName)
		{
			foreach (string name in (IEnumerable)QuerySubreportNames())
				if (name == subreportName)
				{
					ReportDocument subreport = new ReportDocument();
					subreport.m_SubreportDocument = (AlraLios.ReportAppServer.ClientDoc.ISCDReportClientDocument)ClientDocument.SubreportController.GetSubreport(subreportName);
					subreport.m_SubreportName = subreportName;
					subreport.m_FileName = m_FileName;
					subreport.OpenObjectModel();
					return subreport;
				}
			throw new SubreportException(subreportName, EngineExceptionErrorID.SubreportNotFound);
		}

		#endregion

		#region Export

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

		#endregion
	}
}
