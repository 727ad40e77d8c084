<%@ WebService Language="C#" Class="AlraLios.Web.Services.ServerFileReportManager, AlraLios" %>
