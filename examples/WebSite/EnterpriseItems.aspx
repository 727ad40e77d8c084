<%@ Page Language="C#" %>
<%@ Register TagPrefix="ent" Namespace="AlraLios.Enterprise.WebControls" Assembly="AlraLios" %>
<script runat="server">
    // As the designer's InitializeComponent does it: the Identity of EnterpriseLogon.aspx (same ID, so
    // the same logon in the web session) and the items of a folder, shown a page at a time by the grid.
    AlraLios.Enterprise.WebControls.Identity identity;
    AlraLios.Enterprise.WebControls.EnterpriseItems items;

    protected override void OnInit(EventArgs e)
    {
        identity = new AlraLios.Enterprise.WebControls.Identity(null, this, "identity");
        items = new AlraLios.Enterprise.WebControls.EnterpriseItems(null, this, "items", AlraLios.Enterprise.WebControls.StatePersistence.ViewState);
        ((System.ComponentModel.ISupportInitialize)identity).BeginInit();
        ((System.ComponentModel.ISupportInitialize)items).BeginInit();
        items.Identity = identity;
        if (Request.QueryString["folder"] != null) items.ParentItemID = Request.QueryString["folder"];
        items.Hierarchy = AlraLios.Enterprise.WebControls.Hierarchy.Folder;
        items.Paging.Enabled = true;
        items.Paging.PageSize = Request.QueryString["size"] != null ? int.Parse(Request.QueryString["size"]) : 1;
        ((System.ComponentModel.ISupportInitialize)identity).EndInit();
        ((System.ComponentModel.ISupportInitialize)items).EndInit();
        grid.ItemSource = items;
        path.ItemSource = items;
        grid.PagerStyle.Visibility = AlraLios.Enterprise.WebControls.PagerVisibilityOption.Footer;
        base.OnInit(e);
    }
</script>
<!DOCTYPE html>
<html>
<head><title>AlraLios enterprise: folder items</title></head>
<body>
<form id="form1" runat="server">
<ent:Path ID="path" runat="server" />
<ent:ItemsGrid ID="grid" runat="server">
    <Columns>
        <ImageColumn ShowItemImage="Icon" />
        <TextColumn Field="SI_NAME" IsHyperlink="True" />
        <TextColumn Field="SI_DESCRIPTION" />
    </Columns>
</ent:ItemsGrid>
</form>
</body>
</html>
