<%@ Page Language="C#" %>
<%@ Register TagPrefix="ent" Namespace="AlraLios.Enterprise.WebControls" Assembly="AlraLios" %>
<script runat="server">
    // As the designer's InitializeComponent does it: the Identity of EnterpriseLogon.aspx and one
    // report object (?id=), whose options the controls show and, on their Submit buttons, write back
    // and commit; the Schedule control's Submit writes the Destination control's choice and the
    // frequency into the report's scheduling info and schedules it.
    AlraLios.Enterprise.WebControls.Identity identity;
    AlraLios.Enterprise.WebControls.EnterpriseItem report;

    protected override void OnInit(EventArgs e)
    {
        identity = new AlraLios.Enterprise.WebControls.Identity(null, this, "identity");
        report = new AlraLios.Enterprise.WebControls.EnterpriseItem(null, this, "report", AlraLios.Enterprise.WebControls.StatePersistence.ViewState);
        ((System.ComponentModel.ISupportInitialize)identity).BeginInit();
        ((System.ComponentModel.ISupportInitialize)report).BeginInit();
        report.Identity = identity;
        if (!IsPostBack) report.ItemID = Request.QueryString["id"];
        ((System.ComponentModel.ISupportInitialize)identity).EndInit();
        ((System.ComponentModel.ISupportInitialize)report).EndInit();
        format.ItemSource = report;
        filters.ItemSource = report;
        schedule.ItemSource = report;
        destination.ItemSource = report;
        parameters.ItemSource = report;
        print.ItemSource = report;
        format.AutoHandleEvents = false;
        filters.AutoHandleEvents = false;
        print.AutoHandleEvents = false;
        logons.ItemSource = report;
        parameters.AutoHandleEvents = false; // their Submit buttons set the values and commit; they schedule nothing
        logons.AutoHandleEvents = false;
        destination.SubmitButton.Visible = false;
        schedule.AutoHandleEvents = false; // the page's handler schedules once, destinations and frequency together
        format.SubmitClicked += delegate { format.Submit(report); report.Commit(); };
        filters.SubmitClicked += delegate { filters.Submit(report); report.Commit(); };
        parameters.SubmitClicked += delegate { parameters.Submit(report); report.Commit(); };
        print.SubmitClicked += delegate { print.Submit(report); report.Commit(); };
        logons.SubmitClicked += delegate { logons.Submit(report); report.Commit(); };
        schedule.SubmitClicked += delegate { destination.Submit(report); schedule.Submit(report); report.Schedule(); };
        base.OnInit(e);
    }
</script>
<!DOCTYPE html>
<html>
<head><title>AlraLios enterprise: report options and schedule</title></head>
<body>
<form id="form1" runat="server">
<h3>Format</h3><ent:ReportFormat ID="format" runat="server" />
<h3>Filters</h3><ent:ReportFilters ID="filters" runat="server" />
<h3>Parameters</h3><ent:ReportParameters ID="parameters" runat="server" />
<h3>Print</h3><ent:ReportPrint ID="print" runat="server" />
<h3>Database logon</h3><ent:ReportDatabaseLogon ID="logons" runat="server" />
<h3>Destination</h3><ent:Destination ID="destination" runat="server" />
<h3>Schedule</h3><ent:Schedule ID="schedule" runat="server" />
</form>
</body>
</html>
