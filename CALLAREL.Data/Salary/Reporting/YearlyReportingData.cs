using System;
using System.Data;

namespace CALLAREL.Data.Salary.Reporting
{
    /// <summary>
    /// Read-only queries of the yearly reports (the insurance accounts and statistics, the withholding tax account and
    /// certificates, the wage certificate) over a date range of the period. The accounts give one row per employee and
    /// mutation (see ReportingQuery.Spans), the employee's codes of that mutation beside the sums of the entries posted
    /// under it. The wage types are told apart as the pay slip creation does: by classification (05 AHV, 32 ALV, 33 UVG,
    /// 01 withholding tax, 40 gross wage), by insurance category (ALV2EE, FAK family allowances, KTG, BVG, UVGZ1, UVGZ2)
    /// and by the field of the wage certificate. A wage's base is the insured wage, MinMax the part cut off by the limits.
    /// No employees selected means all employees.
    /// </summary>
    public class YearlyReportingData : SalaryDataReader
    {
        private const string AHVWage = "w.`Classification` = '05'";

        /// <summary>The fields of the wage certificate the wage types book on, and the columns that hold them (Code2_1 for 2.1).</summary>
        private static readonly string[] CertificateFields =
        {
            "1", "2.1", "2.2", "2.3", "3", "4", "5", "6", "7", "9", "10.1", "10.2", "12", "13.1.1", "13.1.2", "13.2.1", "13.2.2", "13.2.3", "13.3"
        };

        public YearlyReportingData(string pConnectionString, string pPeriod, string pLanguage)
            : base(pConnectionString, pPeriod, pLanguage)
        {
        }

        private DataTable Spans(string pTableName, string pColumns, string pSums, int[] pEmployeeIDs, string pHaving,
            DateTime pFrom, DateTime pTo, params object[] pParameters)
        {
            object[] aParameters = new object[pParameters.Length + 6];
            aParameters[0] = "@period";
            aParameters[1] = this.Period;
            aParameters[2] = "@from";
            aParameters[3] = pFrom;
            aParameters[4] = "@to";
            aParameters[5] = pTo;
            pParameters.CopyTo(aParameters, 6);
            DataTable table = this.Table(ReportingQuery.Spans(pColumns, pSums, pEmployeeIDs, pHaving), aParameters);
            table.TableName = pTableName;
            return table;
        }

        /// <summary>A code of the mutation, or the special code (the insurance's contribution without rates) when it has none.</summary>
        private static string CodeOrSpecial(string pColumn)
        {
            return ", COALESCE(NULLIF(TRIM(u.`" + pColumn + "`), ''), NULLIF(@special, '')) AS `" + pColumn + "`";
        }

        #region AHV

        /// <summary>The AHV account: AHVCode, AHV (AHV wage), AD1 (ALV wage), AD2 (ALV wage above the first limit).</summary>
        public DataTable GetOldAgeAccount(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            return this.Spans("OldAgeAccount", ", u.`AHVCode`, m.`AHVNumber`, m.`SVNumber`, m.`Birthday`",
                ReportingQuery.Sum(AHVWage, "e.`Base`", "AHV")
                + ReportingQuery.Sum("w.`Classification` = '32'", "e.`Base`", "AD1")
                + ReportingQuery.Sum("w.`InsuranceCategory` = 'ALV2EE'", "e.`Base`", "AD2"),
                pEmployeeIDs, null, pDateFrom, pDateTo);
        }

        /// <summary>The free amounts: AHVFree (AHV wage left free, pensioners), ALVFree (wage above the ALV limit), ALVLohn (ALV wage).</summary>
        public DataTable GetOldAgeAccountFree(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            return this.Spans("OldaAgeTaxFree", ", u.`AHVCode`, m.`AHVNumber`, m.`SVNumber`",
                ReportingQuery.Sum(AHVWage, "ABS(e.`MinMax`)", "AHVFree")
                + ReportingQuery.Sum("w.`Classification` = '32'", "ABS(e.`MinMax`)", "ALVFree")
                + ReportingQuery.Sum("w.`Classification` = '32'", "e.`Base`", "ALVLohn"),
                pEmployeeIDs, null, pDateFrom, pDateTo);
        }

