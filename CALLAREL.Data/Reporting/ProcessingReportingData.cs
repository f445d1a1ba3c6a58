using System.Collections.Generic;
using System.Data;

namespace CALLAREL.Data.Salary.Reporting
{
    /// <summary>
    /// The variable data of the period (EmployeesWageTypes) for printing, with the columns of the variable data
    /// screen: the row's own, and WageTypeNumber, Description, ExplanationNote, SignNumber, SignBase, Operator, ProRata
    /// of the wage type, EmployeeNumber, FirstName, LastName of the employee.
    /// </summary>
    public class ProcessingReportingData : ReportingData
    {
        private const string Select = "SELECT v.*, w.WageTypeNumber, w.Description, w.ExplanationNote, w.SignNumber, w.SignBase, w.Operator, "
            + "w.ProRata, e.EmployeeNumber, e.FirstName, e.LastName FROM [EmployeesWageTypes] v "
            + "JOIN [WageTypes] w ON w.WageTypeID = v.WageTypeID AND w.Period = v.Period "
            + "JOIN [Employees] e ON e.EmployeeID = v.EmployeeID AND e.Period = v.Period WHERE v.Period = @period ";

        public ProcessingReportingData(string pConnectionString, string pPeriod, string pLanguage)
            : base(pConnectionString, pPeriod, pLanguage)
        {
        }

        /// <summary>The variable data of the employees of the list ("3,5,8"), by employee, then wage type.</summary>
        public DataTable ProcessingVariableDataByEmployee(string pEmployeeIDs)
        {
            List<object> parameters = new List<object> { "@period", this.Period };
            string strIn = InList(ParseIDs(pEmployeeIDs), parameters);
            return this.Table("VariableData", Select + "AND v.EmployeeID " + strIn + " ORDER BY e.EmployeeNumber, w.WageTypeNumber",
                parameters.ToArray());
        }

        /// <summary>The variable data of every wage type in use, by wage type, then employee.</summary>
        public DataTable ProcessingVariableDataByWTAllUsed()
        {
            return this.Table("VariableData", Select + "ORDER BY w.WageTypeNumber, e.EmployeeNumber", "@period", this.Period);
        }
    }
}
