/*
 * Lists and invokes RRI targets for a query on an enterprise report server over REST.
 * ActionService checks its inputs, caches static target lists per query ID, and hands all HTTP
 * work to the one ActionWebClient it owns. The web client first gets a logon token by posting the
 * serialized session and caches it. It then sends that token in a header on each GET or POST,
 * encodes parameters as Atom filter entries, and reads Atom feeds or redirect replies. Both
 * classes save and restore their locale, cache and token state through Hashtables under fixed
 * keys, and the service nests the client's table inside its own.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.ServiceModel.Syndication;
using AlraLios.ReportSource.EnterpriseTakeActionService.Exceptions;

namespace AlraLios.ReportSource.EnterpriseTakeActionService
{
  //
  // Summary:
  //     the class ActionService implements all actions defined in IActionService 
  //
  class ActionService: IActionService {

    ////
    // Build the ActionService
    // @param enterpriseRSBaseURI: Base URI of the EnterpriseRSServer e.g. https://myhost.example:8080/fenrabexervice/
    // @serializedEnterpriseSession: Debug enterprise session
    // @locale: the requested user locale
    public static IActionService buildActionService(Uri enterpriseRSBaseURI, string serializedEnterpriseSession, System.Globalization.CultureInfo productLocale, System.Globalization.CultureInfo preferredViewingLocale)
    {
        // Both the base URI and the serialized session must be non-null and non-empty. Otherwise a
        // localized error is thrown before the service or its web client is created.
        if (enterpriseRSBaseURI == null || enterpriseRSBaseURI.ToString().Length == 0 || serializedEnterpriseSession == null || serializedEnterpriseSession.ToString().Length == 0)
        {
            string sErrorMsg = ReportSourceSys.GetString(productLocale, "IDS_TAKE_ACTION_INVALID_ENTERPRISE_SESSION");
            throw new CRTakeActionServiceException(sErrorMsg);
        }
        
        return new ActionService (enterpriseRSBaseURI, serializedEnterpriseSession, productLocale, preferredViewingLocale);
    }

    ////
    // Create an ActionService that will be used by clients to retrieve RRI Actions
    // @param enterpriseRSBaseURI: Base URI of the EnterpriseRSServer e.g. https://myhost.example:8080/fenrabexervice/
    // @serializedEnterpriseSession: Debug enterprise session
    // @locale: the requested user locale
    private ActionService(Uri enterpriseRSBaseURI, string serializedEnterpriseSession, System.Globalization.CultureInfo productLocale, System.Globalization.CultureInfo preferredViewingLocale)
    {
        // A null productLocale leaves m_Locale at the current UI culture from the field
        // initializer, and the web client makes the same fallback for both of its locales.
        if (productLocale != null)
          m_Locale = productLocale; 

        m_WebClient = new ActionWebClient(enterpriseRSBaseURI, serializedEnterpriseSession, productLocale, preferredViewingLocale);
    }

    /// <summary>
    /// The web client built here has no base URI or session, so its URI and token have to come from
    /// LoadViewState before any request can be built.
    /// </summary>
    internal ActionService() {
        m_WebClient = new ActionWebClient();
    }
        

    /// <summary>
    /// The locale is stored as its culture name string and the target cache as the dictionary
    /// object itself. The web client's own table sits under a separate key, so LoadViewState can
    /// hand it back to the client unchanged.
    /// </summary>
    public virtual object SaveViewState() {
        Hashtable viewStateHashTable = new Hashtable();
        viewStateHashTable[ACTION_SERVICE_LOCALE_KEY] = this.m_Locale.ToString();
        viewStateHashTable[ACTION_SERVICE_RRI_TARGETS_KEY] = this.m_CachedRRITargets;
        if (m_WebClient != null) {
            viewStateHashTable[ACTION_SERVICE_WEB_CLIENTS_KEY] = this.m_WebClient.SaveViewState();
        }
        return viewStateHashTable;
    }

    /// <summary>
    /// Every key is optional, and a missing key leaves the current value in place. The cache is
    /// read back with an as-cast to Dictionary, so a stored value of any other type becomes null.
    /// The culture name is turned back into a specific culture, e.g. "de" becomes "de-DE".
    /// </summary>
    public void LoadViewState(Hashtable viewState) {
        if (viewState.ContainsKey(ACTION_SERVICE_WEB_CLIENTS_KEY))
        {
            this.m_WebClient.LoadViewState(viewState[ACTION_SERVICE_WEB_CLIENTS_KEY] as Hashtable);
        }

        if (viewState.ContainsKey(ACTION_SERVICE_RRI_TARGETS_KEY))
        {
            this.m_CachedRRITargets = viewState[ACTION_SERVICE_RRI_TARGETS_KEY] as Dictionary<string, IDictionary<string, string>>;
        }

        if (viewState.ContainsKey(ACTION_SERVICE_LOCALE_KEY))
        {
            this.m_Locale = System.Globalization.CultureInfo.CreateSpecificCulture(viewState[ACTION_SERVICE_LOCALE_KEY] as string);
        }
    }

    public bool IncludeDynamicRRIActionsOption
    {
      set { this.includeDynamicRRIActionsOption = value; }
      get { return this.includeDynamicRRIActionsOption; }
    }

    /// <summary>
    /// The property is write-only. It pushes the locale both into the service, for the query-ID
    /// error message, and into the web client, which sends it as Accept-Language.
    /// </summary>
    public System.Globalization.CultureInfo ClientProductLocale
    {
      set { this.m_Locale = value; 
            m_WebClient.ProductLocale = value;
      }
    }
        
    /// <summary>
    /// With the dynamic option on, every call posts the parameters to the server and nothing is
    /// cached. With it off, the parameters are ignored: the first GET result for a query ID is
    /// stored and returned on every later call for that ID. That stored result may be an empty map,
    /// which is what comes back when no logon token was obtained.
    /// </summary>
    public IDictionary<string, string> getRRITargets(string sBWQueryID, List<IActionParameter> invokeParameters)
    {
      this.validateBWQueryID(sBWQueryID);

      if (includeDynamicRRIActionsOption)
      {
        return m_WebClient.getRRITargets(sBWQueryID, invokeParameters, true);
      }
      else
      {
        // Cache the Static targets ~ Static targets are those Actions that does
        // not have any dependecy from 
        // user filters / values or any other input
        if (!m_CachedRRITargets.ContainsKey(sBWQueryID))
        {
            //Cache
            IDictionary<string, string> rriTargetSet = m_WebClient.getRRITargets(sBWQueryID, null, false);
            m_CachedRRITargets.Add(sBWQueryID, rriTargetSet);
        }
        return m_CachedRRITargets[sBWQueryID];
      }
    }

    /// <summary>
    /// The query ID is only validated and is not sent. The target ID is the absolute link taken
    /// from a getRRITargets result and is posted to directly. The result is a redirect location or
    /// null.
    /// </summary>
    public string invokeRRITarget(string sBWQueryID, string rriTargetID, List<IActionParameter> invokeParameters)
    {
      validateBWQueryID(sBWQueryID);
      this.validateRRITargetLink(rriTargetID);

      return m_WebClient.invokeRRITarget(rriTargetID, invokeParameters);
    }

    private void validateBWQueryID(string sBWQueryID)
    {
      if (sBWQueryID == null || sBWQueryID.Length == 0)
      {
        string sErrorMsg = ReportSourceSys.GetString(m_Locale, "IDS_TAKE_ACTION_INVALID_BWQUERY_ID");
        throw new CRTakeActionServiceException(sErrorMsg);
      }
    }

    private void validateRRITargetLink(string rriTargetID)
    {
      if (rriTargetID == null || rriTargetID.Length <= 0)
      {
        string sErrorMsg = ReportSourceSys.GetString("IDS_TAKE_ACTION_INVALID_RRITARGET_ID");
        throw new CRTakeActionServiceException(sErrorMsg);
      }
    }

    private static readonly string ACTION_SERVICE_LOCALE_KEY = "actionServiceLocale";
    private static readonly string ACTION_SERVICE_RRI_TARGETS_KEY = "actionServiceRRITargets";
    private static readonly string ACTION_SERVICE_WEB_CLIENTS_KEY = "actionServiceWebClients";
    /// <summary>
    /// The service's own locale, used for the query-ID validation message and saved in view state
    /// as a culture name.
    /// </summary>
    private System.Globalization.CultureInfo m_Locale = System.Globalization.CultureInfo.CurrentUICulture;
    private ActionWebClient m_WebClient = null;
    private bool includeDynamicRRIActionsOption = false;
    /// <summary>
    /// Static target lists keyed by query ID, each mapping a unique title alias to its link. The
    /// cache is filled only while the dynamic option is off.
    /// </summary>
    private IDictionary<string, IDictionary<string, string>> m_CachedRRITargets = new Dictionary<string, IDictionary<string, string>>(); 
  }

  //
  // Summary:
  //     All Web requests generated by the ActionService are included in the ActionWebClient
  //     The responsabilities of the ActionWebClient are Web GET/POST request building and Atom Serialization/DeSerialization
  //     This class also controls the authentication loging via RSSDK 
  internal class ActionWebClient
  {
    private static readonly string ENTERPRISE_RS_LOGONTOKEN_PATH = "/logon/token";
    /// <summary>
    /// The path ends in a slash so the query ID can be appended directly as the last URL segment.
    /// </summary>
    private static readonly string ENTERPRISE_RS_RRI_PATH = "/actionframeworkservice/rrireceivers/";
    /// <summary>
    /// Header names that carry the logon token on each RRI request and the preferred viewing locale
    /// on every request, logon included.
    /// </summary>
    private static readonly string HTTP_HEADER_LOGONTOKEN = "X-SAP-LogonToken";
    private static readonly string HTTP_HEADER_PVL = "X-SAP-PVL";
    /// <summary>
    /// Element and attribute names used to build the attrs/attr body of the logon request.
    /// </summary>
    private static readonly string XML_TAG_ATTRS = "attrs";
    private static readonly string XML_TAG_ATTR = "attr";
    private static readonly string XML_ATTR_ATTRIBUTE_NAME = "name";
    private static readonly string XML_ATTR_ATTRIBUTE_TYPE = "type";
    /// <summary>
    /// View-state keys for this client's table, which the service stores nested under its own key.
    /// </summary>
    private static readonly string ACTION_WEB_CLIENTS_PL_KEY="actionWebClientsPL";
    private static readonly string ACTION_WEB_CLIENTS_PVL_KEY="actionWebClientsPVL";
    private static readonly string ACTION_WEB_CLIENTS_RS_LOGON_TOKEN_KEY="actionWebClientsRSLogonKey";
    private static readonly string ACTION_WEB_CLIENTS_RS_URL_KEY = "actionWebClientsRSUrl";
    private System.Globalization.CultureInfo m_ProductLocale = System.Globalization.CultureInfo.CurrentUICulture;
    private System.Globalization.CultureInfo m_PreferredViewingLocale = System.Globalization.CultureInfo.CurrentUICulture;
    private string m_SerializedEnterpriseSession = null;
    private System.Uri m_EnterpriseRSBaseURI = null;
    /// <summary>
    /// The cached token; while it is null or empty, the next request first calls the logon service.
    /// It is also saved and restored with view state, so a restored client can skip logon.
    /// </summary>
    private string m_EnterpriseRSLogonToken = null;



    /// <summary>
    /// A null locale keeps the current UI culture supplied by the field initializers.
    /// </summary>
    protected internal ActionWebClient(Uri enterpriseRSBaseURI, string serializedEnterpriseSession, System.Globalization.CultureInfo productLocale, System.Globalization.CultureInfo preferredViewingLocale)
    {
        m_SerializedEnterpriseSession = serializedEnterpriseSession;
        if (productLocale != null)
            ProductLocale  = productLocale;
        if (preferredViewingLocale != null)
            PreferredViewingLocale = preferredViewingLocale;
        m_EnterpriseRSBaseURI = enterpriseRSBaseURI;
    }

    internal ActionWebClient()
    {
    }

    /// <summary>
    /// Reverses SaveViewState, and missing keys keep their current values. The base URI is saved as
    /// a Uri object rather than a string, so it is read back with an as-cast to Uri.
    /// </summary>
    public void LoadViewState(Hashtable viewStateTable)
    {
        if (viewStateTable.ContainsKey(ACTION_WEB_CLIENTS_PL_KEY))
        {
            ProductLocale = System.Globalization.CultureInfo.CreateSpecificCulture(viewStateTable[ACTION_WEB_CLIENTS_PL_KEY] as string);
        }
        if (viewStateTable.ContainsKey(ACTION_WEB_CLIENTS_PVL_KEY))
        {
            PreferredViewingLocale = System.Globalization.CultureInfo.CreateSpecificCulture(viewStateTable[ACTION_WEB_CLIENTS_PVL_KEY] as string);
        }
        if (viewStateTable.ContainsKey(ACTION_WEB_CLIENTS_RS_LOGON_TOKEN_KEY))
        {
            this.m_EnterpriseRSLogonToken = viewStateTable[ACTION_WEB_CLIENTS_RS_LOGON_TOKEN_KEY] as string;
        }
        if (viewStateTable.ContainsKey(ACTION_WEB_CLIENTS_RS_URL_KEY))
        {
            this.m_EnterpriseRSBaseURI = viewStateTable[ACTION_WEB_CLIENTS_RS_URL_KEY] as Uri;
        }
    }

    /// <summary>
    /// The locales are saved as culture names, while the URI and token are saved as they are.
    /// </summary>
    public object SaveViewState()
    {
        Hashtable viewStateHashTable = new Hashtable();
        viewStateHashTable[ACTION_WEB_CLIENTS_PL_KEY] = ProductLocale.ToString();
        viewStateHashTable[ACTION_WEB_CLIENTS_PVL_KEY] = PreferredViewingLocale.ToString();
        viewStateHashTable[ACTION_WEB_CLIENTS_RS_URL_KEY] = m_EnterpriseRSBaseURI;
        viewStateHashTable[ACTION_WEB_CLIENTS_RS_LOGON_TOKEN_KEY] = m_EnterpriseRSLogonToken;
        return viewStateHashTable;
    }

    protected internal System.Globalization.CultureInfo ProductLocale
    {
      get { return this.m_ProductLocale; }
      set { this.m_ProductLocale = value;}
    }

    protected internal System.Globalization.CultureInfo PreferredViewingLocale
    {
      get { return this.m_PreferredViewingLocale; }
      set { this.m_PreferredViewingLocale = value;}
    }

    /// <summary>
    /// Returns a map from target title to link for the query. A null token leaves the map empty.
    /// With includeDynamic the parameters are posted as an Atom entry; without it a plain GET is
    /// sent. Any exception goes to handleExceptionError, which always throws, so the return is
    /// reached only on success or when there is no token.
    /// </summary>
    protected internal IDictionary<string, string> getRRITargets(string sBWQueryID, List<IActionParameter> invokeParameters, bool includeDynamic)
    {
      Stream stream = null;
      IDictionary<string, string> rriTargets = new Dictionary<string, string>();

      try
      {
        string sLogOnTokenOld = getEnterpriseRSLogOnToken();
        if (sLogOnTokenOld != null)
        {
          string sActionRequestUrl = this.m_EnterpriseRSBaseURI.AbsoluteUri + ENTERPRISE_RS_RRI_PATH + sBWQueryID;
          HttpWebRequest request = null;

          //Creating context variables
          if (includeDynamic)
          {
            SyndicationItem selectionContext = buildRRITargetSelectionContext(invokeParameters);
            request = createBaseWebRequest(sLogOnTokenOld, sActionRequestUrl, "POST");
            request.ContentType = "application/atom+xml";

            // Write the selection context to the request stream
            using (Stream raw = request.GetRequestStream())
            {
              // The writer is flushed and disposed inside the request-stream block, so the whole
              // Atom entry is written before GetResponse completes the request.
              using (XmlWriter writer = XmlWriter.Create(raw))
              {
                selectionContext.SaveAsAtom10(writer);
                writer.Flush();
              }
            }
          }
          else
          {
            request = createBaseWebRequest(sLogOnTokenOld, sActionRequestUrl, "GET");
          }

          //Deserializing response
          HttpWebResponse response = (HttpWebResponse)request.GetResponse();
          stream = response.GetResponseStream();
          XmlReader reader = XmlReader.Create(stream);
          SyndicationFeed serializedActionResponse = SyndicationFeed.Load(reader);
          // Each feed item must carry at least one link, because only Links[0] is read. An item
          // without a link raises an exception, which handleExceptionError then converts.
          foreach (SyndicationItem actionFeedItem in serializedActionResponse.Items)
          {
            string sTitle = actionFeedItem.Title.Text;
            string sLink = actionFeedItem.Links[0].Uri.AbsoluteUri;
            // The alias is checked against the map being filled, so the titles A, A, A become the
            // keys A, A_2, A_3.
            rriTargets.Add(createRRITargetAlias(sTitle, rriTargets), sLink);
          }
        }

      }
      catch (Exception ex)
      {
        handleExceptionError(ex);
      }
      finally
      {
        if (stream != null)
          stream.Close();
      }
      return rriTargets;
    }

    /// <summary>
    /// Posts the parameter context to the target link. It returns the Location header only when the
    /// server answers 303 See Other. Any other success status gives null, and so does a missing
    /// logon token.
    /// </summary>
    protected internal string invokeRRITarget(string rriTargetLink, List<IActionParameter> invokeParameters)
    {
      string nextLocation = null; 

      try
      {
        string sLogOnTokenOld = getEnterpriseRSLogOnToken();
        if (sLogOnTokenOld != null)
        {
          SyndicationItem actionContext = buildRRITargetSelectionContext(invokeParameters);
          //Creating request
          HttpWebRequest request = createBaseWebRequest(sLogOnTokenOld, rriTargetLink, "POST");
          request.ContentType = "application/atom+xml";
          // Redirects are not followed, so GetResponse returns the 303 response itself, and its
          // Location header can be read.
          request.AllowAutoRedirect = false;

          using (Stream raw = request.GetRequestStream())
          {
            // Create the XMLWriter and write the feed to it
            using (XmlWriter writer = XmlWriter.Create(raw))
            {
              actionContext.SaveAsAtom10(writer);
              writer.Flush();
            }
          }
         
          HttpWebResponse redirectedResponse = (HttpWebResponse)request.GetResponse();
          if (redirectedResponse.StatusCode == HttpStatusCode.SeeOther)
            nextLocation = redirectedResponse.Headers["Location"];
          // The response is closed whether or not a redirect was found, which releases its
          // connection.
          redirectedResponse.Close();
        }
      }
      catch (Exception ex)
      {
        handleExceptionError(ex);
      }

      // RRI Targets will return a 3** code meaning a Redirection
      return nextLocation;
    }

    /*
     * Retrieves the Enterprise Report Server Logon Token from the Enterprise Report Server logon service and returns it as a string.
     */
    private string getEnterpriseRSLogOnToken()
    {
      // A token is requested only when the cached one is null or empty; otherwise the cached value
      // is reused with no request.
      if (m_EnterpriseRSLogonToken == null || m_EnterpriseRSLogonToken.Length == 0 )
      {
        // Retrieve the logon token
        Stream stream = null;

        try
        {
          //**** Invoke the SessionInfo RS RESTFul web service
          //Creating request
          string logOnUrl = this.m_EnterpriseRSBaseURI.AbsoluteUri + ENTERPRISE_RS_LOGONTOKEN_PATH;
          HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(logOnUrl));
          request.Method = "POST";
          // The logon request carries both locale headers but no token header, because this call
          // is the one that obtains the token.
          request.Headers.Add(HttpRequestHeader.AcceptLanguage, this.ProductLocale.Name);
          request.Headers.Add(HTTP_HEADER_PVL, this.PreferredViewingLocale.Name);
          request.ContentType = "application/xml";

          // Create logon token request body
          XElement payloadLogon = buildElementToRetrieveEnterpriseRSLogonToken();

          // Write the request to the request stream
          using (Stream streamRequest = request.GetRequestStream())
          {
            using (StreamWriter writer = new StreamWriter(streamRequest))
            {
              writer.Write(payloadLogon.ToString());
              writer.Flush();
            }
          }

          HttpWebResponse response = (HttpWebResponse)request.GetResponse();
          stream = response.GetResponseStream();
          XmlReader reader = XmlReader.Create(stream);
          // The reply is read as a single Atom entry whose XML content holds the token. The
          // content element's first child is taken as attrs, and the text of attrs' first child is
          // taken as the token. The token attr must therefore be the first child node, or the
          // XElement cast fails.
          SyndicationItem serializedActionResponse = SyndicationItem.Load(reader);

          XmlSyndicationContent responseContent = (XmlSyndicationContent)serializedActionResponse.Content;
          XmlDictionaryReader innerReader = responseContent.GetReaderAtContent();
          //Serialize XML stream
          XmlReader subReader = innerReader.ReadSubtree();
          XElement responseElement = XElement.Load(subReader);
          XElement attrsElement = (XElement)responseElement.FirstNode;
          XElement attrElement = (XElement)attrsElement.FirstNode;
          // This value is cached for every later request on this client and is saved with view
          // state.
          m_EnterpriseRSLogonToken = attrElement.Value;
        }
        catch (Exception ex)
        {
          handleExceptionError(ex);
        }
        finally
        {
          if (stream != null)
            stream.Close();
        }
        // end if EnterpriseRSLogonToken == null
      }
      return m_EnterpriseRSLogonToken;
    }

    /// <summary>
    /// Builds an attrs element with two string attr children: tokenType with the fixed value
    /// serializedSession, and logonToken holding the session string passed to the constructor.
    /// </summary>
    private XElement buildElementToRetrieveEnterpriseRSLogonToken()
    {
      XElement attrs = new XElement(XML_TAG_ATTRS);

      XElement serializedSession = new XElement(XML_TAG_ATTR);
      serializedSession.SetAttributeValue(XML_ATTR_ATTRIBUTE_NAME, "tokenType");
      serializedSession.SetAttributeValue(XML_ATTR_ATTRIBUTE_TYPE, "string");
      serializedSession.Value = "serializedSession";
      attrs.Add(serializedSession);

      XElement debugSessionToken = new XElement(XML_TAG_ATTR);
      debugSessionToken.SetAttributeValue(XML_ATTR_ATTRIBUTE_NAME, "logonToken");
      debugSessionToken.SetAttributeValue(XML_ATTR_ATTRIBUTE_TYPE, "string");
      debugSessionToken.Value = this.m_SerializedEnterpriseSession;
      attrs.Add(debugSessionToken);

      return attrs;
    }

    /// <summary>
    /// Shared by the listing and invoke calls. It sets the method and adds the product locale,
    /// viewing locale and logon token headers, and leaves the content type and body to the caller.
    /// </summary>
    private HttpWebRequest createBaseWebRequest(string logonToken, string absoluteUrl, string httpMethod)
    {
      HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(absoluteUrl));
      request.Method = httpMethod;
      request.Headers.Add(HttpRequestHeader.AcceptLanguage, this.ProductLocale.Name);
      request.Headers.Add(HTTP_HEADER_PVL, this.PreferredViewingLocale.Name);
      request.Headers.Add(HTTP_HEADER_LOGONTOKEN, logonToken);
      return request;
    }

    /// <summary>
    /// Always throws, so callers' catch blocks never fall through. This module's own exceptions
    /// pass through unchanged. A web error whose ContentType is exactly application/xml becomes a
    /// server exception carrying the body's message element. Any other web error, with or without a
    /// response, becomes a client exception naming the base URI. Anything else becomes a base
    /// exception with an empty message.
    /// </summary>
    private void handleExceptionError(Exception exception)
    {
      if (exception is CRTakeActionServiceException)
      {
        throw exception;
      }
      if (exception is WebException)
      {
        WebException webException = (WebException)exception;
        if (webException.Response != null)
        {
          WebResponse exceptionResponse = webException.Response;
          if (exceptionResponse.ContentType.Equals("application/xml"))
          {
            Stream exceptionStream = null;
            try
            {
              exceptionStream = exceptionResponse.GetResponseStream();
              XmlReader exceptionReader = XmlReader.Create(exceptionStream);
              XElement exceptionElement = XElement.Load(exceptionReader);
              XElement errorMessageElement = exceptionElement.Element("message");
              string sErrorMessage = errorMessageElement.Value;
              exceptionReader.Close();
              // This is thrown inside the try so the finally still closes the error stream. If the
              // body has no message element, the resulting NullReferenceException propagates
              // instead.
              throw new CRTakeActionServiceServerException(sErrorMessage);
            }
            finally
            {
              if (exceptionStream != null)
                exceptionStream.Close();
            }
          }
          else
          {
            string message = string.Format(ReportSourceSys.GetString(this.ProductLocale, "IDS_TAKE_ACTION_CONNECT_ENTERPRISE_RS_SERVER_FAIL"),  m_EnterpriseRSBaseURI.AbsoluteUri);
            throw new CRTakeActionServiceClientException(message);
          }
          // end -- if response xml okay
        }
        else
        {
          string message = string.Format(ReportSourceSys.GetString(this.ProductLocale, "IDS_TAKE_ACTION_CONNECT_ENTERPRISE_RS_SERVER_FAIL"), m_EnterpriseRSBaseURI.AbsoluteUri);
          throw new CRTakeActionServiceClientException(message);
        }
      }
      else
      {
        throw new CRTakeActionServiceException("");
      }
    }

    /// <summary>
    /// Returns the title itself if it is unused, otherwise the first free title_N with N counting
    /// up from 2. For example, when Sales and Sales_2 are present, Sales gives Sales_3.
    /// </summary>
    private static string createRRITargetAlias(String targetTitle, IDictionary<string, string> feedMap) {
      int iTargetCounter = 1;
      string postfix = targetTitle;

      while (feedMap.ContainsKey(postfix))
      {
          iTargetCounter++;
          postfix = targetTitle + "_" + iTargetCounter;
      }
      return postfix;

    }

    /// <summary>
    /// Wraps a namespaced context element in an XML content element and makes that the entry's
    /// content, adding one filter child per parameter. A null or empty list gives an empty context.
    /// </summary>
    private SyndicationItem buildRRITargetSelectionContext(List<IActionParameter> invokeParameters)
    {
      SyndicationItem selectionContextAtomContent = new SyndicationItem();
     
      XElement requestBody = new XElement("content");
      requestBody.SetAttributeValue("type", "application/xml");
      XElement context = new XElement(XName.Get("context", "http://www.sap.com/2011/rri-rs"));
      // The namespace attribute matches the element's own namespace, and child elements are built
      // in the same namespace.
      context.SetAttributeValue("xmlns", "http://www.sap.com/2011/rri-rs");
      // Wrap the generated document in an atom content element and return that
      requestBody.Add(context);

      if (invokeParameters != null && invokeParameters.Count > 0)
      {
        foreach (IActionParameter actionParameter in invokeParameters)
        {
          buildFilter(context, actionParameter);
        }
      }

      selectionContextAtomContent.Content = SyndicationContent.CreateXmlContent(requestBody.CreateReader());
      return selectionContextAtomContent;
    }
    
    /// <summary>
    /// Appends one filter in the parent's namespace with six children in a fixed order: field_name,
    /// operation, low_value, high_value, hienm, inclusive. A null value or a null parameter leaves
    /// the element empty rather than dropping it, so all six are always sent. The operator goes out
    /// as its enum name, e.g. GreaterOrEqualThan, and the flag as lowercase true or false.
    /// </summary>
    private void buildFilter(XElement parent, IActionParameter actionParameter)
    {
        XNamespace ns = parent.Name.Namespace;
        XElement filter = new XElement(ns + "filter");

        XElement element = new XElement(ns + "field_name");
        if (actionParameter != null && actionParameter.getName() != null)
          element.Value = actionParameter.getName();
        filter.Add(element);

        element = new XElement(ns + "operation");
        if (actionParameter != null)
          element.Value = actionParameter.getFilterOperator().ToString();
        filter.Add(element);

        element = new XElement(ns + "low_value");
        if (actionParameter != null && actionParameter.getLowValue() != null)
          element.Value = actionParameter.getLowValue();
        filter.Add(element);

        element = new XElement(ns + "high_value");
        if (actionParameter != null && actionParameter.getHighValue() != null)
          element.Value = actionParameter.getHighValue();
        filter.Add(element);

        element = new XElement(ns + "hienm");
        if (actionParameter != null && actionParameter.getHierarchicalName() != null)
          element.Value = actionParameter.getHierarchicalName();
        filter.Add(element);

        element = new XElement(ns + "inclusive");
        if (actionParameter != null)
          element.Value = (actionParameter.isInclusive()) ? "true" : "false";
        filter.Add(element);

        parent.Add(filter);
   }
  }
}
