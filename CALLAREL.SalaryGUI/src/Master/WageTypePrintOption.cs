/*
 * A dialog for choosing how wage types are printed: Classic, ContributionOnly or Differences.
 * Closing the window copies the checked radio button into ePrintChoose, which callers read through
 * ChosenOption. The close is cancelled and the form is hidden, so the same instance can be shown
 * again with its last selection intact.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALLAREL.Library;
using CALLAREL.Library.Controls;

namespace CALLAREL.SalaryGUI.Master
{
  public class WageTypePrintOption : CALLARELForm
  {
    public enum PrintOption
    {
      Classic,
      ContributionOnly,
      Differences
    }

    public WageTypePrintOption()
    {
      InitializeComponent();
      this.Text = Globals.ShellWindow.Text;
      // Starts with ContributionOnly selected. The field below is not set from this, so it holds
      // only what a handler or OnClosing writes.
      rbtnContributionOnly.Checked = true;
    }

    /// <summary>
    /// Defaults to Classic, the enum's zero value, until OnClosing or rbtnCheckedChanged assigns
    /// it.
    /// </summary>
    private WageTypePrintOption.PrintOption ePrintChoose;

    public PrintOption ChosenOption
    {
      get
      {
        return this.ePrintChoose;
      }
    }

    private void rbtnCheckedChanged(object sender, EventArgs e)
    {
      if (rbtnClassic.Checked)
        ePrintChoose = PrintOption.Classic;
      else
        ePrintChoose = PrintOption.ContributionOnly;
    }

    protected override void OnShown(EventArgs e)
    {
      int horizRightLocation = 50;
      // The centered position is replaced by the next statement: the dialog ends 50 pixels right
      // of and below the shell window. For example, a shell at (100, 200) places it at (150, 250).
      this.CenterToScreen();
      this.Location =
        new Point(Globals.ShellWindow.Location.X + horizRightLocation,
          Globals.ShellWindow.Location.Y + horizRightLocation);

      base.OnShown(e);
    }

    /// <summary>
    /// This form will be hidden instead of closed, so the user can still change the chosen option.
    /// When the user closes the window, ePrintChoose is set from the selected radio button
    /// and the close is cancelled.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
      if (rbtnClassic.Checked)
        this.ePrintChoose = PrintOption.Classic;
      else if (rbtnContributionOnly.Checked)
        this.ePrintChoose = PrintOption.ContributionOnly;
      else
        this.ePrintChoose = PrintOption.Differences;

      // Because the close is cancelled, the controls stay alive, and the next display of this
      // instance shows the last checked option.
      e.Cancel = true;
      //Avoid form to be really closed to they can still select differencess 
      this.Hide();
    }

    protected override void  Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (WageTypePrintOption));
      this.btnOk = new CALLARELButton();
      this.rbtnClassic = new CALLARELRadioButton();
      this.rbtnContributionOnly = new CALLARELRadioButton();
      this.pnlLineMiddle = new System.Windows.Forms.Panel();
      this.lblTitle = new CALLARELLabelTitle();
      this.rbtnDifferences = new CALLARELRadioButton();
      this.SuspendLayout();
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
      this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOk.Location = new System.Drawing.Point(190, 129);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(80, 22);
      this.btnOk.TabIndex = 3;
      this.btnOk.Text = "Ok";
      this.btnOk.UseVisualStyleBackColor = true;
      // 
      // rbtnClassic
      // 
      this.rbtnClassic.AutoSize = true;
      this.rbtnClassic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.rbtnClassic.ForeColor = System.Drawing.Color.DimGray;
      this.rbtnClassic.Location = new System.Drawing.Point(15, 60);
      this.rbtnClassic.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
      this.rbtnClassic.MinimumSize = new System.Drawing.Size(15, 15);
      this.rbtnClassic.Name = "rbtnClassic";
      this.rbtnClassic.PrefToSave = "";
      this.rbtnClassic.Size = new System.Drawing.Size(57, 17);
      this.rbtnClassic.TabIndex = 0;
      this.rbtnClassic.TabStop = true;
      this.rbtnClassic.Text = "Classic";
      this.rbtnClassic.UseVisualStyleBackColor = true;
      // 
      // rbtnContributionOnly
      // 
      this.rbtnContributionOnly.AutoSize = true;
      this.rbtnContributionOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.rbtnContributionOnly.ForeColor = System.Drawing.Color.DimGray;
      this.rbtnContributionOnly.Location = new System.Drawing.Point(15, 40);
      this.rbtnContributionOnly.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
      this.rbtnContributionOnly.MinimumSize = new System.Drawing.Size(15, 15);
      this.rbtnContributionOnly.Name = "rbtnContributionOnly";
      this.rbtnContributionOnly.PrefToSave = "";
      this.rbtnContributionOnly.Size = new System.Drawing.Size(104, 17);
      this.rbtnContributionOnly.TabIndex = 1;
      this.rbtnContributionOnly.TabStop = true;
      this.rbtnContributionOnly.Text = "Contribution Only";
      this.rbtnContributionOnly.UseVisualStyleBackColor = true;
      // 
      // pnlLineMiddle
      // 
      this.pnlLineMiddle.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.pnlLineMiddle.Location = new System.Drawing.Point(15, 120);
      this.pnlLineMiddle.Name = "pnlLineMiddle";
      this.pnlLineMiddle.Size = new System.Drawing.Size(255, 2);
      this.pnlLineMiddle.TabIndex = 4;
      // 
      // lblTitle
      // 
      this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
      this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
      this.lblTitle.Location = new System.Drawing.Point(15, 15);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(255, 14);
      this.lblTitle.TabIndex = 5;
      this.lblTitle.Text = "WageTypes Print Options";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // rbtnDifferences
      // 
      this.rbtnDifferences.AutoSize = true;
      this.rbtnDifferences.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.rbtnDifferences.ForeColor = System.Drawing.Color.DimGray;
      this.rbtnDifferences.Location = new System.Drawing.Point(15, 81);
      this.rbtnDifferences.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
      this.rbtnDifferences.MinimumSize = new System.Drawing.Size(15, 15);
      this.rbtnDifferences.Name = "rbtnDifferences";
      this.rbtnDifferences.PrefToSave = "";
      this.rbtnDifferences.Size = new System.Drawing.Size(154, 17);
      this.rbtnDifferences.TabIndex = 6;
      this.rbtnDifferences.TabStop = true;
      this.rbtnDifferences.Text = "Differences with DemoData";
      this.rbtnDifferences.UseVisualStyleBackColor = true;
      // 
      // WageTypePrintOption
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnOk;
      this.ClientSize = new System.Drawing.Size(275, 172);
      this.Controls.Add(this.rbtnDifferences);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.pnlLineMiddle);
      this.Controls.Add(this.rbtnContributionOnly);
      this.Controls.Add(this.rbtnClassic);
      this.Controls.Add(this.btnOk);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "WageTypePrintOption";
      this.ShowInTaskbar = false;
      this.Text = "Wage Types Print Option";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private CALLARELButton btnOk;
    private IContainer components;
    private CALLARELRadioButton rbtnClassic;
    private CALLARELRadioButton rbtnContributionOnly;
    private Panel pnlLineMiddle;
    private CALLARELLabelTitle lblTitle;
    private CALLARELRadioButton rbtnDifferences;
  }
}
