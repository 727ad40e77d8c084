/*
 * Serializes the report's group tree into a JSON script component for the client. The root
 * component carries the tree-level settings, labels and optional icons, and each group node
 * becomes a child component. Only nodes on the paths in the GroupTree's CurrentExpandedPaths are
 * descended into, so collapsed branches are sent as single nodes without children. Returns null
 * when there is no ReportAgent or no TotallerTree to show.
 */
using System;
using System.Text;
using AlraLios.Web.Components;
using System.Collections;
using AlraLios.Shared.Json;
using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.ReportSource;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Web.Render
{
    /// <summary>
    /// Holds no state; each call reads everything it needs from the GroupTree passed in.
    /// </summary>
    internal class GroupTreeRenderer : IComponentRenderer
    {

        private const string GROUP_TREE_CONS = "bratevia.crv.newGroupTree";

        private const string TOOL_PANEL_TYPE = "toolPanelType";
        private const string ENABLE_DRILL_DOWN = "enableDrilldown";
        private const string ENABLE_NAVIGATION = "enableNavigation";
        private const string LAST_EXPANDED_PATH = "lastExpandedPath";
        private const string LABEL = "label";
        private const string ICONS = "icns";
        private const string MIN_ICON = "minIcon";
        private const string PLUS_ICON = "plusIcon";

        private const string GROUP_TREE_NODE_CONS = "bratevia.crv.newGroupTreeNode";

        private const string GROUP_PATH = "groupPath";
        private const string IS_VISIBLE = "isVisible";
        private const string LEAF = "leaf";
        private const string GROUP_NAME = "groupName";


        private const string MAGNIFY_GIF = "magnify.gif";
        private const string MIN_GIF = "min.gif";
        private const string PLUS_GIF = "plus.gif";

        /// <summary>
        /// Gets the component serialized as a JSON object to send to the client
        /// </summary>
        /// <param name="component">component to get the serialized object for</param>
        /// <returns>a JSON object to send to the front end</returns>
        public JsonObject GetJSONObject(AlraLios.Web.Components.IComponent component)
        {
            // Validate the arguments
            if (!(component is GroupTree))
                throw new ArgumentException();

            GroupTree groupTree = (GroupTree)component;

            ReportAgent reportAgent = null;
            ViewerContainer viewerContainer = groupTree.ViewerContainer;
            if (viewerContainer != null)
                reportAgent = viewerContainer.ReportAgentBase as ReportAgent;

            // ReportAgentBase is cast with as, so an agent of any other type also ends here with
            // null.
            if (reportAgent == null) return null;

            // Get the Report
            TotallerTree tree = reportAgent.TotallerTree;

            if (tree == null) return null;

            // Logic for generating DrillDown List
            // Represent as a jsonObject

            // Create the Script Component With Arguments
            ScriptComponent groupTreeScriptComponent = new ScriptComponent(GROUP_TREE_CONS);
            groupTreeScriptComponent.AddArgument(TOOL_PANEL_TYPE, ToolPanelViewType.GroupTree.ToString());
            groupTreeScriptComponent.AddArgument(ENABLE_DRILL_DOWN, reportAgent.EnableDrillDown);
            groupTreeScriptComponent.AddArgument(ENABLE_NAVIGATION, reportAgent.EnableNavigation);
            groupTreeScriptComponent.AddArgument(LAST_EXPANDED_PATH, groupTree.LastExpandedPath);
            groupTreeScriptComponent.AddArgument(LABEL, ViewerSys.GetString("ID_Tool_Panel_Group_Tree"));
            groupTreeScriptComponent.AddArgument("visualStyle", ViewerGlobal.GetVisualStyle(groupTree.CustomStyle));

            // Applicable only for Legacy Interface
            if (groupTree.ImagesFolderUrl != null && groupTree.ImagesFolderUrl.Length > 0)
            {
                // Icon arguments are added only when an images folder is set; otherwise the client
                // receives no icon arguments.
                groupTreeScriptComponent.AddArgument(ICONS, ViewerGlobal.GetIconUrl(groupTree.ImagesFolderUrl, MAGNIFY_GIF));
                groupTreeScriptComponent.AddArgument(MIN_ICON, ViewerGlobal.GetIconUrl(groupTree.ImagesFolderUrl, MIN_GIF));
                groupTreeScriptComponent.AddArgument(PLUS_ICON, ViewerGlobal.GetIconUrl(groupTree.ImagesFolderUrl, PLUS_GIF));
            }

            // Get the root node and start recursive JSON creation
            TotallerTreeNode rootTreeNode = tree.TreeRoot;
            int[] lastExpandedPath = SharedUtils.ConvertStringToIntArray(groupTree.LastExpandedPath);
            if (lastExpandedPath == null)
                lastExpandedPath = new int[0];
            // Starts below the root: the root itself gets no node, and its subgroups become the
            // top-level children.
            GetScriptComponentChildren(rootTreeNode, groupTree.CurrentExpandedPaths, groupTreeScriptComponent);

            // return the JSON representing the DrillDown List
            return groupTreeScriptComponent.toJSON();
        }

        /// <summary>
        /// Adds a node for every subgroup of node, and recurses into a subgroup only when
        /// displayGroupPaths has its position as a string key. That key's value is the nested
        /// Hashtable for the next level. For example, with {"1": {"0": {}}}, the second subgroup
        /// gets its children, its first child gets children too, and nothing deeper is expanded.
        /// </summary>
        private void GetScriptComponentChildren(TotallerTreeNode node, Hashtable displayGroupPaths, ScriptComponent sComponent)
        {
            // Create the Tree Structure in JSON
            if (node != null)
            {
                // Create the root node
                int count = 0;
                foreach (TotallerTreeNode aNode in node.SubGroupNodes)
                {
                    // Create the Script Component Node With Arguments
                    ScriptComponent childNode = GetScriptComponentNode(aNode);
                    // Keys are zero-based positions among siblings, built with count.ToString(),
                    // so they only line up if SubGroupNodes keeps the order used when the paths
                    // were recorded.
                    if (displayGroupPaths.ContainsKey(count.ToString()))
                    {
                        Hashtable nextLevelDisplayPaths = (Hashtable)displayGroupPaths[count.ToString()];
                        GetScriptComponentChildren(aNode, nextLevelDisplayPaths, childNode);
                    }
                    sComponent.AddChild(childNode);
                    count++;
                }
            }

        }

        private ScriptComponent GetScriptComponentNode(TotallerTreeNode node)
        {
            if (node != null)
            {
                // Create the Script Component With Arguments
                ScriptComponent sNode = new ScriptComponent(GROUP_TREE_NODE_CONS);
                sNode.AddArgument(IS_VISIBLE, node.Visible);

                sNode.AddArgument(GROUP_PATH, SharedUtils.ConvertIntArrayToString(node.GroupPath));

                // Decide if this is a leaf or a node...
                bool b = node.NumberOfChildren > 0 || (node.SubGroupNodes != null && node.SubGroupNodes.Count > 0);
                // A node is a leaf only when it has neither children nor subgroups.
                sNode.AddArgument(LEAF, !b);

                sNode.AddArgument(GROUP_NAME, node.GroupName);

                return sNode;
            }
            else
            {
                return null;
            }
        }
    }
}
