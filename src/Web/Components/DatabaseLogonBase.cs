/*
 * Keeps the pending list of table logons the viewer prompts for, and moves it between the report
 * agent, the subclasses that edit it, and view state. HandleException fills the list from the
 * agent when a LogOnException arrives and prompting is enabled. Subclasses then write posted
 * values into it, and SubmitDatabaseLogons gives it back to the agent and clears it. Between
 * requests, SaveViewState flattens the list into an ArrayList of Hashtables keyed by the VS_
 * constants, and LoadViewState rebuilds it from that form. Both sides must therefore use the same
 * keys.
 */
using System;
using System.Collections;
using AlraLios.Shared;
using AlraLios.FenraBex.Engine;

namespace AlraLios.Web.Components
{
    internal abstract class DatabaseLogonBase : PromptComponentBase
    {
        /// <summary>
        /// These key names are shared by convertLogonInfosToArrayList and LoadLogonsFromList.
        /// Renaming one on only one side makes restored entries silently lose that field.
        /// </summary>
        private const string VS_LOGONINFO = "PromptingInfo";
        private const string VS_LOGONINFO_TABLE = "Table";
        private const string VS_LOGONINFO_REPORT = "Report";
        private const string VS_LOGONINFO_TYPE = "Type";
        private const string VS_LOGONINFO_CUSTOM_CONNECTION = "Custom";
        private const string VS_LOGONINFO_SERVER = "Server";
        private const string VS_LOGONINFO_DATABASE = "Database";
        private const string VS_LOGONINFO_USER = "User";
        private const string VS_LOGONINFO_PASSWORD = "Password";
        private const string VS_LOGONINFO_ATTRIBUTES = "Attributes";
        private const string VS_USEINTEGRATEDSECURITY = "UseIntegratedSecurity";

        /// <summary>
        /// Null whenever no logon prompt is pending, including right after SubmitDatabaseLogons.
        /// </summary>
        private TableLogOnInfos _logOnInfos;


        public DatabaseLogonBase(ViewerContainer container)
            : base(container)
        {
            NeedsRendering = false;
        }


        /// <summary>
        /// Callers must edit LogOnInfos before this call, because the list is dropped once the
        /// agent receives it.
        /// </summary>
        protected void SubmitDatabaseLogons()
        {
            ViewerContainer.ReportAgentBase.SetDatabaseLogonInfosAfterPrompting(LogOnInfos);
            LogOnInfos = null;
        }

        //logoninfos
        public TableLogOnInfos LogOnInfos
        {
            get
            {
                return _logOnInfos;
            }
            set
            {
                _logOnInfos = value;
            }
        }

        /// <summary>
        /// converts a LogOnInfos collection to an ArrayList
        /// </summary>
        /// <returns>corresponding ArrayList</returns>
        internal ArrayList convertLogonInfosToArrayList()
        {
            if (LogOnInfos == null)
            {
                return null;
            }
            else
            {
                int count = LogOnInfos.Count;
                ArrayList list = new ArrayList(count);
                for (int i = 0; i < count; ++i)
                {
                    Hashtable info = new Hashtable();
                    TableLogOnInfo logoninfo = LogOnInfos[i];

                    string val = logoninfo.TableName;
                    if (val != null && !val.Equals(String.Empty))
                        info[VS_LOGONINFO_TABLE] = val;

                    val = logoninfo.ReportName;
                    if (val != null && !val.Equals(String.Empty))
                        info[VS_LOGONINFO_REPORT] = val;

                    ConnectionInfo connection = logoninfo.ConnectionInfo;
                    if (connection != null)
                    {
                        info[VS_LOGONINFO_CUSTOM_CONNECTION] = connection.AllowCustomConnection;

                        val = connection.ServerName;
                        if (val != null && !val.Equals(String.Empty))
                            info[VS_LOGONINFO_SERVER] = val;

                        val = connection.DatabaseName;
                        if (val != null && !val.Equals(String.Empty))
                            info[VS_LOGONINFO_DATABASE] = val;

                        val = connection.UserID;
                        if (val != null && !val.Equals(String.Empty))
                            info[VS_LOGONINFO_USER] = val;

                        info[VS_USEINTEGRATEDSECURITY] = connection.IntegratedSecurity;
                        // Stored as an int. LoadLogonsFromList casts it back to
                        // ConnectionInfoType.
                        info[VS_LOGONINFO_TYPE] = (int)connection.Type;
                        info[VS_LOGONINFO_ATTRIBUTES] = SharedUtils.ConvertDbConnectionAttributesToHashtable(connection.Attributes);
                    }

                    list.Add(info);
                }
                return list;
            }
        }

