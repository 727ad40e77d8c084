<%@ Page Language="C#" %>
<script runat="server">
    // The report source that the viewer handler (RaltaNixViewerHandler.aspx) answers prompting
    // requests for, kept in the session under ReportSourceKey=OrdersOver.
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["OrdersOver"] == null)
            Session["OrdersOver"] = new AlraLios.ReportSource.ReportSourceFactory().CreateReportSource(
                Server.MapPath("Reports/OrdersOver.rptx"), null, false, false);
    }
</script>
<!DOCTYPE html>
<html>
<head><title>AlraLios web viewer: a report that asks for a logon and a parameter</title></head>
<body>
<form id="form1" runat="server">
<x:RaltaNixViewer ID="viewer" runat="server" ReportSourceID="source" ToolPanelView="ParameterPanel" />
<x:FenraBexource ID="source" runat="server">
    <Report FileName="Reports/OrdersOver.rptx" />
</x:FenraBexource>
</form>
</body>
</html>
