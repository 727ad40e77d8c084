/*
 * Loads one embedded HTML template per renderer instance and fills it by replacing placeholder
 * keys with values; subclasses name the resource and call UpdateTemplate before returning
 * Template. The constructor reads the resource and substitutes the two image-folder keys right
 * away, so templates can use them without subclass code. Each replacement rewrites m_template in
 * place and String.Replace swaps every occurrence, so once a key is replaced it is gone and a
 * later call with that key on the same instance changes nothing.
 */
using System;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using log4net;
using AlraLios.Shared;

namespace AlraLios.Web.DesignTimeRender
{
    internal abstract class DesignTimeRendererBase
    {
        private string m_template;

        protected abstract string GetHTMLResourceName();
        
        protected readonly string KEY_CRV_IMAGE_FOLDER = "{CRV_IMAGE_FOLDER}";

        protected readonly string KEY_DHTMLLIB_IMAGE_FOLDER = "{DHTMLLIB_IMAGE_FOLDER}";

        private readonly string DISPLAY_NONE = "none";

        private readonly string DISPLAY_BLOCK = "block";

        private readonly string DISPLAY_TABLE_CELL = "table-cell";

        /// <summary>
        /// GetHTMLResourceName runs here, before any subclass constructor body; it works because
        /// subclass field initializers such as RESOURCE_NAME run before the base constructor.
        /// </summary>
        public DesignTimeRendererBase()
        {
            // Reads the HTML Template.
            m_template = DesignTimeHelper.ReadHtmlResource(GetHTMLResourceName());

            // Updates the common resources image folders.
            UpdateTemplateImagesFolder();
        }


        private void UpdateTemplateImagesFolder()
        {
            UpdateTemplate(KEY_CRV_IMAGE_FOLDER, DesignTimeHelper.CrvImagePath);
            UpdateTemplate(KEY_DHTMLLIB_IMAGE_FOLDER, DesignTimeHelper.DhtmlLibImagePath);
        }

        protected string Template
        {
            get { return m_template; }
            set { m_template = value; }
        }

        protected void UpdateTemplate(string key, string value)
        {
            if (Template != null)
                Template = Template.Replace(key, value);
        }

        protected void UpdateTemplate(string key, int value)
        {
            UpdateTemplate(key, value.ToString());
        }

        protected void UpdateTemplate(string key, Unit value)
        {
            UpdateTemplate(key, value.ToString());
        }

        protected void SetElementDisplay(string elementKey, bool isDisplayed)
        {
            string displayValue = isDisplayed ? DISPLAY_BLOCK : DISPLAY_NONE;
            UpdateTemplate(elementKey, displayValue);            
        }
    }
}
