/*
 * Stateless page component that supplies the page renderers and passes through the container's
 * document view type, whether that type was set through the API, and whether the page is
 * displayed. Each read reflects the container at that moment.
 */
using AlraLios.Shared;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
  internal class ReportPage : ViewerComponentBase
  {
    public ReportPage(ViewerContainer container) : base(container)
    {
    }

    protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
    {
      return new ReportPageDesignTimeRenderer();
    }

    protected override IComponentRenderer GetRenderer()
    {
      return new ReportPageRenderer();
    }

    public DocumentViewType DocumentView
    {
      get
      {
        return ViewerContainer.DocumentView;
      }
    }
    public bool IsDcoumentViewSetByAPI
    {
      get
      {
        return ViewerContainer.IsDocumentViewSetByAPI;
      }
    }
    public bool DisplayPage
    {
      get
      {
        return ViewerContainer.DisplayPage;
      }
    }
  }
}
