/*
 * Keeps processing state as text rows in a working table, each keyed by "ProcessingLogic." plus a
 * name. Reads go through a SalaryDataReader built once from the current mandate's connection
 * string, period and language. Writes go through the table adapter of a SalaryDataset passed in by
 * the caller. Created employee IDs are stored as one comma-joined string and parsed back against a
 * filled employees table. The elaboration month is stored as text, and the first valuta entry's
 * month is used when none is stored.
 */
using System;
using CALLAREL.Library.Potpourri;
using CALLAREL.Data;
using CALLAREL.Data.Salary;
using CALLAREL.Library.Messages;
using CALLAREL.Library;
using System.Collections;
using System.Data;

namespace CALLAREL.SalaryLogic.Processing
{
    public class ProcessingHelper
    {
        /// <summary>Results of ProcessingLogic.ShellWindowValidatingMonth.</summary>
        public enum eMonthChangeValidation
        {
            OK = 0,
            StartsInFuture = -1,
            CanNotChange = 1
        }

        /// <summary>
        /// Used by every read method, so reads always use the period and language that were current
        /// when this helper was constructed.
        /// </summary>
        private SalaryDataReader drSalary;

        #region Constants
        // Workingtable
        internal const string _NAME = "ProcessingLogic";
        internal const string _SELECTEDEMPLOYEES = "listSelectedEmployees";
        internal const string _CREATEDEMPLOYEES = "listCreatedEmployees";
        internal const string _VALUTATOPRINT = "ValutaToPrint";
        internal const string _CURRENTMONTH = "CurrentMonth";
        #endregion

        #region StaticMethods
        #endregion

        #region Constructors
        public ProcessingHelper()
        {
            drSalary = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language);
        }
        #endregion

        #region Implementation
        public bool HasCreatedWages()
        {
            // A list saved from an empty ArrayList is stored as an empty string, so this returns
            // false until at least one employee ID is saved.
            return drSalary.GetFromWorkingTable(_NAME + "." + _CREATEDEMPLOYEES) != string.Empty;
        }

        /// <summary>
        /// Month of the current elaboration; taken from the first entry when none is stored, 1 when there are no entries
        /// </summary>
        /// <returns></returns>
        public int CurrentElaborationMonth()
        {
            string month = drSalary.GetFromWorkingTable(_NAME + "." + _CURRENTMONTH);
            if (month == string.Empty)
            {
                // The grouped entries come back ordered by this call, so row 0 decides the month;
                // for example, a first Valuta in March gives 3.
                DataTable dt = drSalary.GetEntriesGroupedbyValuta(true);
                if (dt.Rows.Count == 0)
                {
                    return 1;
                }
                else
                {
                    return ((DateTime)dt.Rows[0]["Valuta"]).Month;
                }
            }
            else
            {
                // The stored value is the text written by SaveCurrentElaborationMonth, for example
                // "3".
                return int.Parse(month);
            }
        }

        /// <summary>
        /// Employeeids for which a wage statement is created
        /// </summary>
        /// <param name="pEmployeesFilledTable"></param>
        /// <returns></returns>
        internal ArrayList GetEmployeesWithCreatedWages(SalaryDataset.EmployeesDataTable pEmployeesFilledTable)
        {
            ArrayList employeesArrayList = new ArrayList();
            string strEmployees = drSalary.GetFromWorkingTable(_NAME + "." + _CREATEDEMPLOYEES);
            if (strEmployees != string.Empty)
            {
                string[] strArray = { "," };
                // Each ID is written with a trailing comma, so "12,7," splits into "12" and "7";
                // RemoveEmptyEntries drops the empty piece after the last comma.
                Array sa = strEmployees.Split(strArray, StringSplitOptions.RemoveEmptyEntries);
                foreach (string strsa in sa)
                {
                    // Skips entries made only of spaces, such as " " between two commas.
                    if (strsa.Trim() != string.Empty)
                    {
                        try
                        {
                            // To be sure the record exist always use a filled dataset per page as source parameter
                            // 20101105 changed back to readonly employees dataset
                            // 20101130 changed back to dataset from source because clearing and filling datasets made to much trouble
                            SalaryDataset.EmployeesRow eFound = pEmployeesFilledTable.FindByEmployeeIDPeriod(int.Parse(strsa), Globals.Mandate.Period);
                            // Rows marked Deleted but not yet saved still exist in the table, so
                            // they are excluded here as well as rows that are not found.
                            if ( eFound != null && eFound.RowState != DataRowState.Deleted)
                            {
                                employeesArrayList.Add(eFound.EmployeeID);
                            }
                            else
                            {
                                CALLARELMessageBox.ShowDebug("EmployeeId " + strsa + " not found" + "\n" + this.GetType().ToString() + " Code 0001");
                            }
                        }
                        catch (System.Exception)
                        {
                            // A parse failure or lookup error only raises a debug message, and the
                            // ID is left out of the result, so one bad entry never stops the rest.
                            CALLARELMessageBox.ShowDebug("EmployeeId " + strsa + " made error" + "\n" + this.GetType().ToString() + " Code 0002");
                        }
                    }
                }
            }
            return employeesArrayList;
        }

        /// <summary>
        /// Save employeeids for which a wagestatement is created
        /// </summary>
        /// <param name="pEmployees"></param>
        /// <param name="pDataset"></param>
        internal void SaveEmployeesWithCreatedWages(ArrayList pEmployees, SalaryDataset pDataset)
        {
            // Loads only the row whose Description is the created-employees key, so
            // WorkingTable[0] below is that row.
            pDataset.TAWorkingTable.FillByDescription(pDataset.WorkingTable, _NAME + "." + _CREATEDEMPLOYEES);
            string strSelectedEmployees = string.Empty;
            foreach (object o in pEmployees)
            {
                // For example, IDs 12 and 7 become "12,7,", which is the form
                // GetEmployeesWithCreatedWages parses.
                strSelectedEmployees = strSelectedEmployees + o.ToString() + ",";
            }
            if (pDataset.WorkingTable.Rows.Count == 0)
            {
                SalaryDataset.WorkingTableRow rwt = pDataset.WorkingTable.NewWorkingTableRow();
                rwt.Description = _NAME + "." + _CREATEDEMPLOYEES;
                rwt.Value = strSelectedEmployees;
                pDataset.WorkingTable.AddWorkingTableRow(rwt);
            }
            else
            {
                pDataset.WorkingTable[0].Value = strSelectedEmployees;
            }
            pDataset.TAWorkingTable.Update(pDataset.WorkingTable);
            // Changes don't need to be stored
            pDataset.WorkingTable.AcceptChanges();        
        }

        internal void SaveCurrentElaborationMonth(SalaryDataset pDataset, int pMonthToSave)
        {
            pDataset.TAWorkingTable.FillByDescription(pDataset.WorkingTable, _NAME + "." + _CURRENTMONTH);
            // Unlike the employee list, no row is created here, so the month is only saved when a
            // current-month row already exists.
            if (pDataset.WorkingTable.Count > 0)
            {
                pDataset.WorkingTable[0].Value = pMonthToSave.ToString();
                pDataset.TAWorkingTable.Update(pDataset.WorkingTable);
            }
        }

        #endregion
    }
}
