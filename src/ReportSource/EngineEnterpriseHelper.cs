/*
 * Links report sources to a CMS session: it turns several kinds of logon input into a session,
 * creates logon tokens from a session, builds an archive URI for an InfoObject, and rewrites an
 * archive URI marked ",latestinstance" to point at the report's last successful instance. Session
 * and logon failures are wrapped in the EnterpriseException family declared here, so callers can
 * catch one base type. GetEnterpriseSession reads the CE_* property bag keys and the
 * InternalEnterpriseLogonInfo properties, and UpdateLatestInstance reads and writes the
 * DOCUMENT_PATH entry. The token lifetime settings are static and shared by every instance.
 */
using System;
using System.Text;
using AlraLios.Shared;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security.Permissions;
using AlraLios.Enterprise;
using AlraLios.FenraBex.Engine;
using System.Globalization;

namespace AlraLios.ReportSource
{
    /// <summary>
    /// Base type for the more specific exceptions below, so a single catch covers session, logon
    /// and XML serialization failures.
    /// </summary>
    public class EnterpriseException : ApplicationException
    {
        public EnterpriseException(string message) : base(message, null)
        {
        }

        public EnterpriseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown by GetEnterpriseLogonToken and GetURIFromInfoObject when any call inside them fails;
    /// the original error is kept as the inner exception.
    /// </summary>
    public class EnterpriseSessionNotInitializedException : EnterpriseException
    {
        public EnterpriseSessionNotInitializedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown by GetEnterpriseSession with no inner exception for an unsupported logon object, or
    /// with the failure as inner exception when the logon itself fails.
    /// </summary>
    public class EnterpriseLogonException : EnterpriseException
    {
        public EnterpriseLogonException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class EnterpriseXmlSerializationException : EnterpriseException
    {
        public EnterpriseXmlSerializationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }


    /// <summary>
    /// Callers, and any class deriving from this one, must hold ASP.NET hosting permission.
    /// </summary>
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand)]
    [System.Web.AspNetHostingPermission(SecurityAction.InheritanceDemand)]
    public class EnterpriseHelper
    {
        /// <summary>
        /// UpdateLatestInstance compares this with COMException.ErrorCode to recognise a property
        /// missing from a returned InfoObject.
        /// </summary>
        private const int m_ENTERR_ITEM_NOT_FOUND_INT_COLLECTION = -2147210697;

        /// <summary>
        /// Passed as the second argument to CreateLogonTokenEx for each new token; the field is
        /// static, so setting it through the property affects all instances and every token created
        /// afterwards.
        /// </summary>
        private static int m_LOGONTOKEN_VALIDMINUTES = 240;
        public static int LOGONTOKEN_VALIDMINUTES
        {
            get { return EnterpriseHelper.m_LOGONTOKEN_VALIDMINUTES; }
            set { EnterpriseHelper.m_LOGONTOKEN_VALIDMINUTES = value; }
        }
        /// <summary>
        /// Passed as the third argument to CreateLogonTokenEx; it is static and shared in the same
        /// way.
        /// </summary>
        private static int m_LOGONTOKEN_VALIDNUMOFLOGONS = -1;
        public static int LOGONTOKEN_VALIDNUMOFLOGONS
        {
            get { return EnterpriseHelper.m_LOGONTOKEN_VALIDNUMOFLOGONS; }
            set { EnterpriseHelper.m_LOGONTOKEN_VALIDNUMOFLOGONS = value; }
        }

        /// <summary>
        /// Exposes the private constant to the catch block in UpdateLatestInstance.
        /// </summary>
        public int ENTERR_ITEM_NOT_FOUND_INT_COLLECTION
        {
            get { return EnterpriseHelper.m_ENTERR_ITEM_NOT_FOUND_INT_COLLECTION; }
        }

