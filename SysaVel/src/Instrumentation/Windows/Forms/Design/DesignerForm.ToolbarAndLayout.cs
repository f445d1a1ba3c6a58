using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Expressions.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model.Mini;
using SysaVel.Framework.Model.Windows.Forms;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Instrumentation.Model.Mini;
using SysaVel.Instrumentation.Properties;
using SysaVel.Instrumentation.Windows.Forms.Design;

using Action=SysaVel.Framework.Windows.Forms.Action;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
	/// <exclude/>
	public partial class DesignerForm : System.Windows.Forms.Form, IExpressionDataService, IServiceProvider
	{
		#region Declaration

		public event PropertyValueChangingEventHandler PropertyValueChanging;

		#region Private Declaration
#if REPEATED_MEMBERS // repeats instrument and Instrument of DesignerForm.PropertiesAndHelpers.cs, which callers set
		Instrument instrument;
#endif

		TreeViewControl treeView1;
		SysaVel.Instrumentation.Model.Mini.Instrument miniInstrument;
		ModelSubset modelSubset;
		System.Windows.Forms.PropertyValueChangedEventHandler propertyValueChanged;
		bool showExpressionPropertyGrid;
		bool showErrorListBox;
		bool clipboardPasteAvailable;

		DesignerPropertyGrid expressionsPropertyGrid;

		#endregion

		#endregion

		#region Constructor
		public DesignerForm(string[] recentFiles)
			: this(recentFiles, false, false)
		{
		}

		public DesignerForm(string[] recentFiles, bool showExpressionPropertyGrid, bool showErrorListBox)
		{
			// InitializeComponent must run first: InitializePropertyGrid subscribes to
			// expressionsPropertyGrid, which only exists after it.
			InitializeComponent();

			InitializePropertyGrid();

			this.showExpressionPropertyGrid = showExpressionPropertyGrid;
			this.showErrorListBox = showErrorListBox;

			if (showExpressionPropertyGrid)
			{
				this.panel7.Controls.Remove(this.expressionsPropertyGrid);
				this.expressionsPropertyGrid = new DesignerPropertyGrid();
				this.expressionsPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(expressionsPropertyGrid_PropertyValueChanged);
				this.panel7.SuspendLayout();
				this.panel7.BackColor = System.Drawing.SystemColors.Control;
				this.panel7.Controls.Add(this.expressionsPropertyGrid);
				this.panel7.Height = 200;
				this.expressionsPropertyGrid.BackColor = System.Drawing.SystemColors.Control;
				this.expressionsPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
				this.expressionsPropertyGrid.Location = new System.Drawing.Point(0, 0);
				this.expressionsPropertyGrid.DrawFlatToolbar = true;
				this.expressionsPropertyGrid.MinimumSize = new System.Drawing.Size(200, 200);
				this.expressionsPropertyGrid.Name = "expressionsPropertyGrid";
				this.expressionsPropertyGrid.Size = new System.Drawing.Size(583, 200);
				this.expressionsPropertyGrid.TabIndex = 2;
				this.panel7.ResumeLayout();
			}
			else
			{
				this.panel7.Hide();
			}

			if (showErrorListBox)
			{
				this.errorListPanel.Show();
			}
			else
			{
				this.errorListPanel.Hide();
			}

			this.newBlankAction.Checked = true;
			// Starts at the service's smallest zoom; the setter also writes the value into the
			// zoom combo box.
			ZoomFactor = designerService.MinZoom;
			this.openRecentAction.ImageIndex = newBlankAction.ImageIndex;

			// Attaches event handlers
			AttachDesignerServiceEvents();
			// Handlers are attached before treeView1 gets its service provider, so the tree sees a
			// wired form.
			AttachModelSubsetEvents();

			if (treeView1 != null)
				treeView1.ServiceProvider = this;

			viewFrame1.ZoomChanged += new EventHandler(viewFrame1_ZoomChanged);

			// Paste availability is read once, here; a later clipboard change is not seen by this
			// field.
			clipboardPasteAvailable = Clipboard.GetDataObject().GetDataPresent(typeof(ModelSubset));

			// Each recent file gets its own child action whose Id holds the path; all share one
			// Execute handler.
			foreach (string file in recentFiles)
			{
				Action fAction = new Action();
				fAction.Execute += new EventHandler(openRecentActionAction_Execute);
				fAction.Id = file;
				openRecentAction.InsertChild(fAction);
			}

			#region Get dynamic resources
			// The fallback colors match those set in InitializeComponent, so a missing resource
			// leaves the look unchanged.
			designerService.HighlightPenColor = ResourceHelper.GetDynamicColor("designerService_HighlightPenColor", Color.Blue);
			treeView1.DragNodeFontColor = ResourceHelper.GetDynamicColor("treeView1_DragNodeFontColor",
				Color.Black);
			treeView1.DropNodeColor = ResourceHelper.GetDynamicColor("treeView1_DropNodeColor", Color.Yellow);
			treeView1.SelectActiveNodeColor = ResourceHelper.GetDynamicColor("treeView1_SelectActiveNodeColor",
				Color.SkyBlue);
			treeView1.SelectNodeColor = ResourceHelper.GetDynamicColor("treeView1_SelectNodeColor", Color.LightBlue);
			#endregion
		}
		#endregion

		#region Properties
#if REPEATED_MEMBERS // repeats instrument and Instrument of DesignerForm.PropertiesAndHelpers.cs, which callers set
		#region public Instrument Instrument
		public Instrument Instrument
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return instrument;
			}
		}
		#endregion
#endif

		#region public int ZoomFactor
		public int ZoomFactor
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return viewFrame1.ZoomFactor;
			}
			// The combo text is written only when it differs, so setting it does not start another
			// round through the combo handlers.
			set
			{
				viewFrame1.ZoomFactor = value;
				// Shows the frame's value after assignment rather than the value passed in.
				if (zoomFactorToolStripComboBox.Text != viewFrame1.ZoomFactor.ToString())
					zoomFactorToolStripComboBox.Text = viewFrame1.ZoomFactor.ToString();
			}
		}
		#endregion
		#endregion

		#region EventHandling

		#region expressionPropertyGrid_PropertyValueChanged
		/// <summary>
		/// Returns activation to the designer host after each edit in the expressions grid, so
		/// focus does not stay in the grid.
		/// </summary>
		void expressionsPropertyGrid_PropertyValueChanged(object s,
			System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			designerService.DesignerHost.Activate();
		}
		#endregion
		#region propertyGrid1_PropertyValueChanging
		/// <summary>
		/// Forwards the grid's changing notice with the form as sender, and only when someone
		/// subscribes and the arguments are present.
		/// </summary>
		private void propertyGrid1_PropertyValueChanging(object s,
			SysaVel.Framework.Model.Design.PropertyValueChangingEventArgs e)
		{
			if (PropertyValueChanging != null && e != null)
				PropertyValueChanging(this, e.PropertyName, e.OldValue);
		}
		#endregion
		#region zoomFactorTextBox_Leave
		private void zoomFactorToolStripComboBox_Leave(object sender, EventArgs e)
		{
			zoomFactorToolStripComboBox_SelectedIndexChanged(sender, e);
		}
		#endregion
        #region zoomFactorComboBox_SelectedIndexChanged
        /// <summary>
        /// Enter, Leave and list selection all end here. Text that is not a whole number, such as
        /// "12.5" or "abc", or that overflows int, leaves the zoom unchanged; "150" sets 150.
        /// </summary>
        private void zoomFactorToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int zoomFactor = 0;
            try
            {
                zoomFactor = Convert.ToInt32(zoomFactorToolStripComboBox.Text);
            }
            catch (System.FormatException)
            {
                Console.WriteLine($"Format exception");
                return;
            }
            catch (System.OverflowException)
            {
                Console.WriteLine($"Overflow exception");
                return;
            }
            ZoomFactor = zoomFactor;
        }
		#endregion
		#region zoomFactorTextBox_KeyDown
		private void zoomFactorToolStripComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
				zoomFactorToolStripComboBox_SelectedIndexChanged(sender, e);
		}
		#endregion
		#region viewFrame1_ZoomChanged
		/// <summary>
		/// Keeps the combo in step when the frame changes zoom on its own, such as by wheel or zoom
		/// tools.
		/// </summary>
		private void viewFrame1_ZoomChanged(object sender, EventArgs e)
		{
			if (zoomFactorToolStripComboBox.Text != viewFrame1.ZoomFactor.ToString())
				zoomFactorToolStripComboBox.Text = viewFrame1.ZoomFactor.ToString();
		}
		#endregion
#if REPEATED_MEMBERS // repeats font handlers of DesignerForm.Commands.cs, which follow the designer's selection commands
		#region fontSizeToolStripComboBox_SelectedIndexChanged
		/// <summary>
		/// Acts only on the first selected item, and only if it is a TextBox. Enter and Leave also
		/// end here.
		/// </summary>
		private void fontSizeToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (actionList1.SelectionContext != null && actionList1.SelectionContext.
				Selection != null &&
				actionList1.SelectionContext.Selection.Items != null)
			{
				if (actionList1.SelectionContext.Selection.Items.Length > 0 && actionList1.SelectionContext.Selection.Items[0] is TextBox)
				{
					TextBox ts = (TextBox)actionList1.SelectionContext.Selection.Items[0];
					if (String.IsNullOrEmpty(fontSizeToolStripComboBox.Text))
						fontSizeToolStripComboBox.Text = ts.Appearance.FontSize.ToString();

					double parsedFontSize;
					if (!double.TryParse(fontSizeToolStripComboBox.Text, out parsedFontSize))
						return;

					if (ts.Appearance.FontSize != Convert.ToDouble(fontSizeToolStripComboBox.Text))
					{
						// The change is added to the selection as a SetResource child before the
						// element itself is updated.
						SetResource rs = new SetResource();
						rs.OldValue = "FontSize";
						rs.NewValue = Convert.ToDouble(fontSizeToolStripComboBox.Text);
						actionList1.SelectionContext.Selection.AddChild(rs);
						ts.SetResource("FontSize",
							Convert.ToDouble(fontSizeToolStripComboBox.Text));
					}
				}
			}
		}
		#endregion
#endif
		#region fontSizeToolStripComboBox_KeyDown
		private void fontSizeToolStripComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
				fontSizeToolStripComboBox_SelectedIndexChanged(sender, e);
		}
		#endregion
#if REPEATED_MEMBERS // repeats font handlers of DesignerForm.Commands.cs, which follow the designer's selection commands
		#region fontNameComboBox_SelectedIndexChanged
		private void fontNameToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only a name already in the list is applied; typed text that matches no item is
			// ignored.
			if (actionList1.SelectionContext != null && actionList1.SelectionContext.Selection != null && actionList1.SelectionContext.Selection.Items != null && actionList1.SelectionContext.Selection.Items.Length > 0 && actionList1.SelectionContext.Selection.Items[0] is TextBox && fontNameToolStripComboBox.Items.Contains(fontNameToolStripComboBox.Text))
			{
				TextBox ts = (TextBox) actionList1.SelectionContext.Selection.Items[0];
				// Empty text is restored from the element, so the font name cannot be cleared.
				if (String.IsNullOrEmpty(fontNameToolStripComboBox.Text))
					fontNameToolStripComboBox.Text = ts.Appearance.FontName;

				if (ts.Appearance.FontName != fontNameToolStripComboBox.Text)
				{
					SetResource rs = new SetResource();
					rs.OldValue = "FontName";
					rs.NewValue = fontNameToolStripComboBox.Text;
					actionList1.SelectionContext.Selection.AddChild(rs);
					ts.SetResource("FontName", fontNameToolStripComboBox.Text);
				}
			}
		}
		#endregion
		#region fontNameComboBox_KeyDown
		private void fontNameToolStripComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
				fontNameToolStripComboBox_SelectedIndexChanged(sender, e);
		}
		#endregion
		#region fontNameComboBox_Leave
		private void fontNameToolStripComboBox_Leave(object sender, EventArgs e)
		{
			fontNameToolStripComboBox_SelectedIndexChanged(sender, e);
		}
		#endregion
