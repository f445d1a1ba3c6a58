using System;
using System.Collections;
using System.Data;
using System.Text;

namespace CALLAREL.Data.Salary.Reporting
{
    /// <summary>
    /// Read-only queries on the posted pay slips (table Entries) of a period: the postings (inherited
    /// GetEntriesGroupedbyValuta and GetEntriesGroupedbyBookingdateForEmployees), the results of a posting in the shape of
    /// the Creation table, the wage sheet over several postings, the salary summary of a posting and the AHV code changes.
    /// Employee lists are ids separated by commas ("12,40"); an empty list gives no rows.
    /// </summary>
    public class PostedPaySlipReportingData : SalaryDataReader
    {
        /// <summary>Classifications paid by the employee himself, printed as their own group of the summary.</summary>
        private static readonly string[] PaidByEmployee = { "63", "64", "65", "71", "73", "75", "76", "77", "78" };

        public PostedPaySlipReportingData(string pConnectionString, string pPeriod, string pLanguage)
            : base(pConnectionString, pPeriod, pLanguage)
        {
        }

        /// <summary>
        /// The posted results of the listed employees with a valuta between two dates, one row per employee and wage type
        /// (the key of the Creation table), with the columns of the Creation table: the entries' values summed, the wage
        /// type's settings beside them.
        /// </summary>
        public DataTable ResultOnly(DateTime pFrom, DateTime pTo, string pEmployeeIDs)
        {
            DataTable table = this.Table("SELECT e.`EmployeeID` AS `EmployeeId`, e.`WageTypeID`, e.`Period`, MAX(e.`Suffix`) AS `Suffix`, "
                + "MAX(e.`Valuta`) AS `Valuta`, MAX(e.`BookingDate`) AS `BookingDate`, w.`WageTypeNumber`, w.`Description`, w.`ExplanationNote`, "
                + "w.`Classification`, w.`InsuranceCategory`, w.`StatisticCategory`, w.`WageCertificate`, w.`SignNumber`, w.`SignBase`, "
                + "w.`BaseWageType`, w.`Debit`, w.`Credit`, w.`CostCenter`, w.`CostDebit`, w.`Round`, w.`ProRata`, w.`ResetWT`, w.`AuxiliaryWT`, "
                + "w.`PrintWT`, w.`PrintOnReports`, w.`PrintDescription`, SUM(e.`Quantity`) AS `Quantity`, SUM(e.`Base`) AS `Base`, "
                + "MAX(e.`Operator`) AS `Operator`, SUM(e.`Result`) AS `Result`, SUM(e.`MinMax`) AS `MinMax`, w.`Min`, w.`Max`, "
                + "MAX(e.`MutationDate`) AS `MutationDate`, MAX(e.`UserID`) AS `UserID` "
                + "FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "WHERE e.`Period` = @period AND e.`Valuta` BETWEEN @from AND @to AND e.`EmployeeID` IN (" + IdList(pEmployeeIDs ?? String.Empty) + ") "
                + "GROUP BY e.`EmployeeID`, e.`WageTypeID` ORDER BY e.`EmployeeID`, w.`WageTypeNumber`",
                "@period", this.Period, "@from", pFrom, "@to", pTo);
            table.TableName = "Creation";
            return table;
        }

        /// <summary>"e.Valuta IN (@v0, ...)" for the printed valutas (DateTime values), with their parameters.</summary>
        private static string Valutas(ArrayList pValutas, ArrayList pParameters)
        {
            StringBuilder list = new StringBuilder();
            foreach (object oValuta in pValutas)
            {
                string strName = "@v" + (pParameters.Count / 2);
                list.Append(list.Length == 0 ? "" : ", ").Append(strName);
                pParameters.Add(strName);
                pParameters.Add(Convert.ToDateTime(oValuta));
            }
            return "e.`Valuta` IN (" + (list.Length == 0 ? "NULL" : list.ToString()) + ")";
        }

        private DataTable WageSheetTable(string pColumns, string pGroup, string pEmployeeIDs, bool pOnlyPrintedOnLists, ArrayList pValutas)
        {
            ArrayList parameters = new ArrayList { "@period", this.Period };
            string strValutas = Valutas(pValutas, parameters);
            DataTable table = this.Table("SELECT " + pColumns + "w.`WageTypeID`, w.`WageTypeNumber`, w.`Description`, e.`Valuta`, "
                + "MAX(e.`BookingDate`) AS `BookingDate`, SUM(e.`Quantity`) AS `Quantity`, SUM(e.`Base`) AS `Base`, "
                + "MAX(e.`Operator`) AS `Operator`, SUM(e.`Result`) AS `Result` "
                + "FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "JOIN `Employees` m ON m.`EmployeeID` = e.`EmployeeID` AND m.`Period` = e.`Period` "
                + "WHERE e.`Period` = @period AND " + strValutas + " AND e.`EmployeeID` IN (" + IdList(pEmployeeIDs ?? String.Empty) + ")"
                + (pOnlyPrintedOnLists ? " AND w.`PrintOnReports` = 1" : "")
                + " GROUP BY " + pGroup + "w.`WageTypeID`, e.`Valuta` ORDER BY " + pGroup + "w.`WageTypeNumber`, e.`Valuta`",
                parameters.ToArray());
            table.TableName = "WageSheet";
            return table;
        }

