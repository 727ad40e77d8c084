using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;

using AlraLios.Windows.Forms.Internal;

using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.ReportSource;

using AlraLios.FenraBex.ViewerObjectModel;
using FlashControlV71;



namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Summary description for DocumentControl.
	/// </summary>
#pragma warning disable 1591
    public class DocumentControl : System.Windows.Forms.TabPage
    {
		private bool showBackgroundEdge = true;
		private ReportDocumentBase rptDoc = null;
		private int zoomLevel = 100;
		private Point pageControlOffset = Point.Empty;
		private RaltaNixViewer viewer = null;
		private string m_LastClickedSortFieldFormulaName = null;
		private int m_LastClickedSortGroupNumber = -1;

		// for flash render
		private enum FlashPlayerStatus {
			FLASHOCX_UNTESTED = 0,
			FLASHOCX_INSTALLED = 1,
			FLASHOCX_UNINSTALLED = 2
		};
		const int horizontalClipMargin = 20;
		const int verticalClipMargin = 20;
		const int MIN_FLASH_PLAYER_VERSION = 458752;
		const int flashPlayerShrinkPixels = 2;
		const string flashFileExt = ".swf";
		const int WM_WINDOWPOSCHANGED = 0x0047;
		private FlashPlayerStatus m_FlashPlayerInstalled = FlashPlayerStatus.FLASHOCX_UNTESTED;
		private int flashPlayerCount = 0;
		private string m_TmpFileName = null;
		private ArrayList m_TempFlashFileNames = null;
		private ArrayList flashPlayerCtrls = null;

		/// <summary>
		/// True while any Flash control added since the last removal is still counted.
		/// </summary>
		public bool FlashPlayerRendered()
		{
			return flashPlayerCount > 0;
		}

		// get a ShockwaveFlash object, ready for use
		public void AddFlashPlayerControl(Point location, Size size, string fileName, ArrayList paramNames, ArrayList paramValues)
		{
			try
			{
				if (flashPlayerCtrls == null)
					flashPlayerCtrls = new ArrayList();

				AxShockwaveFlash flash = null;
				// flashPlayerCtrls is a pool that is never shrunk. Entries below flashPlayerCount
				// are live, and the rest are reused after RemoveFlashPlayerControl resets the
				// count to 0.
				if(flashPlayerCount < flashPlayerCtrls.Count)
					flash = (AxShockwaveFlash)(flashPlayerCtrls[flashPlayerCount]);
				else
				{
					flash = new AxShockwaveFlash();
					flashPlayerCtrls.Add(flash);
				}

				// The control is added and counted before loading. If a later step throws, the
				// catch below swallows it and the control stays counted.
				this.Controls.Add(flash);
				flashPlayerCount ++;

				// Shrinks the control by 2 px on every side. Example: location (100,50) with size
				// 200x100 becomes (102,52) with size 196x96.
				location.X += flashPlayerShrinkPixels;
				location.Y += flashPlayerShrinkPixels;
				size.Height -= flashPlayerShrinkPixels*2;
				size.Width -= flashPlayerShrinkPixels*2;

				flash.Location = location;
				flash.Size = size;
				flash.SetBounds(location.X, location.Y, size.Width, size.Height);

				if (paramNames != null && paramValues != null)
				{
					int cntParams = paramNames.Count;
					int cnt = paramValues.Count;
					string strParamsPair = "";

					// Names and values are paired by index and joined in order. Example: names
					// {a,b} and values {1,2} give "a=1&b=2".
					for (int i = 0; i < cntParams; i ++)
					{
						if (i > 0)
							strParamsPair += "&";

						strParamsPair += (string)paramNames[i] + "=" + (string)paramValues[i];
					}

					flash.FlashVars = strParamsPair;
				}

				flash.LoadMovie(0, fileName);

				// to register the notification message
				this.SetStyle(ControlStyles.EnableNotifyMessage, true);
			}
			catch
			{
			}		
		}

		// check whether flash player control is installed
		// 458752 == WIN 7,0,0,0
		public bool CheckFlashPlayer()
		{
			if (m_FlashPlayerInstalled == FlashPlayerStatus.FLASHOCX_UNTESTED)
			{
				// Set before probing so that any failure leaves the status uninstalled. The probe
				// runs once per control, and the message box can appear at most once.
				m_FlashPlayerInstalled = FlashPlayerStatus.FLASHOCX_UNINSTALLED;
				AxShockwaveFlash flash = null;
				try
				{
					flash = new AxShockwaveFlash();
					this.Controls.Add(flash);
					// A player older than the minimum is treated as missing but shows no message.
					// The message appears only when creating or querying the control throws.
					if (flash.FlashVersion() >= MIN_FLASH_PLAYER_VERSION)
						m_FlashPlayerInstalled = FlashPlayerStatus.FLASHOCX_INSTALLED;
				}
				catch
				{
                    // Viewer may not be set yet, so a fresh LocaleManager stands in for the
                    // message strings.
                    LocaleManager localeManager = Viewer != null ? Viewer.LocaleManager : new LocaleManager();
                    string msg = CRViewerSys.GetString(localeManager.ProductLocale, "IDS_NOTFOUNDFLASHOCX");
                    string msgCaption = CRViewerSys.GetString(localeManager.ProductLocale, "IDS_MSG_TITLE");
                    MessageBox.Show(msg, msgCaption);
				}

				if (flash != null)
					this.Controls.Remove(flash);
			}

			return m_FlashPlayerInstalled == FlashPlayerStatus.FLASHOCX_INSTALLED;
		}

		private void RemoveFlashPlayerControl()
		{
			if (flashPlayerCount > 0)
			{
				AxShockwaveFlash flash;
				// Stops and removes every pooled control, not only the counted ones. The controls
				// stay in the list for reuse.
				foreach(Control flashPlayerCtr in flashPlayerCtrls)
				{
					flash = (AxShockwaveFlash)flashPlayerCtr;
					flash.Stop();
					flashPlayerCtr.Hide();
					this.Controls.Remove(flashPlayerCtr);
				}
				flashPlayerCount = 0;
			}
		}

		public void BringFlashPlayerToFront()
		{
			if (flashPlayerCount > 0)
			{
				Control flashPlayerCtrl;
				// Only the live controls are shown. Pooled controls beyond the count stay hidden.
				for(int i=0; i<flashPlayerCount; i++)
				{
					flashPlayerCtrl = (Control)(flashPlayerCtrls[i]);
					flashPlayerCtrl.BringToFront();
					flashPlayerCtrl.Show();
				}
			}
		}

		// To get a temp file name for each flash shape
		public string GetTempSWFFile(string fileID, byte[] data)
		{
			string tempFileName;
			if (m_TempFlashFileNames == null)
			{
				// Path.GetTempFileName creates an empty .tmp file. It is recorded so that Dispose
				// deletes it as well, and its name without the extension becomes the prefix for
				// every SWF file. Example: prefix "...\tmpX" with fileID "3" gives
				// "...\tmpX3.swf".
				tempFileName = Path.GetTempFileName();
				m_TempFlashFileNames = new ArrayList();
				m_TempFlashFileNames.Add(tempFileName);

				// to remove the .tmp extension
				int index = tempFileName.LastIndexOf('.');
				m_TmpFileName = tempFileName.Substring(0, index);
			}

			string fileName = m_TmpFileName + fileID + flashFileExt;
			// A fileID already written returns the existing file, and the new data is ignored.
			foreach(string fileStr in m_TempFlashFileNames)
			{
				if (fileName.Equals(fileStr))
					return fileName;
			}

			// FileMode.Create overwrites any file already at this path.
			FileStream stream = new FileStream(fileName, FileMode.Create);

			int count = data.GetLength(0);
			stream.Write(data, 0, count);
			stream.Flush();
			stream.Close();
			m_TempFlashFileNames.Add(fileName);

			return fileName;
		}


		public string LastClickedSortFieldFormulaName
		{
			get
			{
				return m_LastClickedSortFieldFormulaName;
			}
			set
			{
				m_LastClickedSortFieldFormulaName = value;
			}
		}

		public int LastClickedSortGroupNumber
		{
			get
			{
				return m_LastClickedSortGroupNumber;
			}
			set
			{
				m_LastClickedSortGroupNumber = value;
			}
		}

		internal void RefreshStrings()
		{
			if(this.Document != null && this.Document is MainReportDocument)
			{
				LocaleManager localeManager = Viewer!= null ? Viewer.LocaleManager : new LocaleManager();
                this.Text = CRViewerSys.GetString(localeManager.ProductLocale,  "IDS_MAIN_REPORT");
			}
		}


		/// <summary>
		/// Gets a value that indicates if a border will be drawn for the report background
		/// </summary>
		public bool ShowBackgroundEdge
		{
			get
			{
				return showBackgroundEdge;
			}
			set
			{
				showBackgroundEdge = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the report document associated with this document control
		/// </summary>		
		public ReportDocumentBase Document
		{
			get
			{
				return rptDoc;
			}
			set
			{
				if (!(rptDoc == value))
					rptDoc = value;				
			}
		}

		public virtual bool ShowFirstPage()
		{
			try
			{
				return ShowNthPage(1);
			}
			catch
			{
				throw;
			}
		}
		public virtual bool ShowNextPage()
		{
			int pageNum = GetActivePageNumber();
			// pageNum is -1 when no page is shown. While the last page is still unknown there is
			// no upper bound, and ShowNthPage returns false once GetPage yields null.
			if (pageNum > 0 && (!this.Document.LastPageKnown || pageNum < this.Document.PageCount))
			{
				try
				{
					return ShowNthPage(pageNum + 1);
				}
				catch
				{
					throw;
				}
			}
			return false;
		}
		public virtual bool ShowPreviousPage()
		{
			int pageNum = GetActivePageNumber();
			if (pageNum > 1)
			{
				try
				{
					return ShowNthPage(pageNum - 1);
				}
				catch
				{
					throw;
				}
			}
			return false;
		}
		public virtual bool ShowLastPage()
		{
			if (rptDoc != null)
			{
				PageObject page = rptDoc.GetLastPage();
				if (page != null)
				{
					ReplacePage(this.CreatePageControl(page));
					return true;
				}
			}

			return false;
		}

		public virtual int GetLastPageNumber()
		{
			if (rptDoc != null)
			{
				PageObject page = rptDoc.GetLastPage();
				if (page != null)
				{
					return page.PageNumber;
				}
			}

			// 0 means there is no document or the last page could not be obtained.
			return 0;
		}

		public virtual bool ShowNthPage(int PageNumber)
		{
			if (rptDoc != null)
			{
				// Exceptions from GetPage propagate to the caller. The method returns false only
				// when there is no document or no such page.
				PageObject page = null;
				try
				{
					page = rptDoc.GetPage(PageNumber);
				}
				catch
				{
					throw;
				}
				if (page != null)
				{
					ReplacePage(this.CreatePageControl(page));
					return true;
				}
			}

			return false;
		}


		/// <summary>
		/// DisplayEmptyPageControl is called to remove the previous PageControl and set up
		/// a new blank PageControl. This is particularly necessary in unmanaged mode so that
		/// we no longer hold on to any resources after UnmanagedDisplayReport. NB PageControl
		/// only holds the reference to the PageObject, and doesn't actually hold any other resources.
		/// </summary>
		internal void DisplayEmptyPageControl()
		{
			//Get the PageControl from the Control and remove it
			if ((this.Controls.Count == 1) && (this.Controls[0] is PageControl))
			{
				PageControl page = (PageControl)(this.Controls[0]);
				PageObject pageObject = page.PageObject;
				if (pageObject != null)
					pageObject.CleanUpContent();
				page.ClearPageRenderCache();
				this.Invalidate();
				this.PerformLayout();
			}
		}


		protected virtual PageControl CreatePageControl(PageObject page)
		{
			// The new control starts at the current client size. Viewer must already be set,
			// because its UseWaitCursor is read below.
			PageControl pageControl = new PageControl(this.ClientRectangle);
			pageControl.Viewer = this.Viewer;
			// Each new page inherits the last clicked sort field and group, so that state carries
			// across page changes.
			pageControl.LastClickedSortFieldFormulaName = this.LastClickedSortFieldFormulaName;
			pageControl.LastClickedSortGroupNumber = this.LastClickedSortGroupNumber;
			pageControl.Init(page);
			pageControl.Click += new System.EventHandler(FireClick);
			pageControl.DoubleClick +=new EventHandler(FireDoubleClick);
			pageControl.UseWaitCursor = Viewer.UseWaitCursor;
			
			return pageControl;
		}

		protected virtual void ReplacePage(PageControl page)
		{

			if (page != null)
			{
				//To remove the flash player if the flash shapes are removed
				RemoveFlashPlayerControl();

				// The new page is swapped in only when the tab holds exactly one PageControl.
				// InitDocumentControl adds a placeholder PageControl in the constructor so that
				// this holds for the very first page.
				if ((this.Controls.Count == 1) && (this.Controls[0] is PageControl))
				{
					// The outgoing page's scale is read before it is disposed and is carried onto
					// the new page, so the zoom survives page changes.
					float scale = ((PageControl)(this.Controls[0])).ZoomingScale;
					((PageControl)(this.Controls[0])).Click -= new EventHandler(FireClick);
					((PageControl)(this.Controls[0])).DoubleClick -= new EventHandler(FireDoubleClick); 
					this.Controls[0].Dispose();
					// Forces a full collection and blocks until pending finalizers have run, so
					// every page change pays for a complete GC before the new page is added.
					System.GC.Collect();
					System.GC.WaitForPendingFinalizers();
					// Disposing a child control also removes it from this tab's Controls, so the
					// list may already be empty here.
					if (this.Controls.Count > 0)
					{
						this.Controls.RemoveAt(0);
					}

					this.Controls.Add(page);

					// The offset is filled in only once here. Afterwards adjustPageControlOffset
					// overwrites it on every zoom or resize.
					if (pageControlOffset.IsEmpty)
					{
						if (showBackgroundEdge)
							pageControlOffset = new Point(backGroundEdge, backGroundEdge);
						else
							pageControlOffset = new Point(0, 0);
					}
					page.Location = pageControlOffset;
					page.ZoomingScale = scale;
					// Reruns the zoom fit and centring for the new page.
					this.OnResize(System.EventArgs.Empty);
					this.Invalidate();
					this.PerformLayout();
				}
			}
		}


		protected int GetActivePageNumber()
		{
			PageControl pageControl = GetPageControl();
			if (pageControl != null)
			{
				PageObject pageObject = pageControl.PageObject;
				if (pageObject != null)
					return pageObject.PageNumber;
			}
			return -1;
		}

		public int GetCurrentPageNumber()
		{
			return GetActivePageNumber();
		}

		public PageControl GetPageControl()
		{
			// Flash controls are not counted. Exactly one other child must remain; with none or
			// several, this returns null and every caller treats the tab as having no page.
			int cntCtrls = this.Controls.Count - flashPlayerCount;//exclude the flash player
			if (cntCtrls != 1)
				return null;

			// Enumerates every child instead of reading index 0, because BringFlashPlayerToFront
			// moves Flash controls to the front of the collection.
			System.Collections.IEnumerator enumerator = this.Controls.GetEnumerator();
			while (enumerator.MoveNext())
				if (enumerator.Current is PageControl)
					return (PageControl)enumerator.Current;

			return null;
		}

		public bool FindGroupInCurrentPage(TotallerNodeID nodeID)
		{
			PageControl pageControl = GetPageControl();
			if (pageControl != null)
			{
				if (pageControl.HighLightGroup(nodeID))
				{
					Rectangle r = pageControl.GetHighLightSectionRect();
					ScrollView(r);
					return true;
				}
			}

			return false;
		}

		public bool FindGroupInReport(TotallerNodeID nodeID)
		{
			// rptDoc must be non-null. A result of 0 or less means the group was not found.
			int pgnum = rptDoc.FindGroup(nodeID);
			if (pgnum > 0)
			{
				bool bRet = true;
				
				// it is to show the page that contains this group. 
				// if this page can not be shown, a FenraBexException will be thrown.
				try
				{
					bRet = ShowNthPage(pgnum);
				}
				catch(Exception e)
				{
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, e);
					return false;
				}
				catch
				{
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, new FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000006)"));
					return false;
				}
				
				if (bRet)
					return FindGroupInCurrentPage(nodeID);
			}

			return false;
		}

		public bool FindTextInCurrentPage(string text)
		{
			PageControl pageControl = GetPageControl();
			if (pageControl != null)
			{
				if (pageControl.HighLightText(text))
				{
					Rectangle r = pageControl.GetHighLightTextRect();
					ScrollView(r);
					return true;
				}
			}

			return false;
		}
		
		public bool FindTextInReport(string text)
		{
			// rptDoc must be non-null. A result of 0 or less means the text was not found.
			int pgnum = rptDoc.FindText(text);
			if (pgnum > 0)
			{
				bool bRet = true;

				// it is to show the page that contains this text. 
				// if this page can not be shown, a FenraBexException will be thrown.
				try
				{
					bRet = ShowNthPage(pgnum);
				}
				catch(Exception e)
				{
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, e);
					return false;
				}
				catch
				{
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, new FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000007)"));
					return false;
				}
				
				if (bRet)
					return FindTextInCurrentPage(text);
			}

			return false;
		}
		

		// to set the background and get the zoom level
		public int ZoomLevel
		{
			get { return zoomLevel; }
			set
			{
				zoomLevel = value;
				setPageControlZoomScale();
				adjustPageControlOffset();
			}
		}

		private void setPageControlZoomScale()
		{
			Size clientSize = this.Size;
			if (showBackgroundEdge)
			{
				clientSize.Width -= (2 * backGroundEdge);
				clientSize.Height -= (2 * backGroundEdge);
			}

		    PageControl pageControl = GetPageControl();
			if (pageControl == null)
				return;

			Size pageSize = pageControl.OriginalSize;
			
			//if PageControl is not resized before
			if (pageSize == Size.Empty || (pageSize.Width == 0 && pageSize.Height == 0))
				return;

			int scaler = zoomLevel;
			// A zoomLevel of 1 or 2 selects a fit mode; any other value is a percentage. Mode 1
			// takes the larger of the two ratios, so the page fills one axis and overflows the
			// other. Mode 2 takes the smaller ratio, so the whole page fits. Example: a client of
			// 800x600 after edges and a page of 400x600 give ratioW 2 and ratioH 1. Mode 1 picks
			// 200%. Mode 2 picks 100%.
			if (zoomLevel == 1 || zoomLevel == 2)
			{
				if (zoomLevel == 1)
				{
					float ratioH = (float)clientSize.Height / (float)pageSize.Height;
					float ratioW = (float)clientSize.Width / (float)pageSize.Width;

					// True when the width ratio wins. The page then fills the width and overflows
					// vertically.
					bool bHeightChoosen = (ratioW >= ratioH);

					float pageSizer = (ratioW >= ratioH) ? ratioW : ratioH;

					scaler = (int)(pageSizer * 100); // zoom percentum
					if (bHeightChoosen)
					{
						// vertical
						if (clientSize.Height < pageSize.Height * scaler / 100)
						{
							clientSize.Width -= SystemInformation.VerticalScrollBarWidth;
							scaler = (int)(((float)clientSize.Width / (float)pageSize.Width) * 100); 							
						}
					}
					else
					{
						// horizontal
						if (clientSize.Width < pageSize.Width * scaler / 100)
						{
							clientSize.Height -= SystemInformation.HorizontalScrollBarHeight;
							scaler = (int)(((float)clientSize.Height / (float)pageSize.Height) * 100); 
						}
					}
				}
				else if (zoomLevel == 2)
				{
					float ratioH = (float)clientSize.Height / (float)pageSize.Height;
					float ratioW = (float)clientSize.Width / (float)pageSize.Width;

					float pageSizer = (ratioW <= ratioH) ? ratioW : ratioH;

					scaler = (int)(pageSizer * 100); // zoom percentum
				}
			}

			// Scales under 5%, including negative ones from a client smaller than the edges, are
			// ignored and the previous scale stays.
			if (scaler < 5)
				return;
   
			float scale = ((float)scaler) / 100;
			pageControl.ZoomingScale = scale;
		}

		// to adjust PageControl offset after the viewer's size is changed.
		private void adjustPageControlOffset()
		{
			Size clientSize = this.Size;

			if (showBackgroundEdge)
			{
				clientSize.Width -= (2 * backGroundEdge);
				clientSize.Height -= (2 * backGroundEdge);
			}

			PageControl pageControl = GetPageControl();
			if (pageControl == null)
				return;
			
			Size pageSize = pageControl.OriginalSize;

			//if PageControl is not resized before
			if (pageSize == Size.Empty || (pageSize.Width == 0 && pageSize.Height ==0))
				return;

			float scaler = pageControl.ZoomingScale;
			pageSize.Width = (int)(pageSize.Width * scaler);
			pageSize.Height = (int)(pageSize.Height * scaler);

			Size backupBackgoundSize = new Size(0, 0);
			if (showBackgroundEdge)
			{
				backupBackgoundSize.Width = backGroundEdge;
				backupBackgoundSize.Height = backGroundEdge;
			}

			// when resized to smaller size, will show scrollbars 
			if (clientSize.Width < pageSize.Width)
				clientSize.Height -= SystemInformation.HorizontalScrollBarHeight;
			if (clientSize.Height < pageSize.Height)
				clientSize.Width -= SystemInformation.VerticalScrollBarWidth;

			// to show background edge
			pageControlOffset = new Point(backupBackgoundSize.Width, backupBackgoundSize.Height);

			Point newPageControlLoc = pageControl.Location;
			// Centres the page when it is narrower than the client. Example: a client of 800 after
			// edges and a scaled page of 600 give X = 10 + (800 - 600) / 2 = 110.
			if (clientSize.Width > pageSize.Width)
			{
				newPageControlLoc.X = backupBackgoundSize.Width + (clientSize.Width - pageSize.Width) / 2;
				pageControlOffset.X = backupBackgoundSize.Width + (clientSize.Width - pageSize.Width) / 2;
				//keep the viewer's current autoscroll position when the viewer is resized
				newPageControlLoc.X += this.AutoScrollPosition.X;
			}
			else 
			{
				// When the page is wider than the client, the location is only pulled back to the
				// edge, never pushed right. A negative, scrolled-away X is kept.
				if (newPageControlLoc.X > backupBackgoundSize.Width)
					newPageControlLoc.X = backupBackgoundSize.Width;
				if (pageControlOffset.X > backupBackgoundSize.Width)
					pageControlOffset.X = backupBackgoundSize.Width;
			}
			if (clientSize.Height > pageSize.Height)
			{
				newPageControlLoc.Y = backupBackgoundSize.Height + (clientSize.Height - pageSize.Height)/2;
				pageControlOffset.Y = backupBackgoundSize.Height + (clientSize.Height - pageSize.Height)/2;
				newPageControlLoc.Y += this.AutoScrollPosition.Y;
			}
			else
			{
				if (newPageControlLoc.Y > backupBackgoundSize.Height)
					newPageControlLoc.Y = backupBackgoundSize.Height;
				if (pageControlOffset.Y > backupBackgoundSize.Height)
					pageControlOffset.Y = backupBackgoundSize.Height;
			}

			pageControl.Location = newPageControlLoc;

			// Every re-layout removes the Flash controls. They are shown again only through later
			// AddFlashPlayerControl calls.
			RemoveFlashPlayerControl();
			this.Invalidate();
			this.PerformLayout();
		}
		

		protected override void OnResize(System.EventArgs e)
		{
			// Skips layout while the tab holds no children at all.
			if (this.Controls.Count > 0)
			{
				setPageControlZoomScale();
				adjustPageControlOffset();
			}

			base.OnResize(e);			
		}

			// perform the "Page Down"
		internal bool ScrollPageDown()
		{
			int oldY = this.AutoScrollPosition.Y;

			// The getter returns negative values while the setter takes positive ones, hence the
			// negation. WinForms clamps the new position, so an unchanged Y means the end was
			// already reached. Example: scrolled to 300 with a client height of 500 requests 800.
			this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X, -oldY + this.ClientRectangle.Height);

			return (oldY != AutoScrollPosition.Y);
		}

		// perform the "Page UP"
		internal bool ScrollPageUp()
		{
			int oldY = this.AutoScrollPosition.Y;

			// Clamped at the top, so from the first screen the position is unchanged and false is
			// returned.
			this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X, -oldY - this.ClientRectangle.Height);

			return (oldY != AutoScrollPosition.Y);
		}

		internal void ScrollView(Rectangle selectedRect)
		{
			// Scroll positions mean nothing without AutoScroll.
			if (!AutoScroll)
				return;

			PageControl pageControl = GetPageControl();
			if (selectedRect != Rectangle.Empty)
			{
				Rectangle crtViewRect = ClientRectangle;
				int newX = 0;
				int newY = 0;
				
				// when zoomlevel is 100, then compensate the pageControlOffset value.
				int compensateX = 0;
				if (showBackgroundEdge)
				{
					compensateX = backGroundEdge;
				}
				// Shifts the page-relative rectangle into tab coordinates. The page sits behind
				// the background edge on both axes, so the edge value is added to both X and Y.
				selectedRect.Offset(compensateX, compensateX);
							
				// first calculate the new X, Y without considering the outside border of the the report page
				
				// to deal with vertical scroller
				if (VScroll)
				{
					if (selectedRect.Height >= crtViewRect.Height)
					{
						newY = selectedRect.Top;
					}
					else
					{
						// -AutoScrollPosition.Y is the top of the visible area. A match that
						// starts below it but ends past the view is aligned to the bottom of the
						// view.
						if ((-AutoScrollPosition.Y < selectedRect.Top) && (selectedRect.Bottom > crtViewRect.Bottom + (-AutoScrollPosition.Y)))
						{
							// at this point, you can not see the highlight completely. scroll up.
							newY = selectedRect.Bottom - crtViewRect.Bottom;
						}
						else if (selectedRect.Top < (crtViewRect.Top + (-AutoScrollPosition.Y)))
						{
							// highlight shows above the current viewing page page, scroll down
							newY = selectedRect.Top;
						}
						else
						{
							// the highlight section was shown in current viewing range, don't need to move
							newY = -AutoScrollPosition.Y;
						}
					}
				}

				// Need to consider showing the left/right edge of the report page, that is horizon scroll
				if (HScroll)
				{
					if (selectedRect.Width >= crtViewRect.Width)
					{
						newX = selectedRect.Left;
					}
					else
					{
						if ((-AutoScrollPosition.X < selectedRect.Left) && (selectedRect.Right > crtViewRect.Right + (-AutoScrollPosition.X)))
						{
							// at this point, you can not see the highlight completely. scroll up. 
							// the same as VScroll case.
							newX = selectedRect.Right - crtViewRect.Right;
						}
						else if (selectedRect.Left < (crtViewRect.Left + (-AutoScrollPosition.X)))
						{
							newX = selectedRect.Left;
						}
						else
						{
							newX = -AutoScrollPosition.X;
						}
					}
				}
								
				// An axis without a scroll bar keeps 0 here, so that axis scrolls back to its
				// start.
				AutoScrollPosition = new Point(newX, newY);
			}
		}

		private void FireClick(object sender, System.EventArgs e)
		{
			this.OnClick(e);
		}
		
		private void FireDoubleClick(object sender, System.EventArgs e)
		{
			this.OnDoubleClick(e);
		}
		
		// to get notified when parent window (frame/dialog) is deactivated
		protected override void OnNotifyMessage(System.Windows.Forms.Message m)
		{
			base.OnNotifyMessage (m);
			// LParam points to a WINDOWPOS. Only this tab being hidden, for example by switching
			// tabs, is passed on to the page.
			if (m.Msg == WM_WINDOWPOSCHANGED && m.LParam != (IntPtr)0)
			{
				Internal.Win32.WINDOWPOS wp = ( Internal.Win32.WINDOWPOS ) Marshal.PtrToStructure( m.LParam, typeof( Internal.Win32.WINDOWPOS ) );
				if( wp.hwnd == Handle && ( ( wp.flags & Internal.Win32.WINDOWPOS.SWP.SWP_HIDEWINDOW ) != 0 ) )
				{
					PageControl pageControl = GetPageControl();
					if (pageControl != null)
						pageControl.HandleSwitchedAway();
				}
			}
		}
		

		// constant values
		static private int backGroundEdge = 10;

		// for Viewer
		internal RaltaNixViewer Viewer
		{
			get
			{
				return viewer;
			}

			set
			{
				viewer = value;
				// rptDoc must be non-null before the viewer is set. The viewer is forwarded to the
				// document.
				rptDoc.Viewer = value;
			}

		}

		public DocumentControl(ReportDocumentBase rptDoc)
		{			
			this.AutoScroll = true;
			// Leaves the background edge visible past the page's right and bottom when scrolled to
			// the end.
			this.SetAutoScrollMargin(backGroundEdge, backGroundEdge);
			this.rptDoc = rptDoc;
			InitDocumentControl();
		}

		protected override void	Dispose(bool disposeManaged)
		{
			for (int i = 0; i < this.Controls.Count; i++)
			{
				if (this.Controls[i] != null && this.Controls[i] is PageControl)
				{
					((PageControl)(this.Controls[i])).Click -= new EventHandler(FireClick);
					((PageControl)(this.Controls[i])).DoubleClick -= new EventHandler(FireDoubleClick); 
				}
			}

			// clean up the tmp flash files
			if (m_TempFlashFileNames != null)
			{
				// File.Delete does nothing for a missing file. Deletion runs on every Dispose call
				// whatever disposeManaged is, and it includes the original .tmp file.
				foreach(string file in m_TempFlashFileNames)
					File.Delete(file);
			}
			
			base.Dispose (disposeManaged);
		}


		/// <summary>
		/// this function will return the handle's adjusted client rectangle
		/// </summary>
		public Rectangle GetUpdatedClipRect()
		{
			Rectangle clientRect = this.ClientRectangle;
			Point autoScrollPos = this.AutoScrollPosition;
			// Returns the visible area in scrolled coordinates, widened by 20 px on each side and
			// clamped at 0. Example: scroll (0,100) with a 500x400 client gives (0,80,520,440).
			Rectangle adjustedRect = new Rectangle(autoScrollPos.X*(-1), autoScrollPos.Y*(-1), clientRect.Width + horizontalClipMargin , clientRect.Height + verticalClipMargin);
			
			if (adjustedRect.X <= horizontalClipMargin)
			{
				adjustedRect.Width += adjustedRect.X;
				adjustedRect.X = 0;
			}
			else
			{
				adjustedRect.X -= horizontalClipMargin;
				adjustedRect.Width  += horizontalClipMargin;
			}
			
			if (adjustedRect.Y <= verticalClipMargin)
			{
				adjustedRect.Height += adjustedRect.Y;
				adjustedRect.Y = 0;
			}
			else
			{
				adjustedRect.Y -= verticalClipMargin;
				adjustedRect.Height += verticalClipMargin;
			}

			return adjustedRect;
		}


		private void InitDocumentControl()
		{
			PageControl pageControl = new PageControl(this.ClientRectangle);
			// Viewer is still null during construction. CreatePageControl sets it on the pages
			// created later.
			pageControl.Viewer = this.Viewer;
			this.Controls.Add(pageControl);
			this.BackColor = Color.DarkGray;
			this.BorderStyle = BorderStyle.FixedSingle;

			// to register the notification message
			this.SetStyle(ControlStyles.EnableNotifyMessage, true);
		}
	}

