/*
 * Handles events for a wage type detail control. A master checkbox enables or disables the other
 * printing options in its panel. After binding, each print checkbox fills its paired text box with
 * a sample value or clears it. The cumulatives tree reacts to the Delete and Insert keys. The
 * insurance category selection switches the operator, minimum and maximum fields. Dispose releases
 * the toolbar buttons, text panel, add browser and binding source before the designer components.
 */
using System;
using System.Windows.Forms;
using CALLAREL.Library;
using static CALLAREL.Library.Globals;
using CALLAREL.Library.Controls;
using CALLAREL.SalaryLogic;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace CALLAREL.SalaryGUI.Master
{
  public partial class WageTypeControl : CALLARELDataDetailControl
  {  
    private void cbxPrintOnReports_CheckStateChanged(object sender, EventArgs e)
    {
      if (cbxPrintOnReports.Checked)
      {
        foreach (Control ctlCurrent in pnlPrintingOptions.Controls)
        {
          // The master checkbox is skipped so it stays enabled and can switch the panel back on.
          if (ctlCurrent != cbxPrintOnReports)
            ctlCurrent.Enabled = true;
        }
      }
      else
      {
        foreach (Control ctlCurrent in pnlPrintingOptions.Controls)
        {
          if (ctlCurrent != cbxPrintOnReports)
            ctlCurrent.Enabled = false;
        }
      }
    }

    private void cbxPrintOperator_BindingComplete(object sender, EventArgs e)
    {
      // A checked box shows the sample "1.0000" in the text box, and an unchecked box clears it;
      // the handlers below follow the same pattern.
      if (cbxPrintOperator.Checked)
        tbxPrintOperator.Text = "1.0000";
      else
        tbxPrintOperator.Text = "";
    }

    private void cbxPrintResult_BindingComplete(object sender, EventArgs e)
    {
      if (cbxPrintResult.Checked)
        tbxPrintResult.Text = "9'999.99";
      else
        tbxPrintResult.Text = "";
    }

    private void cbxPrintSignBase_BindingComplete(object sender, EventArgs e)
    {
      if (cbxPrintSignBase.Checked)
        tbxPrintSignBase.Text = "*";
      else
        tbxPrintSignBase.Text = "";
    }

    private void cbxPrintSignNumber_BindingComplete(object sender, EventArgs e)
    {
      if (cbxPrintSignNumber.Checked)
        tbxPrintSignNumber.Text = "/";
      else
        tbxPrintSignNumber.Text = "";
}

    private void cbxPrintWageTypeNumber_BindingComplete(object sender, EventArgs e)
    {
      // This copies whatever tbxWageTypeNumber holds when binding completes, rather than a fixed
      // sample.
      if (cbxPrintWageTypeNumber.Checked)
        tbxPrintWageType.Text = tbxWageTypeNumber.Text;
      else
        tbxPrintWageType.Text = "";
}

    private void trvCumulatives_KeyUp(object sender, KeyEventArgs e)
    {
      // Both keys are ignored while cmbInsuranceCategory is disabled.
      if (e.KeyData == Keys.Delete && cmbInsuranceCategory.Enabled)
        removeCumulTreeNode();

      if (e.KeyData == Keys.Insert && cmbInsuranceCategory.Enabled)
        showAddBrowser();
    }

    #region cmb-Ereignisse

    private void cmbInsuranceCategory_ValueChanged(object sender, EventArgs e)
    {
      try
      {
        if (!Mandate.ActualPeriod)
          return;

        // A null or empty selection counts as no category and passes false to SetReadOnlyEmpty for
        // all three fields; a chosen category passes true.
        if (cmbInsuranceCategory.SelectedValue == null || cmbInsuranceCategory.SelectedValue.ToString() == string.Empty)
        {
          tbxOperator.SetReadOnlyEmpty(false);
          tbxMinimum.SetReadOnlyEmpty(false);
          tbxMaximum.SetReadOnlyEmpty(false);
        }
        else
        {
          tbxOperator.SetReadOnlyEmpty(true);
          tbxMinimum.SetReadOnlyEmpty(true);
          tbxMaximum.SetReadOnlyEmpty(true);
        }
      }
      catch
      {}
    }
    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      // Buttons entfernen
      CleanUpToolStripButtons();
      // The null checks let Dispose run even if the panel or browser was never created.
      if (oTextPanel != null)
        oTextPanel.Dispose();
      if(oAddBrowser != null)
        oAddBrowser.Dispose();

      // oBindingSource freigeben !!!MUSS!!! aufgerufen werden
      if (oBindingSource != null)
        oBindingSource.Dispose();

      // The designer components are freed only when disposing is true, and the base call comes
      // last.
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }
    #endregion
  }
}