        /// <summary>
        /// The wage sheet of the listed employees over the printed valutas: one row per employee, wage type and valuta
        /// (EmployeeID, EmployeeNumber, LastName, FirstName, WageTypeID, WageTypeNumber, Description, Valuta, BookingDate,
        /// Quantity, Base, Operator, Result); only the wage types printed on lists when asked.
        /// </summary>
        public DataTable WageSheet(string pEmployeeIDs, bool pOnlyPrintedOnLists, ArrayList pValutas)
        {
            return this.WageSheetTable("e.`EmployeeID`, m.`EmployeeNumber`, m.`LastName`, m.`FirstName`, ",
                "e.`EmployeeID`, ", pEmployeeIDs, pOnlyPrintedOnLists, pValutas);
        }

        /// <summary>The totals of the listed employees per wage type and valuta, as WageSheet gives them without the employee columns.</summary>
        public DataTable WageSheetMandate(string pEmployeeIDs, bool pOnlyPrintedOnLists, ArrayList pValutas)
        {
            return this.WageSheetTable(String.Empty, String.Empty, pEmployeeIDs, pOnlyPrintedOnLists, pValutas);
        }

        /// <summary>
        /// The salary summary of a posting, in the columns of the summary the posting prints (WageTypeNumber, Description,
        /// Amount, Cumulate, PrintType): the wage types posted at the valuta (type 0; employee contributions 2; amounts
        /// paid by the employee himself 3), the bases given by their wage type ids (type 1, labelled GRW, AHV, BVG, KTG,
        /// UVG, UVGZ, M13, QST) and the insurance contributions per code of the data set's contributions (type 2 the
        /// contributions, type 3 the insured wages). Cumulate is the sum of the period up to the valuta.
        /// </summary>
        public DataTable SalarySummary(DateTime pValuta, int pAHVBase, int pBVGBase, int pKTGBase, int pUVGBase, int pUVGZBase,
            int pWage13Base, int pWithHoldBase, SalaryDataset pSalary)
        {
            DataTable summary = new DataTable("SalarySummary");
            summary.Columns.Add("WageTypeNumber", typeof(string));
            summary.Columns.Add("Description", typeof(string));
            summary.Columns.Add("Amount", typeof(decimal));
            summary.Columns.Add("Cumulate", typeof(decimal));
            summary.Columns.Add("PrintType", typeof(int));

            DataTable posted = this.Table("SELECT w.`WageTypeID`, w.`WageTypeNumber`, w.`Description`, w.`Classification`, w.`InsuranceCategory`, "
                + "w.`AuxiliaryWT`, w.`PrintOnReports`, COALESCE(SUM(CASE WHEN e.`Valuta` = @valuta THEN e.`Result` END), 0) AS `Amount`, "
                + "COALESCE(SUM(e.`Result`), 0) AS `Cumulate` "
                + "FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "WHERE e.`Period` = @period AND e.`Valuta` <= @valuta GROUP BY w.`WageTypeID` "
                + "HAVING SUM(CASE WHEN e.`Valuta` = @valuta THEN 1 ELSE 0 END) > 0 ORDER BY w.`WageTypeNumber`",
                "@period", this.Period, "@valuta", pValuta);

            int[] aBases = { pAHVBase, pBVGBase, pKTGBase, pUVGBase, pUVGZBase, pWage13Base, pWithHoldBase };
            string[] aLabels = { "AHV", "BVG", "KTG", "UVG", "UVGZ", "M13", "QST" };
            int iGross = -1;
            foreach (DataRow row in posted.Rows)
            {
                int iId = (int)row["WageTypeID"];
                string strClass = row["Classification"].ToString().Trim();
                string strCategory = row["InsuranceCategory"].ToString().Trim();
                decimal dAmount = (decimal)row["Amount"];
                if (strClass == "40" && iGross < 0)
                {
                    iGross = iId;
                }
                bool lPaidByEmployee = Array.IndexOf(PaidByEmployee, strClass) >= 0;
                bool lShown = strClass != "09" && dAmount != 0
                    && (!true.Equals(row["AuxiliaryWT"]) || true.Equals(row["PrintOnReports"]));
                if (!lShown && !lPaidByEmployee)
                {
                    continue;
                }
                int iType = 0;
                if (strCategory == "AHVEE" || strCategory == "ALV1EE" || strCategory == "ALV2EE" || strCategory == "NBUV")
                {
                    iType = 2;
                }
                if (Array.IndexOf(aBases, iId) >= 0 || strCategory == "KTG" || strCategory == "BVG" || strCategory == "UVGZ1" || strCategory == "UVGZ2")
                {
                    iType = -1;
                }
                if (lPaidByEmployee)
                {
                    iType = 3;
                }
                if (iType >= 0)
                {
                    summary.Rows.Add(row["WageTypeNumber"], row["Description"], dAmount, row["Cumulate"], iType);
                }
            }

            // The bases, the gross wage (classification 40) first.
            DataView byId = new DataView(posted, null, "WageTypeID", DataViewRowState.CurrentRows);
            int[] aBaseIds = new int[aBases.Length + 1];
            aBaseIds[0] = iGross;
            Array.Copy(aBases, 0, aBaseIds, 1, aBases.Length);
            for (int i = 0; i < aBaseIds.Length; i++)
            {
                int iFound = byId.Find(aBaseIds[i]);
                if (iFound >= 0)
                {
                    summary.Rows.Add(byId[iFound]["WageTypeNumber"], i == 0 ? "GRW" : aLabels[i - 1], byId[iFound]["Amount"], byId[iFound]["Cumulate"], 1);
                }
            }

            // The insurance contributions per code: the employee's code of the mutation the entry was posted under.
            DataTable insured = this.Table("SELECT CASE w.`InsuranceCategory` WHEN 'KTG' THEN CONCAT('KTG', u.`KTGCode`) "
                + "WHEN 'BVG' THEN CONCAT('BVG', u.`BVGCode`) WHEN 'UVGZ1' THEN CONCAT('UVGZ', u.`UVGZCode1`) "
                + "ELSE CONCAT('UVGZ', u.`UVGZCode2`) END AS `ContributionType`, "
                + "COALESCE(SUM(CASE WHEN w.`PrintOnReports` = 1 THEN e.`Result` END), 0) AS `Amount`, COALESCE(SUM(e.`Base`), 0) AS `Base` "
                + "FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "JOIN `EmployeesMutations` u ON u.`EmployeeID` = e.`EmployeeID` AND u.`Period` = e.`Period` AND u.`Suffix` = e.`Suffix` "
                + "WHERE e.`Period` = @period AND e.`Valuta` = @valuta AND (w.`InsuranceCategory` IN ('KTG', 'UVGZ1', 'UVGZ2') "
                + "OR (w.`InsuranceCategory` = 'BVG' AND e.`Quantity` <> 0)) GROUP BY 1",
                "@period", this.Period, "@valuta", pValuta);
            DataView byCode = new DataView(insured, null, "ContributionType", DataViewRowState.CurrentRows);
            DataView contributions = new DataView(pSalary.Contributions, "ContributionType LIKE 'KTG%' OR ContributionType LIKE 'BVG%' OR ContributionType LIKE 'UVGZ%'",
                "ContributionType", DataViewRowState.CurrentRows);
            foreach (int iType in new int[] { 2, 3 })
            {
                foreach (DataRowView contribution in contributions)
                {
                    string strCode = contribution["ContributionType"].ToString().Trim();
                    int iFound = byCode.Find(strCode);
                    if (iFound < 0 || (iType == 3 && strCode.StartsWith("BVG", StringComparison.Ordinal)))
                    {
                        continue;
                    }
                    decimal dAmount = (decimal)byCode[iFound][iType == 2 ? "Amount" : "Base"];
                    if (dAmount != 0)
                    {
                        summary.Rows.Add(strCode, contribution["Description"], dAmount, 0m, iType);
                    }
                }
            }
            return summary;
        }

