/*
 * Parses an ETF record stream into a TotallerTree of group nodes. loadETF reads record headers
 * until a session-end record and handles each record type in turn. A totaller record sizes the
 * group-level visibility table and creates the root. Level-start and level-end records set and
 * clear the properties applied to the group nodes that follow. Group-node records are attached
 * under their parent by row path, with null placeholders for skipped rows, while view-context and
 * debug records are read and discarded. After a successful load, getTreeRoot drops the
 * placeholders and regroups nodes by LevelInHierarchy; the factory's fields carry over between
 * calls.
 */
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using System.IO;

namespace AlraLios.FenraBex.ETFTotallerTreeFactory
{
	/// Summary description for TotallerTreeFactory.
	/// Takkes in a file stream which 
	/// contains the "raw" totaller data and produces a (client's) TotallerTree
    public class TotallerTreeFactory
	{

        // ------------------- private objects and methods --------------------------

        private const int ETF_SESSION_END = 0;
        private const int ETF_TOTALLER = 400;
        private const int ETF_TOTALLER_GROUP_NODE = 401;
        private const int ETF_TOTALLER_LEVEL_START = 402;
        private const int ETF_TOTALLER_LEVEL_END = 403;
        private const int ETF_VIEW_CONTEXT = 404;
        private const int ETF_DEBUG_INFORMATION = 405;

        TotallerTreeNode m_TreeRoot = null;
		bool m_isHierarchicalTree = false;
        int m_NumberOfGroups = 0;
        /// <summary>
        /// One entry for each level from 0 through m_NumberOfGroups, where level 0 is the root.
        /// </summary>
        bool[] m_GroupLevelVisible = null;
        int m_NumberOfLevels = 0;
        /// <summary>
        /// These current level settings are set by a level-start record and copied into each
        /// following group node until a level-end record resets them.
        /// </summary>
        bool m_NewQueryNeededForChildren = false;
        bool m_LevelIsHierarchical = false;

        /// <summary>
        /// The setter only grows the count, but loadTotallerLevelStart writes m_NumberOfLevels
        /// directly and can lower it.
        /// </summary>
        private int NumberOfLevelsOfLoadedGrouping 
        {
            get { return m_NumberOfLevels; }
            set
            {   // enlarge if needed:
                if (m_NumberOfLevels < value) m_NumberOfLevels = value;
            }
        }

        private void setNthGroupLevelVisible( int levelN, bool visible )
        { 
            m_GroupLevelVisible[ levelN ] = visible;
        }

		private void setNumberOfGroups( int newNLevel )
        { 
            m_NumberOfGroups = newNLevel; 
            // The array is sized newNLevel + 1 so that index N matches group level N, and every
            // level starts visible.
            m_GroupLevelVisible = new bool[newNLevel + 1];
            for (int level=0; level <= m_NumberOfGroups; level++ ) m_GroupLevelVisible[level] = true;
        }

        // -------------------------- public methods ------------------------------------

        /// called when the Client needs to load a new series of groups
        public TotallerTree GetTotallerTree( System.IO.Stream stream ) 
        {
                // Each call uses a new reader, but this factory keeps its root and level state, so
                // a second stream read on the same instance adds to the earlier tree.
                return buildTotallerTree( stream );
        }

    private TotallerTree buildTotallerTree( System.IO.Stream fileStream )
        {
            TSLVReader tslvReader = new TSLVReader();
            // set start of read to the beginning of the file:
            tslvReader.InitRead( fileStream );

            // Null is returned when the stream ends before a session-end record or when any record
            // fails to parse.
            if (loadETF(tslvReader) )
            {
                TotallerTree totallerTree = new TotallerTree();
                totallerTree.TreeRoot = getTreeRoot();
                totallerTree.IsHierarchicalTree = m_isHierarchicalTree;
                return totallerTree;
            }
            return null;
        }