#pragma warning restore 1591
	
	/// <summary>
	/// This class defines the situation that each event which is fired by
	/// RaltaNixViewer will transfer.
	/// This class contains a member "Handled" that specifies someone who processes
	/// the event owns the processing power(i.e. Access method is NotHandled()).
	/// </summary>
	public class ViewerEventArgs : EventArgs
	{
		// To indicate who handled the event
		// Assuming the initial value is FALSE, this means nobody handled it.
		// After Event Handler processed the event, this value will be set to TRUE,
		// This mean someone processed it.
		private bool m_bHandled = false;
		
		/// <summary>
		/// This function is to get the member <B>m_bHandled</B>
		/// </summary>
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

		/// <summary>
		/// A constructor of ViewerEventArgs
		/// </summary>
		public ViewerEventArgs()
		{	
		}
	}

	/// <summary>
	/// A class that is used as a event handling argument that will be fired by
	/// RaltaNixViewer, when RaltaNixViewer starts to jump from page
	/// to another page(i.e. occur movements between page to page). This class
	/// should be used as argument in <B>NavigateHandler</B> type event.
	/// </summary>
	public class NavigateEventArgs : ViewerEventArgs
	{
		// The page number of current displaying page
		private int	m_nCurPageN = 0;
		// The page number of new page, this is the page you want to display
		private int m_nNewPageN = 0;

		/// <summary>
		/// This funciton is to get the member of <B>m_nCurPageN</B>
		/// </summary>
		public int CurrentPageNumber
		{
			get
			{
				return m_nCurPageN;
			}
		}

		/// <summary>
		/// This funciton is to get the member of <B>m_nNewPageN</B>
		/// </summary>
		public int NewPageNumber
		{
			get
			{
				return m_nNewPageN;
			}
		}

		/// <summary>
		/// A default constructor of NavgateEventArgs
		/// </summary>
		public NavigateEventArgs() : base()
		{
		}

		/// <summary>
		/// A parameterized constructor of NavigateEventArgs
		/// </summary>
		/// <param name="curPageN">The page number of current displaying page</param>
		/// <param name="newPageN">The page number of new page</param>
		public NavigateEventArgs(Int32 curPageN, Int32 newPageN) : base()
		{
			m_nCurPageN = curPageN;
			m_nNewPageN = newPageN;
		}
	}
	
	/// <summary>
	/// A class that is used as a event handling argument that will be fired by
	/// RaltaNixViewer, when RaltaNixViewer starts to search the key
	/// string in the matched page.
	/// </summary>
	public class SearchEventArgs : ViewerEventArgs
	{
		// The text you want to search
		private string m_sTextToSearch = null;
		// The page number you want to search on
		private int m_nPageN = 0;
		// The search direction
		private SearchDirection m_Direction = SearchDirection.Forward;

		private bool m_bSearchEnd = false;

		/// <summary>
		/// This function is to get the member <B>m_sTextToSearch</B>
		/// </summary>
		public string TextToSearch
		{
			get
			{
				return m_sTextToSearch;
			}
			set
			{
				m_sTextToSearch = value;
			}
		}

		/// <summary>
		/// This function is to get the member <B>m_nPageN</B>
		/// </summary>
		public int PageNumberToBeginSearch
		{
			get
			{
				return m_nPageN;
			}
			set
			{
				m_nPageN = value;
			}
		}

		/// <summary>
		/// This function is to get the member <B>m_Direction</B>
		/// </summary>
		public SearchDirection Direction
		{
			get
			{
				return m_Direction;
			}
			set
			{
				m_Direction = value;
			}
		}

		internal bool SearchEnd
		{
			get
			{
				return m_bSearchEnd;
			}
			set
			{
				m_bSearchEnd = value;
			}
		}

		/// <summary>
		/// Default constructor for SearchEventArgs
		/// </summary>
		public SearchEventArgs()
		{
		}

		/// <summary>
		/// Parameterized constructor for SearchEventArgs
		/// </summary>
		/// <param name="textToSearch">The key string</param>
		/// <param name="pageN">The page number you want to search on</param>
		public SearchEventArgs(String textToSearch, Int32 pageN)
		{
			m_sTextToSearch = textToSearch;
			m_nPageN = pageN;
		}
	}

	/// <summary>
	/// A class that is used as a event handling argument that will be fired by
	/// RaltaNixViewer, when RaltaNixViewer starts to drill on the specified
	/// group or drill off to next level group.
	/// </summary>
	public class DrillEventArgs : ViewerEventArgs
	{
		// The level of current group
		private Int16 m_curGroupLevel = 0;
		// The name of current group
		private string m_curGroupName = null;
		// The current groups' path
		private Int32[] m_curGroupPath = null;
		// The name of current groups' path
		private string m_curGroupNamePath = null;
		// The level of new group
		private Int16 m_newGroupLevel = 0;
		// The name of new group
		private string m_newGroupName = null;
		// The new groups' path
		private Int32[] m_newGroupPath = null;
		// The name of new groups' path
		private string m_newGroupNamePath = null;

		/// <summary>
		/// This function is to get the value of <B>m_newGroupLevel</B>
		/// </summary>
		public Int16 NewGroupLevel
		{
			get
			{
				return m_newGroupLevel;
			}
		}

		/// <summary>
		/// This function is to get the value of <B>m_newGroupName</B>
		/// </summary>
		public string NewGroupName
		{
			get
			{
				return m_newGroupName;
			}
		}

		/// <summary>
		/// This function is to get the value of <B>m_newGroupPath</B>
		/// </summary>
		public string NewGroupPath
		{
			get
			{
				return AlraLios.Shared.SharedUtils.ConvertIntArrayToString(m_newGroupPath);
			}
		}

		/// <summary>
		/// This function is to get the value of <B>m_newGroupNamePath</B>
		/// </summary>
		public string NewGroupNamePath
		{
			get
			{
				return m_newGroupNamePath;
			}
		}

	/// <summary>
	/// This function is to get the value of <B>m_curGroupLevel</B>
	/// </summary>
	public Int16 CurrentGroupLevel
	{
		get
		{
			return m_curGroupLevel;
		}
	}

	/// <summary>
	/// This function is to get the value of <B>m_curGroupName</B>
	/// </summary>
	public string CurrentGroupName
	{
		get
		{
			return m_curGroupName;
		}
	}

	/// <summary>
	/// This function is to get the value of <B>m_curGroupPath</B>
	/// </summary>
	public string CurrentGroupPath
	{
		get
		{
			return AlraLios.Shared.SharedUtils.ConvertIntArrayToString(m_curGroupPath);
		}
	}

	/// <summary>
	/// This function is to get the value of <B>m_curGroupNamePath</B>
	/// </summary>
	public  string CurrentGroupNamePath
	{
		get
		{
			return m_curGroupNamePath;
		}
	}

		/// <summary>
		/// Parameterized constructor for DrillEventArgs
		/// </summary>
		/// <param name="currentNode">The node object of current group</param>
		/// <param name="newNode">The node object of new group</param>
		internal DrillEventArgs(TotallerNodeID currentNode, TotallerNodeID newNode)
		{
			if(currentNode != null)
			{
				m_curGroupLevel = currentNode.GroupLevel;
				m_curGroupName = currentNode.GroupName;
				m_curGroupPath = currentNode.GroupPath;
				m_curGroupNamePath = currentNode.GroupNamePath;
			}

			if(newNode != null)
			{
				m_newGroupLevel = newNode.GroupLevel;
				m_newGroupName = newNode.GroupName;
				m_newGroupPath = newNode.GroupPath;
				m_newGroupNamePath = newNode.GroupNamePath;
			}
		}

		/// <summary>
		/// Default constructor for DrillEventArgs
		/// </summary>
		public DrillEventArgs()
		{
		}

		/// <summary>
		/// This function is called to check whether it is drill down process
		/// </summary>
		/// <returns>
		/// If it is a drill down process, it will return true,
		/// otherwise return false.
		/// </returns>
		public bool IsDrillDown()
		{
			// Equal levels count as drilling down. A default-constructed instance has both levels
			// at 0 and so returns true.
			return (this.NewGroupLevel >= this.CurrentGroupLevel);
		}
	}

	/// <summary>
	/// A class that is used as a event handling argument that will be fired by
	/// RaltaNixViewer, when an exception happened in RaltaNixViewer, 
	/// or in ReportDocument.
	/// </summary>
	public class ExceptionEventArgs : ViewerEventArgs
	{
		private Exception m_eException = null;

		// this UserData can be anything from an unmanaged caller to store 
		// any information with this event arg class.
		private Object m_UserData = null;
	
		/// <summary>
		/// Constructor for ExceptionEventArgs
		/// </summary>
		/// <param name="e">Exception that we need to hold for the event handling</param>
		public ExceptionEventArgs(Exception e)
		{
			m_eException = e;
		}

		/// <summary>
		/// Default constructor for ExceptionEventArgs
		/// </summary>
		public ExceptionEventArgs()
		{		
		}



		/// <summary>
		/// This function is to expose the internal member <B>m_eException</B> to the
		/// public users
		/// </summary>
		public Exception Exception
		{
			get
			{
				return m_eException;
			}
		}

		/// <summary>
		/// Property to UserData for unmanaged user who defines the action for exception event handler
		/// to be able to pass extra data into the exception event handler
		/// </summary>
		public Object UserData
		{
			get
			{
				return m_UserData;
			}
			set
			{
				m_UserData = value;
			}
		}
	}

	/// <summary>
	/// A class that is used as a event handling argument that will be fired by
	/// RaltaNixViewer, when mouse events (click, double click, enter or leave) happen
	/// on objects(i.e. Graphic objects, field objects or text objects) of report pages.
	/// </summary>
	public class PageMouseEventArgs : ViewerEventArgs
	{
		// The ObjectInfo instance that holds the object object, which objects mouse event occurs on.
		private ObjectInfo objectInfo;
		// Hold all the ObjectInfo instances for those objects which are on the mouse location
		private ObjectInfo[] objectInfos;

		/// <summary>
		/// This function is to get the member <B>objectInfo</B>
		/// </summary>
		public ObjectInfo ObjectInfo
		{
			get
			{
				return objectInfo;
			}
		}

		/// <summary>
		/// This function is to get the member <B>objectInfos</B>
		/// </summary>
		public ObjectInfo[] ObjectInfos
		{
			get
			{
				return objectInfos;
			}
		}

		/// <summary>
		/// Parameterized constructor for PageMouseEventArgs, this constructor is used in
		/// situations when mouse event occur on field objects or text objects.
		/// </summary>
		/// <param name="objectInstance">ReportObjectInstance that holds information of text or 
		/// field object instance(i.e. ContentInstance).</param>
		internal PageMouseEventArgs(ReportObjectInstance objectInstance)
		{
			objectInfo = new ObjectInfo(objectInstance);
		}

		/// <summary>
		/// Parameterized constructor for PageMouseEventArgs, this constructor is used in
		/// situations when mouse event occur on either of field objects or text objects, but
		/// there are more than one object here.
		/// </summary>
		/// <param name="objectInstance">ReportObjectInstance that holds information of the first
		/// text or field object instance(i.e. ContentInstance) which is in front of all others</param>
		/// <param name="objectInstances">ReportObjectInstances that holds information of all
		/// text or filed objects, which are located on the mouse point</param>
		internal PageMouseEventArgs(ReportObjectInstance objectInstance, ReportObjectInstances objectInstances)
		{
			objectInfo = new ObjectInfo(objectInstance);
			// ObjectInfos stays null here when no instances are given, and it is always null for
			// the other constructors.
			if(objectInstances != null)
			{
				int count = objectInstances.Count;
				objectInfos = new ObjectInfo[count];
				for(int i=0; i<count; i++)
					objectInfos[i] = new ObjectInfo(objectInstances[i]);
			}
		}

		/// <summary>
		/// Parameterized constructor for PageMouseEventArgs, this constructor is used in
		/// situations when mouse event occur on graphic objects.
		/// </summary>
		/// <param name="sectionInstance">SectionInstance that holds information of graphic
		/// objects, which is located on the mouse point.</param>
		internal PageMouseEventArgs(SectionInstance sectionInstance)
		{
			objectInfo = new ObjectInfo(sectionInstance);
		}

		/// <summary>
		/// Parameterized constructor for PageMouseEventArgs, this constructor is used in
		/// the situation when mouse event occur on page, the clicked point is not on any objects.
		/// </summary>
		/// <param name="page">The page object</param>
		internal PageMouseEventArgs(PageObject page) 
		{
			objectInfo = new ObjectInfo(page);
		}
	}
	
	
	/// <summary>
	/// Not derived from ViewerEventArgs, so it keeps its own Handled flag.
	/// </summary>
	internal class DocumentChangeEvent : EventArgs
	{
		private bool m_bHandled = false;
		private ReportDocumentBase doc = null;

		public DocumentChangeEvent(ReportDocumentBase curDoc)
		{
			doc = curDoc;
		}

		public ReportDocumentBase ReportDocument
		{
			get { return doc; }
		}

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

	internal class GroupTreeEvent : EventArgs
	{
		private TotallerTreeNode node;
		private bool m_bHandled = false;

		public GroupTreeEvent(TotallerTreeNode node)
		{
			this.node = node;
		}

		public TotallerTreeNode GroupNode
		{
			get { return node;}
		}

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
}
