using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.MobileControls;
using System.Web.UI.MobileControls.Adapters;

namespace AlraLios.Web.Mobile.Adapters
{
	public class WmlMobileRaltaNixPartsViewerAdapter : WmlObjectListAdapter
	{
		const String moreViewOpt = "__more";

		/// <summary>
		///  need to map back the "More" button event
		/// </summary>
		/// <param name="eventArgument"></param>
		public override bool HandlePostBackEvent(string eventArgument)
		{	
			switch(Control.ViewMode)
			{
				case (ObjectListViewMode.List):
				{
					// The number after the "__more" prefix is the item index, for example
					// "__more3" gives 3. Int32.Parse throws on a bad suffix.
					if (eventArgument.StartsWith(moreViewOpt))
					{		
						int index = Int32.Parse(eventArgument.Substring(moreViewOpt.Length));
						
						// we need to raise default item event for 2 cases
						// case one: clicking normal command buttons
						// case two: clicking "more.." button which is "re-used" 
						//           the drill down logic.
						//           we know that in the 2nd case, we will need to reset back
						//           to its viewMode to be list after handling drill.
						if (Control.SelectListItem(index, true))
							Control.RaiseDefaultItemEvent(index);
					}
					else
					{
						int index = Int32.Parse(eventArgument);
						if (Control.SelectListItem(index, false))
							Control.RaiseDefaultItemEvent(index);
					}	

					break;
				}

				case (ObjectListViewMode.Details): 
				{
					RaltaNixPartsObjectList partsList = (RaltaNixPartsObjectList)Control;
					// The last selection is restored so the base handler sees the item the details
					// view shows.
					partsList.SelectListItem(partsList.LastSelectedIndex, false);

					// any event trapped by base?
					if (base.HandlePostBackEvent(eventArgument))
						return true;

					// any command buttons pressed on Details view?  => back to List view
					if (eventArgument == MobileViewerGlobals.COMMAND_DRILLDOWN
						|| eventArgument == MobileViewerGlobals.COMMAND_BACK)
					{
						Control.ViewMode = ObjectListViewMode.List;
						return false;
					}

					return false;
				}

				default:
					return base.HandlePostBackEvent(eventArgument);
			} 

			return true;
		}

		protected override bool ShouldRenderAsTable()
		{
			RaltaNixPartsObjectList partsList = (RaltaNixPartsObjectList)Control;

			// A table is used only for more than one column.
			if (partsList.MaxColumns > 1)
				return true;
			else
				return false;
		}
	}
}
