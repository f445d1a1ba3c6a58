using System;
using System.Data;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.SalaryLogic.Processing;
using Xunit;

namespace CALLAREL.Tests.SalaryLogic
{
    [Collection("Database")]
    public class PaySlipTests
    {
        private static decimal Result(DataView pCalculation, string pWageTypeNumber)
        {
            foreach (DataRowView row in pCalculation)
            {
                if ((string)row["WageTypeNumber"] == pWageTypeNumber)
                {
                    return (decimal)row["Result"];
                }
            }
            throw new Exception("no row " + pWageTypeNumber);
        }

        [Fact]
        public void CalculatesThePaySlipOfAnEmployee()
        {
            DemoMandate.Open();
            try
            {
                SalaryDataset ds = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
                ds.FillEmployeeActive();
                ds.SetAndFillWageTypeTable(true);
                PaySlipCreation creation = new PaySlipCreation(ds);
                creation.CalculateForEmployee(3, new DateTime(2025, 1, 31));
                DataView calculation = creation.GetCalculation();
                foreach (DataRowView row in calculation)
                {
                    Console.WriteLine(row["WageTypeNumber"] + " " + row["Quantity"] + " " + row["Base"] + " " + row["Operator"] + " " + row["Result"]);
                }
                Assert.Equal(4160m, Result(calculation, "5000"));
            }
            finally
            {
                DemoMandate.Drop();
            }
        }
    }
}
