using System;
using System.Text;
using System.Globalization;
using System.Windows.Forms;

using AlraLios.Shared;

using AlraLios.ReportSource;

using AlraLios.Enterprise.Framework;
using AlraLios.Enterprise.InfoStore;
using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.Shared.Internal;
namespace AlraLios.ReportSource
{
	/// <summary>
	/// An Helper class for the implementation of the ISCRLogonProvider interface.
	/// </summary>
	public class EnterpriseHelper
	{
		/// <summary>
		/// Used to create/reuse the token
		/// </summary>
        public static int LOGONTOKEN_VALIDMINUTES = 240; // 4 hours
        /// <summary>
        /// With -1 the token is not limited to a number of logons; it stays valid for
        /// LOGONTOKEN_VALIDMINUTES (240 minutes).
        /// </summary>
        public static int LOGONTOKEN_VALIDNUMOFLOGONS = -1; //5 for OTS, and -1 for everything else

		/// <summary>
		/// This is here until the Activation team makes something we can use.
		/// </summary>
		public const int ENTERR_ITEM_NOT_FOUND_INT_COLLECTION = unchecked((int)0x80042A37);
		
		/// <summary>
		/// Acquire the enterprise logon token that was created by the InfoView.
		/// Ask the Enterprise SessionMgr to create a logon token based on the 
		/// session, but treat as if it were local (so that there are no Password restrictions for serialization, etc.).
		/// This must be valid for logonWithToken() in SessionMgr!!!
		/// 
		/// </summary>
		/// <param name="enSession">
		/// Should be an ISEnterpriseSession object, but because both the AXControls and the RASDK are split -
		/// they will both have their own definition of ISEnterpriseSession.  So a COM transfer will cause a type mismatch.
		/// This is why its passed as an object, and then cast to the correct type in the method.
		/// For the Report Viewer Control this will be type string.
		/// </param>
		/// <returns>Returns an Enterprise Logon token as a string</returns>
		public string GetEnterpriseLogonToken(object enSession /*ISEnterpriseSession*/)
		{
			ISLogonTokenMgr tokenMan = null;
			string enLogonToken = null;
			try
			{
				// A real session is turned into a new token; a string is taken to be a token
				// already and is returned unchanged. Any other type gives null.
				if (enSession is ISEnterpriseSession)
				{
					ISEnterpriseSession session = (ISEnterpriseSession) enSession;
                    tokenMan = session.LogonTokenMgr;

                    // Ths JIRA CRRDC-304 changed createLogonTokenEx(null,...) to createLogonTokenEx("",...).
                    // Now 'null' is a valid value for the parameter but Desktop may not be ready for this.
                    enLogonToken = tokenMan.CreateLogonTokenEx("", LOGONTOKEN_VALIDMINUTES, LOGONTOKEN_VALIDNUMOFLOGONS);
				}
				else if (enSession is string) enLogonToken = (string) enSession;
			}
			catch (Exception except)
			{
				// Any failure while creating the token, COM errors included, comes back as a
				// session-not-initialized error, and the cause is kept as the inner exception.
				throw new EnterpriseSessionNotInitializedException(
                    ErrorMessageResourceManager.GetString("IDS_EXCEPTION_SESSIONNOTINITIALIZED"), except);
			}
  			finally
			{
				// Free the COM object
				if (tokenMan != null)
				{
					// The token manager is a COM object, so it is released at once instead of
					// waiting for the garbage collector.
					if (System.Runtime.InteropServices.Marshal.IsComObject(tokenMan)) System.Runtime.InteropServices.Marshal.ReleaseComObject(tokenMan);
					tokenMan = null;
				}
			}
			return enLogonToken;
		}

