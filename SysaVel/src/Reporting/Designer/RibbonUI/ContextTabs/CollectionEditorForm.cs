using System;
using System.Collections;
using System.Reflection;
using SysaVel.Framework.Localization;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    /// <summary>
    /// Edits the items of a list (a band's totals or sorts, a sub-report's parameters): the list
    /// of items on the left, the properties of the one chosen on the right, buttons to add one
    /// (of the type the list's indexer gives) and to remove one. The list given is left alone;
    /// GetList gives the items as edited.
    /// </summary>
    internal class CollectionEditorForm : Data.Design.ListEditorForm
    {
        private const string Section = "Reporting.Designer.RibbonUI.ContextTabs.CollectionEditorForm";
        private readonly ArrayList items = new ArrayList();
        private Type itemType;

        public CollectionEditorForm(ReportDesigner designer)
            : base(Section, "Collection Editor", Language.CurrentLanguage.GetString("Common", "OK", "OK"))
        {
            grid.Site = new GridSite(designer);
        }

        protected override IList Items
        {
            get { return items; }
        }

        protected override object CreateItem()
        {
            return itemType == null ? null : Activator.CreateInstance(itemType);
        }

        /// <summary>Takes the items of the list to edit; new items are of the type its indexer gives.</summary>
        public void SetList(IList source)
        {
            items.Clear();
            list.Items.Clear();
            itemType = null;
            if (source == null)
                return;
            PropertyInfo indexer = source.GetType().GetProperty("Item", new Type[] { typeof(int) });
            if (indexer != null && indexer.PropertyType != typeof(object))
                itemType = indexer.PropertyType;
            foreach (object item in source)
            {
                items.Add(item);
                list.Items.Add(item);
            }
        }

        /// <summary>The items as edited.</summary>
        public IList GetList()
        {
            return items;
        }

        /// <summary>Lets the editors of the grid reach the designer as a service.</summary>
        private class GridSite : System.ComponentModel.ISite
        {
            private readonly ReportDesigner designer;

            public GridSite(ReportDesigner designer)
            {
                this.designer = designer;
            }

            public System.ComponentModel.IComponent Component { get { return null; } }
            public System.ComponentModel.IContainer Container { get { return null; } }
            public bool DesignMode { get { return false; } }
            public string Name { get; set; }

            public object GetService(Type serviceType)
            {
                return designer == null ? null : ((IServiceProvider)designer).GetService(serviceType);
            }
        }
    }
}
