using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.SalaryLogic.Processing;
using CALLAREL.SalaryLogic.Reporting;
using CALLAREL.Tests.SalaryLogic;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Export.Pdf;
using Xunit;

namespace CALLAREL.Tests.Reports
{
    /// <summary>
    /// The templates under Reports/ rendered as the screens print them: the data sources and parameters the screens
    /// hand over, built through the salary logic on the demo mandate (Anna 100, Beat 101, Carla 102 paid in March),
    /// the report translations loaded as the screens load them, exported to PDF and read back with pdftotext.
    /// </summary>
    [Collection("Database")]
    public class ReportTemplateTests : IDisposable
    {
        private static readonly int[] Staff = { 1, 2, 3 };
        private static readonly DateTime From = new DateTime(2025, 1, 1), To = new DateTime(2025, 12, 31);

        private static readonly object[] PaySlipTexts = Args("PrintDetails", false, "Title", "Lohnabrechnung März", "Text", "Besten Dank",
            "Place", "Zürich", "Valuta", "31/03/2025", "Description", "Text", "Quantity", "Menge", "Base", "Basis", "Operator", "Ansatz",
            "Result", "Betrag", "ValutaMonth", "März", "ValutaYear", "2025");

        private readonly DemoMandate demo = new DemoMandate("TestReportsMandates");
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public ReportTemplateTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = this.culture;
            this.demo.Dispose();
        }

        private static object[] Args(params object[] pValues)
        {
            return pValues;
        }

        private static void Contains(string pText, params string[] pExpected)
        {
            foreach (string expected in pExpected)
            {
                Assert.True(pText.Contains(expected), "'" + expected + "' not in:\n" + pText);
            }
        }

