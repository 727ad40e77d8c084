using System;
using AlraLios.Shared;

namespace AlraLios.Web
{
    /// <summary>
    /// Summary description for ViewerEventArgs.
    /// </summary>
    public class ViewerEventArgs : System.EventArgs
    {
        /// <summary>
        /// Handled starts false. Every derived event args type inherits it, so a handler sets it to
        /// true to mark the viewer action as handled.
        /// </summary>
        private bool m_bHandled = false;

        public bool Handled
        {
            get
            {
                return m_bHandled;
            }
            set
            {
                m_bHandled = value;
            }
        }

    }

    /// <summary>
    /// Summary description for NavigateEventArgs.
    /// </summary>
    public class NavigateEventArgs : ViewerEventArgs
    {
        /// <summary>
        /// Both page numbers default to 0 for the public parameterless constructor, which no real
        /// page navigation supplies through this type.
        /// </summary>
        private int m_nCurPageN = 0;
        private int m_nNewPageN = 0;
        private string m_sGroupPath = string.Empty;

        public NavigateEventArgs()
        {
        }

        /// <summary>
        /// The internal constructor stores sGroupPath as given. A null argument replaces the
        /// string.Empty default, so GroupPath is only guaranteed non-null when the parameterless
        /// constructor is used.
        /// </summary>
        internal NavigateEventArgs(int curPageN, int newPageN, string sGroupPath)
        {
            m_nCurPageN = curPageN;
            m_nNewPageN = newPageN;
            m_sGroupPath = sGroupPath;
        }

        public int CurrentPageNumber
        {
            get
            {
                return m_nCurPageN;
            }
        }

        public int NewPageNumber
        {
            get
            {
                return m_nNewPageN;
            }
        }

        public string GroupPath
        {
            get
            {
                return m_sGroupPath;
            }
        }
    }

    /// <summary>
    /// This type is internal, unlike most of the args in this file. It carries a group path and
    /// drill name as plain strings, with no conversion from a node.
    /// </summary>
    internal class DrillGroupTreeEventArgs : ViewerEventArgs
    {
        private string m_groupPath;
        private string m_drillName;

        public DrillGroupTreeEventArgs() {}

        /// <summary>
        /// The parameter order is (groupPath, drillName). Both are stored as given, and null is
        /// allowed.
        /// </summary>
        public DrillGroupTreeEventArgs(string groupPath, string drillName)
        {
            m_drillName = drillName;
            m_groupPath = groupPath;
        }

        public string GroupPath
        {
            get
            {
                return m_groupPath;
            }
        }

        public string DrillName
        {
            get
            {
                return m_drillName;
            }
        }
    }

    /// <summary>
    /// All values except PrintOnLoad and Current are kept as the raw strings passed in. IsRange,
    /// From and To are not parsed or checked here, so consumers must interpret and validate them.
    /// </summary>
    internal class ExportEventArgs : ViewerEventArgs
    {
        private string m_format;
        private string m_isRange;
        private string m_from;
        private string m_to;
        private bool m_printOnLoad;
        private int m_current;

        public ExportEventArgs() {}

        /// <summary>
        /// The parameterless constructor leaves every string null, PrintOnLoad false and Current 0.
        /// </summary>
        public ExportEventArgs(string format, string isRange, string from, 
            string to, bool printOnLoad, int current)
        {
            m_format = format;
            m_isRange = isRange;
            m_from = from;
            m_to = to;
            m_printOnLoad = printOnLoad;
            m_current = current;
        }

        public string Format { get { return m_format; } }

        public string From { get { return m_from; } }

        public string IsRange { get { return m_isRange; } }

        public string To { get { return m_to; } }

        public bool PrintOnLoad { get { return m_printOnLoad; } }

        public int Current { get { return m_current; } }

    }

    //SearchEventArgs
    /// <summary>
    /// This class captures the Search operation. It contains the search text user has typed in, as well as page number that the search should start from.
    /// </summary>
    public class SearchEventArgs : ViewerEventArgs
    {
        /// <summary>
        /// TextToSearch starts as null, not empty, so handlers of an args object built with the
        /// parameterless constructor must allow for a null search string.
        /// </summary>
        private string m_sTextToSearch = null;
        private int m_nPageN = 0;
        private SearchDirection m_Direction = SearchDirection.Forward;
        private bool m_bSearchEnd = false;

        public SearchEventArgs()
        {
        }


        /// <summary>
        /// Direction is never set by any constructor shown, so it always stays Forward. SearchEnd
        /// likewise always stays false.
        /// </summary>
        internal SearchEventArgs(string textToSearch, int pageN)
        {
            m_sTextToSearch = textToSearch;
            m_nPageN = pageN;
        }


        /// <summary>
        /// This property returns the text entered in the search box by the user. This text is the one which the search algorithm will try to search for in the report pages.
        /// </summary>
        public string TextToSearch
        {
            get
            {
                return m_sTextToSearch;
            }
        }


        /// <summary>
        /// This property gets the page number that the search should begin from.
        /// </summary>
        public int PageNumberToBeginSearch
        {
            get
            {
                return m_nPageN;
            }
        }


