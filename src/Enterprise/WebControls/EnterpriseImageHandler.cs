using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise.WebControls
{
	using Utilities = AlraLios.Enterprise.Utils.Utilities;
	/// <summary>
	/// This image handler class provides a convenient mechanism for acquiring
	/// InfoObject images:  <see cref="CePictureState">CePictureState</see>.<see cref="CePictureState.cePictureHTMLIcon">HTMLIcon</see>,
	/// <see cref="CePictureState">CePictureState</see>.<see cref="CePictureState.cePictureThumbnail">Thumbnail100x100</see>, and
	/// <see cref="CePictureState">CePictureState</see>.<see cref="CePictureState.cePictureCategoryIcon">CategoryIcon</see>.
	/// Although it is possible for derived classes to add their own set of image-types
	/// handling capability, there's no actually need to do so.
	/// 
	/// The image handler retrieves the image from cache; if image is not in the cache,
	/// image handler retrieves the pictures from the database and inserts it in cache.
	/// If image-handler is not able to retrieve the image from cache or database, a
	/// default icon/thumbnail will be used.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class EnterpriseImageHandler : IHttpHandler, IRequiresSessionState
	{
		// Image type MIME types we're using.
		private const string MIME_TYPE_GIF = "image/gif";
		private const string MIME_TYPE_JPEG = "image/jpeg";

		// The system ASP.Net resource containing all this logic (ignoring assembly's namespace)
		internal const string ASPX_HTTPHANDLER_NAME = "EnterpriseImageHandler.aspx";

		// Name of parameter which will store the requested image-types
		private const string IMAGE_TYPE_PARAM   = "state";
		
		// Name of parameter which will store the token GUID of the picture we want.
		private const string IMAGE_TOKEN_PARAM = "token";

		// Name of parameter which will store the identity ID.
		private const string IDENTITY_ID_PARAM = "identity";

		// Name of parameter which will store the InfoObject ID; only used with HTML icons
		private const string ITEM_ID_PARAM = "item";

		// Queried trace switch we use to do trace cache_removes.
		private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(EnterpriseImageHandler).FullName, "traces Business Objects EnterpriseImageHandler");

		// Category portion of the "cause" (where) we'll trace...
		private static readonly string _traceCategory = String.Format("({0})", _traceSwitch.DisplayName);

		// Queried Boolean switch that determines if we should log cache notifications.
		private static bool TraceCacheRemove { get { return _traceSwitch.TraceInfo; } }

		/// <summary>
		/// Explicit public default constructor.
		/// </summary>
		public EnterpriseImageHandler() : base()
		{
		}


		/// <summary>
		/// Returns the URL (as a relative string fragment) of the resource handler providing a thumbnail or HTML icon for an Enterprise InfoObject.
		/// The HTML icon for general InfoObject types (i.e., object type, but not category collapsed/expanded icons).
		/// </summary>
		/// <param name="imageType">
		/// The image-type (<see cref="CePictureState">CePictureState</see>.<see cref="CePictureState.cePictureHTMLIcon">HTMLIcon</see> or
		/// <see cref="CePictureState">CePictureState</see>.<see cref="CePictureState.cePictureThumbnail">Thumbnail100x100</see>).
		/// </param>
		/// <param name="imageToken">
		/// Token of the picture (not identity) we want.  We cache the picture using this token.
		/// </param>
		/// <param name="identityID">
		/// The ID of the identity we want to use when requesting information from the Enterprise system.
		/// </param>
		/// <param name="itemID">
		/// Optional ID of the InfoObject we want the picture for.  This is only needed for
		/// HTML icons.  It allows use to requery and make sure the property type has not changed
		/// for the entity; this condition arises with folders, for example.
		/// </param>
		/// <returns>
		/// Returns the URL (as a relative string fragment) of the resource handler providing
		/// access to the picture.
		/// </returns>
		internal static string getImageUrl(CePictureState imageType, string imageToken, string identityID, string itemID)
		{
			// Set up the parameters...
			StringBuilder buf = new StringBuilder();
			// Builds "EnterpriseImageHandler.aspx?state=<n>&token=<t>&identity=<i>", with the
			// picture type written as its short value so ProcessRequest can read it back with
			// Int16.Parse. Token and identity are written as given, without URL encoding.
			buf.AppendFormat("{0}?{1}={2}&{3}={4}&{5}={6}",
									ASPX_HTTPHANDLER_NAME, IMAGE_TYPE_PARAM, (short)imageType,
									IMAGE_TOKEN_PARAM, imageToken,
									IDENTITY_ID_PARAM, identityID);

			// The item parameter is added only when present, so a thumbnail URL has three
			// parameters and an HTML-icon URL has four.
			if (itemID != null && itemID.Length > 0)
				buf.AppendFormat("&{0}={1}", ITEM_ID_PARAM, itemID);

			return buf.ToString();
		}


		/// <summary>
		/// Method returns the key we use to uniquely identify a non-default picture in
		/// cache.  We use this key to insert or retrieve pictures.
		/// </summary>
		/// <param name="imageType">
		/// Picture type we want.
		/// </param>
		/// <param name="imageToken">
		/// Token of the picture we want.
		/// </param>
		/// <returns>
		/// Returns the cache key.
		/// </returns>
		private static string buildCacheKey(CePictureState imageType, string imageToken)
		{
			// The key joins the enum name and the token, for example
			// "cePictureThumbnail100x100_abc". The identity is not part of the key, so every
			// identity shares one cached copy per picture.
			return String.Format("{0}_{1}", imageType.ToString(), imageToken);
		}


		/// <summary>
		/// Method returns the key we use to uniquely identify the default picture of this type in
		/// cache.  We use this key to insert or retrieve pictures.
		/// </summary>
		/// <param name="isHtmlIcon">
		/// Whether we want an HTML icon or a thumbnail.
		/// </param>
		/// <returns>
		/// Returns the cache key.
		/// </returns>
		private static string buildDefaultCacheKey(bool isHtmlIcon)
		{
			// Default pictures get keys of their own ("ce_default_icon" or
			// "ce_default_thumbnail"), so every failed lookup of one type reuses a single cached
			// entry.
			return String.Format("ce_default_{0}", isHtmlIcon? "icon" : "thumbnail");
		}


		/// <summary>
		/// Method retrieves picture from InfoStore (and caches it) or from the cache.
		/// </summary>
		/// <param name="imageType">
		/// The image-type (<see cref="CePictureState">CePictureState</see>.<see cref="CePictureState.cePictureHTMLIcon">HTMLIcon</see> or
		/// <see cref="CePictureState">CePictureState</see>.<see cref="CePictureState.cePictureThumbnail">Thumbnail100x100</see>).
		/// </param>
		/// <param name="imageToken">
		/// Token of the picture (not identity) we want.  We cache the picture using this token.
		/// </param>
		/// <param name="identityID">
		/// The ID of the identity we want to use when requesting information from the Enterprise system.
		/// </param>
		/// <param name="itemID">
		/// Optional ID of the InfoObject we want the picture for.  This is only needed for
		/// HTML icons.  It allows use to requery and make sure the property type has not changed
		/// for the entity; this condition arises with folders, for example.
		/// </param>
		/// <returns>
		/// Returns byte[] for requested image type. Returns null otherwise.
		/// </returns>
		private static byte[] getImageData(CePictureState imageType, string imageToken,
												string identityID, string itemID)
		{
			Cache currentCache;

			try
			{
				// Everything below, including the cache and session reads, is inside the outer
				// try. Any exception therefore ends as a null result and never reaches the
				// response.
				currentCache = HttpContext.Current.Cache;

				HttpSessionState currentSession = HttpContext.Current.Session;

				//
				// determine the type of picture we'll serve
				//
				bool isHtmlIcon = Utilities.IsHtmlIcon(imageType);

				// The cache is checked before the identity, so a cached picture is served even
				// when this session does not hold the identity named in the request.
				string cacheKey = buildCacheKey(imageType, imageToken);

				//
				// look first in cache from a previous hit on this server
				//
				byte[] im = (currentCache[cacheKey] as byte[]);

				// found it
				if (im != null)
					return im;

				//
				// if not in cache look in the database....
				//

				// get identity
				IdentityState identity = Identity.GetStoredState(currentSession, identityID);
				// An identity that is not stored in this session gives no picture, and no default
				// picture is used in that case.
				if (identity == null)
					return null;

				// get InfoStore
				InfoStore boss = identity.InfoStore;
				if (boss == null)
					return null;

				//
				// build bound (where) query for an infoobject given the image type and ID
				//
				string propsToRetrieve = null;
				string queryConstraint = null;

				// if the image-type is an HTML icon, we need to query on ID
				if (isHtmlIcon)
				{
					// An HTML icon is looked up by item ID, because the token alone does not show
					// that the object's type is unchanged. A thumbnail is looked up by GUID.
					propsToRetrieve = "SI_ID";
					queryConstraint = EnterpriseQuery.ValueConstraint("SI_ID", itemID, false);
				}

				// otherwise ,we're fetching thumbnails and we need to query by token
				else
				{
					propsToRetrieve = String.Format("{0},{1}", "SI_FILES", "SI_TURNONTHUMBNAIL");
					queryConstraint = EnterpriseQuery.ValueConstraint("SI_GUID", imageToken, true);
				}

				// build the query
				// -1 (CE_MAX_ROWS) tells the SDK to return all rows in the table, not bound rows!
				EnterpriseQuery query = new EnterpriseQuery("CI_INFOOBJECTS", propsToRetrieve, -1, false, queryConstraint, null);

				// execute it
				InfoObject io = null;
				// The collection is disposed as soon as the single object has been taken out of
				// it. The object is disposed separately after GetPicture.
				using (InfoObjects queriedInfoObjects = query.Execute(boss, _traceCategory))
				{
					// The collection is indexed from 1, so this reads the first row the query
					// returns.
					io = queriedInfoObjects[1];
				}

				// nothing return..?
				if (io == null)
					return null;

				//
				// read in picture value...
				//
				TimeSpan slidingExpiration = Cache.NoSlidingExpiration;
                // These defaults are kept when caching. Only the path actually taken below changes
                // one of them.
                CacheItemPriority cachePriority = CacheItemPriority.Default;
                try
				{
					using (io)
						im = (io.GetPicture(imageType) as byte[]);

					// This prevents any later code from using the object after it has been
					// disposed.
					io = null;

					// an HTML icon gets a high priority; a thumbnail expires after a day if not used
					if (isHtmlIcon)
						cachePriority = CacheItemPriority.High;
					else
						slidingExpiration = new TimeSpan(1, 0, 0, 0);	// expire after a day, if not used
				}

				// exeception thrown most likely on a folder for a getPicture(CePictureHTMLIcon)
				// so we will try to give a default HTML icon
				catch (System.Runtime.InteropServices.COMException)
				{
					// look in cache first...
					cacheKey = buildDefaultCacheKey(isHtmlIcon);

					// When the real picture cannot be read, the shared default is cached under the
					// default key, not under the token key. The next request for this token will
					// therefore query the store again.
					im = (currentCache[cacheKey] as byte[]);
					if (im != null)
						return im;

					// if not there, fetch default icon from assembly resource and cache it
					im = Utilities.GetImageResource((isHtmlIcon? "content.default_icon.gif" : "content.default_thumbnail.jpg"));

					// give a much higher priority to a default picture
					cachePriority = CacheItemPriority.High;
				}

				// give up...nothing to render
				if (im == null)
					return null;

				// cache picture value; with optional callback delegate if we're checking
				// for cache notifications.
				CacheItemRemovedCallback cacheNotification = null;
				// The removal callback is attached only when the trace switch is at Info level or
				// higher.
				if (TraceCacheRemove == true)
					cacheNotification = new CacheItemRemovedCallback(cacheRemoveCallback);

				// Insert replaces any entry with the same key. Two requests that miss the cache at
				// the same moment both query the store, and the later insert wins.
				currentCache.Insert(cacheKey, im, null, Cache.NoAbsoluteExpiration,
											slidingExpiration, cachePriority, cacheNotification);

				// return data to the client...
				return im;
			}
			catch(Exception)
			{
			}

			// Reached only after an exception was swallowed. The caller then writes an empty
			// response.
			return null;
		}


		/// <summary>
		/// Callback method called when cache items are removed from our cache.  This
		/// callback is only registered if we're tracing cache notifications.
		/// </summary>
		/// <param name="key">
		/// Key removed.
		/// </param>
		/// <param name="value">
		/// Value removed.
		/// </param>
		/// <param name="reason">
		/// The reason it was removed.
		/// </param>
		private static void cacheRemoveCallback(string key, object value, CacheItemRemovedReason reason)
		{
		}


		#region IHttpHandler method implementations

		/// <summary>
		/// Called to process incoming http requests.
		/// </summary>
		/// <param name="context">
		/// The HttpContext for the current request.
		/// </param>
		void IHttpHandler.ProcessRequest(HttpContext context)
		{
			HttpRequest request = context.Request;
			HttpResponse response = context.Response;

			//
			// retrieve picture type
			//

			// missing?
			string imageType = request.Params[ IMAGE_TYPE_PARAM ];
			// The parameter name is passed as the exception message, and "context" as the
			// parameter name.
			if (imageType == null || imageType.Length <= 0)
				throw new ArgumentException( IMAGE_TYPE_PARAM, "context" );

			// Int16.Parse throws on input that is not numeric or is out of range. The cast itself
			// accepts any short, which is why the next check is needed.
			CePictureState pictureType = (CePictureState)Int16.Parse(imageType);

			// only HTML icons and Thumbnails are valid
			bool isHtmlIcon = Utilities.IsHtmlIcon(pictureType);
			// Only HTML-icon and 100x100-thumbnail types are served. Category icons and every
			// other value are rejected here.
			if (!isHtmlIcon && pictureType != CePictureState.cePictureThumbnail)
				throw new ArgumentException("", "context");


			//
			// retrieve token GUID
			//

			// missing?
			string imageToken = request.Params[ IMAGE_TOKEN_PARAM ];
			if (imageToken == null || imageToken.Length <= 0)
				throw new ArgumentException( IMAGE_TOKEN_PARAM, "context" );


			//
			// retrieve identity ID
			//

			// missing?
			string identityID = request.Params[ IDENTITY_ID_PARAM ];
			if (identityID == null || identityID.Length <= 0)
				throw new ArgumentException( IDENTITY_ID_PARAM, "context" );


			//
			// get and validate the infoobject ID
			// validations will be different depending on if we have an HTML icon or a thumbnail
			//
			string itemID = request.Params[ ITEM_ID_PARAM ];
			// The item ID is required only for HTML icons, because getImageData queries icons by
			// SI_ID.
			if (isHtmlIcon)
				if (itemID == null || itemID.Length <= 0)
					throw new ArgumentException( ITEM_ID_PARAM, "context" );


			//
			// fetch picture data from cache or the InfoStore
			//
			byte[] im = getImageData(pictureType, imageToken, identityID, itemID);
			// A null result leaves the response empty, with no content type and the default
			// status.
			if (im == null)
				return;

			//
			// render the image
			//
			response.ContentType = isHtmlIcon? MIME_TYPE_GIF : MIME_TYPE_JPEG;
			// The MIME type is chosen from the requested kind, not from the actual bytes. Icons
			// are labelled GIF and thumbnails JPEG, which matches the default resource files.
			response.BinaryWrite( im );
		}


		/// <summary>
		/// Determines if instances of this type can be pooled.  Our type cannot.
		/// We remain stateless, however, and reside in process in the ASP.Net application.
		/// </summary>
		bool IHttpHandler.IsReusable
		{
			// Returning false makes ASP.NET create a new handler for every request.
			get { return false; }
		}

		#endregion
	}
}
