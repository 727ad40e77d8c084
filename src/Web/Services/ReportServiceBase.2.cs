/*
 * Exposes report operations as SOAP web methods that all follow one path. SetupReportSource turns
 * the stored raw report source and the incoming request into an IReportSource through a factory.
 * The web method then calls one operation on that source, puts the result into a ResponseContext,
 * disposes the source and passes the response to FinishRequest. Record selection formulas cross
 * the service boundary encoded: SetupRequest decodes the one in the request before the source is
 * built, and FinishRequest encodes the one in a returned ReportInfo. Binary results are sent as
 * Base64 text through StreamToBase64Response. Exceptions thrown by an operation are logged and
 * turned into error fields on the response instead of escaping the method.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.Web.Services;
namespace AlraLios.Web.Services
{
  /// <summary>
  /// The Namespace value becomes the XML namespace of the generated WSDL and SOAP messages, so
  /// clients built against the service depend on it staying the same.
  /// </summary>
  [System.Web.Services.WebService(Namespace = "http://reports.example/reportwebservice/9.1/")]
  public class ReportServiceBase : System.Web.Services.WebService, IReportService
  {
    /// <summary>
    /// Shared by all instances; each web method logs the caught exception here before copying it
    /// into the response.
    /// </summary>
    private static readonly log4net.ILog log = 
			 log4net.LogManager.GetLogger(typeof(ReportServiceBase));
    /// <summary>
    /// Untyped report source handed unchanged to the factory on every call; while it is null,
    /// SetupReportSource returns null and each web method answers with the cannot-create error.
    /// </summary>
    protected object m_RawReportSource = null;
    /// <summary>
    /// Factory class configured for this service, read only when a request context is present; an
    /// empty value falls back to the default factory name, and a null request always uses the
    /// default.
    /// </summary>
    protected string m_sReportSourceFactoryClassName = AlraLios.ReportSource.ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME;
    /// <summary>
    /// ASMX fills this from the optional incoming SOAP header named in each method's
    /// SoapHeaderAttribute before the method body runs, so it must stay a public field with exactly
    /// this name; it is null when the client sends no header and is copied onto every report source
    /// that is built.
    /// </summary>
    public AlraLios.Shared.ReportServiceVersionHeader m_ClientVersionHeader = null;

    public ReportServiceBase()
    {
    }

    /// <summary>
    /// Set this before any web method is called; the getter and setter only read and write the
    /// backing field.
    /// </summary>
    protected object ReportSource
    {
      get
      {
        return m_RawReportSource;
      }
      set
      {
        m_RawReportSource = value;
      }
    }

    /// <summary>
    /// Builds a new IReportSource for a single call, and the caller owns it and must Dispose it.
    /// With a null request, as TestReport passes, the default factory is used, with no logon
    /// object, no design mode, no navigation target and no DataSource copied.
    /// </summary>
    protected virtual AlraLios.Shared.IReportSource SetupReportSource(AlraLios.Shared.RequestContext req)
    {
      // This null return is the only signal the web methods test for the cannot-create error.
      if (m_RawReportSource == null)
        return null;

      // Defaults that stay in force when no request context is supplied.
      bool bIsForDesignMode = false;
      string sReportSourceFactoryClassName = AlraLios.ReportSource.ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME;
      if (req != null)
      {
        bIsForDesignMode = req.IsForDesignMode;
        // SetupRequest decodes the formula in place on the request object, so calling this method
        // twice with the same request would decode it twice.
        SetupRequest(req);
        // Read before the configured name is loaded, so the comparison below can decide whether
        // the request overrides it.
        string sRequestedFactoryClassName = req.ReportSourceFactoryClassName;
        sReportSourceFactoryClassName = m_sReportSourceFactoryClassName;
        // An empty configured name falls back to the default before any request override is
        // considered.
        if (SharedUtils.StringIsEmpty(sReportSourceFactoryClassName))
          sReportSourceFactoryClassName = AlraLios.ReportSource.ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME;
        // the request may only select one of the factories this service is set up with
        if (!SharedUtils.StringIsEmpty(sRequestedFactoryClassName) &&
            String.Equals(sRequestedFactoryClassName, AlraLios.ReportSource.ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME, StringComparison.Ordinal))
        {
          // The requested name replaces the configured one only when it equals the default name,
          // compared ordinally. For example, with "MyFactory" configured, a request for the
          // default name gets the default factory, while a request for "OtherFactory" or an empty
          // name keeps "MyFactory".
          sReportSourceFactoryClassName = sRequestedFactoryClassName;
        }
      }      

      // The factory is created per call from the chosen class name; nothing caches it between
      // requests.
      AlraLios.ReportSource.IReportSourceFactory factory = AlraLios.ReportSource.ReportSourceFactoryBase.CreateFactory(sReportSourceFactoryClassName);
      
      // Stays null for a null request, so the factory receives no logon object in that case.
      object objLogonInfo = null;
      if (req != null)
      {
        // Converts the request's logon token string into the factory's own logon object, which is
        // then passed as-is to whichever create call follows.
        objLogonInfo = factory.StringToObject(req.EnterpriseLogonToken); 
      }

      AlraLios.Shared.IReportSource reportSource = null;
      // A navigate target URI that is non-empty selects the factory's navigation variant and
      // passes the URI through; a null or empty URI falls through to the plain create.
      if (req != null && req.NavigateTargetReportUri!=null && req.NavigateTargetReportUri.Length>0)
      {
        reportSource = factory.CreateReportSourceForNavigateTarget(m_RawReportSource, objLogonInfo, bIsForDesignMode, true, req.NavigateTargetReportUri);
      }
      else
      {
        reportSource = factory.CreateReportSource(m_RawReportSource, objLogonInfo, bIsForDesignMode, true);
      }
      
      // Copied on every call, including when it is null because the client sent no version header.
      reportSource.ClientVersionHeader = m_ClientVersionHeader;
      
      // The report state's DataSource is carried onto the new source only when a request exists.
      if (req!=null)
        reportSource.DataSource = req.ReportState.DataSource;

      return reportSource;
    }

    /// <summary>
    /// Prepares request text before a report source sees it; a null request is ignored.
    /// </summary>
    protected void SetupRequest(AlraLios.Shared.RequestContext req)
    {
      // The request is mutated, so later code, including the report source itself, sees the
      // decoded formula.
      if (req != null)
      {
        // if text is encoded for webmethod, decode it
        req.ReportState.RecordSelectionFormula = SharedUtils.DecodeWebServiceText(req.ReportState.RecordSelectionFormula);
      }

    }

    /// <summary>
    /// Final hook on both the success path and the caught-error path, but not on the early
    /// cannot-create return. It reads only the response, which is why GetGroupLevelData and
    /// TestReport can pass null as the request; an override must tolerate a null request.
    /// </summary>
    protected virtual void FinishRequest(AlraLios.Shared.RequestContext request, AlraLios.Shared.ResponseContext response)
    {
      // Only a ReportInfo result has its formula encoded; other returned objects pass through
      // untouched.
      if (response.ReturnedObject is AlraLios.Shared.ReportInfo)
      {
        AlraLios.Shared.ReportInfo info = response.ReturnedObject as AlraLios.Shared.ReportInfo;
        // Mirrors the decode in SetupRequest, so the formula travels encoded in both directions.
        info.RecordSelectionFormula = SharedUtils.EncodeWebServiceText(info.RecordSelectionFormula);
      }
    }


    /// <summary>
    /// Returns the requested page as Base64 text in ReturnedObject, with ReturnedObjectType set to
    /// Base64String.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetPage(AlraLios.Shared.PageRequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      // The request is decoded and used to build the source here, before the try block, so an
      // exception while building the source is not caught by this method.
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      // No source was created, so this early return needs no dispose and skips FinishRequest.
      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        // The page is returned as a stream that StreamToBase64Response rewinds and reads in full.
        System.IO.Stream ms = reportSource.GetPage(reqContext);
        StreamToBase64Response(ms, ref lcResponse);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get page"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      // Disposal runs after the catch, so a source whose operation threw is still released before
      // FinishRequest finishes the response.
      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }
    /// <summary>
    /// Returns the group tree stream from the report source as Base64 text, built the same way as
    /// GetPage.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetTotaller(AlraLios.Shared.TotallerRequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        System.IO.Stream ms = reportSource.GetTotaller(reqContext);
        StreamToBase64Response(ms, ref lcResponse);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get totaller"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;

    }

    /// <summary>
    /// ReturnedObject holds the last page number as a boxed int.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetLastPageNumber(AlraLios.Shared.ReportPageRequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        int iTotalPageCount;
        iTotalPageCount = reportSource.GetLastPageNumber(reqContext);
        lcResponse.ReturnedObject = iTotalPageCount;
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get last page number"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }


    /// <summary>
    /// ReturnedObject holds the page number the report source reports for the search, as a boxed
    /// int.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext FindText(AlraLios.Shared.FindTextRequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        int foundPage;
        foundPage = reportSource.FindText(reqContext);
        lcResponse.ReturnedObject = foundPage;
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to find text"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// Same shape as FindText, but the page number comes from the group lookup.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext FindGroup(AlraLios.Shared.FindGroupContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        int foundPage;
        foundPage = reportSource.FindGroup(reqContext);
        lcResponse.ReturnedObject = foundPage;
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to find group"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;

    }



    /// <summary>
    /// ReturnedObject holds the TotallerNodeID produced by drilling into the graph.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext DrillGraph(AlraLios.Shared.DrillDownRequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        AlraLios.Shared.TotallerNodeID foundID;
        foundID = reportSource.DrillGraph(reqContext);
        lcResponse.ReturnedObject = foundID;
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to drill graph"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }


    /// <summary>
    /// Sets no ReturnedObject, so the response carries only whatever error info the catch block
    /// adds.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext Refresh(AlraLios.Shared.RequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        reportSource.Refresh(reqContext);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to refresh"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }


    /// <summary>
    /// Returns the exported document as Base64 text.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext Export(AlraLios.Shared.ExportRequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        System.IO.Stream ms = reportSource.ExportToStream(reqContext);
        StreamToBase64Response(ms, ref lcResponse);
        // Among these methods, only Export closes the operation's stream, after its bytes have
        // been copied out.
        ms.Close();
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to export"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// ReturnedObject holds the formats object returned by the report source, unchanged.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetAvailableExportFormats(AlraLios.Shared.ExportRequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        lcResponse.ReturnedObject = reportSource.GetAvailableExportFormats(reqContext);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get available export formats"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }


    /// <summary>
    /// The ReportInfo placed in ReturnedObject has its RecordSelectionFormula encoded by
    /// FinishRequest before it is returned.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetReportInfo(AlraLios.Shared.RequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        lcResponse.ReturnedObject = reportSource.GetReportInfo(reqContext);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get report info"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }


    /// <summary>
    /// Unlike the other methods, the response object itself comes from the report source.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext DoParameterPrompting(AlraLios.Shared.PromptingRequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        // The report source's ResponseContext replaces the one built above, so FinishRequest works
        // on that object. If the call throws, the original response is kept and receives the
        // error.
        lcResponse = reportSource.DoParameterPrompting(reqContext);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to do parameter prompting"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }


    /// <summary>
    /// ReturnedObject holds the parameter fields from the report source as returned.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetPromptParameterFields(AlraLios.Shared.RequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        lcResponse.ReturnedObject = reportSource.GetPromptParameterFields(reqContext);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get prompt parameter fields"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }



    /// <summary>
    /// ReturnedObject holds the engine type value from the report source as returned.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetReportEngineType(AlraLios.Shared.RequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        lcResponse.ReturnedObject = reportSource.GetReportEngineType(reqContext);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get report engine type"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }

    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetParamPromptingInfo(AlraLios.Shared.PromptingRequestContext reqContext)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        System.Collections.Hashtable unResolvedPromptingInfo = reportSource.GetParamPromptingInfo(reqContext);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get param prompting info"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// resolveUnits is an untyped object passed straight to the report source, and the response
    /// carries no ReturnedObject.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext ResolveParamPromptingResult(AlraLios.Shared.PromptingRequestContext reqContext, System.Object resolveUnits)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(reqContext);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        reportSource.ResolveParamPromptingResult(reqContext, resolveUnits);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to rseolve param prompting result"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(reqContext, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// Fills the error fields from an exception: the message, or the full ToString text when the
    /// message is null or empty. It also sets the exception's full type name and a
    /// PromptEngineAvailable entry in ExtraData.
    /// </summary>
    protected void setupErrorInfo(System.Exception e, ref AlraLios.Shared.ResponseContext response)
    {
      if (e.Message != null && e.Message != String.Empty)
        response.SetErrorInfo(e.Message);
      else
        response.SetErrorInfo(e.ToString());

      response.ExceptionTypeName = e.GetType().FullName;
      // A ParameterFieldException supplies its own flag, rendered as "True" or "False", and any
      // other exception type gets "False", so the key is set for every exception passed here.
      if (e is ParameterFieldException)
      {
        ParameterFieldException pe = e as ParameterFieldException;
        response.ExtraData.Add("PromptEngineAvailable", pe.PromptEngineAvailable.ToString());
      }
      else
        response.ExtraData.Add("PromptEngineAvailable", Boolean.FalseString);
    }

    /// <summary>
    /// Passes null to FinishRequest instead of the request, so an override of FinishRequest
    /// receives no request for this call.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]    
    public virtual AlraLios.Shared.ResponseContext GetGroupLevelData(AlraLios.Shared.GroupLevelDataRequest request)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(request);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        // ReturnedObject holds the group level data from the report source as returned.
        lcResponse.ReturnedObject = reportSource.GetGroupLevelData(request);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get group level data"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(null, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// Returns the report parts stream as Base64 text, the same way as GetPage.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetReportParts(AlraLios.Shared.ReportPartRequestContext request)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(request);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        System.IO.Stream ms = reportSource.GetReportParts(request);
        StreamToBase64Response(ms, ref lcResponse);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get report parts"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(request, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// ReturnedObject holds the TotallerNodeID produced by drilling inside a report part.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext DrillPartGraph(AlraLios.Shared.DrillReportPartRequestContext request)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(request);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        AlraLios.Shared.TotallerNodeID foundID;

        foundID = reportSource.DrillPartGraph(request);
        lcResponse.ReturnedObject = foundID;
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to drill part graph"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(request, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// The part IDs are wrapped in a ReportPartIDsHolder rather than returned directly.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext GetInitialReportParts(AlraLios.Shared.RequestContext request)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(request);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        AlraLios.Shared.ReportPartIDs partIDs = reportSource.GetInitialReportParts(request);
        // Only the holder type is assigned to ReturnedObject, so clients unwrap ReportPartIDs from
        // it.
        AlraLios.Shared.ReportPartIDsHolder holder = new ReportPartIDsHolder();
        holder.ReportPartIDs = partIDs;
        lcResponse.ReturnedObject = holder;
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to get initial report parts"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(request, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// ReturnedObject holds the navigation result from the report source, unchanged.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext NavigateToReportPart(AlraLios.Shared.ReportPartNavigationRequest request)
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(request);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        AlraLios.Shared.ReportPartNavigationResult navResult = reportSource.NavigateToReportPart(request);
        lcResponse.ReturnedObject = navResult;
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to navigate to report part"), ex);
        setupErrorInfo(ex, ref lcResponse);
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(request, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// Builds the source with no request, so it uses the default factory and no logon object. It
    /// then asks for report info using a newly constructed PageRequestContext.
    /// </summary>
    [System.Web.Services.WebMethodAttribute(), System.Web.Services.Protocols.SoapHeaderAttribute("m_ClientVersionHeader", Direction = System.Web.Services.Protocols.SoapHeaderDirection.In, Required = false)]
    public virtual AlraLios.Shared.ResponseContext TestReport()
    {
      AlraLios.Shared.ResponseContext lcResponse = new AlraLios.Shared.ResponseContext();
      AlraLios.Shared.IReportSource reportSource = SetupReportSource(null);

      if (reportSource == null)
      {
        lcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
        return lcResponse;
      }

      try
      {
        AlraLios.Shared.PageRequestContext reqContext = new AlraLios.Shared.PageRequestContext();
        lcResponse.ReturnedObject = reportSource.GetReportInfo(reqContext);
      }
      catch (System.Exception ex)
      {
        log.Error(("Unable to test report"), ex);
        // Errors here carry ex.ToString() only, without the type name or the PromptEngineAvailable
        // entry that setupErrorInfo adds.
        lcResponse.SetErrorInfo(ex.ToString());
      }

      if (reportSource != null)
        reportSource.Dispose();
      FinishRequest(null, lcResponse);
      return lcResponse;
    }

    /// <summary>
    /// Copies the stream from its start into one byte array and stores it as Base64 text, marking
    /// the response type to match. For example, a 5-byte stream becomes an 8-character string,
    /// because every 3 bytes become 4 characters and the last group is padded.
    /// </summary>
    protected void StreamToBase64Response(System.IO.Stream inputStream, ref AlraLios.Shared.ResponseContext response)
    {
      // A stream that was just written can be positioned at its end; without the rewind, Read
      // would return no bytes and the array would stay zero-filled.
      inputStream.Seek(0, System.IO.SeekOrigin.Begin);//this is important!


      long lLength = inputStream.Length;
      int iLength = (int)lLength;

      byte[] b = new byte[iLength];
      inputStream.Read(b, 0, iLength);

      // Setting the type marks ReturnedObject as Base64 text to be decoded, not as a plain string.
      response.ReturnedObjectType = ResponseContext.EnumReturnType.Base64String;
      response.ReturnedObject = Convert.ToBase64String(b);
    }

    /// <summary>
    /// The reset sits in a finally block so the per-request LCID is cleared even if the base
    /// Dispose throws, because the same thread can serve another request next.
    /// </summary>
    protected override void Dispose(bool bDisposeManaged)
    {
      try
      {
        base.Dispose(bDisposeManaged);
      }
      finally
      {
        // clear per-request thread variables so that they are not carried-over to other requests
        SharedUtils.RequestLcid = 0;

      }
    }
  }
} 