        /// <summary>
        /// This property represents the search direction.
        /// </summary>
        public SearchDirection Direction
        {
            get
            {
                return m_Direction;
            }
        }


        internal bool SearchEnd
        {
            get
            {
                return m_bSearchEnd;
            }
        }

    }

    //ZoomEventArgs
    /// <summary>
    /// This class captures the Zoom event. It contains the zoom factor both the current and the request. 
    /// </summary>
    public class ZoomEventArgs : ViewerEventArgs
    {
        /// <summary>
        /// Both factors default to 100, so a ZoomEventArgs made with the parameterless constructor
        /// reports an unchanged zoom of 100 percent to 100 percent.
        /// </summary>
        private int m_nNewZoomFactor = 100;
        private int m_nOldZoomFactor = 100;

        public ZoomEventArgs() {}

        /// <summary>
        /// The parameter order is old first, then new, while the fields are assigned in the
        /// opposite order. Callers passing (new, old) would swap CurrentZoomFactor and
        /// NewZoomFactor without any error.
        /// </summary>
        public ZoomEventArgs(int oldZoomFactor, int newZoomFactor)
        {
            m_nNewZoomFactor = newZoomFactor;
            m_nOldZoomFactor = oldZoomFactor;
        }

        /// <summary>
        /// Returns the new zoom factor requested by the viewer (in percentage)
        /// </summary>
        public int NewZoomFactor
        {
            get
            {
                return m_nNewZoomFactor;
            }
        }

        /// <summary>
        /// Returns the current zoom percentage
        /// </summary>
        public int CurrentZoomFactor
        {
            get
            {
                return m_nOldZoomFactor;
            }
        }
    }

    //DrillSubreportEventArgs
    /// <summary>
    /// This class captures the Subreport Drill (when the viewer user drill-down into subreports) operation. 
    /// It contains the new (drilled-down to) subreport name (and position on the report page) and 
    /// the original (currently displayed) subreport name (and position on the report page).
    /// </summary>
    public class DrillSubreportEventArgs : ViewerEventArgs
    {
        private string m_newSubreportName = null;
        private System.Drawing.Point m_newPos = new System.Drawing.Point(0,0);
        private int m_newSubreportPageN = 0;
        private string m_curSubreportName = null;
        private System.Drawing.Point m_curPos = new System.Drawing.Point(0,0);
        private int m_curSubreportPageN = 0;

        public DrillSubreportEventArgs()
        {
        }


        /// <summary>
        /// Either context may be null. The missing side then keeps its defaults: a null name,
        /// position (0,0) and page 0. Handlers must tell "no subreport" apart by the null name,
        /// because page 0 and (0,0) are also the unset values.
        /// </summary>
        internal DrillSubreportEventArgs(SubreportContext oldSubreportContext, SubreportContext newSubreportContext)
        {
            if (oldSubreportContext != null)
            {
                m_curSubreportName = oldSubreportContext.SubreportName;
                m_curPos = oldSubreportContext.Position;
                m_curSubreportPageN = oldSubreportContext.PageNumber;
            }

            if (newSubreportContext != null)
            {
                m_newSubreportName = newSubreportContext.SubreportName;
                m_newPos = newSubreportContext.Position;
                m_newSubreportPageN = newSubreportContext.PageNumber;
            }
        }


        /// <summary>
        /// This property returns the subreport name we are drilling to.
        /// </summary>
        public string NewSubreportName
        {
            get
            {
                return m_newSubreportName;
            }
        }


        /// <summary>
        /// This property returns the new subreport's position on the report page we are drilling to.
        /// </summary>
        public System.Drawing.Point NewSubreportPosition
        {
            get
            {
                return m_newPos;
            }
        }


        /// <summary>
        /// This property returns the new subreport's page number we are drilling to.
        /// </summary>
        public int NewSubreportPageNumber
        {
            get
            {
                return m_newSubreportPageN;
            }
        }


        /// <summary>
        /// This property returns the currently displayed subreport's name from which the user is drilling-down.
        /// </summary>
        public string CurrentSubreportName
        {
            get
            {
                return m_curSubreportName;
            }
        }


        /// <summary>
        /// This property returns the currently displayed subreport's position on the report page from which the user is drilling-down.
        /// </summary>
        public System.Drawing.Point CurrentSubreportPosition
        {
            get
            {
                return m_curPos;
            }
        }


        /// <summary>
        /// This property returns the currently displayed subreport's page number from which the user is drilling-down.
        /// </summary>
        public int CurrentSubreportPageNumber
        {
            get
            {
                return m_curSubreportPageN;
            }
        }
    }

    //DrillEventArgs
    /// <summary>
    /// This class captures the Drill operation. It contains the new group level, the new group name, the new group path, and the new group
    /// name path, as well as the group level of the original group and the original group's name.
    /// </summary>
    public class DrillEventArgs : ViewerEventArgs
    {
        private short m_curGroupLevel = 0;
        private string m_curGroupName = null;
        private string m_curGroupPath = null;
        private string m_curGroupNamePath = null;

