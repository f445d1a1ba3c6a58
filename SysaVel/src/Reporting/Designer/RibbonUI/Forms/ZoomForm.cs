/*
 * Lets the user pick a report view zoom (a fixed percentage, page width, whole page or a custom
 * percentage) and hands it back through the Zoom property. The caller sets Zoom before showing the
 * form. On Shown, the form localizes its texts, checks the button that matches Zoom, and only then
 * wires the change handlers. Each newly checked button is recorded in checkedRadioButton, and
 * GetZoom turns that button's Tag into a fresh Zoom. GetZoom runs once more when the form closes,
 * so the property reflects the checked choice and the current custom text.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SysaVel.Reporting.Designer.RibbonUI.Forms
{
  /// <summary>
  /// Built as a fixed-border dialog centred on its parent, with Enter and Escape mapped to OK and
  /// Cancel through AcceptButton and CancelButton.
  /// </summary>
  public class ZoomForm : KryptonForm
  {
    /// <summary>
    /// Backing field for Zoom; GetZoom replaces it with a new View.Zoom on each choice rather than
    /// altering the existing one.
    /// </summary>
    private View.Zoom _zoom;
    /// <summary>
    /// The button whose Tag GetZoom reads. At start-up it is set only in Scale mode; otherwise the
    /// first user click sets it, and while it is null GetZoom leaves Zoom as it is.
    /// </summary>
    private KryptonRadioButton checkedRadioButton;
    private System.ComponentModel.IContainer components;
    private Framework.Localization.LocalizationProvider lp;
    private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    private KryptonLabel zoomLabel;
    private KryptonRadioButton zoom200RadioButton;
    private KryptonRadioButton zoom100RadioButton;
    private KryptonRadioButton zoom75RadioButton;
    private KryptonRadioButton zoom50RadioButton;
    private KryptonRadioButton zoom25RadioButton;
    private KryptonRadioButton zoomPageWidthRadioButton;
    private KryptonRadioButton zoomWholePageRadioButton;
    private TableLayoutPanel zoomCustomTableLayoutPanel;
    private KryptonRadioButton zoomCustomRadioButton;
    private KryptonTextBox zoomCustomTextBox;
    private KryptonLabel percentLabel;
    private TableLayoutPanel buttonsTableLayoutPanel;
    private KryptonButton okButton;
    private KryptonButton cancelButton;
    private KryptonPanel mainPanel;

    public View.Zoom Zoom
    {
      get { return this._zoom; }
      set { this._zoom = value; }
    }

    public ZoomForm()
    {
      this.InitializeComponent();
      // These bindings keep the text box and percent label enabled only while custom is checked,
      // and they follow Checked changes made in code as well as clicks.
      this.zoomCustomTextBox.DataBindings.Add("Enabled", this.zoomCustomRadioButton, "Checked");
      this.percentLabel.DataBindings.Add("Enabled", this.zoomCustomRadioButton, "Checked");
    }

    private void ZoomForm_Shown(object sender, EventArgs e)
    {
      this.lp.Localize();
      this.InitializeRadioButtonCheckState();
      // Handlers are attached only after the initial state is set, so that pre-checking a button
      // does not rebuild Zoom from the rounded percentage.
      this.zoom200RadioButton.CheckedChanged += this.OnRadioButtonCheckedChanged;
      this.zoom100RadioButton.CheckedChanged += this.OnRadioButtonCheckedChanged;
      this.zoom75RadioButton.CheckedChanged += this.OnRadioButtonCheckedChanged;
      this.zoom50RadioButton.CheckedChanged += this.OnRadioButtonCheckedChanged;
      this.zoom25RadioButton.CheckedChanged += this.OnRadioButtonCheckedChanged;
      this.zoomCustomRadioButton.CheckedChanged += this.OnRadioButtonCheckedChanged;
      this.zoomWholePageRadioButton.CheckedChanged += this.OnRadioButtonCheckedChanged;
      this.zoomPageWidthRadioButton.CheckedChanged += this.OnRadioButtonCheckedChanged;
      // The text box handler is also attached late, so the percentage that
      // InitializeRadioButtonCheckState writes into the box does not pass through it.
      this.zoomCustomTextBox.TextChanged += this.zoomCustomTextBox_TextChanged;
    }

    private void InitializeRadioButtonCheckState()
    {
      // Zoom must be set before the form is shown. A scale of 0.5 gives 50 and checks the 50%
      // button; 1.5 gives 150 and checks custom.
      int num1 = (int) Math.Round(this.Zoom.Scale * 100.0);
      // The rounded percentage goes into the custom box in every mode, so choosing custom starts
      // from the current scale; a scale of 1.234 gives Round(123.4) = 123.
      this.zoomCustomTextBox.Text = num1.ToString();
      if (this.Zoom.Mode == View.ZoomMode.Scale)
      {
        switch (num1)
        {
          case 200:
            this.zoom200RadioButton.Checked = true;
            this.checkedRadioButton = this.zoom200RadioButton;
            break;
          case 100:
            this.zoom100RadioButton.Checked = true;
            this.checkedRadioButton = this.zoom100RadioButton;
            break;
          case 75:
            this.zoom75RadioButton.Checked = true;
            this.checkedRadioButton = this.zoom75RadioButton;
            break;
          case 50:
            this.zoom50RadioButton.Checked = true;
            this.checkedRadioButton = this.zoom50RadioButton;
            break;
          case 25:
            this.zoom25RadioButton.Checked = true;
            this.checkedRadioButton = this.zoom25RadioButton;
            break;
          default:
            this.zoomCustomRadioButton.Checked = true;
            this.checkedRadioButton = this.zoomCustomRadioButton;
            break;
        }
      }
      else if (this.Zoom.Mode == View.ZoomMode.WholePage)
        this.zoomWholePageRadioButton.Checked = true;
      else
      {
        // Any other mode leaves nothing checked and checkedRadioButton null, so Zoom is returned
        // unchanged.
        if (this.Zoom.Mode != View.ZoomMode.PageWidth)
          return;
        this.zoomPageWidthRadioButton.Checked = true;
      }
    }

    /// <summary>
    /// Keeps the custom box to a plain integer: text that int.TryParse rejects, such as "1a", is
    /// cleared. Empty text returns early, which also ends the extra TextChanged raised by clearing.
    /// </summary>
    private void zoomCustomTextBox_TextChanged(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(this.zoomCustomTextBox.Text))
        return;
      int result;
      if (int.TryParse(this.zoomCustomTextBox.Text, out result))
      {
        // Rewriting strips leading zeros, so "050" becomes "50". The second TextChanged sees the
        // same text and stops.
        this.zoomCustomTextBox.Text = result.ToString();
      }
      else
      {
        this.zoomCustomTextBox.Text = "";
      }
    }

    private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
    {
      // CheckedChanged also fires on the button being unchecked; only the newly checked one
      // counts.
      if (!(sender is KryptonRadioButton) || !((KryptonRadioButton) sender).Checked)
        return;
      this.checkedRadioButton = sender as KryptonRadioButton;
      // Zoom is rebuilt on every choice, so it changes while the dialog is still open, not only
      // when it closes.
      this.GetZoom();
    }

    private void GetZoom()
    {
      // Zoom stays unchanged when no button has been recorded yet, or when the recorded button has
      // since been cleared by hand.
      if (this.checkedRadioButton == null || !this.checkedRadioButton.Checked)
        return;
      // Tag encodes the choice: -2 whole page, -1 page width, 0 custom (read from the text box),
      // any other value a fixed percentage.
      int num = int.Parse(this.checkedRadioButton.Tag.ToString());
      switch (num)
      {
        case -2:
          this.Zoom = new View.Zoom(View.ZoomMode.WholePage);
          // Clearing custom by hand is needed because it lives in a separate container from the
          // other choices.
          this.zoomCustomRadioButton.Checked = false;
          break;
        case -1:
          this.Zoom = new View.Zoom(View.ZoomMode.PageWidth);
          this.zoomCustomRadioButton.Checked = false;
          break;
        case 0:
          // The custom button sits in its own layout panel, so automatic radio grouping does not
          // clear the other buttons; they are unchecked here by hand.
          this.zoom100RadioButton.Checked = this.zoom200RadioButton.Checked = this.zoom25RadioButton.Checked = this.zoom50RadioButton.Checked = this.zoom75RadioButton.Checked = this.zoomWholePageRadioButton.Checked = this.zoomPageWidthRadioButton.Checked = false;
          // MaxLength 3 keeps the parse within int range. Empty text gives a scale of 0.
          if (string.IsNullOrEmpty(this.zoomCustomTextBox.Text))
            num = 0;
          else
            num = int.Parse(this.zoomCustomTextBox.Text);
          // For example, 150 gives 1.5.
          this.Zoom = new View.Zoom((double) (num/100f));
          break;
        // A fixed Tag such as "75" lands here and gives 75 / 100f = 0.75.
        default:
          this.Zoom = new View.Zoom((double) (num/100f));
          this.zoomCustomRadioButton.Checked = false;
          break;
      }
    }

    private void ZoomForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // This re-reads the custom text typed after the custom button was checked.
      this.GetZoom();
    }

    /// <summary>
    /// components is the container handed to lp's constructor; base.Dispose handles the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a single-column table holding the label, the seven fixed buttons, a nested
    /// three-column row for custom, and the OK/Cancel row. The Tags set here are what GetZoom
    /// parses with int.Parse, so any added button needs an integer Tag. The custom box's initial
    /// text "200" is overwritten on Shown.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lp = new Framework.Localization.LocalizationProvider(this.components);
      this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.zoomLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.zoom200RadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
      this.zoom100RadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
      this.zoom75RadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
      this.zoom50RadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
      this.zoom25RadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
      this.zoomPageWidthRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
      this.zoomWholePageRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
      this.zoomCustomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.zoomCustomRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
      this.zoomCustomTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.percentLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.mainPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
      this.mainTableLayoutPanel.SuspendLayout();
      this.zoomCustomTableLayoutPanel.SuspendLayout();
      this.buttonsTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
      this.mainPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // lp
      // 
      this.lp.SetLocalization(this.lp, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      // 
      // mainTableLayoutPanel
      // 
      this.mainTableLayoutPanel.AutoSize = true;
      this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
      this.mainTableLayoutPanel.ColumnCount = 1;
      this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.mainTableLayoutPanel.Controls.Add(this.zoomLabel, 0, 0);
      this.mainTableLayoutPanel.Controls.Add(this.zoom200RadioButton, 0, 1);
      this.mainTableLayoutPanel.Controls.Add(this.zoom100RadioButton, 0, 2);
      this.mainTableLayoutPanel.Controls.Add(this.zoom75RadioButton, 0, 3);
      this.mainTableLayoutPanel.Controls.Add(this.zoom50RadioButton, 0, 4);
      this.mainTableLayoutPanel.Controls.Add(this.zoom25RadioButton, 0, 5);
      this.mainTableLayoutPanel.Controls.Add(this.zoomPageWidthRadioButton, 0, 6);
      this.mainTableLayoutPanel.Controls.Add(this.zoomWholePageRadioButton, 0, 7);
      this.mainTableLayoutPanel.Controls.Add(this.zoomCustomTableLayoutPanel, 0, 8);
      this.mainTableLayoutPanel.Controls.Add(this.buttonsTableLayoutPanel, 0, 9);
      this.lp.SetLocalization(this.mainTableLayoutPanel, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
      this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
      this.mainTableLayoutPanel.RowCount = 10;
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainTableLayoutPanel.Size = new System.Drawing.Size(168, 264);
      this.mainTableLayoutPanel.TabIndex = 0;
      // 
      // zoomLabel
      // 
      this.zoomLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.zoomLabel, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[] { new Framework.Localization.LocalizationBind("SysaVel.Reporting.Designer.RibbonUI.Forms.ZoomForm", "ZoomLabel", "Text", "Zoom") }));
      this.zoomLabel.Location = new System.Drawing.Point(0, 3);
      this.zoomLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.zoomLabel.Name = "zoomLabel";
      this.zoomLabel.Size = new System.Drawing.Size(43, 20);
      this.zoomLabel.TabIndex = 0;
      this.zoomLabel.Values.Text = "Zoom";
      // 
      // zoom200RadioButton
      // 
      this.zoom200RadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.zoom200RadioButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.zoom200RadioButton.Location = new System.Drawing.Point(12, 29);
      this.zoom200RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
      this.zoom200RadioButton.Name = "zoom200RadioButton";
      this.zoom200RadioButton.Size = new System.Drawing.Size(53, 20);
      this.zoom200RadioButton.TabIndex = 1;
      this.zoom200RadioButton.Tag = "200";
      this.zoom200RadioButton.Values.Text = "200%";
      // 
      // zoom100RadioButton
      // 
      this.zoom100RadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.zoom100RadioButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.zoom100RadioButton.Location = new System.Drawing.Point(12, 55);
      this.zoom100RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
      this.zoom100RadioButton.Name = "zoom100RadioButton";
      this.zoom100RadioButton.Size = new System.Drawing.Size(53, 20);
      this.zoom100RadioButton.TabIndex = 2;
      this.zoom100RadioButton.Tag = "100";
      this.zoom100RadioButton.Values.Text = "100%";
      // 
      // zoom75RadioButton
      // 
      this.zoom75RadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.zoom75RadioButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.zoom75RadioButton.Location = new System.Drawing.Point(12, 81);
      this.zoom75RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
      this.zoom75RadioButton.Name = "zoom75RadioButton";
      this.zoom75RadioButton.Size = new System.Drawing.Size(46, 20);
      this.zoom75RadioButton.TabIndex = 3;
      this.zoom75RadioButton.Tag = "75";
      this.zoom75RadioButton.Values.Text = "75%";
      // 
      // zoom50RadioButton
      // 
      this.zoom50RadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.zoom50RadioButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.zoom50RadioButton.Location = new System.Drawing.Point(12, 107);
      this.zoom50RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
      this.zoom50RadioButton.Name = "zoom50RadioButton";
      this.zoom50RadioButton.Size = new System.Drawing.Size(46, 20);
      this.zoom50RadioButton.TabIndex = 4;
      this.zoom50RadioButton.Tag = "50";
      this.zoom50RadioButton.Values.Text = "50%";
      // 
      // zoom25RadioButton
      // 
      this.zoom25RadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.zoom25RadioButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.zoom25RadioButton.Location = new System.Drawing.Point(12, 133);
      this.zoom25RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
      this.zoom25RadioButton.Name = "zoom25RadioButton";
      this.zoom25RadioButton.Size = new System.Drawing.Size(46, 20);
      this.zoom25RadioButton.TabIndex = 5;
      this.zoom25RadioButton.Tag = "25";
      this.zoom25RadioButton.Values.Text = "25%";
      // 
      // zoomPageWidthRadioButton
      // 
      this.zoomPageWidthRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.zoomPageWidthRadioButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[] { new Framework.Localization.LocalizationBind("SysaVel.Reporting.Designer.RibbonUI.Forms.ZoomForm", "ZoomPageWidth", "Text", "page width") }));
      this.zoomPageWidthRadioButton.Location = new System.Drawing.Point(12, 159);
      this.zoomPageWidthRadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
      this.zoomPageWidthRadioButton.Name = "zoomPageWidthRadioButton";
      this.zoomPageWidthRadioButton.Size = new System.Drawing.Size(84, 20);
      this.zoomPageWidthRadioButton.TabIndex = 6;
      this.zoomPageWidthRadioButton.Tag = "-1";
      this.zoomPageWidthRadioButton.Values.Text = "page width";
      // 
      // zoomWholePageRadioButton
      // 
      this.zoomWholePageRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.zoomWholePageRadioButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[] { new Framework.Localization.LocalizationBind("SysaVel.Reporting.Designer.RibbonUI.Forms.ZoomForm", "ZoomWholePage", "Text", "whole page") }));
      this.zoomWholePageRadioButton.Location = new System.Drawing.Point(12, 185);
      this.zoomWholePageRadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
      this.zoomWholePageRadioButton.Name = "zoomWholePageRadioButton";
      this.zoomWholePageRadioButton.Size = new System.Drawing.Size(86, 20);
      this.zoomWholePageRadioButton.TabIndex = 7;
      this.zoomWholePageRadioButton.Tag = "-2";
      this.zoomWholePageRadioButton.Values.Text = "whole page";
      // 
      // zoomCustomTableLayoutPanel
      // 
      this.zoomCustomTableLayoutPanel.AutoSize = true;
      this.zoomCustomTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.zoomCustomTableLayoutPanel.ColumnCount = 3;
      this.zoomCustomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.zoomCustomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.zoomCustomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.zoomCustomTableLayoutPanel.Controls.Add(this.zoomCustomRadioButton, 0, 0);
      this.zoomCustomTableLayoutPanel.Controls.Add(this.zoomCustomTextBox, 1, 0);
      this.zoomCustomTableLayoutPanel.Controls.Add(this.percentLabel, 2, 0);
      this.lp.SetLocalization(this.zoomCustomTableLayoutPanel, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.zoomCustomTableLayoutPanel.Location = new System.Drawing.Point(9, 208);
      this.zoomCustomTableLayoutPanel.Margin = new System.Windows.Forms.Padding(9, 0, 0, 0);
      this.zoomCustomTableLayoutPanel.Name = "zoomCustomTableLayoutPanel";
      this.zoomCustomTableLayoutPanel.RowCount = 1;
      this.zoomCustomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.zoomCustomTableLayoutPanel.Size = new System.Drawing.Size(126, 26);
      this.zoomCustomTableLayoutPanel.TabIndex = 9;
      // 
      // zoomCustomRadioButton
      // 
      this.zoomCustomRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.zoomCustomRadioButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[] { new Framework.Localization.LocalizationBind("SysaVel.Reporting.Designer.RibbonUI.Forms.ZoomForm", "ZommCustom", "Text", "custom") }));
      this.zoomCustomRadioButton.Location = new System.Drawing.Point(3, 3);
      this.zoomCustomRadioButton.Name = "zoomCustomRadioButton";
      this.zoomCustomRadioButton.Size = new System.Drawing.Size(63, 20);
      this.zoomCustomRadioButton.TabIndex = 9;
      this.zoomCustomRadioButton.Tag = "0";
      this.zoomCustomRadioButton.Values.Text = "custom";
      // 
      // zoomCustomTextBox
      // 
      this.lp.SetLocalization(this.zoomCustomTextBox, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.zoomCustomTextBox.Location = new System.Drawing.Point(72, 3);
      this.zoomCustomTextBox.MaxLength = 3;
      this.zoomCustomTextBox.MinimumSize = new System.Drawing.Size(30, 0);
      this.zoomCustomTextBox.Name = "zoomCustomTextBox";
      this.zoomCustomTextBox.Size = new System.Drawing.Size(30, 20);
      this.zoomCustomTextBox.TabIndex = 10;
      this.zoomCustomTextBox.Text = "200";
      // 
      // percentLabel
      // 
      this.percentLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      this.lp.SetLocalization(this.percentLabel, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.percentLabel.Location = new System.Drawing.Point(105, 3);
      this.percentLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.percentLabel.Name = "percentLabel";
      this.percentLabel.Size = new System.Drawing.Size(21, 20);
      this.percentLabel.TabIndex = 11;
      this.percentLabel.Values.Text = "%";
      // 
      // buttonsTableLayoutPanel
      // 
      this.buttonsTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonsTableLayoutPanel.AutoSize = true;
      this.buttonsTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.buttonsTableLayoutPanel.ColumnCount = 2;
      this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.buttonsTableLayoutPanel.Controls.Add(this.okButton, 0, 0);
      this.buttonsTableLayoutPanel.Controls.Add(this.cancelButton, 1, 0);
      this.lp.SetLocalization(this.buttonsTableLayoutPanel, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.buttonsTableLayoutPanel.Location = new System.Drawing.Point(0, 234);
      this.buttonsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
      this.buttonsTableLayoutPanel.RowCount = 1;
      this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.buttonsTableLayoutPanel.Size = new System.Drawing.Size(168, 30);
      this.buttonsTableLayoutPanel.TabIndex = 10;
      // 
      // okButton
      // 
      this.okButton.AutoSize = true;
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.lp.SetLocalization(this.okButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[] { new Framework.Localization.LocalizationBind("Common.Dialogs", "OK", "Text", "OK") }));
      this.okButton.Location = new System.Drawing.Point(3, 3);
      this.okButton.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
      this.okButton.MinimumSize = new System.Drawing.Size(75, 0);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 24);
      this.okButton.TabIndex = 0;
      this.okButton.Values.Text = "OK";
      // 
      // cancelButton
      // 
      this.cancelButton.AutoSize = true;
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.lp.SetLocalization(this.cancelButton, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[] { new Framework.Localization.LocalizationBind("Common.Dialogs", "Cancel", "Text", "Cancel") }));
      this.cancelButton.Location = new System.Drawing.Point(90, 3);
      this.cancelButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      this.cancelButton.MinimumSize = new System.Drawing.Size(75, 0);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 24);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Values.Text = "Cancel";
      // 
      // mainPanel
      // 
      this.mainPanel.AutoSize = true;
      this.mainPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.mainPanel.Controls.Add(this.mainTableLayoutPanel);
      this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lp.SetLocalization(this.mainPanel, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[0]));
      this.mainPanel.Location = new System.Drawing.Point(0, 0);
      this.mainPanel.Name = "mainPanel";
      this.mainPanel.Size = new System.Drawing.Size(212, 282);
      this.mainPanel.TabIndex = 1;
      // 
      // ZoomForm
      // 
      this.AcceptButton = this.okButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(212, 282);
      this.Controls.Add(this.mainPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = RibbonResources.RSS_icon;
      this.lp.SetLocalization(this, new Framework.Localization.LocalizationBindCollection(this.lp, new Framework.Localization.LocalizationBind[] { new Framework.Localization.LocalizationBind("SysaVel.Reporting.Designer.RibbonUI.Forms.ZoomForm", "Caption", "Text", "Zoom") }));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ZoomForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Zoom";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZoomForm_FormClosing);
      this.Shown += new System.EventHandler(this.ZoomForm_Shown);
      this.mainTableLayoutPanel.ResumeLayout(false);
      this.mainTableLayoutPanel.PerformLayout();
      this.zoomCustomTableLayoutPanel.ResumeLayout(false);
      this.zoomCustomTableLayoutPanel.PerformLayout();
      this.buttonsTableLayoutPanel.ResumeLayout(false);
      this.buttonsTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
      this.mainPanel.ResumeLayout(false);
      this.mainPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
