/*
 * Applies logon values posted by the Flex prompting client to the pending table logons and submits
 * them. For each entry it reads a user ID and a Base64-encoded password under keys that end with
 * the entry's unique ID followed by the container's UniqueID. It then hands the list back to the
 * report agent.
 */
using System;

using System.Web.UI;

using AlraLios.Web.Render;
using AlraLios.Shared.Json;
using AlraLios.Shared;
using System.Text;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// FlexLogonComponent for Flex
    /// 
    /// Handles logon events for FlexParamComponent
    /// </summary>
    internal class FlexLogonComponent : DatabaseLogonBase
    {
        public FlexLogonComponent(ViewerContainer container)
            : base(container)
        {
            NeedsRendering = false;
        }

        /// <summary>
        /// Like the HTML logon handler, it requires a pending list, and otherwise throws
        /// InvalidOperationException. Server, database and integrated-security values are not read
        /// here.
        /// </summary>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            //validate whether the method is called for its designated purpose
            if (jsonEventArgs.ContainsKey("crprompt") && "logon".Equals(jsonEventArgs.GetStringOptional("crprompt")))
            {
                if (LogOnInfos == null)
                {
                    throw new InvalidOperationException(ViewerSys.GetString("ID_LogonPromptInvalidState"));
                }

                TableLogOnInfos infos = LogOnInfos;
                for (int i = 0; i < infos.Count; ++i)
                {
                    TableLogOnInfo logoninfo = (TableLogOnInfo)infos[i];
                    ConnectionInfo connection = logoninfo.ConnectionInfo;
                    // With entry ID "T1" and container UniqueID "V", the user is read from
                    // "HiddenUser-T1V".
                    String uniqueID = logoninfo.GetUniqueID() + ViewerContainer.UniqueID;

                    String user = jsonEventArgs.GetStringOptional("HiddenUser-" + uniqueID);
                    if (user != null)
                    {
                        connection.UserID = user;
                    }

                    String password = jsonEventArgs.GetStringOptional("HiddenPassword-" + uniqueID);
                    if (password != null)
                    {                        
                        // Text that is not valid Base64 throws FormatException and stops the loop
                        // before submitting.
                        connection.Password = Encoding.UTF8.GetString(Convert.FromBase64String(password));
                    }
                }

                SubmitDatabaseLogons();
            }
        }

        /// <summary>
        /// issues render and designates to a component
        /// </summary>
        protected override IComponentRenderer GetRenderer()
        {
            return new FlexParamComponentRenderer();
        }
    }

}
