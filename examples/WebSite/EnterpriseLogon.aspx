<%@ Page Language="C#" %>
<%@ Register TagPrefix="ent" Namespace="AlraLios.Enterprise.WebControls" Assembly="AlraLios" %>
<script runat="server">
    // The Identity component holds the enterprise session in the web session; the controls share it.
    // A refused logon raises the Identity's LogonFailed and then throws its LogonFailedException
    // out of the Logon control; a refused password change raises ChangePassword's
    // PasswordChangeFailed. The page shows the server's message for either.
    AlraLios.Enterprise.WebControls.Identity identity;

    protected override void OnInit(EventArgs e)
    {
        identity = new AlraLios.Enterprise.WebControls.Identity(null, this, "identity");
        ((System.ComponentModel.ISupportInitialize)identity).BeginInit();
        identity.LogonFailed += Refused;
        ((System.ComponentModel.ISupportInitialize)identity).EndInit();
        logon.Identity = identity;
        changePassword.Identity = identity;
        changePassword.PasswordChangeFailed += Refused;
        base.OnInit(e);
    }

    void Refused(object sender, AlraLios.Enterprise.ExceptionEventArgs e)
    {
        message.Text = HttpUtility.HtmlEncode(e.Exception.Message);
    }

    protected override void RaisePostBackEvent(IPostBackEventHandler sourceControl, string eventArgument)
    {
        try { base.RaisePostBackEvent(sourceControl, eventArgument); }
        catch (AlraLios.Enterprise.LogonFailedException) { }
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
<p><asp:Label ID="message" runat="server" EnableViewState="false" /></p>
<p><asp:Label ID="state" runat="server" /></p>
</form>
</body>
</html>
