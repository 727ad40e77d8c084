<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>AlraLios report parts viewer</title></head>
<body>
<form id="form1" runat="server">
<x:RaltaNixPartsViewer ID="parts" runat="server" ReportSourceID="source" RecordNumber="2"
    ReportParts='<ReportParts><ReportPart Name="Country"><ReportPart Name="Customer" /><ReportPart Name="Amount" /></ReportPart></ReportParts>' />
<x:FenraBexource ID="source" runat="server">
    <Report FileName="Reports/Orders.rptx" />
</x:FenraBexource>
</form>
</body>
</html>