        /// <summary>
        /// The AHV code changes of the listed employees in the year of a valuta, as the posting wrote them (mutations with
        /// change reason "CodeChanges"): the start of the duty (code 1 at the duty age) and the pension (code 2 at the
        /// pension age of men or of women). Columns of EmployeesMutations with EmployeeNumber, FirstName, LastName and Age.
        /// </summary>
        public DataTable PersonalCodeChanges(string pEmployeeIDs, DateTime pValuta, int pPensionAgeMan, int pPensionAgeWoman, int pDutyAge)
        {
            const string Age = "(YEAR(@valuta) - YEAR(m.`Birthday`))";
            DataTable table = this.Table("SELECT u.*, m.`EmployeeNumber`, m.`FirstName`, m.`LastName`, " + Age + " AS `Age` "
                + "FROM `EmployeesMutations` u JOIN `Employees` m ON m.`EmployeeID` = u.`EmployeeID` AND m.`Period` = u.`Period` "
                + "WHERE u.`Period` = @period AND u.`EmployeeID` IN (" + IdList(pEmployeeIDs ?? String.Empty) + ") AND u.`ChangeReason` = 'CodeChanges' "
                + "AND ((" + Age + " = @duty AND u.`AHVCode` = '1') OR (u.`AHVCode` = '2' AND ((UPPER(m.`Sex`) = 'M' AND " + Age + " = @man) "
                + "OR (UPPER(m.`Sex`) = 'F' AND " + Age + " = @woman)))) ORDER BY m.`EmployeeNumber`, u.`Suffix`",
                "@period", this.Period, "@valuta", pValuta, "@duty", pDutyAge, "@man", pPensionAgeMan, "@woman", pPensionAgeWoman);
            table.TableName = "AHVCodeChanges";
            return table;
        }
    }
}
