using System;
using System.Data;
using CALLAREL.Constants;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.SalaryLogic.Processing;
using Xunit;

namespace CALLAREL.Tests.SalaryLogic
{
    [Collection("Database")]
    public class PostingTests
    {
        [Fact]
        public void PostsTheCreatedPaySlips()
        {
            DemoMandate.Open();
            try
            {
                PrintPaySlipLogic print = new PrintPaySlipLogic();
                print.ShellWindowSetMonth(General.Months[1]);
                print.SelectedEmployees.AddRange(new[] { 1, 2, 3 });
                print.CreateWages();
                print.SetCheckCreatedEmployees();
                Assert.True(print.HasCreatedEmployees);

                PostPaySlipLogic post = new PostPaySlipLogic();
                post.ShellWindowSetMonth(General.Months[1]);
                post.SelectedEmployees.AddRange(new[] { 1, 2, 3 });
                post.BookingDate = new DateTime(2025, 1, 25);
                post.BookingText = SalaryConstants.SalaryTranslated["DE"] + " Januar";
                post.DoAccountingCreationJob(true);
                post.Update(false);

                SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
                ds.FillEntriesForEmployee(3, Globals.Mandate.Period);
                foreach (SalaryDataset.EntriesRow e in ds.Entries) Console.WriteLine(e.WageTypeID + " " + e.Valuta + " " + e.Result);
                DataTable fa = ds.TAEntriesFinancialAccounting.GetData(Globals.Mandate.Period); Console.WriteLine("FA " + fa.Rows.Count);

                CALLAREL.SalaryLogic.Tools.ChargeOffLogic chargeOff = new CALLAREL.SalaryLogic.Tools.ChargeOffLogic();
                Console.WriteLine("created " + chargeOff.HasCreatedWages());
                chargeOff.LoadByEmployee(3);
                Console.WriteLine("entries " + chargeOff.AllEntriesSelectedEmployee.Rows.Count);
                chargeOff.PerformChargeOffByEmployee();
                ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, "DE", "000");
                ds.FillEntriesForEmployee(3, Globals.Mandate.Period);
                Console.WriteLine("after " + ds.Entries.Count);
                fa = ds.TAEntriesFinancialAccounting.GetData(Globals.Mandate.Period); Console.WriteLine("FA " + fa.Rows.Count);
            }
            finally
            {
                DemoMandate.Drop();
            }
        }
    }
}
