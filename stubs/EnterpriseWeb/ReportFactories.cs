// Stand-in for the enterprise server's report factory services, "RASReportFactory" (report
// application server) and "PSReportFactory" (page server), through which 002's EnterpriseItem, 010's
// EnterpriseReportService and 051's ReportDocument (an enterprise:// address) open a report object: the object (by id or "cecuid:///<cuid>") is looked up on the stand-in server
// (stubs/Enterprise) and its report file, taken from the file repository, is opened by the stand-in
// report engine (stubs/ReportAppServer ReportAppFactoryClass) with the object's selection formulas.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.Stubs.Enterprise;

namespace AlraLios.Enterprise.Viewing
{
	/// <summary>The page server's report factory, as EnterpriseItem and 010's EnterpriseReportService call it.</summary>
	public interface PSReportFactory
	{
		ISCRReportSource OpenReportSource(object DocID);
	}
}

namespace AlraLios.Stubs.EnterpriseWeb
{
	public class ReportFactoryStandIn : ReportAppFactoryClass, AlraLios.Enterprise.Viewing.PSReportFactory
	{
		[ModuleInitializer]
		internal static void Register()
		{
			SessionStandIn.Services["RASReportFactory"] = s => new ReportFactoryStandIn();
			SessionStandIn.Services["PSReportFactory"] = s => new ReportFactoryStandIn();
		}

		/// <summary>The report object's file with the object's selection formulas.</summary>
		public override ReportClientDocument OpenDocument(object DocID, int Options = 0)
		{
			ObjectRecord report = RecordOf(DocID);
			return Selected(base.OpenDocument(FileOf(report), Options), report);
		}

		ISCRReportSource AlraLios.Enterprise.Viewing.PSReportFactory.OpenReportSource(object DocID) { return OpenReportSource(DocID); }

		/// <summary>
		/// The report with the report object's record and group selection formulas (SI_RECORDFORMULA,
		/// SI_GROUPFORMULA, as 002's Filters control commits them) in place of its own; a blank one is none.
		/// </summary>
		internal static ReportClientDocument Selected(ReportClientDocument document, ObjectRecord report)
		{
			string record = report["SI_RECORDFORMULA"] as string, group = report["SI_GROUPFORMULA"] as string;
			if (!string.IsNullOrWhiteSpace(record)) document.DataDefController.RecordFilterController.SetFormulaText(record);
			if (!string.IsNullOrWhiteSpace(group)) document.DataDefController.GroupFilterController.SetFormulaText(group);
			return document;
		}

		/// <summary>The report object that DocID names.</summary>
		static ObjectRecord RecordOf(object docId)
		{
			EnterpriseServer server = EnterpriseServer.Instance;
			ObjectRecord report = null;
			lock (server)
			{
				string cuid = docId as string;
				if (cuid != null && cuid.StartsWith("cecuid:///", StringComparison.Ordinal))
				{
					cuid = cuid.Substring("cecuid:///".Length);
					foreach (ObjectRecord r in server.Objects.Values)
						if (string.Equals((string)r["SI_CUID"], cuid, StringComparison.Ordinal)) report = r;
				}
				else server.Objects.TryGetValue(Convert.ToInt32(docId), out report);
			}
			if (report == null) throw new ArgumentException("No report object " + docId + " on the server.", "DocID");
			return report;
		}

		/// <summary>The report object's first file, written to a temporary folder under its own name.</summary>
		internal static string FileOf(ObjectRecord report)
		{
			foreach (KeyValuePair<string, byte[]> f in report.Files)
			{
				string dir = Path.Combine(Path.GetTempPath(), "AlraLiosReportFactory", report.Id.ToString());
				Directory.CreateDirectory(dir);
				string[] parts = f.Key.Replace('\\', '/').Split('/');
				string path = Path.Combine(dir, parts[parts.Length - 1]);
				File.WriteAllBytes(path, f.Value);
				return path;
			}
			throw new ArgumentException("The report object " + report.Id + " has no report file.", "DocID");
		}
	}
}