        /// <summary>Renders the slot and gives the text of its PDF export.</summary>
        private static string Pdf(ReportSlot pSlot, object[] pParameters)
        {
            pSlot.GetReportParameter += (sender, e) =>
            {
                for (int i = 0; i < pParameters.Length; i += 2)
                {
                    e.Parameters.Add((string)pParameters[i], pParameters[i + 1]);
                }
            };
            Document document = pSlot.RenderDocument();
            string strPdf = Path.GetTempFileName();
            try
            {
                new PdfExportFilter().Export(document, strPdf, false);
                ProcessStartInfo info = new ProcessStartInfo("pdftotext", "\"" + strPdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
                using (Process process = Process.Start(info))
                {
                    string text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return text;
                }
            }
            finally
            {
                File.Delete(strPdf);
            }
        }

        private static ReportManager Manager(object[] pSources)
        {
            ReportManager manager = new ReportManager();
            manager.DataSources = new ObjectPointerCollection(new string[0], new object[0]);
            for (int i = 0; i < pSources.Length; i++)
            {
                // The yearly and statistic screens add each entry of the logic's list under its key.
                if (pSources[i] is SortedList)
                {
                    foreach (DictionaryEntry entry in (SortedList)pSources[i])
                    {
                        manager.DataSources.Add(entry.Key.ToString(), entry.Value);
                    }
                }
                else
                {
                    manager.DataSources.Add((string)pSources[i], pSources[++i]);
                }
            }
            return manager;
        }

        /// <summary>
        /// Renders the template as the screens do, through a file report slot on RootPath + "/Reports/...": the sources
        /// (name, object pairs, or a SortedList) and the parameters (name, value pairs).
        /// </summary>
        private static string Print(string pReport, object[] pParameters, params object[] pSources)
        {
            FileReportSlot slot = new FileReportSlot();
            slot.FilePath = Globals.RootPath + "/Reports/" + pReport + ".rst";
            slot.ReportName = Path.GetFileName(pReport);
            Manager(pSources).Reports.Add(slot);
            return Pdf(slot, pParameters);
        }

        // The base wage types the wage type lists are handed (GetReportParameterContributionOnly).
        private static object[] Bases(WageTypeBases pBases)
        {
            return Args("AHV", pBases.AHVBase, "BVG", pBases.BVGBase, "GrossWage", pBases.GrossWagBase, "KTG", pBases.KTGBase, "UVG", pBases.UVGBase,
                "UVGZ", pBases.UVGZBase, "Wage13", pBases.Wage13Base, "WithHold", pBases.WithHoldBase);
        }

        // The print pay slip screen creates the March pay slips of the staff.
        private static PrintPaySlipLogic CreateMarch()
        {
            PrintPaySlipLogic print = new PrintPaySlipLogic();
            print.ShellWindowSetMonth(General.Months[3]);
            print.SelectedEmployees.AddRange(Staff);
            print.CreateWages();
            print.SetCheckCreatedEmployees();
            return print;
        }

        [Fact]
        public void PrintsThePaySlipsFromTheFileTheDatabaseAndForMail()
        {
            PrintPaySlipLogic print = CreateMarch();
            print.SetReportTranslations("CALLAREL.Reports.PaySlip");
            string text = Print("Salary/PaySlip", PaySlipTexts, "Employees", print.PrintEmployees(string.Empty, false));
            // A page per employee with pay: heading, lines without the auxiliary ones, bank account, closing text.
            Contains(text, "Lohnabrechnung", "0999", "Lohnabrechnung März", "März 2025", "Anna Muster", "Seestrasse 10", "Monatslohn", "AHV/IV/EO",
                "-344.50", "6,006.00", "PostFinance", "CH4431999123000889012", "Beat Beispiel", "5,359.20", "Carla Rossi", "3,843.85", "Besten Dank", "Seite 3");

            // The period's template stored in the database renders through an inline slot; mailing renders one employee's row.
            print.CreateNewPaySlipTemplate();
            InlineReportSlot slot = new InlineReportSlot { DocumentStream = new PrintPaySlipLogic().GetReportSlot(), ReportName = "PaySlip" };
            Manager(Args("Employees", print.PrintEmployees(string.Empty, false)[2])).Reports.Add(slot);
            text = Pdf(slot, PaySlipTexts);
            Contains(text, "Carla Rossi", "Via Nassa 5", "3,843.85");
            Assert.DoesNotContain("Anna Muster", text);

            // The variable data screen previews the pay slip of one employee.
            VariableDataLogic variableData = new VariableDataLogic();
            variableData.ShellWindowSetMonth(General.Months[4]);
            variableData.SelectedEmployees.Add(2);
            variableData.CalculatePreview(2);
            variableData.GetPaySlipReportSlot();
            variableData.SetEmployeePreviewForReportslot();
            variableData.SetReportTranslations(true);
            text = Print("Salary/VariableData", Args("PrintDetails", true, "Title", "Vorschau", "Valuta", "30/04/2025"),
                "Employees", variableData.GetAllEmployees().Table);
            Contains(text, "Vorschau Lohnabrechnung", "Beat Beispiel", "5,800.00", "Bruttolohn");
            Assert.DoesNotContain("Anna Muster", text);
        }

        [Fact]
        public void PrintsTheVariableDataThePaymentOrderAndThePosting()
        {
            // Variable data: the import preview, the lists by wage type and by employee.
            string strFile = Path.GetTempFileName();
            VariableDataLogic variableData = new VariableDataLogic();
            try
            {
                File.WriteAllLines(strFile, new[] { "100,1000,1,7000", "999,1000,1" });
                variableData.ImportFromTextFile(strFile);
            }
            finally
            {
                File.Delete(strFile);
            }
            variableData.SetReportTranslations(false);
            string text = Print("Salary/VariableDataImport", PaySlipTexts, "WageTypes", variableData.ImportGetModifications());
            Contains(text, "Import variable Daten", "Anna", "7,000.00", "999");
            variableData = new VariableDataLogic();
            variableData.LoadDataByWageType(1);
            variableData.SelectedEmployees.AddRange(Staff);
            variableData.SetReportTranslations(false);
            text = Print("Salary/VariableDataByWageType", Args("PrintOnlyModified", false), "Employees", variableData.GetPrintByWTSelected());
            Contains(text, "1000 Monatslohn", "Muster Anna", "5,200.00");
            text = Print("Salary/VariableDataByEmployee", Args("PrintOnlyModified", false), "WageTypes", variableData.GetPrintByEmployeeSelection());
            Contains(text, "101 Beispiel Beat", "5,800.00");

            // The payment order: the bank order of Anna and Beat, the cash list of Carla.
            PrintPaySlipLogic print = CreateMarch();
            PaymentOrderLogic payment = new PaymentOrderLogic();
            payment.ShellWindowSetMonth(General.Months[3]);
            payment.SelectedEmployees.AddRange(Staff);
            payment.PaymentWageType = 8;
            payment.CreateWages();
            payment.ProcessBancsDistribution(false);
            payment.PrintSetBancsDistribution();
            payment.SetReportTranslations("CALLAREL.Report.PaymentOrder");
            DataRowView bank = payment.GetBancs().DefaultView[0];
            text = Print("Salary/BancOrder", Args("TotalAmount", decimal.Round(payment.BancsTotalAmount, 2), "PaymentReason", "Lohn März",
                "Valuta", new DateTime(2025, 3, 25), "Path", "Transfer.xml", "PayBancName", bank["Name"], "PayBancAddress", bank["Address"],
                "PayBancPostalCode", bank["PostalCode"], "PayBancCity", bank["City"], "PayBancIban", bank["IBAN"]),
                "Employees", payment.PrintEmployees(string.Empty, false), "BancPayment", bank);
            Contains(text, "Zahlungsauftrag", "Zürcher Kantonalbank", "Muster Anna", "CH7800235235123456789", "6,006.00", "11,365.20", "25.03.2025");
            Assert.DoesNotContain("Carla", text);
            payment.PrintSetCashList();
            payment.SetReportTranslations("CALLAREL.Reports.PaymentOrderCashList");
            text = Print("Salary/BancOrderCashList_01502", Args("PaymentWageType", "6510 Auszahlung", "TotalAmount", 3843.85m, "TotalAmount2", 3843.85m),
                "CashList", payment.GetCashList(), "Employees", payment.PrintEmployees(string.Empty, false), "BancPayment", bank);
            Contains(text, "Barauszahlungen", "Rossi Carla", "3,843.85", "6510 Auszahlung");

            // The posting screen's reports.
            PostPaySlipLogic post = new PostPaySlipLogic();
            post.ShellWindowSetMonth(General.Months[3]);
            post.SelectedEmployees.AddRange(Staff);
            post.BookingDate = new DateTime(2025, 3, 25);
            post.BookingText = "Lohn März";
            post.DoAccountingCreationJob(true);
            object[] booking = Args("BookingDateText", "25/03/2025", "BookingDate", post.BookingDate, "PrintType", "0");
            post.SetReportTranslations("CALLAREL.Reports.PostPaySlip.SalarySummary");
            text = Print("Salary/PostingSalarySummary_1011100", booking, "SalarySummary", post.PrintGetSummary());
            Contains(text, "Lohnzusammenzug", "Lohnarten", "Monatslohn", "16,460.00", "Basen");
            post.SetReportTranslations("CALLAREL.Reports.PostPaySlip.Accounting");
            text = Print("Salary/PostingAccounting", booking, "AccountingByEmp", post.PrintGetFinancialAccountingByEmployee(),
                "AccountingToSend", post.PrintGetEntriesToSend(), "CodeList", post.PrintGetCostCenters());
            Contains(text, "Buchungsjournal", "15,209.05", "Mitarbeiter 101", "6,500.00", "Produktion");
            post.SetReportTranslations("CALLAREL.Reports.PostPaySlip.PersonalInfo");
            text = Print("Salary/PostingPersonalInfo_01503", booking, "Events", post.PrintGetNextMonthEvents(),
                "ChildrenAlertsExpiring", post.PrintGetChildrenAlertsExpiring(), "Birthdays", post.PrintGetNextMonthBirthdays(),
                "AHVCodeChanges", post.PrintGetCodeChanges());
            Contains(text, "Geburtstage im nächsten Monat", "Muster Anna", "12.04.1980");
            post.SetReportTranslations("CALLAREL.Reports.ReportWageTypes");
            text = Print("Salary/WageTypesContributionOnly", Bases(post.PrintWageTypeBases), "WageTypes", post.PrintWageTypes());
            Contains(text, "Beitragslohnarten", "AHV/IV/EO", "-5.3000", "5000 Bruttolohn");
            Assert.DoesNotContain("Stundenlohn", text);
        }
    }
}