        /// <summary>
        /// A null list leaves LogOnInfos as it was. Any other list replaces it with a new
        /// collection, even an empty one. Null items are skipped, so three saved items with one
        /// null rebuild as two entries. A missing key leaves the default of a new TableLogOnInfo. A
        /// value of another type than the one saved makes its cast throw InvalidCastException.
        /// </summary>
        internal void LoadLogonsFromList(ArrayList list)
        {
            if (list != null)
            {
                int count = list.Count;
                TableLogOnInfos infos = new TableLogOnInfos();
                infos.Capacity = count;
                for (int i = 0; i < list.Count; ++i)
                {
                    Hashtable info = (Hashtable)list[i];
                    if (info != null)
                    {
                        TableLogOnInfo li = new TableLogOnInfo();

                        if (info.ContainsKey(VS_LOGONINFO_ATTRIBUTES))
                        {
                            Hashtable table = (Hashtable)info[VS_LOGONINFO_ATTRIBUTES];
                            li.ConnectionInfo.Attributes = SharedUtils.ConvertHashtableToDbConnectionAttributes(table);
                        }

                        if (info.ContainsKey(VS_LOGONINFO_TABLE))
                            li.TableName = (string)info[VS_LOGONINFO_TABLE];

                        if (info.ContainsKey(VS_LOGONINFO_REPORT))
                            li.ReportName = (string)info[VS_LOGONINFO_REPORT];

                        if (info.ContainsKey(VS_LOGONINFO_CUSTOM_CONNECTION))
                            li.ConnectionInfo.AllowCustomConnection = (bool)info[VS_LOGONINFO_CUSTOM_CONNECTION];

                        if (info.ContainsKey(VS_LOGONINFO_SERVER))
                            li.ConnectionInfo.ServerName = (string)info[VS_LOGONINFO_SERVER];

                        if (info.ContainsKey(VS_LOGONINFO_DATABASE))
                            li.ConnectionInfo.DatabaseName = (string)info[VS_LOGONINFO_DATABASE];

                        if (info.ContainsKey(VS_LOGONINFO_USER))
                            li.ConnectionInfo.UserID = (string)info[VS_LOGONINFO_USER];

                        if (info.ContainsKey(VS_LOGONINFO_PASSWORD))
                            li.ConnectionInfo.Password = (string)info[VS_LOGONINFO_PASSWORD];

                        if (info.ContainsKey(VS_LOGONINFO_TYPE))
                        {
                            li.ConnectionInfo.Type = (ConnectionInfoType)info[VS_LOGONINFO_TYPE];
                        }
                        if (info.ContainsKey(VS_USEINTEGRATEDSECURITY))
                        {
                            li.ConnectionInfo.IntegratedSecurity = (bool)info[VS_USEINTEGRATEDSECURITY];
                        }
                        infos.Add(li);
                    }
                }

                LogOnInfos = infos;
            }
        }


        //
        //ViewState
        //

        /// <summary>
        /// saves the rendering related properties
        /// </summary>
        /// <returns>the saved statte</returns>
        public object SaveViewState()
        {
            Hashtable viewState = new Hashtable();

            viewState[VS_LOGONINFO] = convertLogonInfosToArrayList();

            return viewState;
        }

        /// <summary>
        /// loads the rendering related properties
        /// </summary>
        /// <param name="viewState">the state to be loaded from</param>
        public void LoadViewState(Object viewState)
        {
            // Input that is not a Hashtable, or lacks the logon key, is ignored.
            Hashtable viewValues = viewState as Hashtable;
            if (viewValues != null)
            {
                if (viewValues.ContainsKey(VS_LOGONINFO))
                {
                    ArrayList logoninfos = (ArrayList)viewValues[VS_LOGONINFO];
                    LoadLogonsFromList(logoninfos);
                }
            }
        }

        /// <summary>
        /// handle an exceptions
        /// </summary>
        /// <param name="e">the exception to be handled</param>
        /// <returns>indicates whether the exception is handled by this component</returns>
        public override bool HandleException(Exception e)
        {

            if (e is LogOnException)
            {

                if (ViewerContainer.EnableDatabaseLogonPrompt)
                {
                    NeedsRendering = true;
                    IsDisplayedInAdvanceDialog = ViewerContainer.IsAjaxEnabled();
                    // Without a report agent the pending list keeps its previous value, yet the
                    // exception still counts as handled.
                    if (ViewerContainer.ReportAgentBase != null)
                        LogOnInfos = ViewerContainer.ReportAgentBase.GetDatabaseLogonInfosForPrompting(true);
                    return true;
                }
            }

            return false;
        }
    }
}
