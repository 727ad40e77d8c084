/*
 * Base for the design-time renderers: it loads one HTML template per instance from the resource
 * named by the subclass and fills the image folder placeholders. The subclass then replaces more
 * placeholder keys in the same string. Replacement is destructive, so once a key has been filled
 * it is gone from that instance's template.
 */
using System;

namespace AlraLios.Web.DesignTimeRender {
internal abstract class DesignTimeRendererBase
{
  #region private variable
  private string m_template;
  #endregion

  #region constructor

  public DesignTimeRendererBase()
  {
    // The abstract call runs the subclass override from this constructor. The overrides return
    // instance fields, which are already set because C# runs field initializers before base
    // constructor bodies.
    m_template = DesignTimeHelper.ReadHtmlResource(GetHTMLResourceName());

    UpdateTemplateImagesFolder();
  }

  private void UpdateTemplateImagesFolder()
  {
    UpdateTemplate(KEY_CRV_IMAGE_FOLDER, DesignTimeHelper.CrvImagePath);
    UpdateTemplate(KEY_DHTMLLIB_IMAGE_FOLDER, DesignTimeHelper.DhtmlLibImagePath);
  }
  #endregion

  #region abstract functions

  /// <summary>
  /// Returns the HTML resource name of derived design-time renderer class.
  /// </summary>
  protected abstract string GetHTMLResourceName();

  #endregion

  #region protected properties and functions

  protected string Template {
    get { return m_template; }
    set { m_template = value; }
  }
  // KEYS
  protected readonly string KEY_CRV_IMAGE_FOLDER = "{CRV_IMAGE_FOLDER}";
  protected readonly string KEY_DHTMLLIB_IMAGE_FOLDER = "{DHTMLLIB_IMAGE_FOLDER}";
  private readonly string DISPLAY_NONE = "none";
  private readonly string DISPLAY_BLOCK = "block";
  private readonly string DISPLAY_TABLE_CELL = "table-cell";


  /// <summary>
  /// Replaces every occurrence of key; does nothing when the template is null.
  /// </summary>
  protected void UpdateTemplate(string key, string value)
  {
    if (Template != null)
      Template = Template.Replace(key, value);
  }

  protected void UpdateTemplate(string key, int value)
  {
    UpdateTemplate(key, value.ToString());
  }

  /// <summary>
  /// Unit.ToString includes the unit, so a 650 pixel width becomes "650px", while the int overload
  /// writes a bare "650".
  /// </summary>
  protected void UpdateTemplate(string key, System.Web.UI.WebControls.Unit value)
  {
    UpdateTemplate(key, value.ToString());
  }

  /// <summary>
  /// Show/hide the element that has the given key by replacing the element's display style with "block" or "none".
  /// </summary>
  protected void SetElementDisplay(string elementKey, bool isDisplayed)
  {
    string display = isDisplayed ? DISPLAY_BLOCK : DISPLAY_NONE;
    UpdateTemplate(elementKey, display);
  }
  #endregion
}
}