        private short m_newGroupLevel = 0;
        private string m_newGroupName = null;
        private string m_newGroupPath = null;
        private string m_newGroupNamePath = null;

        public DrillEventArgs()
        {
        }


        internal DrillEventArgs(AlraLios.Shared.TotallerNodeID oldNode, AlraLios.Shared.TotallerNodeID newNode)
        {
            // Either node may be null, for example when there is no current group. The missing
            // side then keeps its defaults: level 0 and null strings, not empty strings.
            if (oldNode != null)
            {
                m_curGroupLevel = oldNode.GroupLevel;
                m_curGroupName = oldNode.GroupName;
                // GroupPath arrives as an int array and is stored only as the converted string, so
                // handlers never receive the node's array itself.
                m_curGroupPath = SharedUtils.ConvertIntArrayToString(oldNode.GroupPath); 
                m_curGroupNamePath = oldNode.GroupNamePath;
            }

            if (newNode != null)
            {
                m_newGroupLevel = newNode.GroupLevel;
                m_newGroupName = newNode.GroupName;
                m_newGroupPath = SharedUtils.ConvertIntArrayToString(newNode.GroupPath);
                m_newGroupNamePath = newNode.GroupNamePath;
            }
         }
        

        /// <summary>
        /// This property returns the new group level.
        /// </summary>
        public short NewGroupLevel
        {
            get
            {
                return m_newGroupLevel;
            }
        }


        /// <summary>
        /// This property returns the new group name.
        /// </summary>
        public string NewGroupName
        {
            get
            {
                return m_newGroupName;
            }
        }


        /// <summary>
        /// This property returns the new group path, which has the format of i1.i2.i3...., where i1 is level 0 group No., i2 is level 1 group No., and so on.
        /// </summary>
        public string NewGroupPath
        {
            get
            {
                return m_newGroupPath;
            }
        }


        /// <summary>
        /// This property returns the new group name path, which has the format of name0.name1.name2...., where ni is the name of group at level i.
        /// </summary>
        public string NewGroupNamePath
        {
            get
            {
                return m_newGroupNamePath;
            }
        }


        /// <summary>
        /// This property returns the group level of the current group we are drilling from.
        /// </summary>
        public short CurrentGroupLevel
        {
            get
            {
                return m_curGroupLevel;
            }
        }


        /// <summary>
        /// This property returns the group name of the current group we are drilling from.
        /// </summary>
        public string CurrentGroupName
        {
            get
            {
                return m_curGroupName;
            }
        }


        /// <summary>
        /// This property returns the group path of the current group we are drilling from, which has the format of i1.i2.i3...., where i1, i2, i3.... are as in the NewGroupPath case.
        /// </summary>
        public string CurrentGroupPath
        {
            get
            {
                return m_curGroupPath;
            }
        }
        
        
        /// <summary>
        /// This property returns the group name path of the current group we are drilling from, which has the format of name0.name1.name2...., where ni is as in the NewGroupNamePath case.
        /// </summary>
        public string CurrentGroupNamePath
        {
            get
            {
                return m_curGroupNamePath;
            }
        }
        
        /// <summary>
        /// Whether the drill operation is drilling down
        /// </summary>
        public bool IsDrillDown()
        {
            // Equal levels count as a drill-down, so a drill to a sibling group at the same level
            // returns true. Only a move to a smaller level number returns false.
            if (this.NewGroupLevel >= this.CurrentGroupLevel)
                return true;
            else
                return false;
        }
    }


    // This class represents an object containing the Report Part Bookmark for a navigation
    // and the result of that report part navigation
    public class ReportPartBookmarkNavigationEventArgs : ViewerEventArgs
    {
        /// <summary>
        /// These fields are protected, so derived types can write them without going through the
        /// property setters.
        /// </summary>
        protected AlraLios.FenraBex.ViewerObjectModel.ReportPartBookmark         m_ReportPartBookmark = null;
        protected AlraLios.Shared.ReportPartNavigationResult  m_NavigationResult = null;

        public ReportPartBookmarkNavigationEventArgs()
        {
        }

        /// <summary>
        /// Only the bookmark is set here. NavigationResult stays null until a handler or the caller
        /// assigns it through the public setter.
        /// </summary>
        public ReportPartBookmarkNavigationEventArgs(AlraLios.FenraBex.ViewerObjectModel.ReportPartBookmark bookmark)
        {
            m_ReportPartBookmark = bookmark;
        }

        public AlraLios.FenraBex.ViewerObjectModel.ReportPartBookmark    ReportPartBookmark
        {
            get
            {
                return m_ReportPartBookmark;
            }
            set
            {
                m_ReportPartBookmark = value;
            }
        }

        /// <summary>
        /// This is settable so that the handler can report the outcome of the report part
        /// navigation back on the same args object.
        /// </summary>
        public AlraLios.Shared.ReportPartNavigationResult  NavigationResult
        {
            get
            {
                return m_NavigationResult;
            }
            set
            {
                m_NavigationResult = value;
            }
        }
    }
}
