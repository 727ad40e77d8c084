/*
 * Represents one group in the totaller tree: its name, name path, numeric path, level, display and
 * drill-down flags, and a list of child nodes. GetGroupInfo packs the identifying fields into a
 * TotallerNodeID. The two isEqual overloads are what TotallerTree uses to match nodes by numeric
 * path or by name.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class TotallerTreeNode
    {
        private String m_GroupNamePath = null;
        private String m_GroupName = null;
        private int[] m_GroupPath = null;
        private int m_GroupLevel = 0;
        private bool m_Visible = true;
        /// <summary>
        /// Set by callers and kept apart from the loaded children that getNumberOfLoadedSubgroups
        /// counts, so the two values can differ.
        /// </summary>
        private int m_NumberOfChildren = 0;
        /// <summary>
        /// Starts as an empty collection, but the setter accepts null, which TotallerTree's
        /// searches check for.
        /// </summary>
        private TotallerTreeNodes m_SubGroupNodes = new TotallerTreeNodes();
        private bool m_IsHierarchicalGroup = false;
        private bool m_NewQueryNeededForChildren = false;
        private int 	m_LevelInHierarchy = 0;
		private bool m_NodeExpanded = false;
        private bool m_DrillDownNode = false;

        public TotallerTreeNode()
        {
        }
        /// <summary>
        /// GroupLevel is narrowed to short, and the GroupPath array is handed over by reference, so
        /// changing its elements through the ID also changes this node.
        /// </summary>
        public TotallerNodeID GetGroupInfo()
        {
            TotallerNodeID groupID = new TotallerNodeID();
            groupID.GroupLevel = (short)m_GroupLevel;
            groupID.GroupName = m_GroupName;
            groupID.GroupPath = m_GroupPath;
            groupID.GroupNamePath = m_GroupNamePath;
            return groupID;
        }

        public bool NodeExpanded
        {
            get{return m_NodeExpanded;}
            set{m_NodeExpanded = value;}
        }
        public String GroupName
        {
            get{return m_GroupName;}
            set{m_GroupName = value;}
        }
        public bool IsDrillDownNode
        {
            get{return m_DrillDownNode;}
            set{m_DrillDownNode = value;}
        }
        public String GroupNamePath
        {
            get{return m_GroupNamePath;}
            set{m_GroupNamePath = value;}
        }
        public int [] GroupPath
        {
            get{return m_GroupPath;}
            set{m_GroupPath = value;}
        }
        public int GroupLevel
        {
            get{return m_GroupLevel;}
            set{m_GroupLevel = value;}
        }
        public bool Visible
        {
            get{return m_Visible;}
            set{m_Visible = value;}
        }
        public int NumberOfChildren
        {
            get{return m_NumberOfChildren;}
            set{m_NumberOfChildren = value;}
        }
        public TotallerTreeNodes SubGroupNodes
        {
            get{return m_SubGroupNodes;}
            set{m_SubGroupNodes = value;}
        }
        public bool IsHierarchicalGroup
        {
            get{return m_IsHierarchicalGroup;}
            set{m_IsHierarchicalGroup = value;}
        }
        public bool NewQueryNeededForChildren
        {
            get{return m_NewQueryNeededForChildren;}
            set{m_NewQueryNeededForChildren = value;}
        }
        public int LevelInHierarchy
        {
            get{return m_LevelInHierarchy;}
            set{m_LevelInHierarchy = value;}
        }
        public int getNumberOfLoadedSubgroups()
        {
            return m_SubGroupNodes.Count;
        }

        public TotallerTreeNode getNthSubgroup(int index)
        {
            // index is 0-based
            return m_SubGroupNodes[index];
        }
        /// <summary>
        /// With no loaded children the index is -1 and ArrayList throws.
        /// </summary>
        public TotallerTreeNode getLastSubgroup()
        {
            return m_SubGroupNodes[m_SubGroupNodes.Count - 1];
        }
        /// <summary>
        /// Stores the node by reference and always returns true.
        /// </summary>
        public bool addSubgroup(TotallerTreeNode group)
        {
            m_SubGroupNodes.Add(group);
            return true;
        }
        /// <summary>
        /// True only when both paths are non-null, the same length and equal element by element.
        /// {1,2} matches {1,2} but not {1} or {1,2,0}, and two null paths do not match.
        /// </summary>
        public bool isEqual(int[] path)
        {
            if (GroupPath == null || path == null)
                return false;
            int lthis = GroupPath.Length;
            int lother = path.Length;
            if (lthis != lother)
                return false;
            for (int i=0; i < lthis; ++i)
            {
                if (GroupPath[i] != path[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Uses C# string equality, which is ordinal and case-sensitive, and treats a null on
        /// either side as no match.
        /// </summary>
        public bool isEqual(String groupName)
        {
            if (GroupName == null || groupName == null)
                return false;
            return (GroupName == groupName);
        }
    }
}
