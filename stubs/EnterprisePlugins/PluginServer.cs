// Stand-in for the enterprise server's side of the plug-ins (the native plug-in objects, the job
// server that runs schedules and the destination plug-ins that deliver them, the server admin
// objects): registers the plug-in kinds with the stand-in info store (stubs/Enterprise), seeds the
// plug-in catalogue and objects from PluginObjects.xml, runs schedules now or on a calendar (a report
// object's file through the stand-in report engine, stubs/ReportAppServer) and delivers their
// documents for real into a folder on this machine: mail as a message file, FTP and disk as files,
// inbox as a new object. The folder is the setting AlraLios.EnterpriseServer.Output
// (environment variable or appSettings); by default <temp>/AlraLiosEnterpriseOutput.
// The job server runs what falls due by itself: it looks every second while the server is loaded.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using AlraLios.Enterprise;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.Stubs.EnterpriseWeb;
using In = AlraLios.Enterprise.Internal;
using D = AlraLios.Enterprise.Desktop.Internal;
using Dest = AlraLios.Enterprise.Dest.Internal;
using Adm = AlraLios.Enterprise.Admin.Internal;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace AlraLios.Stubs.Enterprise.Plugins
{
	public static class PluginServer
	{
		public const string OutputSetting = "AlraLios.EnterpriseServer.Output";
		static readonly List<EnterpriseServer> s_seeded = new List<EnterpriseServer>();
		static readonly List<System.Threading.Timer> s_jobServers = new List<System.Threading.Timer>(); // kept, so that no timer is collected

		[ModuleInitializer]
		internal static void Register()
		{
			Kind("Folder", (c, r, n) => new FolderObject(c, r, n));
			Kind("FavoritesFolder", (c, r, n) => new FavoritesFolderObject(c, r, n));
			Kind("Report", (c, r, n) => new ReportObject(c, r, n));
			Kind("User", (c, r, n) => new UserObject(c, r, n));
			Kind("UserGroup", (c, r, n) => new UserGroupObject(c, r, n));
			Kind("Smtp", (c, r, n) => new SmtpObject(c, r, n));
			Kind("Ftp", (c, r, n) => new FtpObject(c, r, n));
			Kind("DiskUnmanaged", (c, r, n) => new DiskUnmanagedObject(c, r, n));
			Kind("Managed", (c, r, n) => new ManagedObject(c, r, n));
			Kind("secEnterprise", (c, r, n) => new SecEnterpriseObject(c, r, n));
			Kind("secLDAP", (c, r, n) => new SecLDAPObject(c, r, n));
			Kind("secWindowsNT", (c, r, n) => new SecWindowsNTObject(c, r, n));
			Kind("secWinAD", (c, r, n) => new SecWinADObject(c, r, n));
			Kind("Hyperlink", (c, r, n) => new HyperlinkObject(c, r, n));
			Kind("Shortcut", (c, r, n) => new ShortcutObject(c, r, n));
			Kind("Program", (c, r, n) => new ProgramObject(c, r, n));
			Kind("Excel", (c, r, n) => new ExcelObject(c, r, n));
			Kind("Word", (c, r, n) => new WordObject(c, r, n));
			Kind("Connection", (c, r, n) => new ConnectionObject(c, r, n));
			Kind("Event", (c, r, n) => new EventObject(c, r, n));
			Kind("Calendar", (c, r, n) => new CalendarObject(c, r, n));
			Kind("ServerGroup", (c, r, n) => new ServerGroupObject(c, r, n));
			Kind("ObjectPackage", (c, r, n) => new ObjectPackageObject(c, r, n));
			Kind("LicenseKey", (c, r, n) => new LicenseKeyObject(c, r, n));
			Kind("Server", (c, r, n) => new ServerObject(c, r, n));
			SessionStandIn.Services["InfoStore"] = s => new PluginInfoStoreStandIn(s);
			EnterpriseServer.Loaded = Seed; // the plug-in catalogue and objects are there from the first logon
		}

		static void Kind(string kind, Func<InfoObjectsStandIn, ObjectRecord, bool, InfoObjectStandIn> make)
		{
			InfoObjectStandIn.Kinds[kind] = make;
		}

		public static string OutputFolder
		{
			get
			{
				string path = Environment.GetEnvironmentVariable(OutputSetting);
				try { if (string.IsNullOrEmpty(path)) path = ConfigurationManager.AppSettings[OutputSetting]; }
				catch (ConfigurationException) { }
				return string.IsNullOrEmpty(path) ? Path.Combine(Path.GetTempPath(), "AlraLiosEnterpriseOutput") : path;
			}
		}

		/// <summary>Adds the plug-in catalogue and objects of PluginObjects.xml to a server once.</summary>
		static void Seed(EnterpriseServer server)
		{
			lock (s_seeded)
			{
				if (s_seeded.Contains(server)) return;
				s_seeded.Add(server);
				XmlDocument doc = new XmlDocument();
				using (Stream s = typeof(PluginServer).Assembly.GetManifestResourceStream("AlraLios.Stubs.Enterprise.PluginObjects.xml")) doc.Load(s);
				lock (server)
				{
					foreach (XmlElement p in doc.SelectNodes("/server/plugins/plugin"))
						if (server.PluginByKind(p.GetAttribute("kind")) == null)
							server.Plugins.Add(new PluginRecord { Kind = p.GetAttribute("kind"), ProgID = p.GetAttribute("progid"), Category = p.GetAttribute("category"), Container = p.GetAttribute("container") == "true" });
					foreach (XmlElement o in doc.SelectNodes("/server/objects/object"))
					{
						ObjectRecord r = new ObjectRecord();
						foreach (XmlAttribute a in o.Attributes)
						{
							switch (a.Name)
							{
								case "id": case "parent": case "owner": r["SI_" + (a.Name == "parent" ? "PARENTID" : a.Name == "owner" ? "OWNERID" : "ID")] = int.Parse(a.Value, CultureInfo.InvariantCulture); break;
								case "table": r.Table = a.Value; break;
								default: r["SI_" + a.Name.ToUpperInvariant()] = a.Value; break;
							}
						}
						// a calendar's days: each day from start to end, or those of the week of the month named
						foreach (XmlElement d in o.SelectNodes("day"))
						{
							DateTime start = DateTime.Parse(d.GetAttribute("start"), CultureInfo.InvariantCulture), end = DateTime.Parse(d.GetAttribute("end"), CultureInfo.InvariantCulture);
							((D.ISBusinessCalendarDays)PluginBags.Sub(r.Props, "SI_TEMPLATE_DAYS", () => new DesktopBusinessCalendarDaysStandIn())).Add(start.Day, start.Month, start.Year, end.Day, end.Month, end.Year, CeDayOfWeek.ceDayAll, int.Parse(d.GetAttribute("week"), CultureInfo.InvariantCulture), 0);
						}
						ObjectRecord existing;
						if (server.Objects.TryGetValue(r.Id, out existing))
						{
							// more properties of an object of the core seed
							foreach (KeyValuePair<string, object> prop in r.Props) if (prop.Key != "SI_ID") existing[prop.Key] = prop.Value;
							continue;
						}
						if (r.Kind == null) continue; // more properties of an object that another seed lacks
						PluginRecord plugin = server.PluginByKind(r.Kind);
						if (plugin != null) r["SI_PROGID"] = plugin.ProgID;
						if (r["SI_CUID"] == null) r["SI_CUID"] = InfoObjectsStandIn.NewCuid(); // every object of a server has one
						server.Objects[r.Id] = r;
						while (server.NextId() < r.Id) { } // new ids come after the seeded ones
					}
				}
				// the job server runs what falls due by itself, every second while the server is loaded
				s_jobServers.Add(new System.Threading.Timer(_ => JobServer.RunDue(server, DateTime.Now), null, 1000, 1000));
			}
		}
	}

	/// <summary>The info store of a session, with scheduling.</summary>
	public class PluginInfoStoreStandIn : InfoStoreStandIn
	{
		public PluginInfoStoreStandIn(SessionStandIn session) : base(session) { }

		public override void Schedule(In.InfoObjects InfoObjects)
		{
			foreach (InfoObjectStandIn o in ((InfoObjectsStandIn)InfoObjects).Items) JobServer.Schedule(this, o);
			JobServer.RunDue(Server, DateTime.Now);
		}

		public override void SendTo(In.InfoObjects InfoObjects)
		{
			// sending is a schedule that runs now
			foreach (InfoObjectStandIn o in ((InfoObjectsStandIn)InfoObjects).Items)
			{
				o.SchedulingInfo.RightNow = true;
				JobServer.Schedule(this, o);
			}
			JobServer.RunDue(Server, DateTime.Now);
		}

		public override void DeliverToInbox(In.InfoObjects InfoObjects)
		{
			foreach (InfoObjectStandIn o in ((InfoObjectsStandIn)InfoObjects).Items) JobServer.ToInbox(Server, o.Record, Session.UserId);
		}
	}

	/// <summary>Runs schedules: an instance per schedule, run when due, delivered to its destinations.</summary>
	public static class JobServer
	{
		public static void Schedule(PluginInfoStoreStandIn store, InfoObjectStandIn source)
		{
			In.ISSchedulingInfo info = source.SchedulingInfo;
			ObjectRecord instance = source.Record.Clone();
			instance.Props.Remove("SI_SCHEDULEINFO");
			instance["SI_ID"] = store.Server.NextId();
			instance["SI_CUID"] = Guid.NewGuid().ToString("N");
			instance["SI_PARENTID"] = source.ID;
			instance["SI_INSTANCE"] = "true";
			instance["SI_OWNERID"] = store.Session.UserId;
			InternalSchedulingInfoStandIn run = new InternalSchedulingInfoStandIn();
			foreach (KeyValuePair<string, object> p in ((PluginBag)info).Values) run.Values[p.Key] = p.Value;
			run.Values["SI_STATUS"] = CeScheduleStatus.ceStatusPending;
			run.Values["SI_OUTCOME"] = CeScheduleOutcome.ceOutcomePending;
			instance["SI_SCHEDULEINFO"] = run;
			DateTime? next = NextRun(store.Server, info, DateTime.Now);
			if (next == null)
			{
				run.Values["SI_STATUS"] = CeScheduleStatus.ceStatusFailure;
				run.Values["SI_OUTCOME"] = CeScheduleOutcome.ceOutcomeFailSchedule;
				run.Values["SI_ERRORMESSAGE"] = "The calendar has no day on or after the begin date.";
			}
			else instance["SI_NEXTRUNTIME"] = next.Value;
			store.Server.Commit(new List<ObjectRecord> { instance }, new List<int>(), store.Session.UserId);
		}

		/// <summary>
		/// When a schedule first runs: now, at its begin date, or on the first calendar day from then; after a run
		/// due at last, its interval later, or on the first calendar day after that run's (none for a schedule that runs once).
		/// </summary>
		static DateTime? NextRun(EnterpriseServer server, In.ISSchedulingInfo info, DateTime now, DateTime? last = null)
		{
			if (info.RightNow && last == null) return now;
			DateTime begin = last != null ? last.Value.Date.AddDays(1) + last.Value.TimeOfDay : info.BeginDate == DateTime.MinValue ? now : info.BeginDate;
			if (info.Type != CeScheduleType.ceScheduleTypeCalendar && info.Type != CeScheduleType.ceScheduleTypeCalendarTemplate) return last == null ? begin : After(info, last.Value);
			// A schedule without a calendar template runs on its own run days (002's Weekly and Monthly weekday forms).
			ObjectRecord calendar = null;
			if (info.CalendarTemplate != 0 && !server.Objects.TryGetValue(info.CalendarTemplate, out calendar)) return null;
			PluginList days = calendar == null ? info.CalendarRunDays as PluginList : calendar["SI_TEMPLATE_DAYS"] as PluginList;
			if (days == null) return null;
			DateTime? first = null;
			foreach (PluginBag day in days.Items)
			{
				// A run day without dates (year 0) is a weekday of every week, or of the week of the month it names.
				bool undated = PluginBags.Get<int>(day.Values, "SI_STARTYEAR") == 0;
				DateTime from = undated ? begin.Date : Date(day, "START"), to = undated ? begin.Date.AddYears(1) : Date(day, "END");
				for (DateTime d = from > begin.Date ? from : begin.Date; d <= to; d = d.AddDays(1))
				{
					if (!RunsOn(day, d)) continue;
					DateTime at = d.Date + begin.TimeOfDay;
					if (first == null || at < first) first = at;
					break;
				}
			}
			return first;
		}

		/// <summary>A recurring schedule's run after the one due at last: its interval later, or its day of the next month.</summary>
		static DateTime? After(In.ISSchedulingInfo info, DateTime last)
		{
			DateTime month = new DateTime(last.Year, last.Month, 1).AddMonths(1) + last.TimeOfDay;
			switch (info.Type)
			{
				case CeScheduleType.ceScheduleTypeHourly: return last.AddHours(info.IntervalHours).AddMinutes(info.IntervalMinutes);
				case CeScheduleType.ceScheduleTypeDaily: return last.AddDays(info.IntervalDays);
				case CeScheduleType.ceScheduleTypeWeekly: return last.AddDays(7);
				case CeScheduleType.ceScheduleTypeMonthly: return last.AddMonths(info.IntervalMonths);
				case CeScheduleType.ceScheduleTypeNthDay: return month.AddDays(info.IntervalNthDay - 1);
				case CeScheduleType.ceScheduleType1stMonday: return month.AddDays(((int)DayOfWeek.Monday - (int)month.DayOfWeek + 7) % 7);
				case CeScheduleType.ceScheduleTypeLastDay: return month.AddMonths(1).AddDays(-1);
			}
			return null;
		}

		internal static DateTime Date(PluginBag day, string which)
		{
			return new DateTime(PluginBags.Get<int>(day.Values, "SI_" + which + "YEAR"), PluginBags.Get<int>(day.Values, "SI_" + which + "MONTH"), PluginBags.Get<int>(day.Values, "SI_" + which + "DAY"));
		}

		/// <summary>Whether a calendar day runs on the date: on its weekday (or every day), in its week of the month (or any).</summary>
		internal static bool RunsOn(PluginBag day, DateTime d)
		{
			CeDayOfWeek dow = PluginBags.Get<CeDayOfWeek>(day.Values, "SI_DAYOFWEEK");
			int week = PluginBags.Get<int>(day.Values, "SI_WEEKNUMBER");
			return (dow == CeDayOfWeek.ceDayAll || (int)dow == (int)d.DayOfWeek + 1) && (week == 0 || (d.Day - 1) / 7 + 1 == week);
		}

		/// <summary>Runs every pending instance whose time has come; one call at a time (the timer's and a Schedule's), so none runs twice.</summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public static void RunDue(EnterpriseServer server, DateTime now)
		{
			List<ObjectRecord> due = new List<ObjectRecord>();
			lock (server)
				foreach (ObjectRecord r in server.Objects.Values)
				{
					InternalSchedulingInfoStandIn run = r["SI_SCHEDULEINFO"] as InternalSchedulingInfoStandIn;
					if ((string)r["SI_INSTANCE"] == "true" && run != null && (CeScheduleStatus)run.Values["SI_STATUS"] == CeScheduleStatus.ceStatusPending
						&& r["SI_NEXTRUNTIME"] is DateTime && (DateTime)r["SI_NEXTRUNTIME"] <= now) due.Add(r);
				}
			foreach (ObjectRecord r in due) Run(server, r);
		}

		static void Run(EnterpriseServer server, ObjectRecord instance)
		{
			InternalSchedulingInfoStandIn run = (InternalSchedulingInfoStandIn)instance["SI_SCHEDULEINFO"];
			instance["SI_STARTTIME"] = DateTime.Now;
			try
			{
				Dictionary<string, byte[]> documents = Documents(instance);
				PluginList destinations = run.Values.ContainsKey("SI_DESTINATIONS") ? run.Values["SI_DESTINATIONS"] as PluginList : null;
				if (destinations == null || destinations.Items.Count == 0) ToInbox(server, instance, (int)instance["SI_OWNERID"]);
				else foreach (InternalDestinationStandIn d in destinations.Items) Deliver(server, instance, d, documents);
				run.Values["SI_STATUS"] = CeScheduleStatus.ceStatusSuccess;
				run.Values["SI_OUTCOME"] = CeScheduleOutcome.ceOutcomeSuccess;
			}
			catch (Exception e)
			{
				run.Values["SI_STATUS"] = CeScheduleStatus.ceStatusFailure;
				run.Values["SI_OUTCOME"] = CeScheduleOutcome.ceOutcomeFailJobServerPlugin;
				run.Values["SI_ERRORMESSAGE"] = e.Message;
			}
			instance["SI_ENDTIME"] = DateTime.Now;
			Repeat(server, instance, run);
		}

		/// <summary>
		/// After a run of a recurring schedule, its next run: a pending instance due when NextRun works it out from
		/// this one's time, up to the end date; runs that fell due since, while the job server did not run, are skipped.
		/// </summary>
		static void Repeat(EnterpriseServer server, ObjectRecord instance, In.ISSchedulingInfo run)
		{
			DateTime now = DateTime.Now;
			DateTime? next = (DateTime)instance["SI_NEXTRUNTIME"], last;
			do { last = next; next = NextRun(server, run, now, last); }
			while (next != null && next <= now && next > last);
			if (next == null || run.EndDate != DateTime.MinValue && next > run.EndDate) return;
			ObjectRecord again = instance.Clone();
			again["SI_ID"] = server.NextId();
			again["SI_CUID"] = Guid.NewGuid().ToString("N");
			again["SI_NEXTRUNTIME"] = next.Value;
			again.Props.Remove("SI_STARTTIME");
			again.Props.Remove("SI_ENDTIME");
			InternalSchedulingInfoStandIn pending = (InternalSchedulingInfoStandIn)again["SI_SCHEDULEINFO"];
			pending.Values["SI_STATUS"] = CeScheduleStatus.ceStatusPending;
			pending.Values["SI_OUTCOME"] = CeScheduleOutcome.ceOutcomePending;
			pending.Values.Remove("SI_ERRORMESSAGE");
			server.Commit(new List<ObjectRecord> { again }, new List<int>(), (int)instance["SI_OWNERID"]);
		}

		/// <summary>
		/// The documents of an instance: a report object's file run by the report engine; the files of
		/// another object; one without files gives a text listing of its properties.
		/// </summary>
		static Dictionary<string, byte[]> Documents(ObjectRecord instance)
		{
			Dictionary<string, byte[]> docs = new Dictionary<string, byte[]>();
			if (instance.Kind == "Report" && instance.Files.Count > 0)
			{
				ReportClientDocument report = Rendered(instance);
				D.ISReportFormatOptions options = PluginBags.Sub(instance.Props, "SI_REPORTFORMATOPTIONS", () => new DesktopReportFormatOptionsStandIn());
				KeyValuePair<CrReportExportFormatEnum, string> export;
				if (!s_exports.TryGetValue(options.Format, out export)) throw new NotSupportedException("The stand-in report engine does not export to " + options.Format + ".");
				docs[Safe(instance.Name) + "." + export.Value] = report.PrintOutputController.ExportEx(new ExportOptionsClass { ExportFormatType = export.Key, FormatOptions = FormatOptions(options) }).ByteArray;
				report.Close();
				return docs;
			}
			foreach (KeyValuePair<string, byte[]> f in instance.Files) docs[Path.GetFileName(f.Key.Replace('\\', '/'))] = f.Value;
			if (docs.Count > 0) return docs;
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, object> p in instance.Props)
				if (p.Value is string || p.Value is int || p.Value is DateTime) text.Append(p.Key).Append('=').Append(Convert.ToString(p.Value, CultureInfo.InvariantCulture)).Append('\n');
			docs[Safe(instance.Name) + ".txt"] = Encoding.UTF8.GetBytes(text.ToString());
			return docs;
		}

		/// <summary>
		/// The format options that the stand-in report engine honours: a character-separated text's separator and
		/// delimiter, a paginated text's lines per page, the page range of PDF and RTF; none where the report file's
		/// own options are used.
		/// </summary>
		static ExportFormatOptionsClass FormatOptions(D.ISReportFormatOptions options)
		{
			if (options.UseOptionsInReportFile) return null;
			switch (options.Format)
			{
				case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatTextCharacterSeparated:
					return new CharacterSeparatedValuesExportFormatOptionsClass { Separator = options.TextFormatCharacterSeparated.Separator, Delimiter = options.TextFormatCharacterSeparated.Delimiter };
				case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatTextPaginated:
					return new TextExportFormatOptionsClass { LinesPerPage = options.TextFormatPaginated.LinesPerPage, CharactersPerInch = options.TextFormatPaginated.CharactersPerInch };
				case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatPDF:
					return Pages(new PDFExportFormatOptionsClass(), options.PDFFormat.ExportAllPages, options.PDFFormat.StartPageNumber, options.PDFFormat.EndPageNumber);
				case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatRTF:
					return Pages(new RTFWordExportFormatOptionsClass(), options.RichTextFormat.ExportAllPages, options.RichTextFormat.StartPageNumber, options.RichTextFormat.EndPageNumber);
				case AlraLios.Enterprise.Desktop.CeReportFormat.ceFormatRTFEditable:
					return Pages(new EditableRTFExportFormatOptionsClass(), options.RichTextEditableFormat.ExportAllPages, options.RichTextEditableFormat.StartPageNumber, options.RichTextEditableFormat.EndPageNumber);
			}
			return null;
		}

		static ExportFormatOptionsClass Pages(ExportFormatOptionsClass options, bool all, int start, int end)
		{
			if (!all)
			{
				options.StartPageNumber = start;
				options.EndPageNumber = end;
			}
			return options;
		}

		/// <summary>The report engine's export format and file extension of each report format that it can produce.</summary>
		static readonly Dictionary<AlraLios.Enterprise.Desktop.CeReportFormat, KeyValuePair<CrReportExportFormatEnum, string>> s_exports = Exports(
			"RaltaNix=RaltaNixReport.rptx", "Excel=MSExcel.xls", "Word=MSWord.doc", "PDF=PDF.pdf", "RTF=RTF.rtf", "TextPlain=Text.txt", "TextPaginated=Text.txt",
			"TextTabSeparated=TabSeparatedText.ttx", "TextCharacterSeparated=CharacterSeparatedValues.csv", "ExcelDataOnly=RecordToMSExcel.xls",
			"TextTabSeparatedText=TabSeparatedText.ttx", "RTFEditable=EditableRTF.rtf", "XML=XML.xml", "PaginatedTxt=Text.txt", "PaginatedTtx=TabSeparatedText.ttx",
			"XLSX=XLSX.xlsx", "RPTR=RPTR.rptr");

		static Dictionary<AlraLios.Enterprise.Desktop.CeReportFormat, KeyValuePair<CrReportExportFormatEnum, string>> Exports(params string[] pairs)
		{
			Dictionary<AlraLios.Enterprise.Desktop.CeReportFormat, KeyValuePair<CrReportExportFormatEnum, string>> exports = new Dictionary<AlraLios.Enterprise.Desktop.CeReportFormat, KeyValuePair<CrReportExportFormatEnum, string>>();
			foreach (string pair in pairs)
			{
				string[] part = pair.Split('=', '.');
				exports[(AlraLios.Enterprise.Desktop.CeReportFormat)Enum.Parse(typeof(AlraLios.Enterprise.Desktop.CeReportFormat), "ceFormat" + part[0])] =
					new KeyValuePair<CrReportExportFormatEnum, string>((CrReportExportFormatEnum)Enum.Parse(typeof(CrReportExportFormatEnum), "crReportExportFormat" + part[1]), part[2]);
			}
			return exports;
		}

		/// <summary>
		/// The report object's file opened by the stand-in report engine with the instance's parameter values,
		/// database logons and selection formulas, as 002's Parameters, Database logon and Filters controls keep them.
		/// </summary>
		static ReportClientDocument Rendered(ObjectRecord instance)
		{
			ReportClientDocument report = new ReportAppFactoryClass().OpenDocument(ReportFactoryStandIn.FileOf(instance));
			PluginList parameters = instance["SI_REPORTPARAMETERS"] as PluginList;
			if (parameters != null)
				foreach (PluginBag p in parameters.Items)
				{
					PluginList current = PluginBags.Get<PluginList>(p.Values, "SI_CURRENTVALUES");
					if (current == null || current.Items.Count == 0) continue;
					ValuesClass values = new ValuesClass();
					foreach (PluginBag v in current.Items)
						values.Add(new ParameterFieldDiscreteValueClass { Value = PluginBags.Get<bool>(v.Values, "SI_ISNULL") ? null : AlraLios.Enterprise.WebControls.ReportParametersUtils.StringToParameterValueObject(PluginBags.Get<string>(v.Values, "SI_VALUE"), PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportVariableValueType>(p.Values, "SI_VALUETYPE")) });
					report.DataDefController.ParameterFieldController.SetCurrentValues(PluginBags.Get<string>(p.Values, "SI_REPORTNAME") ?? "", PluginBags.Get<string>(p.Values, "SI_PARAMETERNAME"), values);
				}
			PluginList logons = instance["SI_REPORTLOGONS"] as PluginList;
			if (logons != null)
				foreach (PluginBag l in logons.Items)
				{
					// the report's own server and database, or the custom ones the logon names
					string from = PluginBags.Get<bool>(l.Values, "SI_USEORIGINALDATASOURCE") ? "SI_" : "SI_CUSTOM";
					if (PluginBags.Get<string>(l.Values, from + "USERNAME") != null)
						report.DatabaseController.LogonEx(PluginBags.Get<string>(l.Values, from + "SERVERNAME"), PluginBags.Get<string>(l.Values, from + "DATABASENAME"), PluginBags.Get<string>(l.Values, from + "USERNAME"), PluginBags.Get<string>(l.Values, from + "PASSWORD"));
				}
			return ReportFactoryStandIn.Selected(report, instance);
		}

		static string Safe(string name)
		{
			foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
			return name;
		}

		static void Deliver(EnterpriseServer server, ObjectRecord instance, InternalDestinationStandIn destination, Dictionary<string, byte[]> documents)
		{
			string name = PluginBags.Get<string>(destination.Values, "SI_PROGID") ?? PluginBags.Get<string>(destination.Values, "SI_NAME");
			PluginRecord plugin = server.PluginByKind(name ?? "");
			string kind = plugin != null ? plugin.Kind : name;
			object options = destination.Values.ContainsKey("SI_OPTIONS") ? destination.Values["SI_OPTIONS"] : null;
			// a destination cleared to the server's defaults delivers with the options kept on its plug-in object
			if (options == null)
				lock (server)
					foreach (ObjectRecord r in server.Objects.Values)
					{
						In.ISDestinationPlugin own = r.Kind == kind ? InfoObjectStandIn.Create(null, r.Clone(), false) as In.ISDestinationPlugin : null;
						if (own != null) options = own.ScheduleOptions;
					}
			string root = PluginServer.OutputFolder;
			switch (kind)
			{
				case "Smtp":
				{
					List<string> attachments = new List<string>();
					foreach (PluginBag a in ((PluginList)((Dest.ISSmtpOptions)options).Attachments).Items) attachments.Add(PluginBags.Get<string>(a.Values, "SI_EMBEDNAME"));
					Mail((Dest.ISSmtpOptions)options, Path.Combine(root, "mail"), Names(attachments, server, instance), documents);
					break;
				}
				case "Ftp":
				{
					Dest.ISFtpOptions ftp = (Dest.ISFtpOptions)options;
					WriteAll(Path.Combine(Path.Combine(root, "ftp"), Safe(ftp.ServerName ?? "")), Names(((PluginList)ftp.DestinationFiles).Items, server, instance), documents);
					break;
				}
				case "DiskUnmanaged":
					WriteAll(Path.Combine(root, "disk"), Names(((PluginList)((Dest.ISDiskUnmanagedOptions)options).DestinationFiles).Items, server, instance), documents);
					break;
				case "Inbox":
					ToInbox(server, instance, (int)instance["SI_OWNERID"]);
					break;
				case "Managed":
					foreach (int user in Recipients(server, options as PluginBag, (int)instance["SI_OWNERID"])) ToInbox(server, instance, user);
					break;
				default:
					throw EnterpriseServer.Error("The destination " + name + " is not installed.", CeErrorSession.ceErrorSessionPlugin);
			}
		}

		/// <summary>The users of a managed destination's recipients (a group stands for its members); none named, the owner.</summary>
		static List<int> Recipients(EnterpriseServer server, PluginBag options, int owner)
		{
			List<int> users = new List<int>();
			PluginList ids = options != null && options.Values.ContainsKey("SI_DESTINATIONS") ? options.Values["SI_DESTINATIONS"] as PluginList : null;
			if (ids != null)
				foreach (object id in ids.Items)
				{
					ObjectRecord r;
					if (!server.Objects.TryGetValue(Convert.ToInt32(id, CultureInfo.InvariantCulture), out r)) continue;
					if (r.Kind != "UserGroup") { if (!users.Contains(r.Id)) users.Add(r.Id); continue; }
					foreach (string m in ((r["SI_MEMBERS"] as string) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
						if (!users.Contains(int.Parse(m, CultureInfo.InvariantCulture))) users.Add(int.Parse(m, CultureInfo.InvariantCulture));
				}
			if (users.Count == 0) users.Add(owner);
			return users;
		}

		/// <summary>
		/// The destination's file names with the placeholders that 002's Destination, FileName and Attachment
		/// controls offer filled in (%EXT%, the document's extension, as each is written).
		/// </summary>
		static List<string> Names(System.Collections.IEnumerable given, EnterpriseServer server, ObjectRecord instance)
		{
			List<string> names = new List<string>();
			ObjectRecord owner;
			server.Objects.TryGetValue((int)instance["SI_OWNERID"], out owner);
			foreach (object f in given)
				names.Add(Convert.ToString(f, CultureInfo.InvariantCulture).Replace("%SI_NAME%", Safe(instance.Name)).Replace("%SI_ID%", instance.Id.ToString(CultureInfo.InvariantCulture))
					.Replace("%SI_OWNER%", owner == null ? "" : owner.Name).Replace("%SI_STARTTIME%", ((DateTime)instance["SI_STARTTIME"]).ToString("yyyy-MM-dd-HH-mm-ss", CultureInfo.InvariantCulture)));
			return names;
		}

		/// <summary>The file name of a document: the name given (its last part, %EXT% filled in), else the document's own.</summary>
		static string FileName(List<string> names, int i, string document)
		{
			string[] parts = (i < names.Count ? names[i] : "").Split('\\', '/');
			return parts[parts.Length - 1] == "" ? document : parts[parts.Length - 1].Replace("%EXT%", Path.GetExtension(document).TrimStart('.'));
		}

		/// <summary>Writes each document under the names given (paths keep only their file name), or its own name.</summary>
		static void WriteAll(string folder, List<string> names, Dictionary<string, byte[]> documents)
		{
			Directory.CreateDirectory(folder);
			int i = 0;
			foreach (KeyValuePair<string, byte[]> doc in documents)
			{
				System.IO.File.WriteAllBytes(Path.Combine(folder, FileName(names, i, doc.Key)), doc.Value);
				i++;
			}
		}

		/// <summary>A message file in the mail folder, as an SMTP server would receive it.</summary>
		static void Mail(Dest.ISSmtpOptions o, string folder, List<string> names, Dictionary<string, byte[]> documents)
		{
			Directory.CreateDirectory(folder);
			using (MailMessage message = new MailMessage())
			{
				message.From = new MailAddress(o.SenderAddress);
				// an empty entry (an address field left blank) names no one
				foreach (object to in ((PluginList)o.ToAddresses).Items) if (!string.IsNullOrEmpty((string)to)) message.To.Add((string)to);
				foreach (object cc in ((PluginList)o.CCAddresses).Items) if (!string.IsNullOrEmpty((string)cc)) message.CC.Add((string)cc);
				message.Subject = o.Subject ?? "";
				message.Body = o.Message ?? "";
				if (o.EnableAttachments)
				{
					int i = 0;
					foreach (KeyValuePair<string, byte[]> doc in documents) message.Attachments.Add(new Attachment(new MemoryStream(doc.Value), FileName(names, i++, doc.Key)));
				}
				SmtpClient client = new SmtpClient(string.IsNullOrEmpty(o.ServerName) ? "localhost" : o.ServerName);
				client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				client.PickupDirectoryLocation = Path.GetFullPath(folder);
				client.Send(message);
			}
		}

		/// <summary>Puts a copy of the object into the user's inbox as a new object.</summary>
		public static void ToInbox(EnterpriseServer server, ObjectRecord source, int userId)
		{
			ObjectRecord inbox = null;
			lock (server)
				foreach (ObjectRecord r in server.Objects.Values)
					if (r.Kind == "Inbox" && r["SI_OWNERID"] is int && (int)r["SI_OWNERID"] == userId) inbox = r;
			if (inbox == null) throw EnterpriseServer.Error("User " + userId + " has no inbox.", CeErrorSession.ceErrorSessionNotFound);
			ObjectRecord copy = source.Clone();
			copy.Props.Remove("SI_SCHEDULEINFO");
			copy["SI_ID"] = server.NextId();
			copy["SI_CUID"] = Guid.NewGuid().ToString("N");
			copy["SI_PARENTID"] = inbox.Id;
			copy["SI_OWNERID"] = userId;
			server.Commit(new List<ObjectRecord> { copy }, new List<int>(), userId);
		}
	}

	// ---- the members that do more than keep a value ----

	public partial class ReportObject
	{
		public override In.ISSchedulingInfo SchedulingInfo { get { return PluginBags.Sub(Record.Props, "SI_SCHEDULEINFO", () => new InternalSchedulingInfoStandIn()); } }
	}


	public partial class ReportObject
	{
		/// <summary>
		/// What the report's definition names: its parameters (SI_PARAMETERS, name[:type]) and database logons
		/// (SI_LOGONS, server:database), read from its report file by the stand-in report engine where it has one.
		/// </summary>
		string Definition(string property)
		{
			if (Record.Files.Count == 0) return Record[property] as string;
			ReportClientDocumentClass report = (ReportClientDocumentClass)new ReportAppFactoryClass().OpenDocument(ReportFactoryStandIn.FileOf(Record));
			List<string> entries = new List<string>();
			if (property == "SI_PARAMETERS")
				foreach (ISCRParameterField f in report.DataDefinition.ParameterFields)
				{
					string type = f.Type.ToString().Replace("crFieldValueType", "").Replace("Field", "");
					entries.Add(f.Name + ":" + (Enum.IsDefined(typeof(AlraLios.Enterprise.Desktop.CeReportVariableValueType), "ceRV" + type) ? type : "Number"));
				}
			else
				foreach (ISCRTable t in report.Database.Tables)
				{
					// a table's server and database as its connection info keeps them; one that names no database reads the report's data
					ConnectionInfo c = t.ConnectionInfo ?? new ConnectionInfoClass();
					bool qe = c.Kind == CrConnectionInfoKindEnum.crConnectionInfoKindCRQE;
					string database = Convert.ToString(c.Attributes[qe ? "QE_DatabaseName" : "Database Name"]);
					string entry = Convert.ToString(c.Attributes[qe ? "QE_ServerDescription" : "Server Name"]) + ":" + (database == "" ? report.DatabaseName : database);
					if (!entries.Contains(entry)) entries.Add(entry);
				}
			report.Close();
			return string.Join(";", entries.ToArray());
		}

		/// <summary>The report's parameters and database logons, as its definition names them.</summary>
		D.ISReportParameters D.ISReport.ReportParameters
		{
			get
			{
				MarkDirty(); // handed out to be changed: the next commit saves it
				return PluginBags.Sub(Record.Props, "SI_REPORTPARAMETERS", () =>
				{
					DesktopReportParametersStandIn list = new DesktopReportParametersStandIn();
					// name[:type], type one of CeReportVariableValueType's names without "ceRV" (Number when none)
					foreach (string entry in (Definition("SI_PARAMETERS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
					{
						string[] part = entry.Split(':');
						DesktopReportParameterStandIn p = new DesktopReportParameterStandIn();
						p.Values["SI_PARAMETERNAME"] = part[0];
						p.Values["SI_NAME"] = part[0];
						p.Values["SI_VALUETYPE"] = part.Length > 1 ? Enum.Parse(typeof(AlraLios.Enterprise.Desktop.CeReportVariableValueType), "ceRV" + part[1], true) : AlraLios.Enterprise.Desktop.CeReportVariableValueType.ceRVNumber;
						p.Values["SI_SUPPORTSDISCRETEVALUES"] = true;
						list.Items.Add(p);
					}
					return list;
				});
			}
		}

		// the options objects are handed out to be changed: the next commit saves them
		D.ISReportFormatOptions D.ISReport.ReportFormatOptions { get { MarkDirty(); return PluginBags.Sub(Record.Props, "SI_REPORTFORMATOPTIONS", () => new DesktopReportFormatOptionsStandIn()); } }

		D.ISReportPrinterOptions D.ISReport.ReportPrinterOptions { get { MarkDirty(); return PluginBags.Sub(Record.Props, "SI_REPORTPRINTEROPTIONS", () => new DesktopReportPrinterOptionsStandIn()); } }

		D.ISReportLogons D.ISReport.ReportLogons
		{
			get
			{
				MarkDirty(); // handed out to be changed: the next commit saves it
				return PluginBags.Sub(Record.Props, "SI_REPORTLOGONS", () =>
				{
					DesktopReportLogonsStandIn list = new DesktopReportLogonsStandIn();
					foreach (string logon in (Definition("SI_LOGONS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
					{
						DesktopReportLogonStandIn l = new DesktopReportLogonStandIn();
						l.Values["SI_SERVERNAME"] = logon.Split(':')[0];
						l.Values["SI_DATABASENAME"] = logon.Contains(":") ? logon.Split(':')[1] : "";
						l.Values["SI_USEORIGINALDATASOURCE"] = true; // the report's own server and database, not a custom one
						list.Items.Add(l);
					}
					return list;
				});
			}
		}
	}

	public partial class DesktopReportParameterSingleValueStandIn
	{
		bool D.ISReportParameterValue.IsSingleValue { get { return true; } }
	}

	public partial class DesktopReportParameterStandIn
	{
		D.ReportParameterSingleValue D.ISReportParameter.CreateSingleValue() { return new DesktopReportParameterSingleValueStandIn(); }
	}

	public partial class ProgramObject
	{
		public override In.ISSchedulingInfo SchedulingInfo { get { return PluginBags.Sub(Record.Props, "SI_SCHEDULEINFO", () => new InternalSchedulingInfoStandIn()); } }
	}

	public partial class SmtpObject
	{
		object In.ISDestinationPlugin.ScheduleOptions { get { return PluginBags.Sub(Record.Props, "SI_DEST_SCHEDULEOPTIONS", () => new DestSmtpOptionsStandIn()); } }
	}

	public partial class FtpObject
	{
		object In.ISDestinationPlugin.ScheduleOptions { get { return PluginBags.Sub(Record.Props, "SI_DEST_SCHEDULEOPTIONS", () => new DestFtpOptionsStandIn()); } }
	}

	public partial class DiskUnmanagedObject
	{
		object In.ISDestinationPlugin.ScheduleOptions { get { return PluginBags.Sub(Record.Props, "SI_DEST_SCHEDULEOPTIONS", () => new DestDiskUnmanagedOptionsStandIn()); } }
	}

	public partial class InternalDestinationStandIn
	{
		/// <summary>Takes the plug-in's kind and its current options (the options object itself).</summary>
		void In.ISDestination.SetFromPlugin(In.DestinationPlugin Plugin)
		{
			Values["SI_PROGID"] = ((InfoObjectStandIn)Plugin).ProgID;
			Values["SI_NAME"] = ((InfoObjectStandIn)Plugin).ProgID;
			Values["SI_OPTIONS"] = Plugin.ScheduleOptions;
		}

		void In.ISDestination.CopyToPlugin(In.DestinationPlugin Plugin)
		{
			InfoObjectStandIn target = (InfoObjectStandIn)Plugin;
			if (Values.ContainsKey("SI_OPTIONS")) target.Record["SI_DEST_SCHEDULEOPTIONS"] = Values["SI_OPTIONS"];
			target.MarkDirty();
		}

		/// <summary>Drops the settings: the destination stays its plug-in's, which delivers with its own (the server's default) options.</summary>
		void In.ISDestination.Clear()
		{
			object name = PluginBags.Get<string>(Values, "SI_NAME");
			Values.Clear();
			Values["SI_NAME"] = name;
		}
	}

	public partial class InternalSchedulingInfoStandIn
	{
		/// <summary>An object not yet scheduled begins now and ends ten years later, the dates 002's Schedule shows and commits.</summary>
		public InternalSchedulingInfoStandIn() { Values["SI_BEGINDATE"] = DateTime.Now; Values["SI_ENDDATE"] = ((DateTime)Values["SI_BEGINDATE"]).AddYears(10); }
	}

	public partial class UserGroupObject
	{
		D.ISGroupAssociates D.ISUserGroup.Users { get { return new GroupMembersStandIn(this); } }
	}

	/// <summary>The users of a group: the server's own member list (SI_MEMBERS), which rights follow.</summary>
	public class GroupMembersStandIn : DesktopGroupAssociatesStandIn, D.ISGroupAssociates
	{
		public GroupMembersStandIn(InfoObjectStandIn group)
		{
			Owner = group;
			string members = group.Record["SI_MEMBERS"] as string;
			if (!string.IsNullOrEmpty(members))
				foreach (string id in members.Split(',')) Items.Add(int.Parse(id, CultureInfo.InvariantCulture));
		}

		void Changed()
		{
			List<string> ids = new List<string>();
			foreach (object id in Items) ids.Add(Convert.ToString(id, CultureInfo.InvariantCulture));
			Owner.Record["SI_MEMBERS"] = string.Join(",", ids.ToArray());
			Owner.MarkDirty();
		}

		void D.ISGroupAssociates.Add(int newId) { if (!Items.Contains(newId)) Items.Add(newId); Changed(); }
		void D.ISGroupAssociates.Delete(object Index) { Items.Remove(Convert.ToInt32(Index, CultureInfo.InvariantCulture)); Changed(); }
		void D.ISGroupAssociates.Clear() { Items.Clear(); Changed(); }
	}

	public partial class UserObject
	{
		/// <summary>The password the server checks at logon (SI_PASSWORD).</summary>
		string D.ISUserBase.NewPassword { set { Record["SI_PASSWORD"] = value; MarkDirty(); } }
	}

	public partial class DesktopUserAliasesStandIn
	{
		D.UserAlias D.ISUserAliases.Add(string AliasName, string ID, bool Disabled)
		{
			DesktopUserAliasStandIn alias = new DesktopUserAliasStandIn();
			alias.Values["SI_NAME"] = AliasName;
			alias.Values["SI_ID"] = ID;
			alias.Values["SI_DISABLED"] = Disabled;
			alias.Values["SI_AUTHENTICATION"] = AliasName.Split(':')[0];
			Items.Add(alias);
			return alias;
		}
	}

	public partial class DesktopGroupAliasesStandIn
	{
		D.UserGroupAlias D.ISGroupAliases.Add(string AliasName, bool Disabled)
		{
			DesktopUserGroupAliasStandIn alias = new DesktopUserGroupAliasStandIn();
			alias.Values["SI_NAME"] = AliasName;
			alias.Values["SI_ID"] = AliasName;
			alias.Values["SI_DISABLED"] = Disabled;
			alias.Values["SI_AUTHENTICATION"] = AliasName.Split(':')[0];
			Items.Add(alias);
			return alias;
		}
	}

	public partial class ShortcutObject
	{
		/// <summary>The object the shortcut points at (SI_TARGETID), as the user may see it.</summary>
		In.InfoObject D.ISShortcutBase.Target
		{
			get
			{
				In.InfoObjects found = Collection.Store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + PluginBags.Get<int>(Record.Props, "SI_TARGETID").ToString(CultureInfo.InvariantCulture));
				return found.Count == 0 ? null : (In.InfoObject)found[1];
			}
		}
	}

	public partial class ServerObject
	{
		/// <summary>The admin object of the server's kind, over the server's own properties.</summary>
		object D.ISServer.ServerAdmin { get { return Admin(); } }
		object D.ISServer.AuditAdmin { get { return Admin(); } }

		/// <summary>The services the server hosts (SI_SERVICES); each is administered through the server's admin object.</summary>
		In.ISStringEnum D.ISServer.AdminServiceNames
		{
			get
			{
				StringsStandIn names = new StringsStandIn();
				foreach (string name in Services()) names.Add(name);
				return names;
			}
		}

		object D.ISServer.get_ServiceAdminObject(string serviceName)
		{
			if (!Services().Contains(serviceName)) throw EnterpriseServer.Error("The server hosts no service " + serviceName + ".", CeErrorSession.ceErrorSessionNotFound);
			return Admin();
		}

		List<string> Services()
		{
			return new List<string>(((Record["SI_SERVICES"] as string) ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
		}

		PluginBag Admin()
		{
			string kind = PluginBags.Get<string>(Record.Props, "SI_SERVERKIND") ?? "";
			PluginBag admin;
			switch (kind.ToLowerInvariant())
			{
				case "cms": admin = new CmsAdminStandIn(); break;
				case "jobserver": admin = new JobServerAdminStandIn(); break;
				case "eventserver": admin = new EventServerAdminStandIn(); break;
				case "fileserver": admin = new FileServerAdminStandIn(); break;
				case "cacheserver": admin = new CacheServerAdminStandIn(); break;
				case "pageserver": admin = new PageServerAdminStandIn(); break;
				case "rptappserver": admin = new ReportAppServerAdminStandIn(); break;
				case "wcs": admin = new WCSAdminStandIn(); break;
				default: throw NotSupported.Here();
			}
			admin.Values = Record.Props;
			admin.Owner = this;
			return admin;
		}
	}

	/// <summary>The metrics of a server: this machine's, since the stand-in servers all run here.</summary>
	public partial class DesktopServerGeneralMetricsStandIn
	{
		int D.ISServerGeneralMetrics.CPUCount { get { return Environment.ProcessorCount; } }
		DateTime D.ISServerGeneralMetrics.CurrentTime { get { return DateTime.Now; } }
		string D.ISServerGeneralMetrics.OperatingSystem { get { return Environment.OSVersion.ToString(); } }
		DateTime D.ISServerGeneralMetrics.StartTime { get { return System.Diagnostics.Process.GetCurrentProcess().StartTime; } }
		double D.ISServerGeneralMetrics.DiskSpaceAvailable { get { return Drive.AvailableFreeSpace; } }
		double D.ISServerGeneralMetrics.DiskSpaceTotal { get { return Drive.TotalSize; } }

		static DriveInfo Drive { get { return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(Path.GetTempPath()))); } }
	}

	public partial class CmsAdminStandIn
	{
		/// <summary>Jobs counted from the instances the job server holds.</summary>
		int Jobs(CeScheduleStatus status)
		{
			int n = 0;
			EnterpriseServer server = EnterpriseServer.Instance;
			lock (server)
				foreach (ObjectRecord r in server.Objects.Values)
				{
					InternalSchedulingInfoStandIn run = r["SI_SCHEDULEINFO"] as InternalSchedulingInfoStandIn;
					if ((string)r["SI_INSTANCE"] == "true" && run != null && (CeScheduleStatus)run.Values["SI_STATUS"] == status) n++;
				}
			return n;
		}

		int Adm.ISInfoAdmin.PendingJobs { get { return Jobs(CeScheduleStatus.ceStatusPending); } }
		int Adm.ISInfoAdmin.RunningJobs { get { return Jobs(CeScheduleStatus.ceStatusRunning); } }
		int Adm.ISInfoAdmin.FailedJobs { get { return Jobs(CeScheduleStatus.ceStatusFailure); } }
	}
}