        /// <summary>
        /// The family allowance account per working canton (the given canton where the mutation has none): AHV (AHV
        /// wage) and TotAllowance (the family allowances, wage types of insurance category FAK).
        /// </summary>
        public DataTable GetFamilyAllowance(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs, string pCanton)
        {
            return this.Spans("FamilyAllowance", ", COALESCE(NULLIF(TRIM(u.`WorkingCanton`), ''), @canton) AS `WorkingCanton`, "
                + "m.`AHVNumber`, m.`SVNumber`, m.`Birthday`",
                ReportingQuery.Sum(AHVWage, "e.`Base`", "AHV") + ReportingQuery.Sum("w.`InsuranceCategory` = 'FAK'", "e.`Result`", "TotAllowance"),
                pEmployeeIDs, null, pDateFrom, pDateTo, "@canton", pCanton ?? String.Empty);
        }

        #endregion

        #region UVG

        /// <summary>The accident insurance account: UVGCat, UVGCode, GrossWage, UVGBase (AHV wage) and UVGWage (insured UVG wage).</summary>
        public DataTable GetAccidentInsuranceAccount(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            return this.Spans("AccidentIncidentAccount", ", u.`UVGCat`, u.`UVGCode`",
                ReportingQuery.Sum("w.`Classification` = '40'", "e.`Result`", "GrossWage")
                + ReportingQuery.Sum(AHVWage, "e.`Base`", "UVGBase")
                + ReportingQuery.Sum("w.`Classification` = '33'", "e.`Base`", "UVGWage"),
                pEmployeeIDs, null, pDateFrom, pDateTo);
        }

        /// <summary>The insured UVG wages per UVG category and sex: code12 (UVG codes 1 and 2) and code3 (code 3).</summary>
        public DataTable GetAccidentStatistic(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            DataTable table = this.Table("SELECT s.`UVGCat`, s.`Sex`, "
                + "COALESCE(SUM(CASE WHEN s.`UVGCode` IN ('1', '2') THEN s.`UVGWage` END), 0) AS `code12`, "
                + "COALESCE(SUM(CASE WHEN s.`UVGCode` = '3' THEN s.`UVGWage` END), 0) AS `code3` FROM ("
                + ReportingQuery.Spans(", u.`UVGCat`, u.`UVGCode`", ReportingQuery.Sum("w.`Classification` = '33'", "e.`Base`", "UVGWage"), pEmployeeIDs, null)
                + ") s GROUP BY s.`UVGCat`, s.`Sex` ORDER BY s.`UVGCat`, s.`Sex`",
                "@period", this.Period, "@from", pDateFrom, "@to", pDateTo);
            table.TableName = "AccidentIncidentStatistics";
            return table;
        }

        /// <summary>The number of men and of women (one row: Men, Women) paid in a year.</summary>
        public DataTable GetAccidentStatisticsWorkers(int pYear, int[] pEmployeeIDs)
        {
            DataTable table = this.Table("SELECT COUNT(DISTINCT CASE WHEN UPPER(m.`Sex`) = 'M' THEN m.`EmployeeID` END) AS `Men`, "
                + "COUNT(DISTINCT CASE WHEN UPPER(m.`Sex`) = 'F' THEN m.`EmployeeID` END) AS `Women` "
                + "FROM `Employees` m JOIN `Entries` e ON e.`EmployeeID` = m.`EmployeeID` AND e.`Period` = m.`Period` "
                + "WHERE m.`Period` = @period AND COALESCE(m.`Model`, 0) = 0 AND YEAR(e.`Valuta`) = @year" + ReportingQuery.Employees("m", pEmployeeIDs),
                "@period", this.Period, "@year", pYear);
            table.TableName = "AccidentIncidentWorkers";
            return table;
        }

        /// <summary>The highest insured wage of the period's contributions whose code is like the pattern (such as "NBUV%"), or 0.</summary>
        public decimal GetMaxWage(string pContributionType)
        {
            return ToDecimal(this.Scalar("SELECT MAX(`MaxWage`) FROM `Contributions` WHERE `Period` = @period AND `ContributionType` LIKE @type",
                "@period", this.Period, "@type", pContributionType));
        }