        private bool loadETF(TSLVReader tslvReader)
        { 
            bool bEnd = false;
            TSLVHeaderData headerData;
            bool succeeded = true;

            while (true)
            {
                // Running out of data before ETF_SESSION_END counts as failure.
                headerData = tslvReader.ReadHeader(ref bEnd, true);
                if (bEnd)
                {
                    return false;
                }

                switch(headerData.recordType)
                {
                    case ETF_TOTALLER:
                        succeeded = loadTotaller( tslvReader, ref bEnd);
                        break;
                    case ETF_SESSION_END:
                        return true;
                    case ETF_TOTALLER_GROUP_NODE:
                        succeeded = loadTotallerGroupNode( tslvReader, ref bEnd );
                        break;
                    case ETF_TOTALLER_LEVEL_START:
                        succeeded = loadTotallerLevelStart( tslvReader, ref bEnd );
                        break;
                    case ETF_TOTALLER_LEVEL_END:
                        resetLevelProperties();
                        break;
                    case ETF_VIEW_CONTEXT:
                        succeeded = loadViewContext( tslvReader, ref bEnd );
                        break;
                    case ETF_DEBUG_INFORMATION:
                        succeeded = loadDebugInformation( tslvReader, ref bEnd );
                        break;
                    // Unknown record types are not parsed here and do not stop the loop.
                    default:
                        break;  
                }
                if (bEnd || !succeeded) 
                    return false;
            }
        }

        private bool loadViewContext(TSLVReader tslvReader, ref bool isEnd)
        {
            // These fields are read only to move past them; none are stored.
            string ReportAlias;
            string DistinctViewID;
            short Connection;
            string CustomSQLID;
            int NumberOfTables;
            string TableSignature;
            string Database1;
            int ConnectInfo1;
            int ConnectInfo2;

            ReportAlias = tslvReader.ReadString(ref isEnd);
            if (isEnd) return false;

            DistinctViewID = tslvReader.ReadString(ref isEnd);
            if (isEnd) return false;

            Connection = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return false;

            CustomSQLID = tslvReader.ReadString(ref isEnd);
            if (isEnd) return false;

            NumberOfTables = tslvReader.Read16_32(ref isEnd);
            if (isEnd) return false;
  
            TableSignature = tslvReader.ReadString(ref isEnd);
            if (isEnd) return false;

            Database1 = tslvReader.ReadString(ref isEnd);
            if (isEnd) return false;

            ConnectInfo1 = tslvReader.Read16_32(ref isEnd);
            if (isEnd) return false;

            ConnectInfo2 = tslvReader.Read16_32(ref isEnd);
            if (isEnd) return false;

            return true;
        }

        private bool loadDebugInformation(TSLVReader tslvReader, ref bool isEnd)
        {
            short platform = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return false;

            int minimumRequiredVersion = tslvReader.Read16_32(ref isEnd);
            if (isEnd) return false;

            string reportPath = tslvReader.ReadString(ref isEnd);
            if (isEnd) return false;

            int modificationDate = tslvReader.ReadInt32(ref isEnd);
            if (isEnd) return false;

            return true;
        }

        private bool loadTotaller(TSLVReader tslvReader, ref bool isEnd)
        { 
            // cLevels group levels give a visibility table of cLevels + 1 entries, all reset to
            // visible before the mask is applied.
            int cLevels = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return false;
            setNumberOfGroups( cLevels );

            uint visibleLevels  = tslvReader.ReadUInt32(ref isEnd);
            if (isEnd) return false;
            // Bit N of the mask makes level N visible, and bit 0 is forced on so the root stays
            // visible. E.g. with 2 levels and mask 0b100, the result 0b101 shows levels 0 and 2
            // and hides level 1.
            visibleLevels |= 1; 
            int visMask = 1;
            for ( int level = 0; level <= m_NumberOfGroups; level++ )
            {
                setNthGroupLevelVisible( level, ((visibleLevels & visMask) != 0) );
                visMask <<= 1;
            }

            int numberOfChildren  = tslvReader.Read16_32(ref isEnd);
            if (isEnd) return false;
            
            // Only the first totaller record creates the root; later ones refresh visibility but
            // keep the existing root and its child count.
            if ( m_TreeRoot != null ) return true;

            m_TreeRoot = new TotallerTreeNode();
            if (m_TreeRoot == null) return false;

            m_TreeRoot.GroupName = "RaltaNix Group Root";
            m_TreeRoot.GroupPath = null;
            m_TreeRoot.GroupLevel = 0;
            m_TreeRoot.Visible = true;
            m_TreeRoot.NumberOfChildren = numberOfChildren;
            // newQueryNeeded:
            m_TreeRoot.NewQueryNeededForChildren = false;

            // is hierarchical:
            m_TreeRoot.IsHierarchicalGroup = false;

            // level info:
            m_TreeRoot.LevelInHierarchy = 0;

            return true;
        }

