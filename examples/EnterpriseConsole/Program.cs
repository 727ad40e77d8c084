using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace EnterpriseConsole
{
    /// <summary>
    /// Logs on to the enterprise server through SessionMgr, runs a query on the info store and prints
    /// each object (id, kind, name, parent). With --rename ID NAME it changes that object's name and commits it.
    /// usage: EnterpriseConsole USER PASSWORD SERVER AUTHENTICATION "QUERY" [--rename ID NAME]
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: EnterpriseConsole USER PASSWORD SERVER AUTHENTICATION \"QUERY\" [--rename ID NAME]");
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

            InfoObjects objects = infoStore.Query(args[4]);
            Console.WriteLine("{0,6}  {1,-12} {2,-30} {3}", "ID", "KIND", "NAME", "PARENT");
            foreach (InfoObject o in objects)
            {
                Console.WriteLine("{0,6}  {1,-12} {2,-30} {3}", o.ID, o.Kind, o.Title, o.ParentID);
            }
            Console.WriteLine("{0} object(s)", objects.Count);
            session.Logoff();
            return 0;
        }
    }
}