		/// <summary>
		/// Return an Enterprise Session based on the logon token/info that was passed from the user.
		/// Ask the SessionManager to logon with that token, and then return a pointer to the session.
		/// </summary>
		/// <param name="logon">The logon token/info as passed by the user.</param>
		/// <returns>An ISEnterpriseSession interface reference based on connecting to the Enterprise
		/// CMS through the use of the Session Manager.</returns>
		public ISEnterpriseSession GetEnterpriseSession(object logon)
		{
			// A null logon gives a null session, not an exception.
			if (logon == null) return null;
			else if (logon is ISEnterpriseSession) return (ISEnterpriseSession) logon;
			else
			{
				ISEnterpriseSession enSession = null;
				// it will either be a string or a ISCRPropertyBag
				string enLogonToken = null;
				ISCRPropertyBag propBag = null;
                
				if (logon is string) enLogonToken = (string) logon;
				else if (logon is ISCRPropertyBag)
				{
					propBag = (ISCRPropertyBag) logon;
					// we have to check for a ce_auth token - since this ability was added to 9.0
                    enLogonToken = (string)propBag[EromPropertyBagConstants.CE_TOKEN];
				}
				else   // error!
				{
					throw new EnterpriseLogonException(ErrorMessageResourceManager.GetString("IDS_EXCEPTION_BADENTERPRISELOGONINFO"), null); 
				}

                // A new session manager is created on every call and released in finally, so it is
                // never reused between logons.
                ISSessionMgr sessMan = new SessionMgrClass();
				try
				{
                    // this JIRA CRRDC-304 changed the if-statement precedence.
                    // This solves the issue when enLogonToken is null and we try to use proBag while it is also null.
                    if (enLogonToken != null && enLogonToken.Length > 0)
					{
                        // Token: So pass that into the SessionMgr LogonWithToken method
                        enSession = sessMan.LogonWithToken(enLogonToken);
					}
					else if (propBag != null)
					{
						// try to get the appropiate pieces of information from the propBag and use that - you should not
						// get here - there will be user:password:ce_apskey:ce_auth in the ce_tkn
						string ceUser = (string) propBag[EromPropertyBagConstants.CE_USERNAME];
						string auth = (string) propBag[EromPropertyBagConstants.CE_AUTH];
						string password = (string) propBag[EromPropertyBagConstants.CE_PASSWORD];
						string enCeAPS = (string)propBag[EromPropertyBagConstants.CE_SERVER];

                        // There is no place where we have a Cookie at this point, so just use the credentials
                        enSession = sessMan.Logon(ceUser,password,enCeAPS,auth);
					}
				}
				catch (Exception exep)
				{
					// Logon failures are wrapped, and the cause is kept as the inner exception.
					throw new EnterpriseLogonException(ErrorMessageResourceManager.GetString("IDS_EXCEPTION_ENTERPRISELOGONFAILED"), exep);
				}
				finally
				{
					if (sessMan != null)
					{
						if (System.Runtime.InteropServices.Marshal.IsComObject(sessMan)) System.Runtime.InteropServices.Marshal.ReleaseComObject(sessMan);
						sessMan = null;
					}
				}
				return enSession;
			}
		}

		public string GetURIFromInfoObject(object docID, ISEnterpriseSession enSession)
		{
			try
			{
				if (docID is ISInfoObject)
				{
					ISInfoObject infoObject = (ISInfoObject) docID;
					int siID = infoObject.ID;
					
					ISUserInfo userInfo = enSession.UserInfo;
					string cmsUser = null;
					string cmsAuth = null;
					// UserName and AuthenMethod are read but not used when building the address
					// below.
					if(userInfo != null)
					{
						cmsUser = userInfo.UserName;
						cmsAuth = userInfo.AuthenMethod;
					}
					
					string cmsAPS = enSession.APSName;
					StringBuilder enURI = new StringBuilder();
                    // Example result: with APS name "cms1" and object ID 42 the address ends in
                    // "@cms1/#42".
                    enURI.Append(SharedUtils.ENTERPRISE_SCHEME);
					enURI.Append('@');
					enURI.Append(cmsAPS);
					enURI.Append("/#"); // InfoObject instance
					enURI.Append(siID.ToString());

					return enURI.ToString();
				}
			}
			catch (Exception exep)
			{
				throw new EnterpriseSessionNotInitializedException("IDS_EXCEPTION_SESSIONNOTINITIALIZED", exep);
			}
			// Input that is not an info object gives null.
			return null;
		}
			
