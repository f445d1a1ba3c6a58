/*
 * Builds the report designer's right-click menu for the current selection as a tree of TreeNode
 * objects and then prunes it. BuildModel first stores the designer in a field, adds fixed
 * clipboard and edit entries, then adds submenus. Whether a submenu appears depends on an action's
 * Enabled flag or on every selected control being one of the listed types. Checkable entries are
 * ticked only when the main selected control's property matches the entry and the whole selection
 * agrees on that value. Nodes that are plain TreeNode objects act as separators, and
 * ContextMenuItemModel objects act as items or containers. FilterMenu runs last and recursively
 * drops empty containers and misplaced separators; several action objects from the shared
 * dictionary have their Checked state changed on every build.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.DOM.Olap;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Reporting.Designer.Services;
using SysaVel.Reporting.Properties;
using SysaVel.Reporting.Rendering;
using SysaVel.Reporting.Windows.Forms;
using TextBox = SysaVel.Reporting.DOM.TextBox;

namespace SysaVel.Reporting.Designer.ContextMenuModel
{
    /// <summary>
    /// Класс для формирования контекстного меню.
    /// </summary>
    internal class ContextMenuManager
    {
        /// <summary>
        /// Список Action'ов.
        /// </summary>
        private Dictionary<string, ReportAction> actions;
        /// <summary>
        /// Полное контекстное меню.
        /// </summary>
        private ContextMenuItemModel allContextMenuTree;

        /// <summary>
        /// Ссылка на дизайнер
        /// </summary>
        private ReportDesigner designer;
        
        private string SectionName = "Reporting.Designer.ContextMenuModel";

        /// <summary>
        /// Типы секций, не являющихся визуальными элементами.
        /// </summary>
        Type[] SectionTypes =
            {
                typeof (PageHeader),
                typeof (DataBand),
                typeof (BandContainer),
                typeof (Header),
                typeof (Detail),
                typeof (GroupBand),
                typeof (SideBySide),
                typeof (SubReport),
                typeof (Content),
                typeof (Footer),
                typeof (PageFooter),
                typeof (PageOverlay),
                typeof (CrossBand),
                typeof (PivotTable),
                typeof (GroupHeader),
                typeof (GroupFooter),
            };

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="Actions">Список Action'ов для формирования контекстного меню. Ссылка на свойство ReportDesigner.Actions.</param>
        public ContextMenuManager(Dictionary<string, ReportAction> Actions)
        {
            // The dictionary is stored by reference, so actions added to it or changed in it later
            // are seen by every BuildModel call. Any name BuildModel looks up here must exist in
            // it, or the indexer throws KeyNotFoundException.
            actions = Actions;
        }
        
        /// <summary>
        /// Appends to the end of the parent's Nodes, so the order of calls in BuildModel is both
        /// the on-screen order and the order FilterMenu's separator rules inspect.
        /// </summary>
        private void addToTree(TreeNode tn, TreeNode item)
        {
            tn.Nodes.Add(item);
        }

        /// <summary>
        /// Добавляет пункт меню, ассоциированный с action'ом.
        /// </summary>
        /// <param name="target">Родительский пункт меню.</param>
        /// <param name="actionName">Имя action'а.</param>
        /// <param name="img">Иконка.</param>
        private ContextMenuItemModel AddActionNodeItem(TreeNode target, string actionName, Image img)
        {
            // The dictionary indexer throws KeyNotFoundException for an unknown name instead of
            // skipping the entry.
            ReportAction action = actions[actionName];
            ContextMenuItemModel item = new ContextMenuItemModel(action, img);
            // A disabled action is left out of the menu entirely rather than shown greyed out.
            // Callers get null in that case and must check for it before using the result.
            if (action.Enabled)
            {
                addToTree(target, item);
                return item;
            }
            return null;
        }

        /// <summary>
        /// Добавляет пункт меню, ассоциированный с action'ом, имеющий динамическое название.
        /// </summary>
        /// <param name="target">Родительский пункт меню.</param>
        /// <param name="actionName">Имя action'а.</param>
        /// <param name="img">Иконка.</param>
        private ContextMenuItemModel AddDinamicNameActionNodeItem(TreeNode target, string actionName, string ActionText, Image img)
        {
            // Throws KeyNotFoundException if actionName is not a key in the actions dictionary.
            ReportAction action = actions[actionName];
            ContextMenuItemModel item = new ContextMenuItemModel(action, img);
            // Localize runs before the Enabled check, so the action's text is refreshed even when
            // the item is then left out.
            action.Localize();
            if (action.Enabled)
            {
                // The item's own Text is replaced by the caller's string. BuildModel additionally
                // runs string.Format over the action's text with the main control's name.
                item.Text = ActionText;
                addToTree(target, item);
                return item;
            }
            return null;
        }

        /// <summary>
        /// Добавляет пункт меню с галочкой.
        /// </summary>
        /// <param name="target">Родительский пункт меню.</param>
        /// <param name="actionName">Имя action'а.</param>
        /// <param name="img">Иконка.</param>
        private ContextMenuItemModel AddCheckedActionNodeItem(TreeNode target, string actionName, Image img)
        {
            ReportAction action = actions[actionName];
            ContextMenuItemModel item = new ContextMenuItemModel(action, img);
            if (action.Enabled)
            {
                // The check state is refreshed only for actions that will actually be shown, and
                // right before insertion, so the tick reflects the selection as it is when the
                // menu is built.
                action.UpdateCheckState();
                addToTree(target, item);
                return item;
            }
            return null;
        }

        /// <summary>
        /// Добавляет пункт меню (контейнер), текст которого будет локализован.
        /// </summary>
        /// <param name="target">Родительский пункт меню.</param>
        /// <param name="Name">Имя.</param>
        /// <param name="ToolTipText">Подсказка.</param>
        /// <param name="Text">Текст.</param>
        /// <param name="img">Иконка.</param>
        private ContextMenuItemModel AddLocalizableContainerNodeItem(string sectionName, TreeNode target, string Name, string ToolTipText, string Text, Image img)
        {
            // A container has no action behind it. FilterMenu treats any item whose ActionMenuItem
            // is null as a container and removes it if it ends up with no children, so a container
            // added unconditionally vanishes when none of its children get added.
            ContextMenuItemModel item = new ContextMenuItemModel(img, Name, ToolTipText, Text);
            // Text and ToolTipText are each passed both as the lookup key and as the last argument
            // of GetString, in the given section.
            item.Text = Language.CurrentLanguage.GetString(
                sectionName, Text, Text);
            item.ToolTipText = Language.CurrentLanguage.GetString(
                sectionName, ToolTipText, ToolTipText);
            // The container is attached before its children exist; callers fill it after this
            // returns.
            addToTree(target, item);
            return item;
        }

        /// <summary>
        /// Проверяет набор правил для сепараторов.
        /// </summary>
        /// <param name="node">Узел, в котором происходит фильтрация.</param>
        /// <param name="subNode">Проверяемый сепаратор.</param>
        /// <param name="i">Индекс сепаратора в массиве</param>
        private bool CheckSeparatorRules(ContextMenuItemModel node, TreeNode subNode, int i)
        {
            // Сепаратор не должен быть первым
            if (i == 0)
                return false;
            // Сепаратор не должен быть последним
            if (i == node.Nodes.Count - 1)
                return false;
            // Следующий пункт меню не должен быть сепаратором
            if (!(node.Nodes[i + 1] is ContextMenuItemModel))
                return false;

            // A separator survives only when it has some node before it and a real item right
            // after it. Example: children [Info, Sep0, Cut] keep Sep0 (i = 1, not last, next is an
            // item), while [Sep0, Cut] drops it at i = 0. With a run such as [Cut, SepA, SepB,
            // Paste], SepA goes because its next node is a separator, and SepB then stays.
            return true;
        }

        /// <summary>
        /// Проверяет набор правил для контейнеров.
        /// </summary>
        /// <param name="node">Узел, в котором происходит фильтрация.</param>
        /// <param name="subNode">Проверяемый контейнер.</param>
        /// <param name="i">Индекс контейнера в массиве</param>
        private bool CheckContainerRules(ContextMenuItemModel node, TreeNode subNode, int i)
        {
            // Контейнер должен быть не пустым
            if (subNode.Nodes.Count == 0)
            {
                // An empty container is kept only when it is the info header that BuildModel adds
                // for a single selection; that header never has children.
                if ((subNode as ContextMenuItemModel) != null && (subNode as ContextMenuItemModel).IsInfoItem)
                    return true;
                return false;
            }

            // A container with at least one child always passes, even if every child is itself a
            // separator or a checkable entry.
            return true;
        }

        /// <summary>
        /// Фильтрует меню, применяя набор правил.
        /// </summary>
        /// <param name="node">Узел, в котором происходит фильтрация.</param>
        private void FilterMenu(ContextMenuItemModel node)
        {
            // Вызываем ранее определенные правила для контейнеров
            // Рассматриваются элементы только реализующие ContextMenuItemModel
            for (int i = 0; i < node.Nodes.Count; i++)
            {

                // First pass: recurse into items and remove empty containers. Nodes that are not
                // ContextMenuItemModel (separators) are skipped here.
                TreeNode subNode = node.Nodes[i];
                if (subNode is ContextMenuItemModel)
                {

                    // The child is filtered before it is judged, so a container whose children
                    // were all pruned is seen as empty. Example: a Render container whose five
                    // check actions and Mode submenu were all left out has zero nodes and is
                    // removed.
                    FilterMenu(subNode as ContextMenuItemModel);
                    // Only nodes without an action are subject to container rules. Action-backed
                    // items are never removed by this pass, even when disabled, as with the
                    // clipboard entries BuildModel adds without an Enabled check.
                    if ((subNode as ContextMenuItemModel).ActionMenuItem == null)
                    {
                        if (!CheckContainerRules(node, subNode, i))
                        {
                            node.Nodes.Remove(subNode);
                            // Stepping back after Remove keeps the node that shifted into slot i
                            // from being skipped.
                            i--;
                        }
                    }
                }

            }
            // Вызываем ранее определенные правила для сепараторов
            // Реализовано при помощи отсеивания объектов нереализующих ContextMenuItemModel
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                // Second pass runs after containers are gone, so separators left at an edge or
                // next to another separator by those removals are caught too.
                TreeNode subNode = node.Nodes[i];
                // Anything that is not a ContextMenuItemModel counts as a separator, whatever its
                // text.
                if (!(subNode is ContextMenuItemModel))
                {
                    if (!CheckSeparatorRules(node, subNode, i))
                    {
                        node.Nodes.Remove(subNode);
                        // Same index correction as in the first pass. Because removals happen left
                        // to right, a run of adjacent separators shrinks to its last one.
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when at least one selected control's exact type is not in SectionTypes.
        /// BuildModel uses this to decide whether the ResetStyleToDefaults entry is offered.
        /// </summary>
        private bool ContainsVisualElement(ReportDesigner designer)
        {
            // With nothing selected there is no visual element, so the reset entry is omitted.
            if (designer.Selection.Selection.Count == 0)
            {
                return false;
            }

            foreach (ReportControl rc in designer.Selection.Selection)
            {
                bool bSection = false;
                foreach (Type t in SectionTypes)
                {
                    // Exact type equality: a subclass of a listed section type counts as a visual
                    // element.
                    if (rc.GetType() == t)
                    {
                        bSection = true;
                    }
                }
                if (!bSection)
                {
                    // Returns on the first non-section control. Example: a selection of DataBand
                    // and TextBox returns true at the TextBox, while DataBand plus GroupBand
                    // returns false.
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Adds one checkable entry that sets StyleName on the selection to the given name. The
        /// entry is ticked only when every selected control already has that style.
        /// </summary>
        private void AddStyleNode(string StyleName, ContextMenuItemModel target,
            PropertyAssignerService assignService, ReportDesigner designer)
        {
            bool sameSelectionValue = true;
            // A new action is built for each style, so each entry carries its own Checked state
            // instead of sharing one from the actions dictionary.
            ReportAction actionStyleName = new SetPropertyValueAction(
                assignService, StyleName, "Set style", StyleName, StyleName, "StyleName",
                typeof(string), new Type[0], designer);

            // The reference value comes from the main selected control, and the delegate passed
            // along returns its argument unchanged.
            string currentStyleName = (assignService.GetPropertyValue(
                "StyleName", typeof(string),
                new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                designer.Selection.Main)) as string;

            // Проверяем одинаковый ли стиль задан у выделенных объектов.
            foreach (ReportControl rc in designer.Selection.Selection)
            {
                // Any selected control whose style differs from the main one clears the flag, so a
                // mixed selection leaves every style entry unticked.
                if (rc.StyleName.CompareTo(currentStyleName) != 0)
                {
                    sameSelectionValue = false;
                }
            }
            // Если одинаковый, то проверяем равен ли текущий стиль новому.
            if (sameSelectionValue && StyleName.CompareTo(currentStyleName) == 0)
            {
                sameSelectionValue = false;
                // Example: if all selected controls use "Header", only the "Header" entry is
                // ticked and "None" is not.
                actionStyleName.Checked = true;
            }

            // Added without an Enabled check, so every name passed in gets an entry.
            addToTree(target, new ContextMenuItemModel(actionStyleName, null));
        }

        private void ResetStyleToDefaultsAction_Execute(object sender, EventArgs e)
        {
            // Enables the ResetStyleToDefaults action when any of the five properties can be reset
            // on the selection. The || chain stops at the first check that returns true.
            // BuildModel subscribes this handler to the image-alignment action's Execute event.
            designer.ActionByItem["ResetStyleToDefaults"].Enabled =
                    designer.CanResetSelectionProperty("Font", typeof(FontDescriptor)) ||
                    designer.CanResetSelectionProperty("Fill", typeof(Fill)) ||
                    designer.CanResetSelectionProperty("TextFill", typeof(Fill)) ||
                    designer.CanResetSelectionProperty("Border", typeof(Border)) ||
                    designer.CanResetSelectionProperty("TextAlign", typeof(ContentAlignment));
        }

        private void GetDataSourceNames(List<string> dataSourceNames, string path)
        {
            // Uses the designer field, so BuildModel must have set it before this runs.
            DataNavigator dn = DataNavigator.CreateNavigator(designer.DataSourceManager.GetDataSource(path));
            // The parent path is added before its children, giving a depth-first pre-order list of
            // dot-joined paths. Example: source "Orders" with child navigator "Lines", which has
            // child "Items", yields "Orders", "Orders.Lines", "Orders.Lines.Items".
            dataSourceNames.Add(path);
            foreach (DataNavigator nav in dn.GetChildNavigators())
            {
                GetDataSourceNames(dataSourceNames, path + "." + nav.Name);
            }
        }

        private void GetAllDataSourceNames(List<string> dataSourceNames)
        {
            // Each known top-level name starts its own recursive walk, so the list holds every
            // top-level source followed by its nested paths.
            string[] dsnames = designer.DataSourceManager.GetKnownDataSourceNames();
            foreach (string dsname in dsnames)
                GetDataSourceNames(dataSourceNames, dsname);
        }
        /// <summary>
        /// Строит дерево контекстного меню.
        /// </summary>
        /// <param name="designer">Объект дизайнера создающий это меню.</param>
        public ContextMenuItemModel BuildModel(ReportDesigner designer,
            DialogService dialogService, PropertyAssignerService assignService)
        {
            // Stored first because GetDataSourceNames and ResetStyleToDefaultsAction_Execute read
            // the field, not this parameter.
            this.designer = designer;
            // Each call starts a new root; the tree returned by an earlier call is not reused.
            allContextMenuTree = new ContextMenuItemModel();

            #region Формирование дерева пунктов меню

            // The header entry appears only for a single selection. Its text is the control's type
            // name and name, for example "TextBox: title". IsInfoItem keeps it alive through
            // FilterMenu even though it has no children.
            if (designer.Selection.Selection.Count == 1)
            {
                ContextMenuItemModel property = new
                    ContextMenuItemModel(null, "root", "", designer.Selection.Selection[0].GetType().Name + ": " + designer.Selection.Selection[0].Name);
                property.IsInfoItem = true;
                addToTree(allContextMenuTree, (property));
            }
            // When no header was added, this separator is first and FilterMenu removes it.
            addToTree(allContextMenuTree, (new TreeNode("Separator0")));

                // The clipboard entries come from designer.Actions and are added with no Enabled
                // check, so they appear regardless of state.
                addToTree(allContextMenuTree, (new ContextMenuItemModel(designer.Actions["CutObjects"],
                    Resources.ClipboardCut16)));
                addToTree(allContextMenuTree, (new ContextMenuItemModel(designer.Actions["CopyObjects"],
                    Resources.ClipboardCopy16)));
                addToTree(allContextMenuTree, (new ContextMenuItemModel(designer.Actions["PasteObjects"],
                    Resources.ClipboardPaste16)));
                addToTree(allContextMenuTree, (new ContextMenuItemModel(designer.Actions["DeleteObjects"],
                    Resources.ClipboardDelete16)));
                addToTree(allContextMenuTree, (new TreeNode("Separator1")));
                // The edit entry is looked up through ActionByItem rather than the actions
                // dictionary.
                addToTree(allContextMenuTree, (new ContextMenuItemModel(
                    designer.ActionByItem["ReportControlEdit"], Resources.Edit16)));

            AddActionNodeItem(allContextMenuTree, "Clean", Resources.Clean16);
            // Arrange uses the DesignerForm localization section, unlike the Common.Properties
            // section used by most other containers here.
            ContextMenuItemModel arrange = AddLocalizableContainerNodeItem("Reporting.Designer.DesignerForm", allContextMenuTree,
                "Arrange", "Arrange", "Arrange", null);
                // The four z-order entries are added unconditionally, so Arrange is never empty
                // and never removed by FilterMenu.
                addToTree(arrange, (new ContextMenuItemModel(designer.Actions["BringToFront"],
                    Resources.LayoutBringToFront16)));
                addToTree(arrange, (new ContextMenuItemModel(designer.Actions["MoveForward"],
                    Resources.LayoutMoveForward16)));
                addToTree(arrange, (new ContextMenuItemModel(designer.Actions["MoveBack"],
                    Resources.LayoutMoveBack16)));
                addToTree(arrange, (new ContextMenuItemModel(designer.Actions["SendToBack"],
                    Resources.LayoutSendToBack16)));
                // Separators divide the groups. If a whole alignment group is disabled, two
                // separators become adjacent and FilterMenu keeps only the later one.
                addToTree(arrange, (new TreeNode("Separator1_1")));
                AddActionNodeItem(arrange, "LeftAlignment", Resources.LayoutAlignLeft16);
                AddActionNodeItem(arrange, "CenterAlignment", Resources.LayoutAlignCenter16);
                AddActionNodeItem(arrange, "RightAlignment", Resources.LayoutAlignRight16);
                addToTree(arrange, (new TreeNode("Separator1_2")));
                AddActionNodeItem(arrange, "TopAlignment", Resources.LayoutAlignTop16);
                AddActionNodeItem(arrange, "MiddleAlignment", Resources.LayoutAlignMiddle16);
                AddActionNodeItem(arrange, "BottomAlignment", Resources.LayoutAlignBottom16);
                addToTree(arrange, (new TreeNode("Separator1_3")));
                AddActionNodeItem(arrange, "DistributeHorizontally", Resources.Distribute_Horizontally16);
                AddActionNodeItem(arrange, "DistributeVertically", Resources.DistributeVertically16);
                addToTree(arrange, (new TreeNode("Separator1_4")));
                ContextMenuItemModel s;
                // The Same* entries are built only when there is a main control, because their
                // text uses its name.
                if (designer.Selection.Main != null)
                {
                    s = AddDinamicNameActionNodeItem(arrange, "SameHeight",
                        "SameHeight as" + designer.Selection.Main.Name, Resources.LayoutSizeSameHeight16);
                    // s is null when the action is disabled and nothing was added.
                    if (s != null)
                        s.ActionMenuItem.Text = string.Format(s.ActionMenuItem.Text, designer.Selection.Main.Name);
                }
                if (designer.Selection.Main != null)
                {
                    s = AddDinamicNameActionNodeItem(arrange, "SameWidth", "Same width as" + designer.Selection.Main.Name,
                        Resources.LayoutSizeSameWidth16);
                    if (s != null)
                        s.ActionMenuItem.Text = string.Format(s.ActionMenuItem.Text, designer.Selection.Main.Name);
                }
                if (designer.Selection.Main != null)
                {
                    s = AddDinamicNameActionNodeItem(arrange, "SameSize", "Same size as" + designer.Selection.Main.Name,
                        Resources.LayoutSizeSameSize16);
                    if (s != null)
                        s.ActionMenuItem.Text = string.Format(s.ActionMenuItem.Text, designer.Selection.Main.Name);
                }

                // Separates the Arrange group from the property submenus that follow.
                addToTree(allContextMenuTree, (new TreeNode("Separator2")));
                // The Normal entry's Enabled flag gates the whole SizeMode submenu. Action keys
                // are the enum name plus "Image".
                ReportAction picmod = actions[PictureSizeMode.Normal.ToString() + "Image"];
                if (picmod.Enabled)
                {
                    ContextMenuItemModel sizemode = AddLocalizableContainerNodeItem(
                        "Common.Properties", allContextMenuTree,
                        "SizeMode", "SizeMode", "SizeMode", null);
                    // One entry per PictureSizeMode value, in Enum.GetValues order, each of which
                    // needs a matching "<value>Image" action.
                    foreach (PictureSizeMode pictureSizeMode in Enum.GetValues(typeof(PictureSizeMode)))
                    {
                        picmod = actions[pictureSizeMode.ToString() + "Image"];
                        // These action objects are shared across builds, so the tick is cleared
                        // first; otherwise one left from an earlier selection would remain.
                        picmod.Checked = false;
                        if (designer.Selection.Main != null)
                        {
                            PictureSizeMode currentMode = (PictureSizeMode)
                                assignService.GetPropertyValue("SizeMode", typeof(PictureSizeMode),
                                new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }), designer.Selection.Main);
                            // Ticked only when the main control's mode equals this value and the
                            // whole selection shares it.
                            if (currentMode == pictureSizeMode)
                                if (assignService.IsSameSelectionPropertyValue(
                                    "SizeMode", typeof(PictureSizeMode),
                                    new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                    designer.Selection.Selection))
                                    picmod.Checked = true;
                        }
                        addToTree(sizemode, new ContextMenuItemModel(picmod, null));
                    }
                }
                // LineShapeSet's Enabled flag decides whether the ShapeStyle submenu is built at
                // all.
                ReportAction shapemode = actions["LineShapeSet"];
                // Each type's Name plus "Set" is an actions key, so every type listed here needs a
                // matching action.
                Type[] shapeTypes = new Type[] {
                    typeof (RectangleShape),
                    typeof (LineShape),
                    typeof (EllipseShape),
                    typeof (RoundRectangleShape),
                    typeof (TriangleShape),
                    typeof (ArrowShape),
                    typeof (RectTriangleShape),
                    typeof (DiamondShape),
                    typeof (ParallelogramShape),
                    typeof (StarShape),
                    typeof (CrossShape),
                };
                if (shapemode.Enabled)
                {
                    ContextMenuItemModel shapestyle = AddLocalizableContainerNodeItem(
                    "Common.Properties", allContextMenuTree,
                    "ShapeStyle", "ShapeStyle", "ShapeStyle", null);
                    // The "no shape" entry comes first, and a separator follows it.
                    shapemode = actions["nullShapeSet"];
                    shapemode.Checked = false;

                    if (designer.Selection.Main != null)
                    {
                        // Ticked when the selection agrees on ShapeStyle and the main control's
                        // value is null.
                        if (assignService.IsSameSelectionPropertyValue(
                                    "ShapeStyle", typeof(ShapeBase),
                                    new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                    designer.Selection.Selection))
                            if (assignService.GetPropertyValue(
                                "ShapeStyle", typeof(ShapeBase),
                                new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                designer.Selection.Main) == null)
                                shapemode.Checked = true;
                    }
                    addToTree(shapestyle, new ContextMenuItemModel(shapemode, null));
                    addToTree(shapestyle, new TreeNode("Separator2.5"));

                    foreach (Type shape in shapeTypes)
                    {
                        shapemode = actions[shape.Name + "Set"];
                        shapemode.Checked = false;
                        if (designer.Selection.Main != null)
                        {
                            ShapeBase prop = (ShapeBase)assignService.GetPropertyValue(
                            "ShapeStyle", typeof(ShapeBase),
                            new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                            designer.Selection.Main);
                            // Exact type match: a subclass of a listed shape does not tick its
                            // base entry.
                            if (prop != null && prop.GetType() == shape)
                                if (assignService.IsSameSelectionPropertyValue(
                                        "ShapeStyle", typeof(ShapeBase),
                                        new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                        designer.Selection.Selection))
                                    shapemode.Checked = true;
                        }
                        addToTree(shapestyle, new ContextMenuItemModel(shapemode, null));
                    }
                }

                // The QRCode action's Enabled flag gates the whole CodeType submenu.
                ReportAction barCodeTypeMode = actions[BarCodeType.QRCode.ToString() + "Set"];
                if (barCodeTypeMode.Enabled)
                {
                    ContextMenuItemModel codeType = AddLocalizableContainerNodeItem(
                        "Common.Properties", allContextMenuTree,
                        "CodeType", "CodeType", "CodeType", null);
                    // One entry per BarCodeType value; each value needs a "<value>Set" action.
                    foreach (BarCodeType barCodeType in Enum.GetValues(typeof(BarCodeType)))
                    {
                        barCodeTypeMode = actions[barCodeType.ToString() + "Set"];
                        // Cleared before the check so a tick from an earlier build does not carry
                        // over.
                        barCodeTypeMode.Checked = false;
                        if (designer.Selection.Main != null)
                        {
                            BarCodeType currentMode = (BarCodeType)
                                assignService.GetPropertyValue("CodeType", typeof(BarCodeType),
                                new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }), designer.Selection.Main);
                            if (currentMode == barCodeType)
                                if (assignService.IsSameSelectionPropertyValue(
                                    "CodeType", typeof(BarCodeType),
                                    new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                    designer.Selection.Selection))
                                    barCodeTypeMode.Checked = true;
                        }
                        addToTree(codeType, new ContextMenuItemModel(barCodeTypeMode, null));
                    }
                }


                // With no data source manager the DataSource submenu is skipped.
                if (designer.DataSourceManager != null)
                {
                    // Offered only when every selected control is exactly a DataBand, CrossBand or
                    // PivotTable.
                    if (
                        IsValidDinamicAction(new Type[] { typeof(DataBand), typeof(CrossBand), typeof(PivotTable) },
                        designer.Selection.Selection))
                    {
                        ContextMenuItemModel datasource = AddLocalizableContainerNodeItem(
                            "Common.Properties", allContextMenuTree,
                            "DataSource", "DataSource", "DataSource",Resources.DataSources);


                        designer.DataSourceManager.GetDataSources();
                        List<string> dataSourceNames = new List<string>();
                        // Collects every known data source and all their nested paths in
                        // depth-first order.
                        GetAllDataSourceNames(dataSourceNames);
                        foreach (string str in dataSourceNames)
                        {
                            // A fresh action per path with an empty type list, so each entry has
                            // its own Checked state.
                            ReportAction dsourceprop = new SetPropertyValueAction(assignService, str, "Set DataSource",
                                str, str, "DataSource",
                                typeof(string),
                                new Type[] { }, designer);
                            if (designer.Selection.Main != null)
                            {
                                string currval = (string) assignService.GetPropertyValue(
                                    "DataSource", typeof(string),
                                    new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }), designer.Selection.Main);
                                // String.CompareTo(null) is positive for any non-null string, so a
                                // null current DataSource ticks no entry.
                                if(str.CompareTo(currval)==0)
                                    if (assignService.IsSameSelectionPropertyValue(
                                        "DataSource", typeof(string),
                                        new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                        designer.Selection.Selection))
                                        dsourceprop.Checked = true;
                            }
                            addToTree(datasource, new ContextMenuItemModel(dsourceprop, null));
                        }
                    }
                }
                ScriptEditorForm scriptEditorForm = new ScriptEditorForm(designer);
                // The group expression entry is offered only when every selected control is a
                // GroupBand.
                if (IsValidDinamicAction(new Type[] { typeof(GroupBand) },
                    designer.Selection.Selection))
                {
                    // The editor's parser is built from the current document in Expression mode.
                    scriptEditorForm.Parser = new
                        ScriptParser(designer.Document, ScriptParserType.Expression).CreateParser();

                    // Both delegates pass values straight through: the first returns the new
                    // value, and the second returns the old value as is.
                    ReportAction groupExpression = new ShowDialogAction(new Type[] { typeof(GroupBand) },
                                                                       dialogService, assignService, scriptEditorForm,
                                                                       delegate(object OldValue, object NewValue) { return NewValue; },
                                                                       delegate(object OldValue) { return OldValue; },
                                                                       "ScriptText", "GroupExpression",
                                                                       typeof(string), typeof(string), designer);

                    addToTree(allContextMenuTree, new ContextMenuItemModel(groupExpression, Resources.ScriptEditor));
                }

                // The subreport template list is offered only when every selected control is a
                // SubReport.
                if (IsValidDinamicAction(new Type[] { typeof (SubReport) },
                    designer.Selection.Selection))
                {
                    // The tooltip key "Sub Report" differs from the text key "SubReport", so the
                    // two are looked up separately.
                    ContextMenuItemModel subreport = AddLocalizableContainerNodeItem(
                        "Reporting.Controls", allContextMenuTree,
                        "SubReport", "Sub Report", "SubReport", null);
                    IReportDesignerService ireportDesignerService = designer;
                    if (designer != null && ireportDesignerService.ReportSource != null)
                    {
                        // Templates are listed only when the report source is a ReportSlot with a
                        // manager.
                        ReportSlot slot = ireportDesignerService.ReportSource as ReportSlot;
                        if (slot != null && slot.Manager != null)
                        {
                            // The manager is cast directly to IResolveSubReport, which throws
                            // InvalidCastException if it does not implement it.
                            System.Collections.Specialized.StringCollection templates = ((IResolveSubReport)(slot.Manager)).GetAvailableTemplateNames();
                            foreach (string template in templates)
                                if (template.Length != 0 && template != slot.ReportName)
                                {
                                    // Reached only for non-empty names other than the slot's own
                                    // report name, so the current report is not listed as a
                                    // template.
                                    ReportAction reportTemplate = new SetPropertyValueAction(assignService, template, "Set subreport",
                                        template, template, "TemplateName",
                                        typeof(string),
                                        new Type[] { typeof(SubReport) }, designer);
                                    if (designer.Selection.Main != null)
                                    {
                                        string currval = (string) assignService.GetPropertyValue(
                                            "TemplateName", typeof(string),
                                            new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                            designer.Selection.Main);
                                        if (template.CompareTo(currval) == 0)
                                            if (assignService.IsSameSelectionPropertyValue(
                                                "TemplateName", typeof(string),
                                                new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                                designer.Selection.Selection))
                                                reportTemplate.Checked = true;
                                    }
                                    addToTree(subreport, new ContextMenuItemModel(reportTemplate, null));
                                }
                        }
                    }
                }
                // Divides the type-specific submenus from the style submenus.
                addToTree(allContextMenuTree, (new TreeNode("Separator3")));

                // Holds "None", a separator, and then one entry per stylesheet style.
                ContextMenuItemModel style = AddLocalizableContainerNodeItem(
                    "Common.Properties", allContextMenuTree,
                    "StyleName", "StyleName", "StyleName", Resources.StyleEditor16);
                // Without a document or stylesheet this container stays empty and FilterMenu
                // removes it.
                if (designer.Document != null && designer.Document.StyleSheet != null)
                {
                    AddStyleNode("None", style, assignService, designer);
                    addToTree(style, new TreeNode("Separator3_1"));
                    foreach (Style st in designer.Document.StyleSheet.Styles)
                    {
                        AddStyleNode(st.Name, style, assignService, designer);
                    }
                }

                // The variable is reused for a second container, "Style", which holds the
                // formatting dialogs.
                style = AddLocalizableContainerNodeItem
                    ("Common.Properties", allContextMenuTree, "Style", "Style", "Style", null);
                // The reset entry is offered only when the selection has at least one non-section
                // control.
                if (ContainsVisualElement(designer))
                {
                    // Added without an Enabled check, so the entry is shown whenever the condition
                    // above holds.
                    ReportAction action = actions["ResetStyleToDefaults"];
                    ContextMenuItemModel item = new ContextMenuItemModel(action, Resources.useStyle);
                    addToTree(style, item);
                }
                // If the reset entry was not added, this separator is first and FilterMenu removes
                // it.
                addToTree(style, new TreeNode("Separator3.5"));
                // Each dialog entry appears only while its action is enabled.
                AddActionNodeItem(style, "FontDialog", Resources.font);
                AddActionNodeItem(style, "TextFormatDialog", Resources.textFormat);
                AddActionNodeItem(style, "BorderDialog", Resources.Border);
                AddActionNodeItem(style, "FillDialog", Resources.BorderFill16);
                AddActionNodeItem(style, "TextFillDialog", Resources.FontTextColor16);
                // Text alignment is offered only when every selected control is a TextBox or
                // AdvancedText.
                if (IsValidDinamicAction(new Type[] {typeof (TextBox), typeof (AdvancedText)}, designer.Selection.Selection))
                {
                    ContextMenuItemModel textAlign = AddLocalizableContainerNodeItem(
                        "Common.Properties", style, "Align", "Align", "Align", null);
                    // The alignment picker is embedded in the menu item through UserControl.
                    AlignmentControl textAlignControl = new AlignmentControl();
                    SetPropertyValueAction textAlignAction = new SetPropertyValueAction(assignService, "Align", "Align",
                        "TextAlign", textAlignControl.ContentAlignment, "TextAlign",
                        typeof(ContentAlignment),
                        new Type[] { typeof(TextBox), typeof(AdvancedText) }, designer);
                    // The picker is set to the main control's TextAlign so it shows the current
                    // value.
                    textAlignControl.ContentAlignment = (ContentAlignment) assignService.GetPropertyValue(
                        "TextAlign", typeof(ContentAlignment),
                        new ReportDesigner.GetOldValueMethod(delegate(object oldValue) { return oldValue; }),
                        designer.Selection.Main);
                    ContextMenuItemModel textAlignItem = new ContextMenuItemModel(textAlignAction, null);
                    textAlignItem.UserControl = textAlignControl;
                    addToTree(textAlign, textAlignItem);
                }
                // Image alignment is offered only when every selected control is a Picture.
                if (IsValidDinamicAction(new Type[] { typeof (Picture) }, designer.Selection.Selection))
                {
                    ContextMenuItemModel imageAlign = AddLocalizableContainerNodeItem(
                        "Common.Properties", style, "Align", "Align", "Align", null);
                    AlignmentControl imageAlignControl = new AlignmentControl();
                    SetPropertyValueAction imageAlignAction = new SetPropertyValueAction(assignService, "Align", "Align",
                        "ImageAlign", imageAlignControl.ContentAlignment, "ImageAlign",
                        typeof(ContentAlignment),
                        new Type[] { typeof(TextBox), typeof(Picture) }, designer);
                    // Each time this action raises Execute, the ResetStyleToDefaults Enabled flag
                    // is recomputed.
                    imageAlignAction.Execute += new EventHandler(ResetStyleToDefaultsAction_Execute);
                    // The picker is set to the main control's ImageAlign.
                    imageAlignControl.ContentAlignment = (ContentAlignment) assignService.GetPropertyValue(
                        "ImageAlign", typeof(ContentAlignment),
                        new ReportDesigner.GetOldValueMethod(delegate(object oldValue) { return oldValue; }),
                        designer.Selection.Main);
                    ContextMenuItemModel imageAlignItem = new ContextMenuItemModel(imageAlignAction, null);
                    imageAlignItem.UserControl = imageAlignControl;
                    addToTree(imageAlign, imageAlignItem);
                }
                AddActionNodeItem(style, "MarginsDialog", Resources.marginsEditor);
                // Also passed as the allowed-type list of each Angle action.
                Type[] angleTypes = new Type[] {
                    typeof (TextBox),
                    typeof (AdvancedText),
                    typeof (Picture),
                    typeof (ZipCode),
                    typeof (BarCode),
                    typeof (RichText),
                    typeof (WinFormsControl),
                    typeof (ChartControl),
                    typeof (Widget),
                };
                // Angle entries are offered only when every selected control is one of the types
                // above.
                if (IsValidDinamicAction(angleTypes, designer.Selection.Selection))
                {
                    ContextMenuItemModel angle = AddLocalizableContainerNodeItem(
                        "Common.Properties", style, "Angle", "Angle", "Angle", null);
                    for (int i = 0; i < 4; i++)
                    {
                        // Steps of 90 degrees: i = 0..3 gives 0, 90, 180, 270.
                        int angleValue = i * 90;
                        ReportAction angleAction = new SetPropertyValueAction(assignService, angleValue.ToString(), "Set Angle",
                            angleValue.ToString(), angleValue, "Angle",
                            typeof(int), angleTypes, designer);
                        Image angleImage = null;
                        // Chooses the icon matching the current step.
                        switch (i)
                        {
                            case 0:
                                angleImage = Resources.Angle016;
                                break;
                            case 1:
                                angleImage = Resources.Angle9016;
                                break;
                            case 2:
                                angleImage = Resources.Angle18016;
                                break;
                            case 3:
                                angleImage = Resources.Angle27016;
                                break;
                        }
                        ContextMenuItemModel angleItem = new ContextMenuItemModel(angleAction, angleImage);
                        // An entry is ticked only if all selected controls share one Angle and it
                        // equals this step. Example: all at 90 ticks only the 90 entry; a mixed
                        // selection ticks none.
                        if (assignService.IsSameSelectionPropertyValue(
                            "Angle", typeof(int),
                            new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                            designer.Selection.Selection))
                            angleAction.Checked = angleValue == (int) assignService.GetPropertyValue(
                                "Angle", typeof(int),
                                new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                designer.Selection.Main);
                        addToTree(angle, angleItem);
                    }
                }
                // Divides the style submenus from the Render submenu.
                addToTree(allContextMenuTree, (new TreeNode("Separator4")));

                ContextMenuItemModel render = AddLocalizableContainerNodeItem(
                    "Common.Properties", allContextMenuTree,
                    "Render", "Render", "Render", null);
                // Each check entry appears only when enabled, and its tick is refreshed first.
                AddCheckedActionNodeItem(render, "CanGrowCheck", null);
                AddCheckedActionNodeItem(render, "CanShrinkCheck", null);
                AddCheckedActionNodeItem(render, "CanBreakCheck", null);
                AddCheckedActionNodeItem(render, "GrowToBottomCheck", null);
                AddCheckedActionNodeItem(render, "VisibleCheck", null);
                // AllPagesSet's Enabled flag gates the Mode submenu. Its action keys are the
                // PageBandMode name plus "Set".
                if (actions["AllPagesSet"].Enabled)
                {
                    ContextMenuItemModel mode = AddLocalizableContainerNodeItem(
                        "Common.Properties", render,
                        "Mode", "Mode", "Mode", null);
                    foreach (PageBandMode pageBandMode in Enum.GetValues(typeof(PageBandMode)))
                    {
                        ReportAction pageBandModeAction = actions[pageBandMode.ToString() + "Set"];
                        // Cleared first so a tick from an earlier selection does not carry over.
                        pageBandModeAction.Checked = false;
                        if (designer.Selection.Main != null)
                        {
                            PageBandMode currentMode = (PageBandMode)
                                assignService.GetPropertyValue("Mode", typeof(PageBandMode),
                                new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }), designer.Selection.Main);
                            if (currentMode == pageBandMode)
                                if (assignService.IsSameSelectionPropertyValue(
                                    "Mode", typeof(PageBandMode),
                                    new ReportDesigner.GetOldValueMethod(delegate(object o) { return o; }),
                                    designer.Selection.Selection))
                                    pageBandModeAction.Checked = true;
                        }
                        addToTree(mode, new ContextMenuItemModel(pageBandModeAction, null));
                    }
                }
                addToTree(allContextMenuTree, (new TreeNode("Separator5")));
                // Properties is the last entry; if it is disabled, the separator before it becomes
                // last and FilterMenu removes it.
                AddActionNodeItem(allContextMenuTree, "Properties", Resources.WindowsProperties16);

            #endregion

            // Pruning runs only after every entry is in place, so containers left empty and
            // separators left dangling by the conditions above are removed.
            FilterMenu(allContextMenuTree);
            // The same object is kept in the allContextMenuTree field.
            return allContextMenuTree;
        }

        /// <summary>
        /// Проверяет, что все выделенные элементы имеют один из допустимых типов.
        /// </summary>
        /// <param name="validTypes">Допустимые типы.</param>
        /// <param name="selectedCollection">Выделенные элементы.</param>
        private bool IsValidDinamicAction(Type[] validTypes, ReportControlCollection selectedCollection)
        {
            // An empty selection never qualifies, so type-specific submenus are absent when
            // nothing is selected.
            if (selectedCollection.Count == 0)
            {
                return false;
            }

            foreach (ReportControl rc in selectedCollection)
            {
                bool bValid = false;
                foreach (Type t in validTypes)
                {
                    // Exact type comparison; subclasses of a listed type do not qualify.
                    if (t == rc.GetType())
                    {
                        bValid = true;
                    }
                }
                if (!bValid)
                {
                    // Returns false at the first control whose type is not listed. Example:
                    // TextBox plus Picture checked against {TextBox, AdvancedText} fails at the
                    // Picture.
                    return false;
                }
            }
            return true;
        }
    }
}