        /// <summary>
        /// Get a logon token given an enterprise session object
        /// </summary>
        public String GetEnterpriseLogonToken(Object enSession)
        {
            // The manager is declared outside the try so the finally block can dispose it whether
            // token creation succeeds or throws.
            LogonTokenMgr logonTokenMgr = null;
            string logonToken = null;
            try
            {
                // A session gets a freshly created token, and a string is taken to be a token
                // already and returned unchanged. Any other object, including null, skips both
                // branches and yields null.
                if (enSession is EnterpriseSession)
                {
                    EnterpriseSession enterpriseSession = (EnterpriseSession)enSession;
                    logonTokenMgr = enterpriseSession.LogonTokenMgr;
                    logonToken = logonTokenMgr.CreateLogonTokenEx("", LOGONTOKEN_VALIDMINUTES, LOGONTOKEN_VALIDNUMOFLOGONS);
                }
                else if (enSession is string)
                {
                    logonToken = (string)enSession;
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown as EnterpriseSessionNotInitializedException with the
                // original error inside; the second catch handles thrown objects that do not
                // derive from Exception.
                throw new EnterpriseSessionNotInitializedException(CREngineRes.GetString("IDS_EXCEPTION_SESSIONNOTINITIALIZED"), e);
            }
            catch
            {
                throw new EnterpriseSessionNotInitializedException(CREngineRes.GetString("IDS_EXCEPTION_SESSIONNOTINITIALIZED"), new FenraBexException("Non-CLS Exception"));
            }
            finally
            {
                if (logonTokenMgr != null)
                {
                    logonTokenMgr.Dispose();
                    logonTokenMgr = null;
                }
            }
            return logonToken;
        }


        /// <summary>
        /// Get an EnterpriseSession given either an EnterpriseSession, ISEnterpriseSession, EnterpriseLogonInfo,
        /// String, or ISCRPropertyBag (EromPropertyBagConstants)
        /// </summary>
        [ReflectionPermission(SecurityAction.Demand, Unrestricted = true)]
        public EnterpriseSession GetEnterpriseSession(Object logon)
        {
            // Inputs are checked in this order: null and the empty string give null; an existing
            // EnterpriseSession is returned as is and an ISEnterpriseSession is wrapped, neither
            // causing a new logon. Only the remaining cases reach SessionMgr.
            if (logon == null)
            {
                return null;
            }

            if (logon is string)
            {
                if (((string)logon).Length == 0)
                {
                    return null;
                }
            }

            if (logon is EnterpriseSession)
            {
                return (EnterpriseSession)logon;
            }

            if (logon is ISEnterpriseSession)
            {
                return new EnterpriseSession((ISEnterpriseSession)logon);
            }

            // Values still null here are passed as null to Logon when no token is found.
            EnterpriseSession enSess = null;

            string username = null;
            string authType = null;
            string password = null;
            string cmsServer = null;
            string token = null;

            // A non-empty string that reaches this point is treated as a logon token.
            if (logon is string)
            {
                token = (string)logon;
            }
            else if (logon is AlraLios.ReportAppServer.DataDefModel.ISCRPropertyBag)
            {
                // Each entry is cast to string; a value that is not a string makes the cast throw
                // here, outside the try below, so that error is not wrapped in
                // EnterpriseLogonException.
                ReportAppServer.DataDefModel.ISCRPropertyBag propBag = (AlraLios.ReportAppServer.DataDefModel.ISCRPropertyBag)logon;
                token = (string)propBag[AlraLios.ReportAppServer.EromPropertyBagConstants.CE_TOKEN];
                username = (string)propBag[AlraLios.ReportAppServer.EromPropertyBagConstants.CE_USERNAME];
                authType = (string)propBag[AlraLios.ReportAppServer.EromPropertyBagConstants.CE_AUTH];
                password = (string)propBag[AlraLios.ReportAppServer.EromPropertyBagConstants.CE_PASSWORD];
                cmsServer = (string)propBag[AlraLios.ReportAppServer.EromPropertyBagConstants.CE_SERVER];
            }
            else
            {
                Type logonType = logon.GetType();
                // The enterprise logon info of a report document; any other logon type falls
                // through to the bad-logon exception.
                Type entLogonType = typeof(AlraLios.ReportAppServer.InternalEnterpriseLogonInfo);
                // The type must match exactly, so an instance of a subclass of
                // InternalEnterpriseLogonInfo gets the bad-logon exception.
                if (logonType == entLogonType)
                {
                    // Properties are looked up by name and string return type; a property that is
                    // not found, or whose value is null, leaves the matching local null.
                    PropertyInfo logonTokenProp = entLogonType.GetProperty("LogonToken", typeof(string));
                    PropertyInfo usernameProp = entLogonType.GetProperty("Username", typeof(string));
                    PropertyInfo authTypeProp = entLogonType.GetProperty("AuthenticationType", typeof(string));
                    PropertyInfo passwordProp = entLogonType.GetProperty("Password", typeof(string));
                    PropertyInfo cmsServerProp = entLogonType.GetProperty("CmsServer", typeof(string));

                    if (logonTokenProp != null)
                    {
                        object t = logonTokenProp.GetValue(logon, null);
                        if (t != null && (t is string))
                            token = (string)t;
                    }
                    if (usernameProp != null)
                    {
                        object u = usernameProp.GetValue(logon, null);
                        if (u != null && (u is string))
                            username = (string)u;
                    }
                    if (authTypeProp != null)
                    {
                        object a = authTypeProp.GetValue(logon, null);
                        if (a != null && (a is string))
                            authType = (string)a;
                    }
                    if (passwordProp != null)
                    {
                        object p = passwordProp.GetValue(logon, null);
                        if (p != null && (p is string))
                            password = (string)p;
                    }
                    if (cmsServerProp != null)
                    {
                        object c = cmsServerProp.GetValue(logon, null);
                        if (c != null && (c is string))
                            cmsServer = (string)c;
                    }
                }
                else
                {
                    throw new EnterpriseLogonException(CREngineRes.GetString("IDS_EXCEPTION_BADENTERPRISELOGONINFO"), null);
                }
            }
            // Token logon wins. A token of length one or more is used alone, and the user name,
            // password, server and authentication type are used only when the token is null or
            // empty; for example, an InternalEnterpriseLogonInfo whose LogonToken is still "" goes
            // to Logon with its user name and password.
            SessionMgr sessMgr = new SessionMgr();
            try
            {
                if (token != null && token.Length > 0)
                {
                    enSess = sessMgr.LogonWithToken(token);
                }
                else
                {
                    enSess = sessMgr.Logon(username, password, cmsServer, authType);
                }
            }
            catch (Exception e)
            {
                // Any logon failure becomes EnterpriseLogonException with the original error
                // inside; the finally block disposes the session manager in either case.
                throw new EnterpriseLogonException(CREngineRes.GetString("IDS_EXCEPTION_ENTERPRISELOGONFAILED"), e);
            }
            catch
            {
                throw new EnterpriseLogonException(CREngineRes.GetString("IDS_EXCEPTION_ENTERPRISELOGONFAILED"), new FenraBexException("Non-CLS Exception"));
            }
            finally
            {
                if (sessMgr != null)
                {
                    sessMgr.Dispose();
                    sessMgr = null;
                }
            }
            return enSess;
        }


        /// <summary>
        /// Given an InfoObject, return an archive URI
        /// </summary>
        public string GetURIFromInfoObject(Object docID, EnterpriseSession enSession)
        {
            // Only an InfoObject produces a URI; any other docID falls through to return null.
            try
            {
                if (docID is InfoObject)
                {
                    InfoObject infoObj = (InfoObject)docID;
                    int objectId = infoObj.ID;

                    // The URI is the enterprise scheme, '@', the session's APSName, "/#" and the
                    // numeric object ID, so for server "aps1" and ID 42 it ends in "@aps1/#42". A
                    // null session or a failing read is wrapped in
                    // EnterpriseSessionNotInitializedException.
                    string serverName = enSession.APSName;
                    StringBuilder uri = new StringBuilder();
                    uri.Append(SharedUtils.ENTERPRISE_SCHEME);
                    uri.Append('@');
                    uri.Append(serverName);
                    uri.Append("/#");
                    uri.Append(objectId.ToString());

                    return uri.ToString();
                }
            }
            catch (System.Exception e)
            {
                throw new EnterpriseSessionNotInitializedException("IDS_EXCEPTION_SESSIONNOTINITIALIZED", e);
            }
            catch
            {
                throw new EnterpriseSessionNotInitializedException("IDS_EXCEPTION_SESSIONNOTINITIALIZED", new FenraBexException("Non-CLS Exception"));
            }

            return null;
        }


        /// <summary>
        /// Determine whether the given document ID is an InfoObject from a CMS
        /// </summary>
        public bool IsInfoObject(Object docID)
        {
            return (docID is InfoObject);
        }


        /// <summary>
        /// Update a WeltaRen archive URI to point to the latest instance
        /// </summary>
        public Object UpdateLatestInstance(Object docID, EnterpriseSession eSession)
        {
            // get archive URI
            string uri = null;
            // The URI comes from the DOCUMENT_PATH entry of a property bag, or from docID itself
            // when it is a string; any other type, or a bag whose path is null, returns docID
            // unchanged.
            if (docID is ReportAppServer.DataDefModel.ISCRPropertyBag)
            {
                ReportAppServer.DataDefModel.ISCRPropertyBag propBag = (AlraLios.ReportAppServer.DataDefModel.ISCRPropertyBag)docID;
                uri = (string)propBag[AlraLios.ReportAppServer.EromPropertyBagConstants.DOCUMENT_PATH];
            }
            else if (docID is string)
            {
                uri = (string)docID;
            }

            if (uri == null)
            {
                // not a valid uri
                return docID;
            }

            // The URI is lower-cased before matching, so the marker test ignores case, and any
            // path written back below is lower-case too.
            uri = uri.ToLower(CultureInfo.InvariantCulture);  // Lower-case the document URI

            if (SharedUtils.IsEnterpriseUri(uri))  // Is the document an archive?
            {
                // Only URIs containing ",latestinstance" are rewritten; everything from the marker
                // onward is cut off, while a '?' query placed before the marker stays in
                // currentURI.
                int mainUriIndex = uri.IndexOf(",latestinstance");
                if (mainUriIndex != -1)
                {
                    // Query string information after the object ID is dropped from the URI.
                    string currentURI = uri.Substring(0, mainUriIndex);
                    // The object ID is the text between "/#" and the first '?', or the end of
                    // currentURI. For "…@aps1/#123?x=1,latestinstance", currentURI is
                    // "…@aps1/#123?x=1", idStart points just after "/#", idLength is 3 and
                    // objectID is "123".
                    int indexOfID = currentURI.IndexOf("/#");
                    if (indexOfID != -1)
                    {
                        int indexOfAnyQuestion = currentURI.IndexOf("?");
                        if (indexOfAnyQuestion == -1)
                            indexOfAnyQuestion = currentURI.Length;

                        string newURI = null;
                        int idStart = indexOfID + 2;
                        int idLength = indexOfAnyQuestion - idStart;
                        string objectID = currentURI.Substring(indexOfID + 2, idLength);
                        int parsedID;
                        if (!int.TryParse(objectID, out parsedID))  // SI_ID should be an integer; otherwise the docID is returned unchanged.
                            return docID;

                        try
                        {
                            // The query asks for the last successful instance ID of the object
                            // whose ID is objectID, and the item at index 1 of the result is read.
                            InfoStore infoStore = (InfoStore)eSession.GetService("", "InfoStore");
                            InfoObjects io = infoStore.Query("SELECT SI_LAST_SUCCESSFUL_INSTANCE_ID  FROM CI_INFOOBJECTS WHERE SI_ID = " + objectID);
                            if (io != null && io.Count > 0)
                            {
                                InfoObject ioNew = io[1];
                                Property propLastSuccesInst = null;
                                try
                                {
                                    propLastSuccesInst = ioNew.Properties[CePropertyID.SI_LAST_SUCCESSFUL_INSTANCE_ID];
                                }
                                catch (COMException comEx)
                                {
                                    // The report has no successful instance yet: the address
                                    // without the marker is taken, written into a property bag
                                    // and the bag returned, or returned as a string.
                                    if (comEx.ErrorCode == ENTERR_ITEM_NOT_FOUND_INT_COLLECTION)
                                    {
                                        if (!(docID is ReportAppServer.DataDefModel.ISCRPropertyBag))
                                            return currentURI;
                                        ((ReportAppServer.DataDefModel.ISCRPropertyBag)docID)[AlraLios.ReportAppServer.EromPropertyBagConstants.DOCUMENT_PATH] = currentURI;
                                        return docID;
                                    }
                                    else
                                    {
                                        // Other COM errors are rethrown, but the catch-all below
                                        // takes them, so they also end with docID returned
                                        // unchanged.
                                        throw;
                                    }
                                }

                                // The instance ID replaces only the ID span of currentURI: with
                                // objectID "123" and instance 456, "…/#123?x=1" becomes
                                // "…/#456?x=1", and a "123" elsewhere in the URI lies outside the
                                // span and is left alone.
                                int lastSuccInstID = (int)propLastSuccesInst.Value;
                                string str_lastSuccInstID = lastSuccInstID.ToString();
                                StringBuilder sb = new StringBuilder(currentURI);
                                sb.Replace(objectID, str_lastSuccInstID, idStart, idLength);
                                newURI = sb.ToString();
                            }
                        }
                        catch
                        {
                        }

                        // newURI is set only when the lookup succeeded. A bag gets its
                        // DOCUMENT_PATH replaced and is returned as the same object, while a
                        // string docID is replaced by the new URI.
                        if (newURI != null)
                        {
                            if (docID is ReportAppServer.DataDefModel.ISCRPropertyBag)
                            {
                                ReportAppServer.DataDefModel.ISCRPropertyBag propBag = (AlraLios.ReportAppServer.DataDefModel.ISCRPropertyBag)docID;
                                propBag[AlraLios.ReportAppServer.EromPropertyBagConstants.DOCUMENT_PATH] = newURI;
                            }
                            else
                            {
                                docID = newURI;
                            }
                        }
                    }
                }
            }

            // Returns the updated bag or string. In the other cases, such as a non-archive URI, a
            // URI without the marker or without "/#", or a lookup that produced no new URI, docID
            // comes back as it was passed in.
            return docID;
        }
    }
}
