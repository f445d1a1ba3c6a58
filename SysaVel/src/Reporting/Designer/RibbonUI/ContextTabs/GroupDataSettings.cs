/*
 * Builds the ribbon's data-settings group for the selected report components and keeps its
 * controls in step with their property values. Create adds a control only for each property the
 * selection has, and Update reads each one back through GetOnlyPropertyValue, showing "[Various]",
 * zero or a disabled button when the selected components disagree. The click and change handlers
 * open the matching editor (expression editor, collection editor, layout editor or a data-source
 * tree drop-down), cache the result in a field and write it back with SaveValue. The editors start
 * from whatever Update or the last edit left in those fields.
 */
#region Using Directives

using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SysaVel.Reporting.DOM;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.DOM.Olap.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Windows.Forms.Design;
using SysaVel.Reporting.Data.Olap;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.Data.Groupping;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Reporting.Rendering;

#endregion

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    internal class GroupDataSettings : GroupBase
    {
        /// <summary>
        /// Property names used as keys for HasProperty, GetOnlyPropertyValue and SaveValue.
        /// NestedFields gets no control of its own; Update only reads it to feed the layout editor.
        /// </summary>
        private string propertyDataSource = "DataSource";
        private string propertyInstanceCount = "InstanceCount";
        private string propertyOrder = "Order";
        private string propertySort = "Sort";
        private string propertyTotals = "Totals";
        private string propertyLayout = "Layout";
        private string propertyLayoutNestedFields = "NestedFields";
        private string propertyFilter = "FilterExpression";
        private string propertyGroupExpression = "GroupExpression";
        private string propertySortExpression = "SortExpression";

        /// <summary>
        /// Each control is created by Create only when its property is present and stays null
        /// otherwise. Update touches a control only under the same HasProperty check, and the
        /// handlers run only from controls that exist.
        /// </summary>
        private KryptonRibbonGroupTextBox _tbdataSource;
        private KryptonRibbonGroupNumericUpDown _udInstanceCount;
        private KryptonRibbonGroupClusterButton _btSort;
        private KryptonRibbonGroupClusterButton _btTotals;
        private KryptonRibbonGroupClusterButton _btFilter;
        private KryptonRibbonGroupButton _btGroup;
        private KryptonRibbonGroupClusterButton _btLayout;
        private KryptonRibbonGroupClusterButton _btOrderAsc;
        private KryptonRibbonGroupClusterButton _btOrderDesc;
        private KryptonRibbonGroupClusterButton _btOrderMisc;
        private KryptonRibbonGroupClusterButton _btSortExpression;

        /// <summary>
        /// Working values for the editors. Update replaces each one with the selection's value when
        /// that value is the same across the selection; otherwise the earlier content stays.
        /// </summary>
        private DataBandSortCollection _sort = new DataBandSortCollection();
        private DataBandTotalCollection _totals = new DataBandTotalCollection();
        private GroupOrder _order;
        /// <summary>
        /// True when the selected components hold different orders. In that case Update leaves all
        /// three order buttons unchecked.
        /// </summary>
        private bool _orderVarious = false;
        private DataCubeLayout _layout = new DataCubeLayout();
        /// <summary>
        /// Nested fields and data source given to the layout editor. Update fills them only when
        /// the selection has a Layout property, and each keeps its old value when the selection
        /// disagrees.
        /// </summary>
        private NestedFieldCollection _layoutCubeNestedFields = new NestedFieldCollection();
        private string _layoutCubeDatasource;

        /// <summary>
        /// Texts loaded into the script editors. Update sets them to "[Various]" when the selected
        /// components hold different expressions.
        /// </summary>
        private string _groupExpression;
        private string _filterExpression;
        private string _sortExpression;

        /// <summary>
        /// Mirrors the data-source text box. It is also the path the drop-down tree is built
        /// around.
        /// </summary>
        private string _dataSource;
        private int _instanceCount;

        /// <summary>
        /// The drop-down tree and its menu. GroupDataSettings_Click builds a new pair on each
        /// opening, and the double-click handler disposes the menu once a node is picked.
        /// </summary>
        private DataSourceTreeView _dataSourceTreeView;
        private ContextMenuStrip _dataSourceContextMenu;

        public GroupDataSettings(ReportDesigner designer, Type type)
            : base(designer, type)
        {      
        }

        /// <summary>
        /// Resulting item order, left to right: the GroupExpression triple, then either the
        /// DataSource triple and a separator or lines2, then lines1. This holds because each later
        /// block inserts at index 0 and so goes in front of what is already there.
        /// </summary>
        protected override KryptonRibbonGroup Create()
        {
            KryptonRibbonGroup group = null;

            // The nine properties that have a control. If the selection has none of them, no group
            // is built and null is returned.
            if (HasProperty(propertyDataSource) || HasProperty(propertyInstanceCount) || HasProperty(propertySort)
                || HasProperty(propertyTotals) || HasProperty(propertyFilter) || HasProperty(propertyGroupExpression)
                || HasProperty(propertyOrder) || HasProperty(propertyLayout) || HasProperty(propertySortExpression))
            {
                group = new KryptonRibbonGroup();
                group.KeyTipGroup = "D";
                
                group.Image = RibbonResources.DataSettings16;
                Localizer.Add(group, "DataSettings", "TextLine1", "Data");
                Localizer.Add(group, "DataSettings", "TextLine2", "Settings");
                
                group.DialogBoxLauncher = false;
                                
                // lines1 collects the compact controls (clusters, the data-source box when
                // instance count is shown, and the numeric box). It is added first, so it always
                // ends up rightmost.
                KryptonRibbonGroupLines lines1 = new KryptonRibbonGroupLines();

                group.Items.Add(lines1);

                // lines2 holds the text labels for DataSource and InstanceCount. It is inserted
                // into the group only in the DataSource branch below.
                KryptonRibbonGroupLines lines2 = new KryptonRibbonGroupLines();
                
                #region DataSource, InstanceCount

                // Two layouts for the data source. Alone, label and box share a medium triple
                // followed by a separator. With InstanceCount present, the label goes to lines2
                // and the box to lines1, beside the instance-count controls.
                if (HasProperty(propertyDataSource))
                {
                    KryptonRibbonGroupLabel labelDataSource = new KryptonRibbonGroupLabel();
                    Localizer.Add(labelDataSource, "DataSettings.DataSource", "TextLine1", "Data");
                    Localizer.Add(labelDataSource, "DataSettings.DataSource", "TextLine2", "Source");
                    Localizer.Add(labelDataSource, "DataSettings.DataSource", "ToolTipBody", "Data Source");
                    
                    KryptonRibbonGroupTriple tripleDataSource = new KryptonRibbonGroupTriple();
                    tripleDataSource.MaximumSize = GroupItemSize.Medium;

                    if (!HasProperty(propertyInstanceCount))
                    {
                        tripleDataSource.Items.Add(labelDataSource);

                        // The separator is inserted first and the triple second, both at index 0,
                        // so the triple ends up in front of the separator.
                        group.Items.Insert(0, new KryptonRibbonGroupSeparator());
                        group.Items.Insert(0, tripleDataSource);
                    }
                    else
                    {
                        lines2.Items.Add(labelDataSource);

                        group.Items.Insert(0, lines2);
                    }
                                        
                    _tbdataSource = new KryptonRibbonGroupTextBox();
                    _tbdataSource.KeyTip = "DS";
                    ButtonSpecAny buttonSpec = new ButtonSpecAny();
                    buttonSpec.Type = PaletteButtonSpecStyle.DropDown;
                    _tbdataSource.ButtonSpecs.Add(buttonSpec);
                    // Clicking the drop-down arrow opens the data-source tree through
                    // GroupDataSettings_Click. Typing in the box saves through the TextChanged
                    // handler.
                    _tbdataSource.ButtonSpecs[0].Click += new EventHandler(GroupDataSettings_Click);
                    _tbdataSource.TextChanged += new EventHandler(_tbdataSource_TextChanged);
                    
                    if (HasProperty(propertyInstanceCount))
                        lines1.Items.Add(_tbdataSource);
                    else
                        tripleDataSource.Items.Add(_tbdataSource);
                }
                #endregion

                #region Sort, SortExpression
                // Sort and SortExpression each get a one-button cluster in lines1. The cluster
                // order here sets their on-screen order.
                if (HasProperty(propertySort))
                {
                    KryptonRibbonGroupCluster cluster = new KryptonRibbonGroupCluster();
                    lines1.Items.Add(cluster);

                    _btSort = new KryptonRibbonGroupClusterButton();
                    _btSort.KeyTip = "DO";
                    Localizer.Add(_btSort, "DataSettings.Sort", "ToolTipBody", "Sort");
                    _btSort.ImageSmall = RibbonResources.DataSettingsSort16;
                    _btSort.Click += new EventHandler(_btSort_Click);

                    cluster.Items.Add(_btSort);
                }

                if (HasProperty(propertySortExpression))
                {
                    KryptonRibbonGroupCluster cluster = new KryptonRibbonGroupCluster();
                    lines1.Items.Add(cluster);

                    _btSortExpression = new KryptonRibbonGroupClusterButton();
                    Localizer.Add(_btSortExpression, "DataSettings.SortExpression", "ToolTipBody", "Sort Expression");
                    _btSortExpression.KeyTip = "DR";
                    _btSortExpression.ImageSmall = RibbonResources.DataSettingsSort16;   
                    _btSortExpression.Click += new EventHandler(_btSortExpression_Click);

                    cluster.Items.Add(_btSortExpression);
                }
                #endregion

                #region InstanceCount
                if (HasProperty(propertyInstanceCount))
                {
                    KryptonRibbonGroupLabel labelInstanceCount = new KryptonRibbonGroupLabel();
                    Localizer.Add(labelInstanceCount, "DataSettings.InstanceCount", "TextLine1", "Instance");
                    Localizer.Add(labelInstanceCount, "DataSettings.InstanceCount", "TextLine2", "Count");
                    Localizer.Add(labelInstanceCount, "DataSettings.InstanceCount", "ToolTipBody", "Instance Count");
                    
                    lines2.Items.Add(labelInstanceCount);

                    _udInstanceCount = new KryptonRibbonGroupNumericUpDown();
                    _udInstanceCount.KeyTip = "DI";
                    // The upper bound is int.MaxValue, so the Convert.ToInt32 in the value-changed
                    // handler cannot overflow on the high side.
                    _udInstanceCount.Maximum = int.MaxValue;
                    _udInstanceCount.Increment = 1;
                    _udInstanceCount.ValueChanged += new EventHandler(_udInstanceCount_ValueChanged);
                    lines1.Items.Add(_udInstanceCount);
                }
                #endregion

                #region Totals
                if (HasProperty(propertyTotals))
                {
                    KryptonRibbonGroupCluster cluster = new KryptonRibbonGroupCluster();
                    lines1.Items.Add(cluster);

                    _btTotals = new KryptonRibbonGroupClusterButton();
                    _btTotals.KeyTip = "DT";
                    Localizer.Add(_btTotals, "DataSettings.Totals", "ToolTipBody", "Totals");
                    _btTotals.ImageSmall = RibbonResources.DataSettingsTotals16;
                    _btTotals.Click += new EventHandler(_btTotals_Click);

                    cluster.Items.Add(_btTotals);
                }
                #endregion

                #region Filter
                if (HasProperty(propertyFilter))
                {
                    KryptonRibbonGroupCluster cluster = new KryptonRibbonGroupCluster();
                    lines1.Items.Add(cluster);

                    _btFilter = new KryptonRibbonGroupClusterButton();
                    _btFilter.KeyTip = "DF";
                    _btFilter.ImageSmall = RibbonResources.DataSettingsFilter16;
                    Localizer.Add(_btFilter, "DataSettings.FilterExpression", "ToolTipBody", "Filter Expression");
                    _btFilter.Click += new EventHandler(_btFilter_Click);

                    cluster.Items.Add(_btFilter);
                }
                #endregion

                #region GroupExpression
                // Inserted at index 0 after the DataSource block, so the group-expression button
                // becomes the first item. It is the only control here with a large image.
                if (HasProperty(propertyGroupExpression))
                {
                    KryptonRibbonGroupTriple tripleGroupExpression = new KryptonRibbonGroupTriple();
                    group.Items.Insert(0, tripleGroupExpression);

                    _btGroup = new KryptonRibbonGroupButton();
                    _btGroup.KeyTip = "DG";
                    Localizer.Add(_btGroup, "DataSettings.GroupExpression", "TextLine1", "Group");
                    Localizer.Add(_btGroup, "DataSettings.GroupExpression", "TextLine2", "Expression");
                    Localizer.Add(_btGroup, "DataSettings.GroupExpression", "ToolTipBody", "Group Expression");
                    _btGroup.ImageSmall = RibbonResources.DataSettingsGroupExpression16;
                    _btGroup.ImageLarge = RibbonResources.DataSettingsGroupExpression32;
                    _btGroup.Click += new EventHandler(_btGroup_Click);

                    tripleGroupExpression.Items.Add(_btGroup);
                }
                #endregion

                #region DataCube Layout

                if (HasProperty(propertyLayout))
                {
                    KryptonRibbonGroupCluster cluster = new KryptonRibbonGroupCluster();
                    lines1.Items.Add(cluster);

                    _btLayout = new KryptonRibbonGroupClusterButton();
                    _btLayout.KeyTip = "DL";
                    _btLayout.ImageSmall = RibbonResources.DataSettingsLayout16;
                    Localizer.Add(_btLayout, "DataSettings.Layout", "ToolTipBody", "Layout");
                    _btLayout.Click += new EventHandler(_btLayout_Click);

                    cluster.Items.Add(_btLayout);
                }
                #endregion

                #region Sort Order
                // The three order buttons share one cluster and are check buttons. Their click
                // handlers keep exactly one of them checked.
                if (HasProperty(propertyOrder))
                {
                    KryptonRibbonGroupCluster cluster = new KryptonRibbonGroupCluster();
                    lines1.Items.Add(cluster);

                    _btOrderAsc = new KryptonRibbonGroupClusterButton();
                    _btOrderAsc.KeyTip = "DA";
                    _btOrderAsc.ImageSmall = RibbonResources.DataSettingsOrderAsc16;
                    _btOrderAsc.Click += new EventHandler(_btOrderAsc_Click);
                    _btOrderAsc.ButtonType = GroupButtonType.Check;
                    Localizer.Add(_btOrderAsc, "DataSettings.SortOrderAsceding", "ToolTipBody", "Sort Order Ascending");

                    cluster.Items.Add(_btOrderAsc);

                    _btOrderMisc = new KryptonRibbonGroupClusterButton();
                    _btOrderMisc.KeyTip = "DM";
                    _btOrderMisc.ImageSmall = RibbonResources.DataSettingsOrderMisc16;
                    _btOrderMisc.Click += new EventHandler(_btOrderMisc_Click);
                    Localizer.Add(_btOrderMisc, "DataSettings.SortOrderOriginal", "ToolTipBody", "Sort Order Original");
                    _btOrderMisc.ButtonType = GroupButtonType.Check;

                    cluster.Items.Add(_btOrderMisc);

                    _btOrderDesc = new KryptonRibbonGroupClusterButton();
                    _btOrderDesc.KeyTip = "DD";
                    _btOrderDesc.ImageSmall = RibbonResources.DataSettingsOrderDesc16;
                    _btOrderDesc.Click += new EventHandler(_btOrderDesc_Click);
                    Localizer.Add(_btOrderDesc, "DataSettings.SortOrderDescending", "ToolTipBody", "Sort Order Descending");
                    _btOrderDesc.ButtonType = GroupButtonType.Check;

                    cluster.Items.Add(_btOrderDesc);
                }
                #endregion
            }

            return group;
        }

        /// <summary>
        /// Runs both for typing and whenever the text is set in code, by Update or the tree
        /// double-click. Each run calls SaveValue with the current text.
        /// </summary>
        private void _tbdataSource_TextChanged(object sender, EventArgs e)
        {
            _dataSource = _tbdataSource.Text;
            SaveValue(propertyDataSource, _dataSource);
        }

        /// <summary>
        /// Opens a drop-down with a fresh tree of available data sources, with a new menu and tree
        /// on each click. Picking a node by double-click writes its path into the text box.
        /// </summary>
        private void GroupDataSettings_Click(object sender, EventArgs e)
        {
            _dataSourceContextMenu = new ContextMenuStrip();

            _dataSourceContextMenu.ShowCheckMargin = false;
            _dataSourceContextMenu.ShowImageMargin = false;
            _dataSourceContextMenu.Margin = Padding.Empty;
            _dataSourceContextMenu.Padding = Padding.Empty;
            _dataSourceContextMenu.AutoSize = true;
            _dataSourceContextMenu.Size = new System.Drawing.Size(400, 300);

            _dataSourceTreeView = new DataSourceTreeView();
            // The tree draws on both the designer's data-source manager and the document, merged
            // by CompositeDataSourceManager.
            _dataSourceTreeView.Manager = new CompositeDataSourceManager(_designer.DataSourceManager, _designer.Document);
            // The tree is built around the current _dataSource value. The two flag arguments are
            // passed through to BuildTree as they stand.
            _dataSourceTreeView.BuildTree(_dataSource, true, false);
            _dataSourceTreeView.MouseDoubleClick += new MouseEventHandler(treeView_MouseDoubleClick);

            ToolStripControlHost host = new ToolStripControlHost(_dataSourceTreeView);

            // The tree and its host are sized and stripped of margins so the 400 by 300 tree fills
            // the menu.
            _dataSourceTreeView.Size = new System.Drawing.Size(400, 300);
            _dataSourceTreeView.Margin = Padding.Empty;
            _dataSourceTreeView.Dock = DockStyle.Fill;
            _dataSourceTreeView.BorderStyle = BorderStyle.None;

            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.Alignment = ToolStripItemAlignment.Left;
            host.AutoSize = true;

            _dataSourceContextMenu.Items.Add(host);
            // The offset of one text-box height anchors the menu's top-left corner at the
            // bottom-left of the box, opening down and to the right.
            _dataSourceContextMenu.Show(_tbdataSource.TextBox, new System.Drawing.Point(0, _tbdataSource.TextBox.Height), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// Applies the double-clicked node as the new data source. Nothing happens when no node is
        /// selected.
        /// </summary>
        private void treeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_dataSourceTreeView.SelectedNode == null)
                return;

            // componentInit is raised while the text box is set. The TextChanged handler that this
            // write triggers therefore runs with the flag true.
            componentInit = true;

            // A node with no Tag clears the data source to an empty string. Any other node gives
            // the tree's CurrentPath, the path of the selected node.
            if (_dataSourceTreeView.SelectedNode.Tag == null)
                _dataSource = "";
            else
                _dataSource = _dataSourceTreeView.CurrentPath;

            _tbdataSource.Text = _dataSource;
            _dataSourceContextMenu.Dispose();

            componentInit = false;

            // Called again after componentInit is cleared, so SaveValue runs once more with the
            // flag false and the picked value is stored.
            _tbdataSource_TextChanged(sender, e);
        }

        /// <summary>
        /// Stores the numeric box's value as an int and saves it. This also runs when Update sets
        /// the value.
        /// </summary>
        private void _udInstanceCount_ValueChanged(object sender, EventArgs e)
        {
            _instanceCount = Convert.ToInt32(_udInstanceCount.Value);
            SaveValue(propertyInstanceCount, _instanceCount);
        }

        /// <summary>
        /// Edits the sort expression in the script editor, with a parser built for expressions of
        /// the current document. The value is saved only on OK.
        /// </summary>
        private void _btSortExpression_Click(object sender, EventArgs e)
        {
            ScriptEditorForm editor = new ScriptEditorForm(_designer);
            ScriptParserType type = ScriptParserType.Expression;
            ScriptParser parser = new ScriptParser(_designer.Document, type);
            editor.Parser = parser.CreateParser();
            // The editor opens on the cached text, which is "[Various]" when Update found
            // differing values. Whatever text is confirmed is saved for the whole selection.
            editor.ScriptText = _sortExpression;
            if (editor.ShowDialog() == DialogResult.OK)
            {
                _sortExpression = editor.ScriptText;
                SaveValue(propertySortExpression, _sortExpression);
            }
        }

        /// <summary>
        /// Checks Descending, clears the other two buttons and saves the order. _orderVarious is
        /// cleared because the whole selection now has one order.
        /// </summary>
        private void _btOrderDesc_Click(object sender, EventArgs e)
        {
            _btOrderAsc.Checked = false;
            _btOrderDesc.Checked = true;
            _btOrderMisc.Checked = false;
            _order = GroupOrder.Descending;
            _orderVarious = false;
            SaveValue(propertyOrder, _order);
        }

        /// <summary>
        /// Saves KeepOriginal. Note that Update checks this button only when the read order equals
        /// the enum's zero value.
        /// </summary>
        private void _btOrderMisc_Click(object sender, EventArgs e)
        {
            _btOrderAsc.Checked = false;
            _btOrderDesc.Checked = false;
            _btOrderMisc.Checked = true;
            _order = GroupOrder.KeepOriginal;
            _orderVarious = false;
            SaveValue(propertyOrder, _order);
        }

        private void _btOrderAsc_Click(object sender, EventArgs e)
        {
            _btOrderAsc.Checked = true;
            _btOrderDesc.Checked = false;
            _btOrderMisc.Checked = false;
            _order = GroupOrder.Ascending;
             _orderVarious = false;
            SaveValue(propertyOrder, _order);
        }

        /// <summary>
        /// Edits the data-cube layout. The layout is handed to the editor as serialized text and
        /// read back into a new object, so _layout is replaced only when the user confirms with OK.
        /// </summary>
        private void _btLayout_Click(object sender, EventArgs e)
        {
            IServiceProvider serviceProvider = _designer;
            // The designer is used both as service provider and as report designer service for the
            // editor.
            IReportDesignerService reportDesignerService = _designer;

            if (_layout != null)
            {
                using (LayoutEditorForm editor = new LayoutEditorForm(reportDesignerService, serviceProvider))
                {
                    StringBuilder layoutBuilder = new StringBuilder();
                    XSerializationManager.Write(_layout, new StringWriter(layoutBuilder));
                    editor.NestedFields = _layoutCubeNestedFields;
                    if (reportDesignerService != null)
                    {
                        // Without a data-source manager the navigator is created from null. With
                        // one, it wraps the data source named by _layoutCubeDatasource.
                        DataNavigator navigator = DataNavigator.CreateNavigator(null);
                        if (reportDesignerService.DataSourceManager != null)
                            navigator = DataNavigator.CreateNavigator(reportDesignerService.DataSourceManager.GetDataSource(_layoutCubeDatasource));
                        editor.DataNavigator = navigator;
                        editor.DataSource = _layoutCubeDatasource;
                    }
                    editor.DataCubeSettings = layoutBuilder.ToString();
                    if (editor.ShowDialog() == DialogResult.OK)
                    {
                        // The returned text is deserialized and cast to DataCubeLayout, and that
                        // new object is what gets saved.
                        _layout = (DataCubeLayout)XSerializationManager.Read(new StringReader(editor.DataCubeSettings));
                        SaveValue(propertyLayout, _layout);
                    }
                }
            }
        }

        /// <summary>
        /// Edits the group expression through the same expression-editor flow as the sort
        /// expression.
        /// </summary>
        private void _btGroup_Click(object sender, EventArgs e)
        {
            ScriptEditorForm editor = new ScriptEditorForm(_designer);
            ScriptParserType type = ScriptParserType.Expression;
            ScriptParser parser = new ScriptParser(_designer.Document, type);
            editor.Parser = parser.CreateParser();
            editor.ScriptText = _groupExpression;
            if (editor.ShowDialog() == DialogResult.OK)
            {
                _groupExpression = editor.ScriptText;
                SaveValue(propertyGroupExpression, _groupExpression);
            }
        }

        /// <summary>
        /// Edits the filter expression. The cached text, possibly "[Various]", is shown, and it is
        /// saved only on OK.
        /// </summary>
        private void _btFilter_Click(object sender, EventArgs e)
        {
            ScriptEditorForm editor = new ScriptEditorForm(_designer);
            ScriptParserType type = ScriptParserType.Expression;
            ScriptParser parser = new ScriptParser(_designer.Document, type);
            editor.Parser = parser.CreateParser();
            editor.ScriptText = _filterExpression;
            if (editor.ShowDialog() == DialogResult.OK)
            {
                _filterExpression = editor.ScriptText;
                SaveValue(propertyFilter, _filterExpression);
            }
        }

        /// <summary>
        /// Edits the totals in the collection editor and saves them as one undoable change.
        /// </summary>
        private void _btTotals_Click(object sender, EventArgs e)
        {
            CollectionEditorForm collectionEditor = new CollectionEditorForm(_designer);
            collectionEditor.SetList(_totals);

            if (collectionEditor.ShowDialog() == DialogResult.OK)
            {
                // The undo command must be built before _totals is cleared, because it compares
                // the old contents with the edited list.
                CompositeCommand compositeCommand = GenerateUndoCommandOnLists(_totals, collectionEditor.GetList());
                _totals.Clear();
                // Every edited item is cast to DataBandTotal. An item of another type would throw
                // here, before SaveValue runs.
                foreach (object subreport in collectionEditor.GetList())
                    _totals.Add((DataBandTotal)subreport);

                SaveValue(propertyTotals, _totals, compositeCommand);
            }
        }

        /// <summary>
        /// Same flow as totals, for the sort entries. The undo command is taken first, then the
        /// list is rebuilt from the editor's items cast to DataBandSort.
        /// </summary>
        private void _btSort_Click(object sender, EventArgs e)
        {
            CollectionEditorForm collectionEditor = new CollectionEditorForm(_designer);
            collectionEditor.SetList(_sort);

            if (collectionEditor.ShowDialog() == DialogResult.OK)
            {
                CompositeCommand compositeCommand = GenerateUndoCommandOnLists(_sort, collectionEditor.GetList());

                _sort.Clear();
                foreach (object subreport in collectionEditor.GetList())
                    _sort.Add((DataBandSort)subreport);
                
                SaveValue(propertySort, _sort, compositeCommand);
            }
        }

        /// <summary>
        /// Reloads every present control from the current selection. A property the selection
        /// disagrees on shows "[Various]", a count of zero, no checked order button, or a disabled
        /// collection or layout button.
        /// </summary>
        public override void Update()
        {
            // componentInit stays true until the end. The text and numeric writes below trigger
            // their change handlers, which call SaveValue during this span.
            componentInit = true;

            bool simple = false;
            object value;

            #region Expressions
            if (HasProperty(propertyFilter))
            {
                value = GetOnlyPropertyValue(propertyFilter, out simple);
                // When simple is false the components disagree. The editor will then open on the
                // literal "[Various]".
                if (simple)
                    _filterExpression = (string)value;
                else
                    _filterExpression = "[Various]";
            }

            if (HasProperty(propertyGroupExpression))
            {
                value = GetOnlyPropertyValue(propertyGroupExpression, out simple);
                if (simple)
                    _groupExpression = (string)value;
                else
                    _groupExpression = "[Various]";
            }

            if (HasProperty(propertySortExpression))
            {
                value = GetOnlyPropertyValue(propertySortExpression, out simple);
                if (simple)
                    _sortExpression = (string)value;
                else
                    _sortExpression = "[Various]";
            }
            #endregion

            #region DataSource, InstanceCount
            if (HasProperty(propertyDataSource))
            {
                value = GetOnlyPropertyValue(propertyDataSource, out simple);
                if (simple)
                    _dataSource = (string)value;
                else
                    _dataSource = "[Various]";

                // Setting the text raises the TextChanged handler, which saves the value shown,
                // "[Various]" included.
                _tbdataSource.Text = _dataSource;
            }

            if (HasProperty(propertyInstanceCount))
            {
                value = GetOnlyPropertyValue(propertyInstanceCount, out simple);
                if (simple)
                    _instanceCount = (int)value;
                else
                    _instanceCount = 0;

                // Shows 0 for a mixed selection. The write raises the value-changed handler, which
                // saves the shown number.
                _udInstanceCount.Value = _instanceCount;
            }
            #endregion

            #region Order
            // On disagreement _order keeps its earlier value, but _orderVarious makes sure no
            // button is checked.
            if (HasProperty(propertyOrder))
            {
                value = GetOnlyPropertyValue(propertyOrder, out simple);
                if (simple)
                {
                    _order = (GroupOrder)value;
                    _orderVarious = false;
                }
                else
                    _orderVarious = true;

                _btOrderAsc.Checked = false;
                _btOrderDesc.Checked = false;
                _btOrderMisc.Checked = false;

                if (!_orderVarious)
                {
                    // Ascending and Descending check their own buttons, and the enum's zero value
                    // checks the Misc button. Any other order leaves all three unchecked.
                    if (_order == GroupOrder.Ascending)
                        _btOrderAsc.Checked = true;
                    else if (_order == GroupOrder.Descending)
                        _btOrderDesc.Checked = true;
                    else if (_order == default(GroupOrder))
                        _btOrderMisc.Checked = true;
                }
            }

            #endregion

            #region DataCubeLayout, DataSource
            // With differing layouts the Layout button is disabled, because the editor can only
            // work on a single layout.
            if (HasProperty(propertyLayout))
            {
                value = GetOnlyPropertyValue(propertyLayout, out simple);
                if (simple)
                {
                    _layout = (DataCubeLayout)value;
                    _btLayout.Enabled = true;
                }
                else
                    _btLayout.Enabled = false;

                // NestedFields and DataSource are read here without their own HasProperty check.
                // Each keeps its previous value when the selection disagrees.
                value = GetOnlyPropertyValue(propertyLayoutNestedFields, out simple);
                if (simple)
                    _layoutCubeNestedFields = (NestedFieldCollection)value;

                // Kept apart from _dataSource, which would hold "[Various]" on disagreement. This
                // value is only taken when the whole selection names the same source.
                value = GetOnlyPropertyValue(propertyDataSource, out simple);
                if (simple)
                    _layoutCubeDatasource = (string)value;
            }
            #endregion

            #region Sort
            // Differing sort collections disable the button, so the collection editor only ever
            // opens on a single shared collection.
            if (HasProperty(propertySort))
            {
                value = GetOnlyPropertyValue(propertySort, out simple);
                if (simple)
                {
                    _sort = (DataBandSortCollection)value;
                    _btSort.Enabled = true;
                }
                else
                    _btSort.Enabled = false;
            }
            #endregion

            #region Totals
            // Same rule for totals: the button is enabled only when every selected component has
            // the same totals value.
            if (HasProperty(propertyTotals))
            {
                value = GetOnlyPropertyValue(propertyTotals, out simple);
                if (simple)
                {
                    _totals = (DataBandTotalCollection)value;
                    _btTotals.Enabled = true;
                }
                else
                    _btTotals.Enabled = false;
            }
            #endregion

            // Cleared last, after every control has been filled from the selection.
            componentInit = false;
        }
    }
}
