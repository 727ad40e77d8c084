<%@ WebService Language="C#" Class="AlraLios.Web.Services.Enterprise.EnterpriseReportManager, AlraLios" %>