        private bool loadTotallerLevelStart(TSLVReader tslvReader, ref bool isEnd)
        {
            m_NumberOfLevels = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return false;

            // The level info byte is optional. Without it the current settings stay as they were,
            // which after a level-end record means false for both.
            if ( tslvReader.UnreadBytesForCurRec() > 0 ) 
            {
                byte levelInfo = tslvReader.ReadByte(ref isEnd);
                if (isEnd) return false;
                // The sense of bit 0x01 is inverted, so a clear bit means a new query is needed;
                // bit 0x02 marks a hierarchical level.
                m_NewQueryNeededForChildren = ((levelInfo & 0x01) == 0);
                m_LevelIsHierarchical      = ((levelInfo & 0x02) != 0);
            }

            // Once any level is hierarchical the whole tree is flagged, and nothing here clears
            // the flag.
            if (!m_isHierarchicalTree && m_LevelIsHierarchical) m_isHierarchicalTree = true;

            return true;
        }

        private bool loadTotallerGroupNode(TSLVReader tslvReader, ref bool isEnd)
        {
            TotallerTreeNode node = new TotallerTreeNode();
            if (node == null ) return false;

            node.GroupLevel = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return false;
            // A node needs an earlier totaller record and a level from 1 to m_NumberOfGroups;
            // otherwise returning false aborts the whole load.
            if (m_TreeRoot == null || m_GroupLevelVisible == null ||
                node.GroupLevel < 1 || node.GroupLevel >= m_GroupLevelVisible.Length)
                return false;

            node.GroupName =  tslvReader.ReadString(ref isEnd);
            if (isEnd) return false;

            // The path holds one row index per level from the top, and its last entry is the
            // node's row under its parent. E.g. level 2 with path [3, 2] is row 2 under the root's
            // row 3.
            node.GroupPath = new int[ node.GroupLevel ];
            if (node.GroupPath == null) return false;
            for (int i = 0; i < node.GroupLevel; i++)
            {
                node.GroupPath[i] =  tslvReader.Read16_32(ref isEnd);
                if (isEnd) return false;
            }

            node.NumberOfChildren =  tslvReader.Read16_32(ref isEnd);
            if (isEnd) return false;

            // Optional tail: LevelInHierarchy followed by one more value. Without it,
            // LevelInHierarchy keeps the node's default.
            if ( tslvReader.UnreadBytesForCurRec() > 0 ) 
            { 
                node.LevelInHierarchy = tslvReader.Read8_16(ref isEnd);
                if (isEnd) return false;

                // not needed by rv but is still there:
                tslvReader.Read16_32(ref isEnd);
                if (isEnd) return false;
            }

            // Visibility comes from the node's level, while the query and hierarchy flags come
            // from the current level-start settings.
            node.Visible              = m_GroupLevelVisible[node.GroupLevel];
            node.NewQueryNeededForChildren = m_NewQueryNeededForChildren;
            node.IsHierarchicalGroup       = m_LevelIsHierarchical;

            addGroup( node );
            return true;
        }

        private void resetLevelProperties()
        {  
            m_NumberOfLevels = 0;
            m_NewQueryNeededForChildren = false;
            m_LevelIsHierarchical = false;
        }

