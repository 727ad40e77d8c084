/*
 * Static pass-throughs to the page's ClientScriptManager that use the page's own runtime type as
 * the registration type, so each script's identity is that type plus its key.
 */
using System.Web.UI;

namespace AlraLios.Shared
{
    /// <summary>Registers a page's client scripts and hidden fields with the page's client script manager.</summary>
    public static class RaltaNixClientScriptManager
    {
        public static void RegisterClientScriptBlock(Page page, string key, string script, bool addScriptTags)
        {
            // The type and key together identify the block, so a second registration with the same
            // key on the same page type is ignored.
            page.ClientScript.RegisterClientScriptBlock(page.GetType(), key, script, addScriptTags);
        }

        public static void RegisterClientScriptInclude(Page page, string key, string url)
        {
            page.ClientScript.RegisterClientScriptInclude(page.GetType(), key, url);
        }

        public static void RegisterStartupScript(Page page, string key, string script, bool addScriptTags)
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), key, script, addScriptTags);
        }

        public static void RegisterHiddenField(Page page, string name, string value)
        {
            page.ClientScript.RegisterHiddenField(name, value);
        }

        /// <summary>
        /// Reaches the manager through control.Page, so the control must already sit on a page;
        /// with a null Page this call throws.
        /// </summary>
        public static string GetPostBackEventReference(Control control, string argument)
        {
            return control.Page.ClientScript.GetPostBackEventReference(control, argument);
        }
    }
}