        /// <summary>The UVGZ account: UVGZCode1, UVGZCode2, TotCode1 and TotCode2 (their insured wages), UVGZBase (the base wage type).</summary>
        public DataTable GetUVGZAccount(DateTime pDateFrom, DateTime pDateTo, int pUVGZBase, int[] pEmployeeIDs, string pSpecialCode)
        {
            return this.Spans("UVGZAccount", CodeOrSpecial("UVGZCode1") + ", NULLIF(TRIM(u.`UVGZCode2`), '') AS `UVGZCode2`",
                ReportingQuery.Sum("w.`InsuranceCategory` = 'UVGZ1'", "e.`Base`", "TotCode1")
                + ReportingQuery.Sum("w.`InsuranceCategory` = 'UVGZ2'", "e.`Base`", "TotCode2")
                + ReportingQuery.Sum("e.`WageTypeID` = @base", "e.`Result`", "UVGZBase"),
                pEmployeeIDs, "`UVGZCode1` IS NOT NULL", pDateFrom, pDateTo, "@base", pUVGZBase, "@special", pSpecialCode ?? String.Empty);
        }

        /// <summary>The UVGZ insured wages per sex and pair of codes: Sex, UVGZCode1, UVGZCode2 (null for none), TotCode1, TotCode2.</summary>
        public DataTable GetUVGZStatistics(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            DataTable table = this.Table("SELECT s.`Sex`, s.`UVGZCode1`, s.`UVGZCode2`, SUM(s.`TotCode1`) AS `TotCode1`, SUM(s.`TotCode2`) AS `TotCode2` FROM ("
                + ReportingQuery.Spans(", NULLIF(TRIM(u.`UVGZCode1`), '') AS `UVGZCode1`, NULLIF(TRIM(u.`UVGZCode2`), '') AS `UVGZCode2`",
                    ReportingQuery.Sum("w.`InsuranceCategory` = 'UVGZ1'", "e.`Base`", "TotCode1")
                    + ReportingQuery.Sum("w.`InsuranceCategory` = 'UVGZ2'", "e.`Base`", "TotCode2"), pEmployeeIDs, "`UVGZCode1` IS NOT NULL")
                + ") s GROUP BY s.`Sex`, s.`UVGZCode1`, s.`UVGZCode2` ORDER BY s.`Sex`, s.`UVGZCode1`, s.`UVGZCode2`",
                "@period", this.Period, "@from", pDateFrom, "@to", pDateTo);
            table.TableName = "UVGZStatistics";
            return table;
        }

        #endregion

        #region KTG and BVG

        /// <summary>The KTG account: KTGCode, Total (KTG insured wage), KTGBase (the base wage type), AHV (AHV wage).</summary>
        public DataTable GetKTGAccount(DateTime pDateFrom, DateTime pDateTo, int pKTGBase, int[] pEmployeeIDs, string pSpecialCode)
        {
            return this.Spans("KTGAccount", CodeOrSpecial("KTGCode"),
                ReportingQuery.Sum("w.`InsuranceCategory` = 'KTG'", "e.`Base`", "Total")
                + ReportingQuery.Sum("e.`WageTypeID` = @base", "e.`Result`", "KTGBase")
                + ReportingQuery.Sum(AHVWage, "e.`Base`", "AHV"),
                pEmployeeIDs, "`KTGCode` IS NOT NULL", pDateFrom, pDateTo, "@base", pKTGBase, "@special", pSpecialCode ?? String.Empty);
        }

        /// <summary>The KTG insured wages per code and sex: Code, Sex, TotalCode.</summary>
        public DataTable GetKTGStatistics(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            DataTable table = this.Table("SELECT s.`Code`, s.`Sex`, SUM(s.`Total`) AS `TotalCode` FROM ("
                + ReportingQuery.Spans(", NULLIF(TRIM(u.`KTGCode`), '') AS `Code`", ReportingQuery.Sum("w.`InsuranceCategory` = 'KTG'", "e.`Base`", "Total"),
                    pEmployeeIDs, "`Code` IS NOT NULL")
                + ") s GROUP BY s.`Code`, s.`Sex` ORDER BY s.`Code`, s.`Sex`",
                "@period", this.Period, "@from", pDateFrom, "@to", pDateTo);
            table.TableName = "KTGStatistics";
            return table;
        }

