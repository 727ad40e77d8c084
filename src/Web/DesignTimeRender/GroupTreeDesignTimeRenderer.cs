/*
 * Produces design-time HTML for the group tree by filling the GroupTree.html template with a CSS
 * class, custom style text, a rendered list of group nodes and a pixel height. The node list comes
 * from the report agent's totaller tree; only the root's direct subgroups are drawn, one div each,
 * with a plus icon where a node has children and a span styled from the tree's CustomStyle font
 * and color. When no report agent, report source or tree data is available, the node placeholder
 * is filled with an empty string.
 */
namespace AlraLios.Web.DesignTimeRender
{
    using System;
    using System.Text;
    using System.IO;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Resources;
    using System.Drawing;
    using AlraLios.Web.Components;
    using AlraLios.Shared;
    using AlraLios.FenraBex.ViewerObjectModel;

internal class GroupTreeDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
{
        private readonly string RESOURCE_NAME = "GroupTree.html";

        private readonly string KEY_CLASS_NAME = "{CLASS_NAME}";

        private readonly string KEY_CUSTOM_STYLES = "{CUSTOM_STYLES}";

        private readonly string KEY_GROUP_TREE_NODES = "{GROUP_TREE_NODES}";

        private readonly string KEY_GROUP_TREE_HEIGHT = "{GROUP_TREE_HEIGHT}";

        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        public string GetHTML(IViewerComponent component)
        {
            // Checks if the component appropriate.
            GroupTree groupTree = component as GroupTree;
            // Returns null for any other component type rather than throwing, so callers must
            // handle a null result.
            if (groupTree == null) return null;

            RenderGroupTreeItems(groupTree);

            // Updates the className in the template.
            string className = groupTree.CustomStyle.CssClass;
            // An empty CssClass falls back to "groupTree", so the class placeholder never ends up
            // empty.
            if (className.Length == 0) className = "groupTree";
            UpdateTemplate(KEY_CLASS_NAME, className);

            // Updates the CustomStyles in the template.
            UpdateTemplate(KEY_CUSTOM_STYLES, ViewerGlobal.GetVisualStyleInText(groupTree.CustomStyle));

            // updates the GroupTree items into the template.
            UpdateTemplate(KEY_GROUP_TREE_NODES, RenderGroupTreeItems(groupTree));

            // updates the GroupTree height.
            UpdateTemplate(KEY_GROUP_TREE_HEIGHT, DesignTimeHelper.GetGroupTreeHeight(groupTree));

            return Template;
        }

        /// <summary>
        /// With a null or empty ImagesFolderUrl the icon comes from the folder above the dhtmllib
        /// skin_standard images, that is js\dhtmllib\images\plus.gif under the static files folder;
        /// otherwise GetIconUrl builds it from the configured folder.
        /// </summary>
        protected string GroupTreeDrillDownImagePath(GroupTree tree)
        {
            //Get the default images from crystaldesign package
            if (tree.ImagesFolderUrl == null || tree.ImagesFolderUrl.Length == 0)
                return DesignTimeHelper.DhtmlLibImagePath + @"..\plus.gif";
            else
                return ViewerGlobal.GetIconUrl(tree.ImagesFolderUrl, "plus.gif");
        }


        private string RenderGroupTreeItems(GroupTree groupTree)
        {
            ViewerContainer viewerContainer = groupTree.ViewerContainer;
            ReportAgent reportAgent = viewerContainer.ReportAgentBase as ReportAgent;
            if (reportAgent == null) return string.Empty;
            if (reportAgent.ReportSource == null) return string.Empty;

            StringWriter stringWriter = new StringWriter();
            HtmlTextWriter htmlWriter = new HtmlTextWriter(stringWriter);

            SimpleStyle itemStyle = groupTree.CustomStyle;
            reportAgent.GetTotaller(1);//get at least one totaller
            TotallerTree totallerTree = reportAgent.TotallerTree;

            if (totallerTree == null)
            {
                return string.Empty;
            }
            TotallerTreeNode treeRoot = totallerTree.TreeRoot;
            if (treeRoot == null) return string.Empty;
            TotallerTreeNodes groupNodes = treeRoot.SubGroupNodes;
            if (groupNodes == null) return string.Empty;

            // Ids use the loop index, so a skipped null node leaves a gap: non-null nodes at 0 and
            // 2 give ids _CWTWe_0 and _CWTWe_2.
            for (int idx = 0; idx < groupNodes.Count; idx++)
            {
                TotallerTreeNode node = groupNodes[idx];
                if (node == null) continue;

                // HtmlTextWriter applies queued attributes to the next RenderBeginTag, so these go
                // on the div, which then holds an optional img and one span.
                htmlWriter.AddAttribute(HtmlTextWriterAttribute.Id, ("_CWTWe_" + idx));
                htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "trElt");
                htmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);

                if (node.NumberOfChildren > 0)
                {
                    htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "trPlus");
                    htmlWriter.AddAttribute(HtmlTextWriterAttribute.Src, GroupTreeDrillDownImagePath(groupTree));
                    htmlWriter.RenderBeginTag(HtmlTextWriterTag.Img);
                    htmlWriter.RenderEndTag();
                }

                // This class and every style attribute queued below land on the span opened after
                // them.
                htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "treeNormal");

                FontInfo fontInfo = itemStyle.Font;
                
                // Font.Name is checked, but the family list is built from Font.Names joined by
                // commas: {"Arial","Tahoma"} gives "Arial,Tahoma".
                if (fontInfo.Name != null && fontInfo.Name.Length > 0)
                {
                    StringBuilder fontNames = new StringBuilder();
                    string[] fontFamilies = itemStyle.Font.Names;
                    for (int i = 0; i < fontFamilies.Length; i++)
                    {
                        fontNames.Append(fontFamilies[i]);
                        if (i != fontFamilies.Length - 1)
                            fontNames.Append(",");
                    }
                    if (fontNames.ToString().Length > 0)
                        htmlWriter.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, fontNames.ToString());
                }

                if (!fontInfo.Size.IsEmpty)
                    htmlWriter.AddStyleAttribute(HtmlTextWriterStyle.FontSize, fontInfo.Size.ToString());

                if (!itemStyle.ForeColor.IsEmpty)
                    htmlWriter.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(itemStyle.ForeColor));

                if (fontInfo.Bold)
                    htmlWriter.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");

                if (fontInfo.Italic)
                    htmlWriter.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");

                // Each flag is appended with a leading space; underline plus strikeout gives "
                // underline line-through", and with no flag set no text-decoration style is
                // written.
                StringBuilder textDecoration = new StringBuilder();
                if (fontInfo.Underline)
                    textDecoration.Append(" underline");
                if (fontInfo.Overline)
                    textDecoration.Append(" overline");
                if (fontInfo.Strikeout)
                    textDecoration.Append(" line-through");
                if(textDecoration.ToString().Length > 0)
                    htmlWriter.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDecoration.ToString());

                htmlWriter.RenderBeginTag(HtmlTextWriterTag.Span);
                htmlWriter.Write(node.GroupName);
                htmlWriter.RenderEndTag();

                htmlWriter.RenderEndTag();
            }
            // Returns the markup of all node divs, or an empty string when the root has no
            // subgroups.
            return stringWriter.GetStringBuilder().ToString();
        }
    }
}
