/*
 * Renders the report templates the way the salary screens print them. Salary logic classes build
 * the data on a demo mandate, a ReportManager holds it as named data sources, and the slot's
 * GetReportParameter event hands over the parameters. Each rendered document is exported to a
 * temporary PDF, read back as text with the external pdftotext tool, and searched for expected
 * strings. Each test gets its own demo mandate and an invariant thread culture, both undone in
 * Dispose. The pay slips are created (CreateMarch) before the payment and posting prints, and
 * posted (PostMarch) before the posted, charge-off and yearly prints.
 */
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
using CALLAREL.SalaryLogic.Tools;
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
        /// <summary>
        /// These are the IDs of the three demo employees, used for every selection.
        /// </summary>
        private static readonly int[] Staff = { 1, 2, 3 };
        /// <summary>
        /// The bounds of the year handed to the yearly and statistic logic.
        /// </summary>
        private static readonly DateTime From = new DateTime(2025, 1, 1), To = new DateTime(2025, 12, 31);

        /// <summary>
        /// Name and value pairs, which the Pdf helper reads two at a time.
        /// </summary>
        private static readonly object[] PaySlipTexts = Args("PrintDetails", false, "Title", "Lohnabrechnung März", "Text", "Besten Dank",
            "Place", "Zürich", "Valuta", "31/03/2025", "Description", "Text", "Quantity", "Menge", "Base", "Basis", "Operator", "Ansatz",
            "Result", "Betrag", "ValutaMonth", "März", "ValutaYear", "2025");

        /// <summary>
        /// xUnit creates one instance per test, so every test starts on a fresh demo mandate, which
        /// Dispose disposes.
        /// </summary>
        private readonly DemoMandate demo = new DemoMandate("TestReportsMandates");
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the culture from
        /// before the switch to invariant.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public ReportTemplateTests()
        {
            // Formatting that follows the thread culture then comes out the same on every machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            // The culture captured at construction is restored before the mandate goes away.
            Thread.CurrentThread.CurrentCulture = this.culture;
            this.demo.Dispose();
        }

        private static object[] Args(params object[] pValues)
        {
            // params collects the inline arguments into an array, and Args() gives an empty one.
            return pValues;
        }

        private static void Contains(string pText, params string[] pExpected)
        {
            foreach (string expected in pExpected)
            {
                // The message carries the whole extracted text, so a failure shows what was
                // printed.
                Assert.True(pText.Contains(expected), "'" + expected + "' not in:\n" + pText);
            }
        }

        /// <summary>Renders the slot and gives the text of its PDF export.</summary>
        private static string Pdf(ReportSlot pSlot, object[] pParameters)
        {
            pSlot.GetReportParameter += (sender, e) =>
            {
                // Even indexes hold names and odd ones hold values; an array of odd length throws
                // on its last name.
                for (int i = 0; i < pParameters.Length; i += 2)
                {
                    e.Parameters.Add((string)pParameters[i], pParameters[i + 1]);
                }
            };
            Document document = pSlot.RenderDocument();
            // GetTempFileName creates an empty file, which the export then writes.
            string strPdf = Path.GetTempFileName();
            try
            {
                new PdfExportFilter().Export(document, strPdf, false);
                // With "-" as its output, pdftotext writes the text to standard output. The path
                // is quoted for spaces, and UseShellExecute must be false for the redirection. The
                // tool has to be on the PATH.
                ProcessStartInfo info = new ProcessStartInfo("pdftotext", "\"" + strPdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
                using (Process process = Process.Start(info))
                {
                    // Reading to the end before WaitForExit keeps a full output pipe from blocking
                    // the tool.
                    string text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return text;
                }
            }
            finally
            {
                // The PDF is removed even when the export or the extraction throws.
                File.Delete(strPdf);
            }
        }

        private static ReportManager Manager(object[] pSources)
        {
            ReportManager manager = new ReportManager();
            // Every manager starts from an empty source collection.
            manager.DataSources = new ObjectPointerCollection(new string[0], new object[0]);
            for (int i = 0; i < pSources.Length; i++)
            {
                // The yearly and statistic screens add each entry of the logic's list under its key.
                if (pSources[i] is SortedList)
                {
                    // A SortedList is a single item of pSources. Each of its entries becomes a
                    // source named by its key, in sorted key order.
                    foreach (DictionaryEntry entry in (SortedList)pSources[i])
                    {
                        manager.DataSources.Add(entry.Key.ToString(), entry.Value);
                    }
                }
                else
                {
                    // ++i consumes the value after the name, so pairs and SortedLists can be
                    // mixed; a name without a value throws.
                    manager.DataSources.Add((string)pSources[i], pSources[++i]);
                }
            }
            // Callers add their slot to the returned manager's Reports before rendering.
            return manager;
        }

        /// <summary>
        /// Renders the template as the screens do, through a file report slot on RootPath + "/Reports/...": the sources
        /// (name, object pairs, or a SortedList) and the parameters (name, value pairs).
        /// </summary>
        private static string Print(string pReport, object[] pParameters, params object[] pSources)
        {
            FileReportSlot slot = new FileReportSlot();
            // For "Salary/PaySlip" this is RootPath + "/Reports/Salary/PaySlip.rst".
            slot.FilePath = Globals.RootPath + "/Reports/" + pReport + ".rst";
            // GetFileName keeps the part after the last '/', so "Salary/PaySlip" becomes
            // "PaySlip".
            slot.ReportName = Path.GetFileName(pReport);
            Manager(pSources).Reports.Add(slot);
            return Pdf(slot, pParameters);
        }

        // The base wage types the wage type lists are handed (GetReportParameterContributionOnly).
        private static object[] Bases(WageTypeBases pBases)
        {
            // These are eight name and value pairs, one per base of the given bases.
            return Args("AHV", pBases.AHVBase, "BVG", pBases.BVGBase, "GrossWage", pBases.GrossWagBase, "KTG", pBases.KTGBase, "UVG", pBases.UVGBase,
                "UVGZ", pBases.UVGZBase, "Wage13", pBases.Wage13Base, "WithHold", pBases.WithHoldBase);
        }

        // The print pay slip screen creates the March pay slips of the staff.
        private static PrintPaySlipLogic CreateMarch()
        {
            PrintPaySlipLogic print = new PrintPaySlipLogic();
            // Months[3] is the month the prints date 31/03/2025. The payment and posting logic
            // below are set to the same index, so they work on these pay slips.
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
            // The translations are loaded before the print, as with every report below.
            print.SetReportTranslations("CALLAREL.Reports.PaySlip");
            string text = Print("Salary/PaySlip", PaySlipTexts, "Employees", print.PrintEmployees(string.Empty, false));
            // A page per employee with pay: heading, lines without the auxiliary ones, bank account, closing text.
            Contains(text, "Lohnabrechnung", "0999", "Lohnabrechnung März", "März 2025", "Anna Muster", "Seestrasse 10", "Monatslohn", "AHV/IV/EO",
                "-344.50", "6,006.00", "PostFinance", "CH4431999123000889012", "Beat Beispiel", "5,359.20", "Carla Rossi", "3,843.85", "Besten Dank", "Seite 3");

            // The period's template stored in the database renders through an inline slot; mailing renders one employee's row.
            print.CreateNewPaySlipTemplate();
            // A fresh logic reads the template that CreateNewPaySlipTemplate stored, so this print
            // goes through the database and not through the first instance.
            InlineReportSlot slot = new InlineReportSlot { DocumentStream = new PrintPaySlipLogic().GetReportSlot(), ReportName = "PaySlip" };
            // Index 2 is the third employee's row alone, so the first employee's name must be
            // absent.
            Manager(Args("Employees", print.PrintEmployees(string.Empty, false)[2])).Reports.Add(slot);
            text = Pdf(slot, PaySlipTexts);
            Contains(text, "Carla Rossi", "Via Nassa 5", "3,843.85");
            Assert.DoesNotContain("Anna Muster", text);

            // The variable data screen previews the pay slip of one employee.
            VariableDataLogic variableData = new VariableDataLogic();
            // Months[4] is the month after the created pay slips; only employee 2 is previewed
            // there.
            variableData.ShellWindowSetMonth(General.Months[4]);
            variableData.SelectedEmployees.Add(2);
            variableData.CalculatePreview(2);
            variableData.GetPaySlipReportSlot();
            variableData.SetEmployeePreviewForReportslot();
            variableData.SetReportTranslations(true);
            text = Print("Salary/VariableData", Args("PrintDetails", true, "Title", "Vorschau", "Valuta", "30/04/2025"),
                "Employees", variableData.GetAllEmployees().Table);
            // The given title "Vorschau" is printed ahead of the report's heading.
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
                // These are two comma-separated lines, and the second has one field fewer. The
                // import preview still lists it, as the "999" check shows.
                File.WriteAllLines(strFile, new[] { "100,1000,1,7000", "999,1000,1" });
                variableData.ImportFromTextFile(strFile);
            }
            finally
            {
                // The file is deleted right after the import, whether or not the import succeeded.
                File.Delete(strFile);
            }
            variableData.SetReportTranslations(false);
            // The import's modifications are handed over as the WageTypes source.
            string text = Print("Salary/VariableDataImport", PaySlipTexts, "WageTypes", variableData.ImportGetModifications());
            Contains(text, "Import variable Daten", "Anna", "7,000.00", "999");
            // A new logic is used, so the lists don't carry the import's state.
            variableData = new VariableDataLogic();
            variableData.LoadDataByWageType(1);
            variableData.SelectedEmployees.AddRange(Staff);
            variableData.SetReportTranslations(false);
            // false prints all rows, not only the modified ones.
            text = Print("Salary/VariableDataByWageType", Args("PrintOnlyModified", false), "Employees", variableData.GetPrintByWTSelected());
            Contains(text, "1000 Monatslohn", "Muster Anna", "5,200.00");
            text = Print("Salary/VariableDataByEmployee", Args("PrintOnlyModified", false), "WageTypes", variableData.GetPrintByEmployeeSelection());
            Contains(text, "101 Beispiel Beat", "5,800.00");

            // The payment order: the bank order of Anna and Beat, the cash list of Carla.
            CreateMarch();
            PaymentOrderLogic payment = new PaymentOrderLogic();
            payment.ShellWindowSetMonth(General.Months[3]);
            payment.SelectedEmployees.AddRange(Staff);
            payment.PaymentWageType = 8;
            payment.CreateWages();
            // The distribution is processed first, then set up for the bank print, before any bank
            // data is read.
            payment.ProcessBancsDistribution(false);
            payment.PrintSetBancsDistribution();
            payment.SetReportTranslations("CALLAREL.Report.PaymentOrder");
            // The first bank row supplies the paying bank's parameters and is also the BancPayment
            // source.
            DataRowView bank = payment.GetBancs().DefaultView[0];
            // The total is rounded to two decimals before it is handed over.
            text = Print("Salary/BancOrder", Args("TotalAmount", decimal.Round(payment.BancsTotalAmount, 2), "PaymentReason", "Lohn März",
                "Valuta", new DateTime(2025, 3, 25), "Path", "Transfer.xml", "PayBancName", bank["Name"], "PayBancAddress", bank["Address"],
                "PayBancPostalCode", bank["PostalCode"], "PayBancCity", bank["City"], "PayBancIban", bank["IBAN"]),
                "Employees", payment.PrintEmployees(string.Empty, false), "BancPayment", bank);
            Contains(text, "Zahlungsauftrag", "Zürcher Kantonalbank", "Muster Anna", "CH8500235235123456789", "6,006.00", "11,365.20", "25.03.2025");
            // The third employee is on the cash list below and not on the bank order.
            Assert.DoesNotContain("Carla", text);
            payment.PrintSetCashList();
            payment.SetReportTranslations("CALLAREL.Reports.PaymentOrderCashList");
            // Both totals given equal the one cash payment, 3,843.85.
            text = Print("Salary/BancOrderCashList_01502", Args("PaymentWageType", "6510 Auszahlung", "TotalAmount", 3843.85m, "TotalAmount2", 3843.85m),
                "CashList", payment.GetCashList(), "Employees", payment.PrintEmployees(string.Empty, false), "BancPayment", bank);
            Contains(text, "Barauszahlungen", "Rossi Carla", "3,843.85", "6510 Auszahlung");

            // The posting screen's reports.
            PostPaySlipLogic post = Book();
            // PrintType "0" prints the ordinary journal; the charge-off below passes "1", and its
            // journal heading carries "Storno".
            object[] booking = Args("BookingDateText", "25/03/2025", "BookingDate", post.BookingDate, "PrintType", "0");
            post.SetReportTranslations("CALLAREL.Reports.PostPaySlip.SalarySummary");
            text = Print("Salary/PostingSalarySummary_1011100", booking, "SalarySummary", post.PrintGetSummary());
            // The posted test prints the same 16,460.00 again from the stored booking.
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
            // The bases come from the posting logic's PrintWageTypeBases.
            text = Print("Salary/WageTypesContributionOnly", Bases(post.PrintWageTypeBases), "WageTypes", post.PrintWageTypes());
            Contains(text, "Beitragslohnarten", "AHV/IV/EO", "-5.3000", "5000 Bruttolohn");
            // Only contribution wage types are listed, so the hourly wage type is missing.
            Assert.DoesNotContain("Stundenlohn", text);
        }

        // The post pay slip screen books the created pay slips on 25 March (its prints run before they are stored).
        private static PostPaySlipLogic Book()
        {
            // The posting test's prints read this logic right after DoAccountingCreationJob; only
            // PostMarch goes on to Update.
            PostPaySlipLogic post = new PostPaySlipLogic();
            post.ShellWindowSetMonth(General.Months[3]);
            post.SelectedEmployees.AddRange(Staff);
            post.BookingDate = new DateTime(2025, 3, 25);
            post.BookingText = "Lohn März";
            post.DoAccountingCreationJob(true);
            return post;
        }

        // The pay slips of March created and posted.
        private static void PostMarch()
        {
            CreateMarch();
            // Update(false) stores the posting, so the posted, charge-off and yearly reports find
            // it.
            Book().Update(false);
        }

        [Fact]
        public void PrintsThePostedPaySlipsAndTheTools()
        {
            PostMarch();
            // The posted pay slip screen: the pay slips again, the wage sheet and the booking reports of the posting.
            PostedPaySlipLogic posted = new PostedPaySlipLogic();
            // SetSelectedEmployees takes an ArrayList, built from the same IDs.
            posted.SetSelectedEmployees(new ArrayList(Staff));
            // The first posting's valuta and booking date drive every Fill call below.
            DataRow posting = posted.PostedPaySlip.Rows[0];
            DateTime valuta = (DateTime)posting[posted.ColumnNameValuta], booking = (DateTime)posting[posted.ColumnNameBookingDate];
            posted.FillOnlyResults(valuta, booking);
            posted.SetReportTranslations("CALLAREL.Reports.PaySlip");
            // The posted employees are passed "EmployeeNumber" as the first argument, where the
            // unposted print passes an empty string.
            string text = Print("Salary/PaySlip", PaySlipTexts, "Employees", posted.PrintEmployees("EmployeeNumber", false));
            Contains(text, "Anna Muster", "6,006.00", "Carla Rossi", "3,843.85");
            posted.FillWageSheet(valuta, valuta, true, true);
            // The entries are added by key, so Manager turns each of them into a named source.
            SortedList sheet = new SortedList { { "WageSheet", posted.PrintGetWageSheet(string.Empty, false) },
                { "EmployeesMutations", posted.PrintGetEmployeesMutations() }, { "TotalPrintedMonths", posted.TotalPrintedMonths } };
            // TrucatePrintedMonth(i) is called until it returns an empty collection. Each
            // non-empty result is added twice, for i = 0 as PrintedMonthsHeader0 and
            // PrintedMonthsDetail0.
            for (int i = 0; posted.TrucatePrintedMonth(i).Count > 0; i++)
            {
                sheet.Add("PrintedMonthsHeader" + i, posted.TrucatePrintedMonth(i));
                sheet.Add("PrintedMonthsDetail" + i, posted.TrucatePrintedMonth(i));
            }
            posted.SetReportTranslations("CALLAREL.Reports.WageSheet");
            text = Print("Salary/PostedSlipsWageSheet", Args("FromDate", "01/03/2025", "ToDate", "31/03/2025", "PrintEmployeeDetails", true, "IndividualText", "Revision"),
                sheet);
            Contains(text, "Lohnblatt", "Revision", "100 Muster Anna", "Total Mandant", "16,460.00");
            // FillBookings loads the booking reports' data for the same posting.
            posted.FillBookings(valuta, booking);
            object[] bookingDate = Args("BookingDateText", "25/03/2025", "BookingDate", booking, "PrintType", "0");
            posted.SetReportTranslations("CALLAREL.Reports.PostPaySlip.SalarySummary");
            // This is the same summary total as before posting, now read from the stored booking.
            Contains(Print("Salary/PostingSalarySummary_1011100", bookingDate, "SalarySummary", posted.PrintBookingsSalarySummary()), "16,460.00");
            posted.SetReportTranslations("CALLAREL.Reports.PostPaySlip.Accounting");
            // This is the same 15,209.05 as the journal printed before posting.
            Contains(Print("Salary/PostingAccounting", bookingDate, "AccountingByEmp", posted.PrintBookingsFinancialAccountingByEmployee(),
                "AccountingToSend", posted.PrintBookingsFinancialAccountingGeneral(), "CodeList", posted.PrintBookingsGetCostCenters()), "15,209.05");
            posted.SetReportTranslations("CALLAREL.Reports.PostPaySlip.PersonalInfo");
            text = Print("Salary/PostingPersonalInfo_01503", bookingDate, "Events", posted.PrintBookingsNextMonthEvents(),
                "ChildrenAlertsExpiring", posted.PrintBookingsChildrenAlertsExpiring(), "ChildrenAlertsAdvice", posted.PrintBookingsChildrenAlertsAdvice(),
                "Birthdays", posted.PrintBookingsNextMonthBirthdays(), "AHVCodeChanges", posted.PrintBookingsCodeChanges(valuta));
            Contains(text, "Kinderzulagen bald zu Ende", "Personalinformationen");

            // The charge-off screen prints the postings it reverses and the changes it restores.
            ChargeOffLogic chargeOff = new ChargeOffLogic();
            // Employee 3's posted pay of 3,843.85 is what the reversal journal prints.
            chargeOff.LoadByEmployee(3);
            chargeOff.SetReportTranslations("CALLAREL.Reports.PostPaySlip.Accounting");
            // PrintType "1" gives the reversal heading "Buchungsjournal Storno".
            text = Print("Salary/PostingAccounting", Args("BookingDateText", "25/03/2025", "BookingDate", booking, "PrintType", "1"),
                "AccountingByEmp", chargeOff.PrintGetFinancialAccountingByEmployee(), "AccountingToSend", chargeOff.PrintGetEntriesToSend(),
                "CodeList", chargeOff.PrintGetCostCenters());
            Contains(text, "Buchungsjournal Storno", "Mitarbeiter 102", "3,843.85");
            chargeOff.SetReportTranslations("CALLAREL.Reports.ChargeOff.Mutations");
            // The mutations restored by the reversal are headed with the booking date text passed
            // in.
            Contains(Print("Salary/ChargeOffMutations", Args("BookingDateText", "25/03/2025"), "Mutations", chargeOff.Mutations),
                "Durch Storno wiederhergestellte Mutationen", "25/03/2025");

            // A posting to accounts and cost centres the finance doesn't know prints the wrong accounts report.
            WrongAccountsReportLogic wrong = new WrongAccountsReportLogic(new System.Collections.Generic.List<string> { "5000" }, new System.Collections.Generic.List<int> { 1 });
            // Account "5000" and cost centre 1 are the ones given as unknown to the finance.
            wrong.SetReportTranslations("CALLAREL.Reports.WrongAccounts");
            // Args() hands over no parameters.
            text = Print("Salary/WrongAccounts", Args(), "WrongAccountEmp", wrong.WrongAccountEmp, "WrongAccountWageTypes", wrong.WrongAccountWageTypes,
                "WrongCostCentreEmp", wrong.WrongCostCentreEmp, "WrongCostCentreWageTypes", wrong.WrongCostCentreWageTypes);
            Contains(text, "Lohnarten mit unbekannten Konten", "Monatslohn", "5000", "Personal");

            // The development list (DevelopmentLogic.DevelopmentList is not in the build yet): the employees with the cash paid to them.
            DevelopmentLogic development = new DevelopmentLogic();
            development.SetReportTranslations("CALLAREL.Reports.DevelopmentList");
            // ToTable copies the view's rows into a new table named DevelopmentList, so a Cash
            // column can be added without changing the logic's data.
            DataTable list = development.PrintEmployees(string.Empty, false).ToTable("DevelopmentList");
            list.Columns.Add("Cash", typeof(decimal)).DefaultValue = 0m;
            // Row 2 is the third employee, who is given the amount from the cash list.
            list.Rows[2]["Cash"] = 3843.85m;
            Contains(Print("Salary/Development", Args("PaymentWageType", "6510 Auszahlung", "Valuta", new DateTime(2025, 3, 31)), "DevelopmentList", list),
                "Entwicklung", "Rossi Carla", "31.03.2025", "3,843.85");
        }

        [Fact]
        public void PrintsTheYearlyReportsAndTheStatistic()
        {
            // The yearly reports read the posted pay slips.
            PostMarch();
            YearlyReportingLogic yearly = new YearlyReportingLogic();
            yearly.SelectedEmployees = new ArrayList(Staff);
            object[] period = Args("PeriodFrom", "01/01/2025", "PeriodTo", "31/12/2025");
            // The AHV reports get the period plus the customer id.
            object[] ahv = Args("PeriodFrom", "01/01/2025", "PeriodTo", "31/12/2025", "AHVCustomerId", yearly.GetAHVCustomerId());
            yearly.SetReportTranslations("CALLAREL.Reports.OldAgeAccount");
            // The data is passed without a name, so it is a SortedList whose entries become the
            // sources; a lone object of another type would be cast to a name and throw.
            Contains(Print("Salary/AHVAccount", ahv, yearly.GetOldAgeAccountData(From, To)), "AHV-Lohnbescheinigung", "100.123", "Muster Anna", "16,460.00");
            // The data is read again for each print.
            Contains(Print("Salary/AHVFree", ahv, yearly.GetOldAgeAccountData(From, To)), "AHV-Freibeträge");
            Contains(Print("Salary/AHVFak", ahv, yearly.GetOldAgeAccountData(From, To)), "Kanton ZH", "Rossi Carla", "16,460.00");
            yearly.SetReportTranslations("CALLAREL.Reports.AccidentInsuranceAccount");
            Contains(Print("Salary/AccidentInsuranceAccount", Args("MaxWage", yearly.GetAccidentMaxWage(), "UVGCustomerID", yearly.GetUVGCustomerID(),
                "UVGContractID", yearly.GetUVGContractID(), "UVGCompanyName", yearly.GetUVGCompanyName(), "PeriodFrom", "01/01/2025", "PeriodTo", "31/12/2025"),
                yearly.GetAccidentInsuranceAccount(From, To)), "UVG-Lohnabrechnung", "Suva", "Beispiel Beat", "16,460.00");
            yearly.SetReportTranslations("CALLAREL.Reports.UVGZAccount");
            // The company name is looked up for yearly.UVGZ.
            Contains(Print("Salary/UVGZAccount", Args("UVGZCompanyName", yearly.GetCompanyName(yearly.UVGZ), "PeriodFrom", "01/01/2025", "PeriodTo", "31/12/2025"),
                yearly.GetUVGZAccountData(From, To)), "UVGZ-Lohnabrechnung", "31/12/2025");
            yearly.SetReportTranslations("CALLAREL.Reports.KTGAccount");
            Contains(Print("Salary/KTGAccount", period, yearly.GetKTGAccountData(From, To)), "KTG-Lohnabrechnung");
            yearly.SetReportTranslations("CALLAREL.Reports.BVGAccount");
            Contains(Print("Salary/BVGAccount_1011100", period, yearly.GetBVGAccountDataYearlyPrinting(From, To)), "BVG-Lohnliste", "Muster Anna");
            yearly.SetReportTranslations("CALLAREL.Reports.WithHoldTaxCertificate");
            Contains(Print("Salary/WithHoldTaxCertificate", Args("ControlNumber", "QST-7", "Year", 2025, "PeriodFrom", "01/01/2025", "PeriodTo", "31/12/2025"),
                yearly.GetWithHoldingTaxCertificate(From, To)), "QST-7");
            yearly.SetReportTranslations("CALLAREL.Reports.StaffSharesTaxCertificate");
            Contains(Print("Salary/StaffSharesTaxCertificate", Args("Year", 2025), yearly.GetStaffSharesTaxCertificate(From, To)), "Bescheinigung Mitarbeiterbeteiligungen");
            yearly.SetReportTranslations("CALLAREL.Reports.WithholTaxAccount");
            Contains(Print("Salary/WithHoldTaxAccount", Args("Commission1Percent", 2m, "Commission2Percent", 1m, "ByCanton", true),
                yearly.GetWithHoldingTaxAccount(From, To)), "Quellensteuerabrechnung");
            yearly.SetReportTranslations("CALLAREL.Reports.YearlyWageSheet");
            // This is the only yearly report here whose source is given by name.
            Contains(Print("Salary/YearlyWageSheet", Args(), "Employees", yearly.GetWageSheets()), "Jahreslohnblatt", "Beispiel Beat", "16,460.00");
            yearly.SetReportTranslations("CALLAREL.Reports.WageCertificate");
            Contains(Print("Salary/WageCertificate", Args("Year", 2025, "DatePlace", "31/01/2026", "ResponsablePersone", "Hans Muster", "Phone", "044 123 45 67"),
                yearly.GetWageCertificate(From, To)), "Lohnausweis 2025", "Anna Muster", "Hans Muster");

            StatisticReportLogic statistic = new StatisticReportLogic();
            // Wage type 1 goes into slot 1, and the WageType5 parameters below set slot 5's print
            // value and heading.
            statistic.WageType1 = 1;
            statistic.SetReportTranslations("CALLAREL.Reports.StatisticReport");
            Contains(Print("Salary/StatisticReport", Args("PeriodFrom", "01/01/2025", "PeriodTo", "31/12/2025", "WageType5Print", "3", "WageType5Description", "Monatslohn"),
                statistic.StatisticReport(From, To)), "Lohnstatistik", "Rossi Carla", "4,160.00");
        }

        [Fact]
        public void PrintsTheMasterDataLists()
        {
            // The wage type screen: the classic list (print flags headed by their translated texts), the contribution list, the differences.
            WageTypeLogic wageTypes = new WageTypeLogic();
            // One BindingSource over all wage type records serves the three wage type prints.
            System.Windows.Forms.BindingSource binding = new System.Windows.Forms.BindingSource { DataSource = wageTypes.GetAllRecords() };
            // true and false switch the translations between the classic list and the contribution
            // list.
            wageTypes.SetReportTranslations(true);
            // The array holds eight flags, each a name followed by its translated text.
            object[] flags = new object[16];
            string[] names = { "PrintWT", "PrintDesc", "PrintNr", "PrintSignNr", "PrintBase", "PrintSignBase", "PrintOperator", "PrintResult" };
            for (int i = 0; i < names.Length; i++)
            {
                // For i = 0, flags[0] is "PrintWT" and flags[1] its translation, so each flag's
                // text reaches the report under the flag's name.
                flags[2 * i] = names[i];
                flags[2 * i + 1] = Globals.Translator.GetReportFieldTranslation(names[i]);
            }
            Contains(Print("Salary/WageTypes_1011120", flags, "WageTypes", binding, "CodeList", wageTypes.GetCostCentres()),
                "Lohnarten", "KSt", "Stundenlohn", "Personal");
            wageTypes.SetReportTranslations(false);
            Contains(Print("Salary/WageTypesContributionOnly", Bases(wageTypes.WageTypeBases), "WageTypes", binding, "CodeList", wageTypes.GetCostCentres()),
                "Beitragslohnarten", "NBUV", "5000 Bruttolohn");
            wageTypes.SetReportTranslations(true);
            Contains(Print("Salary/DifferencesWageTypes", Args(), "WageTypes", wageTypes.PrintDifferences()), "Abweichungen der Lohnarten");

            ContributionsLogic contributions = new ContributionsLogic();
            // The records are loaded, the first one is selected, and then the translations are
            // set, before the tables are read.
            contributions.GetAllRecords();
            contributions.LoadRecord(0);
            contributions.SetReportTranslations();
            Contains(Print("Salary/Contributions", Args(), "Contributions", contributions.Contributions, "Insurances", contributions.Insurances,
                "FAK", contributions.GetFAKtable(), "UVG", contributions.GetUVGtable(), "UVGZ", contributions.GetUVGZtable(),
                "BVG", contributions.GetBVGtable(), "KTG", contributions.GetKTGtable()), "Beiträge und Versicherungen", "5.30", "Suva", "SVA Zürich", "1.2000");

            AccountingTableLogic accounts = new AccountingTableLogic();
            accounts.GetAllRecords();
            accounts.LoadRecord(0);
            accounts.SetReportTranslations();
            Contains(Print("Salary/AccountingTable", Args(), "AccountsInUse", accounts.GetAccountsInUse(), "WageTypes", accounts.GetWageTypes().Table),
                "Kontenplan", "2271", "Monatslohn");

            WithholdLogic withhold = new WithholdLogic();
            withhold.SetReportTranslations("CALLAREL.Reports.Withhold.Master");
            // "A0N" is both the code parameter and the key of the record fetched.
            Contains(Print("Salary/WithHoldMaster", Args("CantonName", "Zürich", "IssueDate", new DateTime(2025, 1, 1), "CodeId", "A0N"),
                "List", withhold.GetRecordToPrint("A0N")), "Quellensteuertarif", "A0N", "01.01.2025");

            // The employees screen (its logic, EmployeesLogic, is not in the build yet): the employees and their lists as views
            // of the salary data set's tables, as that logic hands them over.
            CALLAREL.Data.Salary.SalaryDataset ds = new CALLAREL.Data.Salary.SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
            // The employees, their banks, the mutations of the mandate's period and the code list
            // are filled before the views are built.
            ds.FillEmployeeTable();
            ds.FillEmployeeAllBancs();
            ds.TAEmployeesMutations.Fill(ds.EmployeesMutations, Globals.Mandate.Period);
            ds.FillCodeList();
            // The employee report translations go into the data set's ReportTranslations table.
            Globals.Translator.GetReportTranslations(ds.ReportTranslations, "CALLAREL.Reports.ReportEmployees");
            // The view keeps only rows with Model false, in their current versions, sorted by
            // EmployeeNumber.
            DataView employees = new DataView(ds.Employees, "Model = false", "EmployeeNumber", DataViewRowState.CurrentRows);
            Contains(Print("Salary/EmployeesAddresses", Args(), "Employees", employees, "DepartmentList", ds.GetDepartments(),
                "Mutations", new DataView(ds.EmployeesMutations)), "Adressliste", "Via Nassa 5, 6900 Lugano");
            Contains(Print("Salary/Employees", Args("PrintDetails", true), "Employees", employees, "Mutations", new DataView(ds.EmployeesMutations),
                "Payments", new DataView(ds.EmployeesBancs), "Children", new DataView(ds.EmployeesChildren), "DepartmentList", ds.GetDepartments()),
                "Personalstamm", "Muster Anna", "7561234567897", "UBS Switzerland AG", "80.00");
            // A hand-built table with the Title, SubTitle and Message columns, holding one row.
            DataTable message = new DataTable();
            message.Columns.Add("Title", typeof(string));
            message.Columns.Add("SubTitle", typeof(string));
            message.Columns.Add("Message", typeof(string));
            message.Rows.Add("Lohn", "", "Die Mitarbeiter wurden abgeglichen.");
            Contains(Print("General/Message", Args(), "Messages", message), "Die Mitarbeiter wurden abgeglichen.");
        }
    }
}
