namespace AlraLios.Web
{
    using System.Collections.Generic;

    using AlraLios.Shared;
    using AlraLios.FenraBex.ViewerObjectModel;

    /// <summary>
    /// A helper class used for processing the breadcrumb navigation of a drill-down report.
    /// </summary>
    internal class BreadcrumbsHelper
    {
        /// <summary>
        /// Only static members; not meant to be instantiated.
        /// </summary>
        private BreadcrumbsHelper() {}

        /// <summary>
        /// Utility method to create a TotallerNodeID object for the specified group
        /// </summary>
        private static TotallerNodeID CreateGroupInfo(string name, short level, int[] groupPath, string groupNamePath)
        {
            TotallerNodeID result = new TotallerNodeID();
            result.GroupName = name;
            result.GroupLevel = level;
            result.GroupNamePath = groupNamePath;
            result.GroupPath = groupPath;
            return result;
        }

        /// <summary>
        /// Compares two group paths element by element
        /// </summary>
        private static bool IsEqual(int[] first, int[] second)
        {
            // Also covers both being null.
            if (first == second)
                return true;

            if (first != null && second != null && first.Length == second.Length)
            {
                for (int i = 0; i < first.Length; i++)
                {
                    if (first[i] != second[i])
                        return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Utility method to determine if a TotallerTreeNode qualifies as one of the 
        /// drill-down hierarchy nodes to be included in the breadcrumb navigation
        /// If so, returns a TotallerNodeID object for this node, and all its ancestors
        /// up to the top-level node. Essentially we are generating a breadcrumb "path"
        /// </summary>
        private static List<TotallerNodeID> RecursiveFindHierarchicalGroupPath(TotallerTreeNode groupTreeNode, int[] groupPath, short level)
        {
            if (groupTreeNode == null || groupPath == null)
                return null;

            // o.k. the node path matches, add this node to the breadcrumbs
            if (IsEqual(groupPath, groupTreeNode.GroupPath))
            {
                TotallerNodeID node = CreateGroupInfo(groupTreeNode.GroupName, level, groupTreeNode.GroupPath, null);
                List<TotallerNodeID> nodes = new List<TotallerNodeID>();
                nodes.Add(node);
                return nodes;
            }

            TotallerTreeNodes subGroups = groupTreeNode.SubGroupNodes;
            if (subGroups != null && subGroups.Count > 0)
            {
                for (short i = 0; i < subGroups.Count; i++)
                {
                    // The child's position among its siblings is passed as its level, not its
                    // depth, so a breadcrumb's GroupLevel is a sibling index. The top call uses 0.
                    List<TotallerNodeID> nodes = RecursiveFindHierarchicalGroupPath(subGroups[i], groupPath, i);
                    if (nodes != null)
                    {
                        // Ancestors whose GroupLevel is 0 or less are left out of the trail; only
                        // the matched node and deeper ancestors appear.
                        if (groupTreeNode.GroupLevel > 0)
                        {
                            TotallerNodeID node = CreateGroupInfo(groupTreeNode.GroupName, level, groupTreeNode.GroupPath, null);
                            // Inserting at the front as the recursion unwinds keeps the list
                            // ordered from the outermost group down to the matched node.
                            nodes.Insert(0, node);
                        }

                        return nodes;
                    }
                }
            }

            return null;
        }



        /// <summary>
        /// Method to generate the drill-down nodes for the breadcrumbs from 
        /// a ReportPageRequestContext instance
        /// </summary>
        /// <param name="reportAgent">A reportAgent instance that holds a ReportPageRequestContext instance</param>
        public static System.Collections.Generic.List<TotallerNodeID> GenerateDrilldownNodes(ReportAgent reportAgent)
        {
            // Returns null, not an empty list, when there is no drill context; callers must handle
            // null.
            if (reportAgent == null || reportAgent.PageRequestContext == null)
                return null;

            TotallerNodeID drillItemID = ((ReportPageRequestContext)(reportAgent.PageRequestContext)).ViewContext;
            // A view with no group path has no trail.
            if (drillItemID == null || drillItemID.GroupPath == null || drillItemID.GroupPath.Length == 0)
                return null;

            List<TotallerNodeID> nodes = null;

            if (reportAgent.IsHierarchicalTree)
            {
                if (reportAgent.TotallerTree == null)
                    reportAgent.GetTotaller(32);

                TotallerTreeNode tree = reportAgent.TotallerTree.TreeRoot;
                nodes = RecursiveFindHierarchicalGroupPath(tree, drillItemID.GroupPath, 0);

                if (nodes != null)
                {
                    string gNamePath = string.Empty;
                    // Each node gets the cumulative path, e.g. names A, B, C give "A", "A/B",
                    // "A/B/C".
                    foreach (TotallerNodeID node in nodes)
                    {
                        if (gNamePath.Length > 0)
                            gNamePath += '/';
                        gNamePath += node.GroupName;
                        node.GroupNamePath = gNamePath;
                    }
                }
                return nodes;
            }

            if (drillItemID.GroupNamePath == null || drillItemID.GroupNamePath.Length == 0)
            {
                int[] groupPath = drillItemID.GroupPath;

                // the GroupName path is not set in the Context info, look it up in the totaller tree
                drillItemID.GroupLevel = (short)groupPath.Length;
                bool getTotaller = true;
                TotallerTree tree = reportAgent.TotallerTree;
                TotallerTree subTree = null;
                TotallerTreeNode treeRoot = null;
                if (tree != null)
                {
                    // A cached tree is reused only if it already holds this path; otherwise a
                    // totaller to the path's depth is fetched.
                    subTree = tree.findSubtree(groupPath);
                    if (subTree != null)
                        getTotaller = false;
                }
                if (getTotaller)
                {
                    reportAgent.GetTotaller((short)groupPath.Length);
                    tree = reportAgent.TotallerTree; // update Tree instance
                }
                if (tree != null)
                {
                    treeRoot = tree.TreeRoot;
                    if (subTree == null)
                    {
                        // try to find it in sub-group
                        subTree = tree.findSubtree(groupPath);
                    }
                }
                if (subTree != null)
                {
                    TotallerTreeNode subTreeRoot = subTree.TreeRoot;
                    TotallerTreeNodes subGroups = subTreeRoot.SubGroupNodes;
                    // The first sub-group supplies the name path; without one, the whole tree's
                    // root is used.
                    if (subTreeRoot != null && subGroups.Count > 0)
                        treeRoot = subGroups[0];
                }
                if (treeRoot != null)
                    drillItemID.GroupNamePath = treeRoot.GetGroupInfo().GroupNamePath;
            }

            string myNodeNamePath = string.Empty;
            nodes = new List<TotallerNodeID>();
            List<int> myGroupPath = new List<int>();
            for (int i = 0; i < drillItemID.GroupLevel; i++)
            {
                string qualName = drillItemID.GetQualifierItem(i);
                string groupName = drillItemID.GetValueItem(i);
                
                // compose a group name path
                myNodeNamePath += '/' + qualName + '[' + groupName + ']';
                short groupLevel = (short)drillItemID.GroupPath[i];
                myGroupPath.Add((int)groupLevel);
                // ToArray gives each node its own prefix of the path, so later additions do not
                // change earlier nodes.
                TotallerNodeID node = CreateGroupInfo(groupName, groupLevel, myGroupPath.ToArray(), myNodeNamePath);
                nodes.Add(node);
            }
            return nodes;
        }
    }
}
