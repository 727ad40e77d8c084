/*
 * Serves as the base for prompt components: it holds whether the prompt appears in the advanced
 * dialog and gets HTML through the renderer when that renderer is a prompt renderer. Subclasses
 * decide how exceptions are handled and may ask for interactive prompt data.
 */
using System;
using System.Web.UI.WebControls;
using System.Resources;
using AlraLios.Web;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
	using AlraLios.Shared;

	internal abstract class PromptComponentBase : ComponentBase,IPromptComponent
	{
		private bool m_isDisplayedInAdvanceDialog  = false;
		
		public PromptComponentBase( ViewerContainer viewerContainer ) : base( viewerContainer )
		{}
		
		#region Members
		
		public string GetHTML()
		{
			IPromptComponentRenderer  promptComponentRenderer = this.GetRenderer() as IPromptComponentRenderer;
			
			// GetHTML returns null when GetRenderer gives no IPromptComponentRenderer, so callers
			// must allow for a null HTML string.
			if( promptComponentRenderer != null )
			{
				return promptComponentRenderer.GetHTML( this );
			}
			return null;
		}
		
		public bool IsDisplayedInAdvanceDialog 
		{
			get
			{
				return m_isDisplayedInAdvanceDialog;
			}
			set
			{
				m_isDisplayedInAdvanceDialog = value;
			}
		}

		public virtual bool NeedsInteractivePromptData
		{
			get 
			{
				return false;
			}
		}

		#endregion

		#region abstract functions

		public abstract bool HandleException( System.Exception e );

		#endregion
	}
}
