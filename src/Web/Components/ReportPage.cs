/*
 * Exposes the container's document view, whether that view was set through the API, and its page
 * display flag to the page renderers. It keeps no state of its own, so every read reflects the
 * container's current values.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using AlraLios.Shared;
using AlraLios.Web.Render;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web;

namespace AlraLios.Web.Components
{
	using AlraLios.Shared;

	internal class ReportPage : ViewerComponentBase
	{
		public ReportPage(ViewerContainer container) : base(container)
		{
		}
		#region ComponentBase Overrides
	
        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new ReportPageDesignTimeRenderer();
        }

        protected override IComponentRenderer GetRenderer()
        {
            return new ReportPageRenderer();
        }

        #endregion

		public DocumentViewType DocumentView
		{
			get
			{
				return this.ViewerContainer.DocumentView;
			}
		}

		public bool IsDcoumentViewSetByAPI
		{
			get
			{
				return this.ViewerContainer.IsDocumentViewSetByAPI;
			}
		}

		public bool DisplayPage
		{
			get
			{
				return this.ViewerContainer.DisplayPage;
			}
		}
	}
}