        /// <summary>The BVG account: BVGCode (the special code where none), OccupationGrade, AHV (AHV wage).</summary>
        public DataTable GetBVGAccount(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs, string pSpecialCode)
        {
            return this.Spans("BVGAccount", ", COALESCE(NULLIF(TRIM(u.`BVGCode`), ''), @special) AS `BVGCode`, u.`OccupationGrade`, "
                + "m.`AHVNumber`, m.`SVNumber`, m.`Birthday`",
                ReportingQuery.Sum(AHVWage, "e.`Base`", "AHV"),
                pEmployeeIDs, null, pDateFrom, pDateTo, "@special", pSpecialCode ?? String.Empty);
        }

        /// <summary>The BVG account as printed: BVGCode (the special code where none) and BVGbase (the base wage type).</summary>
        public DataTable GetBVGAccount_ForPrinting(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs, string pSpecialCode, int pBVGBase)
        {
            return this.Spans("BVGAccount", ", COALESCE(NULLIF(TRIM(u.`BVGCode`), ''), @special) AS `BVGCode`, m.`AHVNumber`, m.`SVNumber`, m.`Birthday`",
                ReportingQuery.Sum("e.`WageTypeID` = @base", "e.`Result`", "BVGbase"),
                pEmployeeIDs, null, pDateFrom, pDateTo, "@special", pSpecialCode ?? String.Empty, "@base", pBVGBase);
        }

        #endregion

        #region Withholding tax

        /// <summary>The withholding code of the mutation ('' for none) and the canton that taxes it (of the tax code, else of residence).</summary>
        private const string Withholding = ", COALESCE(TRIM(u.`WithHoldCode`), '') AS `WithHoldCode`, u.`WithHoldCat`, "
            + "COALESCE((SELECT MIN(t.`CantonID`) FROM `WithHoldTaxes` t WHERE t.`TaxCode` = u.`WithHoldCode` AND t.`Period` = u.`Period`), "
            + "u.`ResidenceCanton`) AS `Canton`";

        private static readonly string WithheldSums = ReportingQuery.Sum("w.`Classification` = '01'", "e.`Base`", "BaseWithHoldWage")
            + ReportingQuery.Sum("w.`Classification` = '01'", "e.`Result`", "WithHoldTax");

        /// <summary>The withholding tax account: WithHoldCode, WithHoldCat, Canton, BaseWithHoldWage, WithHoldTax (negative, as posted).</summary>
        public DataTable GetWithholTaxAccount(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            return this.Spans("WithholTaxAccountResident", Withholding + ", m.`AHVNumber`, m.`SVNumber`", WithheldSums,
                pEmployeeIDs, null, pDateFrom, pDateTo);
        }

        /// <summary>
        /// The withholding tax certificate of the withheld employees: their address and the mutation's place of work and
        /// residence (PostalCode, City), BaseWithHoldWage, WithHoldTax, Expenses (certificate fields 13) and AbsenceDays
        /// (the days of the employee's events within the mutation's dates).
        /// </summary>
        public DataTable GetWithHoldingTaxCertificate(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            const string From = "GREATEST(COALESCE(u.`FromDate`, @from), @from)";
            const string To = "LEAST(COALESCE(u.`ToDate`, @to), COALESCE(m.`RetireDate`, @to), @to)";
            string strAbsence = ", CAST((SELECT COALESCE(SUM(DATEDIFF(LEAST(COALESCE(v.`ToDate`, @to), " + To + "), GREATEST(v.`FromDate`, " + From + ")) + 1), 0) "
                + "FROM `EmployeesEvents` v WHERE v.`EmployeeID` = u.`EmployeeID` AND v.`Period` = u.`Period` AND v.`FromDate` <= " + To
                + " AND COALESCE(v.`ToDate`, @to) >= " + From + ") AS DECIMAL(28,10)) AS `AbsenceDays`";
            return this.Spans("WithHoldingTaxCertificate", Withholding + ", u.`WorkplaceCity`, u.`ResidenceZip` AS `PostalCode`, "
                + "u.`ResidenceCity` AS `City`, m.`AdressLine1`, m.`AdressLine2`, m.`AHVNumber`, m.`SVNumber`, m.`Birthday`" + strAbsence,
                WithheldSums + ReportingQuery.Sum("w.`WageCertificate` LIKE '13%'", "e.`Result`", "Expenses"),
                pEmployeeIDs, "`WithHoldCode` <> ''", pDateFrom, pDateTo);
        }

