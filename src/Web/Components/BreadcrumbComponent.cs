/*
 * Builds the viewer's breadcrumb trail of report and drilldown items from the report agent's page
 * request context. It renders the trail with a BreadcrumbComponentRenderer and supplies no
 * design-time renderer. When a named subreport is in view, the trail starts with a main-report
 * item and a subreport item. One item per drilldown node from BreadcrumbsHelper follows.
 */
using System.Collections.Generic;

using AlraLios.Shared;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// The trail above the report view: the main report, the subreport drilled into, then each
    /// group drilled down to. Clicking an item sends a "bcn" event that ReportAlbum handles.
    /// </summary>
    internal class BreadcrumbComponent : ViewerComponentBase
    {
        public BreadcrumbComponent(ViewerContainer viewerContainer)
            : base(viewerContainer)
        {
        }

        /// <summary>The items of the trail for the current request context.</summary>
        public IList<BreadcrumbItem> BreadcrumbValues
        {
            get
            {
                List<BreadcrumbItem> items = new List<BreadcrumbItem>();
                // Without a ReportAgent or its page request context, the trail is an empty list,
                // not null.
                ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
                if (agent == null || agent.PageRequestContext == null)
                    return items;

                SubreportContext subreport = agent.PageRequestContext.SubreportContext;
                // A subreport context whose name is null adds no subreport items.
                if (subreport != null && subreport.SubreportName != null)
                {
                    BreadcrumbItem main = new BreadcrumbItem();
                    main.DrillName = ViewerSys.GetString("ID_MainReport");
                    // Only the main-report item asks for the subreport request context to be
                    // reset; the subreport item is flagged IsSubReport instead.
                    main.ResetSubRptReqContext = true;
                    items.Add(main);

                    BreadcrumbItem sub = new BreadcrumbItem();
                    sub.DrillName = subreport.SubreportName;
                    sub.IsSubReport = true;
                    items.Add(sub);
                }

                List<TotallerNodeID> nodes = BreadcrumbsHelper.GenerateDrilldownNodes(agent);
                // A null node list adds nothing, leaving only the subreport items, if any.
                if (nodes != null)
                {
                    foreach (TotallerNodeID node in nodes)
                    {
                        BreadcrumbItem item = new BreadcrumbItem();
                        item.GroupPath = SharedUtils.ConvertIntArrayToString(node.GroupPath);
                        item.GroupNamePath = node.GroupNamePath;
                        item.DrillName = node.GroupName;
                        items.Add(item);
                    }
                }
                return items;
            }
        }

        protected override IComponentRenderer GetRenderer()
        {
            return new BreadcrumbComponentRenderer();
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return null;
        }
    }
}
