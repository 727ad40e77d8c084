using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Shared;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
	/// <summary>
	/// Use this class to generate the HTML for the prompt you want to display.
	/// </summary>
    internal 
        abstract
    class PromptComponentBase : ComponentBase,   IPromptComponent
	{
        public abstract bool HandleException(Exception e);
        
        private bool m_isDisplayedInAdvanceDialog = false;


		public PromptComponentBase(ViewerContainer viewerContainer )
            :base(viewerContainer)
		{
		}

        /// <summary>
        /// Returns null when the renderer is not an IPromptComponentRenderer.
        /// </summary>
        public String GetHTML()
        {
            IPromptComponentRenderer renderer = this.GetRenderer() as IPromptComponentRenderer;
            if (renderer != null)
            {
                return renderer.GetHTML(this);
            }
            else
                return null;
        }
                
        /// <summary>
        /// identifies prompt displayed either in advanced prompt dialog 
        /// or inline
        /// </summary>
		public bool IsDisplayedInAdvanceDialog
		{
			get { return m_isDisplayedInAdvanceDialog; }
			set { m_isDisplayedInAdvanceDialog = value; }
		}
        
        /// <summary>
        /// Defaults to false; subclasses override it to ask for interactive prompt data.
        /// </summary>
        public virtual bool NeedsInteractivePromptData
        {
            get { return false; }
        }
		
	}
}
