<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>AlraLios web viewer</title></head>
<body>
<form id="form1" runat="server">
<x:RaltaNixViewer ID="viewer" runat="server" ReportSourceID="source" HasRefreshButton="true" />
<x:FenraBexource ID="source" runat="server">
    <Report FileName="Reports/Orders.rptx" />
</x:FenraBexource>
</form>
</body>
</html>
