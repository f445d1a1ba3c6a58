// Stand-in for the add-on framework's global events and version (SwissAddonFramework.Global): the events of the
// client's menus and forms, passed on to the modules that subscribe.
using System;

namespace SwissAddonFramework
{
    public static class Global
    {
        public delegate void ItemEventHandler(string FormUID, ref SAPbouiCOM.ItemEvent pVal, ref bool BubbleEvent);

        public delegate void MenuEventHandler(ref SAPbouiCOM.MenuEvent pVal, ref bool BubbleEvent);

        /// <summary>Raised for every event of a form of the client.</summary>
        public static event ItemEventHandler ItemEvent;

        public static event MenuEventHandler MenuEvent;

        public static Version FrameworkVersion
        {
            get { return typeof(Global).Assembly.GetName().Version; }
        }

        /// <summary>Raises ItemEvent for an event of a form of the client.</summary>
        internal static void RaiseItemEvent(string pFormUID, SAPbouiCOM.ItemEvent pEvent)
        {
            bool lBubble = true;
            if (ItemEvent != null)
            {
                ItemEvent(pFormUID, ref pEvent, ref lBubble);
            }
        }

        /// <summary>Raises MenuEvent for a menu entry; false when a subscriber stops the event.</summary>
        internal static bool RaiseMenuEvent(string pMenuUID)
        {
            bool lBubble = true;
            SAPbouiCOM.MenuEvent menuEvent = new SAPbouiCOM.MenuEvent(pMenuUID);
            if (MenuEvent != null)
            {
                MenuEvent(ref menuEvent, ref lBubble);
            }
            return lBubble;
        }
    }
}
