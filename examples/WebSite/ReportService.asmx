<%@ WebService Language="C#" Class="AlraLios.Web.Services.ServerFileReportService, AlraLios" %>
