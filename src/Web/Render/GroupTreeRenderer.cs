/*
 * Builds the client-side description of the group tree panel as nested script components.
 * GetJSONObject reads the report agent's totaller tree, adds a report-path prefix to the saved
 * expanded and selected paths, and adds panel settings and icons. RenderNode then walks the tree
 * recursively, expanding only the branches listed in the current expanded-paths table. When the
 * root has groups or a subreport is being viewed, the groups hang under a main-report node, and
 * under a subreport node inside it when a subreport context exists.
 */
using System;
using System.Collections;
using System.Text;

using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
    internal class GroupTreeRenderer : IComponentRenderer
    {
        private const string GROUP_TREE_CONS    = "bobj.crv.newGroupTree";
        private const string TOOL_PANEL_TYPE    = "toolPanelType";
        private const string ENABLE_DRILL_DOWN  = "enableDrilldown";
        private const string ENABLE_NAVIGATION  = "enableNavigation";
        private const string LAST_EXPANDED_PATH = "lastExpandedPath";
        private const string SELECTED_PATH      = "selectedPath";
        private const string LABEL              = "label";
        private const string ICONS              = "icns";
        private const string MIN_ICON           = "minIcon";
        private const string PLUS_ICON          = "plusIcon";

        private const string GROUP_TREE_NODE_CONS = "bobj.crv.newGroupTreeNode";
        private const string GROUP_PATH         = "groupPath";
        private const string IS_VISIBLE         = "isVisible";
        private const string LEAF               = "leaf";
        private const string GROUP_NAME         = "groupName";

        private const String MAGNIFY_GIF = "magnify.gif";
        private const String MIN_GIF = "min.gif";
        private const String PLUS_GIF = "plus.gif";

        /// <summary>
        /// It returns the JSON representation of the Group Tree component.
        /// </summary>
        /// <param name="component">The GroupTree component to render</param>
        /// <returns>JSONObject instance</returns>
        public JsonObject GetJSONObject(IComponent component)
        {
            // Only GroupTree components are accepted; any other component, including null, throws
            // ArgumentException.
            if (!(component is GroupTree))
                throw new System.ArgumentException();

            GroupTree groupTree = (GroupTree)component;

            ReportAgent rptAgt = null;
            ViewerContainer viewerContainer = groupTree.ViewerContainer;
            if (viewerContainer != null)
                rptAgt = viewerContainer.ReportAgentBase as ReportAgent;
            
            // With no report agent or no totaller tree there is nothing to draw, so the renderer
            // returns null instead of a JSON object.
            if (rptAgt == null)
                return null;

            TotallerTree totallerTree = rptAgt.TotallerTree;
            if (totallerTree == null)
                return null;

            SubreportContext context = null;
            string reportPath = string.Empty;

            if (rptAgt.PageRequestContext != null)
            {
                context = rptAgt.PageRequestContext.SubreportContext;
                // The prefix names the node the groups sit under: "0" for the main-report node and
                // "0-0" for the subreport node nested in it. Without a page request context the
                // prefix stays empty and the paths are left as stored.
                reportPath = (context == null)? "0" : "0-0";
            }

            // clean up expanded label?
            string lastExpandedPath = groupTree.LastExpandedPath;
            // For example, with no subreport context a stored expanded path "2-1" becomes "0-2-1";
            // a null or empty path is left unchanged.
            if ((lastExpandedPath != null && lastExpandedPath.Length > 0 ) && reportPath.Length > 0)
                lastExpandedPath = reportPath + '-' + lastExpandedPath;

            // clean up selected label?
            string selectedPath = groupTree.SelectedPath;
            // An empty selected path becomes the prefix itself, so with a subreport context ""
            // selects "0-0"; a null selected path stays null.
            if (selectedPath != null && reportPath.Length > 0 )
            {
                if (selectedPath.Length > 0)
                    selectedPath = reportPath + '-' + selectedPath;
                else
                    selectedPath = reportPath;
            }

            ScriptComponent gtComp = new ScriptComponent(GROUP_TREE_CONS);

            gtComp.AddArgument(TOOL_PANEL_TYPE, ToolPanelViewType.GroupTree.ToString());
            gtComp.AddArgument(ENABLE_DRILL_DOWN, rptAgt.EnableDrillDown);
            gtComp.AddArgument(ENABLE_NAVIGATION, rptAgt.EnableNavigation);
            gtComp.AddArgument(LAST_EXPANDED_PATH, lastExpandedPath);
            // The selected path is sent only when it is non-empty, while the expanded path is
            // always sent, even when null.
            if (selectedPath != null && selectedPath.Length > 0)
            {
                gtComp.AddArgument(SELECTED_PATH, selectedPath);                
            }
            gtComp.AddArgument(LABEL, ViewerSys.GetString("ID_Tool_Panel_Group_Tree"));

            // custom style
            gtComp.AddArgument("visualStyle", ViewerGlobal.GetVisualStyle(groupTree.CustomStyle));

            // Icon URLs are added only when an images folder is set for the group tree.
            if ((groupTree.ImagesFolderUrl != null) && (groupTree.ImagesFolderUrl.Length > 0))
            {
                gtComp.AddArgument(ICONS,       ViewerGlobal.GetIconUrl(groupTree.ImagesFolderUrl, MAGNIFY_GIF));
                gtComp.AddArgument(MIN_ICON,    ViewerGlobal.GetIconUrl(groupTree.ImagesFolderUrl, MIN_GIF));
                gtComp.AddArgument(PLUS_ICON,   ViewerGlobal.GetIconUrl(groupTree.ImagesFolderUrl, PLUS_GIF));
            }

            TotallerTreeNode root = totallerTree.TreeRoot;

            ScriptComponent scRoot = null;
            ScriptComponent scMainReport = null;
            ScriptComponent scSubReport = null;

            // The root itself is never drawn as a group node; its subgroups become the top-level
            // group nodes.
            bool hasSubGroupNodes = root.SubGroupNodes != null && root.SubGroupNodes.Count > 0;

            if (hasSubGroupNodes || context != null)
            {
                // Wrapper nodes use an empty path. The subreport node is marked as a leaf only
                // when there are no groups to show under it.
                scMainReport = GetScriptComponentNode(true, "", false /*no child*/, rptAgt.ReportLabel, "mainReport");
                scRoot = scMainReport;                

                if (context != null)
                {
                    scSubReport = GetScriptComponentNode(true, "", !hasSubGroupNodes, context.SubreportName, "subReport");
                    scRoot = scSubReport;
                }
            }

            // render children
            RenderNode(root, groupTree.CurrentExpandedPaths, scRoot);
                        
            if (scRoot != null)
            {
                // The subreport node is joined to the main-report node only after it has received
                // its groups.
                if (scSubReport != null)
                    scMainReport.AddChild(scSubReport);

                gtComp.AddChild(scMainReport);
            }
            return gtComp.toJSON();
        }

        /// <summary>
        /// It recursively renders all the sub group nodes.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="displayGroupPaths"></param>
        /// <param name="sComponent"></param>
        private void RenderNode(TotallerTreeNode node, Hashtable displayGroupPaths, ScriptComponent sComponent)
        {
            // Every child becomes a node, but recursion happens only for children whose index, as
            // a string, is a key in displayGroupPaths; the value under that key is the nested
            // table for that child's own children. For example, {"1": {}} renders all top-level
            // groups plus the children of the second group, and nothing deeper. displayGroupPaths
            // must be non-null whenever the node has children.
            if (node != null)
            {
                int i = 0;

                foreach (TotallerTreeNode child in node.SubGroupNodes)
                {
                    ScriptComponent scChild = GetScriptComponentGroupTreeNode(child);
                    if (displayGroupPaths.ContainsKey(i.ToString()) == true)
                    {
                        Hashtable htChild = (Hashtable)displayGroupPaths[i.ToString()];
                        RenderNode(child, htChild, scChild);
                    }
                    sComponent.AddChild(scChild);
                    i++;
                }
            }
        }

        /// <summary>
        /// It returns a ScriptComponent representing a group tree node in the Group Tree.
        /// </summary>
        /// <param name="node">The TotallerTreeNode instance from where to initialise the ScriptComponent</param>
        /// <returns>ScriptComponent instance representing a group tree node.</returns>
        private ScriptComponent GetScriptComponentGroupTreeNode(TotallerTreeNode node)
        {
            if (node != null)
            {
                // leaf is true here when the node has child records or subgroups, and its negation
                // is passed on, so only a node with neither is sent as a leaf.
                bool leaf = node.NumberOfChildren > 0 || (node.SubGroupNodes != null && node.SubGroupNodes.Count > 0);
                // SharedUtils turns the node's integer group path into the string sent as
                // groupPath.
                return GetScriptComponentNode(node.Visible, SharedUtils.ConvertIntArrayToString(node.GroupPath), !leaf, node.GroupName, "group");
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// It returns a ScriptComponent representing a tree node for the specified parameters.
        /// </summary>
        /// <param name="visible">If the tree node is visible.</param>
        /// <param name="path">The path of the tree node.</param>
        /// <param name="leaf">If the tree node is a leaf.</param>
        /// <param name="name">The name of the tree node.</param>
        /// <param name="nodeType">The type of the tree node.</param>
        /// <returns>ScriptComponent instance representing a tree node.</returns>
        private ScriptComponent GetScriptComponentNode(bool visible, string path, bool leaf, string name, string nodeType)
        {
            ScriptComponent scNode = new ScriptComponent(GROUP_TREE_NODE_CONS);

            scNode.AddArgument(IS_VISIBLE,  visible);
            scNode.AddArgument(GROUP_PATH,  path);
            scNode.AddArgument(LEAF,        leaf);
            scNode.AddArgument(GROUP_NAME,  name);
            scNode.AddArgument("type",      nodeType);
            return scNode;
        }
    }
}
