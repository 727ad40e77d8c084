/*
 * Builds the design-time preview of the group tree. It fetches drill-down data from the report
 * agent, writes one div per top-level group into a string, and places that markup, a CSS class and
 * the custom style text into the GroupTree.html template. Only the root's direct subgroups are
 * rendered; deeper levels show only as a plus image on nodes that have children. Any missing link
 * in the chain from report agent to subgroup list yields an empty tree rather than an error.
 */
using System;
using System.IO;
using System.Text;

using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;

namespace AlraLios.Web.DesignTimeRender {
internal class GroupTreeDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer {
  private readonly string RESOURCE_NAME = "GroupTree.html";
  private readonly string KEY_CLASS_NAME = "{CLASS_NAME}";
  private readonly string KEY_CUSTOM_STYLES = "{CUSTOM_STYLES}";
  private readonly string KEY_GROUP_TREE_NODES = "{GROUP_TREE_NODES}";

  protected override string GetHTMLResourceName()
  {
    return RESOURCE_NAME;
  }

  /// <summary>
  /// Returns null for a component that is not a GroupTree, and the template with an empty node list
  /// when there is no tree data.
  /// </summary>
  public string GetHTML(AlraLios.Web.Components.IViewerComponent component)
  {
    AlraLios.Web.Components.GroupTree groupTree = component as AlraLios.Web.Components.GroupTree;
    if (groupTree == null)
      return null;

    string treeNodesMarkup = RenderGroupTreeItems(groupTree);

    // An empty CssClass falls back to the "groupTree" class.
    string className = groupTree.CustomStyle.CssClass;
    if (className.Length == 0)
      className = "groupTree";

    UpdateTemplate(KEY_CLASS_NAME, className);
    UpdateTemplate(KEY_CUSTOM_STYLES, ViewerGlobal.GetVisualStyleInText(groupTree.CustomStyle));
    UpdateTemplate(KEY_GROUP_TREE_NODES, treeNodesMarkup);

    return Template;
  }

  /// <summary>
  /// Without a custom images folder the icon is taken from the parent of the dhtmllib skin folder
  /// via "..\plus.gif"; otherwise GetIconUrl combines the custom folder with the file name.
  /// </summary>
  protected string GroupTreeDrillDownImagePath(AlraLios.Web.Components.GroupTree tree)
  {
    if (tree.ImagesFolderUrl == null || tree.ImagesFolderUrl.Length == 0)
      return DesignTimeHelper.DhtmlLibImagePath + "..\\plus.gif";
    else
      return ViewerGlobal.GetIconUrl(tree.ImagesFolderUrl, "plus.gif");
  }

  private string RenderGroupTreeItems(AlraLios.Web.Components.GroupTree groupTree)
  {
    AlraLios.Web.Components.ViewerContainer viewerContainer = groupTree.ViewerContainer;

    AlraLios.Web.Components.ReportAgent report = viewerContainer.ReportAgentBase as AlraLios.Web.Components.ReportAgent;

    if (report == null)
      return string.Empty;

    if (report.ReportSource == null)
      return string.Empty;

    // HtmlTextWriter holds attributes and style attributes until the next RenderBeginTag, so each
    // Add call below must come before the tag it belongs to.
    StringWriter strWriter = new StringWriter();
    System.Web.UI.HtmlTextWriter strWriters;
    strWriters = new System.Web.UI.HtmlTextWriter(strWriter);

    AlraLios.Shared.SimpleStyle customStyle = groupTree.CustomStyle;
    // Get drill-down data before this call.  See ReportAgent.CreateTotaller() comment.
    report.GetTotaller(1);
    TotallerTree totallerTree = report.TotallerTree;

    if (totallerTree == null)
      return string.Empty;

    TotallerTreeNode rootNode = totallerTree.TreeRoot;

    if (rootNode == null)
      return string.Empty;

    TotallerTreeNodes totallerTreeNodes = rootNode.SubGroupNodes;

    if (totallerTreeNodes == null)
      return string.Empty;

    for (int i = 0; i < totallerTreeNodes.Count; ++i)
    {
      TotallerTreeNode totallerTreeNode = totallerTreeNodes[i];
      if (totallerTreeNode != null)
      {
        // The id uses the loop index, so a skipped null node leaves a gap, e.g. _CWTWe_0 then
        // _CWTWe_2.
        strWriters.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Id, "_CWTWe_" + i);
        strWriters.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, "trElt");
        strWriters.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Div);

        // The plus image is drawn only for nodes with children; leaf nodes get no expander.
        if (totallerTreeNode.NumberOfChildren > 0)
        {
          strWriters.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, "trPlus");
          strWriters.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Src, GroupTreeDrillDownImagePath(groupTree));
          strWriters.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Img);
          strWriters.RenderEndTag();
        }

        // The same custom style is written inline on every node's span, on top of the treeNormal
        // class.
        strWriters.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, "treeNormal");

        System.Web.UI.WebControls.FontInfo fontInfo = customStyle.Font;
        // A non-empty Name gates the family list, which then joins all of Names with commas, e.g.
        // "Arial,Verdana".
        if (fontInfo.Name != null && fontInfo.Name.Length > 0)
        {
          System.Text.StringBuilder fontNames = new StringBuilder();
          string[] names = customStyle.Font.Names;
          for (int j = 0; j < names.Length; j++)
          {
            fontNames.Append(names[j]);
            if (j != names.Length - 1)
              fontNames.Append(",");
          }
          if (fontNames.ToString().Length > 0)
            strWriters.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.FontFamily, fontNames.ToString());
        }
        if (!fontInfo.Size.IsEmpty)
          strWriters.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.FontSize, fontInfo.Size.ToString());
        if (!customStyle.ForeColor.IsEmpty)
          strWriters.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.Color, System.Drawing.ColorTranslator.ToHtml(customStyle.ForeColor));
        if (fontInfo.Bold)
          strWriters.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.FontWeight, "bold");
        if (fontInfo.Italic)
          strWriters.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.FontStyle, "italic");
        // Each decoration brings a leading space, e.g. " underline line-through", which is still a
        // valid CSS value.
        StringBuilder textDecorations = new StringBuilder();
        if (fontInfo.Underline)
          textDecorations.Append(" underline");
        if (fontInfo.Overline)
          textDecorations.Append(" overline");
        if (fontInfo.Strikeout)
          textDecorations.Append(" line-through");
        if (textDecorations.ToString().Length > 0)
          strWriters.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.TextDecoration, textDecorations.ToString());
        strWriters.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Span);
        strWriters.Write(totallerTreeNode.GroupName);
        strWriters.RenderEndTag();

        // Closes the node's div opened at the start of the iteration.
        strWriters.RenderEndTag();
      }
    }
    // Returns the buffered markup of all nodes, or an empty string when every subgroup is null.
    return strWriter.GetStringBuilder().ToString();
  }
}
}
