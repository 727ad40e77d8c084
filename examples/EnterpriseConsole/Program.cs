using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;

namespace EnterpriseConsole
{
    /// <summary>
    /// Logs on to the enterprise server through SessionMgr, runs a query on the info store and prints
    /// each object (id, kind, name, parent). With --rename ID NAME it changes that object's name and commits it.
    /// An object of a plug-in kind comes back as its typed wrapper, whose own properties are printed too.
    /// With --schedule ID DESTINATION_ID it schedules object ID to run now to the destination plug-in
    /// object DESTINATION_ID (mail, FTP or disk; the stand-in server writes into a folder on this machine),
    /// a report in the format given (a CeReportFormat name without "ceFormat": PDF, TextPlain, ...) with the
    /// parameter values given, mail to the recipient given, and prints how the run ended.
    /// usage: EnterpriseConsole USER PASSWORD SERVER AUTHENTICATION "QUERY" [--rename ID NAME | --schedule ID DESTINATION_ID [--to ADDRESS] [--format FORMAT] [PARAMETER=VALUE ...]]
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            try { return Run(args); }
            catch (COMException ex)
            {
                // what the server refuses (rights, a query, a value) is told, not thrown
                Console.Error.WriteLine("Failed ({0:X8}): {1}", ex.ErrorCode, ex.Message);
                return 1;
            }
        }

        static int Run(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: EnterpriseConsole USER PASSWORD SERVER AUTHENTICATION \"QUERY\" [--rename ID NAME | --schedule ID DESTINATION_ID [--to ADDRESS] [--format FORMAT] [PARAMETER=VALUE ...]]");
                return 2;
            }
            EnterpriseSession session;
            try
            {
                session = new SessionMgr().Logon(args[0], args[1], args[2], args[3]);
            }
            catch (COMException ex)
            {
                Console.Error.WriteLine("Logon failed ({0:X8}): {1}", ex.ErrorCode, ex.Message);
                return 1;
            }
            Console.WriteLine("Logged on to {0} as {1}", session.CMSName, session.UserInfo.UserName);

            InfoStore infoStore = new InfoStore(session.GetService("InfoStore"));
            if (args.Length >= 8 && args[5] == "--rename")
            {
                InfoObjects toRename = infoStore.Query("SELECT SI_ID, SI_NAME FROM CI_INFOOBJECTS WHERE SI_ID = " + int.Parse(args[6]));
                if (toRename.Count == 0)
                {
                    Console.Error.WriteLine("No object {0} to rename.", args[6]);
                    return 1;
                }
                toRename[1].Title = args[7];
                infoStore.Commit(toRename);
                Console.WriteLine("Renamed {0} to {1}", args[6], args[7]);
            }
            if (args.Length >= 8 && args[5] == "--schedule")
            {
                InfoObjects toRun = infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + int.Parse(args[6]));
                InfoObjects destinations = infoStore.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_ID = " + int.Parse(args[7]));
                if (toRun.Count == 0 || destinations.Count == 0)
                {
                    Console.Error.WriteLine("No object {0} or destination {1} to schedule.", args[6], args[7]);
                    return 1;
                }
                DestinationPlugin destination = (DestinationPlugin)destinations[1];
                AlraLios.Enterprise.Dest.SmtpOptions mail = null;
                if (destination.ProgID == "WeltaRen.Smtp")
                {
                    // as 002's Destination control sets mail: sender, recipients, subject, the document attached
                    mail = new AlraLios.Enterprise.Dest.SmtpOptions(destination.ScheduleOptions);
                    mail.SenderAddress = args[0] + "@" + args[2];
                    mail.Subject = toRun[1].Title;
                    mail.EnableAttachments = true;
                }
                for (int i = 8; i < args.Length; i++)
                {
                    if (args[i] == "--to" && mail != null) mail.ToAddresses.Add(args[++i]);
                    else if (args[i] == "--format") ((Report)toRun[1]).ReportFormatOptions.Format = (CeReportFormat)Enum.Parse(typeof(CeReportFormat), "ceFormat" + args[++i], true);
                    else if (args[i].Contains("="))
                    {
                        ReportParameter parameter = ((Report)toRun[1]).ReportParameters[args[i].Substring(0, args[i].IndexOf('='))];
                        ReportParameterSingleValue value = parameter.CreateSingleValue();
                        value.Value = args[i].Substring(args[i].IndexOf('=') + 1);
                        parameter.CurrentValues.Clear();
                        parameter.CurrentValues.Add(value);
                    }
                }
                SchedulingInfo scheduling = toRun[1].SchedulingInfo;
                scheduling.RightNow = true;
                scheduling.Destinations.Add(destination.ProgID).SetFromPlugin(destination);
                infoStore.Schedule(toRun);
                SchedulingInfo run = infoStore.Query("SELECT TOP 1 * FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + int.Parse(args[6]) + " ORDER BY SI_ID DESC")[1].SchedulingInfo;
                Console.WriteLine("Scheduled {0} to {1}: {2} {3}", args[6], destination.Title, run.Status, run.ErrorMessage);
            }

            InfoObjects objects = infoStore.Query(args[4]);
            Console.WriteLine("{0,6}  {1,-12} {2,-30} {3}", "ID", "KIND", "NAME", "PARENT");
            foreach (InfoObject o in objects)
            {
                Console.WriteLine("{0,6}  {1,-12} {2,-30} {3}", o.ID, o.Kind, o.Title, o.ParentID);
                if (o.GetType() != typeof(InfoObject)) PrintOwnProperties(o);
            }
            Console.WriteLine("{0} object(s)", objects.Count);
            session.Logoff();
            return 0;
        }

        /// <summary>The simple-valued properties that the object's typed wrapper declares itself.</summary>
        static void PrintOwnProperties(InfoObject o)
        {
            foreach (System.Reflection.PropertyInfo p in o.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0 || !(p.PropertyType.IsPrimitive || p.PropertyType.IsEnum || p.PropertyType == typeof(string))) continue;
                try { Console.WriteLine("{0,6}  {1}.{2} = {3}", "", o.GetType().Name, p.Name, p.GetValue(o, null)); }
                catch (System.Reflection.TargetInvocationException) { } // a property the server does not offer
            }
        }
    }
}
