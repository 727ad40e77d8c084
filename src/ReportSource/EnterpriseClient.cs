using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.ReportAppServer;
using AlraLios.Shared;

namespace AlraLios.ReportSource
{
    /// <summary>
    /// The enterprise client as the report sources and the design-time tree use it: logs on to the
    /// server that an EnterpriseReport names, and tells whether the client is installed.
    /// </summary>
    public class EnterpriseClient
    {
        /// <summary>
        /// Logs on with the report's logon token when it has one, otherwise with its user name,
        /// password, server and authentication type. The report is handed a new token of the
        /// session, so that later requests for it can log on again without the password.
        /// </summary>
        public static EnterpriseSession Login(EnterpriseReport entRpt)
        {
            EnterpriseHelper helper = new EnterpriseHelper();
            EnterpriseSession session = helper.GetEnterpriseSession(InternalEnterpriseLogonInfo.FromEnterpriseReport(entRpt));
            entRpt.LogonToken = helper.GetEnterpriseLogonToken(session);
            return session;
        }

        /// <summary>
        /// The client is installed when its session manager can be created; without it the class
        /// is not registered.
        /// </summary>
        public static bool IsEnterpriseInstalled()
        {
            try
            {
                new SessionMgr().Dispose();
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }
    }
}
