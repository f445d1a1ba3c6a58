// Stand-in for the add-on framework's menu entries of the client (SwissAddonFramework.UI.Components.MenuItem): each
// entry holds its sub-entries and raises its click handlers when activated. The client's own menus (such as
// "43544", the modules menu) exist from the first time they are asked for.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SwissAddonFramework.UI.EventHandling.MenuEvents;

namespace SwissAddonFramework.UI.Components
{
    public class MenuItem
    {
        public enum MenuType
        {
            mt_STRING,
            mt_POPUP
        }

        /// <summary>The entries in the client's menus, by UID.</summary>
        private static readonly Dictionary<string, MenuItem> menus = new Dictionary<string, MenuItem>();

        private readonly List<MenuEventHandler> clickHandlers = new List<MenuEventHandler>();

        private MenuItem(string pUID)
        {
            this.UID = pUID;
            this.Value = String.Empty;
            this.Enabled = true;
            this.Type = MenuType.mt_STRING;
            this.SubMenus = new SubMenuCollection();
        }

        public string UID { get; private set; }

        /// <summary>The caption.</summary>
        public string Value { get; set; }

        public int Position { get; set; }

        public MenuType Type { get; set; }

        public bool Enabled { get; set; }

        public SubMenuCollection SubMenus { get; private set; }

        public static MenuItem GetFromUID(string pUID)
        {
            MenuItem item;
            if (!menus.TryGetValue(pUID, out item))
            {
                item = new MenuItem(pUID);
                item.Type = MenuType.mt_POPUP;
                menus.Add(pUID, item);
            }
            return item;
        }

        /// <summary>A new entry; it is in the client's menus once added to an entry's sub-menus.</summary>
        public static MenuItem CreateNew(string pUID)
        {
            if (menus.ContainsKey(pUID))
            {
                throw new InvalidOperationException("Menu " + pUID + " exists already");
            }
            return new MenuItem(pUID);
        }

        public void AddHandler_Click(MenuEventHandler pHandler)
        {
            this.clickHandlers.Add(pHandler);
        }

        /// <summary>Puts the sub-entries, and theirs, in the order of their positions.</summary>
        public void Load()
        {
            List<MenuItem> items = this.SubMenus.MenuItems.OrderBy(item => item.Position).ToList();
            this.SubMenus.MenuItems.Clear();
            foreach (MenuItem item in items)
            {
                this.SubMenus.MenuItems.Add(item);
                item.Load();
            }
        }

        /// <summary>Clicks the entry: the client's menu event first, then the entry's click handlers.</summary>
        public void Activate()
        {
            if (!this.Enabled)
            {
                throw new InvalidOperationException("Menu " + this.UID + " is disabled");
            }
            if (Global.RaiseMenuEvent(this.UID))
            {
                foreach (MenuEventHandler handler in this.clickHandlers.ToArray())
                {
                    handler(new MenuClick());
                }
            }
        }

        internal static void Register(MenuItem pItem, bool pAdd)
        {
            if (pAdd)
            {
                menus.Add(pItem.UID, pItem);
            }
            else
            {
                menus.Remove(pItem.UID);
            }
            foreach (MenuItem item in pItem.SubMenus.MenuItems)
            {
                Register(item, pAdd);
            }
        }
    }

    public class SubMenuCollection
    {
        internal SubMenuCollection()
        {
            this.MenuItems = new MenuItemCollection();
        }

        public MenuItemCollection MenuItems { get; private set; }

        public void AddMenuItem(MenuItem pItem)
        {
            MenuItem.Register(pItem, true);
            this.MenuItems.Add(pItem);
        }

        public bool Exists(string pUID)
        {
            return this.MenuItems.Contains(pUID);
        }

        public void Remove(string pUID)
        {
            MenuItem.Register(this.MenuItems[pUID], false);
            this.MenuItems.Remove(pUID);
        }
    }

    /// <summary>Menu entries by UID, in their order. As the client's menus, the UID finds an entry at any depth below.</summary>
    public class MenuItemCollection : KeyedCollection<string, MenuItem>
    {
        public new MenuItem this[string pUID]
        {
            get { return this.Find(pUID) ?? base[pUID]; }
        }

        private MenuItem Find(string pUID)
        {
            return this.Contains(pUID) ? base[pUID] : this.Select(item => item.SubMenus.MenuItems.Find(pUID)).FirstOrDefault(item => item != null);
        }

        protected override string GetKeyForItem(MenuItem pItem)
        {
            return pItem.UID;
        }
    }
}

namespace SwissAddonFramework.UI.EventHandling.MenuEvents
{
    public delegate void MenuEventHandler(MenuClick ev);

    /// <summary>A click on a menu entry.</summary>
    public class MenuClick
    {
        internal MenuClick()
        {
        }
    }
}
