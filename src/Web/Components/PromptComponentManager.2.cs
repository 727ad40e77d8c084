using System.Web;
using System.Web.UI;
using AlraLios.Web.Render;
using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared.HtmlPromptEngine;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Holds one parameter component and one logon component per manager; each is built lazily on
    /// first request and kept until Reset.
    /// </summary>
    internal class PromptComponentManager
    {
        /// <summary>
        /// Get the ParamComponent from ViewerContainer, if ViewerContainer doesn't have it, create new one
        /// </summary>
        /// <param name="viewerContainer">ViewerContainer</param>
        /// <returns>ParamComponent</returns>
        public ParamComponentBase GetParamComponent(ViewerContainer viewerContainer)
        {
            // When there is no report agent or report source, null is returned and nothing is
            // cached, so a later call with a report loaded still builds the component.
            if (paramComponent == null)
            {
                ReportAgentBase reportAgent = viewerContainer.ReportAgentBase;
                if (reportAgent == null) return null;
                if (reportAgent.ReportSource == null) return null;
                paramComponent = new ParamComponent(viewerContainer);

            }
            return paramComponent;
        }
        
        /// <summary>
        /// resets the ParamComponent and DatabaseLogon
        /// </summary>
        public void Reset() 
        {
            // Clearing both fields forces the next Get call to build fresh components against the
            // container's current report agent.
            logonComponent = null;
            paramComponent = null;
        }

        /// <summary>
        /// Get the DatabaseLogon from ViewerContainer, if ViewerContainer doesn't have it, create new one.
        /// </summary>
        /// <param name="viewerContainer"></param>
        /// <returns></returns>
        public DatabaseLogonBase GetLogonComponent(ViewerContainer viewerContainer)
        {
            if (logonComponent == null)
            {
                ReportAgentBase reportAgent = viewerContainer.ReportAgentBase;
                if (reportAgent == null) return null;
                if (reportAgent.ReportSource == null) return null;    
                logonComponent = new DatabaseLogon(viewerContainer);
            }
            return logonComponent;
        }

        //PromptComponents
        private ParamComponentBase paramComponent = null;
        private DatabaseLogonBase logonComponent = null;
    }
}