        /// <summary>The staff shares (certificate field 5) of the employees who had some: WithHoldCode, address, StaffShares.</summary>
        public DataTable GetStaffSharesTaxCertificate(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            return this.Spans("StaffSharesTaxCertificate", Withholding + ", u.`ResidenceZip` AS `PostalCode`, u.`ResidenceCity` AS `City`, "
                + "m.`AdressLine1`, m.`AdressLine2`, m.`AHVNumber`, m.`SVNumber`, m.`Birthday`",
                ReportingQuery.Sum("w.`WageCertificate` = '5'", "e.`Result`", "StaffShares"),
                pEmployeeIDs, "`StaffShares` <> 0", pDateFrom, pDateTo);
        }

        #endregion

        #region Wage certificate

        /// <summary>The column of a certificate field: "Code2_1" for "2.1".</summary>
        private static string CertificateColumn(string pField)
        {
            return "Code" + pField.Replace('.', '_');
        }

        private string CertificateEmployees(int[] pEmployeeIDs)
        {
            return " FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "JOIN `Employees` m ON m.`EmployeeID` = e.`EmployeeID` AND m.`Period` = e.`Period` "
                + "WHERE e.`Period` = @period AND e.`Valuta` BETWEEN @from AND @to AND COALESCE(m.`Model`, 0) = 0"
                + ReportingQuery.Employees("m", pEmployeeIDs);
        }

        /// <summary>
        /// The wage certificate, one row per employee paid in the range: address, numbers, FromDate and ToDate (the
        /// employment within the range), the certificate's boxes (FreeTransport, LunchCheques) and the amount of each field
        /// (Code1, Code2_1 ... Code13_3; Code8 the gross and Code11 the net salary).
        /// </summary>
        public DataTable GetWageCertificate(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            string strSums = String.Empty;
            foreach (string strField in CertificateFields)
            {
                strSums += ", ABS(COALESCE(SUM(CASE WHEN TRIM(w.`WageCertificate`) = '" + strField + "' THEN e.`Result` END), 0)) AS `"
                    + CertificateColumn(strField) + "`";
            }
            DataTable table = this.Table("SELECT m.`EmployeeID`, m.`EmployeeNumber`, m.`LastName`, m.`FirstName`, m.`AdressLine1`, m.`AdressLine2`, "
                + "m.`AdressLine5`, m.`PostalCode`, m.`City`, m.`Birthday`, m.`AHVNumber`, m.`SVNumber`, m.`FreeTransport`, m.`LunchCheques`, m.`Remarks`, "
                + "CAST(GREATEST(COALESCE(m.`EntryDate`, @from), @from) AS DATETIME) AS `FromDate`, "
                + "CAST(LEAST(COALESCE(m.`RetireDate`, @to), @to) AS DATETIME) AS `ToDate`" + strSums
                + this.CertificateEmployees(pEmployeeIDs) + " GROUP BY m.`EmployeeID` ORDER BY m.`LastName`, m.`FirstName`",
                "@period", this.Period, "@from", pDateFrom, "@to", pDateTo);
            table.TableName = "WageCertificate";
            table.Columns.Add("Code8", typeof(decimal), "Code1 + Code2_1 + Code2_2 + Code2_3 + Code3 + Code4 + Code5 + Code6 + Code7");
            table.Columns.Add("Code11", typeof(decimal), "Code8 - Code9 - Code10_1 - Code10_2");
            return table;
        }

        /// <summary>The wage types booked on each field of the certificate per employee: EmployeeID, Code, Description, Amount.</summary>
        public DataTable GetWageCertificateDescriptions(DateTime pDateFrom, DateTime pDateTo, int[] pEmployeeIDs)
        {
            DataTable table = this.Table("SELECT m.`EmployeeID`, TRIM(w.`WageCertificate`) AS `Code`, w.`Description`, ABS(SUM(e.`Result`)) AS `Amount`"
                + this.CertificateEmployees(pEmployeeIDs) + " AND TRIM(w.`WageCertificate`) <> '' "
                + "GROUP BY m.`EmployeeID`, TRIM(w.`WageCertificate`), w.`Description` HAVING SUM(e.`Result`) <> 0 "
                + "ORDER BY m.`EmployeeID`, TRIM(w.`WageCertificate`), w.`Description`",
                "@period", this.Period, "@from", pDateFrom, "@to", pDateTo);
            table.TableName = "Description";
            return table;
        }

        #endregion
    }
}
