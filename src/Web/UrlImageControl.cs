/*
 * Provides image controls for a viewer toolbar. In OnPreRender, UrlImageControl sets onclick and
 * rollover attributes. Its default onclick registers a getUrl script once per page; the script
 * opens a new window on the current request URL with the control id and form name appended.
 * PrintButton and ExportButton replace that onclick with a plain postback and bubble a "Print" or
 * "Export" CommandEventArgs up to their containers. ToolbarLogo renders its image inside the link,
 * and ToolbarButton is an ImageButton with the same rollover swap.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using AlraLios.Shared;

namespace AlraLios.Web
{
	internal abstract class UrlImageControl :
		System.Web.UI.WebControls.Image, IPostBackEventHandler, INamingContainer
	{
		public UrlImageControl()
		{
		}

		private string m_sImageOverUrl = null;

		public string ImageOverUrl
		{
			get
			{
				return m_sImageOverUrl;
			}
			set
			{
				m_sImageOverUrl = value;
			}
		}

		public abstract void RaisePostBackEvent(String eventArgument);

		/// <summary>
		/// getUrl decodes the page URL, then appends '?' if it has no query or '&amp;' if it does,
		/// followed by controlID, '&amp;' and formName; "a.aspx?x=1" becomes
		/// "a.aspx?x=1&amp;id&amp;form".
		/// </summary>
		const string GET_URL_SCRIPT =
			"\r\n" + 
			"    <script language=\"javascript\">\r\n" +
			"        <!--\r\n" +
			"        function getUrl(htmlPageUrl, controlID, formName) {\r\n" +
			"            htmlPageUrl = decodeURIComponent(htmlPageUrl);\r\n" +
			"            window.open(htmlPageUrl + (htmlPageUrl.indexOf('?') < 0 ? '?' : '&') + controlID + '&' + formName);\r\n" +
			"        }\r\n" +
			"        // -->\r\n" +
			"    </script>\r\n";
		
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			setOnClickAttribute();
			setOnMouseOverAttribute();
			setOnMouseOutAttribute();
		}

		protected virtual void setOnClickAttribute()
		{
			// Registration is keyed by "clientGetUrlScript", so the block is emitted once even
			// when several of these controls render.
			if (!Page.ClientScript.IsClientScriptBlockRegistered("clientGetUrlScript")) 
				Page.ClientScript.RegisterClientScriptBlock(GetType(), "clientGetUrlScript", GET_URL_SCRIPT);

			// Each of the three values goes through SharedUtils.Encode before being placed inside
			// single-quoted script arguments.
			StringBuilder sb = new StringBuilder();
			sb.Append("javascript:getUrl('");
			sb.Append(SharedUtils.Encode(getRequestUrl()));
			sb.Append("', '");
			sb.Append(SharedUtils.Encode(UniqueID));
			sb.Append("', '");
			sb.Append(SharedUtils.Encode(getFormName()));
			sb.Append("')");
			
			((IAttributeAccessor)this).SetAttribute("onclick", sb.ToString());
		}

		protected virtual void setOnMouseOverAttribute()
		{
			// The hover image is swapped in only when ImageOverUrl is set; onmouseout below
			// restores ImageUrl.
			if (m_sImageOverUrl != null && m_sImageOverUrl.Length > 0)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("this.src='");
				sb.Append(m_sImageOverUrl);
				sb.Append("'");
				((IAttributeAccessor)this).SetAttribute("onmouseover", sb.ToString());
			}
		}

		protected virtual void setOnMouseOutAttribute()
		{
			if (ImageUrl != null && ImageUrl.Length > 0)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("this.src='");
				sb.Append(ImageUrl);
				sb.Append("'");	
				((IAttributeAccessor)this).SetAttribute("onmouseout", sb.ToString());
			}
		}

		protected string getFormName()
		{
			// Walks up from Parent to the first HtmlForm and returns null if none is found; Parent
			// is read on the first pass, so the control must have one.
			Control parent = Parent;
			do
			{
				if (parent is HtmlForm)
				{
					return ((HtmlForm)parent).Name;
				}
				parent = parent.Parent;
			}
			while (parent != null);

			return null;
		}

		protected string getRequestUrl()
		{
			// Walks up the same way to the containing Page and returns its full request URL, or
			// null if no Page is found.
			Control parent = Parent;
			do
			{
				if (parent is System.Web.UI.Page)
				{
					return ((System.Web.UI.Page)parent).Request.Url.ToString();
				}
				parent = parent.Parent;
			}
			while (parent != null);

			return null;
		}


	}

	internal class PrintButton : UrlImageControl
	{
		public PrintButton(){}
    
		public override void RaisePostBackEvent(string eventArgument)
		{
			// The postback is raised as a "Print" command and bubbled to the containers, which
			// decide what printing means.
			System.Web.UI.WebControls.CommandEventArgs ceArgs = new System.Web.UI.WebControls.CommandEventArgs("Print", eventArgument);
			RaiseBubbleEvent(this, ceArgs);
		}

		protected override void setOnClickAttribute()
		{
			// Replaces the getUrl script with a direct postback to this control using an empty
			// argument.
			StringBuilder sb = new StringBuilder();
			sb.Append("javascript:");
			sb.Append(Page.GetPostBackEventReference(this,""));
			((IAttributeAccessor)this).SetAttribute("onclick", sb.ToString());
		}

	}

	internal class ExportButton : UrlImageControl
	{
		public ExportButton(){}
		
		public override void RaisePostBackEvent(String eventArgument)
		{
			System.Web.UI.WebControls.CommandEventArgs ceArgs = new System.Web.UI.WebControls.CommandEventArgs("Export", eventArgument);
			RaiseBubbleEvent(this, ceArgs);
		}

		protected override void setOnClickAttribute()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("javascript:");
			sb.Append(Page.GetPostBackEventReference(this,""));
			((IAttributeAccessor)this).SetAttribute("onclick", sb.ToString());
		}

	}

	internal class ToolbarLogo : System.Web.UI.WebControls.HyperLink
	{
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// Renders only a child image: ToolTip is copied over and Text becomes its alternate
			// text. With no ImageUrl the link has no content, and Text is never shown as plain
			// text.
			if ( ImageUrl.Length > 0 )
			{
				System.Web.UI.WebControls.Image logoImage = new System.Web.UI.WebControls.Image();
				logoImage.ImageUrl = ImageUrl;

				if (this.ToolTip.Length != 0)
					logoImage.ToolTip = this.ToolTip;

				if ( this.Text.Length != 0 )
					logoImage.AlternateText = this.Text;

				logoImage.RenderControl(writer);
			}
		}
	}

	internal class ToolbarButton : System.Web.UI.WebControls.ImageButton
	{
		public ToolbarButton(){}

		private string m_sImageOverUrl = null;

		public string ImageOverUrl
		{
			get
			{
				return m_sImageOverUrl;
			}
			set
			{
				m_sImageOverUrl = value;
			}
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// Fix issue: ImageUrl could only be set, when ImageButton
			// is embedded in a form. Here we set the value first, then 
			// blank it in order to include the attribute, but not the 
			// value in it's rendered text
			writer.AddAttribute(HtmlTextWriterAttribute.Src, this.ImageUrl);
			string tmp = ImageUrl;
			ImageUrl = "";
			base.AddAttributesToRender(writer);
			// ImageUrl is restored after the base call, so the onmouseout handler below and later
			// renders still see the real value.
			ImageUrl = tmp;

			if (m_sImageOverUrl != null && m_sImageOverUrl.Length > 0)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("this.src='");
				sb.Append(m_sImageOverUrl);
				sb.Append("'");

				writer.AddAttribute("onmouseover", sb.ToString());			
			}
			if (this.ImageUrl != null && this.ImageUrl.Length > 0)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("this.src='");
				sb.Append(this.ImageUrl);
				sb.Append("'");
				
				writer.AddAttribute("onmouseout", sb.ToString());			
			}
		}
	}
}
