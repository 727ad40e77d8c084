<%@ Page Language="C#" %>
<%@ Register TagPrefix="ent" Namespace="AlraLios.Enterprise.WebControls" Assembly="AlraLios" %>
<script runat="server">
    // The Identity component holds the enterprise session in the web session; the controls share it.
    AlraLios.Enterprise.WebControls.Identity identity;

    protected override void OnInit(EventArgs e)
    {
        identity = new AlraLios.Enterprise.WebControls.Identity(null, this, "identity");
        logon.Identity = identity;
        changePassword.Identity = identity;
        base.OnInit(e);
    }

    protected override void OnPreRender(EventArgs e)
    {
        state.Text = identity.IsLoggedOn ? "Logged on as " + identity.EnterpriseSession.UserInfo.UserName : "Not logged on";
        base.OnPreRender(e);
    }
</script>
<!DOCTYPE html>
<html>
<head><title>AlraLios enterprise: log on</title></head>
<body>
<form id="form1" runat="server">
<ent:Logon ID="logon" runat="server" />
<ent:ChangePassword ID="changePassword" runat="server" />
<p><asp:Label ID="state" runat="server" /></p>
</form>
</body>
</html>