        private void addGroup( TotallerTreeNode node )
        {
            // A node whose parent is not in the tree is dropped without an error.
            TotallerTreeNode parentNode = findParentInTempTree( node );
            if (parentNode == null) return;

            int nodeLevel = node.GroupLevel;
            int[] nodePath = node.GroupPath;
            int currentGroupRow = nodePath[ nodeLevel - 1 ];

            // Pads the parent with nulls until the node lands at its row index. E.g. row 2 under a
            // parent with no loaded subgroups adds two nulls, then puts the node at index 2. If
            // the parent already has more subgroups than that, the node is appended at the end.
            while (currentGroupRow > parentNode.getNumberOfLoadedSubgroups())
            {   // fill in previously invisible/skipped rows with null values
                parentNode.addSubgroup(null);
            }

            parentNode.addSubgroup( node );
        }

        private TotallerTreeNode findParentInTempTree(TotallerTreeNode node)
        {
            TotallerTreeNode curNode = m_TreeRoot;

            int nodeLevel = node.GroupLevel;
            int[] nodePath = node.GroupPath;
            // get path of parent node:
            for (int curLevel = 0; curLevel < nodeLevel - 1; curLevel++)
            {
                // Walks the path except its last entry, so a level-1 node gets the root; a missing
                // step leaves null.
                if (curNode != null)
                    curNode = curNode.getNthSubgroup( nodePath[curLevel] );
            }
            return curNode;
        }

        private TotallerTreeNode getTreeRoot()
        {
            if (m_TreeRoot != null) updateTreeStructure(m_TreeRoot);
            return m_TreeRoot;
        }

	    /// <summary>
        /// recursively go thru subgroups, remove null entries 
	    /// and fix vertical dimension hierarchies
	    /// </summary>
	    /// <param name="startNode"></param>
        private void updateTreeStructure(TotallerTreeNode startNode)
        {
            TotallerTreeNodes subgroupNodes = startNode.SubGroupNodes;
            int subgroupLength = startNode.getNumberOfLoadedSubgroups();
            
            for ( int i = 0; i < subgroupLength; ++i )
            {
                TotallerTreeNode currentNode = subgroupNodes[i];
                // Null placeholders are removed. Stepping i and the length back makes the loop
                // check the element that moved into this slot.
                if (currentNode == null)
                {   // removing rather than hiding groups where values are missing
                    subgroupNodes.Remove( i );
                    --subgroupLength;
                    --i;
                    continue;
                }
                // create temporary group name path:
                string currentPath = currentNode.GroupNamePath;
                // Builds the path from the parent's path, once per node. E.g. under a root without
                // a path, a group A gets "/[A]" and its child B gets "/[A]/[B]".
                if (currentNode.GroupLevel > 0 && ( currentPath == null || currentPath.Length == 0 ) )
                {
                    string groupNamesFromRoot =
						(startNode.GroupNamePath == null) ? "" : startNode.GroupNamePath;
                    currentNode.GroupNamePath = groupNamesFromRoot + "/[" + currentNode.GroupName + "]";
                }

                int curLvl = currentNode.LevelInHierarchy;
                if ( curLvl > 0 )
                {
                    // A node with LevelInHierarchy above 0 moves under the previous sibling,
                    // stepping down through last subgroups while the level gap is over 1. E.g.
                    // with the previous sibling at 0 and the current node at 2, it takes one step
                    // to the sibling's last subgroup and adds the node there. The first node in a
                    // list is not moved.
                    if ( i > 0 )
                    {   // make last (larger) LevelInHierarchy the last (smaller-LevelInHierarchy) of this level:
                        TotallerTreeNode lastNode = subgroupNodes[ i - 1 ];
                        while ( curLvl - lastNode.LevelInHierarchy > 1)
                            lastNode = lastNode.getLastSubgroup();
                        lastNode.addSubgroup( currentNode );

                        subgroupNodes.Remove( i );
                        --subgroupLength;
                        --i;
                    }
                }
                // Recursion continues into the node at its new place, because the earlier sibling
                // that now holds it was already processed.
                updateTreeStructure(currentNode);
            }
        }
    }
}
