/*
 * Holds a tree of group nodes and finds a group either by its numeric path or by a
 * backslash-separated name path. Every lookup that succeeds passes the found node to
 * createSubtree. createSubtree hangs that node under a new placeholder root, so callers get a
 * TotallerTree whose first level is that group. The found node is shared with this tree rather
 * than copied, so changes made through the subtree also show here.
 */
using System;
using AlraLios.Shared;


namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class TotallerTree
    {
        private TotallerTreeNode m_TreeRoot = null;
        private bool m_IsHierarchicalTree = false;

        public TotallerTree()
        {
        }

        public TotallerTreeNode TreeRoot
        {
            get{return m_TreeRoot;}
            set{m_TreeRoot = value;}
        }
        public bool IsHierarchicalTree
        {
            get{return m_IsHierarchicalTree;}
            set{m_IsHierarchicalTree = value;}
        }
        /// <summary>
        /// The root has only a name, no path and level 0. It copies IsHierarchicalTree so the
        /// subtree keeps the same hierarchy setting.
        /// </summary>
        private TotallerTree createSubtree(TotallerTreeNode node)
        {
            TotallerTree subtree = new TotallerTree();
            TotallerTreeNode rootNode = new TotallerTreeNode();
            rootNode.GroupName = "RaltaNix SubGroup Root";
            rootNode.GroupPath = null;
            rootNode.GroupLevel = 0;
            rootNode.Visible = true;
            rootNode.NumberOfChildren = 0;
            rootNode.NewQueryNeededForChildren = false;
            rootNode.IsHierarchicalGroup = false;
            rootNode.addSubgroup(node);
            subtree.TreeRoot = rootNode;
            subtree.IsHierarchicalTree = IsHierarchicalTree;
            return subtree;
        }
        /// <summary>
        /// Uses only the numeric GroupPath of the node ID, and drops the parent found along the
        /// way.
        /// </summary>
        public TotallerTree findSubtree(TotallerNodeID nodeID)
        {
            int [] logicalGroupPath = nodeID.GroupPath;
            TotallerTreeNode parent;
            return findSubtree(logicalGroupPath, out parent);
        }
        public TotallerTree findSubtree(int [] logicalGroupPath)
        {
            TotallerTreeNode parent;
            return findSubtree(logicalGroupPath, out parent);
        }
        /// <summary>
        /// An empty path returns null without searching, and a null path throws when its Length is
        /// read. When nothing matches, parent is null; otherwise it is the physical node whose
        /// subgroups held the match, not the new root of the returned subtree.
        /// </summary>
        public TotallerTree findSubtree(int[] logicalGroupPath, out TotallerTreeNode parent)
        {
            TotallerTreeNode matchingNodeInPhysicalTree = null;
            parent = null;
            int pathLength = logicalGroupPath.Length;
            if (pathLength > 0)
                matchingNodeInPhysicalTree= findNodeInPhysicalTree(TreeRoot, logicalGroupPath, out parent);
            if (matchingNodeInPhysicalTree == null)
            {
                parent = null;
                return null;
            }
            else 
            {
                TotallerTree subtree = createSubtree(matchingNodeInPhysicalTree);
                return subtree;
            }
        }
        /// <summary>
        /// Depth-first search below startNode. It compares each child's whole GroupPath to the
        /// wanted path, checks a child before descending into it, then moves on to the next
        /// sibling; startNode itself is never compared. For path {3,1}, a root child with path {3}
        /// fails the check, its child with path {3,1} matches, and parent becomes the {3} node.
        /// </summary>
        private TotallerTreeNode findNodeInPhysicalTree(TotallerTreeNode startNode, int [] logicalGroupPath, out TotallerTreeNode parent)
        {
            if (startNode == null || logicalGroupPath == null)
            {
                parent = null;
                return null;
            }
            TotallerTreeNode node = startNode;
            TotallerTreeNodes subgroups = node.SubGroupNodes;
            if (subgroups != null)
            {
                for (int i=0; i < subgroups.Count; i++)
                {
                    node = subgroups[i];
                    if (node.isEqual(logicalGroupPath))
                    {
                        parent = startNode;
                        return node;
                    }
                    else
                    {
                        TotallerTreeNode tempParent;
                        node = findNodeInPhysicalTree(node, logicalGroupPath, out tempParent);
                        if (node != null)
                        {
                            parent = tempParent;
                            return node;
                        }
                    }
                }
            }
            parent = null;
            return null;
        }

        // This function finds subtrees using string paths.
        // It is designed to be used by those clients that don't
        // understand physical group numbers.
	    public TotallerTree findSubtree(String stringGroupPath)
        {
            TotallerTreeNode startNode = findNode(stringGroupPath);

            if (startNode == null)
                return null;

            TotallerTree subtree = createSubtree(startNode);
            return subtree;
        }

        /// <summary>
        /// Splits the path on backslashes and walks one level per name from TreeRoot, taking the
        /// first child whose GroupName equals that name. For "Sales\East" it finds the root child
        /// named Sales, then that node's child named East. If any level has no matching child the
        /// result is null, and a null string also returns null.
        /// </summary>
        private TotallerTreeNode findNode(String stringGroupPath)
        {
            if (stringGroupPath == null)
                return null;

            char[] token = {'\\'};
            String[] names = stringGroupPath.Split(token);
            int nSubgroups = names.Length;
            TotallerTreeNode startNode = TreeRoot;

            for (int level = 0; level < nSubgroups; level++)
            {
                TotallerTreeNodes subgroups = startNode.SubGroupNodes;
                if (subgroups != null)
                {
                    int i;
                    for (i=0; i < subgroups.Count; i++)
                    {
                        if (subgroups[i].isEqual(names[level]))
                        {
                            startNode = subgroups[i];
                            break;
                        }
                    }
                    if (i == subgroups.Count)
                        return null;
                }
            }
			return startNode;
        }
    }
}
