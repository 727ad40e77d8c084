/*
 * Literal command names for drilldown, back, next and previous navigation, fixed in code rather
 * than read from resources.
 */
namespace AlraLios.Web.Mobile
{
    using System;

    public class MobileViewerGlobals
    {
        public static readonly String COMMAND_DRILLDOWN = "Drilldown";
        public static readonly String COMMAND_BACK = "Back";
        public static readonly String COMMAND_NEXT = "Next";
        public static readonly String COMMAND_PREVIOUS = "Previous";

        public MobileViewerGlobals()
        {
        }
    }
}
