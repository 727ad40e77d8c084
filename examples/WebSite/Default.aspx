<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>AlraLios web viewer</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
