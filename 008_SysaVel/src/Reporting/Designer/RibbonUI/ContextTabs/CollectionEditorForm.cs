using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SysaVel.Framework.Localization;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    /// <summary>
    /// Edits the items of a list (a band's totals or sorts, a sub-report's parameters): the list
    /// of items on the left, the properties of the one chosen on the right, buttons to add one
    /// (of the type the list's indexer gives) and to remove one. The list given is left alone;
    /// GetList gives the items as edited.
    /// </summary>
    internal class CollectionEditorForm : Form
    {
        private const string Section = "Reporting.Designer.RibbonUI.ContextTabs.CollectionEditorForm";
        private readonly ReportDesigner designer;
        private readonly ListBox list = new ListBox();
        private readonly PropertyGrid grid = new PropertyGrid();
        private readonly ArrayList items = new ArrayList();
        private Type itemType;

        public CollectionEditorForm(ReportDesigner designer)
        {
            this.designer = designer;
            Text = Language.CurrentLanguage.GetString(Section, "Caption", "Collection Editor");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 380);
            list.SetBounds(10, 10, 200, 290);
            list.SelectedIndexChanged += delegate { grid.SelectedObject = list.SelectedItem; };
            grid.SetBounds(220, 10, 330, 320);
            grid.Site = new GridSite(designer);
            grid.PropertyValueChanged += delegate { if (list.SelectedIndex >= 0) list.Items[list.SelectedIndex] = list.SelectedItem; };
            Button add = AddButton(Language.CurrentLanguage.GetString(Section, "Add", "Add"), 10, 305);
            add.Click += delegate
            {
                if (itemType == null)
                    return;
                object item = Activator.CreateInstance(itemType);
                items.Add(item);
                list.Items.Add(item);
                list.SelectedItem = item;
            };
            Button remove = AddButton(Language.CurrentLanguage.GetString(Section, "Remove", "Remove"), 90, 305);
            remove.Click += delegate
            {
                if (list.SelectedItem == null)
                    return;
                items.Remove(list.SelectedItem);
                list.Items.Remove(list.SelectedItem);
            };
            Button ok = AddButton(Language.CurrentLanguage.GetString("Common", "OK", "OK"), 394, 345);
            ok.DialogResult = DialogResult.OK;
            Button cancel = AddButton(Language.CurrentLanguage.GetString("Common", "Cancel", "Cancel"), 475, 345);
            cancel.DialogResult = DialogResult.Cancel;
            Controls.Add(list);
            Controls.Add(grid);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private Button AddButton(string text, int x, int y)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(x, y, 75, 25);
            Controls.Add(button);
            return button;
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