#endif
		#region styleNameToolStripComboBox_SelectedIndexChanged
		/// <summary>
		/// A new style changes both fill and stroke, so both menus are rebuilt.
		/// </summary>
		private void styleNameToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillToolStripMenu();
			StrokeToolStripMenu();
		}
		#endregion
		#region strokeToolStripSplitButton_DropDownItemClicked
		private void strokeToolStripSplitButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			StrokeToolStripMenu();
		}
		#endregion
		#region strokeToolStripSplitButton_ButtonClick
		/// <summary>
		/// Both split buttons open whatever drop-down item toolStrip2.Tag holds; nothing opens
		/// while Tag is null.
		/// </summary>
		private void strokeToolStripSplitButton_ButtonClick(object sender, EventArgs e)
		{
			if (toolStrip2.Tag != null)
				((ToolStripDropDownItem)toolStrip2.Tag).ShowDropDown();
		}
		#endregion
		#region FillToolStripSplitButton_ButtonClick
		private void FillToolStripSplitButton_ButtonClick(object sender, EventArgs e)
		{
			if (toolStrip2.Tag != null)
				((ToolStripDropDownItem)toolStrip2.Tag).ShowDropDown();
		}
		#endregion
		#region fillToolStripSplitButton_DropDownItemClicked
		private void fillToolStripSplitButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			FillToolStripMenu();
		}
		#endregion
		#region nameToolStripTextBox_KeyDown
		private void nameToolStripTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
			{
				nameToolStripTextBox_Leave(sender, e);
			}
		}
		#endregion
		#region nameToolStripTextBox_Leave
		/// <summary>
		/// Commits the typed name to the first selected DataElement. Empty text puts the current
		/// name back, so a name is never set to empty.
		/// </summary>
		private void nameToolStripTextBox_Leave(object sender, EventArgs e)
		{
			if (actionList1.SelectionContext != null && actionList1.SelectionContext.Selection != null && actionList1.SelectionContext.Selection.Items != null && actionList1.SelectionContext.Selection.Items.Length > 0 && actionList1.SelectionContext.Selection.Items[0] is DataElement)
			{
				DataElement dEl = (DataElement) actionList1.SelectionContext.Selection.Items[0];
				if (String.IsNullOrEmpty(nameToolStripTextBox.Text))
					nameToolStripTextBox.Text = dEl.Name;

				if (dEl.Name != nameToolStripTextBox.Text)
				{
					// Goes through SetProperty rather than assigning Name directly.
					actionList1.SelectionContext.Selection.Items[0].SetProperty("Name", nameToolStripTextBox.Text, false);
				}
			}
		}
		#endregion
		#region expressionCheckBoxStyle_Click
		/// <summary>
		/// Flips Smooth on the first selected Text element; other element types are left alone.
		/// </summary>
		private void smoothToolStripButton_Click(object sender, EventArgs e)
		{
			if (actionList1.SelectionContext != null && actionList1.SelectionContext.Selection != null && actionList1.SelectionContext.Selection.Items != null)
				if (actionList1.SelectionContext.Selection.Items[0] is Text)
				{
					Text ts = (Text) actionList1.SelectionContext.Selection.Items[0];
					ts.Smooth = !ts.Smooth;
				}
		}
		#endregion
		#region visibleToolStripButton_Click
		/// <summary>
		/// Writes the button's Checked state into the first selected item.
		/// </summary>
		private void VisibleToolStripButton_Click(object sender, EventArgs e)
		{
			if (actionList1.SelectionContext != null && actionList1.SelectionContext.Selection != null && actionList1.SelectionContext.Selection.Items != null)
				actionList1.SelectionContext.Selection.Items[0].SetResource("Visible", visibleToolStripButton.Checked);
		}
		#endregion
		#region activeToolStripButton_Click
		private void activeToolStripButton_Click(object sender, EventArgs e)
		{
			if (actionList1.SelectionContext != null && actionList1.SelectionContext.Selection != null && actionList1.SelectionContext.Selection.Items != null)
				actionList1.SelectionContext.Selection.Items[0].SetResource("Active", activeToolStripButton.Checked);
		}
		#endregion
		#region errorListBox_DoubleClick
		private void errorListBox_DoubleClick(object sender, EventArgs e)
		{
			if (errorListBox.SelectedItem != null && errorListBox.SelectedItem is ErrorWarningItem)
				SetSelection(((ErrorWarningItem) errorListBox.SelectedItem).ModelElement);
		}
		#endregion
		#region errorListBox_KeyDown
		/// <summary>
		/// F5 jumps to the selected error, the same as a double-click.
		/// </summary>
		private void errorListBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
				errorListBox_DoubleClick(sender, EventArgs.Empty);
		}
		#endregion
		#region DesignerFrom_Closing
		/// <summary>
		/// With the error list in use and errors present, the editing panels are hidden while
		/// closing; the close itself is never cancelled.
		/// </summary>
		private void DesignerForm_Closing(object sender, CancelEventArgs e)
		{
			if (this.showErrorListBox == false)
				return;

			if (errorListBox.Items.Count > 0)
			{
				panel5.Visible = false;
				splitter1.Visible = false;
                splitter6.Visible = false;
                expressionsPropertyGrid.Visible = false;
			}
		}
        #endregion
        /// <summary>
        /// The three icon sizes are exclusive: each handler sizes both element strips and checks
        /// only its own item.
        /// </summary>
        private void smallIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            elementToolStrip2.ImageScalingSize = new Size(16, 16);
            elementToolStrip.ImageScalingSize = new Size(16, 16);
            smallIconsToolStripMenuItem.Checked = true;
            mediumIconsToolStripMenuItem.Checked = false;
            largeIconsToolStripMenuItem.Checked = false;
        }
        private void mediumIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            elementToolStrip2.ImageScalingSize = new Size(24, 24);
            elementToolStrip.ImageScalingSize = new Size(24, 24);
            smallIconsToolStripMenuItem.Checked = false;
            mediumIconsToolStripMenuItem.Checked = true;
            largeIconsToolStripMenuItem.Checked = false;
        }
        private void largeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            elementToolStrip2.ImageScalingSize = new Size(32, 32);
            elementToolStrip.ImageScalingSize = new Size(32, 32);
            smallIconsToolStripMenuItem.Checked = false;
            mediumIconsToolStripMenuItem.Checked = false;
            largeIconsToolStripMenuItem.Checked = true;
        }
        #region ElementTobBoxClick
        /// <summary>
        /// Any click on an element strip clears the checks on every drop-down button in both
        /// strips. Each one shows its last internal item's image again, then the select tool is
        /// made current.
        /// </summary>
        private void elmentToolStripButtonClick(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (object button in elementToolStrip2.Items)
            {
                if (button is ToolStripDropDownButton)
                {
                    ((ToolStripDropDownButton)button).Checked = false;
                    ((ToolStripDropDownButton)button).Image = ((ToolStripDropDownButton)button).InternalItems[((ToolStripDropDownButton)button).InternalItems.Count - 1].Image;
                }
            }
            foreach (object button in elementToolStrip.Items)
            {
                if (button is ToolStripDropDownButton)
                {
                    ((ToolStripDropDownButton)button).Checked = false;
                    ((ToolStripDropDownButton)button).Image = ((ToolStripDropDownButton)button).InternalItems[((ToolStripDropDownButton)button).InternalItems.Count - 1].Image;
                }
            }

            selectAction_Execute(sender, e);
        }
        #endregion

        /// <summary>
        /// Keeps the main grid's handler in a field. The expressions grid is subscribed here, so
        /// the grid created in the constructor must not replace it before this runs.
        /// </summary>
        private void InitializePropertyGrid()
        {
            propertyValueChanged = new PropertyValueChangedEventHandler(propertyGrid1_PropertyValueChanged);
            expressionsPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(expressionsPropertyGrid_PropertyValueChanged);
        }
        #endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignerForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.errorListBox = new System.Windows.Forms.ListBox();
			this.propertyGrid1 = new SysaVel.Framework.Model.Design.DesignerPropertyGrid();
			this.actionList1 = new SysaVel.Framework.Windows.Forms.ActionList(this.components);
			this.newBlankAction = new Action(this.components);
			this.newWizardAction = new Action(this.components);
			this.openAction = new Action(this.components);
			this.openRecentAction = new Action(this.components);
			this.saveAction = new Action(this.components);
			this.saveAsAction = new Action(this.components);
			this.exportAction = new Action(this.components);
			this.duplicateAction = new Action(this.components);
			this.undoAction = new Action(this.components);
			this.redoAction = new Action(this.components);
			this.cutAction = new Action(this.components);
			this.copyAction = new Action(this.components);
			this.pasteAction = new Action(this.components);
			this.deleteAction = new Action(this.components);
			this.showRulersAction = new Action(this.components);
			this.showGridAction = new Action(this.components);
			this.selectAction = new Action(this.components);
			this.testAction = new Action(this.components);
			this.panAction = new Action(this.components);
			this.zoomInAction = new Action(this.components);
			this.zoomOutAction = new Action(this.components);
			this.regionZoomAction = new Action(this.components);
			this.dynamicZoomAction = new Action(this.components);
			this.aboutAction = new Action(this.components);
			this.snapToGridAction = new Action(this.components);
			this.moveForwardAction = new Action(this.components);
			this.moveBackAction = new Action(this.components);
			this.sendForwardAction = new Action(this.components);
			this.sendBackAction = new Action(this.components);
			this.actualSizeAction = new Action(this.components);
			this.openAndMergeAction = new Action(this.components);
			this.openWithWizardAndMergeAction = new Action(this.components);
			this.checkScriptAction = new Action(this.components);
			this.openAndMergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.duplicateElementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openWithWizardAndMergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blankToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showRulersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.snapeGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.regionZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dinamicZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.wizardToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.OpenToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.deletToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.selectToolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.testToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.panToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.dinamicZoomToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.zoomInToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.zoomOutToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.regionZoomToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
			this.moveForwardToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.moveBackToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.sendForwardToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.sendBackToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.checkScripttoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.saveAsImageFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.viewFrame1 = new SysaVel.Framework.Model.Windows.Forms.ViewFrame();
			this.errorListPanel = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitter5 = new System.Windows.Forms.Splitter();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.expressionsPropertyGrid = new SysaVel.Framework.Model.Design.DesignerPropertyGrid();
			this.splitter6 = new System.Windows.Forms.Splitter();
			this.lp = new SysaVel.Framework.Localization.LocalizationProvider(this.components);
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.smallIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mediumIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.largeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.elementToolStrip2 = new System.Windows.Forms.ToolStrip();
			this.elementToolStrip = new System.Windows.Forms.ToolStrip();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recentFilesToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.styleToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.styleNameToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.fontToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.fontNameToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.fontSizeToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.fillToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.strokeToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			this.nameToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.nameToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
			this.activeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.visibleToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.smoothToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.zoomFactorToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.treeView1 = new TreeViewControl();
			this.designerService = new InstrumentationDesignerService(this.components);
			this.panel1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.actionList1)).BeginInit();
			this.errorListPanel.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel7.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.LeftToolStripPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.tableLayoutPanel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lp.SetLocalization(this.panel1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.panel1.Location = new System.Drawing.Point(0, 435);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(783, 30);
			this.panel1.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.okButton, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cancelButton, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lp.SetLocalization(this.tableLayoutPanel1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(781, 28);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.AutoSize = true;
			this.okButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lp.SetLocalization(this.okButton, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "OK", "Text", "OK")}));
			this.okButton.Location = new System.Drawing.Point(3, 3);
			this.okButton.MinimumSize = new System.Drawing.Size(75, 22);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 22);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.AutoSize = true;
			this.cancelButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lp.SetLocalization(this.cancelButton, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Cancel", "Text", "Cancel")}));
			this.cancelButton.Location = new System.Drawing.Point(84, 3);
			this.cancelButton.MinimumSize = new System.Drawing.Size(75, 22);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 22);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			// 
			// errorListBox
			// 
			this.errorListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.errorListBox.HorizontalScrollbar = true;
			this.lp.SetLocalization(this.errorListBox, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.errorListBox.Location = new System.Drawing.Point(0, 0);
			this.errorListBox.Name = "errorListBox";
			this.errorListBox.Size = new System.Drawing.Size(783, 43);
			this.errorListBox.TabIndex = 4;
			this.errorListBox.DoubleClick += new System.EventHandler(this.errorListBox_DoubleClick);
			this.errorListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.errorListBox_KeyDown);
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.AutoSize = true;
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lp.SetLocalization(this.propertyGrid1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid1.MinimumSize = new System.Drawing.Size(200, 200);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(200, 203);
			this.propertyGrid1.TabIndex = 1;
			this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
			// 
			// actionList1
			// 
			this.actionList1.Actions.AddRange(new Action[] {
				this.newBlankAction,
				this.newWizardAction,
				this.openAction,
				this.openRecentAction,
				this.saveAction,
				this.saveAsAction,
				this.exportAction,
				this.duplicateAction,
				this.undoAction,
				this.redoAction,
				this.cutAction,
				this.copyAction,
				this.pasteAction,
				this.deleteAction,
				this.showRulersAction,
				this.showGridAction,
				this.selectAction,
				this.testAction,
				this.panAction,
				this.zoomInAction,
				this.zoomOutAction,
				this.regionZoomAction,
				this.dynamicZoomAction,
				this.aboutAction,
				this.snapToGridAction,
				this.moveForwardAction,
				this.moveBackAction,
				this.sendForwardAction,
				this.sendBackAction,
				this.actualSizeAction,
				this.openAndMergeAction,
				this.openWithWizardAndMergeAction,
				this.checkScriptAction});
			this.lp.SetLocalization(this.actionList1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.actionList1.Update += new System.EventHandler(this.actionList1_Update);
			// 
			// newBlankAction
			// 
			this.newBlankAction.Checked = false;
			this.newBlankAction.Enabled = true;
			this.newBlankAction.Id = "NewBlank";
			this.newBlankAction.ImageIndex = 0;
			this.lp.SetLocalization(this.newBlankAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "New", "Text", "New"),
				new LocalizationBind("Common.Dialogs", "New", "Tooltip", "New")}));
			this.newBlankAction.Text = "New";
			this.newBlankAction.Tooltip = "New";
			this.newBlankAction.Execute += new System.EventHandler(this.newBlankAction_Execute);
			// 
			// newWizardAction
			// 
			this.newWizardAction.Checked = false;
			this.newWizardAction.Enabled = true;
			this.newWizardAction.Id = "NewWizard";
			this.newWizardAction.ImageIndex = 30;
			this.lp.SetLocalization(this.newWizardAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "TemplateWizard", "Text", "Template wizard"),
				new LocalizationBind("Common.Dialogs", "TemplateWizard", "Tooltip", "Template wizard")}));
			this.newWizardAction.Text = "Template wizard";
			this.newWizardAction.Tooltip = "Template wizard";
			this.newWizardAction.Execute += new System.EventHandler(this.newWizardAction_Execute);
			// 
			// openAction
			// 
			this.openAction.Checked = false;
			this.openAction.Enabled = true;
			this.openAction.Id = "Open";
			this.openAction.ImageIndex = 1;
			this.lp.SetLocalization(this.openAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Open", "Text", "Open"),
				new LocalizationBind("Common.Dialogs", "OpenDocument", "Tooltip", "Open document")}));
			this.openAction.Text = "Open";
			this.openAction.Tooltip = "Open document";
			this.openAction.Execute += new System.EventHandler(this.openAction_Execute);
			// 
			// openRecentAction
			// 
			this.openRecentAction.Checked = false;
			this.openRecentAction.Enabled = true;
			this.openRecentAction.Id = "Open recent";
			this.openRecentAction.ImageIndex = 1;
			this.lp.SetLocalization(this.openRecentAction, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.openRecentAction.Text = "";
			this.openRecentAction.Tooltip = "Open recent document";
			this.openRecentAction.Execute += new System.EventHandler(this.openRecentActionAction_Execute);
			// 
			// saveAction
			// 
			this.saveAction.Checked = false;
			this.saveAction.Enabled = true;
			this.saveAction.Id = "Save";
			this.saveAction.ImageIndex = 2;
			this.lp.SetLocalization(this.saveAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Save", "Text", "Save"),
				new LocalizationBind("Common.Dialogs", "SaveDocument", "Tooltip", "Save document")}));
			this.saveAction.Text = "Save";
			this.saveAction.Tooltip = "Save document";
			this.saveAction.Execute += new System.EventHandler(this.saveAction_Execute);
			// 
			// saveAsAction
			// 
			this.saveAsAction.Checked = false;
			this.saveAsAction.Enabled = true;
			this.saveAsAction.Id = "SaveAs";
			this.saveAsAction.ImageIndex = 3;
			this.lp.SetLocalization(this.saveAsAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "SaveAsDialog", "Text", "Save as ..."),
				new LocalizationBind("Common.Dialogs", "SaveDocumentAsDialog", "Tooltip", "Save document as ...")}));
			this.saveAsAction.Text = "Save as ...";
			this.saveAsAction.Tooltip = "Save document as ...";
			this.saveAsAction.Execute += new System.EventHandler(this.saveAsAction_Execute);
			// 
			// exportAction
			// 
			this.exportAction.Checked = false;
			this.exportAction.Enabled = true;
			this.exportAction.Id = "Export";
			this.exportAction.ImageIndex = 5;
			this.lp.SetLocalization(this.exportAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "ExportDialog", "Text", "Export ..."),
				new LocalizationBind("Common.Dialogs", "ExportDocumentDialog", "Tooltip", "Export document ...")}));
			this.exportAction.Text = "Export ...";
			this.exportAction.Tooltip = "Export document ...";
			this.exportAction.Execute += new System.EventHandler(this.exportAction_Execute);
			// 
			// duplicateAction
			// 
			this.duplicateAction.Checked = false;
			this.duplicateAction.Enabled = true;
			this.duplicateAction.Id = "Duplicate";
			this.duplicateAction.ImageIndex = 5;
			this.lp.SetLocalization(this.duplicateAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Duplicate", "Text", "Duplicate element"),
				new LocalizationBind("Common.Dialogs", "Duplicate", "Tooltip", "Duplicate element")}));
			this.duplicateAction.Text = "Duplicate element";
			this.duplicateAction.Tooltip = "Duplicate element";
			this.duplicateAction.Execute += new System.EventHandler(this.duplicateAction_Execute);
			// 
			// undoAction
			// 
			this.undoAction.Checked = false;
			this.undoAction.Enabled = true;
			this.undoAction.Id = "Undo";
			this.undoAction.ImageIndex = 7;
			this.lp.SetLocalization(this.undoAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Undo", "Text", "Undo"),
				new LocalizationBind("Common.Dialogs", "Undo", "Tooltip", "Undo")}));
			this.undoAction.Text = "Undo";
			this.undoAction.Tooltip = "Undo";
			this.undoAction.Execute += new System.EventHandler(this.undoAction_Execute);
			// 
			// redoAction
			// 
			this.redoAction.Checked = false;
			this.redoAction.Enabled = true;
			this.redoAction.Id = "Redo";
			this.redoAction.ImageIndex = 8;
			this.lp.SetLocalization(this.redoAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Redo", "Text", "Redo"),
				new LocalizationBind("Common.Dialogs", "Redo", "Tooltip", "Redo")}));
			this.redoAction.Text = "Redo";
			this.redoAction.Tooltip = "Redo";
			this.redoAction.Execute += new System.EventHandler(this.redoAction_Execute);
			// 
			// cutAction
			// 
			this.cutAction.Checked = false;
			this.cutAction.Enabled = true;
			this.cutAction.Id = "Cut";
			this.cutAction.ImageIndex = 3;
			this.lp.SetLocalization(this.cutAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Cut", "Text", "Cut"),
				new LocalizationBind("Common.Dialogs", "Cut", "Tooltip", "Cut")}));
			this.cutAction.Text = "Cut";
			this.cutAction.Tooltip = "Cut";
			this.cutAction.Execute += new System.EventHandler(this.cutAction_Execute);
			// 
			// copyAction
			// 
			this.copyAction.Checked = false;
			this.copyAction.Enabled = true;
			this.copyAction.Id = "Copy";
			this.copyAction.ImageIndex = 4;
			this.lp.SetLocalization(this.copyAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Copy", "Text", "Copy"),
				new LocalizationBind("Common.Dialogs", "Copy", "Tooltip", "Copy")}));
			this.copyAction.Text = "Copy";
			this.copyAction.Tooltip = "Copy";
			this.copyAction.Execute += new System.EventHandler(this.copyAction_Execute);
			// 
			// pasteAction
			// 
			this.pasteAction.Checked = false;
			this.pasteAction.Enabled = true;
			this.pasteAction.Id = "Paste";
			this.pasteAction.ImageIndex = 5;
			this.lp.SetLocalization(this.pasteAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Paste", "Text", "Paste"),
				new LocalizationBind("Common.Dialogs", "Paste", "Tooltip", "Paste")}));
			this.pasteAction.Text = "Paste";
			this.pasteAction.Tooltip = "Paste";
			this.pasteAction.Execute += new System.EventHandler(this.pasteAction_Execute);
			// 
			// deleteAction
			// 
			this.deleteAction.Checked = false;
			this.deleteAction.Enabled = true;
			this.deleteAction.Id = "Delete";
			this.deleteAction.ImageIndex = 6;
			this.lp.SetLocalization(this.deleteAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Delete", "Text", "&Delete"),
				new LocalizationBind("Common.Dialogs", "DeleteToolTip", "Tooltip", "Delete")}));
			this.deleteAction.Text = "&Delete";
			this.deleteAction.Tooltip = "Delete";
			this.deleteAction.Execute += new System.EventHandler(this.deleteAction_Execute);
			// 
			// showRulersAction
			// 
			this.showRulersAction.Checked = true;
			this.showRulersAction.Enabled = true;
			this.showRulersAction.Id = "ShowRulers";
			this.showRulersAction.ImageIndex = 17;
			this.lp.SetLocalization(this.showRulersAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "ShowRulers", "Text", "Show rulers"),
				new LocalizationBind("Common.Dialogs", "ShowRulers", "Tooltip", "Show rulers")}));
			this.showRulersAction.Text = "Show rulers";
			this.showRulersAction.Tooltip = "Show rulers";
			this.showRulersAction.Execute += new System.EventHandler(this.showRulersAction_Execute);
			// 
			// showGridAction
			// 
			this.showGridAction.Checked = false;
			this.showGridAction.Enabled = true;
			this.showGridAction.Id = "ShowGrid";
			this.showGridAction.ImageIndex = 15;
			this.lp.SetLocalization(this.showGridAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "ShowGrid", "Text", "Show grid"),
				new LocalizationBind("Common.Dialogs", "ShowGrid", "Tooltip", "Show grid")}));
			this.showGridAction.Text = "Show grid";
			this.showGridAction.Tooltip = "Show grid";
			this.showGridAction.Execute += new System.EventHandler(this.showGridAction_Execute);
			// 
			// selectAction
			// 
			this.selectAction.Checked = true;
			this.selectAction.Enabled = true;
			this.selectAction.Id = "Select";
			this.selectAction.ImageIndex = 9;
			this.lp.SetLocalization(this.selectAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Select", "Text", "Select"),
				new LocalizationBind("Common.Dialogs", "Select", "Tooltip", "Select")}));
			this.selectAction.Text = "Select";
			this.selectAction.Tooltip = "Select";
			this.selectAction.Execute += new System.EventHandler(this.selectAction_Execute);
			// 
			// testAction
			// 
			this.testAction.Checked = false;
			this.testAction.Enabled = true;
			this.testAction.Id = "Test";
			this.testAction.ImageIndex = 29;
			this.lp.SetLocalization(this.testAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Test", "Text", "Test"),
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "TestInstrument", "Tooltip", "Test instrument")}));
			this.testAction.Text = "Test";
			this.testAction.Tooltip = "Test instrument";
			this.testAction.Execute += new System.EventHandler(this.testAction_Execute);
			// 
			// panAction
			// 
			this.panAction.Checked = false;
			this.panAction.Enabled = true;
			this.panAction.Id = "Pan";
			this.panAction.ImageIndex = 10;
			this.lp.SetLocalization(this.panAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Pan", "Text", "Pan"),
				new LocalizationBind("Common.Dialogs", "PanDocument", "Tooltip", "Pan document")}));
			this.panAction.Text = "Pan";
			this.panAction.Tooltip = "Pan document";
			this.panAction.Execute += new System.EventHandler(this.panAction_Execute);
			// 
			// zoomInAction
			// 
			this.zoomInAction.Checked = false;
			this.zoomInAction.Enabled = true;
			this.zoomInAction.Id = "ZoomIn";
			this.zoomInAction.ImageIndex = 12;
			this.lp.SetLocalization(this.zoomInAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "ZoomIn", "Text", "Zoom in"),
				new LocalizationBind("Common.Dialogs", "ZoomIn", "Tooltip", "Zoom in")}));
			this.zoomInAction.Text = "Zoom in";
			this.zoomInAction.Tooltip = "Zoom in";
			this.zoomInAction.Execute += new System.EventHandler(this.zoomInAction_Execute);
			// 
			// zoomOutAction
			// 
			this.zoomOutAction.Checked = false;
			this.zoomOutAction.Enabled = true;
			this.zoomOutAction.Id = "ZoomOut";
			this.zoomOutAction.ImageIndex = 13;
			this.lp.SetLocalization(this.zoomOutAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "ZoomOut", "Text", "Zoom out"),
				new LocalizationBind("Common.Dialogs", "ZoomOut", "Tooltip", "Zoom out")}));
			this.zoomOutAction.Text = "Zoom out";
			this.zoomOutAction.Tooltip = "Zoom out";
			this.zoomOutAction.Execute += new System.EventHandler(this.zoomOutAction_Execute);
			// 
			// regionZoomAction
			// 
			this.regionZoomAction.Checked = false;
			this.regionZoomAction.Enabled = true;
			this.regionZoomAction.Id = "RegionZoom";
			this.regionZoomAction.ImageIndex = 14;
			this.lp.SetLocalization(this.regionZoomAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "RegionZoom", "Text", "Region zoom"),
				new LocalizationBind("Common.Dialogs", "RegionZoom", "Tooltip", "Region zoom")}));
			this.regionZoomAction.Text = "Region zoom";
			this.regionZoomAction.Tooltip = "Region zoom";
			this.regionZoomAction.Execute += new System.EventHandler(this.zoomToRectangleAction_Execute);
			// 
			// dynamicZoomAction
			// 
			this.dynamicZoomAction.Checked = false;
			this.dynamicZoomAction.Enabled = true;
			this.dynamicZoomAction.Id = "DynamicZoom";
			this.dynamicZoomAction.ImageIndex = 11;
			this.lp.SetLocalization(this.dynamicZoomAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "DynamicZoom", "Text", "Dynamic zoom"),
				new LocalizationBind("Common.Dialogs", "DynamicZoom", "Tooltip", "Dynamic zoom")}));
			this.dynamicZoomAction.Text = "Dynamic zoom";
			this.dynamicZoomAction.Tooltip = "Dynamic zoom";
			this.dynamicZoomAction.Execute += new System.EventHandler(this.dynamicZoomAction_Execute);
			// 
			// aboutAction
			// 
			this.aboutAction.Checked = false;
			this.aboutAction.Enabled = true;
			this.aboutAction.Id = "About";
			this.aboutAction.ImageIndex = 21;
			this.lp.SetLocalization(this.aboutAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "About", "Text", "About"),
				new LocalizationBind("Common.Dialogs", "About", "Tooltip", "About")}));
			this.aboutAction.Text = "About";
			this.aboutAction.Tooltip = "About";
			this.aboutAction.Execute += new System.EventHandler(this.aboutAction_Execute);
			// 
			// snapToGridAction
			// 
			this.snapToGridAction.Checked = false;
			this.snapToGridAction.Enabled = true;
			this.snapToGridAction.Id = "SnapToGrid";
			this.snapToGridAction.ImageIndex = 16;
			this.lp.SetLocalization(this.snapToGridAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "SnapToGrid", "Text", "Snap to grid"),
				new LocalizationBind("Common.Dialogs", "SnapToGrid", "Tooltip", "Snap to grid")}));
			this.snapToGridAction.Text = "Snap to grid";
			this.snapToGridAction.Tooltip = "Snap to grid";
			this.snapToGridAction.Execute += new System.EventHandler(this.snapToGridAction_Execute);
			// 
			// moveForwardAction
			// 
			this.moveForwardAction.Checked = false;
			this.moveForwardAction.Enabled = true;
			this.moveForwardAction.Id = "MoveForward";
			this.moveForwardAction.ImageIndex = 18;
			this.lp.SetLocalization(this.moveForwardAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Strings", "MoveSelectedObjectsToForward", "Text", "Move selected objects to forward"),
				new LocalizationBind("Common.Strings", "MoveSelectedObjectsToForward", "Tooltip", "Move selected objects to forward")}));
			this.moveForwardAction.Text = "Move selected objects to forward";
			this.moveForwardAction.Tooltip = "Move selected objects to forward";
			this.moveForwardAction.Execute += new System.EventHandler(this.moveForwardAction_Execute);
			// 
			// moveBackAction
			// 
			this.moveBackAction.Checked = false;
			this.moveBackAction.Enabled = true;
			this.moveBackAction.Id = "MoveBack";
			this.moveBackAction.ImageIndex = 19;
			this.lp.SetLocalization(this.moveBackAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Strings", "MoveSelectedObjectsToBack", "Text", "Move selected objects to back"),
				new LocalizationBind("Common.Strings", "MoveSelectedObjectsToBack", "Tooltip", "Move selected objects to back")}));
			this.moveBackAction.Text = "Move selected objects to back";
			this.moveBackAction.Tooltip = "Move selected objects to back";
			this.moveBackAction.Execute += new System.EventHandler(this.moveBackAction_Execute);
			// 
			// sendForwardAction
			// 
			this.sendForwardAction.Checked = false;
			this.sendForwardAction.Enabled = true;
			this.sendForwardAction.Id = "SendForward";
			this.sendForwardAction.ImageIndex = 20;
			this.lp.SetLocalization(this.sendForwardAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Strings", "SendSelectedObjectsToForward", "Text", "Send selected objects to forward"),
				new LocalizationBind("Common.Strings", "SendSelectedObjectsToForward", "Tooltip", "Send selected objects to forward")}));
			this.sendForwardAction.Text = "Send selected objects to forward";
			this.sendForwardAction.Tooltip = "Send selected objects to forward";
			this.sendForwardAction.Execute += new System.EventHandler(this.sendForwardAction_Execute);
			// 
			// sendBackAction
			// 
			this.sendBackAction.Checked = false;
			this.sendBackAction.Enabled = true;
			this.sendBackAction.Id = "SendBack";
			this.sendBackAction.ImageIndex = 21;
			this.lp.SetLocalization(this.sendBackAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Strings", "SendSelectedObjectsToBack", "Text", "Send selected objects to back"),
				new LocalizationBind("Common.Strings", "SendSelectedObjectsToBack", "Tooltip", "Send selected objects to back")}));
			this.sendBackAction.Text = "Send selected objects to back";
			this.sendBackAction.Tooltip = "Send selected objects to back";
			this.sendBackAction.Execute += new System.EventHandler(this.sendBackAction_Execute);
			// 
			// actualSizeAction
			// 
			this.actualSizeAction.Checked = false;
			this.actualSizeAction.Enabled = true;
			this.actualSizeAction.Id = "";
			this.actualSizeAction.ImageIndex = 26;
			this.lp.SetLocalization(this.actualSizeAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "ActualSize", "Text", "Actual size"),
				new LocalizationBind("Common.Dialogs", "ActualSize", "Tooltip", "Actual size")}));
			this.actualSizeAction.Text = "Actual size";
			this.actualSizeAction.Tooltip = "Actual size";
			this.actualSizeAction.Execute += new System.EventHandler(this.actualSizeAction_Execute);
			// 
			// openAndMergeAction
			// 
			this.openAndMergeAction.Checked = false;
			this.openAndMergeAction.Enabled = true;
			this.openAndMergeAction.Id = "OpenAndMergeAction";
			this.openAndMergeAction.ImageIndex = -1;
			this.lp.SetLocalization(this.openAndMergeAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "OpenAndMerge", "Text", "Open and merge"),
				new LocalizationBind("Common.Dialogs", "OpenAndMerge", "Tooltip", "Open and merge")}));
			this.openAndMergeAction.Text = "Open and merge";
			this.openAndMergeAction.Tooltip = "Open and merge";
			this.openAndMergeAction.Execute += new System.EventHandler(this.openAndMergeAction_Execute);
			// 
			// openWithWizardAndMergeAction
			// 
			this.openWithWizardAndMergeAction.Checked = false;
			this.openWithWizardAndMergeAction.Enabled = true;
			this.openWithWizardAndMergeAction.Id = "OpenWithWizardAndMerge";
			this.openWithWizardAndMergeAction.ImageIndex = -1;
			this.lp.SetLocalization(this.openWithWizardAndMergeAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "OpenWithWizardAndMerge", "Text", "Open with wizard and merge"),
				new LocalizationBind("Common.Dialogs", "OpenWithWizardAndMerge", "Tooltip", "Open with wizard and merge")}));
			this.openWithWizardAndMergeAction.Text = "Open with wizard and merge";
			this.openWithWizardAndMergeAction.Tooltip = "Open with wizard and merge";
			this.openWithWizardAndMergeAction.Execute += new System.EventHandler(this.newWithWizardAndMergeaction_Execute);
			// 
			// checkScriptAction
			// 
			this.checkScriptAction.Checked = false;
			this.checkScriptAction.Enabled = true;
			this.checkScriptAction.Id = "CheckScript";
			this.checkScriptAction.ImageIndex = 27;
			this.lp.SetLocalization(this.checkScriptAction, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "CheckScript", "Text", "Check script"),
				new LocalizationBind("Common.Dialogs", "CheckScript", "Tooltip", "Check script")}));
			this.checkScriptAction.Text = "Check script";
			this.checkScriptAction.Tooltip = "Check script";
			this.checkScriptAction.Execute += new System.EventHandler(this.checkScriptAction_Execute);
			// 
			// openAndMergeToolStripMenuItem
			// 
			this.actionList1.SetAction(this.openAndMergeToolStripMenuItem, this.openAndMergeAction);
			this.lp.SetLocalization(this.openAndMergeToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.openAndMergeToolStripMenuItem.Name = "openAndMergeToolStripMenuItem";
			this.openAndMergeToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.openAndMergeToolStripMenuItem.Text = "Open and merge";
			this.openAndMergeToolStripMenuItem.ToolTipText = "Open and merge";
			// 
			// saveAsToolStripMenuItem
			// 
			this.actionList1.SetAction(this.saveAsToolStripMenuItem, this.saveAsAction);
			this.lp.SetLocalization(this.saveAsToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.saveAsToolStripMenuItem.Text = "Save as ...";
			this.saveAsToolStripMenuItem.ToolTipText = "Save document as ...";
			// 
			// exportToolStripMenuItem
			// 
			this.actionList1.SetAction(this.exportToolStripMenuItem, this.exportAction);
			this.lp.SetLocalization(this.exportToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.exportToolStripMenuItem.Text = "Export ...";
			this.exportToolStripMenuItem.ToolTipText = "Export document ...";
			// 
			// duplicateElementToolStripMenuItem
			// 
			this.actionList1.SetAction(this.duplicateElementToolStripMenuItem, this.duplicateAction);
			this.lp.SetLocalization(this.duplicateElementToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.duplicateElementToolStripMenuItem.Name = "duplicateElementToolStripMenuItem";
			this.duplicateElementToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.duplicateElementToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.duplicateElementToolStripMenuItem.Text = "Duplicate element";
			this.duplicateElementToolStripMenuItem.ToolTipText = "Duplicate element";
			// 
			// aboutToolStripMenuItem
			// 
			this.actionList1.SetAction(this.aboutToolStripMenuItem, this.aboutAction);
			this.lp.SetLocalization(this.aboutToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "About", "Text", "About"),
				new LocalizationBind("Common.Dialogs", "About", "ToolTipText", "About")}));
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.ToolTipText = "About";
			// 
			// openWithWizardAndMergeToolStripMenuItem
			// 
			this.actionList1.SetAction(this.openWithWizardAndMergeToolStripMenuItem, this.openWithWizardAndMergeAction);
			this.lp.SetLocalization(this.openWithWizardAndMergeToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.openWithWizardAndMergeToolStripMenuItem.Name = "openWithWizardAndMergeToolStripMenuItem";
			this.openWithWizardAndMergeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
			this.openWithWizardAndMergeToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.openWithWizardAndMergeToolStripMenuItem.Text = "Open with wizard and merge";
			this.openWithWizardAndMergeToolStripMenuItem.ToolTipText = "Open with wizard and merge";
			// 
			// blankToolStripMenuItem
			// 
			this.actionList1.SetAction(this.blankToolStripMenuItem, this.newBlankAction);
			this.blankToolStripMenuItem.Image = Resources.New;
			this.lp.SetLocalization(this.blankToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.blankToolStripMenuItem.Name = "blankToolStripMenuItem";
			this.blankToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.blankToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.blankToolStripMenuItem.Text = "New";
			this.blankToolStripMenuItem.ToolTipText = "New";
			// 
			// wizardToolStripMenuItem
			// 
			this.actionList1.SetAction(this.wizardToolStripMenuItem, this.newWizardAction);
			this.wizardToolStripMenuItem.Image = Resources.Wizard;
			this.lp.SetLocalization(this.wizardToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.wizardToolStripMenuItem.Name = "wizardToolStripMenuItem";
			this.wizardToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.wizardToolStripMenuItem.Text = "Template wizard";
			this.wizardToolStripMenuItem.ToolTipText = "Template wizard";
			// 
			// openToolStripMenuItem
			// 
			this.actionList1.SetAction(this.openToolStripMenuItem, this.openAction);
			this.openToolStripMenuItem.Image = Resources.Open;
			this.lp.SetLocalization(this.openToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.openToolStripMenuItem.Text = "Open";
			this.openToolStripMenuItem.ToolTipText = "Open document";
			// 
			// saveToolStripMenuItem
			// 
			this.actionList1.SetAction(this.saveToolStripMenuItem, this.saveAction);
			this.saveToolStripMenuItem.Image = Resources.Save;
			this.lp.SetLocalization(this.saveToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.ToolTipText = "Save document";
			// 
			// undoToolStripMenuItem
			// 
			this.actionList1.SetAction(this.undoToolStripMenuItem, this.undoAction);
			this.undoToolStripMenuItem.Image = Resources.Undo;
			this.lp.SetLocalization(this.undoToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.undoToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.undoToolStripMenuItem.Text = "Undo";
			this.undoToolStripMenuItem.ToolTipText = "Undo";
			// 
			// redoToolStripMenuItem
			// 
			this.actionList1.SetAction(this.redoToolStripMenuItem, this.redoAction);
			this.redoToolStripMenuItem.Image = Resources.Redo;
			this.lp.SetLocalization(this.redoToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.redoToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.redoToolStripMenuItem.Text = "Redo";
			this.redoToolStripMenuItem.ToolTipText = "Redo";
			// 
			// cutToolStripMenuItem
			// 
			this.actionList1.SetAction(this.cutToolStripMenuItem, this.cutAction);
			this.cutToolStripMenuItem.Image = Resources.Cut;
			this.lp.SetLocalization(this.cutToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.cutToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.cutToolStripMenuItem.Text = "Cut";
			this.cutToolStripMenuItem.ToolTipText = "Cut";
			// 
			// copyToolStripMenuItem
			// 
			this.actionList1.SetAction(this.copyToolStripMenuItem, this.copyAction);
			this.copyToolStripMenuItem.Image = Resources.Copy;
			this.lp.SetLocalization(this.copyToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.ToolTipText = "Copy";
			// 
			// pasteToolStripMenuItem
			// 
			this.actionList1.SetAction(this.pasteToolStripMenuItem, this.pasteAction);
			this.pasteToolStripMenuItem.Image = Resources.Paste;
			this.lp.SetLocalization(this.pasteToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.pasteToolStripMenuItem.Text = "Paste";
			this.pasteToolStripMenuItem.ToolTipText = "Paste";
			// 
			// deleteToolStripMenuItem
			// 
			this.actionList1.SetAction(this.deleteToolStripMenuItem, this.deleteAction);
			this.deleteToolStripMenuItem.Image = Resources.Delete;
			this.lp.SetLocalization(this.deleteToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.deleteToolStripMenuItem.Text = "&Delete";
			this.deleteToolStripMenuItem.ToolTipText = "Delete";
			// 
			// showRulersToolStripMenuItem
			// 
			this.actionList1.SetAction(this.showRulersToolStripMenuItem, this.showRulersAction);
			this.showRulersToolStripMenuItem.Checked = true;
			this.showRulersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showRulersToolStripMenuItem.Image = Resources.ShowRulers;
			this.lp.SetLocalization(this.showRulersToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.showRulersToolStripMenuItem.Name = "showRulersToolStripMenuItem";
			this.showRulersToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.showRulersToolStripMenuItem.Text = "Show rulers";
			this.showRulersToolStripMenuItem.ToolTipText = "Show rulers";
			// 
			// showGridToolStripMenuItem
			// 
			this.actionList1.SetAction(this.showGridToolStripMenuItem, this.showGridAction);
			this.showGridToolStripMenuItem.Image = Resources.ShowGrid;
			this.lp.SetLocalization(this.showGridToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.showGridToolStripMenuItem.Name = "showGridToolStripMenuItem";
			this.showGridToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.showGridToolStripMenuItem.Text = "Show grid";
			this.showGridToolStripMenuItem.ToolTipText = "Show grid";
			// 
			// snapeGridToolStripMenuItem
			// 
			this.actionList1.SetAction(this.snapeGridToolStripMenuItem, this.snapToGridAction);
			this.snapeGridToolStripMenuItem.Image = Resources.ShowGrid;
			this.lp.SetLocalization(this.snapeGridToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.snapeGridToolStripMenuItem.Name = "snapeGridToolStripMenuItem";
			this.snapeGridToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.snapeGridToolStripMenuItem.Text = "Snap to grid";
			this.snapeGridToolStripMenuItem.ToolTipText = "Snap to grid";
			// 
			// selectToolStripMenuItem
			// 
			this.actionList1.SetAction(this.selectToolStripMenuItem, this.selectAction);
			this.selectToolStripMenuItem.Checked = true;
			this.selectToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.selectToolStripMenuItem.Image = Resources.SelectTool;
			this.lp.SetLocalization(this.selectToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
			this.selectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.selectToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.selectToolStripMenuItem.Text = "Select";
			this.selectToolStripMenuItem.ToolTipText = "Select";
			// 
			// testToolStripMenuItem
			// 
			this.actionList1.SetAction(this.testToolStripMenuItem, this.testAction);
			this.testToolStripMenuItem.Image = Resources.TestTool;
			this.lp.SetLocalization(this.testToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.testToolStripMenuItem.Name = "testToolStripMenuItem";
			this.testToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.testToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.testToolStripMenuItem.Text = "Test";
			this.testToolStripMenuItem.ToolTipText = "Test instrument";
			// 
			// panToolStripMenuItem
			// 
			this.actionList1.SetAction(this.panToolStripMenuItem, this.panAction);
			this.panToolStripMenuItem.Image = Resources.PanInstrument;
			this.lp.SetLocalization(this.panToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.panToolStripMenuItem.Name = "panToolStripMenuItem";
			this.panToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.panToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.panToolStripMenuItem.Text = "Pan";
			this.panToolStripMenuItem.ToolTipText = "Pan document";
			// 
			// zoomInToolStripMenuItem
			// 
			this.actionList1.SetAction(this.zoomInToolStripMenuItem, this.zoomInAction);
			this.zoomInToolStripMenuItem.Image = Resources.ZoomIn;
			this.lp.SetLocalization(this.zoomInToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
			this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.zoomInToolStripMenuItem.Text = "Zoom in";
			this.zoomInToolStripMenuItem.ToolTipText = "Zoom in";
			// 
			// zoomOutToolStripMenuItem
			// 
			this.actionList1.SetAction(this.zoomOutToolStripMenuItem, this.zoomOutAction);
			this.zoomOutToolStripMenuItem.Image = Resources.ZoomOut;
			this.lp.SetLocalization(this.zoomOutToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
			this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.zoomOutToolStripMenuItem.Text = "Zoom out";
			this.zoomOutToolStripMenuItem.ToolTipText = "Zoom out";
			// 
			// regionZoomToolStripMenuItem
			// 
			this.actionList1.SetAction(this.regionZoomToolStripMenuItem, this.regionZoomAction);
			this.regionZoomToolStripMenuItem.Image = Resources.RegionZoom;
			this.lp.SetLocalization(this.regionZoomToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.regionZoomToolStripMenuItem.Name = "regionZoomToolStripMenuItem";
			this.regionZoomToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.regionZoomToolStripMenuItem.Text = "Region zoom";
			this.regionZoomToolStripMenuItem.ToolTipText = "Region zoom";
			// 
			// dinamicZoomToolStripMenuItem
			// 
			this.actionList1.SetAction(this.dinamicZoomToolStripMenuItem, this.dynamicZoomAction);
			this.dinamicZoomToolStripMenuItem.Image = Resources.DynamicZoom;
			this.lp.SetLocalization(this.dinamicZoomToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.dinamicZoomToolStripMenuItem.Name = "dinamicZoomToolStripMenuItem";
			this.dinamicZoomToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.dinamicZoomToolStripMenuItem.Text = "Dynamic zoom";
			this.dinamicZoomToolStripMenuItem.ToolTipText = "Dynamic zoom";
			// 
			// newToolStripButton
			// 
			this.actionList1.SetAction(this.newToolStripButton, this.newBlankAction);
			this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newToolStripButton.Image = Resources.New;
			this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.newToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.newToolStripButton.Text = "New";
			this.newToolStripButton.ToolTipText = "New";
			// 
			// wizardToolStripButton
			// 
			this.actionList1.SetAction(this.wizardToolStripButton, this.newWizardAction);
			this.wizardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.wizardToolStripButton.Image = Resources.Wizard;
			this.wizardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.wizardToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.wizardToolStripButton.Name = "wizardToolStripButton";
			this.wizardToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.wizardToolStripButton.Text = "Template wizard";
			this.wizardToolStripButton.ToolTipText = "Template wizard";
			// 
			// OpenToolStripButton
			// 
			this.actionList1.SetAction(this.OpenToolStripButton, this.openAction);
			this.OpenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.OpenToolStripButton.Image = Resources.Open;
			this.OpenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.OpenToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.OpenToolStripButton.Name = "OpenToolStripButton";
			this.OpenToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.OpenToolStripButton.Text = "Open";
			this.OpenToolStripButton.ToolTipText = "Open document";
			// 
			// saveToolStripButton
			// 
			this.actionList1.SetAction(this.saveToolStripButton, this.saveAction);
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveToolStripButton.Image = Resources.Save;
			this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.saveToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.saveToolStripButton.Text = "Save";
			this.saveToolStripButton.ToolTipText = "Save document";
			// 
			// cutToolStripButton
			// 
			this.actionList1.SetAction(this.cutToolStripButton, this.cutAction);
			this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cutToolStripButton.Image = Resources.Cut;
			this.cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.cutToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.cutToolStripButton.Name = "cutToolStripButton";
			this.cutToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.cutToolStripButton.Text = "Cut";
			this.cutToolStripButton.ToolTipText = "Cut";
			// 
			// copyToolStripButton
			// 
			this.actionList1.SetAction(this.copyToolStripButton, this.copyAction);
			this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.copyToolStripButton.Image = Resources.Copy;
			this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.copyToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.copyToolStripButton.Name = "copyToolStripButton";
			this.copyToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.copyToolStripButton.Text = "Copy";
			this.copyToolStripButton.ToolTipText = "Copy";
			// 
			// pasteToolStripButton
			// 
			this.actionList1.SetAction(this.pasteToolStripButton, this.pasteAction);
			this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pasteToolStripButton.Image = Resources.Paste;
			this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.pasteToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.pasteToolStripButton.Name = "pasteToolStripButton";
			this.pasteToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.pasteToolStripButton.Text = "Paste";
			this.pasteToolStripButton.ToolTipText = "Paste";
			// 
			// deletToolStripButton
			// 
			this.actionList1.SetAction(this.deletToolStripButton, this.deleteAction);
			this.deletToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deletToolStripButton.Image = Resources.Delete;
			this.deletToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.deletToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.deletToolStripButton.Name = "deletToolStripButton";
			this.deletToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.deletToolStripButton.Text = "&Delete";
			this.deletToolStripButton.ToolTipText = "Delete";
			// 
			// undoToolStripButton
			// 
			this.actionList1.SetAction(this.undoToolStripButton, this.undoAction);
			this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.undoToolStripButton.Image = Resources.Undo;
			this.undoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.undoToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.undoToolStripButton.Name = "undoToolStripButton";
			this.undoToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.undoToolStripButton.Text = "Undo";
			this.undoToolStripButton.ToolTipText = "Undo";
			// 
			// redoToolStripButton
			// 
			this.actionList1.SetAction(this.redoToolStripButton, this.redoAction);
			this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.redoToolStripButton.Image = Resources.Redo;
			this.redoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.redoToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.redoToolStripButton.Name = "redoToolStripButton";
			this.redoToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.redoToolStripButton.Text = "Redo";
			this.redoToolStripButton.ToolTipText = "Redo";
			// 
			// selectToolStripButton1
			// 
			this.actionList1.SetAction(this.selectToolStripButton1, this.selectAction);
			this.selectToolStripButton1.Checked = true;
			this.selectToolStripButton1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.selectToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.selectToolStripButton1.Image = Resources.SelectTool;
			this.selectToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.selectToolStripButton1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.selectToolStripButton1.Name = "selectToolStripButton1";
			this.selectToolStripButton1.Size = new System.Drawing.Size(23, 22);
			this.selectToolStripButton1.Text = "Select";
			this.selectToolStripButton1.ToolTipText = "Select";
			// 
			// testToolStripButton
			// 
			this.actionList1.SetAction(this.testToolStripButton, this.testAction);
			this.testToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.testToolStripButton.Image = Resources.TestTool;
			this.testToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.testToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.testToolStripButton.Name = "testToolStripButton";
			this.testToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.testToolStripButton.Text = "Test";
			this.testToolStripButton.ToolTipText = "Test instrument";
			// 
			// panToolStripButton
			// 
			this.actionList1.SetAction(this.panToolStripButton, this.panAction);
			this.panToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.panToolStripButton.Image = Resources.PanInstrument;
			this.panToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.panToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.panToolStripButton.Name = "panToolStripButton";
			this.panToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.panToolStripButton.Text = "Pan";
			this.panToolStripButton.ToolTipText = "Pan document";
			// 
			// dinamicZoomToolStripButton
			// 
			this.actionList1.SetAction(this.dinamicZoomToolStripButton, this.dynamicZoomAction);
			this.dinamicZoomToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dinamicZoomToolStripButton.Image = Resources.DynamicZoom;
			this.dinamicZoomToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.dinamicZoomToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.dinamicZoomToolStripButton.Name = "dinamicZoomToolStripButton";
			this.dinamicZoomToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.dinamicZoomToolStripButton.Text = "Dynamic zoom";
			this.dinamicZoomToolStripButton.ToolTipText = "Dynamic zoom";
			// 
			// zoomInToolStripButton
			// 
			this.actionList1.SetAction(this.zoomInToolStripButton, this.zoomInAction);
			this.zoomInToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoomInToolStripButton.Image = Resources.ZoomIn;
			this.zoomInToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.zoomInToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.zoomInToolStripButton.Name = "zoomInToolStripButton";
			this.zoomInToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.zoomInToolStripButton.Text = "Zoom in";
			this.zoomInToolStripButton.ToolTipText = "Zoom in";
			// 
			// zoomOutToolStripButton
			// 
			this.actionList1.SetAction(this.zoomOutToolStripButton, this.zoomOutAction);
			this.zoomOutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoomOutToolStripButton.Image = Resources.ZoomOut;
			this.zoomOutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.zoomOutToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.zoomOutToolStripButton.Name = "zoomOutToolStripButton";
			this.zoomOutToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.zoomOutToolStripButton.Text = "Zoom out";
			this.zoomOutToolStripButton.ToolTipText = "Zoom out";
			// 
			// regionZoomToolStripButton
			// 
			this.actionList1.SetAction(this.regionZoomToolStripButton, this.regionZoomAction);
			this.regionZoomToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.regionZoomToolStripButton.Image = Resources.RegionZoom;
			this.regionZoomToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.regionZoomToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.regionZoomToolStripButton.Name = "regionZoomToolStripButton";
			this.regionZoomToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.regionZoomToolStripButton.Text = "Region zoom";
			this.regionZoomToolStripButton.ToolTipText = "Region zoom";
			// 
			// toolStripButton8
			// 
			this.actionList1.SetAction(this.toolStripButton8, this.actualSizeAction);
			this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton8.Image = Resources.ActualSize;
			this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.toolStripButton8, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripButton8.Name = "toolStripButton8";
			this.toolStripButton8.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton8.Text = "Actual size";
			this.toolStripButton8.ToolTipText = "Actual size";
			// 
			// toolStripButton19
			// 
			this.actionList1.SetAction(this.toolStripButton19, this.showGridAction);
			this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton19.Image = Resources.ShowGrid;
			this.toolStripButton19.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.toolStripButton19, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripButton19.Name = "toolStripButton19";
			this.toolStripButton19.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton19.Text = "Show grid";
			this.toolStripButton19.ToolTipText = "Show grid";
			// 
			// toolStripButton20
			// 
			this.actionList1.SetAction(this.toolStripButton20, this.snapToGridAction);
			this.toolStripButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton20.Image = Resources.SnapToGrid;
			this.toolStripButton20.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.toolStripButton20, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripButton20.Name = "toolStripButton20";
			this.toolStripButton20.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton20.Text = "Snap to grid";
			this.toolStripButton20.ToolTipText = "Snap to grid";
			// 
			// toolStripButton21
			// 
			this.actionList1.SetAction(this.toolStripButton21, this.showRulersAction);
			this.toolStripButton21.Checked = true;
			this.toolStripButton21.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton21.Image = Resources.ShowRulers;
			this.toolStripButton21.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.toolStripButton21, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripButton21.Name = "toolStripButton21";
			this.toolStripButton21.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton21.Text = "Show rulers";
			this.toolStripButton21.ToolTipText = "Show rulers";
			// 
			// moveForwardToolStripButton
			// 
			this.actionList1.SetAction(this.moveForwardToolStripButton, this.moveForwardAction);
			this.moveForwardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveForwardToolStripButton.Image = Resources.MoveToForward;
			this.moveForwardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.moveForwardToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.moveForwardToolStripButton.Name = "moveForwardToolStripButton";
			this.moveForwardToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.moveForwardToolStripButton.Text = "Move selected objects to forward";
			this.moveForwardToolStripButton.ToolTipText = "Move selected objects to forward";
			// 
			// moveBackToolStripButton
			// 
			this.actionList1.SetAction(this.moveBackToolStripButton, this.moveBackAction);
			this.moveBackToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveBackToolStripButton.Image = Resources.MoveToBack;
			this.moveBackToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.moveBackToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.moveBackToolStripButton.Name = "moveBackToolStripButton";
			this.moveBackToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.moveBackToolStripButton.Text = "Move selected objects to back";
			this.moveBackToolStripButton.ToolTipText = "Move selected objects to back";
			// 
			// sendForwardToolStripButton
			// 
			this.actionList1.SetAction(this.sendForwardToolStripButton, this.sendForwardAction);
			this.sendForwardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sendForwardToolStripButton.Image = Resources.BringToFront;
			this.sendForwardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.sendForwardToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.sendForwardToolStripButton.Name = "sendForwardToolStripButton";
			this.sendForwardToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.sendForwardToolStripButton.Text = "Send selected objects to forward";
			this.sendForwardToolStripButton.ToolTipText = "Send selected objects to forward";
			// 
			// sendBackToolStripButton
			// 
			this.actionList1.SetAction(this.sendBackToolStripButton, this.sendBackAction);
			this.sendBackToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sendBackToolStripButton.Image = Resources.BringBack16;
			this.sendBackToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.sendBackToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.sendBackToolStripButton.Name = "sendBackToolStripButton";
			this.sendBackToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.sendBackToolStripButton.Text = "Send selected objects to back";
			this.sendBackToolStripButton.ToolTipText = "Send selected objects to back";
			// 
			// checkScripttoolStripButton
			// 
			this.actionList1.SetAction(this.checkScripttoolStripButton, this.checkScriptAction);
			this.checkScripttoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.checkScripttoolStripButton.Image = Resources.CheckScript;
			this.checkScripttoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.checkScripttoolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.checkScripttoolStripButton.Name = "checkScripttoolStripButton";
			this.checkScripttoolStripButton.Size = new System.Drawing.Size(23, 22);
			this.checkScripttoolStripButton.Text = "Check script";
			this.checkScripttoolStripButton.ToolTipText = "Check script";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "imk";
			this.openFileDialog1.Filter = "Instrumentation ModelKit (*.imk)|*.imk| All files (*.*)|*.*";
			this.lp.SetLocalization(this.openFileDialog1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "imk";
			this.saveFileDialog1.Filter = "Instrumentation ModelKit (*.imk)|*.imk| All files (*.*)|*.*";
			this.lp.SetLocalization(this.saveFileDialog1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			// 
			// saveAsImageFileDialog
			// 
			this.lp.SetLocalization(this.saveAsImageFileDialog, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			// 
			// viewFrame1
			// 
			this.viewFrame1.Cursor = System.Windows.Forms.Cursors.Default;
			this.viewFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewFrame1.HorizontalPanelSplitter = false;
			this.lp.SetLocalization(this.viewFrame1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.viewFrame1.Location = new System.Drawing.Point(0, 0);
			this.viewFrame1.MeasureUnit = new SysaVel.Framework.Drawing.Unit("Centimeter", "cm", 118.11023622047244);
			this.viewFrame1.Name = "viewFrame1";
			this.viewFrame1.RulersVisible = true;
			this.viewFrame1.Size = new System.Drawing.Size(448, 203);
			this.viewFrame1.TabIndex = 10;
			this.viewFrame1.VerticalPanelSplitter = false;
			this.viewFrame1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewFrame1_KeyDown);
			// 
			// errorListPanel
			// 
			this.errorListPanel.Controls.Add(this.errorListBox);
			this.errorListPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lp.SetLocalization(this.errorListPanel, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.errorListPanel.Location = new System.Drawing.Point(0, 391);
			this.errorListPanel.Name = "errorListPanel";
			this.errorListPanel.Size = new System.Drawing.Size(783, 44);
			this.errorListPanel.TabIndex = 11;
			this.errorListPanel.Visible = false;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lp.SetLocalization(this.splitter1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.splitter1.Location = new System.Drawing.Point(0, 203);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(783, 4);
			this.splitter1.TabIndex = 12;
			this.splitter1.TabStop = false;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.splitter5);
			this.panel5.Controls.Add(this.panel4);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lp.SetLocalization(this.panel5, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(783, 203);
			this.panel5.TabIndex = 13;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.splitContainer1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lp.SetLocalization(this.panel6, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.panel6.Location = new System.Drawing.Point(153, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(630, 203);
			this.panel6.TabIndex = 16;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lp.SetLocalization(this.splitContainer1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.viewFrame1);
			this.lp.SetLocalization(this.splitContainer1.Panel1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.splitContainer1.Panel2.Controls.Add(this.propertyGrid1);
			this.lp.SetLocalization(this.splitContainer1.Panel2, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.splitContainer1.Size = new System.Drawing.Size(630, 203);
			this.splitContainer1.SplitterDistance = 448;
			this.splitContainer1.TabIndex = 2;
			// 
			// splitter5
			// 
			this.lp.SetLocalization(this.splitter5, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.splitter5.Location = new System.Drawing.Point(149, 0);
			this.splitter5.Name = "splitter5";
			this.splitter5.Size = new System.Drawing.Size(4, 203);
			this.splitter5.TabIndex = 15;
			this.splitter5.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.treeView1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.lp.SetLocalization(this.panel4, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(149, 203);
			this.panel4.TabIndex = 14;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.expressionsPropertyGrid);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lp.SetLocalization(this.panel7, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.panel7.Location = new System.Drawing.Point(0, 207);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(783, 180);
			this.panel7.TabIndex = 14;
			// 
			// expressionsPropertyGrid
			// 
			this.expressionsPropertyGrid.AutoSize = true;
			this.expressionsPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lp.SetLocalization(this.expressionsPropertyGrid, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.expressionsPropertyGrid.Location = new System.Drawing.Point(0, 0);
			this.expressionsPropertyGrid.MinimumSize = new System.Drawing.Size(200, 200);
			this.expressionsPropertyGrid.Name = "expressionsPropertyGrid";
			this.expressionsPropertyGrid.Size = new System.Drawing.Size(783, 200);
			this.expressionsPropertyGrid.TabIndex = 2;
			// 
			// splitter6
			// 
			this.splitter6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lp.SetLocalization(this.splitter6, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.splitter6.Location = new System.Drawing.Point(0, 387);
			this.splitter6.Name = "splitter6";
			this.splitter6.Size = new System.Drawing.Size(783, 4);
			this.splitter6.TabIndex = 15;
			this.splitter6.TabStop = false;
			this.splitter6.Visible = false;
			// 
			// lp
			// 
			this.lp.SetLocalization(this.lp, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			// 
			// toolStripContainer1
			// 
			this.lp.SetLocalization(this.toolStripContainer1.BottomToolStripPanel, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripContainer1.ContentPanel.AutoScroll = true;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.panel5);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splitter1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.panel7);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splitter6);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.errorListPanel);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
			this.lp.SetLocalization(this.toolStripContainer1.ContentPanel, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(783, 465);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
			this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.elementToolStrip2);
			this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.elementToolStrip);
			this.lp.SetLocalization(this.toolStripContainer1.LeftToolStripPanel, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.lp.SetLocalization(this.toolStripContainer1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.lp.SetLocalization(this.toolStripContainer1.RightToolStripPanel, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripContainer1.Size = new System.Drawing.Size(835, 538);
			this.toolStripContainer1.TabIndex = 11;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);
			this.lp.SetLocalization(this.toolStripContainer1.TopToolStripPanel, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.smallIconsToolStripMenuItem,
				this.mediumIconsToolStripMenuItem,
				this.largeIconsToolStripMenuItem});
			this.lp.SetLocalization(this.contextMenuStrip1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.ShowCheckMargin = true;
			this.contextMenuStrip1.ShowImageMargin = false;
			this.contextMenuStrip1.Size = new System.Drawing.Size(151, 70);
			// 
			// smallIconsToolStripMenuItem
			// 
			this.smallIconsToolStripMenuItem.Checked = true;
			this.smallIconsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.lp.SetLocalization(this.smallIconsToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "SmallIcons", "Text", "Small Icons")}));
			this.smallIconsToolStripMenuItem.Name = "smallIconsToolStripMenuItem";
			this.smallIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.smallIconsToolStripMenuItem.Text = "Small Icons";
			this.smallIconsToolStripMenuItem.Click += new System.EventHandler(this.smallIconToolStripMenuItem_Click);
			// 
			// mediumIconsToolStripMenuItem
			// 
			this.lp.SetLocalization(this.mediumIconsToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "MediumIcons", "Text", "Medium Icons")}));
			this.mediumIconsToolStripMenuItem.Name = "mediumIconsToolStripMenuItem";
			this.mediumIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.mediumIconsToolStripMenuItem.Text = "Medium Icons";
			this.mediumIconsToolStripMenuItem.Click += new System.EventHandler(this.mediumIconToolStripMenuItem_Click);
			// 
			// largeIconsToolStripMenuItem
			// 
			this.lp.SetLocalization(this.largeIconsToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Large Icons", "Text", "Large Icons")}));
			this.largeIconsToolStripMenuItem.Name = "largeIconsToolStripMenuItem";
			this.largeIconsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.largeIconsToolStripMenuItem.Text = "Large Icons";
			this.largeIconsToolStripMenuItem.Click += new System.EventHandler(this.largeIconToolStripMenuItem_Click);
			// 
			// elementToolStrip2
			// 
			this.elementToolStrip2.Dock = System.Windows.Forms.DockStyle.None;
			this.lp.SetLocalization(this.elementToolStrip2, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.elementToolStrip2.Location = new System.Drawing.Point(0, 3);
			this.elementToolStrip2.Name = "elementToolStrip2";
			this.elementToolStrip2.Size = new System.Drawing.Size(26, 111);
			this.elementToolStrip2.TabIndex = 18;
			this.elementToolStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.elmentToolStripButtonClick);
			// 
			// elementToolStrip
			// 
			this.elementToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.lp.SetLocalization(this.elementToolStrip, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.elementToolStrip.Location = new System.Drawing.Point(26, 3);
			this.elementToolStrip.Name = "elementToolStrip";
			this.elementToolStrip.Size = new System.Drawing.Size(26, 111);
			this.elementToolStrip.TabIndex = 18;
			this.elementToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.elmentToolStripButtonClick);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.editToolStripMenuItem,
				this.viewToolStripMenuItem,
				this.toolToolStripMenuItem,
				this.insertToolStripMenuItem,
				this.helpToolStripMenuItem});
			this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.lp.SetLocalization(this.menuStrip1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(835, 23);
			this.menuStrip1.TabIndex = 16;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newToolStripMenuItem,
				this.openToolStripMenuItem,
				this.openAndMergeToolStripMenuItem,
				this.openWithWizardAndMergeToolStripMenuItem,
				this.saveToolStripMenuItem,
				this.saveAsToolStripMenuItem,
				this.exportToolStripMenuItem,
				this.recentFilesToolStripSeparator});
			this.lp.SetLocalization(this.fileToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "File", "Text", "File"),
				new LocalizationBind("Common.Dialogs", "File", "ToolTipText", "File")}));
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 19);
			this.fileToolStripMenuItem.Text = "File";
			this.fileToolStripMenuItem.ToolTipText = "File";
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.blankToolStripMenuItem,
				this.wizardToolStripMenuItem});
			this.lp.SetLocalization(this.newToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "NewInstrument", "Text", "New instrument"),
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "NewInstrument", "ToolTipText", "New instrument")}));
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.newToolStripMenuItem.Text = "New instrument";
			this.newToolStripMenuItem.ToolTipText = "New instrument";
			// 
			// recentFilesToolStripSeparator
			// 
			this.lp.SetLocalization(this.recentFilesToolStripSeparator, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.recentFilesToolStripSeparator.Name = "recentFilesToolStripSeparator";
			this.recentFilesToolStripSeparator.Size = new System.Drawing.Size(268, 6);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.undoToolStripMenuItem,
				this.redoToolStripMenuItem,
				this.toolStripSeparator1,
				this.cutToolStripMenuItem,
				this.copyToolStripMenuItem,
				this.pasteToolStripMenuItem,
				this.deleteToolStripMenuItem,
				this.duplicateElementToolStripMenuItem});
			this.lp.SetLocalization(this.editToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Edit", "Text", "&Edit"),
				new LocalizationBind("Common.Dialogs", "Edit", "ToolTipText", "&Edit")}));
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 19);
			this.editToolStripMenuItem.Text = "&Edit";
			this.editToolStripMenuItem.ToolTipText = "&Edit";
			// 
			// toolStripSeparator1
			// 
			this.lp.SetLocalization(this.toolStripSeparator1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(209, 6);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.showRulersToolStripMenuItem,
				this.showGridToolStripMenuItem,
				this.snapeGridToolStripMenuItem});
			this.lp.SetLocalization(this.viewToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "View", "Text", "View"),
				new LocalizationBind("Common.Dialogs", "View", "ToolTipText", "View")}));
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 19);
			this.viewToolStripMenuItem.Text = "View";
			this.viewToolStripMenuItem.ToolTipText = "View";
			// 
			// toolToolStripMenuItem
			// 
			this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.selectToolStripMenuItem,
				this.testToolStripMenuItem,
				this.panToolStripMenuItem,
				this.toolStripSeparator2,
				this.zoomInToolStripMenuItem,
				this.zoomOutToolStripMenuItem,
				this.regionZoomToolStripMenuItem,
				this.dinamicZoomToolStripMenuItem});
			this.lp.SetLocalization(this.toolToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Tool", "Text", "Tool"),
				new LocalizationBind("Common.Dialogs", "Test", "ToolTipText", "Test")}));
			this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
			this.toolToolStripMenuItem.Size = new System.Drawing.Size(43, 19);
			this.toolToolStripMenuItem.Text = "Tool";
			this.toolToolStripMenuItem.ToolTipText = "Test";
			// 
			// toolStripSeparator2
			// 
			this.lp.SetLocalization(this.toolStripSeparator2, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
			// 
			// insertToolStripMenuItem
			// 
			this.lp.SetLocalization(this.insertToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Insert", "Text", "Insert"),
				new LocalizationBind("Common.Dialogs", "Insert", "ToolTipText", "Insert")}));
			this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
			this.insertToolStripMenuItem.Size = new System.Drawing.Size(48, 19);
			this.insertToolStripMenuItem.Text = "Insert";
			this.insertToolStripMenuItem.ToolTipText = "Insert";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.aboutToolStripMenuItem});
			this.lp.SetLocalization(this.helpToolStripMenuItem, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Common.Dialogs", "Help", "Text", "Help"),
				new LocalizationBind("Common.Dialogs", "Help", "ToolTipText", "Help")}));
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 19);
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.ToolTipText = "Help";
			// 
			// toolStrip2
			// 
			this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.styleToolStripLabel,
				this.styleNameToolStripComboBox,
				this.fontToolStripLabel,
				this.fontNameToolStripComboBox,
				this.fontSizeToolStripComboBox,
				this.fillToolStripSplitButton,
				this.strokeToolStripSplitButton,
				this.nameToolStripLabel,
				this.nameToolStripTextBox,
				this.activeToolStripButton,
				this.visibleToolStripButton,
				this.smoothToolStripButton});
			this.lp.SetLocalization(this.toolStrip2, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStrip2.Location = new System.Drawing.Point(3, 48);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(672, 25);
			this.toolStrip2.TabIndex = 18;
			this.toolStrip2.TabStop = true;
			// 
			// styleToolStripLabel
			// 
			this.lp.SetLocalization(this.styleToolStripLabel, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Style", "Text", "Style")}));
			this.styleToolStripLabel.Name = "styleToolStripLabel";
			this.styleToolStripLabel.Size = new System.Drawing.Size(32, 22);
			this.styleToolStripLabel.Text = "Style";
			// 
			// styleNameToolStripComboBox
			// 
			this.styleNameToolStripComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.styleNameToolStripComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.lp.SetLocalization(this.styleNameToolStripComboBox, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Style", "ToolTipText", "Style")}));
			this.styleNameToolStripComboBox.Name = "styleNameToolStripComboBox";
			this.styleNameToolStripComboBox.Size = new System.Drawing.Size(121, 25);
			this.styleNameToolStripComboBox.ToolTipText = "Style";
			this.styleNameToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.styleNameToolStripComboBox_SelectedIndexChanged);
			// 
			// fontToolStripLabel
			// 
			this.lp.SetLocalization(this.fontToolStripLabel, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Font", "Text", "Font")}));
			this.fontToolStripLabel.Name = "fontToolStripLabel";
			this.fontToolStripLabel.Size = new System.Drawing.Size(31, 22);
			this.fontToolStripLabel.Text = "Font";
			// 
			// fontNameToolStripComboBox
			// 
			this.fontNameToolStripComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.fontNameToolStripComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.lp.SetLocalization(this.fontNameToolStripComboBox, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "FontName", "ToolTipText", " Font name")}));
			this.fontNameToolStripComboBox.Name = "fontNameToolStripComboBox";
			this.fontNameToolStripComboBox.Size = new System.Drawing.Size(121, 25);
			this.fontNameToolStripComboBox.ToolTipText = " Font name";
			this.fontNameToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.fontNameToolStripComboBox_SelectedIndexChanged);
			this.fontNameToolStripComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fontNameToolStripComboBox_KeyDown);
			this.fontNameToolStripComboBox.Leave += new System.EventHandler(this.fontNameToolStripComboBox_Leave);
			// 
			// fontSizeToolStripComboBox
			// 
			this.lp.SetLocalization(this.fontSizeToolStripComboBox, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "FontSize", "ToolTipText", "Font size")}));
			this.fontSizeToolStripComboBox.Name = "fontSizeToolStripComboBox";
			this.fontSizeToolStripComboBox.Size = new System.Drawing.Size(75, 25);
			this.fontSizeToolStripComboBox.ToolTipText = "Font size";
			this.fontSizeToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.fontSizeToolStripComboBox_SelectedIndexChanged);
			this.fontSizeToolStripComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fontSizeToolStripComboBox_KeyDown);
			this.fontSizeToolStripComboBox.Leave += new System.EventHandler(this.fontSizeToolStripComboBox_SelectedIndexChanged);
			// 
			// fillToolStripSplitButton
			// 
			this.fillToolStripSplitButton.AutoSize = false;
			this.fillToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.fillToolStripSplitButton.Image = Resources.FillSmall;
			this.fillToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.fillToolStripSplitButton, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Fill", "ToolTipText", "Fill")}));
			this.fillToolStripSplitButton.Name = "fillToolStripSplitButton";
			this.fillToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
			this.fillToolStripSplitButton.Text = "toolStripSplitButton1";
			this.fillToolStripSplitButton.ToolTipText = "Fill";
			this.fillToolStripSplitButton.ButtonClick += new System.EventHandler(this.FillToolStripSplitButton_ButtonClick);
			// 
			// strokeToolStripSplitButton
			// 
			this.strokeToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.strokeToolStripSplitButton.Image = Resources.stroke;
			this.strokeToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.strokeToolStripSplitButton, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Stroke", "ToolTipText", "Stroke")}));
			this.strokeToolStripSplitButton.Name = "strokeToolStripSplitButton";
			this.strokeToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
			this.strokeToolStripSplitButton.Text = "toolStripSplitButton1";
			this.strokeToolStripSplitButton.ToolTipText = "Stroke";
			this.strokeToolStripSplitButton.ButtonClick += new System.EventHandler(this.strokeToolStripSplitButton_ButtonClick);
			// 
			// nameToolStripLabel
			// 
			this.lp.SetLocalization(this.nameToolStripLabel, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Name", "Text", "Name")}));
			this.nameToolStripLabel.Name = "nameToolStripLabel";
			this.nameToolStripLabel.Size = new System.Drawing.Size(39, 22);
			this.nameToolStripLabel.Text = "Name";
			// 
			// nameToolStripTextBox
			// 
			this.lp.SetLocalization(this.nameToolStripTextBox, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Name", "ToolTipText", "Name")}));
			this.nameToolStripTextBox.Name = "nameToolStripTextBox";
			this.nameToolStripTextBox.Size = new System.Drawing.Size(100, 25);
			this.nameToolStripTextBox.ToolTipText = "Name";
			this.nameToolStripTextBox.Leave += new System.EventHandler(this.nameToolStripTextBox_Leave);
			this.nameToolStripTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nameToolStripTextBox_KeyDown);
			// 
			// activeToolStripButton
			// 
			this.activeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.activeToolStripButton.Image = Resources.inactive;
			this.activeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.activeToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Active", "ToolTipText", "Active")}));
			this.activeToolStripButton.Name = "activeToolStripButton";
			this.activeToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.activeToolStripButton.Text = "Active";
			this.activeToolStripButton.ToolTipText = "Active";
			this.activeToolStripButton.Click += new System.EventHandler(this.activeToolStripButton_Click);
			// 
			// visibleToolStripButton
			// 
			this.visibleToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.visibleToolStripButton.Image = Resources.VisibleSmall;
			this.visibleToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.visibleToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Visible", "ToolTipText", "Visible")}));
			this.visibleToolStripButton.Name = "visibleToolStripButton";
			this.visibleToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.visibleToolStripButton.Text = "Visible";
			this.visibleToolStripButton.ToolTipText = "Visible";
			this.visibleToolStripButton.Click += new System.EventHandler(this.VisibleToolStripButton_Click);
			// 
			// smoothToolStripButton
			// 
			this.smoothToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.smoothToolStripButton.Image = Resources.Smooth16;
			this.smoothToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lp.SetLocalization(this.smoothToolStripButton, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "Smooth", "ToolTipText", "Smooth")}));
			this.smoothToolStripButton.Name = "smoothToolStripButton";
			this.smoothToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.smoothToolStripButton.Text = "Smooth";
			this.smoothToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.smoothToolStripButton.ToolTipText = "Smooth";
			this.smoothToolStripButton.Click += new System.EventHandler(this.smoothToolStripButton_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newToolStripButton,
				this.wizardToolStripButton,
				this.OpenToolStripButton,
				this.saveToolStripButton,
				this.toolStripSeparator3,
				this.cutToolStripButton,
				this.copyToolStripButton,
				this.pasteToolStripButton,
				this.deletToolStripButton,
				this.toolStripSeparator4,
				this.undoToolStripButton,
				this.redoToolStripButton,
				this.toolStripSeparator5,
				this.selectToolStripButton1,
				this.testToolStripButton,
				this.panToolStripButton,
				this.dinamicZoomToolStripButton,
				this.zoomInToolStripButton,
				this.zoomOutToolStripButton,
				this.regionZoomToolStripButton,
				this.toolStripSeparator6,
				this.toolStripButton8,
				this.zoomFactorToolStripComboBox,
				this.toolStripSeparator7,
				this.toolStripButton19,
				this.toolStripButton20,
				this.toolStripButton21,
				this.toolStripSeparator8,
				this.moveForwardToolStripButton,
				this.moveBackToolStripButton,
				this.sendForwardToolStripButton,
				this.sendBackToolStripButton,
				this.checkScripttoolStripButton});
			this.lp.SetLocalization(this.toolStrip1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStrip1.Location = new System.Drawing.Point(3, 23);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(723, 25);
			this.toolStrip1.TabIndex = 17;
			// 
			// toolStripSeparator3
			// 
			this.lp.SetLocalization(this.toolStripSeparator3, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator4
			// 
			this.lp.SetLocalization(this.toolStripSeparator4, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator5
			// 
			this.lp.SetLocalization(this.toolStripSeparator5, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator6
			// 
			this.lp.SetLocalization(this.toolStripSeparator6, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// zoomFactorToolStripComboBox
			// 
			this.lp.SetLocalization(this.zoomFactorToolStripComboBox, new LocalizationBindCollection(this.lp, new LocalizationBind[] {
				new LocalizationBind("Instrumentation.Windows.Forms.Design.DesignerForm", "ZoomScale", "ToolTipText", "Zoom scale")}));
			this.zoomFactorToolStripComboBox.Name = "zoomFactorToolStripComboBox";
			this.zoomFactorToolStripComboBox.Size = new System.Drawing.Size(75, 25);
			this.zoomFactorToolStripComboBox.ToolTipText = "Zoom scale";
			this.zoomFactorToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.zoomFactorToolStripComboBox_SelectedIndexChanged);
			this.zoomFactorToolStripComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.zoomFactorToolStripComboBox_KeyDown);
			this.zoomFactorToolStripComboBox.Leave += new System.EventHandler(this.zoomFactorToolStripComboBox_Leave);
			// 
			// toolStripSeparator7
			// 
			this.lp.SetLocalization(this.toolStripSeparator7, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator8
			// 
			this.lp.SetLocalization(this.toolStripSeparator8, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			// 
			// treeView1
			// 
			this.treeView1.AutoSize = true;
			this.treeView1.Cursor = System.Windows.Forms.Cursors.Default;
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.DragNodeFontColor = System.Drawing.Color.Black;
			this.treeView1.DropNodeColor = System.Drawing.Color.Yellow;
			this.treeView1.Instrument = null;
			this.lp.SetLocalization(this.treeView1, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectActiveNodeColor = System.Drawing.Color.SkyBlue;
			this.treeView1.SelectNodeColor = System.Drawing.Color.LightBlue;
			this.treeView1.ServiceProvider = null;
			this.treeView1.Size = new System.Drawing.Size(149, 203);
			this.treeView1.TabIndex = 0;
			// 
			// designerService
			// 
			this.designerService.ExpressionData = null;
			this.designerService.GridStep = 59.05511811023622;
			this.lp.SetLocalization(this.designerService, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.designerService.MeasureUnit = new SysaVel.Framework.Drawing.Unit("InternalUnit", "", 1D);
			this.designerService.ShowGrid = true;
			this.designerService.SnapToGrid = true;
			// 
			// DesignerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(835, 538);
			this.Controls.Add(this.toolStripContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.lp.SetLocalization(this, new LocalizationBindCollection(this.lp, new LocalizationBind[0]));
			this.Name = "DesignerForm";
			this.Text = "Designer";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DesignerForm_Closing);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.actionList1)).EndInit();
			this.errorListPanel.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.PerformLayout();
			this.toolStripContainer1.LeftToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.LeftToolStripPanel.PerformLayout();
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
    }
}