		/// <summary>
		/// Determines if the object is an InfoObject or not.
		/// </summary>
		/// <param name="docID">This is the object passed in.</param>
		/// <returns>true if it is an info object, false if not.</returns>
		public bool IsInfoObject(object docID)
		{
			return (docID is ISInfoObject);
		}
		
	
		/// <summary>
		/// Checks to see if the uri is latest instance, checks to see if there is a new instance, and opens that if there is
		/// </summary>
		/// <param name="docID">The uri or propertybag as passed into the RAS.</param>
		/// <param name="eSession">The enterprise session.</param>
		/// <returns>The changed docID (uri)</returns>
		public object UpdateLatestInstance(object docID, ISEnterpriseSession eSession)
		{
			string uri = null;
			if(docID is ISCRPropertyBag)
			{
				ISCRPropertyBag pbag = (ISCRPropertyBag) docID;
				uri = (string) pbag[EromPropertyBagConstants.DOCUMENT_PATH];

			} else if(docID is string) {
				uri = (string) docID;
			}

			if(uri == null)
				return docID;
			// The whole address is lower-cased, so the string or bag entry written back is
			// lower-case as well, even when no newer instance is found.
			uri = uri.ToLower(CultureInfo.InvariantCulture);
			if (uri.IndexOf("ceis://") != -1)
			{
				// Only addresses that contain ",latestinstance" are redirected; the marker and
				// everything after it are dropped.
				int latestIndex = uri.IndexOf(",latestinstance");
				if (latestIndex != -1)
				{
					string uriWithoutLatest = uri.Substring(0, latestIndex);
					latestIndex = uriWithoutLatest.IndexOf("/#");
					if (latestIndex != -1)
					{
                        int hiddenIndx = uriWithoutLatest.IndexOf("?");
                        if (hiddenIndx == -1)
                            hiddenIndx = uriWithoutLatest.Length;
                        string newURI = null;

						int siIndex = latestIndex + 2;
						int len = hiddenIndx - siIndex;
						string oldSiId = uriWithoutLatest.Substring(latestIndex + 2, len);
						// A non-numeric ID throws FormatException here, outside the try block
						// below, so the exception reaches the caller.
						int originalID =  int.Parse(oldSiId);
						
						//try to find the latest instance (could throw exception??)
						try
						{
							ISInfoStore infoStore = (ISInfoStore) eSession.get_Service("", "InfoStore");
							ISInfoObjects infoObjects = infoStore.Query("SELECT SI_LAST_SUCCESSFUL_INSTANCE_ID "
                                    + " FROM CI_INFOOBJECTS WHERE SI_ID = " + oldSiId);
							if (infoObjects != null && infoObjects.Count > 0)
							{
								// The COM collection is indexed from 1, so this is the first
								// result.
								ISInfoObject latestObject = (ISInfoObject) infoObjects[1];
								ISProperty latestChild;
								try
								{
									latestChild = ((ISProperties) latestObject.Properties)[CePropertyID.SI_LAST_SUCCESSFUL_INSTANCE_ID];
								}
								catch (System.Runtime.InteropServices.COMException exp)
								{
									//ack... this is pretty bad, expensive at best
									// the correct behavior is to return null from the above method.
									if (exp.ErrorCode == ENTERR_ITEM_NOT_FOUND_INT_COLLECTION)
									{
										// if we got the exception go to the original logic.
										newURI = uriWithoutLatest;
										return (docID is ISCRPropertyBag) ? docID : uriWithoutLatest;
									}
									throw;
								}
								{
									int latestChildSiId = (int) latestChild.Value;
									string childID = latestChildSiId.ToString();
									StringBuilder urib =  new StringBuilder(uriWithoutLatest);
									// Only the ID span is replaced, so matching digits elsewhere
									// in the address, such as in the server name, stay as they
									// are.
									urib.Replace(oldSiId,childID,siIndex,len);
									newURI = urib.ToString();
								}
							}
						}
						catch (Exception exp)
						{
							// just chew this exception, we'll end up opening the original document
							// which we'd have to anyway for permissions reasons.
						}
						finally 
						{
							//update the URI to be the latest instance
							if (newURI != null)
							{
								// A property bag is updated in place and the same object is
								// returned; a string input is replaced by the new address.
								if(docID is ISCRPropertyBag)
								{
									ISCRPropertyBag pbag = (ISCRPropertyBag) docID;
									pbag[EromPropertyBagConstants.DOCUMENT_PATH] = newURI;

								} else {
									docID = newURI;
								}
							}
						}
					}
				}
			}
			return docID;
		}
	}
}
