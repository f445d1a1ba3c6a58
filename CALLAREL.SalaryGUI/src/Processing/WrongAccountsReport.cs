/*
 * Prints a report of wrong accounts and cost centres for the given lists. The constructor passes
 * the account and profit-centre lists to WrongAccountsReportLogic, which exposes four tables.
 * PreparePrinting binds those tables as named data sources to one file-based report and prints it,
 * doing nothing when all four tables are empty.
 */
using System.Collections.Generic;
using CALLAREL.Library.Controls;
using CALLAREL.Library;
using CALLAREL.SalaryLogic.Processing;

namespace CALLAREL.SalaryGUI.Processing
{
	public class WrongAccountsReport : CALLARELUserControl
	{
		WrongAccountsReportLogic boWrongAccounts;

		public WrongAccountsReport(List<string> pWrongAccounts, List<int> pWrongProfitCenter)
		{
			boWrongAccounts = new WrongAccountsReportLogic(pWrongAccounts, pWrongProfitCenter);
		}

		public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
		{
			// Nothing is prepared or printed when the four tables have no rows between them
			// (0+0+0+0).
			if (boWrongAccounts.WrongAccountEmp.Rows.Count + boWrongAccounts.WrongAccountWageTypes.Rows.Count + boWrongAccounts.WrongCostCentreEmp.Rows.Count + boWrongAccounts.WrongCostCentreWageTypes.Rows.Count > 0)
			{
				if (!Globals.Config.Debug)
				{
					base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);
				}
				else
				{
					// In debug configuration, preview is forced on and the printer dialog off,
					// whatever the caller passed.
					base.PreparePrinting(true, false, pPrintPdf, pPrintExcel);
				}
				base.ResetReportManager();
				SysaVel.Reporting.Components.FileReportSlot slot = new SysaVel.Reporting.Components.FileReportSlot();
				slot.ReportName = "WrongAccounts";
				slot.FilePath = Globals.RootPath + "/Reports/Salary/WrongAccounts.rst";
				this.oReportManager.Reports.Add(slot);
				this.oReportManager.DataSources.Add("WrongAccountEmp", boWrongAccounts.WrongAccountEmp);
				this.oReportManager.DataSources.Add("WrongAccountWageTypes", boWrongAccounts.WrongAccountWageTypes);
				this.oReportManager.DataSources.Add("WrongCostCentreEmp", boWrongAccounts.WrongCostCentreEmp);
				this.oReportManager.DataSources.Add("WrongCostCentreWageTypes", boWrongAccounts.WrongCostCentreWageTypes);
				// The logic object builds the translations from the given key, and they are handed
				// to the print call.
				base.PrintReport(boWrongAccounts.SetReportTranslations("CALLAREL.Reports.WrongAccounts"));
			}
		}
	}
}
