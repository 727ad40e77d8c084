using System.Web;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Contract a viewer implements for paging, printing, refresh, search, zoom, view selection,
	/// filter formulas and display language.
	/// </summary>
	public interface IRaltaNixViewer
	{
	//Properties that allow set/read	
		// if the back ground edge should be displayed
		bool DisplayBackgroundEdge
		{
			get;
			set;
		}
		/// <summary>
		/// View time selection formula
		/// </summary>
		string ViewTimeSelectionFormula
		{
			get;
			set;
		}
		/// <summary>
		/// selection Formula
		/// </summary>
		string SelectionFormula
		{
			get;
			set;
		}
		/// <summary>
		/// Active View Index
		/// </summary>
		int ActiveViewIndex
		{
			// Valid values depend on ViewCount, which is read-only and set by the viewer.
			get;
			set;
		}
	
	//Properties that allow read only
		/// <summary>
		/// Number the active views in the report viewer
		/// </summary>
		int ViewCount
		{
			// Opening and closing views changes this count, so callers should read it again
			// instead of caching it.
			get;
		}
	
	//Methods that can be used through out the pages and reports
		/// <summary>
		/// Close a view
		/// </summary>
		void CloseView(object viewURI);
		/// <summary>
		/// Print the current report
		/// </summary>
		void PrintReport();
		/// <summary>
		/// Refresh the current report document
		/// </summary>
		void RefreshReport();
		/// <summary>
		/// Display the first page of the current report
		/// </summary>
		void ShowFirstPage();
		/// <summary>
		/// Display the next page of the current report
		/// </summary>
		void ShowNextPage();
		/// <summary>
		/// Display the previous page of the current report
		/// </summary>
		void ShowPreviousPage();
		/// <summary>
		/// Display the last page of the current report
		/// </summary>
		void ShowLastPage();
		/// <summary>
		/// Dispay any specified page of the report
		/// </summary>
		/// <param name="PageNumber">Page number to display</param>
		void ShowNthPage(int PageNumber);
		/// <summary>
		/// Find a particular text in the current document
		/// </summary>
		/// <param name="text">text to find</param>
		bool SearchForText(string text);
		/// <summary>
		/// Zoom the current document
		/// </summary>
		/// <param name="ZoomLevel">Zoom level</param>
		void Zoom(int ZoomLevel);
		/// <summary>
		/// Gets the current active page number of the current Document
		/// </summary>
		int GetCurrentPageNumber();
		/// <summary>
		/// Sets language of the viewer based on Lang Id
		/// </summary>
		void SetProductLocale(int LCID);
		/// <summary>
		/// Sets language of the viewer based on Lang code
		/// </summary>
		void SetProductLocale(string langCode);
	}
}
