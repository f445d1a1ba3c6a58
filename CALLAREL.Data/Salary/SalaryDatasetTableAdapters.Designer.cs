// Table adapters of the salary data set: each reads and writes one table of the salary database.
// Written in the layout of designer-made table adapters; the common part is SalaryTableAdapter.cs.
namespace CALLAREL.Data.Salary.SalaryDatasetTableAdapters
{
    using System;
    using System.Data;

    /// <summary>Reads and writes the Bancs table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class BancsTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `Bancs` t";

        public BancsTableAdapter()
            : base("Bancs", new string[] { "BancID", "Period", "Name", "Address", "PostalCode", "City", "IBAN", "BIC", "ISO20022", "PostalAccount", "PostalTax", "MutationDate", "UserID" },
                   new string[] { "BancID", "Period" }, "BancID")
        {
        }

        public BancsTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriod(SalaryDataset.BancsDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.BancsDataTable GetDataByPeriod(string period)
        {
            SalaryDataset.BancsDataTable dataTable = new SalaryDataset.BancsDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.BancsDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the Brirelio table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class BrirelioTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `Brirelio` t";

        public BrirelioTableAdapter()
            : base("Brirelio", new string[] { "RequestId", "Period", "FromDate", "ToDate", "TransmissionDate", "AcceptedState", "CompletedDomains", "RequestFile", "ResponseFile", "ResponseID", "SubstituteOf", "SubstitutedBy", "MutationDate", "UserID" },
                   new string[] { "RequestId", "Period" }, "RequestId")
        {
        }

        public BrirelioTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriodWithSubstitution(SalaryDataset.BrirelioDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", "t.`RequestId`", "@period", period);
        }

        public virtual int Update(SalaryDataset.BrirelioDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the CodeList table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class CodeListTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `CodeList` t";

        public CodeListTableAdapter()
            : base("CodeList", new string[] { "CodeId", "Period", "CodeType", "Description", "MutationDate", "UserID" },
                   new string[] { "CodeId", "Period" }, "CodeId")
        {
        }

        public CodeListTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriod(SalaryDataset.CodeListDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual int FillByPeriodCodeType(SalaryDataset.CodeListDataTable dataTable, string period, string codeType)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period AND t.`CodeType` LIKE CONCAT(@codeType, '%')", null, "@period", period, "@codeType", codeType);
        }

        public virtual SalaryDataset.CodeListDataTable GetDataByPeriod(string period)
        {
            SalaryDataset.CodeListDataTable dataTable = new SalaryDataset.CodeListDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.CodeListDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the Contributions table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class ContributionsTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `Contributions` t";

        public ContributionsTableAdapter()
            : base("Contributions", new string[] { "Period", "ContributionType", "Description", "Value", "ValueSecond", "MinWage", "MaxWage", "MutationDate", "UserID" },
                   new string[] { "Period", "ContributionType" }, null)
        {
        }

        public ContributionsTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriod(SalaryDataset.ContributionsDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.ContributionsDataTable GetDataByPeriod(string period)
        {
            SalaryDataset.ContributionsDataTable dataTable = new SalaryDataset.ContributionsDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.ContributionsDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the Employees table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EmployeesTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `Employees` t";

        public EmployeesTableAdapter()
            : base("Employees", new string[] { "EmployeeID", "Period", "EmployeeNumber", "FirstName", "LastName", "AdressLine1", "AdressLine2", "AdressLine5", "PostalCode", "City", "Phone", "CellPhone", "Email", "Birthday", "Sex", "CivilState", "Nationality", "Language", "AHVNumber", "SVNumber", "EntryDate", "RetireDate", "Department", "Head", "Model", "CurrentlyPayed", "Trainee", "Activity", "EducationLevel", "ProfessionalPosition", "RequiredCapabilities", "ResidencePermit", "WageForm", "HoursPerWeek", "LessonsPerWeek", "ChildrenCheques", "ExpenseGuidance52", "ExpenseRegulation", "ExpenseRegulationCanton", "ExpenseRegulationDate", "FreeTransport", "IncomesApproved", "IncomesApprovedCanton", "IncomesApprovedDate", "IncomesInterdiction", "IncomesNotQuoted", "IncomesNotValuable", "IncomesRights", "IncomesThirdParties", "IncomesThirdPartiesName", "LunchCheques", "OtherIncomes", "Relocation", "RelocationAmount", "Remarks", "SingleParent", "VeichleClarify", "VeichleRegulation", "VeichleRegulationCanton", "VeichleRegulationDate", "Title", "Origin", "BVGNumber", "Notes", "Picture", "CertificateRental", "Expatriates", "TravelCharges", "Charges", "MutationDate", "UserID" },
                   new string[] { "EmployeeID", "Period" }, "EmployeeID")
        {
        }

        public EmployeesTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriod(SalaryDataset.EmployeesDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual int FillByActiveEmployeesWithModels(SalaryDataset.EmployeesDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period AND (t.`CurrentlyPayed` = 1 OR t.`Model` = 1)", null, "@period", period);
        }

        public virtual int FillByEmployeeWithEntries(SalaryDataset.EmployeesDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period AND EXISTS (SELECT 1 FROM `Entries` e WHERE e.`EmployeeID` = t.`EmployeeID` AND e.`Period` = t.`Period`)", null, "@period", period);
        }

        public virtual int FillByEmployeeIdPeriod(SalaryDataset.EmployeesDataTable dataTable, int employeeID, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`EmployeeID` = @employeeID AND t.`Period` = @period", null, "@employeeID", employeeID, "@period", period);
        }

        public virtual SalaryDataset.EmployeesDataTable GetDataByEmployeeIdPeriod(int employeeID, string period)
        {
            SalaryDataset.EmployeesDataTable dataTable = new SalaryDataset.EmployeesDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`EmployeeID` = @employeeID AND t.`Period` = @period", null, "@employeeID", employeeID, "@period", period);
            return dataTable;
        }

        public virtual SalaryDataset.EmployeesDataTable GetDataByNotActiveEmployees(string period)
        {
            SalaryDataset.EmployeesDataTable dataTable = new SalaryDataset.EmployeesDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period AND t.`CurrentlyPayed` = 0 AND t.`Model` = 0", null, "@period", period);
            return dataTable;
        }

        public virtual SalaryDataset.EmployeesDataTable GetDataByPeriod(string period)
        {
            SalaryDataset.EmployeesDataTable dataTable = new SalaryDataset.EmployeesDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EmployeesDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the EmployeesAccountDistribution table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EmployeesAccountDistributionTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `EmployeesAccountDistribution` t";

        public EmployeesAccountDistributionTableAdapter()
            : base("EmployeesAccountDistribution", new string[] { "AccountDistributionID", "EmployeeID", "Period", "WageTypeID", "DebitAccount", "CreditAccount", "Percentage", "MutationDate", "UserID" },
                   new string[] { "AccountDistributionID", "Period" }, "AccountDistributionID")
        {
        }

        public EmployeesAccountDistributionTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int Fill(SalaryDataset.EmployeesAccountDistributionDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.EmployeesAccountDistributionDataTable GetData(string period)
        {
            SalaryDataset.EmployeesAccountDistributionDataTable dataTable = new SalaryDataset.EmployeesAccountDistributionDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual SalaryDataset.EmployeesAccountDistributionDataTable GetDataByEmployeeIdPeriod(int employeeID, string period)
        {
            SalaryDataset.EmployeesAccountDistributionDataTable dataTable = new SalaryDataset.EmployeesAccountDistributionDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`EmployeeID` = @employeeID AND t.`Period` = @period", null, "@employeeID", employeeID, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EmployeesAccountDistributionDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the EmployeesBancs table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EmployeesBancsTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `EmployeesBancs` t";

        public EmployeesBancsTableAdapter()
            : base("EmployeesBancs", new string[] { "EmployeeBancID", "EmployeeID", "Period", "Method", "Amount", "Cash", "BancName", "BancZip", "BancCity", "IBAN", "Bic", "PostalAccount", "PaymentReference", "BeneficiaryName", "BeneficiaryAddress", "BeneficiaryStreet", "BeneficiaryBuildingNumber", "BeneficiaryZip", "BeneficiaryCity", "BeneficiaryCountry", "MutationDate", "UserID" },
                   new string[] { "EmployeeBancID", "Period" }, "EmployeeBancID")
        {
        }

        public EmployeesBancsTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriod(SalaryDataset.EmployeesBancsDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.EmployeesBancsDataTable GetDataByPeriod(string period)
        {
            SalaryDataset.EmployeesBancsDataTable dataTable = new SalaryDataset.EmployeesBancsDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EmployeesBancsDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the EmployeesChildren table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EmployeesChildrenTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `EmployeesChildren` t";

        public EmployeesChildrenTableAdapter()
            : base("EmployeesChildren", new string[] { "ChildID", "EmployeeID", "Period", "Name", "Birthday", "Expiry", "Notes", "MutationDate", "UserID" },
                   new string[] { "ChildID", "Period" }, "ChildID")
        {
        }

        public EmployeesChildrenTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int Fill(SalaryDataset.EmployeesChildrenDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.EmployeesChildrenDataTable GetData(string period)
        {
            SalaryDataset.EmployeesChildrenDataTable dataTable = new SalaryDataset.EmployeesChildrenDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EmployeesChildrenDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the EmployeesCostCentreDistribution table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EmployeesCostCentreDistributionTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `EmployeesCostCentreDistribution` t";

        public EmployeesCostCentreDistributionTableAdapter()
            : base("EmployeesCostCentreDistribution", new string[] { "EmployeeID", "CodeId", "Period", "Percentage", "MutationDate", "UserID" },
                   new string[] { "EmployeeID", "CodeId", "Period" }, null)
        {
        }

        public EmployeesCostCentreDistributionTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int Fill(SalaryDataset.EmployeesCostCentreDistributionDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.EmployeesCostCentreDistributionDataTable GetData(string period)
        {
            SalaryDataset.EmployeesCostCentreDistributionDataTable dataTable = new SalaryDataset.EmployeesCostCentreDistributionDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual SalaryDataset.EmployeesCostCentreDistributionDataTable GetDataByEmployeeIdPeriod(int employeeID, string period)
        {
            SalaryDataset.EmployeesCostCentreDistributionDataTable dataTable = new SalaryDataset.EmployeesCostCentreDistributionDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`EmployeeID` = @employeeID AND t.`Period` = @period", null, "@employeeID", employeeID, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EmployeesCostCentreDistributionDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the EmployeesEvents table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EmployeesEventsTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `EmployeesEvents` t";

        public EmployeesEventsTableAdapter()
            : base("EmployeesEvents", new string[] { "EventID", "EmployeeID", "Period", "FromDate", "ToDate", "Notes", "MutationDate", "UserID" },
                   new string[] { "EventID", "Period" }, "EventID")
        {
        }

        public EmployeesEventsTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int Fill(SalaryDataset.EmployeesEventsDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.EmployeesEventsDataTable GetData(string period)
        {
            SalaryDataset.EmployeesEventsDataTable dataTable = new SalaryDataset.EmployeesEventsDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EmployeesEventsDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the EmployeesMutations table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EmployeesMutationsTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `EmployeesMutations` t";

        public EmployeesMutationsTableAdapter()
            : base("EmployeesMutations", new string[] { "EmployeeID", "Suffix", "Period", "FromDate", "ToDate", "MutationType", "ChangeReason", "AHVCode", "ALVCode", "UVGCode", "UVGCat", "BVGCode", "KTGCode", "UVGZCode1", "UVGZCode2", "WithHoldCat", "WithHoldCode", "WorkingCanton", "WorkplaceCity", "WorkplaceZip", "ResidenceCanton", "ResidenceZip", "ResidenceCity", "OccupationGrade", "MutationDate", "UserID" },
                   new string[] { "EmployeeID", "Suffix", "Period" }, null)
        {
        }

        public EmployeesMutationsTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int Fill(SalaryDataset.EmployeesMutationsDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual int FillByEmployeeIdPeriod(SalaryDataset.EmployeesMutationsDataTable dataTable, int employeeID, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`EmployeeID` = @employeeID AND t.`Period` = @period", "t.`Suffix`", "@employeeID", employeeID, "@period", period);
        }

        public virtual int FillByLastSuffix(SalaryDataset.EmployeesMutationsDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period AND t.`Suffix` = (SELECT MAX(m.`Suffix`) FROM `EmployeesMutations` m WHERE m.`EmployeeID` = t.`EmployeeID` AND m.`Period` = t.`Period`)", null, "@period", period);
        }

        public virtual int FillByMutationToChargeOff(SalaryDataset.EmployeesMutationsDataTable dataTable, DateTime fromDate, DateTime toDate)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`FromDate` >= @fromDate AND t.`FromDate` <= @toDate", null, "@fromDate", fromDate, "@toDate", toDate);
        }

        public virtual SalaryDataset.EmployeesMutationsDataTable GetData(string period)
        {
            SalaryDataset.EmployeesMutationsDataTable dataTable = new SalaryDataset.EmployeesMutationsDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual SalaryDataset.EmployeesMutationsDataTable GetDataByEmployeeIdPeriodSortedSuffix(int employeeID, string period)
        {
            SalaryDataset.EmployeesMutationsDataTable dataTable = new SalaryDataset.EmployeesMutationsDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`EmployeeID` = @employeeID AND t.`Period` = @period", "t.`Suffix` DESC", "@employeeID", employeeID, "@period", period);
            return dataTable;
        }

        public virtual SalaryDataset.EmployeesMutationsDataTable GetDataByLastSuffix(string period)
        {
            SalaryDataset.EmployeesMutationsDataTable dataTable = new SalaryDataset.EmployeesMutationsDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period AND t.`Suffix` = (SELECT MAX(m.`Suffix`) FROM `EmployeesMutations` m WHERE m.`EmployeeID` = t.`EmployeeID` AND m.`Period` = t.`Period`)", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EmployeesMutationsDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the EmployeesWageTypes table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EmployeesWageTypesTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `EmployeesWageTypes` t";

        public EmployeesWageTypesTableAdapter()
            : base("EmployeesWageTypes", new string[] { "EmployeeID", "WageTypeID", "Period", "Quantity", "Base", "ToPrint", "MutationDate", "UserID" },
                   new string[] { "EmployeeID", "WageTypeID", "Period" }, null)
        {
        }

        public EmployeesWageTypesTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByEmployeeIdPeriod(SalaryDataset.EmployeesWageTypesDataTable dataTable, int employeeID, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`EmployeeID` = @employeeID AND t.`Period` = @period", null, "@employeeID", employeeID, "@period", period);
        }

        public virtual int FillByWageTypeIdPeriod(SalaryDataset.EmployeesWageTypesDataTable dataTable, int wageTypeID, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`WageTypeID` = @wageTypeID AND t.`Period` = @period", null, "@wageTypeID", wageTypeID, "@period", period);
        }

        public virtual int FillByPeriod(SalaryDataset.EmployeesWageTypesDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.EmployeesWageTypesDataTable GetDataByPeriod(string period)
        {
            SalaryDataset.EmployeesWageTypesDataTable dataTable = new SalaryDataset.EmployeesWageTypesDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EmployeesWageTypesDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the Entries table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EntriesTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `Entries` t";

        public EntriesTableAdapter()
            : base("Entries", new string[] { "EmployeeID", "WageTypeID", "Period", "Suffix", "Valuta", "BookingDate", "Quantity", "Base", "Operator", "Result", "MinMax", "MutationDate", "UserID" },
                   new string[] { "EmployeeID", "WageTypeID", "Period", "Suffix", "Valuta" }, null)
        {
        }

        public EntriesTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int? CountWageType(int wageTypeID, string period)
        {
            return this.Count("t.`WageTypeID` = @wageTypeID AND t.`Period` = @period", "@wageTypeID", wageTypeID, "@period", period);
        }

        public virtual int FillByEmployeeIdValuta(SalaryDataset.EntriesDataTable dataTable, DateTime valuta, int employeeID)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Valuta` = @valuta AND t.`EmployeeID` = @employeeID", null, "@valuta", valuta, "@employeeID", employeeID);
        }

        public virtual int FillByValuta(SalaryDataset.EntriesDataTable dataTable, DateTime valuta)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Valuta` = @valuta", null, "@valuta", valuta);
        }

        public virtual SalaryDataset.EntriesDataTable GetData(string period)
        {
            SalaryDataset.EntriesDataTable dataTable = new SalaryDataset.EntriesDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual SalaryDataset.EntriesDataTable GetDataByEmployeeIdPeriod(string period, int employeeID)
        {
            SalaryDataset.EntriesDataTable dataTable = new SalaryDataset.EntriesDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period AND t.`EmployeeID` = @employeeID", null, "@period", period, "@employeeID", employeeID);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EntriesDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the EntriesFinancialAccounting table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EntriesFinancialAccountingTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `EntriesFinancialAccounting` t";

        public EntriesFinancialAccountingTableAdapter()
            : base("EntriesFinancialAccounting", new string[] { "LineID", "Period", "Valuta", "VoucherNumber", "EmployeeId", "EmployeeNumber", "WageTypeId", "WageTypeNumber", "WageTypeDescription", "Description", "Debit", "Credit", "CostCentreDebit", "CostCentreCredit", "Amount", "Balance", "MutationDate", "UserID" },
                   new string[] { "LineID" }, "LineID")
        {
        }

        public EntriesFinancialAccountingTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByEmployeeIdValuta(SalaryDataset.EntriesFinancialAccountingDataTable dataTable, DateTime valuta, int employeeID)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Valuta` = @valuta AND t.`EmployeeId` = @employeeID", "t.`LineID`", "@valuta", valuta, "@employeeID", employeeID);
        }

        public virtual int FillByValuta(SalaryDataset.EntriesFinancialAccountingDataTable dataTable, DateTime valuta)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Valuta` = @valuta", "t.`LineID`", "@valuta", valuta);
        }

        public virtual SalaryDataset.EntriesFinancialAccountingDataTable GetData(string period)
        {
            SalaryDataset.EntriesFinancialAccountingDataTable dataTable = new SalaryDataset.EntriesFinancialAccountingDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", "t.`LineID`", "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.EntriesFinancialAccountingDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the Insurances table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class InsurancesTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `Insurances` t";

        public InsurancesTableAdapter()
            : base("Insurances", new string[] { "InsuranceType", "Period", "CompanyName", "AddressLine1", "AddressLine2", "PostalCode", "City", "CustomerID", "ContractID", "InsuranceID", "MutationDate", "UserID" },
                   new string[] { "InsuranceType", "Period" }, null)
        {
        }

        public InsurancesTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriod(SalaryDataset.InsurancesDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.InsurancesDataTable GetDataByPeriod(string period)
        {
            SalaryDataset.InsurancesDataTable dataTable = new SalaryDataset.InsurancesDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.InsurancesDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the ReportTemplates table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class ReportTemplatesTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `ReportTemplates` t";

        public ReportTemplatesTableAdapter()
            : base("ReportTemplates", new string[] { "Name", "Period", "Report", "MutationDate", "UserID" },
                   new string[] { "Name", "Period" }, null)
        {
        }

        public ReportTemplatesTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriod(SalaryDataset.ReportTemplatesDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual int FillByNamePeriod(SalaryDataset.ReportTemplatesDataTable dataTable, string name, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Name` = @name AND t.`Period` = @period", null, "@name", name, "@period", period);
        }

        public virtual int Update(SalaryDataset.ReportTemplatesDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the Texts table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class TextsTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `Texts` t";

        public TextsTableAdapter()
            : base("Texts", new string[] { "PostingDate", "Period", "TextType", "FieldText", "Field1", "Field2", "Field3", "Field4", "Field5", "Field6", "Field7", "Field8", "Field9", "Field10", "MutationDate", "UserID" },
                   new string[] { "PostingDate", "Period", "TextType" }, null)
        {
        }

        public TextsTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int Fill(SalaryDataset.TextsDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", "t.`PostingDate`", "@period", period);
        }

        public virtual int FillByTextType(SalaryDataset.TextsDataTable dataTable, string period, string textType)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period AND t.`TextType` = @textType", "t.`PostingDate`", "@period", period, "@textType", textType);
        }

        public virtual int Update(SalaryDataset.TextsDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the WageTypeCumulations table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class WageTypeCumulationsTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT c.*, w.`WageTypeNumber`, w.`Description` FROM `WageTypeCumulations` c LEFT JOIN `WageTypes` w ON w.`WageTypeID` = c.`Cumulative` AND w.`Period` = c.`Period`";

        public WageTypeCumulationsTableAdapter()
            : base("WageTypeCumulations", new string[] { "WageTypeID", "Period", "Cumulative", "MutationDate", "UserID" },
                   new string[] { "WageTypeID", "Period", "Cumulative" }, null)
        {
        }

        public WageTypeCumulationsTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int Fill(SalaryDataset.WageTypeCumulationsDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "c.`Period` = @period", null, "@period", period);
        }

        public virtual SalaryDataset.WageTypeCumulationsDataTable GetData(string period)
        {
            SalaryDataset.WageTypeCumulationsDataTable dataTable = new SalaryDataset.WageTypeCumulationsDataTable();
            this.FillTable(dataTable, SelectCommand, "c.`Period` = @period", null, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.WageTypeCumulationsDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the WageTypes table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class WageTypesTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `WageTypes` t";

        public WageTypesTableAdapter()
            : base("WageTypes", new string[] { "WageTypeID", "Period", "WageTypeNumber", "Description", "ExplanationNote", "Classification", "InsuranceCategory", "StatisticCategory", "WageCertificate", "SignNumber", "SignBase", "Operator", "Min", "Max", "BaseWageType", "Debit", "Credit", "CostCenter", "CostDebit", "Round", "ProRata", "ResetWT", "AuxiliaryWT", "EmptyLines", "PrintWT", "PrintOnReports", "PrintNumber", "PrintDescription", "PrintBase", "PrintSignNumber", "PrintSignBase", "PrintOperator", "PrintResult", "MutationDate", "UserID" },
                   new string[] { "WageTypeID", "Period" }, "WageTypeID")
        {
        }

        public WageTypesTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriod(SalaryDataset.WageTypesDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", "t.`WageTypeNumber`", "@period", period);
        }

        public virtual SalaryDataset.WageTypesDataTable GetDataByPeriod(string period)
        {
            SalaryDataset.WageTypesDataTable dataTable = new SalaryDataset.WageTypesDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", "t.`WageTypeNumber`", "@period", period);
            return dataTable;
        }

        public virtual SalaryDataset.WageTypesDataTable GetDataByWageTypeNumber(string wageTypeNumber, string period)
        {
            SalaryDataset.WageTypesDataTable dataTable = new SalaryDataset.WageTypesDataTable();
            this.FillTable(dataTable, SelectCommand, "t.`WageTypeNumber` = @wageTypeNumber AND t.`Period` = @period", null, "@wageTypeNumber", wageTypeNumber, "@period", period);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.WageTypesDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the WithholdStatus table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class WithholdStatusTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `WithholdStatus` t";

        public WithholdStatusTableAdapter()
            : base("WithholdStatus", new string[] { "CantonID", "Period", "CantonName", "IssueDate", "Commission1", "Commission2", "MinValue1", "MinValue2", "MaxValue1", "MaxValue2", "MutationDate", "UserID" },
                   new string[] { "CantonID", "Period" }, null)
        {
        }

        public WithholdStatusTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int FillByPeriod(SalaryDataset.WithholdStatusDataTable dataTable, string period)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Period` = @period", null, "@period", period);
        }

        public virtual int Update(SalaryDataset.WithholdStatusDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>Reads and writes the WorkingTable table.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class WorkingTableTableAdapter : SalaryTableAdapter
    {
        private const string SelectCommand = "SELECT t.* FROM `WorkingTable` t";

        public WorkingTableTableAdapter()
            : base("WorkingTable", new string[] { "Description", "Value" },
                   new string[] { "Description" }, null)
        {
        }

        public WorkingTableTableAdapter(string connectionString)
            : this()
        {
            this.ConnectionString = connectionString;
        }

        public virtual int Fill(SalaryDataset.WorkingTableDataTable dataTable)
        {
            return this.FillTable(dataTable, SelectCommand, null, null);
        }

        public virtual int FillByDescription(SalaryDataset.WorkingTableDataTable dataTable, string description)
        {
            return this.FillTable(dataTable, SelectCommand, "t.`Description` LIKE @description", null, "@description", description);
        }

        public virtual SalaryDataset.WorkingTableDataTable GetData()
        {
            SalaryDataset.WorkingTableDataTable dataTable = new SalaryDataset.WorkingTableDataTable();
            this.FillTable(dataTable, SelectCommand, null, null);
            return dataTable;
        }

        public virtual int Update(SalaryDataset.WorkingTableDataTable dataTable)
        {
            return this.UpdateTable(dataTable);
        }
    }

}
