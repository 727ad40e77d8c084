<%@ WebService Language="C#" Class="AlraLios.Web.Services.Enterprise.EnterpriseReportService, AlraLios" %>
