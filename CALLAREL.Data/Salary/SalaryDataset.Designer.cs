// Typed data set of the salary database: the tables, columns, keys and relations the salary parts use.
// Written in the layout of a designer-made typed DataSet; the hand-written half is SalaryDataset.cs.
namespace CALLAREL.Data.Salary
{
    using System;
    using System.Collections;
    using System.Data;

    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class SalaryDataset : DataSet
    {
        private BancsDataTable tableBancs;
        private BrirelioDataTable tableBrirelio;
        private CodeListDataTable tableCodeList;
        private ContributionsDataTable tableContributions;
        private EmployeesDataTable tableEmployees;
        private EmployeesAccountDistributionDataTable tableEmployeesAccountDistribution;
        private EmployeesBancsDataTable tableEmployeesBancs;
        private EmployeesChildrenDataTable tableEmployeesChildren;
        private EmployeesCostCentreDistributionDataTable tableEmployeesCostCentreDistribution;
        private EmployeesEventsDataTable tableEmployeesEvents;
        private EmployeesMutationsDataTable tableEmployeesMutations;
        private EmployeesWageTypesDataTable tableEmployeesWageTypes;
        private EntriesDataTable tableEntries;
        private EntriesFinancialAccountingDataTable tableEntriesFinancialAccounting;
        private InsurancesDataTable tableInsurances;
        private ReportTemplatesDataTable tableReportTemplates;
        private TextsDataTable tableTexts;
        private WageTypeCumulationsDataTable tableWageTypeCumulations;
        private WageTypesDataTable tableWageTypes;
        private WithHoldTaxesDataTable tableWithHoldTaxes;
        private WithholdStatusDataTable tableWithholdStatus;
        private WorkingTableDataTable tableWorkingTable;
        private CreationDataTable tableCreation;
        private EntriesToSendDataTable tableEntriesToSend;
        private ReportTranslationsDataTable tableReportTranslations;
        private DataRelation relationEmployees_EmployeesMutations;
        private DataRelation relationWageTypes_WageTypeCumulations;
        private DataRelation relationEmployees_EmployeesWageTypes;
        private DataRelation relationWageTypes_EmployeesWageTypes;

        public SalaryDataset()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public BancsDataTable Bancs
        {
            get { return this.tableBancs; }
        }

        public BrirelioDataTable Brirelio
        {
            get { return this.tableBrirelio; }
        }

        public CodeListDataTable CodeList
        {
            get { return this.tableCodeList; }
        }

        public ContributionsDataTable Contributions
        {
            get { return this.tableContributions; }
        }

        public EmployeesDataTable Employees
        {
            get { return this.tableEmployees; }
        }

        public EmployeesAccountDistributionDataTable EmployeesAccountDistribution
        {
            get { return this.tableEmployeesAccountDistribution; }
        }

        public EmployeesBancsDataTable EmployeesBancs
        {
            get { return this.tableEmployeesBancs; }
        }

        public EmployeesChildrenDataTable EmployeesChildren
        {
            get { return this.tableEmployeesChildren; }
        }

        public EmployeesCostCentreDistributionDataTable EmployeesCostCentreDistribution
        {
            get { return this.tableEmployeesCostCentreDistribution; }
        }

        public EmployeesEventsDataTable EmployeesEvents
        {
            get { return this.tableEmployeesEvents; }
        }

        public EmployeesMutationsDataTable EmployeesMutations
        {
            get { return this.tableEmployeesMutations; }
        }

        public EmployeesWageTypesDataTable EmployeesWageTypes
        {
            get { return this.tableEmployeesWageTypes; }
        }

        public EntriesDataTable Entries
        {
            get { return this.tableEntries; }
        }

        public EntriesFinancialAccountingDataTable EntriesFinancialAccounting
        {
            get { return this.tableEntriesFinancialAccounting; }
        }

        public InsurancesDataTable Insurances
        {
            get { return this.tableInsurances; }
        }

        public ReportTemplatesDataTable ReportTemplates
        {
            get { return this.tableReportTemplates; }
        }

        public TextsDataTable Texts
        {
            get { return this.tableTexts; }
        }

        public WageTypeCumulationsDataTable WageTypeCumulations
        {
            get { return this.tableWageTypeCumulations; }
        }

        public WageTypesDataTable WageTypes
        {
            get { return this.tableWageTypes; }
        }

        public WithHoldTaxesDataTable WithHoldTaxes
        {
            get { return this.tableWithHoldTaxes; }
        }

        public WithholdStatusDataTable WithholdStatus
        {
            get { return this.tableWithholdStatus; }
        }

        public WorkingTableDataTable WorkingTable
        {
            get { return this.tableWorkingTable; }
        }

        public CreationDataTable Creation
        {
            get { return this.tableCreation; }
        }

        public EntriesToSendDataTable EntriesToSend
        {
            get { return this.tableEntriesToSend; }
        }

        public ReportTranslationsDataTable ReportTranslations
        {
            get { return this.tableReportTranslations; }
        }

        private void InitClass()
        {
            this.DataSetName = "SalaryDataset";
            this.EnforceConstraints = true;
            this.tableBancs = new BancsDataTable();
            base.Tables.Add(this.tableBancs);
            this.tableBrirelio = new BrirelioDataTable();
            base.Tables.Add(this.tableBrirelio);
            this.tableCodeList = new CodeListDataTable();
            base.Tables.Add(this.tableCodeList);
            this.tableContributions = new ContributionsDataTable();
            base.Tables.Add(this.tableContributions);
            this.tableEmployees = new EmployeesDataTable();
            base.Tables.Add(this.tableEmployees);
            this.tableEmployeesAccountDistribution = new EmployeesAccountDistributionDataTable();
            base.Tables.Add(this.tableEmployeesAccountDistribution);
            this.tableEmployeesBancs = new EmployeesBancsDataTable();
            base.Tables.Add(this.tableEmployeesBancs);
            this.tableEmployeesChildren = new EmployeesChildrenDataTable();
            base.Tables.Add(this.tableEmployeesChildren);
            this.tableEmployeesCostCentreDistribution = new EmployeesCostCentreDistributionDataTable();
            base.Tables.Add(this.tableEmployeesCostCentreDistribution);
            this.tableEmployeesEvents = new EmployeesEventsDataTable();
            base.Tables.Add(this.tableEmployeesEvents);
            this.tableEmployeesMutations = new EmployeesMutationsDataTable();
            base.Tables.Add(this.tableEmployeesMutations);
            this.tableEmployeesWageTypes = new EmployeesWageTypesDataTable();
            base.Tables.Add(this.tableEmployeesWageTypes);
            this.tableEntries = new EntriesDataTable();
            base.Tables.Add(this.tableEntries);
            this.tableEntriesFinancialAccounting = new EntriesFinancialAccountingDataTable();
            base.Tables.Add(this.tableEntriesFinancialAccounting);
            this.tableInsurances = new InsurancesDataTable();
            base.Tables.Add(this.tableInsurances);
            this.tableReportTemplates = new ReportTemplatesDataTable();
            base.Tables.Add(this.tableReportTemplates);
            this.tableTexts = new TextsDataTable();
            base.Tables.Add(this.tableTexts);
            this.tableWageTypeCumulations = new WageTypeCumulationsDataTable();
            base.Tables.Add(this.tableWageTypeCumulations);
            this.tableWageTypes = new WageTypesDataTable();
            base.Tables.Add(this.tableWageTypes);
            this.tableWithHoldTaxes = new WithHoldTaxesDataTable();
            base.Tables.Add(this.tableWithHoldTaxes);
            this.tableWithholdStatus = new WithholdStatusDataTable();
            base.Tables.Add(this.tableWithholdStatus);
            this.tableWorkingTable = new WorkingTableDataTable();
            base.Tables.Add(this.tableWorkingTable);
            this.tableCreation = new CreationDataTable();
            base.Tables.Add(this.tableCreation);
            this.tableEntriesToSend = new EntriesToSendDataTable();
            base.Tables.Add(this.tableEntriesToSend);
            this.tableReportTranslations = new ReportTranslationsDataTable();
            base.Tables.Add(this.tableReportTranslations);
            this.relationEmployees_EmployeesMutations = new DataRelation("Employees_EmployeesMutations",
                new DataColumn[] { this.tableEmployees.EmployeeIDColumn, this.tableEmployees.PeriodColumn },
                new DataColumn[] { this.tableEmployeesMutations.EmployeeIDColumn, this.tableEmployeesMutations.PeriodColumn }, false);
            this.Relations.Add(this.relationEmployees_EmployeesMutations);
            this.relationWageTypes_WageTypeCumulations = new DataRelation("WageTypes_WageTypeCumulations",
                new DataColumn[] { this.tableWageTypes.WageTypeIDColumn, this.tableWageTypes.PeriodColumn },
                new DataColumn[] { this.tableWageTypeCumulations.WageTypeIDColumn, this.tableWageTypeCumulations.PeriodColumn }, false);
            this.Relations.Add(this.relationWageTypes_WageTypeCumulations);
            this.relationEmployees_EmployeesWageTypes = new DataRelation("Employees_EmployeesWageTypes",
                new DataColumn[] { this.tableEmployees.EmployeeIDColumn, this.tableEmployees.PeriodColumn },
                new DataColumn[] { this.tableEmployeesWageTypes.EmployeeIDColumn, this.tableEmployeesWageTypes.PeriodColumn }, false);
            this.Relations.Add(this.relationEmployees_EmployeesWageTypes);
            this.relationWageTypes_EmployeesWageTypes = new DataRelation("WageTypes_EmployeesWageTypes",
                new DataColumn[] { this.tableWageTypes.WageTypeIDColumn, this.tableWageTypes.PeriodColumn },
                new DataColumn[] { this.tableEmployeesWageTypes.WageTypeIDColumn, this.tableEmployeesWageTypes.PeriodColumn }, false);
            this.Relations.Add(this.relationWageTypes_EmployeesWageTypes);
        }

        /// <summary>
        /// Reads a column of a typed row. A DBNull text reads as an empty string (the salary code trims and compares
        /// texts without asking for null first); any other DBNull value throws StrongTypingException, as typed rows do.
        /// </summary>
        private static object GetTyped(DataRow row, DataColumn column)
        {
            object value = row[column];
            if (value == DBNull.Value && column.DataType == typeof(string))
            {
                return String.Empty;
            }
            if (value == DBNull.Value)
            {
                throw new StrongTypingException("The value for column '" + column.ColumnName + "' in table '" + column.Table.TableName + "' is DBNull.", new InvalidCastException());
            }
            return value;
        }

        /// <summary>The Bancs table.</summary>
        [Serializable]
        public partial class BancsDataTable : DataTable, IEnumerable
        {
            private DataColumn columnBancID;
            private DataColumn columnPeriod;
            private DataColumn columnName;
            private DataColumn columnAddress;
            private DataColumn columnPostalCode;
            private DataColumn columnCity;
            private DataColumn columnIBAN;
            private DataColumn columnBIC;
            private DataColumn columnISO20022;
            private DataColumn columnPostalAccount;
            private DataColumn columnPostalTax;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public BancsDataTable()
            {
                this.TableName = "Bancs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected BancsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn BancIDColumn { get { return this.columnBancID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn NameColumn { get { return this.columnName; } }

            public DataColumn AddressColumn { get { return this.columnAddress; } }

            public DataColumn PostalCodeColumn { get { return this.columnPostalCode; } }

            public DataColumn CityColumn { get { return this.columnCity; } }

            public DataColumn IBANColumn { get { return this.columnIBAN; } }

            public DataColumn BICColumn { get { return this.columnBIC; } }

            public DataColumn ISO20022Column { get { return this.columnISO20022; } }

            public DataColumn PostalAccountColumn { get { return this.columnPostalAccount; } }

            public DataColumn PostalTaxColumn { get { return this.columnPostalTax; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public BancsRow this[int index]
            {
                get { return (BancsRow)this.Rows[index]; }
            }

            public void AddBancsRow(BancsRow row)
            {
                this.Rows.Add(row);
            }

            public BancsRow NewBancsRow()
            {
                return (BancsRow)this.NewRow();
            }

            public void RemoveBancsRow(BancsRow row)
            {
                this.Rows.Remove(row);
            }

            public BancsRow FindByBancIDPeriod(int BancID, string Period)
            {
                return (BancsRow)this.Rows.Find(new object[] { BancID, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                BancsDataTable cln = (BancsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BancsDataTable();
            }

            internal void InitVars()
            {
                this.columnBancID = base.Columns["BancID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnName = base.Columns["Name"];
                this.columnAddress = base.Columns["Address"];
                this.columnPostalCode = base.Columns["PostalCode"];
                this.columnCity = base.Columns["City"];
                this.columnIBAN = base.Columns["IBAN"];
                this.columnBIC = base.Columns["BIC"];
                this.columnISO20022 = base.Columns["ISO20022"];
                this.columnPostalAccount = base.Columns["PostalAccount"];
                this.columnPostalTax = base.Columns["PostalTax"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnBancID = new DataColumn("BancID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBancID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnAddress = new DataColumn("Address", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnPostalCode = new DataColumn("PostalCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPostalCode);
                this.columnCity = new DataColumn("City", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnIBAN = new DataColumn("IBAN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIBAN);
                this.columnBIC = new DataColumn("BIC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBIC);
                this.columnISO20022 = new DataColumn("ISO20022", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnISO20022);
                this.columnPostalAccount = new DataColumn("PostalAccount", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPostalAccount);
                this.columnPostalTax = new DataColumn("PostalTax", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPostalTax);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnBancID, this.columnPeriod }, true));
                this.columnBancID.AutoIncrement = true;
                this.columnBancID.AutoIncrementSeed = -1;
                this.columnBancID.AutoIncrementStep = -1;
                this.columnBancID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnName.MaxLength = 100;
                this.columnAddress.MaxLength = 100;
                this.columnPostalCode.MaxLength = 10;
                this.columnCity.MaxLength = 60;
                this.columnIBAN.MaxLength = 40;
                this.columnBIC.MaxLength = 15;
                this.columnISO20022.DefaultValue = false;
                this.columnPostalAccount.MaxLength = 20;
                this.columnPostalTax.MaxLength = 20;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BancsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BancsRow);
            }
        }

        /// <summary>The Brirelio table.</summary>
        [Serializable]
        public partial class BrirelioDataTable : DataTable, IEnumerable
        {
            private DataColumn columnRequestId;
            private DataColumn columnPeriod;
            private DataColumn columnFromDate;
            private DataColumn columnToDate;
            private DataColumn columnTransmissionDate;
            private DataColumn columnAcceptedState;
            private DataColumn columnCompletedDomains;
            private DataColumn columnRequestFile;
            private DataColumn columnResponseFile;
            private DataColumn columnResponseID;
            private DataColumn columnSubstituteOf;
            private DataColumn columnSubstitutedBy;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public BrirelioDataTable()
            {
                this.TableName = "Brirelio";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected BrirelioDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn RequestIdColumn { get { return this.columnRequestId; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn FromDateColumn { get { return this.columnFromDate; } }

            public DataColumn ToDateColumn { get { return this.columnToDate; } }

            public DataColumn TransmissionDateColumn { get { return this.columnTransmissionDate; } }

            public DataColumn AcceptedStateColumn { get { return this.columnAcceptedState; } }

            public DataColumn CompletedDomainsColumn { get { return this.columnCompletedDomains; } }

            public DataColumn RequestFileColumn { get { return this.columnRequestFile; } }

            public DataColumn ResponseFileColumn { get { return this.columnResponseFile; } }

            public DataColumn ResponseIDColumn { get { return this.columnResponseID; } }

            public DataColumn SubstituteOfColumn { get { return this.columnSubstituteOf; } }

            public DataColumn SubstitutedByColumn { get { return this.columnSubstitutedBy; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public BrirelioRow this[int index]
            {
                get { return (BrirelioRow)this.Rows[index]; }
            }

            public void AddBrirelioRow(BrirelioRow row)
            {
                this.Rows.Add(row);
            }

            public BrirelioRow NewBrirelioRow()
            {
                return (BrirelioRow)this.NewRow();
            }

            public void RemoveBrirelioRow(BrirelioRow row)
            {
                this.Rows.Remove(row);
            }

            public BrirelioRow FindByRequestIdPeriod(int RequestId, string Period)
            {
                return (BrirelioRow)this.Rows.Find(new object[] { RequestId, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                BrirelioDataTable cln = (BrirelioDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BrirelioDataTable();
            }

            internal void InitVars()
            {
                this.columnRequestId = base.Columns["RequestId"];
                this.columnPeriod = base.Columns["Period"];
                this.columnFromDate = base.Columns["FromDate"];
                this.columnToDate = base.Columns["ToDate"];
                this.columnTransmissionDate = base.Columns["TransmissionDate"];
                this.columnAcceptedState = base.Columns["AcceptedState"];
                this.columnCompletedDomains = base.Columns["CompletedDomains"];
                this.columnRequestFile = base.Columns["RequestFile"];
                this.columnResponseFile = base.Columns["ResponseFile"];
                this.columnResponseID = base.Columns["ResponseID"];
                this.columnSubstituteOf = base.Columns["SubstituteOf"];
                this.columnSubstitutedBy = base.Columns["SubstitutedBy"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnRequestId = new DataColumn("RequestId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnRequestId);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnFromDate = new DataColumn("FromDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnFromDate);
                this.columnToDate = new DataColumn("ToDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnToDate);
                this.columnTransmissionDate = new DataColumn("TransmissionDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnTransmissionDate);
                this.columnAcceptedState = new DataColumn("AcceptedState", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnAcceptedState);
                this.columnCompletedDomains = new DataColumn("CompletedDomains", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompletedDomains);
                this.columnRequestFile = new DataColumn("RequestFile", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRequestFile);
                this.columnResponseFile = new DataColumn("ResponseFile", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnResponseFile);
                this.columnResponseID = new DataColumn("ResponseID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnResponseID);
                this.columnSubstituteOf = new DataColumn("SubstituteOf", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSubstituteOf);
                this.columnSubstitutedBy = new DataColumn("SubstitutedBy", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSubstitutedBy);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnRequestId, this.columnPeriod }, true));
                this.columnRequestId.AutoIncrement = true;
                this.columnRequestId.AutoIncrementSeed = -1;
                this.columnRequestId.AutoIncrementStep = -1;
                this.columnRequestId.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnAcceptedState.DefaultValue = false;
                this.columnResponseID.MaxLength = 100;
                this.columnSubstituteOf.MaxLength = 20;
                this.columnSubstitutedBy.MaxLength = 200;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BrirelioRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BrirelioRow);
            }
        }

        /// <summary>The CodeList table.</summary>
        [Serializable]
        public partial class CodeListDataTable : DataTable, IEnumerable
        {
            private DataColumn columnCodeId;
            private DataColumn columnPeriod;
            private DataColumn columnCodeType;
            private DataColumn columnDescription;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public CodeListDataTable()
            {
                this.TableName = "CodeList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected CodeListDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn CodeIdColumn { get { return this.columnCodeId; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn CodeTypeColumn { get { return this.columnCodeType; } }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public CodeListRow this[int index]
            {
                get { return (CodeListRow)this.Rows[index]; }
            }

            public void AddCodeListRow(CodeListRow row)
            {
                this.Rows.Add(row);
            }

            public CodeListRow NewCodeListRow()
            {
                return (CodeListRow)this.NewRow();
            }

            public void RemoveCodeListRow(CodeListRow row)
            {
                this.Rows.Remove(row);
            }

            public CodeListRow FindByCodeIdPeriod(int CodeId, string Period)
            {
                return (CodeListRow)this.Rows.Find(new object[] { CodeId, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                CodeListDataTable cln = (CodeListDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CodeListDataTable();
            }

            internal void InitVars()
            {
                this.columnCodeId = base.Columns["CodeId"];
                this.columnPeriod = base.Columns["Period"];
                this.columnCodeType = base.Columns["CodeType"];
                this.columnDescription = base.Columns["Description"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnCodeId = new DataColumn("CodeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCodeId);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnCodeType = new DataColumn("CodeType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCodeType);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnCodeId, this.columnPeriod }, true));
                this.columnCodeId.AutoIncrement = true;
                this.columnCodeId.AutoIncrementSeed = -1;
                this.columnCodeId.AutoIncrementStep = -1;
                this.columnCodeId.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnCodeType.MaxLength = 30;
                this.columnDescription.MaxLength = 200;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CodeListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CodeListRow);
            }
        }

        /// <summary>The Contributions table.</summary>
        [Serializable]
        public partial class ContributionsDataTable : DataTable, IEnumerable
        {
            private DataColumn columnPeriod;
            private DataColumn columnContributionType;
            private DataColumn columnDescription;
            private DataColumn columnValue;
            private DataColumn columnValueSecond;
            private DataColumn columnMinWage;
            private DataColumn columnMaxWage;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public ContributionsDataTable()
            {
                this.TableName = "Contributions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected ContributionsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn ContributionTypeColumn { get { return this.columnContributionType; } }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public DataColumn ValueColumn { get { return this.columnValue; } }

            public DataColumn ValueSecondColumn { get { return this.columnValueSecond; } }

            public DataColumn MinWageColumn { get { return this.columnMinWage; } }

            public DataColumn MaxWageColumn { get { return this.columnMaxWage; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ContributionsRow this[int index]
            {
                get { return (ContributionsRow)this.Rows[index]; }
            }

            public void AddContributionsRow(ContributionsRow row)
            {
                this.Rows.Add(row);
            }

            public ContributionsRow NewContributionsRow()
            {
                return (ContributionsRow)this.NewRow();
            }

            public void RemoveContributionsRow(ContributionsRow row)
            {
                this.Rows.Remove(row);
            }

            public ContributionsRow FindByPeriodContributionType(string Period, string ContributionType)
            {
                return (ContributionsRow)this.Rows.Find(new object[] { Period, ContributionType });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                ContributionsDataTable cln = (ContributionsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ContributionsDataTable();
            }

            internal void InitVars()
            {
                this.columnPeriod = base.Columns["Period"];
                this.columnContributionType = base.Columns["ContributionType"];
                this.columnDescription = base.Columns["Description"];
                this.columnValue = base.Columns["Value"];
                this.columnValueSecond = base.Columns["ValueSecond"];
                this.columnMinWage = base.Columns["MinWage"];
                this.columnMaxWage = base.Columns["MaxWage"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnContributionType = new DataColumn("ContributionType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnContributionType);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnValue = new DataColumn("Value", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnValueSecond = new DataColumn("ValueSecond", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnValueSecond);
                this.columnMinWage = new DataColumn("MinWage", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinWage);
                this.columnMaxWage = new DataColumn("MaxWage", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMaxWage);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnPeriod, this.columnContributionType }, true));
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnContributionType.AllowDBNull = false;
                this.columnContributionType.MaxLength = 20;
                this.columnDescription.MaxLength = 100;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ContributionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ContributionsRow);
            }
        }

        /// <summary>The Employees table.</summary>
        [Serializable]
        public partial class EmployeesDataTable : DataTable, IEnumerable
        {
            private DataColumn columnEmployeeID;
            private DataColumn columnPeriod;
            private DataColumn columnEmployeeNumber;
            private DataColumn columnFirstName;
            private DataColumn columnLastName;
            private DataColumn columnAdressLine1;
            private DataColumn columnAdressLine2;
            private DataColumn columnAdressLine5;
            private DataColumn columnPostalCode;
            private DataColumn columnCity;
            private DataColumn columnPhone;
            private DataColumn columnCellPhone;
            private DataColumn columnEmail;
            private DataColumn columnBirthday;
            private DataColumn columnSex;
            private DataColumn columnCivilState;
            private DataColumn columnNationality;
            private DataColumn columnLanguage;
            private DataColumn columnAHVNumber;
            private DataColumn columnSVNumber;
            private DataColumn columnEntryDate;
            private DataColumn columnRetireDate;
            private DataColumn columnDepartment;
            private DataColumn columnHead;
            private DataColumn columnModel;
            private DataColumn columnCurrentlyPayed;
            private DataColumn columnTrainee;
            private DataColumn columnActivity;
            private DataColumn columnEducationLevel;
            private DataColumn columnProfessionalPosition;
            private DataColumn columnRequiredCapabilities;
            private DataColumn columnResidencePermit;
            private DataColumn columnWageForm;
            private DataColumn columnHoursPerWeek;
            private DataColumn columnLessonsPerWeek;
            private DataColumn columnChildrenCheques;
            private DataColumn columnExpenseGuidance52;
            private DataColumn columnExpenseRegulation;
            private DataColumn columnExpenseRegulationCanton;
            private DataColumn columnExpenseRegulationDate;
            private DataColumn columnFreeTransport;
            private DataColumn columnIncomesApproved;
            private DataColumn columnIncomesApprovedCanton;
            private DataColumn columnIncomesApprovedDate;
            private DataColumn columnIncomesInterdiction;
            private DataColumn columnIncomesNotQuoted;
            private DataColumn columnIncomesNotValuable;
            private DataColumn columnIncomesRights;
            private DataColumn columnIncomesThirdParties;
            private DataColumn columnIncomesThirdPartiesName;
            private DataColumn columnLunchCheques;
            private DataColumn columnOtherIncomes;
            private DataColumn columnRelocation;
            private DataColumn columnRelocationAmount;
            private DataColumn columnRemarks;
            private DataColumn columnCharges;
            private DataColumn columnTitle;
            private DataColumn columnOrigin;
            private DataColumn columnBVGNumber;
            private DataColumn columnNotes;
            private DataColumn columnPicture;
            private DataColumn columnCertificateRental;
            private DataColumn columnExpatriates;
            private DataColumn columnTravelCharges;
            private DataColumn columnSingleParent;
            private DataColumn columnVeichleClarify;
            private DataColumn columnVeichleRegulation;
            private DataColumn columnVeichleRegulationCanton;
            private DataColumn columnVeichleRegulationDate;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EmployeesDataTable()
            {
                this.TableName = "Employees";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EmployeesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn EmployeeNumberColumn { get { return this.columnEmployeeNumber; } }

            public DataColumn FirstNameColumn { get { return this.columnFirstName; } }

            public DataColumn LastNameColumn { get { return this.columnLastName; } }

            public DataColumn AdressLine1Column { get { return this.columnAdressLine1; } }

            public DataColumn AdressLine2Column { get { return this.columnAdressLine2; } }

            public DataColumn AdressLine5Column { get { return this.columnAdressLine5; } }

            public DataColumn PostalCodeColumn { get { return this.columnPostalCode; } }

            public DataColumn CityColumn { get { return this.columnCity; } }

            public DataColumn PhoneColumn { get { return this.columnPhone; } }

            public DataColumn CellPhoneColumn { get { return this.columnCellPhone; } }

            public DataColumn EmailColumn { get { return this.columnEmail; } }

            public DataColumn BirthdayColumn { get { return this.columnBirthday; } }

            public DataColumn SexColumn { get { return this.columnSex; } }

            public DataColumn CivilStateColumn { get { return this.columnCivilState; } }

            public DataColumn NationalityColumn { get { return this.columnNationality; } }

            public DataColumn LanguageColumn { get { return this.columnLanguage; } }

            public DataColumn AHVNumberColumn { get { return this.columnAHVNumber; } }

            public DataColumn SVNumberColumn { get { return this.columnSVNumber; } }

            public DataColumn EntryDateColumn { get { return this.columnEntryDate; } }

            public DataColumn RetireDateColumn { get { return this.columnRetireDate; } }

            public DataColumn DepartmentColumn { get { return this.columnDepartment; } }

            public DataColumn HeadColumn { get { return this.columnHead; } }

            public DataColumn ModelColumn { get { return this.columnModel; } }

            public DataColumn CurrentlyPayedColumn { get { return this.columnCurrentlyPayed; } }

            public DataColumn TraineeColumn { get { return this.columnTrainee; } }

            public DataColumn ActivityColumn { get { return this.columnActivity; } }

            public DataColumn EducationLevelColumn { get { return this.columnEducationLevel; } }

            public DataColumn ProfessionalPositionColumn { get { return this.columnProfessionalPosition; } }

            public DataColumn RequiredCapabilitiesColumn { get { return this.columnRequiredCapabilities; } }

            public DataColumn ResidencePermitColumn { get { return this.columnResidencePermit; } }

            public DataColumn WageFormColumn { get { return this.columnWageForm; } }

            public DataColumn HoursPerWeekColumn { get { return this.columnHoursPerWeek; } }

            public DataColumn LessonsPerWeekColumn { get { return this.columnLessonsPerWeek; } }

            public DataColumn ChildrenChequesColumn { get { return this.columnChildrenCheques; } }

            public DataColumn ExpenseGuidance52Column { get { return this.columnExpenseGuidance52; } }

            public DataColumn ExpenseRegulationColumn { get { return this.columnExpenseRegulation; } }

            public DataColumn ExpenseRegulationCantonColumn { get { return this.columnExpenseRegulationCanton; } }

            public DataColumn ExpenseRegulationDateColumn { get { return this.columnExpenseRegulationDate; } }

            public DataColumn FreeTransportColumn { get { return this.columnFreeTransport; } }

            public DataColumn IncomesApprovedColumn { get { return this.columnIncomesApproved; } }

            public DataColumn IncomesApprovedCantonColumn { get { return this.columnIncomesApprovedCanton; } }

            public DataColumn IncomesApprovedDateColumn { get { return this.columnIncomesApprovedDate; } }

            public DataColumn IncomesInterdictionColumn { get { return this.columnIncomesInterdiction; } }

            public DataColumn IncomesNotQuotedColumn { get { return this.columnIncomesNotQuoted; } }

            public DataColumn IncomesNotValuableColumn { get { return this.columnIncomesNotValuable; } }

            public DataColumn IncomesRightsColumn { get { return this.columnIncomesRights; } }

            public DataColumn IncomesThirdPartiesColumn { get { return this.columnIncomesThirdParties; } }

            public DataColumn IncomesThirdPartiesNameColumn { get { return this.columnIncomesThirdPartiesName; } }

            public DataColumn LunchChequesColumn { get { return this.columnLunchCheques; } }

            public DataColumn OtherIncomesColumn { get { return this.columnOtherIncomes; } }

            public DataColumn RelocationColumn { get { return this.columnRelocation; } }

            public DataColumn RelocationAmountColumn { get { return this.columnRelocationAmount; } }

            public DataColumn RemarksColumn { get { return this.columnRemarks; } }
            public DataColumn ChargesColumn { get { return this.columnCharges; } }

            public DataColumn TitleColumn { get { return this.columnTitle; } }

            public DataColumn OriginColumn { get { return this.columnOrigin; } }

            public DataColumn BVGNumberColumn { get { return this.columnBVGNumber; } }

            public DataColumn NotesColumn { get { return this.columnNotes; } }

            public DataColumn PictureColumn { get { return this.columnPicture; } }

            public DataColumn CertificateRentalColumn { get { return this.columnCertificateRental; } }

            public DataColumn ExpatriatesColumn { get { return this.columnExpatriates; } }

            public DataColumn TravelChargesColumn { get { return this.columnTravelCharges; } }

            public DataColumn SingleParentColumn { get { return this.columnSingleParent; } }

            public DataColumn VeichleClarifyColumn { get { return this.columnVeichleClarify; } }

            public DataColumn VeichleRegulationColumn { get { return this.columnVeichleRegulation; } }

            public DataColumn VeichleRegulationCantonColumn { get { return this.columnVeichleRegulationCanton; } }

            public DataColumn VeichleRegulationDateColumn { get { return this.columnVeichleRegulationDate; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EmployeesRow this[int index]
            {
                get { return (EmployeesRow)this.Rows[index]; }
            }

            public void AddEmployeesRow(EmployeesRow row)
            {
                this.Rows.Add(row);
            }

            public EmployeesRow NewEmployeesRow()
            {
                return (EmployeesRow)this.NewRow();
            }

            public void RemoveEmployeesRow(EmployeesRow row)
            {
                this.Rows.Remove(row);
            }

            public EmployeesRow FindByEmployeeIDPeriod(int EmployeeID, string Period)
            {
                return (EmployeesRow)this.Rows.Find(new object[] { EmployeeID, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EmployeesDataTable cln = (EmployeesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesDataTable();
            }

            internal void InitVars()
            {
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnEmployeeNumber = base.Columns["EmployeeNumber"];
                this.columnFirstName = base.Columns["FirstName"];
                this.columnLastName = base.Columns["LastName"];
                this.columnAdressLine1 = base.Columns["AdressLine1"];
                this.columnAdressLine2 = base.Columns["AdressLine2"];
                this.columnAdressLine5 = base.Columns["AdressLine5"];
                this.columnPostalCode = base.Columns["PostalCode"];
                this.columnCity = base.Columns["City"];
                this.columnPhone = base.Columns["Phone"];
                this.columnCellPhone = base.Columns["CellPhone"];
                this.columnEmail = base.Columns["Email"];
                this.columnBirthday = base.Columns["Birthday"];
                this.columnSex = base.Columns["Sex"];
                this.columnCivilState = base.Columns["CivilState"];
                this.columnNationality = base.Columns["Nationality"];
                this.columnLanguage = base.Columns["Language"];
                this.columnAHVNumber = base.Columns["AHVNumber"];
                this.columnSVNumber = base.Columns["SVNumber"];
                this.columnEntryDate = base.Columns["EntryDate"];
                this.columnRetireDate = base.Columns["RetireDate"];
                this.columnDepartment = base.Columns["Department"];
                this.columnHead = base.Columns["Head"];
                this.columnModel = base.Columns["Model"];
                this.columnCurrentlyPayed = base.Columns["CurrentlyPayed"];
                this.columnTrainee = base.Columns["Trainee"];
                this.columnActivity = base.Columns["Activity"];
                this.columnEducationLevel = base.Columns["EducationLevel"];
                this.columnProfessionalPosition = base.Columns["ProfessionalPosition"];
                this.columnRequiredCapabilities = base.Columns["RequiredCapabilities"];
                this.columnResidencePermit = base.Columns["ResidencePermit"];
                this.columnWageForm = base.Columns["WageForm"];
                this.columnHoursPerWeek = base.Columns["HoursPerWeek"];
                this.columnLessonsPerWeek = base.Columns["LessonsPerWeek"];
                this.columnChildrenCheques = base.Columns["ChildrenCheques"];
                this.columnExpenseGuidance52 = base.Columns["ExpenseGuidance52"];
                this.columnExpenseRegulation = base.Columns["ExpenseRegulation"];
                this.columnExpenseRegulationCanton = base.Columns["ExpenseRegulationCanton"];
                this.columnExpenseRegulationDate = base.Columns["ExpenseRegulationDate"];
                this.columnFreeTransport = base.Columns["FreeTransport"];
                this.columnIncomesApproved = base.Columns["IncomesApproved"];
                this.columnIncomesApprovedCanton = base.Columns["IncomesApprovedCanton"];
                this.columnIncomesApprovedDate = base.Columns["IncomesApprovedDate"];
                this.columnIncomesInterdiction = base.Columns["IncomesInterdiction"];
                this.columnIncomesNotQuoted = base.Columns["IncomesNotQuoted"];
                this.columnIncomesNotValuable = base.Columns["IncomesNotValuable"];
                this.columnIncomesRights = base.Columns["IncomesRights"];
                this.columnIncomesThirdParties = base.Columns["IncomesThirdParties"];
                this.columnIncomesThirdPartiesName = base.Columns["IncomesThirdPartiesName"];
                this.columnLunchCheques = base.Columns["LunchCheques"];
                this.columnOtherIncomes = base.Columns["OtherIncomes"];
                this.columnRelocation = base.Columns["Relocation"];
                this.columnRelocationAmount = base.Columns["RelocationAmount"];
                this.columnRemarks = base.Columns["Remarks"];
                this.columnCharges = base.Columns["Charges"];
                this.columnTitle = base.Columns["Title"];
                this.columnOrigin = base.Columns["Origin"];
                this.columnBVGNumber = base.Columns["BVGNumber"];
                this.columnNotes = base.Columns["Notes"];
                this.columnPicture = base.Columns["Picture"];
                this.columnCertificateRental = base.Columns["CertificateRental"];
                this.columnExpatriates = base.Columns["Expatriates"];
                this.columnTravelCharges = base.Columns["TravelCharges"];
                this.columnSingleParent = base.Columns["SingleParent"];
                this.columnVeichleClarify = base.Columns["VeichleClarify"];
                this.columnVeichleRegulation = base.Columns["VeichleRegulation"];
                this.columnVeichleRegulationCanton = base.Columns["VeichleRegulationCanton"];
                this.columnVeichleRegulationDate = base.Columns["VeichleRegulationDate"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnEmployeeNumber = new DataColumn("EmployeeNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeNumber);
                this.columnFirstName = new DataColumn("FirstName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnLastName = new DataColumn("LastName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnAdressLine1 = new DataColumn("AdressLine1", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdressLine1);
                this.columnAdressLine2 = new DataColumn("AdressLine2", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdressLine2);
                this.columnAdressLine5 = new DataColumn("AdressLine5", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdressLine5);
                this.columnPostalCode = new DataColumn("PostalCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPostalCode);
                this.columnCity = new DataColumn("City", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnPhone = new DataColumn("Phone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnCellPhone = new DataColumn("CellPhone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCellPhone);
                this.columnEmail = new DataColumn("Email", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnBirthday = new DataColumn("Birthday", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnBirthday);
                this.columnSex = new DataColumn("Sex", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSex);
                this.columnCivilState = new DataColumn("CivilState", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCivilState);
                this.columnNationality = new DataColumn("Nationality", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNationality);
                this.columnLanguage = new DataColumn("Language", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLanguage);
                this.columnAHVNumber = new DataColumn("AHVNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAHVNumber);
                this.columnSVNumber = new DataColumn("SVNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSVNumber);
                this.columnEntryDate = new DataColumn("EntryDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnEntryDate);
                this.columnRetireDate = new DataColumn("RetireDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnRetireDate);
                this.columnDepartment = new DataColumn("Department", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDepartment);
                this.columnHead = new DataColumn("Head", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHead);
                this.columnModel = new DataColumn("Model", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnCurrentlyPayed = new DataColumn("CurrentlyPayed", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCurrentlyPayed);
                this.columnTrainee = new DataColumn("Trainee", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnTrainee);
                this.columnActivity = new DataColumn("Activity", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnActivity);
                this.columnEducationLevel = new DataColumn("EducationLevel", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEducationLevel);
                this.columnProfessionalPosition = new DataColumn("ProfessionalPosition", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProfessionalPosition);
                this.columnRequiredCapabilities = new DataColumn("RequiredCapabilities", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRequiredCapabilities);
                this.columnResidencePermit = new DataColumn("ResidencePermit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnResidencePermit);
                this.columnWageForm = new DataColumn("WageForm", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWageForm);
                this.columnHoursPerWeek = new DataColumn("HoursPerWeek", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnHoursPerWeek);
                this.columnLessonsPerWeek = new DataColumn("LessonsPerWeek", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnLessonsPerWeek);
                this.columnChildrenCheques = new DataColumn("ChildrenCheques", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnChildrenCheques);
                this.columnExpenseGuidance52 = new DataColumn("ExpenseGuidance52", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnExpenseGuidance52);
                this.columnExpenseRegulation = new DataColumn("ExpenseRegulation", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnExpenseRegulation);
                this.columnExpenseRegulationCanton = new DataColumn("ExpenseRegulationCanton", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExpenseRegulationCanton);
                this.columnExpenseRegulationDate = new DataColumn("ExpenseRegulationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnExpenseRegulationDate);
                this.columnFreeTransport = new DataColumn("FreeTransport", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnFreeTransport);
                this.columnIncomesApproved = new DataColumn("IncomesApproved", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIncomesApproved);
                this.columnIncomesApprovedCanton = new DataColumn("IncomesApprovedCanton", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIncomesApprovedCanton);
                this.columnIncomesApprovedDate = new DataColumn("IncomesApprovedDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnIncomesApprovedDate);
                this.columnIncomesInterdiction = new DataColumn("IncomesInterdiction", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIncomesInterdiction);
                this.columnIncomesNotQuoted = new DataColumn("IncomesNotQuoted", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIncomesNotQuoted);
                this.columnIncomesNotValuable = new DataColumn("IncomesNotValuable", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIncomesNotValuable);
                this.columnIncomesRights = new DataColumn("IncomesRights", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIncomesRights);
                this.columnIncomesThirdParties = new DataColumn("IncomesThirdParties", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIncomesThirdParties);
                this.columnIncomesThirdPartiesName = new DataColumn("IncomesThirdPartiesName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIncomesThirdPartiesName);
                this.columnLunchCheques = new DataColumn("LunchCheques", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLunchCheques);
                this.columnOtherIncomes = new DataColumn("OtherIncomes", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnOtherIncomes);
                this.columnRelocation = new DataColumn("Relocation", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnRelocation);
                this.columnRelocationAmount = new DataColumn("RelocationAmount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnRelocationAmount);
                this.columnRemarks = new DataColumn("Remarks", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRemarks);
                // The wage certificate's text of other fringe benefits (010 XmlGenerator), entered on the employee screen.
                this.columnCharges = new DataColumn("Charges", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCharges);
                this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnOrigin = new DataColumn("Origin", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOrigin);
                this.columnBVGNumber = new DataColumn("BVGNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBVGNumber);
                this.columnNotes = new DataColumn("Notes", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNotes);
                this.columnPicture = new DataColumn("Picture", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnPicture);
                this.columnCertificateRental = new DataColumn("CertificateRental", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCertificateRental);
                this.columnExpatriates = new DataColumn("Expatriates", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnExpatriates);
                this.columnTravelCharges = new DataColumn("TravelCharges", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnTravelCharges);
                this.columnSingleParent = new DataColumn("SingleParent", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSingleParent);
                this.columnVeichleClarify = new DataColumn("VeichleClarify", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnVeichleClarify);
                this.columnVeichleRegulation = new DataColumn("VeichleRegulation", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnVeichleRegulation);
                this.columnVeichleRegulationCanton = new DataColumn("VeichleRegulationCanton", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnVeichleRegulationCanton);
                this.columnVeichleRegulationDate = new DataColumn("VeichleRegulationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnVeichleRegulationDate);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnEmployeeID, this.columnPeriod }, true));
                this.columnEmployeeID.AutoIncrement = true;
                this.columnEmployeeID.AutoIncrementSeed = -1;
                this.columnEmployeeID.AutoIncrementStep = -1;
                this.columnEmployeeID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnEmployeeNumber.MaxLength = 20;
                this.columnFirstName.MaxLength = 50;
                this.columnLastName.MaxLength = 50;
                this.columnAdressLine1.MaxLength = 100;
                this.columnAdressLine2.MaxLength = 100;
                this.columnAdressLine5.MaxLength = 100;
                this.columnPostalCode.MaxLength = 10;
                this.columnCity.MaxLength = 60;
                this.columnPhone.MaxLength = 30;
                this.columnCellPhone.MaxLength = 30;
                this.columnEmail.MaxLength = 100;
                this.columnSex.MaxLength = 1;
                this.columnCivilState.MaxLength = 5;
                this.columnNationality.MaxLength = 5;
                this.columnLanguage.MaxLength = 2;
                this.columnAHVNumber.MaxLength = 20;
                this.columnSVNumber.MaxLength = 20;
                this.columnHead.MaxLength = 50;
                this.columnModel.DefaultValue = false;
                this.columnCurrentlyPayed.DefaultValue = false;
                this.columnTrainee.DefaultValue = false;
                this.columnActivity.MaxLength = 10;
                this.columnEducationLevel.MaxLength = 10;
                this.columnProfessionalPosition.MaxLength = 10;
                this.columnRequiredCapabilities.MaxLength = 10;
                this.columnResidencePermit.MaxLength = 10;
                this.columnWageForm.MaxLength = 10;
                this.columnChildrenCheques.DefaultValue = false;
                this.columnExpenseGuidance52.DefaultValue = false;
                this.columnExpenseRegulation.DefaultValue = false;
                this.columnExpenseRegulationCanton.MaxLength = 2;
                this.columnFreeTransport.DefaultValue = false;
                this.columnIncomesApproved.DefaultValue = false;
                this.columnIncomesApprovedCanton.MaxLength = 2;
                this.columnIncomesInterdiction.DefaultValue = false;
                this.columnIncomesNotQuoted.DefaultValue = false;
                this.columnIncomesNotValuable.DefaultValue = false;
                this.columnIncomesRights.DefaultValue = false;
                this.columnIncomesThirdParties.DefaultValue = false;
                this.columnIncomesThirdPartiesName.MaxLength = 100;
                this.columnLunchCheques.DefaultValue = false;
                this.columnOtherIncomes.DefaultValue = false;
                this.columnRelocation.DefaultValue = false;
                this.columnSingleParent.DefaultValue = false;
                this.columnVeichleClarify.DefaultValue = false;
                this.columnVeichleRegulation.DefaultValue = false;
                this.columnVeichleRegulationCanton.MaxLength = 2;
                this.columnTitle.MaxLength = 30;
                this.columnOrigin.MaxLength = 60;
                this.columnBVGNumber.MaxLength = 30;
                this.columnCharges.MaxLength = 200;
                this.columnCertificateRental.DefaultValue = false;
                this.columnExpatriates.DefaultValue = false;
                this.columnTravelCharges.DefaultValue = false;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesRow);
            }
        }

        /// <summary>The EmployeesAccountDistribution table.</summary>
        [Serializable]
        public partial class EmployeesAccountDistributionDataTable : DataTable, IEnumerable
        {
            private DataColumn columnAccountDistributionID;
            private DataColumn columnEmployeeID;
            private DataColumn columnPeriod;
            private DataColumn columnWageTypeID;
            private DataColumn columnDebitAccount;
            private DataColumn columnCreditAccount;
            private DataColumn columnPercentage;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EmployeesAccountDistributionDataTable()
            {
                this.TableName = "EmployeesAccountDistribution";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EmployeesAccountDistributionDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn AccountDistributionIDColumn { get { return this.columnAccountDistributionID; } }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn WageTypeIDColumn { get { return this.columnWageTypeID; } }

            public DataColumn DebitAccountColumn { get { return this.columnDebitAccount; } }

            public DataColumn CreditAccountColumn { get { return this.columnCreditAccount; } }

            public DataColumn PercentageColumn { get { return this.columnPercentage; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EmployeesAccountDistributionRow this[int index]
            {
                get { return (EmployeesAccountDistributionRow)this.Rows[index]; }
            }

            public void AddEmployeesAccountDistributionRow(EmployeesAccountDistributionRow row)
            {
                this.Rows.Add(row);
            }

            public EmployeesAccountDistributionRow NewEmployeesAccountDistributionRow()
            {
                return (EmployeesAccountDistributionRow)this.NewRow();
            }

            public void RemoveEmployeesAccountDistributionRow(EmployeesAccountDistributionRow row)
            {
                this.Rows.Remove(row);
            }

            public EmployeesAccountDistributionRow FindByAccountDistributionIDPeriod(int AccountDistributionID, string Period)
            {
                return (EmployeesAccountDistributionRow)this.Rows.Find(new object[] { AccountDistributionID, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EmployeesAccountDistributionDataTable cln = (EmployeesAccountDistributionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesAccountDistributionDataTable();
            }

            internal void InitVars()
            {
                this.columnAccountDistributionID = base.Columns["AccountDistributionID"];
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnWageTypeID = base.Columns["WageTypeID"];
                this.columnDebitAccount = base.Columns["DebitAccount"];
                this.columnCreditAccount = base.Columns["CreditAccount"];
                this.columnPercentage = base.Columns["Percentage"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnAccountDistributionID = new DataColumn("AccountDistributionID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAccountDistributionID);
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnWageTypeID = new DataColumn("WageTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeID);
                this.columnDebitAccount = new DataColumn("DebitAccount", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDebitAccount);
                this.columnCreditAccount = new DataColumn("CreditAccount", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreditAccount);
                this.columnPercentage = new DataColumn("Percentage", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnPercentage);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnAccountDistributionID, this.columnPeriod }, true));
                this.columnAccountDistributionID.AutoIncrement = true;
                this.columnAccountDistributionID.AutoIncrementSeed = -1;
                this.columnAccountDistributionID.AutoIncrementStep = -1;
                this.columnAccountDistributionID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnDebitAccount.MaxLength = 30;
                this.columnCreditAccount.MaxLength = 30;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesAccountDistributionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesAccountDistributionRow);
            }
        }

        /// <summary>The EmployeesBancs table.</summary>
        [Serializable]
        public partial class EmployeesBancsDataTable : DataTable, IEnumerable
        {
            private DataColumn columnEmployeeBancID;
            private DataColumn columnEmployeeID;
            private DataColumn columnPeriod;
            private DataColumn columnMethod;
            private DataColumn columnAmount;
            private DataColumn columnCash;
            private DataColumn columnBancName;
            private DataColumn columnBancZip;
            private DataColumn columnBancCity;
            private DataColumn columnIBAN;
            private DataColumn columnBic;
            private DataColumn columnPostalAccount;
            private DataColumn columnPaymentReference;
            private DataColumn columnBeneficiaryName;
            private DataColumn columnBeneficiaryAddress;
            private DataColumn columnBeneficiaryStreet;
            private DataColumn columnBeneficiaryBuildingNumber;
            private DataColumn columnBeneficiaryZip;
            private DataColumn columnBeneficiaryCity;
            private DataColumn columnBeneficiaryCountry;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EmployeesBancsDataTable()
            {
                this.TableName = "EmployeesBancs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EmployeesBancsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn EmployeeBancIDColumn { get { return this.columnEmployeeBancID; } }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn MethodColumn { get { return this.columnMethod; } }

            public DataColumn AmountColumn { get { return this.columnAmount; } }

            public DataColumn CashColumn { get { return this.columnCash; } }

            public DataColumn BancNameColumn { get { return this.columnBancName; } }

            public DataColumn BancZipColumn { get { return this.columnBancZip; } }

            public DataColumn BancCityColumn { get { return this.columnBancCity; } }

            public DataColumn IBANColumn { get { return this.columnIBAN; } }

            public DataColumn BicColumn { get { return this.columnBic; } }

            public DataColumn PostalAccountColumn { get { return this.columnPostalAccount; } }

            public DataColumn PaymentReferenceColumn { get { return this.columnPaymentReference; } }

            public DataColumn BeneficiaryNameColumn { get { return this.columnBeneficiaryName; } }

            public DataColumn BeneficiaryAddressColumn { get { return this.columnBeneficiaryAddress; } }

            public DataColumn BeneficiaryStreetColumn { get { return this.columnBeneficiaryStreet; } }

            public DataColumn BeneficiaryBuildingNumberColumn { get { return this.columnBeneficiaryBuildingNumber; } }

            public DataColumn BeneficiaryZipColumn { get { return this.columnBeneficiaryZip; } }

            public DataColumn BeneficiaryCityColumn { get { return this.columnBeneficiaryCity; } }

            public DataColumn BeneficiaryCountryColumn { get { return this.columnBeneficiaryCountry; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EmployeesBancsRow this[int index]
            {
                get { return (EmployeesBancsRow)this.Rows[index]; }
            }

            public void AddEmployeesBancsRow(EmployeesBancsRow row)
            {
                this.Rows.Add(row);
            }

            public EmployeesBancsRow NewEmployeesBancsRow()
            {
                return (EmployeesBancsRow)this.NewRow();
            }

            public void RemoveEmployeesBancsRow(EmployeesBancsRow row)
            {
                this.Rows.Remove(row);
            }

            public EmployeesBancsRow FindByEmployeeBancIDPeriod(int EmployeeBancID, string Period)
            {
                return (EmployeesBancsRow)this.Rows.Find(new object[] { EmployeeBancID, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EmployeesBancsDataTable cln = (EmployeesBancsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesBancsDataTable();
            }

            internal void InitVars()
            {
                this.columnEmployeeBancID = base.Columns["EmployeeBancID"];
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnMethod = base.Columns["Method"];
                this.columnAmount = base.Columns["Amount"];
                this.columnCash = base.Columns["Cash"];
                this.columnBancName = base.Columns["BancName"];
                this.columnBancZip = base.Columns["BancZip"];
                this.columnBancCity = base.Columns["BancCity"];
                this.columnIBAN = base.Columns["IBAN"];
                this.columnBic = base.Columns["Bic"];
                this.columnPostalAccount = base.Columns["PostalAccount"];
                this.columnPaymentReference = base.Columns["PaymentReference"];
                this.columnBeneficiaryName = base.Columns["BeneficiaryName"];
                this.columnBeneficiaryAddress = base.Columns["BeneficiaryAddress"];
                this.columnBeneficiaryStreet = base.Columns["BeneficiaryStreet"];
                this.columnBeneficiaryBuildingNumber = base.Columns["BeneficiaryBuildingNumber"];
                this.columnBeneficiaryZip = base.Columns["BeneficiaryZip"];
                this.columnBeneficiaryCity = base.Columns["BeneficiaryCity"];
                this.columnBeneficiaryCountry = base.Columns["BeneficiaryCountry"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnEmployeeBancID = new DataColumn("EmployeeBancID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeBancID);
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnMethod = new DataColumn("Method", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMethod);
                this.columnAmount = new DataColumn("Amount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnCash = new DataColumn("Cash", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCash);
                this.columnBancName = new DataColumn("BancName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBancName);
                this.columnBancZip = new DataColumn("BancZip", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBancZip);
                this.columnBancCity = new DataColumn("BancCity", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBancCity);
                this.columnIBAN = new DataColumn("IBAN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIBAN);
                this.columnBic = new DataColumn("Bic", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBic);
                this.columnPostalAccount = new DataColumn("PostalAccount", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPostalAccount);
                this.columnPaymentReference = new DataColumn("PaymentReference", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPaymentReference);
                this.columnBeneficiaryName = new DataColumn("BeneficiaryName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBeneficiaryName);
                this.columnBeneficiaryAddress = new DataColumn("BeneficiaryAddress", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBeneficiaryAddress);
                this.columnBeneficiaryStreet = new DataColumn("BeneficiaryStreet", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBeneficiaryStreet);
                this.columnBeneficiaryBuildingNumber = new DataColumn("BeneficiaryBuildingNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBeneficiaryBuildingNumber);
                this.columnBeneficiaryZip = new DataColumn("BeneficiaryZip", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBeneficiaryZip);
                this.columnBeneficiaryCity = new DataColumn("BeneficiaryCity", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBeneficiaryCity);
                this.columnBeneficiaryCountry = new DataColumn("BeneficiaryCountry", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBeneficiaryCountry);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnEmployeeBancID, this.columnPeriod }, true));
                this.columnEmployeeBancID.AutoIncrement = true;
                this.columnEmployeeBancID.AutoIncrementSeed = -1;
                this.columnEmployeeBancID.AutoIncrementStep = -1;
                this.columnEmployeeBancID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnMethod.MaxLength = 2;
                this.columnCash.DefaultValue = false;
                this.columnBancName.MaxLength = 100;
                this.columnBancZip.MaxLength = 10;
                this.columnBancCity.MaxLength = 60;
                this.columnIBAN.MaxLength = 40;
                this.columnBic.MaxLength = 15;
                this.columnPostalAccount.MaxLength = 20;
                this.columnPaymentReference.MaxLength = 100;
                this.columnBeneficiaryName.MaxLength = 100;
                this.columnBeneficiaryAddress.MaxLength = 100;
                this.columnBeneficiaryStreet.MaxLength = 100;
                this.columnBeneficiaryBuildingNumber.MaxLength = 20;
                this.columnBeneficiaryZip.MaxLength = 10;
                this.columnBeneficiaryCity.MaxLength = 60;
                this.columnBeneficiaryCountry.MaxLength = 2;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesBancsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesBancsRow);
            }
        }

        /// <summary>The EmployeesChildren table.</summary>
        [Serializable]
        public partial class EmployeesChildrenDataTable : DataTable, IEnumerable
        {
            private DataColumn columnChildID;
            private DataColumn columnEmployeeID;
            private DataColumn columnPeriod;
            private DataColumn columnName;
            private DataColumn columnBirthday;
            private DataColumn columnExpiry;
            private DataColumn columnNotes;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EmployeesChildrenDataTable()
            {
                this.TableName = "EmployeesChildren";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EmployeesChildrenDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ChildIDColumn { get { return this.columnChildID; } }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn NameColumn { get { return this.columnName; } }

            public DataColumn BirthdayColumn { get { return this.columnBirthday; } }

            public DataColumn ExpiryColumn { get { return this.columnExpiry; } }

            public DataColumn NotesColumn { get { return this.columnNotes; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EmployeesChildrenRow this[int index]
            {
                get { return (EmployeesChildrenRow)this.Rows[index]; }
            }

            public void AddEmployeesChildrenRow(EmployeesChildrenRow row)
            {
                this.Rows.Add(row);
            }

            public EmployeesChildrenRow NewEmployeesChildrenRow()
            {
                return (EmployeesChildrenRow)this.NewRow();
            }

            public void RemoveEmployeesChildrenRow(EmployeesChildrenRow row)
            {
                this.Rows.Remove(row);
            }

            public EmployeesChildrenRow FindByChildIDPeriod(int ChildID, string Period)
            {
                return (EmployeesChildrenRow)this.Rows.Find(new object[] { ChildID, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EmployeesChildrenDataTable cln = (EmployeesChildrenDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesChildrenDataTable();
            }

            internal void InitVars()
            {
                this.columnChildID = base.Columns["ChildID"];
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnName = base.Columns["Name"];
                this.columnBirthday = base.Columns["Birthday"];
                this.columnExpiry = base.Columns["Expiry"];
                this.columnNotes = base.Columns["Notes"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnChildID = new DataColumn("ChildID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnChildID);
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnBirthday = new DataColumn("Birthday", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnBirthday);
                this.columnExpiry = new DataColumn("Expiry", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnExpiry);
                this.columnNotes = new DataColumn("Notes", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNotes);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnChildID, this.columnPeriod }, true));
                this.columnChildID.AutoIncrement = true;
                this.columnChildID.AutoIncrementSeed = -1;
                this.columnChildID.AutoIncrementStep = -1;
                this.columnChildID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnName.MaxLength = 100;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesChildrenRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesChildrenRow);
            }
        }

        /// <summary>The EmployeesCostCentreDistribution table.</summary>
        [Serializable]
        public partial class EmployeesCostCentreDistributionDataTable : DataTable, IEnumerable
        {
            private DataColumn columnEmployeeID;
            private DataColumn columnCodeId;
            private DataColumn columnPeriod;
            private DataColumn columnPercentage;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EmployeesCostCentreDistributionDataTable()
            {
                this.TableName = "EmployeesCostCentreDistribution";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EmployeesCostCentreDistributionDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }

            public DataColumn CodeIdColumn { get { return this.columnCodeId; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn PercentageColumn { get { return this.columnPercentage; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EmployeesCostCentreDistributionRow this[int index]
            {
                get { return (EmployeesCostCentreDistributionRow)this.Rows[index]; }
            }

            public void AddEmployeesCostCentreDistributionRow(EmployeesCostCentreDistributionRow row)
            {
                this.Rows.Add(row);
            }

            public EmployeesCostCentreDistributionRow NewEmployeesCostCentreDistributionRow()
            {
                return (EmployeesCostCentreDistributionRow)this.NewRow();
            }

            public void RemoveEmployeesCostCentreDistributionRow(EmployeesCostCentreDistributionRow row)
            {
                this.Rows.Remove(row);
            }

            public EmployeesCostCentreDistributionRow FindByEmployeeIDCodeIdPeriod(int EmployeeID, int CodeId, string Period)
            {
                return (EmployeesCostCentreDistributionRow)this.Rows.Find(new object[] { EmployeeID, CodeId, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EmployeesCostCentreDistributionDataTable cln = (EmployeesCostCentreDistributionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesCostCentreDistributionDataTable();
            }

            internal void InitVars()
            {
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnCodeId = base.Columns["CodeId"];
                this.columnPeriod = base.Columns["Period"];
                this.columnPercentage = base.Columns["Percentage"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnCodeId = new DataColumn("CodeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCodeId);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnPercentage = new DataColumn("Percentage", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnPercentage);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnEmployeeID, this.columnCodeId, this.columnPeriod }, true));
                this.columnEmployeeID.AllowDBNull = false;
                this.columnCodeId.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesCostCentreDistributionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesCostCentreDistributionRow);
            }
        }

        /// <summary>The EmployeesEvents table.</summary>
        [Serializable]
        public partial class EmployeesEventsDataTable : DataTable, IEnumerable
        {
            private DataColumn columnEventID;
            private DataColumn columnEmployeeID;
            private DataColumn columnPeriod;
            private DataColumn columnFromDate;
            private DataColumn columnToDate;
            private DataColumn columnNotes;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EmployeesEventsDataTable()
            {
                this.TableName = "EmployeesEvents";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EmployeesEventsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn EventIDColumn { get { return this.columnEventID; } }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn FromDateColumn { get { return this.columnFromDate; } }

            public DataColumn ToDateColumn { get { return this.columnToDate; } }

            public DataColumn NotesColumn { get { return this.columnNotes; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EmployeesEventsRow this[int index]
            {
                get { return (EmployeesEventsRow)this.Rows[index]; }
            }

            public void AddEmployeesEventsRow(EmployeesEventsRow row)
            {
                this.Rows.Add(row);
            }

            public EmployeesEventsRow NewEmployeesEventsRow()
            {
                return (EmployeesEventsRow)this.NewRow();
            }

            public void RemoveEmployeesEventsRow(EmployeesEventsRow row)
            {
                this.Rows.Remove(row);
            }

            public EmployeesEventsRow FindByEventIDPeriod(int EventID, string Period)
            {
                return (EmployeesEventsRow)this.Rows.Find(new object[] { EventID, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EmployeesEventsDataTable cln = (EmployeesEventsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesEventsDataTable();
            }

            internal void InitVars()
            {
                this.columnEventID = base.Columns["EventID"];
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnFromDate = base.Columns["FromDate"];
                this.columnToDate = base.Columns["ToDate"];
                this.columnNotes = base.Columns["Notes"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnEventID = new DataColumn("EventID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEventID);
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnFromDate = new DataColumn("FromDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnFromDate);
                this.columnToDate = new DataColumn("ToDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnToDate);
                this.columnNotes = new DataColumn("Notes", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNotes);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnEventID, this.columnPeriod }, true));
                this.columnEventID.AutoIncrement = true;
                this.columnEventID.AutoIncrementSeed = -1;
                this.columnEventID.AutoIncrementStep = -1;
                this.columnEventID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesEventsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesEventsRow);
            }
        }

        /// <summary>The EmployeesMutations table.</summary>
        [Serializable]
        public partial class EmployeesMutationsDataTable : DataTable, IEnumerable
        {
            private DataColumn columnEmployeeID;
            private DataColumn columnSuffix;
            private DataColumn columnPeriod;
            private DataColumn columnFromDate;
            private DataColumn columnToDate;
            private DataColumn columnMutationType;
            private DataColumn columnChangeReason;
            private DataColumn columnAHVCode;
            private DataColumn columnALVCode;
            private DataColumn columnUVGCode;
            private DataColumn columnUVGCat;
            private DataColumn columnBVGCode;
            private DataColumn columnKTGCode;
            private DataColumn columnUVGZCode1;
            private DataColumn columnUVGZCode2;
            private DataColumn columnWithHoldCat;
            private DataColumn columnWithHoldCode;
            private DataColumn columnWorkingCanton;
            private DataColumn columnWorkplaceCity;
            private DataColumn columnWorkplaceZip;
            private DataColumn columnResidenceCanton;
            private DataColumn columnResidenceZip;
            private DataColumn columnResidenceCity;
            private DataColumn columnOccupationGrade;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EmployeesMutationsDataTable()
            {
                this.TableName = "EmployeesMutations";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EmployeesMutationsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }

            public DataColumn SuffixColumn { get { return this.columnSuffix; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn FromDateColumn { get { return this.columnFromDate; } }

            public DataColumn ToDateColumn { get { return this.columnToDate; } }

            public DataColumn MutationTypeColumn { get { return this.columnMutationType; } }

            public DataColumn ChangeReasonColumn { get { return this.columnChangeReason; } }

            public DataColumn AHVCodeColumn { get { return this.columnAHVCode; } }

            public DataColumn ALVCodeColumn { get { return this.columnALVCode; } }

            public DataColumn UVGCodeColumn { get { return this.columnUVGCode; } }

            public DataColumn UVGCatColumn { get { return this.columnUVGCat; } }

            public DataColumn BVGCodeColumn { get { return this.columnBVGCode; } }

            public DataColumn KTGCodeColumn { get { return this.columnKTGCode; } }

            public DataColumn UVGZCode1Column { get { return this.columnUVGZCode1; } }

            public DataColumn UVGZCode2Column { get { return this.columnUVGZCode2; } }

            public DataColumn WithHoldCatColumn { get { return this.columnWithHoldCat; } }

            public DataColumn WithHoldCodeColumn { get { return this.columnWithHoldCode; } }

            public DataColumn WorkingCantonColumn { get { return this.columnWorkingCanton; } }

            public DataColumn WorkplaceCityColumn { get { return this.columnWorkplaceCity; } }

            public DataColumn WorkplaceZipColumn { get { return this.columnWorkplaceZip; } }

            public DataColumn ResidenceCantonColumn { get { return this.columnResidenceCanton; } }

            public DataColumn ResidenceZipColumn { get { return this.columnResidenceZip; } }

            public DataColumn ResidenceCityColumn { get { return this.columnResidenceCity; } }

            public DataColumn OccupationGradeColumn { get { return this.columnOccupationGrade; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EmployeesMutationsRow this[int index]
            {
                get { return (EmployeesMutationsRow)this.Rows[index]; }
            }

            public void AddEmployeesMutationsRow(EmployeesMutationsRow row)
            {
                this.Rows.Add(row);
            }

            public EmployeesMutationsRow NewEmployeesMutationsRow()
            {
                return (EmployeesMutationsRow)this.NewRow();
            }

            public void RemoveEmployeesMutationsRow(EmployeesMutationsRow row)
            {
                this.Rows.Remove(row);
            }

            public EmployeesMutationsRow FindByEmployeeIDSuffixPeriod(int EmployeeID, int Suffix, string Period)
            {
                return (EmployeesMutationsRow)this.Rows.Find(new object[] { EmployeeID, Suffix, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EmployeesMutationsDataTable cln = (EmployeesMutationsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesMutationsDataTable();
            }

            internal void InitVars()
            {
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnSuffix = base.Columns["Suffix"];
                this.columnPeriod = base.Columns["Period"];
                this.columnFromDate = base.Columns["FromDate"];
                this.columnToDate = base.Columns["ToDate"];
                this.columnMutationType = base.Columns["MutationType"];
                this.columnChangeReason = base.Columns["ChangeReason"];
                this.columnAHVCode = base.Columns["AHVCode"];
                this.columnALVCode = base.Columns["ALVCode"];
                this.columnUVGCode = base.Columns["UVGCode"];
                this.columnUVGCat = base.Columns["UVGCat"];
                this.columnBVGCode = base.Columns["BVGCode"];
                this.columnKTGCode = base.Columns["KTGCode"];
                this.columnUVGZCode1 = base.Columns["UVGZCode1"];
                this.columnUVGZCode2 = base.Columns["UVGZCode2"];
                this.columnWithHoldCat = base.Columns["WithHoldCat"];
                this.columnWithHoldCode = base.Columns["WithHoldCode"];
                this.columnWorkingCanton = base.Columns["WorkingCanton"];
                this.columnWorkplaceCity = base.Columns["WorkplaceCity"];
                this.columnWorkplaceZip = base.Columns["WorkplaceZip"];
                this.columnResidenceCanton = base.Columns["ResidenceCanton"];
                this.columnResidenceZip = base.Columns["ResidenceZip"];
                this.columnResidenceCity = base.Columns["ResidenceCity"];
                this.columnOccupationGrade = base.Columns["OccupationGrade"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnSuffix = new DataColumn("Suffix", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSuffix);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnFromDate = new DataColumn("FromDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnFromDate);
                this.columnToDate = new DataColumn("ToDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnToDate);
                this.columnMutationType = new DataColumn("MutationType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMutationType);
                this.columnChangeReason = new DataColumn("ChangeReason", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnChangeReason);
                this.columnAHVCode = new DataColumn("AHVCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAHVCode);
                this.columnALVCode = new DataColumn("ALVCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnALVCode);
                this.columnUVGCode = new DataColumn("UVGCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUVGCode);
                this.columnUVGCat = new DataColumn("UVGCat", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUVGCat);
                this.columnBVGCode = new DataColumn("BVGCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBVGCode);
                this.columnKTGCode = new DataColumn("KTGCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnKTGCode);
                this.columnUVGZCode1 = new DataColumn("UVGZCode1", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUVGZCode1);
                this.columnUVGZCode2 = new DataColumn("UVGZCode2", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUVGZCode2);
                this.columnWithHoldCat = new DataColumn("WithHoldCat", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWithHoldCat);
                this.columnWithHoldCode = new DataColumn("WithHoldCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWithHoldCode);
                this.columnWorkingCanton = new DataColumn("WorkingCanton", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWorkingCanton);
                this.columnWorkplaceCity = new DataColumn("WorkplaceCity", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWorkplaceCity);
                this.columnWorkplaceZip = new DataColumn("WorkplaceZip", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWorkplaceZip);
                this.columnResidenceCanton = new DataColumn("ResidenceCanton", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnResidenceCanton);
                this.columnResidenceZip = new DataColumn("ResidenceZip", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnResidenceZip);
                this.columnResidenceCity = new DataColumn("ResidenceCity", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnResidenceCity);
                this.columnOccupationGrade = new DataColumn("OccupationGrade", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnOccupationGrade);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnEmployeeID, this.columnSuffix, this.columnPeriod }, true));
                this.columnEmployeeID.AllowDBNull = false;
                this.columnSuffix.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnMutationType.MaxLength = 20;
                this.columnChangeReason.MaxLength = 50;
                this.columnAHVCode.MaxLength = 2;
                this.columnALVCode.MaxLength = 2;
                this.columnUVGCode.MaxLength = 2;
                this.columnUVGCat.MaxLength = 2;
                this.columnBVGCode.MaxLength = 5;
                this.columnKTGCode.MaxLength = 5;
                this.columnUVGZCode1.MaxLength = 5;
                this.columnUVGZCode2.MaxLength = 5;
                this.columnWithHoldCat.MaxLength = 5;
                this.columnWithHoldCode.MaxLength = 20;
                this.columnWorkingCanton.MaxLength = 2;
                this.columnWorkplaceCity.MaxLength = 60;
                this.columnWorkplaceZip.MaxLength = 10;
                this.columnResidenceCanton.MaxLength = 2;
                this.columnResidenceZip.MaxLength = 10;
                this.columnResidenceCity.MaxLength = 60;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesMutationsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesMutationsRow);
            }
        }

        /// <summary>The EmployeesWageTypes table.</summary>
        [Serializable]
        public partial class EmployeesWageTypesDataTable : DataTable, IEnumerable
        {
            private DataColumn columnEmployeeID;
            private DataColumn columnWageTypeID;
            private DataColumn columnPeriod;
            private DataColumn columnQuantity;
            private DataColumn columnBase;
            private DataColumn columnToPrint;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EmployeesWageTypesDataTable()
            {
                this.TableName = "EmployeesWageTypes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EmployeesWageTypesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }

            public DataColumn WageTypeIDColumn { get { return this.columnWageTypeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn QuantityColumn { get { return this.columnQuantity; } }

            public DataColumn BaseColumn { get { return this.columnBase; } }

            public DataColumn ToPrintColumn { get { return this.columnToPrint; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EmployeesWageTypesRow this[int index]
            {
                get { return (EmployeesWageTypesRow)this.Rows[index]; }
            }

            public void AddEmployeesWageTypesRow(EmployeesWageTypesRow row)
            {
                this.Rows.Add(row);
            }

            public EmployeesWageTypesRow NewEmployeesWageTypesRow()
            {
                return (EmployeesWageTypesRow)this.NewRow();
            }

            public void RemoveEmployeesWageTypesRow(EmployeesWageTypesRow row)
            {
                this.Rows.Remove(row);
            }

            public EmployeesWageTypesRow FindByEmployeeIDWageTypeIDPeriod(int EmployeeID, int WageTypeID, string Period)
            {
                return (EmployeesWageTypesRow)this.Rows.Find(new object[] { EmployeeID, WageTypeID, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EmployeesWageTypesDataTable cln = (EmployeesWageTypesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesWageTypesDataTable();
            }

            internal void InitVars()
            {
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnWageTypeID = base.Columns["WageTypeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnBase = base.Columns["Base"];
                this.columnToPrint = base.Columns["ToPrint"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnWageTypeID = new DataColumn("WageTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnQuantity = new DataColumn("Quantity", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnBase = new DataColumn("Base", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBase);
                this.columnToPrint = new DataColumn("ToPrint", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnToPrint);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnEmployeeID, this.columnWageTypeID, this.columnPeriod }, true));
                this.columnEmployeeID.AllowDBNull = false;
                this.columnWageTypeID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnToPrint.DefaultValue = false;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesWageTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesWageTypesRow);
            }
        }

        /// <summary>The Entries table.</summary>
        [Serializable]
        public partial class EntriesDataTable : DataTable, IEnumerable
        {
            private DataColumn columnEmployeeID;
            private DataColumn columnWageTypeID;
            private DataColumn columnPeriod;
            private DataColumn columnSuffix;
            private DataColumn columnValuta;
            private DataColumn columnBookingDate;
            private DataColumn columnQuantity;
            private DataColumn columnBase;
            private DataColumn columnOperator;
            private DataColumn columnResult;
            private DataColumn columnMinMax;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EntriesDataTable()
            {
                this.TableName = "Entries";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EntriesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }

            public DataColumn WageTypeIDColumn { get { return this.columnWageTypeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn SuffixColumn { get { return this.columnSuffix; } }

            public DataColumn ValutaColumn { get { return this.columnValuta; } }

            public DataColumn BookingDateColumn { get { return this.columnBookingDate; } }

            public DataColumn QuantityColumn { get { return this.columnQuantity; } }

            public DataColumn BaseColumn { get { return this.columnBase; } }

            public DataColumn OperatorColumn { get { return this.columnOperator; } }

            public DataColumn ResultColumn { get { return this.columnResult; } }

            public DataColumn MinMaxColumn { get { return this.columnMinMax; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EntriesRow this[int index]
            {
                get { return (EntriesRow)this.Rows[index]; }
            }

            public void AddEntriesRow(EntriesRow row)
            {
                this.Rows.Add(row);
            }

            public EntriesRow NewEntriesRow()
            {
                return (EntriesRow)this.NewRow();
            }

            public void RemoveEntriesRow(EntriesRow row)
            {
                this.Rows.Remove(row);
            }

            public EntriesRow FindByEmployeeIDWageTypeIDPeriodSuffixValuta(int EmployeeID, int WageTypeID, string Period, int Suffix, System.DateTime Valuta)
            {
                return (EntriesRow)this.Rows.Find(new object[] { EmployeeID, WageTypeID, Period, Suffix, Valuta });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EntriesDataTable cln = (EntriesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EntriesDataTable();
            }

            internal void InitVars()
            {
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnWageTypeID = base.Columns["WageTypeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnSuffix = base.Columns["Suffix"];
                this.columnValuta = base.Columns["Valuta"];
                this.columnBookingDate = base.Columns["BookingDate"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnBase = base.Columns["Base"];
                this.columnOperator = base.Columns["Operator"];
                this.columnResult = base.Columns["Result"];
                this.columnMinMax = base.Columns["MinMax"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnWageTypeID = new DataColumn("WageTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnSuffix = new DataColumn("Suffix", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSuffix);
                this.columnValuta = new DataColumn("Valuta", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnValuta);
                this.columnBookingDate = new DataColumn("BookingDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnBookingDate);
                this.columnQuantity = new DataColumn("Quantity", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnBase = new DataColumn("Base", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBase);
                this.columnOperator = new DataColumn("Operator", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnResult = new DataColumn("Result", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnResult);
                this.columnMinMax = new DataColumn("MinMax", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinMax);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnEmployeeID, this.columnWageTypeID, this.columnPeriod, this.columnSuffix, this.columnValuta }, true));
                this.columnEmployeeID.AllowDBNull = false;
                this.columnWageTypeID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnSuffix.AllowDBNull = false;
                this.columnValuta.AllowDBNull = false;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EntriesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EntriesRow);
            }
        }

        /// <summary>The EntriesFinancialAccounting table.</summary>
        [Serializable]
        public partial class EntriesFinancialAccountingDataTable : DataTable, IEnumerable
        {
            private DataColumn columnLineID;
            private DataColumn columnPeriod;
            private DataColumn columnValuta;
            private DataColumn columnVoucherNumber;
            private DataColumn columnEmployeeId;
            private DataColumn columnEmployeeNumber;
            private DataColumn columnWageTypeId;
            private DataColumn columnWageTypeNumber;
            private DataColumn columnWageTypeDescription;
            private DataColumn columnDescription;
            private DataColumn columnDebit;
            private DataColumn columnCredit;
            private DataColumn columnCostCentreDebit;
            private DataColumn columnCostCentreCredit;
            private DataColumn columnAmount;
            private DataColumn columnBalance;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public EntriesFinancialAccountingDataTable()
            {
                this.TableName = "EntriesFinancialAccounting";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EntriesFinancialAccountingDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn LineIDColumn { get { return this.columnLineID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn ValutaColumn { get { return this.columnValuta; } }

            public DataColumn VoucherNumberColumn { get { return this.columnVoucherNumber; } }

            public DataColumn EmployeeIdColumn { get { return this.columnEmployeeId; } }

            public DataColumn EmployeeNumberColumn { get { return this.columnEmployeeNumber; } }

            public DataColumn WageTypeIdColumn { get { return this.columnWageTypeId; } }

            public DataColumn WageTypeNumberColumn { get { return this.columnWageTypeNumber; } }

            public DataColumn WageTypeDescriptionColumn { get { return this.columnWageTypeDescription; } }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public DataColumn DebitColumn { get { return this.columnDebit; } }

            public DataColumn CreditColumn { get { return this.columnCredit; } }

            public DataColumn CostCentreDebitColumn { get { return this.columnCostCentreDebit; } }

            public DataColumn CostCentreCreditColumn { get { return this.columnCostCentreCredit; } }

            public DataColumn AmountColumn { get { return this.columnAmount; } }

            public DataColumn BalanceColumn { get { return this.columnBalance; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EntriesFinancialAccountingRow this[int index]
            {
                get { return (EntriesFinancialAccountingRow)this.Rows[index]; }
            }

            public void AddEntriesFinancialAccountingRow(EntriesFinancialAccountingRow row)
            {
                this.Rows.Add(row);
            }

            public EntriesFinancialAccountingRow NewEntriesFinancialAccountingRow()
            {
                return (EntriesFinancialAccountingRow)this.NewRow();
            }

            public void RemoveEntriesFinancialAccountingRow(EntriesFinancialAccountingRow row)
            {
                this.Rows.Remove(row);
            }

            public EntriesFinancialAccountingRow FindByLineID(int LineID)
            {
                return (EntriesFinancialAccountingRow)this.Rows.Find(new object[] { LineID });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EntriesFinancialAccountingDataTable cln = (EntriesFinancialAccountingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EntriesFinancialAccountingDataTable();
            }

            internal void InitVars()
            {
                this.columnLineID = base.Columns["LineID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnValuta = base.Columns["Valuta"];
                this.columnVoucherNumber = base.Columns["VoucherNumber"];
                this.columnEmployeeId = base.Columns["EmployeeId"];
                this.columnEmployeeNumber = base.Columns["EmployeeNumber"];
                this.columnWageTypeId = base.Columns["WageTypeId"];
                this.columnWageTypeNumber = base.Columns["WageTypeNumber"];
                this.columnWageTypeDescription = base.Columns["WageTypeDescription"];
                this.columnDescription = base.Columns["Description"];
                this.columnDebit = base.Columns["Debit"];
                this.columnCredit = base.Columns["Credit"];
                this.columnCostCentreDebit = base.Columns["CostCentreDebit"];
                this.columnCostCentreCredit = base.Columns["CostCentreCredit"];
                this.columnAmount = base.Columns["Amount"];
                this.columnBalance = base.Columns["Balance"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnLineID = new DataColumn("LineID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLineID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnValuta = new DataColumn("Valuta", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnValuta);
                this.columnVoucherNumber = new DataColumn("VoucherNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnVoucherNumber);
                this.columnEmployeeId = new DataColumn("EmployeeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeId);
                this.columnEmployeeNumber = new DataColumn("EmployeeNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeNumber);
                this.columnWageTypeId = new DataColumn("WageTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeId);
                this.columnWageTypeNumber = new DataColumn("WageTypeNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeNumber);
                this.columnWageTypeDescription = new DataColumn("WageTypeDescription", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeDescription);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnDebit = new DataColumn("Debit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDebit);
                this.columnCredit = new DataColumn("Credit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCredit);
                this.columnCostCentreDebit = new DataColumn("CostCentreDebit", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCostCentreDebit);
                this.columnCostCentreCredit = new DataColumn("CostCentreCredit", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCostCentreCredit);
                this.columnAmount = new DataColumn("Amount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnBalance = new DataColumn("Balance", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBalance);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnLineID }, true));
                this.columnLineID.AutoIncrement = true;
                this.columnLineID.AutoIncrementSeed = -1;
                this.columnLineID.AutoIncrementStep = -1;
                this.columnLineID.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnVoucherNumber.MaxLength = 30;
                this.columnEmployeeNumber.MaxLength = 20;
                this.columnWageTypeNumber.MaxLength = 10;
                this.columnWageTypeDescription.MaxLength = 100;
                this.columnDescription.MaxLength = 200;
                this.columnDebit.MaxLength = 30;
                this.columnCredit.MaxLength = 30;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EntriesFinancialAccountingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EntriesFinancialAccountingRow);
            }
        }

        /// <summary>The Insurances table.</summary>
        [Serializable]
        public partial class InsurancesDataTable : DataTable, IEnumerable
        {
            private DataColumn columnInsuranceType;
            private DataColumn columnPeriod;
            private DataColumn columnCompanyName;
            private DataColumn columnAddressLine1;
            private DataColumn columnAddressLine2;
            private DataColumn columnPostalCode;
            private DataColumn columnCity;
            private DataColumn columnCustomerID;
            private DataColumn columnContractID;
            private DataColumn columnInsuranceID;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public InsurancesDataTable()
            {
                this.TableName = "Insurances";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected InsurancesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn InsuranceTypeColumn { get { return this.columnInsuranceType; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn CompanyNameColumn { get { return this.columnCompanyName; } }

            public DataColumn AddressLine1Column { get { return this.columnAddressLine1; } }

            public DataColumn AddressLine2Column { get { return this.columnAddressLine2; } }

            public DataColumn PostalCodeColumn { get { return this.columnPostalCode; } }

            public DataColumn CityColumn { get { return this.columnCity; } }

            public DataColumn CustomerIDColumn { get { return this.columnCustomerID; } }

            public DataColumn ContractIDColumn { get { return this.columnContractID; } }

            public DataColumn InsuranceIDColumn { get { return this.columnInsuranceID; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InsurancesRow this[int index]
            {
                get { return (InsurancesRow)this.Rows[index]; }
            }

            public void AddInsurancesRow(InsurancesRow row)
            {
                this.Rows.Add(row);
            }

            public InsurancesRow NewInsurancesRow()
            {
                return (InsurancesRow)this.NewRow();
            }

            public void RemoveInsurancesRow(InsurancesRow row)
            {
                this.Rows.Remove(row);
            }

            public InsurancesRow FindByInsuranceTypePeriod(string InsuranceType, string Period)
            {
                return (InsurancesRow)this.Rows.Find(new object[] { InsuranceType, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                InsurancesDataTable cln = (InsurancesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InsurancesDataTable();
            }

            internal void InitVars()
            {
                this.columnInsuranceType = base.Columns["InsuranceType"];
                this.columnPeriod = base.Columns["Period"];
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnAddressLine1 = base.Columns["AddressLine1"];
                this.columnAddressLine2 = base.Columns["AddressLine2"];
                this.columnPostalCode = base.Columns["PostalCode"];
                this.columnCity = base.Columns["City"];
                this.columnCustomerID = base.Columns["CustomerID"];
                this.columnContractID = base.Columns["ContractID"];
                this.columnInsuranceID = base.Columns["InsuranceID"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnInsuranceType = new DataColumn("InsuranceType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInsuranceType);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnCompanyName = new DataColumn("CompanyName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnAddressLine1 = new DataColumn("AddressLine1", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddressLine1);
                this.columnAddressLine2 = new DataColumn("AddressLine2", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddressLine2);
                this.columnPostalCode = new DataColumn("PostalCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPostalCode);
                this.columnCity = new DataColumn("City", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnCustomerID = new DataColumn("CustomerID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnContractID = new DataColumn("ContractID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnContractID);
                this.columnInsuranceID = new DataColumn("InsuranceID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInsuranceID);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnInsuranceType, this.columnPeriod }, true));
                this.columnInsuranceType.AllowDBNull = false;
                this.columnInsuranceType.MaxLength = 20;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnCompanyName.MaxLength = 100;
                this.columnAddressLine1.MaxLength = 100;
                this.columnAddressLine2.MaxLength = 100;
                this.columnPostalCode.MaxLength = 10;
                this.columnCity.MaxLength = 60;
                this.columnCustomerID.MaxLength = 30;
                this.columnContractID.MaxLength = 30;
                this.columnInsuranceID.MaxLength = 30;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InsurancesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InsurancesRow);
            }
        }

        /// <summary>The ReportTemplates table.</summary>
        [Serializable]
        public partial class ReportTemplatesDataTable : DataTable, IEnumerable
        {
            private DataColumn columnName;
            private DataColumn columnPeriod;
            private DataColumn columnReport;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public ReportTemplatesDataTable()
            {
                this.TableName = "ReportTemplates";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected ReportTemplatesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn NameColumn { get { return this.columnName; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn ReportColumn { get { return this.columnReport; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReportTemplatesRow this[int index]
            {
                get { return (ReportTemplatesRow)this.Rows[index]; }
            }

            public void AddReportTemplatesRow(ReportTemplatesRow row)
            {
                this.Rows.Add(row);
            }

            public ReportTemplatesRow NewReportTemplatesRow()
            {
                return (ReportTemplatesRow)this.NewRow();
            }

            public void RemoveReportTemplatesRow(ReportTemplatesRow row)
            {
                this.Rows.Remove(row);
            }

            public ReportTemplatesRow FindByNamePeriod(string Name, string Period)
            {
                return (ReportTemplatesRow)this.Rows.Find(new object[] { Name, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                ReportTemplatesDataTable cln = (ReportTemplatesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReportTemplatesDataTable();
            }

            internal void InitVars()
            {
                this.columnName = base.Columns["Name"];
                this.columnPeriod = base.Columns["Period"];
                this.columnReport = base.Columns["Report"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnReport = new DataColumn("Report", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnReport);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnName, this.columnPeriod }, true));
                this.columnName.AllowDBNull = false;
                this.columnName.MaxLength = 50;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportTemplatesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReportTemplatesRow);
            }
        }

        /// <summary>The Texts table.</summary>
        [Serializable]
        public partial class TextsDataTable : DataTable, IEnumerable
        {
            private DataColumn columnPostingDate;
            private DataColumn columnPeriod;
            private DataColumn columnTextType;
            private DataColumn columnFieldText;
            private DataColumn columnField1;
            private DataColumn columnField2;
            private DataColumn columnField3;
            private DataColumn columnField4;
            private DataColumn columnField5;
            private DataColumn columnField6;
            private DataColumn columnField7;
            private DataColumn columnField8;
            private DataColumn columnField9;
            private DataColumn columnField10;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public TextsDataTable()
            {
                this.TableName = "Texts";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected TextsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn PostingDateColumn { get { return this.columnPostingDate; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn TextTypeColumn { get { return this.columnTextType; } }

            public DataColumn FieldTextColumn { get { return this.columnFieldText; } }

            public DataColumn Field1Column { get { return this.columnField1; } }

            public DataColumn Field2Column { get { return this.columnField2; } }

            public DataColumn Field3Column { get { return this.columnField3; } }

            public DataColumn Field4Column { get { return this.columnField4; } }

            public DataColumn Field5Column { get { return this.columnField5; } }

            public DataColumn Field6Column { get { return this.columnField6; } }

            public DataColumn Field7Column { get { return this.columnField7; } }

            public DataColumn Field8Column { get { return this.columnField8; } }

            public DataColumn Field9Column { get { return this.columnField9; } }

            public DataColumn Field10Column { get { return this.columnField10; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public TextsRow this[int index]
            {
                get { return (TextsRow)this.Rows[index]; }
            }

            public void AddTextsRow(TextsRow row)
            {
                this.Rows.Add(row);
            }

            public TextsRow NewTextsRow()
            {
                return (TextsRow)this.NewRow();
            }

            public void RemoveTextsRow(TextsRow row)
            {
                this.Rows.Remove(row);
            }

            public TextsRow FindByPostingDatePeriodTextType(System.DateTime PostingDate, string Period, string TextType)
            {
                return (TextsRow)this.Rows.Find(new object[] { PostingDate, Period, TextType });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                TextsDataTable cln = (TextsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new TextsDataTable();
            }

            internal void InitVars()
            {
                this.columnPostingDate = base.Columns["PostingDate"];
                this.columnPeriod = base.Columns["Period"];
                this.columnTextType = base.Columns["TextType"];
                this.columnFieldText = base.Columns["FieldText"];
                this.columnField1 = base.Columns["Field1"];
                this.columnField2 = base.Columns["Field2"];
                this.columnField3 = base.Columns["Field3"];
                this.columnField4 = base.Columns["Field4"];
                this.columnField5 = base.Columns["Field5"];
                this.columnField6 = base.Columns["Field6"];
                this.columnField7 = base.Columns["Field7"];
                this.columnField8 = base.Columns["Field8"];
                this.columnField9 = base.Columns["Field9"];
                this.columnField10 = base.Columns["Field10"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnPostingDate = new DataColumn("PostingDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnPostingDate);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnTextType = new DataColumn("TextType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTextType);
                this.columnFieldText = new DataColumn("FieldText", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFieldText);
                this.columnField1 = new DataColumn("Field1", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField1);
                this.columnField2 = new DataColumn("Field2", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField2);
                this.columnField3 = new DataColumn("Field3", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField3);
                this.columnField4 = new DataColumn("Field4", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField4);
                this.columnField5 = new DataColumn("Field5", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField5);
                this.columnField6 = new DataColumn("Field6", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField6);
                this.columnField7 = new DataColumn("Field7", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField7);
                this.columnField8 = new DataColumn("Field8", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField8);
                this.columnField9 = new DataColumn("Field9", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField9);
                this.columnField10 = new DataColumn("Field10", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnField10);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnPostingDate, this.columnPeriod, this.columnTextType }, true));
                this.columnPostingDate.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnTextType.AllowDBNull = false;
                this.columnTextType.MaxLength = 20;
                this.columnField1.MaxLength = 200;
                this.columnField2.MaxLength = 200;
                this.columnField3.MaxLength = 200;
                this.columnField4.MaxLength = 200;
                this.columnField5.MaxLength = 200;
                this.columnField6.MaxLength = 200;
                this.columnField7.MaxLength = 200;
                this.columnField8.MaxLength = 200;
                this.columnField9.MaxLength = 200;
                this.columnField10.MaxLength = 200;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TextsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TextsRow);
            }
        }

        /// <summary>The WageTypeCumulations table.</summary>
        [Serializable]
        public partial class WageTypeCumulationsDataTable : DataTable, IEnumerable
        {
            private DataColumn columnWageTypeID;
            private DataColumn columnPeriod;
            private DataColumn columnCumulative;
            private DataColumn columnWageTypeNumber;
            private DataColumn columnDescription;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public WageTypeCumulationsDataTable()
            {
                this.TableName = "WageTypeCumulations";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected WageTypeCumulationsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn WageTypeIDColumn { get { return this.columnWageTypeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn CumulativeColumn { get { return this.columnCumulative; } }

            public DataColumn WageTypeNumberColumn { get { return this.columnWageTypeNumber; } }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public WageTypeCumulationsRow this[int index]
            {
                get { return (WageTypeCumulationsRow)this.Rows[index]; }
            }

            public void AddWageTypeCumulationsRow(WageTypeCumulationsRow row)
            {
                this.Rows.Add(row);
            }

            public WageTypeCumulationsRow NewWageTypeCumulationsRow()
            {
                return (WageTypeCumulationsRow)this.NewRow();
            }

            public void RemoveWageTypeCumulationsRow(WageTypeCumulationsRow row)
            {
                this.Rows.Remove(row);
            }

            public WageTypeCumulationsRow FindByWageTypeIDPeriodCumulative(int WageTypeID, string Period, int Cumulative)
            {
                return (WageTypeCumulationsRow)this.Rows.Find(new object[] { WageTypeID, Period, Cumulative });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                WageTypeCumulationsDataTable cln = (WageTypeCumulationsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new WageTypeCumulationsDataTable();
            }

            internal void InitVars()
            {
                this.columnWageTypeID = base.Columns["WageTypeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnCumulative = base.Columns["Cumulative"];
                this.columnWageTypeNumber = base.Columns["WageTypeNumber"];
                this.columnDescription = base.Columns["Description"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnWageTypeID = new DataColumn("WageTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnCumulative = new DataColumn("Cumulative", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCumulative);
                this.columnWageTypeNumber = new DataColumn("WageTypeNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeNumber);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnWageTypeID, this.columnPeriod, this.columnCumulative }, true));
                this.columnWageTypeID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnCumulative.AllowDBNull = false;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WageTypeCumulationsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(WageTypeCumulationsRow);
            }
        }

        /// <summary>The WageTypes table.</summary>
        [Serializable]
        public partial class WageTypesDataTable : DataTable, IEnumerable
        {
            private DataColumn columnWageTypeID;
            private DataColumn columnPeriod;
            private DataColumn columnWageTypeNumber;
            private DataColumn columnDescription;
            private DataColumn columnExplanationNote;
            private DataColumn columnClassification;
            private DataColumn columnInsuranceCategory;
            private DataColumn columnStatisticCategory;
            private DataColumn columnWageCertificate;
            private DataColumn columnSignNumber;
            private DataColumn columnSignBase;
            private DataColumn columnOperator;
            private DataColumn columnMin;
            private DataColumn columnMax;
            private DataColumn columnBaseWageType;
            private DataColumn columnDebit;
            private DataColumn columnCredit;
            private DataColumn columnCostCenter;
            private DataColumn columnCostDebit;
            private DataColumn columnRound;
            private DataColumn columnProRata;
            private DataColumn columnResetWT;
            private DataColumn columnAuxiliaryWT;
            private DataColumn columnEmptyLines;
            private DataColumn columnPrintWT;
            private DataColumn columnPrintOnReports;
            private DataColumn columnPrintNumber;
            private DataColumn columnPrintDescription;
            private DataColumn columnPrintBase;
            private DataColumn columnPrintSignNumber;
            private DataColumn columnPrintSignBase;
            private DataColumn columnPrintOperator;
            private DataColumn columnPrintResult;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;
            private DataColumn columnDisplayValue;

            public WageTypesDataTable()
            {
                this.TableName = "WageTypes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected WageTypesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn WageTypeIDColumn { get { return this.columnWageTypeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn WageTypeNumberColumn { get { return this.columnWageTypeNumber; } }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public DataColumn ExplanationNoteColumn { get { return this.columnExplanationNote; } }

            public DataColumn ClassificationColumn { get { return this.columnClassification; } }

            public DataColumn InsuranceCategoryColumn { get { return this.columnInsuranceCategory; } }

            public DataColumn StatisticCategoryColumn { get { return this.columnStatisticCategory; } }

            public DataColumn WageCertificateColumn { get { return this.columnWageCertificate; } }

            public DataColumn SignNumberColumn { get { return this.columnSignNumber; } }

            public DataColumn SignBaseColumn { get { return this.columnSignBase; } }

            public DataColumn OperatorColumn { get { return this.columnOperator; } }

            public DataColumn MinColumn { get { return this.columnMin; } }

            public DataColumn MaxColumn { get { return this.columnMax; } }

            public DataColumn BaseWageTypeColumn { get { return this.columnBaseWageType; } }

            public DataColumn DebitColumn { get { return this.columnDebit; } }

            public DataColumn CreditColumn { get { return this.columnCredit; } }

            public DataColumn CostCenterColumn { get { return this.columnCostCenter; } }

            public DataColumn CostDebitColumn { get { return this.columnCostDebit; } }

            public DataColumn RoundColumn { get { return this.columnRound; } }

            public DataColumn ProRataColumn { get { return this.columnProRata; } }

            public DataColumn ResetWTColumn { get { return this.columnResetWT; } }

            public DataColumn AuxiliaryWTColumn { get { return this.columnAuxiliaryWT; } }

            public DataColumn EmptyLinesColumn { get { return this.columnEmptyLines; } }

            public DataColumn PrintWTColumn { get { return this.columnPrintWT; } }

            public DataColumn PrintOnReportsColumn { get { return this.columnPrintOnReports; } }

            public DataColumn PrintNumberColumn { get { return this.columnPrintNumber; } }

            public DataColumn PrintDescriptionColumn { get { return this.columnPrintDescription; } }

            public DataColumn PrintBaseColumn { get { return this.columnPrintBase; } }

            public DataColumn PrintSignNumberColumn { get { return this.columnPrintSignNumber; } }

            public DataColumn PrintSignBaseColumn { get { return this.columnPrintSignBase; } }

            public DataColumn PrintOperatorColumn { get { return this.columnPrintOperator; } }

            public DataColumn PrintResultColumn { get { return this.columnPrintResult; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public DataColumn DisplayValueColumn { get { return this.columnDisplayValue; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public WageTypesRow this[int index]
            {
                get { return (WageTypesRow)this.Rows[index]; }
            }

            public void AddWageTypesRow(WageTypesRow row)
            {
                this.Rows.Add(row);
            }

            public WageTypesRow NewWageTypesRow()
            {
                return (WageTypesRow)this.NewRow();
            }

            public void RemoveWageTypesRow(WageTypesRow row)
            {
                this.Rows.Remove(row);
            }

            public WageTypesRow FindByWageTypeIDPeriod(int WageTypeID, string Period)
            {
                return (WageTypesRow)this.Rows.Find(new object[] { WageTypeID, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                WageTypesDataTable cln = (WageTypesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new WageTypesDataTable();
            }

            internal void InitVars()
            {
                this.columnWageTypeID = base.Columns["WageTypeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnWageTypeNumber = base.Columns["WageTypeNumber"];
                this.columnDescription = base.Columns["Description"];
                this.columnExplanationNote = base.Columns["ExplanationNote"];
                this.columnClassification = base.Columns["Classification"];
                this.columnInsuranceCategory = base.Columns["InsuranceCategory"];
                this.columnStatisticCategory = base.Columns["StatisticCategory"];
                this.columnWageCertificate = base.Columns["WageCertificate"];
                this.columnSignNumber = base.Columns["SignNumber"];
                this.columnSignBase = base.Columns["SignBase"];
                this.columnOperator = base.Columns["Operator"];
                this.columnMin = base.Columns["Min"];
                this.columnMax = base.Columns["Max"];
                this.columnBaseWageType = base.Columns["BaseWageType"];
                this.columnDebit = base.Columns["Debit"];
                this.columnCredit = base.Columns["Credit"];
                this.columnCostCenter = base.Columns["CostCenter"];
                this.columnCostDebit = base.Columns["CostDebit"];
                this.columnRound = base.Columns["Round"];
                this.columnProRata = base.Columns["ProRata"];
                this.columnResetWT = base.Columns["ResetWT"];
                this.columnAuxiliaryWT = base.Columns["AuxiliaryWT"];
                this.columnEmptyLines = base.Columns["EmptyLines"];
                this.columnPrintWT = base.Columns["PrintWT"];
                this.columnPrintOnReports = base.Columns["PrintOnReports"];
                this.columnPrintNumber = base.Columns["PrintNumber"];
                this.columnPrintDescription = base.Columns["PrintDescription"];
                this.columnPrintBase = base.Columns["PrintBase"];
                this.columnPrintSignNumber = base.Columns["PrintSignNumber"];
                this.columnPrintSignBase = base.Columns["PrintSignBase"];
                this.columnPrintOperator = base.Columns["PrintOperator"];
                this.columnPrintResult = base.Columns["PrintResult"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
                this.columnDisplayValue = base.Columns["DisplayValue"];
            }

            private void InitClass()
            {
                this.columnWageTypeID = new DataColumn("WageTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnWageTypeNumber = new DataColumn("WageTypeNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeNumber);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnExplanationNote = new DataColumn("ExplanationNote", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExplanationNote);
                this.columnClassification = new DataColumn("Classification", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClassification);
                this.columnInsuranceCategory = new DataColumn("InsuranceCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInsuranceCategory);
                this.columnStatisticCategory = new DataColumn("StatisticCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStatisticCategory);
                this.columnWageCertificate = new DataColumn("WageCertificate", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWageCertificate);
                this.columnSignNumber = new DataColumn("SignNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSignNumber);
                this.columnSignBase = new DataColumn("SignBase", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSignBase);
                this.columnOperator = new DataColumn("Operator", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnMin = new DataColumn("Min", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMin);
                this.columnMax = new DataColumn("Max", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMax);
                this.columnBaseWageType = new DataColumn("BaseWageType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBaseWageType);
                this.columnDebit = new DataColumn("Debit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDebit);
                this.columnCredit = new DataColumn("Credit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCredit);
                this.columnCostCenter = new DataColumn("CostCenter", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCostCenter);
                this.columnCostDebit = new DataColumn("CostDebit", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCostDebit);
                this.columnRound = new DataColumn("Round", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnRound);
                this.columnProRata = new DataColumn("ProRata", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnProRata);
                this.columnResetWT = new DataColumn("ResetWT", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnResetWT);
                this.columnAuxiliaryWT = new DataColumn("AuxiliaryWT", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnAuxiliaryWT);
                this.columnEmptyLines = new DataColumn("EmptyLines", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmptyLines);
                this.columnPrintWT = new DataColumn("PrintWT", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintWT);
                this.columnPrintOnReports = new DataColumn("PrintOnReports", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintOnReports);
                this.columnPrintNumber = new DataColumn("PrintNumber", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintNumber);
                this.columnPrintDescription = new DataColumn("PrintDescription", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintDescription);
                this.columnPrintBase = new DataColumn("PrintBase", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintBase);
                this.columnPrintSignNumber = new DataColumn("PrintSignNumber", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintSignNumber);
                this.columnPrintSignBase = new DataColumn("PrintSignBase", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintSignBase);
                this.columnPrintOperator = new DataColumn("PrintOperator", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintOperator);
                this.columnPrintResult = new DataColumn("PrintResult", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintResult);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnDisplayValue = new DataColumn("DisplayValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDisplayValue);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnWageTypeID, this.columnPeriod }, true));
                this.columnWageTypeID.AutoIncrement = true;
                this.columnWageTypeID.AutoIncrementSeed = -1;
                this.columnWageTypeID.AutoIncrementStep = -1;
                this.columnWageTypeID.AllowDBNull = false;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnWageTypeNumber.MaxLength = 5;
                this.columnDescription.MaxLength = 100;
                this.columnClassification.MaxLength = 5;
                this.columnInsuranceCategory.MaxLength = 10;
                this.columnStatisticCategory.MaxLength = 10;
                this.columnWageCertificate.MaxLength = 10;
                this.columnSignNumber.MaxLength = 1;
                this.columnSignBase.MaxLength = 1;
                this.columnDebit.MaxLength = 30;
                this.columnCredit.MaxLength = 30;
                this.columnCostDebit.DefaultValue = false;
                this.columnRound.DefaultValue = false;
                this.columnProRata.DefaultValue = false;
                this.columnResetWT.DefaultValue = false;
                this.columnAuxiliaryWT.DefaultValue = false;
                this.columnPrintWT.DefaultValue = false;
                this.columnPrintOnReports.DefaultValue = false;
                this.columnPrintNumber.DefaultValue = false;
                this.columnPrintDescription.DefaultValue = false;
                this.columnPrintBase.DefaultValue = false;
                this.columnPrintSignNumber.DefaultValue = false;
                this.columnPrintSignBase.DefaultValue = false;
                this.columnPrintOperator.DefaultValue = false;
                this.columnPrintResult.DefaultValue = false;
                this.columnUserID.MaxLength = 20;
                this.columnDisplayValue.ReadOnly = true;
                this.columnDisplayValue.Expression = "ISNULL(WageTypeNumber, '') + ' ' + ISNULL(Description, '')";
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WageTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(WageTypesRow);
            }
        }

        /// <summary>The WithHoldTaxes table.</summary>
        [Serializable]
        public partial class WithHoldTaxesDataTable : DataTable, IEnumerable
        {
            private DataColumn columnTaxCode;
            private DataColumn columnPeriod;
            private DataColumn columnMonthlyLimit;
            private DataColumn columnCantonID;
            private DataColumn columnTaxPercentage;

            public WithHoldTaxesDataTable()
            {
                this.TableName = "WithHoldTaxes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected WithHoldTaxesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn TaxCodeColumn { get { return this.columnTaxCode; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn MonthlyLimitColumn { get { return this.columnMonthlyLimit; } }

            public DataColumn CantonIDColumn { get { return this.columnCantonID; } }

            public DataColumn TaxPercentageColumn { get { return this.columnTaxPercentage; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public WithHoldTaxesRow this[int index]
            {
                get { return (WithHoldTaxesRow)this.Rows[index]; }
            }

            public void AddWithHoldTaxesRow(WithHoldTaxesRow row)
            {
                this.Rows.Add(row);
            }

            public WithHoldTaxesRow NewWithHoldTaxesRow()
            {
                return (WithHoldTaxesRow)this.NewRow();
            }

            public void RemoveWithHoldTaxesRow(WithHoldTaxesRow row)
            {
                this.Rows.Remove(row);
            }

            public WithHoldTaxesRow FindByTaxCodePeriodMonthlyLimit(string TaxCode, string Period, decimal MonthlyLimit)
            {
                return (WithHoldTaxesRow)this.Rows.Find(new object[] { TaxCode, Period, MonthlyLimit });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                WithHoldTaxesDataTable cln = (WithHoldTaxesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new WithHoldTaxesDataTable();
            }

            internal void InitVars()
            {
                this.columnTaxCode = base.Columns["TaxCode"];
                this.columnPeriod = base.Columns["Period"];
                this.columnMonthlyLimit = base.Columns["MonthlyLimit"];
                this.columnCantonID = base.Columns["CantonID"];
                this.columnTaxPercentage = base.Columns["TaxPercentage"];
            }

            private void InitClass()
            {
                this.columnTaxCode = new DataColumn("TaxCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTaxCode);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnMonthlyLimit = new DataColumn("MonthlyLimit", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMonthlyLimit);
                this.columnCantonID = new DataColumn("CantonID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCantonID);
                this.columnTaxPercentage = new DataColumn("TaxPercentage", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnTaxPercentage);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnTaxCode, this.columnPeriod, this.columnMonthlyLimit }, true));
                this.columnTaxCode.AllowDBNull = false;
                this.columnTaxCode.MaxLength = 20;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnMonthlyLimit.AllowDBNull = false;
                this.columnCantonID.MaxLength = 2;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WithHoldTaxesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(WithHoldTaxesRow);
            }
        }

        /// <summary>The WithholdStatus table.</summary>
        [Serializable]
        public partial class WithholdStatusDataTable : DataTable, IEnumerable
        {
            private DataColumn columnCantonID;
            private DataColumn columnPeriod;
            private DataColumn columnCantonName;
            private DataColumn columnIssueDate;
            private DataColumn columnCommission1;
            private DataColumn columnCommission2;
            private DataColumn columnMinValue1;
            private DataColumn columnMinValue2;
            private DataColumn columnMaxValue1;
            private DataColumn columnMaxValue2;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public WithholdStatusDataTable()
            {
                this.TableName = "WithholdStatus";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected WithholdStatusDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn CantonIDColumn { get { return this.columnCantonID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn CantonNameColumn { get { return this.columnCantonName; } }

            public DataColumn IssueDateColumn { get { return this.columnIssueDate; } }

            public DataColumn Commission1Column { get { return this.columnCommission1; } }

            public DataColumn Commission2Column { get { return this.columnCommission2; } }

            public DataColumn MinValue1Column { get { return this.columnMinValue1; } }

            public DataColumn MinValue2Column { get { return this.columnMinValue2; } }

            public DataColumn MaxValue1Column { get { return this.columnMaxValue1; } }

            public DataColumn MaxValue2Column { get { return this.columnMaxValue2; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public WithholdStatusRow this[int index]
            {
                get { return (WithholdStatusRow)this.Rows[index]; }
            }

            public void AddWithholdStatusRow(WithholdStatusRow row)
            {
                this.Rows.Add(row);
            }

            public WithholdStatusRow NewWithholdStatusRow()
            {
                return (WithholdStatusRow)this.NewRow();
            }

            public void RemoveWithholdStatusRow(WithholdStatusRow row)
            {
                this.Rows.Remove(row);
            }

            public WithholdStatusRow FindByCantonIDPeriod(string CantonID, string Period)
            {
                return (WithholdStatusRow)this.Rows.Find(new object[] { CantonID, Period });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                WithholdStatusDataTable cln = (WithholdStatusDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new WithholdStatusDataTable();
            }

            internal void InitVars()
            {
                this.columnCantonID = base.Columns["CantonID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnCantonName = base.Columns["CantonName"];
                this.columnIssueDate = base.Columns["IssueDate"];
                this.columnCommission1 = base.Columns["Commission1"];
                this.columnCommission2 = base.Columns["Commission2"];
                this.columnMinValue1 = base.Columns["MinValue1"];
                this.columnMinValue2 = base.Columns["MinValue2"];
                this.columnMaxValue1 = base.Columns["MaxValue1"];
                this.columnMaxValue2 = base.Columns["MaxValue2"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnCantonID = new DataColumn("CantonID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCantonID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnCantonName = new DataColumn("CantonName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCantonName);
                this.columnIssueDate = new DataColumn("IssueDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnIssueDate);
                this.columnCommission1 = new DataColumn("Commission1", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnCommission1);
                this.columnCommission2 = new DataColumn("Commission2", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnCommission2);
                this.columnMinValue1 = new DataColumn("MinValue1", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinValue1);
                this.columnMinValue2 = new DataColumn("MinValue2", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinValue2);
                this.columnMaxValue1 = new DataColumn("MaxValue1", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMaxValue1);
                this.columnMaxValue2 = new DataColumn("MaxValue2", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMaxValue2);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnCantonID, this.columnPeriod }, true));
                this.columnCantonID.AllowDBNull = false;
                this.columnCantonID.MaxLength = 2;
                this.columnPeriod.AllowDBNull = false;
                this.columnPeriod.MaxLength = 12;
                this.columnCantonName.MaxLength = 60;
                this.columnUserID.MaxLength = 20;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WithholdStatusRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(WithholdStatusRow);
            }
        }

        /// <summary>The WorkingTable table.</summary>
        [Serializable]
        public partial class WorkingTableDataTable : DataTable, IEnumerable
        {
            private DataColumn columnDescription;
            private DataColumn columnValue;

            public WorkingTableDataTable()
            {
                this.TableName = "WorkingTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected WorkingTableDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public DataColumn ValueColumn { get { return this.columnValue; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public WorkingTableRow this[int index]
            {
                get { return (WorkingTableRow)this.Rows[index]; }
            }

            public void AddWorkingTableRow(WorkingTableRow row)
            {
                this.Rows.Add(row);
            }

            public WorkingTableRow NewWorkingTableRow()
            {
                return (WorkingTableRow)this.NewRow();
            }

            public void RemoveWorkingTableRow(WorkingTableRow row)
            {
                this.Rows.Remove(row);
            }

            public WorkingTableRow FindByDescription(string Description)
            {
                return (WorkingTableRow)this.Rows.Find(new object[] { Description });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                WorkingTableDataTable cln = (WorkingTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new WorkingTableDataTable();
            }

            internal void InitVars()
            {
                this.columnDescription = base.Columns["Description"];
                this.columnValue = base.Columns["Value"];
            }

            private void InitClass()
            {
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnDescription }, true));
                this.columnDescription.AllowDBNull = false;
                this.columnDescription.MaxLength = 100;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WorkingTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(WorkingTableRow);
            }
        }

        /// <summary>The Creation table.</summary>
        [Serializable]
        public partial class CreationDataTable : DataTable, IEnumerable
        {
            private DataColumn columnEmployeeId;
            private DataColumn columnWageTypeID;
            private DataColumn columnPeriod;
            private DataColumn columnSuffix;
            private DataColumn columnValuta;
            private DataColumn columnBookingDate;
            private DataColumn columnWageTypeNumber;
            private DataColumn columnDescription;
            private DataColumn columnExplanationNote;
            private DataColumn columnClassification;
            private DataColumn columnInsuranceCategory;
            private DataColumn columnStatisticCategory;
            private DataColumn columnWageCertificate;
            private DataColumn columnSignNumber;
            private DataColumn columnSignBase;
            private DataColumn columnBaseWageType;
            private DataColumn columnDebit;
            private DataColumn columnCredit;
            private DataColumn columnCostCenter;
            private DataColumn columnCostDebit;
            private DataColumn columnRound;
            private DataColumn columnProRata;
            private DataColumn columnResetWT;
            private DataColumn columnAuxiliaryWT;
            private DataColumn columnPrintWT;
            private DataColumn columnPrintOnReports;
            private DataColumn columnPrintDescription;
            private DataColumn columnQuantity;
            private DataColumn columnBase;
            private DataColumn columnOperator;
            private DataColumn columnResult;
            private DataColumn columnMinMax;
            private DataColumn columnMin;
            private DataColumn columnMax;
            private DataColumn columnMutationDate;
            private DataColumn columnUserID;

            public CreationDataTable()
            {
                this.TableName = "Creation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected CreationDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn EmployeeIdColumn { get { return this.columnEmployeeId; } }

            public DataColumn WageTypeIDColumn { get { return this.columnWageTypeID; } }

            public DataColumn PeriodColumn { get { return this.columnPeriod; } }

            public DataColumn SuffixColumn { get { return this.columnSuffix; } }

            public DataColumn ValutaColumn { get { return this.columnValuta; } }

            public DataColumn BookingDateColumn { get { return this.columnBookingDate; } }

            public DataColumn WageTypeNumberColumn { get { return this.columnWageTypeNumber; } }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public DataColumn ExplanationNoteColumn { get { return this.columnExplanationNote; } }

            public DataColumn ClassificationColumn { get { return this.columnClassification; } }

            public DataColumn InsuranceCategoryColumn { get { return this.columnInsuranceCategory; } }

            public DataColumn StatisticCategoryColumn { get { return this.columnStatisticCategory; } }

            public DataColumn WageCertificateColumn { get { return this.columnWageCertificate; } }

            public DataColumn SignNumberColumn { get { return this.columnSignNumber; } }

            public DataColumn SignBaseColumn { get { return this.columnSignBase; } }

            public DataColumn BaseWageTypeColumn { get { return this.columnBaseWageType; } }

            public DataColumn DebitColumn { get { return this.columnDebit; } }

            public DataColumn CreditColumn { get { return this.columnCredit; } }

            public DataColumn CostCenterColumn { get { return this.columnCostCenter; } }

            public DataColumn CostDebitColumn { get { return this.columnCostDebit; } }

            public DataColumn RoundColumn { get { return this.columnRound; } }

            public DataColumn ProRataColumn { get { return this.columnProRata; } }

            public DataColumn ResetWTColumn { get { return this.columnResetWT; } }

            public DataColumn AuxiliaryWTColumn { get { return this.columnAuxiliaryWT; } }

            public DataColumn PrintWTColumn { get { return this.columnPrintWT; } }

            public DataColumn PrintOnReportsColumn { get { return this.columnPrintOnReports; } }

            public DataColumn PrintDescriptionColumn { get { return this.columnPrintDescription; } }

            public DataColumn QuantityColumn { get { return this.columnQuantity; } }

            public DataColumn BaseColumn { get { return this.columnBase; } }

            public DataColumn OperatorColumn { get { return this.columnOperator; } }

            public DataColumn ResultColumn { get { return this.columnResult; } }

            public DataColumn MinMaxColumn { get { return this.columnMinMax; } }

            public DataColumn MinColumn { get { return this.columnMin; } }

            public DataColumn MaxColumn { get { return this.columnMax; } }

            public DataColumn MutationDateColumn { get { return this.columnMutationDate; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public CreationRow this[int index]
            {
                get { return (CreationRow)this.Rows[index]; }
            }

            public void AddCreationRow(CreationRow row)
            {
                this.Rows.Add(row);
            }

            public CreationRow NewCreationRow()
            {
                return (CreationRow)this.NewRow();
            }

            public void RemoveCreationRow(CreationRow row)
            {
                this.Rows.Remove(row);
            }

            public CreationRow FindByEmployeeIdWageTypeID(int EmployeeId, int WageTypeID)
            {
                return (CreationRow)this.Rows.Find(new object[] { EmployeeId, WageTypeID });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                CreationDataTable cln = (CreationDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CreationDataTable();
            }

            internal void InitVars()
            {
                this.columnEmployeeId = base.Columns["EmployeeId"];
                this.columnWageTypeID = base.Columns["WageTypeID"];
                this.columnPeriod = base.Columns["Period"];
                this.columnSuffix = base.Columns["Suffix"];
                this.columnValuta = base.Columns["Valuta"];
                this.columnBookingDate = base.Columns["BookingDate"];
                this.columnWageTypeNumber = base.Columns["WageTypeNumber"];
                this.columnDescription = base.Columns["Description"];
                this.columnExplanationNote = base.Columns["ExplanationNote"];
                this.columnClassification = base.Columns["Classification"];
                this.columnInsuranceCategory = base.Columns["InsuranceCategory"];
                this.columnStatisticCategory = base.Columns["StatisticCategory"];
                this.columnWageCertificate = base.Columns["WageCertificate"];
                this.columnSignNumber = base.Columns["SignNumber"];
                this.columnSignBase = base.Columns["SignBase"];
                this.columnBaseWageType = base.Columns["BaseWageType"];
                this.columnDebit = base.Columns["Debit"];
                this.columnCredit = base.Columns["Credit"];
                this.columnCostCenter = base.Columns["CostCenter"];
                this.columnCostDebit = base.Columns["CostDebit"];
                this.columnRound = base.Columns["Round"];
                this.columnProRata = base.Columns["ProRata"];
                this.columnResetWT = base.Columns["ResetWT"];
                this.columnAuxiliaryWT = base.Columns["AuxiliaryWT"];
                this.columnPrintWT = base.Columns["PrintWT"];
                this.columnPrintOnReports = base.Columns["PrintOnReports"];
                this.columnPrintDescription = base.Columns["PrintDescription"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnBase = base.Columns["Base"];
                this.columnOperator = base.Columns["Operator"];
                this.columnResult = base.Columns["Result"];
                this.columnMinMax = base.Columns["MinMax"];
                this.columnMin = base.Columns["Min"];
                this.columnMax = base.Columns["Max"];
                this.columnMutationDate = base.Columns["MutationDate"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnEmployeeId = new DataColumn("EmployeeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeId);
                this.columnWageTypeID = new DataColumn("WageTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeID);
                this.columnPeriod = new DataColumn("Period", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPeriod);
                this.columnSuffix = new DataColumn("Suffix", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSuffix);
                this.columnValuta = new DataColumn("Valuta", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnValuta);
                this.columnBookingDate = new DataColumn("BookingDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnBookingDate);
                this.columnWageTypeNumber = new DataColumn("WageTypeNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWageTypeNumber);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnExplanationNote = new DataColumn("ExplanationNote", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExplanationNote);
                this.columnClassification = new DataColumn("Classification", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClassification);
                this.columnInsuranceCategory = new DataColumn("InsuranceCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInsuranceCategory);
                this.columnStatisticCategory = new DataColumn("StatisticCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStatisticCategory);
                this.columnWageCertificate = new DataColumn("WageCertificate", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWageCertificate);
                this.columnSignNumber = new DataColumn("SignNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSignNumber);
                this.columnSignBase = new DataColumn("SignBase", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSignBase);
                this.columnBaseWageType = new DataColumn("BaseWageType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBaseWageType);
                this.columnDebit = new DataColumn("Debit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDebit);
                this.columnCredit = new DataColumn("Credit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCredit);
                this.columnCostCenter = new DataColumn("CostCenter", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCostCenter);
                this.columnCostDebit = new DataColumn("CostDebit", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCostDebit);
                this.columnRound = new DataColumn("Round", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnRound);
                this.columnProRata = new DataColumn("ProRata", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnProRata);
                this.columnResetWT = new DataColumn("ResetWT", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnResetWT);
                this.columnAuxiliaryWT = new DataColumn("AuxiliaryWT", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnAuxiliaryWT);
                this.columnPrintWT = new DataColumn("PrintWT", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintWT);
                this.columnPrintOnReports = new DataColumn("PrintOnReports", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintOnReports);
                this.columnPrintDescription = new DataColumn("PrintDescription", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrintDescription);
                this.columnQuantity = new DataColumn("Quantity", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnBase = new DataColumn("Base", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBase);
                this.columnOperator = new DataColumn("Operator", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnResult = new DataColumn("Result", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnResult);
                this.columnMinMax = new DataColumn("MinMax", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinMax);
                this.columnMin = new DataColumn("Min", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMin);
                this.columnMax = new DataColumn("Max", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMax);
                this.columnMutationDate = new DataColumn("MutationDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMutationDate);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnEmployeeId, this.columnWageTypeID }, true));
                this.columnEmployeeId.AllowDBNull = false;
                this.columnWageTypeID.AllowDBNull = false;
                this.columnCostDebit.DefaultValue = false;
                this.columnRound.DefaultValue = false;
                this.columnProRata.DefaultValue = false;
                this.columnResetWT.DefaultValue = false;
                this.columnAuxiliaryWT.DefaultValue = false;
                this.columnPrintWT.DefaultValue = false;
                this.columnPrintOnReports.DefaultValue = false;
                this.columnPrintDescription.DefaultValue = false;
                this.columnQuantity.DefaultValue = 0m;
                this.columnBase.DefaultValue = 0m;
                this.columnResult.DefaultValue = 0m;
                this.columnMinMax.DefaultValue = 0m;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CreationRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CreationRow);
            }
        }

        /// <summary>The EntriesToSend table.</summary>
        [Serializable]
        public partial class EntriesToSendDataTable : DataTable, IEnumerable
        {
            private DataColumn columnCredit;
            private DataColumn columnDebit;
            private DataColumn columnCostCenterCredit;
            private DataColumn columnCostCenterDebit;
            private DataColumn columnAmount;
            private DataColumn columnBalance;
            private DataColumn columnBookingText;
            private DataColumn columnLineVirtualyAdded;

            public EntriesToSendDataTable()
            {
                this.TableName = "EntriesToSend";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected EntriesToSendDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn CreditColumn { get { return this.columnCredit; } }

            public DataColumn DebitColumn { get { return this.columnDebit; } }

            public DataColumn CostCenterCreditColumn { get { return this.columnCostCenterCredit; } }

            public DataColumn CostCenterDebitColumn { get { return this.columnCostCenterDebit; } }

            public DataColumn AmountColumn { get { return this.columnAmount; } }

            public DataColumn BalanceColumn { get { return this.columnBalance; } }

            public DataColumn BookingTextColumn { get { return this.columnBookingText; } }

            public DataColumn LineVirtualyAddedColumn { get { return this.columnLineVirtualyAdded; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EntriesToSendRow this[int index]
            {
                get { return (EntriesToSendRow)this.Rows[index]; }
            }

            public void AddEntriesToSendRow(EntriesToSendRow row)
            {
                this.Rows.Add(row);
            }

            public EntriesToSendRow NewEntriesToSendRow()
            {
                return (EntriesToSendRow)this.NewRow();
            }

            public void RemoveEntriesToSendRow(EntriesToSendRow row)
            {
                this.Rows.Remove(row);
            }

            public EntriesToSendRow FindByCreditDebitCostCenterCreditCostCenterDebit(string Credit, string Debit, string CostCenterCredit, string CostCenterDebit)
            {
                return (EntriesToSendRow)this.Rows.Find(new object[] { Credit, Debit, CostCenterCredit, CostCenterDebit });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                EntriesToSendDataTable cln = (EntriesToSendDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EntriesToSendDataTable();
            }

            internal void InitVars()
            {
                this.columnCredit = base.Columns["Credit"];
                this.columnDebit = base.Columns["Debit"];
                this.columnCostCenterCredit = base.Columns["CostCenterCredit"];
                this.columnCostCenterDebit = base.Columns["CostCenterDebit"];
                this.columnAmount = base.Columns["Amount"];
                this.columnBalance = base.Columns["Balance"];
                this.columnBookingText = base.Columns["BookingText"];
                this.columnLineVirtualyAdded = base.Columns["LineVirtualyAdded"];
            }

            private void InitClass()
            {
                this.columnCredit = new DataColumn("Credit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCredit);
                this.columnDebit = new DataColumn("Debit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDebit);
                this.columnCostCenterCredit = new DataColumn("CostCenterCredit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCostCenterCredit);
                this.columnCostCenterDebit = new DataColumn("CostCenterDebit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCostCenterDebit);
                this.columnAmount = new DataColumn("Amount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnBalance = new DataColumn("Balance", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBalance);
                this.columnBookingText = new DataColumn("BookingText", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBookingText);
                this.columnLineVirtualyAdded = new DataColumn("LineVirtualyAdded", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLineVirtualyAdded);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnCredit, this.columnDebit, this.columnCostCenterCredit, this.columnCostCenterDebit }, true));
                this.columnCredit.AllowDBNull = false;
                this.columnDebit.AllowDBNull = false;
                this.columnCostCenterCredit.AllowDBNull = false;
                this.columnCostCenterDebit.AllowDBNull = false;
                this.columnLineVirtualyAdded.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EntriesToSendRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EntriesToSendRow);
            }
        }

        /// <summary>The ReportTranslations table.</summary>
        [Serializable]
        public partial class ReportTranslationsDataTable : DataTable, IEnumerable
        {
            private DataColumn columnFieldText;
            private DataColumn columnEN;
            private DataColumn columnDE;
            private DataColumn columnIT;
            private DataColumn columnFR;

            public ReportTranslationsDataTable()
            {
                this.TableName = "ReportTranslations";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected ReportTranslationsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn FieldTextColumn { get { return this.columnFieldText; } }

            public DataColumn ENColumn { get { return this.columnEN; } }

            public DataColumn DEColumn { get { return this.columnDE; } }

            public DataColumn ITColumn { get { return this.columnIT; } }

            public DataColumn FRColumn { get { return this.columnFR; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReportTranslationsRow this[int index]
            {
                get { return (ReportTranslationsRow)this.Rows[index]; }
            }

            public void AddReportTranslationsRow(ReportTranslationsRow row)
            {
                this.Rows.Add(row);
            }

            public ReportTranslationsRow NewReportTranslationsRow()
            {
                return (ReportTranslationsRow)this.NewRow();
            }

            public void RemoveReportTranslationsRow(ReportTranslationsRow row)
            {
                this.Rows.Remove(row);
            }

            public ReportTranslationsRow FindByFieldText(string FieldText)
            {
                return (ReportTranslationsRow)this.Rows.Find(new object[] { FieldText });
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                ReportTranslationsDataTable cln = (ReportTranslationsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReportTranslationsDataTable();
            }

            internal void InitVars()
            {
                this.columnFieldText = base.Columns["FieldText"];
                this.columnEN = base.Columns["EN"];
                this.columnDE = base.Columns["DE"];
                this.columnIT = base.Columns["IT"];
                this.columnFR = base.Columns["FR"];
            }

            private void InitClass()
            {
                this.columnFieldText = new DataColumn("FieldText", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFieldText);
                this.columnEN = new DataColumn("EN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEN);
                this.columnDE = new DataColumn("DE", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDE);
                this.columnIT = new DataColumn("IT", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIT);
                this.columnFR = new DataColumn("FR", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFR);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnFieldText }, true));
                this.columnFieldText.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportTranslationsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReportTranslationsRow);
            }
        }

        /// <summary>A row of the Bancs table.</summary>
        public partial class BancsRow : DataRow
        {
            private BancsDataTable tableBancs;

            internal BancsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableBancs = (BancsDataTable)this.Table;
            }

            public int BancID
            {
                get { return (int)GetTyped(this, this.tableBancs.BancIDColumn); }
                set { this[this.tableBancs.BancIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableBancs.PeriodColumn); }
                set { this[this.tableBancs.PeriodColumn] = value; }
            }

            public string Name
            {
                get { return (string)GetTyped(this, this.tableBancs.NameColumn); }
                set { this[this.tableBancs.NameColumn] = value; }
            }

            public string Address
            {
                get { return (string)GetTyped(this, this.tableBancs.AddressColumn); }
                set { this[this.tableBancs.AddressColumn] = value; }
            }

            public string PostalCode
            {
                get { return (string)GetTyped(this, this.tableBancs.PostalCodeColumn); }
                set { this[this.tableBancs.PostalCodeColumn] = value; }
            }

            public string City
            {
                get { return (string)GetTyped(this, this.tableBancs.CityColumn); }
                set { this[this.tableBancs.CityColumn] = value; }
            }

            public string IBAN
            {
                get { return (string)GetTyped(this, this.tableBancs.IBANColumn); }
                set { this[this.tableBancs.IBANColumn] = value; }
            }

            public string BIC
            {
                get { return (string)GetTyped(this, this.tableBancs.BICColumn); }
                set { this[this.tableBancs.BICColumn] = value; }
            }

            public bool ISO20022
            {
                get { return (bool)GetTyped(this, this.tableBancs.ISO20022Column); }
                set { this[this.tableBancs.ISO20022Column] = value; }
            }

            public string PostalAccount
            {
                get { return (string)GetTyped(this, this.tableBancs.PostalAccountColumn); }
                set { this[this.tableBancs.PostalAccountColumn] = value; }
            }

            public string PostalTax
            {
                get { return (string)GetTyped(this, this.tableBancs.PostalTaxColumn); }
                set { this[this.tableBancs.PostalTaxColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableBancs.MutationDateColumn); }
                set { this[this.tableBancs.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableBancs.UserIDColumn); }
                set { this[this.tableBancs.UserIDColumn] = value; }
            }

            public bool IsNameNull() { return this.IsNull(this.tableBancs.NameColumn); }

            public void SetNameNull() { this[this.tableBancs.NameColumn] = Convert.DBNull; }

            public bool IsAddressNull() { return this.IsNull(this.tableBancs.AddressColumn); }

            public void SetAddressNull() { this[this.tableBancs.AddressColumn] = Convert.DBNull; }

            public bool IsPostalCodeNull() { return this.IsNull(this.tableBancs.PostalCodeColumn); }

            public void SetPostalCodeNull() { this[this.tableBancs.PostalCodeColumn] = Convert.DBNull; }

            public bool IsCityNull() { return this.IsNull(this.tableBancs.CityColumn); }

            public void SetCityNull() { this[this.tableBancs.CityColumn] = Convert.DBNull; }

            public bool IsIBANNull() { return this.IsNull(this.tableBancs.IBANColumn); }

            public void SetIBANNull() { this[this.tableBancs.IBANColumn] = Convert.DBNull; }

            public bool IsBICNull() { return this.IsNull(this.tableBancs.BICColumn); }

            public void SetBICNull() { this[this.tableBancs.BICColumn] = Convert.DBNull; }

            public bool IsISO20022Null() { return this.IsNull(this.tableBancs.ISO20022Column); }

            public void SetISO20022Null() { this[this.tableBancs.ISO20022Column] = Convert.DBNull; }

            public bool IsPostalAccountNull() { return this.IsNull(this.tableBancs.PostalAccountColumn); }

            public void SetPostalAccountNull() { this[this.tableBancs.PostalAccountColumn] = Convert.DBNull; }

            public bool IsPostalTaxNull() { return this.IsNull(this.tableBancs.PostalTaxColumn); }

            public void SetPostalTaxNull() { this[this.tableBancs.PostalTaxColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableBancs.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableBancs.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableBancs.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableBancs.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the Brirelio table.</summary>
        public partial class BrirelioRow : DataRow
        {
            private BrirelioDataTable tableBrirelio;

            internal BrirelioRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableBrirelio = (BrirelioDataTable)this.Table;
            }

            public int RequestId
            {
                get { return (int)GetTyped(this, this.tableBrirelio.RequestIdColumn); }
                set { this[this.tableBrirelio.RequestIdColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableBrirelio.PeriodColumn); }
                set { this[this.tableBrirelio.PeriodColumn] = value; }
            }

            public System.DateTime FromDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableBrirelio.FromDateColumn); }
                set { this[this.tableBrirelio.FromDateColumn] = value; }
            }

            public System.DateTime ToDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableBrirelio.ToDateColumn); }
                set { this[this.tableBrirelio.ToDateColumn] = value; }
            }

            public System.DateTime TransmissionDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableBrirelio.TransmissionDateColumn); }
                set { this[this.tableBrirelio.TransmissionDateColumn] = value; }
            }

            public bool AcceptedState
            {
                get { return (bool)GetTyped(this, this.tableBrirelio.AcceptedStateColumn); }
                set { this[this.tableBrirelio.AcceptedStateColumn] = value; }
            }

            public string CompletedDomains
            {
                get { return (string)GetTyped(this, this.tableBrirelio.CompletedDomainsColumn); }
                set { this[this.tableBrirelio.CompletedDomainsColumn] = value; }
            }

            public string RequestFile
            {
                get { return (string)GetTyped(this, this.tableBrirelio.RequestFileColumn); }
                set { this[this.tableBrirelio.RequestFileColumn] = value; }
            }

            public string ResponseFile
            {
                get { return (string)GetTyped(this, this.tableBrirelio.ResponseFileColumn); }
                set { this[this.tableBrirelio.ResponseFileColumn] = value; }
            }

            public string ResponseID
            {
                get { return (string)GetTyped(this, this.tableBrirelio.ResponseIDColumn); }
                set { this[this.tableBrirelio.ResponseIDColumn] = value; }
            }

            public string SubstituteOf
            {
                get { return (string)GetTyped(this, this.tableBrirelio.SubstituteOfColumn); }
                set { this[this.tableBrirelio.SubstituteOfColumn] = value; }
            }

            public string SubstitutedBy
            {
                get { return (string)GetTyped(this, this.tableBrirelio.SubstitutedByColumn); }
                set { this[this.tableBrirelio.SubstitutedByColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableBrirelio.MutationDateColumn); }
                set { this[this.tableBrirelio.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableBrirelio.UserIDColumn); }
                set { this[this.tableBrirelio.UserIDColumn] = value; }
            }

            public bool IsFromDateNull() { return this.IsNull(this.tableBrirelio.FromDateColumn); }

            public void SetFromDateNull() { this[this.tableBrirelio.FromDateColumn] = Convert.DBNull; }

            public bool IsToDateNull() { return this.IsNull(this.tableBrirelio.ToDateColumn); }

            public void SetToDateNull() { this[this.tableBrirelio.ToDateColumn] = Convert.DBNull; }

            public bool IsTransmissionDateNull() { return this.IsNull(this.tableBrirelio.TransmissionDateColumn); }

            public void SetTransmissionDateNull() { this[this.tableBrirelio.TransmissionDateColumn] = Convert.DBNull; }

            public bool IsAcceptedStateNull() { return this.IsNull(this.tableBrirelio.AcceptedStateColumn); }

            public void SetAcceptedStateNull() { this[this.tableBrirelio.AcceptedStateColumn] = Convert.DBNull; }

            public bool IsCompletedDomainsNull() { return this.IsNull(this.tableBrirelio.CompletedDomainsColumn); }

            public void SetCompletedDomainsNull() { this[this.tableBrirelio.CompletedDomainsColumn] = Convert.DBNull; }

            public bool IsRequestFileNull() { return this.IsNull(this.tableBrirelio.RequestFileColumn); }

            public void SetRequestFileNull() { this[this.tableBrirelio.RequestFileColumn] = Convert.DBNull; }

            public bool IsResponseFileNull() { return this.IsNull(this.tableBrirelio.ResponseFileColumn); }

            public void SetResponseFileNull() { this[this.tableBrirelio.ResponseFileColumn] = Convert.DBNull; }

            public bool IsResponseIDNull() { return this.IsNull(this.tableBrirelio.ResponseIDColumn); }

            public void SetResponseIDNull() { this[this.tableBrirelio.ResponseIDColumn] = Convert.DBNull; }

            public bool IsSubstituteOfNull() { return this.IsNull(this.tableBrirelio.SubstituteOfColumn); }

            public void SetSubstituteOfNull() { this[this.tableBrirelio.SubstituteOfColumn] = Convert.DBNull; }

            public bool IsSubstitutedByNull() { return this.IsNull(this.tableBrirelio.SubstitutedByColumn); }

            public void SetSubstitutedByNull() { this[this.tableBrirelio.SubstitutedByColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableBrirelio.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableBrirelio.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableBrirelio.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableBrirelio.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the CodeList table.</summary>
        public partial class CodeListRow : DataRow
        {
            private CodeListDataTable tableCodeList;

            internal CodeListRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCodeList = (CodeListDataTable)this.Table;
            }

            public int CodeId
            {
                get { return (int)GetTyped(this, this.tableCodeList.CodeIdColumn); }
                set { this[this.tableCodeList.CodeIdColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableCodeList.PeriodColumn); }
                set { this[this.tableCodeList.PeriodColumn] = value; }
            }

            public string CodeType
            {
                get { return (string)GetTyped(this, this.tableCodeList.CodeTypeColumn); }
                set { this[this.tableCodeList.CodeTypeColumn] = value; }
            }

            public string Description
            {
                get { return (string)GetTyped(this, this.tableCodeList.DescriptionColumn); }
                set { this[this.tableCodeList.DescriptionColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableCodeList.MutationDateColumn); }
                set { this[this.tableCodeList.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableCodeList.UserIDColumn); }
                set { this[this.tableCodeList.UserIDColumn] = value; }
            }

            public bool IsCodeTypeNull() { return this.IsNull(this.tableCodeList.CodeTypeColumn); }

            public void SetCodeTypeNull() { this[this.tableCodeList.CodeTypeColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return this.IsNull(this.tableCodeList.DescriptionColumn); }

            public void SetDescriptionNull() { this[this.tableCodeList.DescriptionColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableCodeList.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableCodeList.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableCodeList.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableCodeList.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the Contributions table.</summary>
        public partial class ContributionsRow : DataRow
        {
            private ContributionsDataTable tableContributions;

            internal ContributionsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableContributions = (ContributionsDataTable)this.Table;
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableContributions.PeriodColumn); }
                set { this[this.tableContributions.PeriodColumn] = value; }
            }

            public string ContributionType
            {
                get { return (string)GetTyped(this, this.tableContributions.ContributionTypeColumn); }
                set { this[this.tableContributions.ContributionTypeColumn] = value; }
            }

            public string Description
            {
                get { return (string)GetTyped(this, this.tableContributions.DescriptionColumn); }
                set { this[this.tableContributions.DescriptionColumn] = value; }
            }

            public decimal Value
            {
                get { return (decimal)GetTyped(this, this.tableContributions.ValueColumn); }
                set { this[this.tableContributions.ValueColumn] = value; }
            }

            public decimal ValueSecond
            {
                get { return (decimal)GetTyped(this, this.tableContributions.ValueSecondColumn); }
                set { this[this.tableContributions.ValueSecondColumn] = value; }
            }

            public decimal MinWage
            {
                get { return (decimal)GetTyped(this, this.tableContributions.MinWageColumn); }
                set { this[this.tableContributions.MinWageColumn] = value; }
            }

            public decimal MaxWage
            {
                get { return (decimal)GetTyped(this, this.tableContributions.MaxWageColumn); }
                set { this[this.tableContributions.MaxWageColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableContributions.MutationDateColumn); }
                set { this[this.tableContributions.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableContributions.UserIDColumn); }
                set { this[this.tableContributions.UserIDColumn] = value; }
            }

            public bool IsDescriptionNull() { return this.IsNull(this.tableContributions.DescriptionColumn); }

            public void SetDescriptionNull() { this[this.tableContributions.DescriptionColumn] = Convert.DBNull; }

            public bool IsValueNull() { return this.IsNull(this.tableContributions.ValueColumn); }

            public void SetValueNull() { this[this.tableContributions.ValueColumn] = Convert.DBNull; }

            public bool IsValueSecondNull() { return this.IsNull(this.tableContributions.ValueSecondColumn); }

            public void SetValueSecondNull() { this[this.tableContributions.ValueSecondColumn] = Convert.DBNull; }

            public bool IsMinWageNull() { return this.IsNull(this.tableContributions.MinWageColumn); }

            public void SetMinWageNull() { this[this.tableContributions.MinWageColumn] = Convert.DBNull; }

            public bool IsMaxWageNull() { return this.IsNull(this.tableContributions.MaxWageColumn); }

            public void SetMaxWageNull() { this[this.tableContributions.MaxWageColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableContributions.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableContributions.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableContributions.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableContributions.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the Employees table.</summary>
        public partial class EmployeesRow : DataRow
        {
            private EmployeesDataTable tableEmployees;

            internal EmployeesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEmployees = (EmployeesDataTable)this.Table;
            }

            public int EmployeeID
            {
                get { return (int)GetTyped(this, this.tableEmployees.EmployeeIDColumn); }
                set { this[this.tableEmployees.EmployeeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEmployees.PeriodColumn); }
                set { this[this.tableEmployees.PeriodColumn] = value; }
            }

            public string EmployeeNumber
            {
                get { return (string)GetTyped(this, this.tableEmployees.EmployeeNumberColumn); }
                set { this[this.tableEmployees.EmployeeNumberColumn] = value; }
            }

            public string FirstName
            {
                get { return (string)GetTyped(this, this.tableEmployees.FirstNameColumn); }
                set { this[this.tableEmployees.FirstNameColumn] = value; }
            }

            public string LastName
            {
                get { return (string)GetTyped(this, this.tableEmployees.LastNameColumn); }
                set { this[this.tableEmployees.LastNameColumn] = value; }
            }

            public string AdressLine1
            {
                get { return (string)GetTyped(this, this.tableEmployees.AdressLine1Column); }
                set { this[this.tableEmployees.AdressLine1Column] = value; }
            }

            public string AdressLine2
            {
                get { return (string)GetTyped(this, this.tableEmployees.AdressLine2Column); }
                set { this[this.tableEmployees.AdressLine2Column] = value; }
            }

            public string AdressLine5
            {
                get { return (string)GetTyped(this, this.tableEmployees.AdressLine5Column); }
                set { this[this.tableEmployees.AdressLine5Column] = value; }
            }

            public string PostalCode
            {
                get { return (string)GetTyped(this, this.tableEmployees.PostalCodeColumn); }
                set { this[this.tableEmployees.PostalCodeColumn] = value; }
            }

            public string City
            {
                get { return (string)GetTyped(this, this.tableEmployees.CityColumn); }
                set { this[this.tableEmployees.CityColumn] = value; }
            }

            public string Phone
            {
                get { return (string)GetTyped(this, this.tableEmployees.PhoneColumn); }
                set { this[this.tableEmployees.PhoneColumn] = value; }
            }

            public string CellPhone
            {
                get { return (string)GetTyped(this, this.tableEmployees.CellPhoneColumn); }
                set { this[this.tableEmployees.CellPhoneColumn] = value; }
            }

            public string Email
            {
                get { return (string)GetTyped(this, this.tableEmployees.EmailColumn); }
                set { this[this.tableEmployees.EmailColumn] = value; }
            }

            public System.DateTime Birthday
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployees.BirthdayColumn); }
                set { this[this.tableEmployees.BirthdayColumn] = value; }
            }

            public string Sex
            {
                get { return (string)GetTyped(this, this.tableEmployees.SexColumn); }
                set { this[this.tableEmployees.SexColumn] = value; }
            }

            public string CivilState
            {
                get { return (string)GetTyped(this, this.tableEmployees.CivilStateColumn); }
                set { this[this.tableEmployees.CivilStateColumn] = value; }
            }

            public string Nationality
            {
                get { return (string)GetTyped(this, this.tableEmployees.NationalityColumn); }
                set { this[this.tableEmployees.NationalityColumn] = value; }
            }

            public string Language
            {
                get { return (string)GetTyped(this, this.tableEmployees.LanguageColumn); }
                set { this[this.tableEmployees.LanguageColumn] = value; }
            }

            public string AHVNumber
            {
                get { return (string)GetTyped(this, this.tableEmployees.AHVNumberColumn); }
                set { this[this.tableEmployees.AHVNumberColumn] = value; }
            }

            public string SVNumber
            {
                get { return (string)GetTyped(this, this.tableEmployees.SVNumberColumn); }
                set { this[this.tableEmployees.SVNumberColumn] = value; }
            }

            public System.DateTime EntryDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployees.EntryDateColumn); }
                set { this[this.tableEmployees.EntryDateColumn] = value; }
            }

            public System.DateTime RetireDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployees.RetireDateColumn); }
                set { this[this.tableEmployees.RetireDateColumn] = value; }
            }

            public int Department
            {
                get { return (int)GetTyped(this, this.tableEmployees.DepartmentColumn); }
                set { this[this.tableEmployees.DepartmentColumn] = value; }
            }

            public string Head
            {
                get { return (string)GetTyped(this, this.tableEmployees.HeadColumn); }
                set { this[this.tableEmployees.HeadColumn] = value; }
            }

            public bool Model
            {
                get { return (bool)GetTyped(this, this.tableEmployees.ModelColumn); }
                set { this[this.tableEmployees.ModelColumn] = value; }
            }

            public bool CurrentlyPayed
            {
                get { return (bool)GetTyped(this, this.tableEmployees.CurrentlyPayedColumn); }
                set { this[this.tableEmployees.CurrentlyPayedColumn] = value; }
            }

            public bool Trainee
            {
                get { return (bool)GetTyped(this, this.tableEmployees.TraineeColumn); }
                set { this[this.tableEmployees.TraineeColumn] = value; }
            }

            public string Activity
            {
                get { return (string)GetTyped(this, this.tableEmployees.ActivityColumn); }
                set { this[this.tableEmployees.ActivityColumn] = value; }
            }

            public string EducationLevel
            {
                get { return (string)GetTyped(this, this.tableEmployees.EducationLevelColumn); }
                set { this[this.tableEmployees.EducationLevelColumn] = value; }
            }

            public string ProfessionalPosition
            {
                get { return (string)GetTyped(this, this.tableEmployees.ProfessionalPositionColumn); }
                set { this[this.tableEmployees.ProfessionalPositionColumn] = value; }
            }

            public string RequiredCapabilities
            {
                get { return (string)GetTyped(this, this.tableEmployees.RequiredCapabilitiesColumn); }
                set { this[this.tableEmployees.RequiredCapabilitiesColumn] = value; }
            }

            public string ResidencePermit
            {
                get { return (string)GetTyped(this, this.tableEmployees.ResidencePermitColumn); }
                set { this[this.tableEmployees.ResidencePermitColumn] = value; }
            }

            public string WageForm
            {
                get { return (string)GetTyped(this, this.tableEmployees.WageFormColumn); }
                set { this[this.tableEmployees.WageFormColumn] = value; }
            }

            public decimal HoursPerWeek
            {
                get { return (decimal)GetTyped(this, this.tableEmployees.HoursPerWeekColumn); }
                set { this[this.tableEmployees.HoursPerWeekColumn] = value; }
            }

            public decimal LessonsPerWeek
            {
                get { return (decimal)GetTyped(this, this.tableEmployees.LessonsPerWeekColumn); }
                set { this[this.tableEmployees.LessonsPerWeekColumn] = value; }
            }

            public bool ChildrenCheques
            {
                get { return (bool)GetTyped(this, this.tableEmployees.ChildrenChequesColumn); }
                set { this[this.tableEmployees.ChildrenChequesColumn] = value; }
            }

            public bool ExpenseGuidance52
            {
                get { return (bool)GetTyped(this, this.tableEmployees.ExpenseGuidance52Column); }
                set { this[this.tableEmployees.ExpenseGuidance52Column] = value; }
            }

            public bool ExpenseRegulation
            {
                get { return (bool)GetTyped(this, this.tableEmployees.ExpenseRegulationColumn); }
                set { this[this.tableEmployees.ExpenseRegulationColumn] = value; }
            }

            public string ExpenseRegulationCanton
            {
                get { return (string)GetTyped(this, this.tableEmployees.ExpenseRegulationCantonColumn); }
                set { this[this.tableEmployees.ExpenseRegulationCantonColumn] = value; }
            }

            public System.DateTime ExpenseRegulationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployees.ExpenseRegulationDateColumn); }
                set { this[this.tableEmployees.ExpenseRegulationDateColumn] = value; }
            }

            public bool FreeTransport
            {
                get { return (bool)GetTyped(this, this.tableEmployees.FreeTransportColumn); }
                set { this[this.tableEmployees.FreeTransportColumn] = value; }
            }

            public bool IncomesApproved
            {
                get { return (bool)GetTyped(this, this.tableEmployees.IncomesApprovedColumn); }
                set { this[this.tableEmployees.IncomesApprovedColumn] = value; }
            }

            public string IncomesApprovedCanton
            {
                get { return (string)GetTyped(this, this.tableEmployees.IncomesApprovedCantonColumn); }
                set { this[this.tableEmployees.IncomesApprovedCantonColumn] = value; }
            }

            public System.DateTime IncomesApprovedDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployees.IncomesApprovedDateColumn); }
                set { this[this.tableEmployees.IncomesApprovedDateColumn] = value; }
            }

            public bool IncomesInterdiction
            {
                get { return (bool)GetTyped(this, this.tableEmployees.IncomesInterdictionColumn); }
                set { this[this.tableEmployees.IncomesInterdictionColumn] = value; }
            }

            public bool IncomesNotQuoted
            {
                get { return (bool)GetTyped(this, this.tableEmployees.IncomesNotQuotedColumn); }
                set { this[this.tableEmployees.IncomesNotQuotedColumn] = value; }
            }

            public bool IncomesNotValuable
            {
                get { return (bool)GetTyped(this, this.tableEmployees.IncomesNotValuableColumn); }
                set { this[this.tableEmployees.IncomesNotValuableColumn] = value; }
            }

            public bool IncomesRights
            {
                get { return (bool)GetTyped(this, this.tableEmployees.IncomesRightsColumn); }
                set { this[this.tableEmployees.IncomesRightsColumn] = value; }
            }

            public bool IncomesThirdParties
            {
                get { return (bool)GetTyped(this, this.tableEmployees.IncomesThirdPartiesColumn); }
                set { this[this.tableEmployees.IncomesThirdPartiesColumn] = value; }
            }

            public string IncomesThirdPartiesName
            {
                get { return (string)GetTyped(this, this.tableEmployees.IncomesThirdPartiesNameColumn); }
                set { this[this.tableEmployees.IncomesThirdPartiesNameColumn] = value; }
            }

            public bool LunchCheques
            {
                get { return (bool)GetTyped(this, this.tableEmployees.LunchChequesColumn); }
                set { this[this.tableEmployees.LunchChequesColumn] = value; }
            }

            public bool OtherIncomes
            {
                get { return (bool)GetTyped(this, this.tableEmployees.OtherIncomesColumn); }
                set { this[this.tableEmployees.OtherIncomesColumn] = value; }
            }

            public bool Relocation
            {
                get { return (bool)GetTyped(this, this.tableEmployees.RelocationColumn); }
                set { this[this.tableEmployees.RelocationColumn] = value; }
            }

            public decimal RelocationAmount
            {
                get { return (decimal)GetTyped(this, this.tableEmployees.RelocationAmountColumn); }
                set { this[this.tableEmployees.RelocationAmountColumn] = value; }
            }

            public string Remarks
            {
                get { return (string)GetTyped(this, this.tableEmployees.RemarksColumn); }
                set { this[this.tableEmployees.RemarksColumn] = value; }
            }

            public string Charges
            {
                get { return (string)GetTyped(this, this.tableEmployees.ChargesColumn); }
                set { this[this.tableEmployees.ChargesColumn] = value; }
            }

            public bool SingleParent
            {
                get { return (bool)GetTyped(this, this.tableEmployees.SingleParentColumn); }
                set { this[this.tableEmployees.SingleParentColumn] = value; }
            }

            public bool VeichleClarify
            {
                get { return (bool)GetTyped(this, this.tableEmployees.VeichleClarifyColumn); }
                set { this[this.tableEmployees.VeichleClarifyColumn] = value; }
            }

            public bool VeichleRegulation
            {
                get { return (bool)GetTyped(this, this.tableEmployees.VeichleRegulationColumn); }
                set { this[this.tableEmployees.VeichleRegulationColumn] = value; }
            }

            public string VeichleRegulationCanton
            {
                get { return (string)GetTyped(this, this.tableEmployees.VeichleRegulationCantonColumn); }
                set { this[this.tableEmployees.VeichleRegulationCantonColumn] = value; }
            }

            public System.DateTime VeichleRegulationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployees.VeichleRegulationDateColumn); }
                set { this[this.tableEmployees.VeichleRegulationDateColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployees.MutationDateColumn); }
                set { this[this.tableEmployees.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEmployees.UserIDColumn); }
                set { this[this.tableEmployees.UserIDColumn] = value; }
            }

            public bool IsEmployeeNumberNull() { return this.IsNull(this.tableEmployees.EmployeeNumberColumn); }

            public void SetEmployeeNumberNull() { this[this.tableEmployees.EmployeeNumberColumn] = Convert.DBNull; }

            public bool IsFirstNameNull() { return this.IsNull(this.tableEmployees.FirstNameColumn); }

            public void SetFirstNameNull() { this[this.tableEmployees.FirstNameColumn] = Convert.DBNull; }

            public bool IsLastNameNull() { return this.IsNull(this.tableEmployees.LastNameColumn); }

            public void SetLastNameNull() { this[this.tableEmployees.LastNameColumn] = Convert.DBNull; }

            public bool IsAdressLine1Null() { return this.IsNull(this.tableEmployees.AdressLine1Column); }

            public void SetAdressLine1Null() { this[this.tableEmployees.AdressLine1Column] = Convert.DBNull; }

            public bool IsAdressLine2Null() { return this.IsNull(this.tableEmployees.AdressLine2Column); }

            public void SetAdressLine2Null() { this[this.tableEmployees.AdressLine2Column] = Convert.DBNull; }

            public bool IsAdressLine5Null() { return this.IsNull(this.tableEmployees.AdressLine5Column); }

            public void SetAdressLine5Null() { this[this.tableEmployees.AdressLine5Column] = Convert.DBNull; }

            public bool IsPostalCodeNull() { return this.IsNull(this.tableEmployees.PostalCodeColumn); }

            public void SetPostalCodeNull() { this[this.tableEmployees.PostalCodeColumn] = Convert.DBNull; }

            public bool IsCityNull() { return this.IsNull(this.tableEmployees.CityColumn); }

            public void SetCityNull() { this[this.tableEmployees.CityColumn] = Convert.DBNull; }

            public bool IsPhoneNull() { return this.IsNull(this.tableEmployees.PhoneColumn); }

            public void SetPhoneNull() { this[this.tableEmployees.PhoneColumn] = Convert.DBNull; }

            public bool IsCellPhoneNull() { return this.IsNull(this.tableEmployees.CellPhoneColumn); }

            public void SetCellPhoneNull() { this[this.tableEmployees.CellPhoneColumn] = Convert.DBNull; }

            public bool IsEmailNull() { return this.IsNull(this.tableEmployees.EmailColumn); }

            public void SetEmailNull() { this[this.tableEmployees.EmailColumn] = Convert.DBNull; }

            public bool IsBirthdayNull() { return this.IsNull(this.tableEmployees.BirthdayColumn); }

            public void SetBirthdayNull() { this[this.tableEmployees.BirthdayColumn] = Convert.DBNull; }

            public bool IsSexNull() { return this.IsNull(this.tableEmployees.SexColumn); }

            public void SetSexNull() { this[this.tableEmployees.SexColumn] = Convert.DBNull; }

            public bool IsCivilStateNull() { return this.IsNull(this.tableEmployees.CivilStateColumn); }

            public void SetCivilStateNull() { this[this.tableEmployees.CivilStateColumn] = Convert.DBNull; }

            public bool IsNationalityNull() { return this.IsNull(this.tableEmployees.NationalityColumn); }

            public void SetNationalityNull() { this[this.tableEmployees.NationalityColumn] = Convert.DBNull; }

            public bool IsLanguageNull() { return this.IsNull(this.tableEmployees.LanguageColumn); }

            public void SetLanguageNull() { this[this.tableEmployees.LanguageColumn] = Convert.DBNull; }

            public bool IsAHVNumberNull() { return this.IsNull(this.tableEmployees.AHVNumberColumn); }

            public void SetAHVNumberNull() { this[this.tableEmployees.AHVNumberColumn] = Convert.DBNull; }

            public bool IsSVNumberNull() { return this.IsNull(this.tableEmployees.SVNumberColumn); }

            public void SetSVNumberNull() { this[this.tableEmployees.SVNumberColumn] = Convert.DBNull; }

            public bool IsEntryDateNull() { return this.IsNull(this.tableEmployees.EntryDateColumn); }

            public void SetEntryDateNull() { this[this.tableEmployees.EntryDateColumn] = Convert.DBNull; }

            public bool IsRetireDateNull() { return this.IsNull(this.tableEmployees.RetireDateColumn); }

            public void SetRetireDateNull() { this[this.tableEmployees.RetireDateColumn] = Convert.DBNull; }

            public bool IsDepartmentNull() { return this.IsNull(this.tableEmployees.DepartmentColumn); }

            public void SetDepartmentNull() { this[this.tableEmployees.DepartmentColumn] = Convert.DBNull; }

            public bool IsHeadNull() { return this.IsNull(this.tableEmployees.HeadColumn); }

            public void SetHeadNull() { this[this.tableEmployees.HeadColumn] = Convert.DBNull; }

            public bool IsModelNull() { return this.IsNull(this.tableEmployees.ModelColumn); }

            public void SetModelNull() { this[this.tableEmployees.ModelColumn] = Convert.DBNull; }

            public bool IsCurrentlyPayedNull() { return this.IsNull(this.tableEmployees.CurrentlyPayedColumn); }

            public void SetCurrentlyPayedNull() { this[this.tableEmployees.CurrentlyPayedColumn] = Convert.DBNull; }

            public bool IsTraineeNull() { return this.IsNull(this.tableEmployees.TraineeColumn); }

            public void SetTraineeNull() { this[this.tableEmployees.TraineeColumn] = Convert.DBNull; }

            public bool IsActivityNull() { return this.IsNull(this.tableEmployees.ActivityColumn); }

            public void SetActivityNull() { this[this.tableEmployees.ActivityColumn] = Convert.DBNull; }

            public bool IsEducationLevelNull() { return this.IsNull(this.tableEmployees.EducationLevelColumn); }

            public void SetEducationLevelNull() { this[this.tableEmployees.EducationLevelColumn] = Convert.DBNull; }

            public bool IsProfessionalPositionNull() { return this.IsNull(this.tableEmployees.ProfessionalPositionColumn); }

            public void SetProfessionalPositionNull() { this[this.tableEmployees.ProfessionalPositionColumn] = Convert.DBNull; }

            public bool IsRequiredCapabilitiesNull() { return this.IsNull(this.tableEmployees.RequiredCapabilitiesColumn); }

            public void SetRequiredCapabilitiesNull() { this[this.tableEmployees.RequiredCapabilitiesColumn] = Convert.DBNull; }

            public bool IsResidencePermitNull() { return this.IsNull(this.tableEmployees.ResidencePermitColumn); }

            public void SetResidencePermitNull() { this[this.tableEmployees.ResidencePermitColumn] = Convert.DBNull; }

            public bool IsWageFormNull() { return this.IsNull(this.tableEmployees.WageFormColumn); }

            public void SetWageFormNull() { this[this.tableEmployees.WageFormColumn] = Convert.DBNull; }

            public bool IsHoursPerWeekNull() { return this.IsNull(this.tableEmployees.HoursPerWeekColumn); }

            public void SetHoursPerWeekNull() { this[this.tableEmployees.HoursPerWeekColumn] = Convert.DBNull; }

            public bool IsLessonsPerWeekNull() { return this.IsNull(this.tableEmployees.LessonsPerWeekColumn); }

            public void SetLessonsPerWeekNull() { this[this.tableEmployees.LessonsPerWeekColumn] = Convert.DBNull; }

            public bool IsChildrenChequesNull() { return this.IsNull(this.tableEmployees.ChildrenChequesColumn); }

            public void SetChildrenChequesNull() { this[this.tableEmployees.ChildrenChequesColumn] = Convert.DBNull; }

            public bool IsExpenseGuidance52Null() { return this.IsNull(this.tableEmployees.ExpenseGuidance52Column); }

            public void SetExpenseGuidance52Null() { this[this.tableEmployees.ExpenseGuidance52Column] = Convert.DBNull; }

            public bool IsExpenseRegulationNull() { return this.IsNull(this.tableEmployees.ExpenseRegulationColumn); }

            public void SetExpenseRegulationNull() { this[this.tableEmployees.ExpenseRegulationColumn] = Convert.DBNull; }

            public bool IsExpenseRegulationCantonNull() { return this.IsNull(this.tableEmployees.ExpenseRegulationCantonColumn); }

            public void SetExpenseRegulationCantonNull() { this[this.tableEmployees.ExpenseRegulationCantonColumn] = Convert.DBNull; }

            public bool IsExpenseRegulationDateNull() { return this.IsNull(this.tableEmployees.ExpenseRegulationDateColumn); }

            public void SetExpenseRegulationDateNull() { this[this.tableEmployees.ExpenseRegulationDateColumn] = Convert.DBNull; }

            public bool IsFreeTransportNull() { return this.IsNull(this.tableEmployees.FreeTransportColumn); }

            public void SetFreeTransportNull() { this[this.tableEmployees.FreeTransportColumn] = Convert.DBNull; }

            public bool IsIncomesApprovedNull() { return this.IsNull(this.tableEmployees.IncomesApprovedColumn); }

            public void SetIncomesApprovedNull() { this[this.tableEmployees.IncomesApprovedColumn] = Convert.DBNull; }

            public bool IsIncomesApprovedCantonNull() { return this.IsNull(this.tableEmployees.IncomesApprovedCantonColumn); }

            public void SetIncomesApprovedCantonNull() { this[this.tableEmployees.IncomesApprovedCantonColumn] = Convert.DBNull; }

            public bool IsIncomesApprovedDateNull() { return this.IsNull(this.tableEmployees.IncomesApprovedDateColumn); }

            public void SetIncomesApprovedDateNull() { this[this.tableEmployees.IncomesApprovedDateColumn] = Convert.DBNull; }

            public bool IsIncomesInterdictionNull() { return this.IsNull(this.tableEmployees.IncomesInterdictionColumn); }

            public void SetIncomesInterdictionNull() { this[this.tableEmployees.IncomesInterdictionColumn] = Convert.DBNull; }

            public bool IsIncomesNotQuotedNull() { return this.IsNull(this.tableEmployees.IncomesNotQuotedColumn); }

            public void SetIncomesNotQuotedNull() { this[this.tableEmployees.IncomesNotQuotedColumn] = Convert.DBNull; }

            public bool IsIncomesNotValuableNull() { return this.IsNull(this.tableEmployees.IncomesNotValuableColumn); }

            public void SetIncomesNotValuableNull() { this[this.tableEmployees.IncomesNotValuableColumn] = Convert.DBNull; }

            public bool IsIncomesRightsNull() { return this.IsNull(this.tableEmployees.IncomesRightsColumn); }

            public void SetIncomesRightsNull() { this[this.tableEmployees.IncomesRightsColumn] = Convert.DBNull; }

            public bool IsIncomesThirdPartiesNull() { return this.IsNull(this.tableEmployees.IncomesThirdPartiesColumn); }

            public void SetIncomesThirdPartiesNull() { this[this.tableEmployees.IncomesThirdPartiesColumn] = Convert.DBNull; }

            public bool IsIncomesThirdPartiesNameNull() { return this.IsNull(this.tableEmployees.IncomesThirdPartiesNameColumn); }

            public void SetIncomesThirdPartiesNameNull() { this[this.tableEmployees.IncomesThirdPartiesNameColumn] = Convert.DBNull; }

            public bool IsLunchChequesNull() { return this.IsNull(this.tableEmployees.LunchChequesColumn); }

            public void SetLunchChequesNull() { this[this.tableEmployees.LunchChequesColumn] = Convert.DBNull; }

            public bool IsOtherIncomesNull() { return this.IsNull(this.tableEmployees.OtherIncomesColumn); }

            public void SetOtherIncomesNull() { this[this.tableEmployees.OtherIncomesColumn] = Convert.DBNull; }

            public bool IsRelocationNull() { return this.IsNull(this.tableEmployees.RelocationColumn); }

            public void SetRelocationNull() { this[this.tableEmployees.RelocationColumn] = Convert.DBNull; }

            public bool IsRelocationAmountNull() { return this.IsNull(this.tableEmployees.RelocationAmountColumn); }

            public void SetRelocationAmountNull() { this[this.tableEmployees.RelocationAmountColumn] = Convert.DBNull; }

            public bool IsRemarksNull() { return this.IsNull(this.tableEmployees.RemarksColumn); }

            public void SetRemarksNull() { this[this.tableEmployees.RemarksColumn] = Convert.DBNull; }

            public bool IsSingleParentNull() { return this.IsNull(this.tableEmployees.SingleParentColumn); }

            public void SetSingleParentNull() { this[this.tableEmployees.SingleParentColumn] = Convert.DBNull; }

            public bool IsVeichleClarifyNull() { return this.IsNull(this.tableEmployees.VeichleClarifyColumn); }

            public void SetVeichleClarifyNull() { this[this.tableEmployees.VeichleClarifyColumn] = Convert.DBNull; }

            public bool IsVeichleRegulationNull() { return this.IsNull(this.tableEmployees.VeichleRegulationColumn); }

            public void SetVeichleRegulationNull() { this[this.tableEmployees.VeichleRegulationColumn] = Convert.DBNull; }

            public bool IsVeichleRegulationCantonNull() { return this.IsNull(this.tableEmployees.VeichleRegulationCantonColumn); }

            public void SetVeichleRegulationCantonNull() { this[this.tableEmployees.VeichleRegulationCantonColumn] = Convert.DBNull; }

            public bool IsVeichleRegulationDateNull() { return this.IsNull(this.tableEmployees.VeichleRegulationDateColumn); }

            public void SetVeichleRegulationDateNull() { this[this.tableEmployees.VeichleRegulationDateColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEmployees.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEmployees.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEmployees.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEmployees.UserIDColumn] = Convert.DBNull; }

            public EmployeesMutationsRow[] GetEmployeesMutationsRows()
            {
                return (EmployeesMutationsRow[])base.GetChildRows(this.Table.ChildRelations["Employees_EmployeesMutations"]);
            }

            public EmployeesWageTypesRow[] GetEmployeesWageTypesRows()
            {
                return (EmployeesWageTypesRow[])base.GetChildRows(this.Table.ChildRelations["Employees_EmployeesWageTypes"]);
            }

        }

        /// <summary>A row of the EmployeesAccountDistribution table.</summary>
        public partial class EmployeesAccountDistributionRow : DataRow
        {
            private EmployeesAccountDistributionDataTable tableEmployeesAccountDistribution;

            internal EmployeesAccountDistributionRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEmployeesAccountDistribution = (EmployeesAccountDistributionDataTable)this.Table;
            }

            public int AccountDistributionID
            {
                get { return (int)GetTyped(this, this.tableEmployeesAccountDistribution.AccountDistributionIDColumn); }
                set { this[this.tableEmployeesAccountDistribution.AccountDistributionIDColumn] = value; }
            }

            public int EmployeeID
            {
                get { return (int)GetTyped(this, this.tableEmployeesAccountDistribution.EmployeeIDColumn); }
                set { this[this.tableEmployeesAccountDistribution.EmployeeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEmployeesAccountDistribution.PeriodColumn); }
                set { this[this.tableEmployeesAccountDistribution.PeriodColumn] = value; }
            }

            public int WageTypeID
            {
                get { return (int)GetTyped(this, this.tableEmployeesAccountDistribution.WageTypeIDColumn); }
                set { this[this.tableEmployeesAccountDistribution.WageTypeIDColumn] = value; }
            }

            public string DebitAccount
            {
                get { return (string)GetTyped(this, this.tableEmployeesAccountDistribution.DebitAccountColumn); }
                set { this[this.tableEmployeesAccountDistribution.DebitAccountColumn] = value; }
            }

            public string CreditAccount
            {
                get { return (string)GetTyped(this, this.tableEmployeesAccountDistribution.CreditAccountColumn); }
                set { this[this.tableEmployeesAccountDistribution.CreditAccountColumn] = value; }
            }

            public decimal Percentage
            {
                get { return (decimal)GetTyped(this, this.tableEmployeesAccountDistribution.PercentageColumn); }
                set { this[this.tableEmployeesAccountDistribution.PercentageColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesAccountDistribution.MutationDateColumn); }
                set { this[this.tableEmployeesAccountDistribution.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEmployeesAccountDistribution.UserIDColumn); }
                set { this[this.tableEmployeesAccountDistribution.UserIDColumn] = value; }
            }

            public bool IsEmployeeIDNull() { return this.IsNull(this.tableEmployeesAccountDistribution.EmployeeIDColumn); }

            public void SetEmployeeIDNull() { this[this.tableEmployeesAccountDistribution.EmployeeIDColumn] = Convert.DBNull; }

            public bool IsWageTypeIDNull() { return this.IsNull(this.tableEmployeesAccountDistribution.WageTypeIDColumn); }

            public void SetWageTypeIDNull() { this[this.tableEmployeesAccountDistribution.WageTypeIDColumn] = Convert.DBNull; }

            public bool IsDebitAccountNull() { return this.IsNull(this.tableEmployeesAccountDistribution.DebitAccountColumn); }

            public void SetDebitAccountNull() { this[this.tableEmployeesAccountDistribution.DebitAccountColumn] = Convert.DBNull; }

            public bool IsCreditAccountNull() { return this.IsNull(this.tableEmployeesAccountDistribution.CreditAccountColumn); }

            public void SetCreditAccountNull() { this[this.tableEmployeesAccountDistribution.CreditAccountColumn] = Convert.DBNull; }

            public bool IsPercentageNull() { return this.IsNull(this.tableEmployeesAccountDistribution.PercentageColumn); }

            public void SetPercentageNull() { this[this.tableEmployeesAccountDistribution.PercentageColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEmployeesAccountDistribution.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEmployeesAccountDistribution.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEmployeesAccountDistribution.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEmployeesAccountDistribution.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the EmployeesBancs table.</summary>
        public partial class EmployeesBancsRow : DataRow
        {
            private EmployeesBancsDataTable tableEmployeesBancs;

            internal EmployeesBancsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEmployeesBancs = (EmployeesBancsDataTable)this.Table;
            }

            public int EmployeeBancID
            {
                get { return (int)GetTyped(this, this.tableEmployeesBancs.EmployeeBancIDColumn); }
                set { this[this.tableEmployeesBancs.EmployeeBancIDColumn] = value; }
            }

            public int EmployeeID
            {
                get { return (int)GetTyped(this, this.tableEmployeesBancs.EmployeeIDColumn); }
                set { this[this.tableEmployeesBancs.EmployeeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.PeriodColumn); }
                set { this[this.tableEmployeesBancs.PeriodColumn] = value; }
            }

            public string Method
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.MethodColumn); }
                set { this[this.tableEmployeesBancs.MethodColumn] = value; }
            }

            public decimal Amount
            {
                get { return (decimal)GetTyped(this, this.tableEmployeesBancs.AmountColumn); }
                set { this[this.tableEmployeesBancs.AmountColumn] = value; }
            }

            public bool Cash
            {
                get { return (bool)GetTyped(this, this.tableEmployeesBancs.CashColumn); }
                set { this[this.tableEmployeesBancs.CashColumn] = value; }
            }

            public string BancName
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BancNameColumn); }
                set { this[this.tableEmployeesBancs.BancNameColumn] = value; }
            }

            public string BancZip
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BancZipColumn); }
                set { this[this.tableEmployeesBancs.BancZipColumn] = value; }
            }

            public string BancCity
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BancCityColumn); }
                set { this[this.tableEmployeesBancs.BancCityColumn] = value; }
            }

            public string IBAN
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.IBANColumn); }
                set { this[this.tableEmployeesBancs.IBANColumn] = value; }
            }

            public string Bic
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BicColumn); }
                set { this[this.tableEmployeesBancs.BicColumn] = value; }
            }

            public string PostalAccount
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.PostalAccountColumn); }
                set { this[this.tableEmployeesBancs.PostalAccountColumn] = value; }
            }

            public string PaymentReference
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.PaymentReferenceColumn); }
                set { this[this.tableEmployeesBancs.PaymentReferenceColumn] = value; }
            }

            public string BeneficiaryName
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BeneficiaryNameColumn); }
                set { this[this.tableEmployeesBancs.BeneficiaryNameColumn] = value; }
            }

            public string BeneficiaryAddress
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BeneficiaryAddressColumn); }
                set { this[this.tableEmployeesBancs.BeneficiaryAddressColumn] = value; }
            }

            public string BeneficiaryStreet
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BeneficiaryStreetColumn); }
                set { this[this.tableEmployeesBancs.BeneficiaryStreetColumn] = value; }
            }

            public string BeneficiaryBuildingNumber
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BeneficiaryBuildingNumberColumn); }
                set { this[this.tableEmployeesBancs.BeneficiaryBuildingNumberColumn] = value; }
            }

            public string BeneficiaryZip
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BeneficiaryZipColumn); }
                set { this[this.tableEmployeesBancs.BeneficiaryZipColumn] = value; }
            }

            public string BeneficiaryCity
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BeneficiaryCityColumn); }
                set { this[this.tableEmployeesBancs.BeneficiaryCityColumn] = value; }
            }

            public string BeneficiaryCountry
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.BeneficiaryCountryColumn); }
                set { this[this.tableEmployeesBancs.BeneficiaryCountryColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesBancs.MutationDateColumn); }
                set { this[this.tableEmployeesBancs.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEmployeesBancs.UserIDColumn); }
                set { this[this.tableEmployeesBancs.UserIDColumn] = value; }
            }

            public bool IsEmployeeIDNull() { return this.IsNull(this.tableEmployeesBancs.EmployeeIDColumn); }

            public void SetEmployeeIDNull() { this[this.tableEmployeesBancs.EmployeeIDColumn] = Convert.DBNull; }

            public bool IsMethodNull() { return this.IsNull(this.tableEmployeesBancs.MethodColumn); }

            public void SetMethodNull() { this[this.tableEmployeesBancs.MethodColumn] = Convert.DBNull; }

            public bool IsAmountNull() { return this.IsNull(this.tableEmployeesBancs.AmountColumn); }

            public void SetAmountNull() { this[this.tableEmployeesBancs.AmountColumn] = Convert.DBNull; }

            public bool IsCashNull() { return this.IsNull(this.tableEmployeesBancs.CashColumn); }

            public void SetCashNull() { this[this.tableEmployeesBancs.CashColumn] = Convert.DBNull; }

            public bool IsBancNameNull() { return this.IsNull(this.tableEmployeesBancs.BancNameColumn); }

            public void SetBancNameNull() { this[this.tableEmployeesBancs.BancNameColumn] = Convert.DBNull; }

            public bool IsBancZipNull() { return this.IsNull(this.tableEmployeesBancs.BancZipColumn); }

            public void SetBancZipNull() { this[this.tableEmployeesBancs.BancZipColumn] = Convert.DBNull; }

            public bool IsBancCityNull() { return this.IsNull(this.tableEmployeesBancs.BancCityColumn); }

            public void SetBancCityNull() { this[this.tableEmployeesBancs.BancCityColumn] = Convert.DBNull; }

            public bool IsIBANNull() { return this.IsNull(this.tableEmployeesBancs.IBANColumn); }

            public void SetIBANNull() { this[this.tableEmployeesBancs.IBANColumn] = Convert.DBNull; }

            public bool IsBicNull() { return this.IsNull(this.tableEmployeesBancs.BicColumn); }

            public void SetBicNull() { this[this.tableEmployeesBancs.BicColumn] = Convert.DBNull; }

            public bool IsPostalAccountNull() { return this.IsNull(this.tableEmployeesBancs.PostalAccountColumn); }

            public void SetPostalAccountNull() { this[this.tableEmployeesBancs.PostalAccountColumn] = Convert.DBNull; }

            public bool IsPaymentReferenceNull() { return this.IsNull(this.tableEmployeesBancs.PaymentReferenceColumn); }

            public void SetPaymentReferenceNull() { this[this.tableEmployeesBancs.PaymentReferenceColumn] = Convert.DBNull; }

            public bool IsBeneficiaryNameNull() { return this.IsNull(this.tableEmployeesBancs.BeneficiaryNameColumn); }

            public void SetBeneficiaryNameNull() { this[this.tableEmployeesBancs.BeneficiaryNameColumn] = Convert.DBNull; }

            public bool IsBeneficiaryAddressNull() { return this.IsNull(this.tableEmployeesBancs.BeneficiaryAddressColumn); }

            public void SetBeneficiaryAddressNull() { this[this.tableEmployeesBancs.BeneficiaryAddressColumn] = Convert.DBNull; }

            public bool IsBeneficiaryStreetNull() { return this.IsNull(this.tableEmployeesBancs.BeneficiaryStreetColumn); }

            public void SetBeneficiaryStreetNull() { this[this.tableEmployeesBancs.BeneficiaryStreetColumn] = Convert.DBNull; }

            public bool IsBeneficiaryBuildingNumberNull() { return this.IsNull(this.tableEmployeesBancs.BeneficiaryBuildingNumberColumn); }

            public void SetBeneficiaryBuildingNumberNull() { this[this.tableEmployeesBancs.BeneficiaryBuildingNumberColumn] = Convert.DBNull; }

            public bool IsBeneficiaryZipNull() { return this.IsNull(this.tableEmployeesBancs.BeneficiaryZipColumn); }

            public void SetBeneficiaryZipNull() { this[this.tableEmployeesBancs.BeneficiaryZipColumn] = Convert.DBNull; }

            public bool IsBeneficiaryCityNull() { return this.IsNull(this.tableEmployeesBancs.BeneficiaryCityColumn); }

            public void SetBeneficiaryCityNull() { this[this.tableEmployeesBancs.BeneficiaryCityColumn] = Convert.DBNull; }

            public bool IsBeneficiaryCountryNull() { return this.IsNull(this.tableEmployeesBancs.BeneficiaryCountryColumn); }

            public void SetBeneficiaryCountryNull() { this[this.tableEmployeesBancs.BeneficiaryCountryColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEmployeesBancs.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEmployeesBancs.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEmployeesBancs.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEmployeesBancs.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the EmployeesChildren table.</summary>
        public partial class EmployeesChildrenRow : DataRow
        {
            private EmployeesChildrenDataTable tableEmployeesChildren;

            internal EmployeesChildrenRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEmployeesChildren = (EmployeesChildrenDataTable)this.Table;
            }

            public int ChildID
            {
                get { return (int)GetTyped(this, this.tableEmployeesChildren.ChildIDColumn); }
                set { this[this.tableEmployeesChildren.ChildIDColumn] = value; }
            }

            public int EmployeeID
            {
                get { return (int)GetTyped(this, this.tableEmployeesChildren.EmployeeIDColumn); }
                set { this[this.tableEmployeesChildren.EmployeeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEmployeesChildren.PeriodColumn); }
                set { this[this.tableEmployeesChildren.PeriodColumn] = value; }
            }

            public string Name
            {
                get { return (string)GetTyped(this, this.tableEmployeesChildren.NameColumn); }
                set { this[this.tableEmployeesChildren.NameColumn] = value; }
            }

            public System.DateTime Birthday
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesChildren.BirthdayColumn); }
                set { this[this.tableEmployeesChildren.BirthdayColumn] = value; }
            }

            public System.DateTime Expiry
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesChildren.ExpiryColumn); }
                set { this[this.tableEmployeesChildren.ExpiryColumn] = value; }
            }

            public string Notes
            {
                get { return (string)GetTyped(this, this.tableEmployeesChildren.NotesColumn); }
                set { this[this.tableEmployeesChildren.NotesColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesChildren.MutationDateColumn); }
                set { this[this.tableEmployeesChildren.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEmployeesChildren.UserIDColumn); }
                set { this[this.tableEmployeesChildren.UserIDColumn] = value; }
            }

            public bool IsEmployeeIDNull() { return this.IsNull(this.tableEmployeesChildren.EmployeeIDColumn); }

            public void SetEmployeeIDNull() { this[this.tableEmployeesChildren.EmployeeIDColumn] = Convert.DBNull; }

            public bool IsNameNull() { return this.IsNull(this.tableEmployeesChildren.NameColumn); }

            public void SetNameNull() { this[this.tableEmployeesChildren.NameColumn] = Convert.DBNull; }

            public bool IsBirthdayNull() { return this.IsNull(this.tableEmployeesChildren.BirthdayColumn); }

            public void SetBirthdayNull() { this[this.tableEmployeesChildren.BirthdayColumn] = Convert.DBNull; }

            public bool IsExpiryNull() { return this.IsNull(this.tableEmployeesChildren.ExpiryColumn); }

            public void SetExpiryNull() { this[this.tableEmployeesChildren.ExpiryColumn] = Convert.DBNull; }

            public bool IsNotesNull() { return this.IsNull(this.tableEmployeesChildren.NotesColumn); }

            public void SetNotesNull() { this[this.tableEmployeesChildren.NotesColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEmployeesChildren.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEmployeesChildren.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEmployeesChildren.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEmployeesChildren.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the EmployeesCostCentreDistribution table.</summary>
        public partial class EmployeesCostCentreDistributionRow : DataRow
        {
            private EmployeesCostCentreDistributionDataTable tableEmployeesCostCentreDistribution;

            internal EmployeesCostCentreDistributionRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEmployeesCostCentreDistribution = (EmployeesCostCentreDistributionDataTable)this.Table;
            }

            public int EmployeeID
            {
                get { return (int)GetTyped(this, this.tableEmployeesCostCentreDistribution.EmployeeIDColumn); }
                set { this[this.tableEmployeesCostCentreDistribution.EmployeeIDColumn] = value; }
            }

            public int CodeId
            {
                get { return (int)GetTyped(this, this.tableEmployeesCostCentreDistribution.CodeIdColumn); }
                set { this[this.tableEmployeesCostCentreDistribution.CodeIdColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEmployeesCostCentreDistribution.PeriodColumn); }
                set { this[this.tableEmployeesCostCentreDistribution.PeriodColumn] = value; }
            }

            public decimal Percentage
            {
                get { return (decimal)GetTyped(this, this.tableEmployeesCostCentreDistribution.PercentageColumn); }
                set { this[this.tableEmployeesCostCentreDistribution.PercentageColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesCostCentreDistribution.MutationDateColumn); }
                set { this[this.tableEmployeesCostCentreDistribution.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEmployeesCostCentreDistribution.UserIDColumn); }
                set { this[this.tableEmployeesCostCentreDistribution.UserIDColumn] = value; }
            }

            public bool IsPercentageNull() { return this.IsNull(this.tableEmployeesCostCentreDistribution.PercentageColumn); }

            public void SetPercentageNull() { this[this.tableEmployeesCostCentreDistribution.PercentageColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEmployeesCostCentreDistribution.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEmployeesCostCentreDistribution.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEmployeesCostCentreDistribution.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEmployeesCostCentreDistribution.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the EmployeesEvents table.</summary>
        public partial class EmployeesEventsRow : DataRow
        {
            private EmployeesEventsDataTable tableEmployeesEvents;

            internal EmployeesEventsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEmployeesEvents = (EmployeesEventsDataTable)this.Table;
            }

            public int EventID
            {
                get { return (int)GetTyped(this, this.tableEmployeesEvents.EventIDColumn); }
                set { this[this.tableEmployeesEvents.EventIDColumn] = value; }
            }

            public int EmployeeID
            {
                get { return (int)GetTyped(this, this.tableEmployeesEvents.EmployeeIDColumn); }
                set { this[this.tableEmployeesEvents.EmployeeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEmployeesEvents.PeriodColumn); }
                set { this[this.tableEmployeesEvents.PeriodColumn] = value; }
            }

            public System.DateTime FromDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesEvents.FromDateColumn); }
                set { this[this.tableEmployeesEvents.FromDateColumn] = value; }
            }

            public System.DateTime ToDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesEvents.ToDateColumn); }
                set { this[this.tableEmployeesEvents.ToDateColumn] = value; }
            }

            public string Notes
            {
                get { return (string)GetTyped(this, this.tableEmployeesEvents.NotesColumn); }
                set { this[this.tableEmployeesEvents.NotesColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesEvents.MutationDateColumn); }
                set { this[this.tableEmployeesEvents.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEmployeesEvents.UserIDColumn); }
                set { this[this.tableEmployeesEvents.UserIDColumn] = value; }
            }

            public bool IsEmployeeIDNull() { return this.IsNull(this.tableEmployeesEvents.EmployeeIDColumn); }

            public void SetEmployeeIDNull() { this[this.tableEmployeesEvents.EmployeeIDColumn] = Convert.DBNull; }

            public bool IsFromDateNull() { return this.IsNull(this.tableEmployeesEvents.FromDateColumn); }

            public void SetFromDateNull() { this[this.tableEmployeesEvents.FromDateColumn] = Convert.DBNull; }

            public bool IsToDateNull() { return this.IsNull(this.tableEmployeesEvents.ToDateColumn); }

            public void SetToDateNull() { this[this.tableEmployeesEvents.ToDateColumn] = Convert.DBNull; }

            public bool IsNotesNull() { return this.IsNull(this.tableEmployeesEvents.NotesColumn); }

            public void SetNotesNull() { this[this.tableEmployeesEvents.NotesColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEmployeesEvents.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEmployeesEvents.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEmployeesEvents.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEmployeesEvents.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the EmployeesMutations table.</summary>
        public partial class EmployeesMutationsRow : DataRow
        {
            private EmployeesMutationsDataTable tableEmployeesMutations;

            internal EmployeesMutationsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEmployeesMutations = (EmployeesMutationsDataTable)this.Table;
            }

            public int EmployeeID
            {
                get { return (int)GetTyped(this, this.tableEmployeesMutations.EmployeeIDColumn); }
                set { this[this.tableEmployeesMutations.EmployeeIDColumn] = value; }
            }

            public int Suffix
            {
                get { return (int)GetTyped(this, this.tableEmployeesMutations.SuffixColumn); }
                set { this[this.tableEmployeesMutations.SuffixColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.PeriodColumn); }
                set { this[this.tableEmployeesMutations.PeriodColumn] = value; }
            }

            public System.DateTime FromDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesMutations.FromDateColumn); }
                set { this[this.tableEmployeesMutations.FromDateColumn] = value; }
            }

            public System.DateTime ToDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesMutations.ToDateColumn); }
                set { this[this.tableEmployeesMutations.ToDateColumn] = value; }
            }

            public string MutationType
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.MutationTypeColumn); }
                set { this[this.tableEmployeesMutations.MutationTypeColumn] = value; }
            }

            public string ChangeReason
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.ChangeReasonColumn); }
                set { this[this.tableEmployeesMutations.ChangeReasonColumn] = value; }
            }

            public string AHVCode
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.AHVCodeColumn); }
                set { this[this.tableEmployeesMutations.AHVCodeColumn] = value; }
            }

            public string ALVCode
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.ALVCodeColumn); }
                set { this[this.tableEmployeesMutations.ALVCodeColumn] = value; }
            }

            public string UVGCode
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.UVGCodeColumn); }
                set { this[this.tableEmployeesMutations.UVGCodeColumn] = value; }
            }

            public string UVGCat
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.UVGCatColumn); }
                set { this[this.tableEmployeesMutations.UVGCatColumn] = value; }
            }

            public string BVGCode
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.BVGCodeColumn); }
                set { this[this.tableEmployeesMutations.BVGCodeColumn] = value; }
            }

            public string KTGCode
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.KTGCodeColumn); }
                set { this[this.tableEmployeesMutations.KTGCodeColumn] = value; }
            }

            public string UVGZCode1
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.UVGZCode1Column); }
                set { this[this.tableEmployeesMutations.UVGZCode1Column] = value; }
            }

            public string UVGZCode2
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.UVGZCode2Column); }
                set { this[this.tableEmployeesMutations.UVGZCode2Column] = value; }
            }

            public string WithHoldCat
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.WithHoldCatColumn); }
                set { this[this.tableEmployeesMutations.WithHoldCatColumn] = value; }
            }

            public string WithHoldCode
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.WithHoldCodeColumn); }
                set { this[this.tableEmployeesMutations.WithHoldCodeColumn] = value; }
            }

            public string WorkingCanton
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.WorkingCantonColumn); }
                set { this[this.tableEmployeesMutations.WorkingCantonColumn] = value; }
            }

            public string WorkplaceCity
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.WorkplaceCityColumn); }
                set { this[this.tableEmployeesMutations.WorkplaceCityColumn] = value; }
            }

            public string ResidenceCanton
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.ResidenceCantonColumn); }
                set { this[this.tableEmployeesMutations.ResidenceCantonColumn] = value; }
            }

            public string ResidenceZip
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.ResidenceZipColumn); }
                set { this[this.tableEmployeesMutations.ResidenceZipColumn] = value; }
            }

            public string ResidenceCity
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.ResidenceCityColumn); }
                set { this[this.tableEmployeesMutations.ResidenceCityColumn] = value; }
            }

            public decimal OccupationGrade
            {
                get { return (decimal)GetTyped(this, this.tableEmployeesMutations.OccupationGradeColumn); }
                set { this[this.tableEmployeesMutations.OccupationGradeColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesMutations.MutationDateColumn); }
                set { this[this.tableEmployeesMutations.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEmployeesMutations.UserIDColumn); }
                set { this[this.tableEmployeesMutations.UserIDColumn] = value; }
            }

            public bool IsFromDateNull() { return this.IsNull(this.tableEmployeesMutations.FromDateColumn); }

            public void SetFromDateNull() { this[this.tableEmployeesMutations.FromDateColumn] = Convert.DBNull; }

            public bool IsToDateNull() { return this.IsNull(this.tableEmployeesMutations.ToDateColumn); }

            public void SetToDateNull() { this[this.tableEmployeesMutations.ToDateColumn] = Convert.DBNull; }

            public bool IsMutationTypeNull() { return this.IsNull(this.tableEmployeesMutations.MutationTypeColumn); }

            public void SetMutationTypeNull() { this[this.tableEmployeesMutations.MutationTypeColumn] = Convert.DBNull; }

            public bool IsChangeReasonNull() { return this.IsNull(this.tableEmployeesMutations.ChangeReasonColumn); }

            public void SetChangeReasonNull() { this[this.tableEmployeesMutations.ChangeReasonColumn] = Convert.DBNull; }

            public bool IsAHVCodeNull() { return this.IsNull(this.tableEmployeesMutations.AHVCodeColumn); }

            public void SetAHVCodeNull() { this[this.tableEmployeesMutations.AHVCodeColumn] = Convert.DBNull; }

            public bool IsALVCodeNull() { return this.IsNull(this.tableEmployeesMutations.ALVCodeColumn); }

            public void SetALVCodeNull() { this[this.tableEmployeesMutations.ALVCodeColumn] = Convert.DBNull; }

            public bool IsUVGCodeNull() { return this.IsNull(this.tableEmployeesMutations.UVGCodeColumn); }

            public void SetUVGCodeNull() { this[this.tableEmployeesMutations.UVGCodeColumn] = Convert.DBNull; }

            public bool IsUVGCatNull() { return this.IsNull(this.tableEmployeesMutations.UVGCatColumn); }

            public void SetUVGCatNull() { this[this.tableEmployeesMutations.UVGCatColumn] = Convert.DBNull; }

            public bool IsBVGCodeNull() { return this.IsNull(this.tableEmployeesMutations.BVGCodeColumn); }

            public void SetBVGCodeNull() { this[this.tableEmployeesMutations.BVGCodeColumn] = Convert.DBNull; }

            public bool IsKTGCodeNull() { return this.IsNull(this.tableEmployeesMutations.KTGCodeColumn); }

            public void SetKTGCodeNull() { this[this.tableEmployeesMutations.KTGCodeColumn] = Convert.DBNull; }

            public bool IsUVGZCode1Null() { return this.IsNull(this.tableEmployeesMutations.UVGZCode1Column); }

            public void SetUVGZCode1Null() { this[this.tableEmployeesMutations.UVGZCode1Column] = Convert.DBNull; }

            public bool IsUVGZCode2Null() { return this.IsNull(this.tableEmployeesMutations.UVGZCode2Column); }

            public void SetUVGZCode2Null() { this[this.tableEmployeesMutations.UVGZCode2Column] = Convert.DBNull; }

            public bool IsWithHoldCatNull() { return this.IsNull(this.tableEmployeesMutations.WithHoldCatColumn); }

            public void SetWithHoldCatNull() { this[this.tableEmployeesMutations.WithHoldCatColumn] = Convert.DBNull; }

            public bool IsWithHoldCodeNull() { return this.IsNull(this.tableEmployeesMutations.WithHoldCodeColumn); }

            public void SetWithHoldCodeNull() { this[this.tableEmployeesMutations.WithHoldCodeColumn] = Convert.DBNull; }

            public bool IsWorkingCantonNull() { return this.IsNull(this.tableEmployeesMutations.WorkingCantonColumn); }

            public void SetWorkingCantonNull() { this[this.tableEmployeesMutations.WorkingCantonColumn] = Convert.DBNull; }

            public bool IsWorkplaceCityNull() { return this.IsNull(this.tableEmployeesMutations.WorkplaceCityColumn); }

            public void SetWorkplaceCityNull() { this[this.tableEmployeesMutations.WorkplaceCityColumn] = Convert.DBNull; }

            public bool IsResidenceCantonNull() { return this.IsNull(this.tableEmployeesMutations.ResidenceCantonColumn); }

            public void SetResidenceCantonNull() { this[this.tableEmployeesMutations.ResidenceCantonColumn] = Convert.DBNull; }

            public bool IsResidenceZipNull() { return this.IsNull(this.tableEmployeesMutations.ResidenceZipColumn); }

            public void SetResidenceZipNull() { this[this.tableEmployeesMutations.ResidenceZipColumn] = Convert.DBNull; }

            public bool IsResidenceCityNull() { return this.IsNull(this.tableEmployeesMutations.ResidenceCityColumn); }

            public void SetResidenceCityNull() { this[this.tableEmployeesMutations.ResidenceCityColumn] = Convert.DBNull; }

            public bool IsOccupationGradeNull() { return this.IsNull(this.tableEmployeesMutations.OccupationGradeColumn); }

            public void SetOccupationGradeNull() { this[this.tableEmployeesMutations.OccupationGradeColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEmployeesMutations.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEmployeesMutations.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEmployeesMutations.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEmployeesMutations.UserIDColumn] = Convert.DBNull; }

            public EmployeesRow EmployeesRowParent
            {
                get { return (EmployeesRow)this.GetParentRow(this.Table.ParentRelations["Employees_EmployeesMutations"]); }
                set { this.SetParentRow(value, this.Table.ParentRelations["Employees_EmployeesMutations"]); }
            }

        }

        /// <summary>A row of the EmployeesWageTypes table.</summary>
        public partial class EmployeesWageTypesRow : DataRow
        {
            private EmployeesWageTypesDataTable tableEmployeesWageTypes;

            internal EmployeesWageTypesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEmployeesWageTypes = (EmployeesWageTypesDataTable)this.Table;
            }

            public int EmployeeID
            {
                get { return (int)GetTyped(this, this.tableEmployeesWageTypes.EmployeeIDColumn); }
                set { this[this.tableEmployeesWageTypes.EmployeeIDColumn] = value; }
            }

            public int WageTypeID
            {
                get { return (int)GetTyped(this, this.tableEmployeesWageTypes.WageTypeIDColumn); }
                set { this[this.tableEmployeesWageTypes.WageTypeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEmployeesWageTypes.PeriodColumn); }
                set { this[this.tableEmployeesWageTypes.PeriodColumn] = value; }
            }

            public decimal Quantity
            {
                get { return (decimal)GetTyped(this, this.tableEmployeesWageTypes.QuantityColumn); }
                set { this[this.tableEmployeesWageTypes.QuantityColumn] = value; }
            }

            public decimal Base
            {
                get { return (decimal)GetTyped(this, this.tableEmployeesWageTypes.BaseColumn); }
                set { this[this.tableEmployeesWageTypes.BaseColumn] = value; }
            }

            public bool ToPrint
            {
                get { return (bool)GetTyped(this, this.tableEmployeesWageTypes.ToPrintColumn); }
                set { this[this.tableEmployeesWageTypes.ToPrintColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEmployeesWageTypes.MutationDateColumn); }
                set { this[this.tableEmployeesWageTypes.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEmployeesWageTypes.UserIDColumn); }
                set { this[this.tableEmployeesWageTypes.UserIDColumn] = value; }
            }

            public bool IsQuantityNull() { return this.IsNull(this.tableEmployeesWageTypes.QuantityColumn); }

            public void SetQuantityNull() { this[this.tableEmployeesWageTypes.QuantityColumn] = Convert.DBNull; }

            public bool IsBaseNull() { return this.IsNull(this.tableEmployeesWageTypes.BaseColumn); }

            public void SetBaseNull() { this[this.tableEmployeesWageTypes.BaseColumn] = Convert.DBNull; }

            public bool IsToPrintNull() { return this.IsNull(this.tableEmployeesWageTypes.ToPrintColumn); }

            public void SetToPrintNull() { this[this.tableEmployeesWageTypes.ToPrintColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEmployeesWageTypes.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEmployeesWageTypes.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEmployeesWageTypes.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEmployeesWageTypes.UserIDColumn] = Convert.DBNull; }

            public EmployeesRow EmployeesRowParent
            {
                get { return (EmployeesRow)this.GetParentRow(this.Table.ParentRelations["Employees_EmployeesWageTypes"]); }
                set { this.SetParentRow(value, this.Table.ParentRelations["Employees_EmployeesWageTypes"]); }
            }

            public WageTypesRow WageTypesRowParent
            {
                get { return (WageTypesRow)this.GetParentRow(this.Table.ParentRelations["WageTypes_EmployeesWageTypes"]); }
                set { this.SetParentRow(value, this.Table.ParentRelations["WageTypes_EmployeesWageTypes"]); }
            }

        }

        /// <summary>A row of the Entries table.</summary>
        public partial class EntriesRow : DataRow
        {
            private EntriesDataTable tableEntries;

            internal EntriesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEntries = (EntriesDataTable)this.Table;
            }

            public int EmployeeID
            {
                get { return (int)GetTyped(this, this.tableEntries.EmployeeIDColumn); }
                set { this[this.tableEntries.EmployeeIDColumn] = value; }
            }

            public int WageTypeID
            {
                get { return (int)GetTyped(this, this.tableEntries.WageTypeIDColumn); }
                set { this[this.tableEntries.WageTypeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEntries.PeriodColumn); }
                set { this[this.tableEntries.PeriodColumn] = value; }
            }

            public int Suffix
            {
                get { return (int)GetTyped(this, this.tableEntries.SuffixColumn); }
                set { this[this.tableEntries.SuffixColumn] = value; }
            }

            public System.DateTime Valuta
            {
                get { return (System.DateTime)GetTyped(this, this.tableEntries.ValutaColumn); }
                set { this[this.tableEntries.ValutaColumn] = value; }
            }

            public System.DateTime BookingDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEntries.BookingDateColumn); }
                set { this[this.tableEntries.BookingDateColumn] = value; }
            }

            public decimal Quantity
            {
                get { return (decimal)GetTyped(this, this.tableEntries.QuantityColumn); }
                set { this[this.tableEntries.QuantityColumn] = value; }
            }

            public decimal Base
            {
                get { return (decimal)GetTyped(this, this.tableEntries.BaseColumn); }
                set { this[this.tableEntries.BaseColumn] = value; }
            }

            public decimal Operator
            {
                get { return (decimal)GetTyped(this, this.tableEntries.OperatorColumn); }
                set { this[this.tableEntries.OperatorColumn] = value; }
            }

            public decimal Result
            {
                get { return (decimal)GetTyped(this, this.tableEntries.ResultColumn); }
                set { this[this.tableEntries.ResultColumn] = value; }
            }

            public decimal MinMax
            {
                get { return (decimal)GetTyped(this, this.tableEntries.MinMaxColumn); }
                set { this[this.tableEntries.MinMaxColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEntries.MutationDateColumn); }
                set { this[this.tableEntries.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEntries.UserIDColumn); }
                set { this[this.tableEntries.UserIDColumn] = value; }
            }

            public bool IsBookingDateNull() { return this.IsNull(this.tableEntries.BookingDateColumn); }

            public void SetBookingDateNull() { this[this.tableEntries.BookingDateColumn] = Convert.DBNull; }

            public bool IsQuantityNull() { return this.IsNull(this.tableEntries.QuantityColumn); }

            public void SetQuantityNull() { this[this.tableEntries.QuantityColumn] = Convert.DBNull; }

            public bool IsBaseNull() { return this.IsNull(this.tableEntries.BaseColumn); }

            public void SetBaseNull() { this[this.tableEntries.BaseColumn] = Convert.DBNull; }

            public bool IsOperatorNull() { return this.IsNull(this.tableEntries.OperatorColumn); }

            public void SetOperatorNull() { this[this.tableEntries.OperatorColumn] = Convert.DBNull; }

            public bool IsResultNull() { return this.IsNull(this.tableEntries.ResultColumn); }

            public void SetResultNull() { this[this.tableEntries.ResultColumn] = Convert.DBNull; }

            public bool IsMinMaxNull() { return this.IsNull(this.tableEntries.MinMaxColumn); }

            public void SetMinMaxNull() { this[this.tableEntries.MinMaxColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEntries.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEntries.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEntries.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEntries.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the EntriesFinancialAccounting table.</summary>
        public partial class EntriesFinancialAccountingRow : DataRow
        {
            private EntriesFinancialAccountingDataTable tableEntriesFinancialAccounting;

            internal EntriesFinancialAccountingRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEntriesFinancialAccounting = (EntriesFinancialAccountingDataTable)this.Table;
            }

            public int LineID
            {
                get { return (int)GetTyped(this, this.tableEntriesFinancialAccounting.LineIDColumn); }
                set { this[this.tableEntriesFinancialAccounting.LineIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableEntriesFinancialAccounting.PeriodColumn); }
                set { this[this.tableEntriesFinancialAccounting.PeriodColumn] = value; }
            }

            public System.DateTime Valuta
            {
                get { return (System.DateTime)GetTyped(this, this.tableEntriesFinancialAccounting.ValutaColumn); }
                set { this[this.tableEntriesFinancialAccounting.ValutaColumn] = value; }
            }

            public string VoucherNumber
            {
                get { return (string)GetTyped(this, this.tableEntriesFinancialAccounting.VoucherNumberColumn); }
                set { this[this.tableEntriesFinancialAccounting.VoucherNumberColumn] = value; }
            }

            public int EmployeeId
            {
                get { return (int)GetTyped(this, this.tableEntriesFinancialAccounting.EmployeeIdColumn); }
                set { this[this.tableEntriesFinancialAccounting.EmployeeIdColumn] = value; }
            }

            public string EmployeeNumber
            {
                get { return (string)GetTyped(this, this.tableEntriesFinancialAccounting.EmployeeNumberColumn); }
                set { this[this.tableEntriesFinancialAccounting.EmployeeNumberColumn] = value; }
            }

            public int WageTypeId
            {
                get { return (int)GetTyped(this, this.tableEntriesFinancialAccounting.WageTypeIdColumn); }
                set { this[this.tableEntriesFinancialAccounting.WageTypeIdColumn] = value; }
            }

            public string WageTypeNumber
            {
                get { return (string)GetTyped(this, this.tableEntriesFinancialAccounting.WageTypeNumberColumn); }
                set { this[this.tableEntriesFinancialAccounting.WageTypeNumberColumn] = value; }
            }

            public string WageTypeDescription
            {
                get { return (string)GetTyped(this, this.tableEntriesFinancialAccounting.WageTypeDescriptionColumn); }
                set { this[this.tableEntriesFinancialAccounting.WageTypeDescriptionColumn] = value; }
            }

            public string Description
            {
                get { return (string)GetTyped(this, this.tableEntriesFinancialAccounting.DescriptionColumn); }
                set { this[this.tableEntriesFinancialAccounting.DescriptionColumn] = value; }
            }

            public string Debit
            {
                get { return (string)GetTyped(this, this.tableEntriesFinancialAccounting.DebitColumn); }
                set { this[this.tableEntriesFinancialAccounting.DebitColumn] = value; }
            }

            public string Credit
            {
                get { return (string)GetTyped(this, this.tableEntriesFinancialAccounting.CreditColumn); }
                set { this[this.tableEntriesFinancialAccounting.CreditColumn] = value; }
            }

            public int CostCentreDebit
            {
                get { return (int)GetTyped(this, this.tableEntriesFinancialAccounting.CostCentreDebitColumn); }
                set { this[this.tableEntriesFinancialAccounting.CostCentreDebitColumn] = value; }
            }

            public int CostCentreCredit
            {
                get { return (int)GetTyped(this, this.tableEntriesFinancialAccounting.CostCentreCreditColumn); }
                set { this[this.tableEntriesFinancialAccounting.CostCentreCreditColumn] = value; }
            }

            public decimal Amount
            {
                get { return (decimal)GetTyped(this, this.tableEntriesFinancialAccounting.AmountColumn); }
                set { this[this.tableEntriesFinancialAccounting.AmountColumn] = value; }
            }

            public decimal Balance
            {
                get { return (decimal)GetTyped(this, this.tableEntriesFinancialAccounting.BalanceColumn); }
                set { this[this.tableEntriesFinancialAccounting.BalanceColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableEntriesFinancialAccounting.MutationDateColumn); }
                set { this[this.tableEntriesFinancialAccounting.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableEntriesFinancialAccounting.UserIDColumn); }
                set { this[this.tableEntriesFinancialAccounting.UserIDColumn] = value; }
            }

            public bool IsPeriodNull() { return this.IsNull(this.tableEntriesFinancialAccounting.PeriodColumn); }

            public void SetPeriodNull() { this[this.tableEntriesFinancialAccounting.PeriodColumn] = Convert.DBNull; }

            public bool IsValutaNull() { return this.IsNull(this.tableEntriesFinancialAccounting.ValutaColumn); }

            public void SetValutaNull() { this[this.tableEntriesFinancialAccounting.ValutaColumn] = Convert.DBNull; }

            public bool IsVoucherNumberNull() { return this.IsNull(this.tableEntriesFinancialAccounting.VoucherNumberColumn); }

            public void SetVoucherNumberNull() { this[this.tableEntriesFinancialAccounting.VoucherNumberColumn] = Convert.DBNull; }

            public bool IsEmployeeIdNull() { return this.IsNull(this.tableEntriesFinancialAccounting.EmployeeIdColumn); }

            public void SetEmployeeIdNull() { this[this.tableEntriesFinancialAccounting.EmployeeIdColumn] = Convert.DBNull; }

            public bool IsEmployeeNumberNull() { return this.IsNull(this.tableEntriesFinancialAccounting.EmployeeNumberColumn); }

            public void SetEmployeeNumberNull() { this[this.tableEntriesFinancialAccounting.EmployeeNumberColumn] = Convert.DBNull; }

            public bool IsWageTypeIdNull() { return this.IsNull(this.tableEntriesFinancialAccounting.WageTypeIdColumn); }

            public void SetWageTypeIdNull() { this[this.tableEntriesFinancialAccounting.WageTypeIdColumn] = Convert.DBNull; }

            public bool IsWageTypeNumberNull() { return this.IsNull(this.tableEntriesFinancialAccounting.WageTypeNumberColumn); }

            public void SetWageTypeNumberNull() { this[this.tableEntriesFinancialAccounting.WageTypeNumberColumn] = Convert.DBNull; }

            public bool IsWageTypeDescriptionNull() { return this.IsNull(this.tableEntriesFinancialAccounting.WageTypeDescriptionColumn); }

            public void SetWageTypeDescriptionNull() { this[this.tableEntriesFinancialAccounting.WageTypeDescriptionColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return this.IsNull(this.tableEntriesFinancialAccounting.DescriptionColumn); }

            public void SetDescriptionNull() { this[this.tableEntriesFinancialAccounting.DescriptionColumn] = Convert.DBNull; }

            public bool IsDebitNull() { return this.IsNull(this.tableEntriesFinancialAccounting.DebitColumn); }

            public void SetDebitNull() { this[this.tableEntriesFinancialAccounting.DebitColumn] = Convert.DBNull; }

            public bool IsCreditNull() { return this.IsNull(this.tableEntriesFinancialAccounting.CreditColumn); }

            public void SetCreditNull() { this[this.tableEntriesFinancialAccounting.CreditColumn] = Convert.DBNull; }

            public bool IsCostCentreDebitNull() { return this.IsNull(this.tableEntriesFinancialAccounting.CostCentreDebitColumn); }

            public void SetCostCentreDebitNull() { this[this.tableEntriesFinancialAccounting.CostCentreDebitColumn] = Convert.DBNull; }

            public bool IsCostCentreCreditNull() { return this.IsNull(this.tableEntriesFinancialAccounting.CostCentreCreditColumn); }

            public void SetCostCentreCreditNull() { this[this.tableEntriesFinancialAccounting.CostCentreCreditColumn] = Convert.DBNull; }

            public bool IsAmountNull() { return this.IsNull(this.tableEntriesFinancialAccounting.AmountColumn); }

            public void SetAmountNull() { this[this.tableEntriesFinancialAccounting.AmountColumn] = Convert.DBNull; }

            public bool IsBalanceNull() { return this.IsNull(this.tableEntriesFinancialAccounting.BalanceColumn); }

            public void SetBalanceNull() { this[this.tableEntriesFinancialAccounting.BalanceColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableEntriesFinancialAccounting.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableEntriesFinancialAccounting.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableEntriesFinancialAccounting.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableEntriesFinancialAccounting.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the Insurances table.</summary>
        public partial class InsurancesRow : DataRow
        {
            private InsurancesDataTable tableInsurances;

            internal InsurancesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInsurances = (InsurancesDataTable)this.Table;
            }

            public string InsuranceType
            {
                get { return (string)GetTyped(this, this.tableInsurances.InsuranceTypeColumn); }
                set { this[this.tableInsurances.InsuranceTypeColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableInsurances.PeriodColumn); }
                set { this[this.tableInsurances.PeriodColumn] = value; }
            }

            public string CompanyName
            {
                get { return (string)GetTyped(this, this.tableInsurances.CompanyNameColumn); }
                set { this[this.tableInsurances.CompanyNameColumn] = value; }
            }

            public string AddressLine1
            {
                get { return (string)GetTyped(this, this.tableInsurances.AddressLine1Column); }
                set { this[this.tableInsurances.AddressLine1Column] = value; }
            }

            public string AddressLine2
            {
                get { return (string)GetTyped(this, this.tableInsurances.AddressLine2Column); }
                set { this[this.tableInsurances.AddressLine2Column] = value; }
            }

            public string PostalCode
            {
                get { return (string)GetTyped(this, this.tableInsurances.PostalCodeColumn); }
                set { this[this.tableInsurances.PostalCodeColumn] = value; }
            }

            public string City
            {
                get { return (string)GetTyped(this, this.tableInsurances.CityColumn); }
                set { this[this.tableInsurances.CityColumn] = value; }
            }

            public string CustomerID
            {
                get { return (string)GetTyped(this, this.tableInsurances.CustomerIDColumn); }
                set { this[this.tableInsurances.CustomerIDColumn] = value; }
            }

            public string ContractID
            {
                get { return (string)GetTyped(this, this.tableInsurances.ContractIDColumn); }
                set { this[this.tableInsurances.ContractIDColumn] = value; }
            }

            public string InsuranceID
            {
                get { return (string)GetTyped(this, this.tableInsurances.InsuranceIDColumn); }
                set { this[this.tableInsurances.InsuranceIDColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableInsurances.MutationDateColumn); }
                set { this[this.tableInsurances.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableInsurances.UserIDColumn); }
                set { this[this.tableInsurances.UserIDColumn] = value; }
            }

            public bool IsCompanyNameNull() { return this.IsNull(this.tableInsurances.CompanyNameColumn); }

            public void SetCompanyNameNull() { this[this.tableInsurances.CompanyNameColumn] = Convert.DBNull; }

            public bool IsAddressLine1Null() { return this.IsNull(this.tableInsurances.AddressLine1Column); }

            public void SetAddressLine1Null() { this[this.tableInsurances.AddressLine1Column] = Convert.DBNull; }

            public bool IsAddressLine2Null() { return this.IsNull(this.tableInsurances.AddressLine2Column); }

            public void SetAddressLine2Null() { this[this.tableInsurances.AddressLine2Column] = Convert.DBNull; }

            public bool IsPostalCodeNull() { return this.IsNull(this.tableInsurances.PostalCodeColumn); }

            public void SetPostalCodeNull() { this[this.tableInsurances.PostalCodeColumn] = Convert.DBNull; }

            public bool IsCityNull() { return this.IsNull(this.tableInsurances.CityColumn); }

            public void SetCityNull() { this[this.tableInsurances.CityColumn] = Convert.DBNull; }

            public bool IsCustomerIDNull() { return this.IsNull(this.tableInsurances.CustomerIDColumn); }

            public void SetCustomerIDNull() { this[this.tableInsurances.CustomerIDColumn] = Convert.DBNull; }

            public bool IsContractIDNull() { return this.IsNull(this.tableInsurances.ContractIDColumn); }

            public void SetContractIDNull() { this[this.tableInsurances.ContractIDColumn] = Convert.DBNull; }

            public bool IsInsuranceIDNull() { return this.IsNull(this.tableInsurances.InsuranceIDColumn); }

            public void SetInsuranceIDNull() { this[this.tableInsurances.InsuranceIDColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableInsurances.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableInsurances.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableInsurances.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableInsurances.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the ReportTemplates table.</summary>
        public partial class ReportTemplatesRow : DataRow
        {
            private ReportTemplatesDataTable tableReportTemplates;

            internal ReportTemplatesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReportTemplates = (ReportTemplatesDataTable)this.Table;
            }

            public string Name
            {
                get { return (string)GetTyped(this, this.tableReportTemplates.NameColumn); }
                set { this[this.tableReportTemplates.NameColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableReportTemplates.PeriodColumn); }
                set { this[this.tableReportTemplates.PeriodColumn] = value; }
            }

            public string Report
            {
                get { return (string)GetTyped(this, this.tableReportTemplates.ReportColumn); }
                set { this[this.tableReportTemplates.ReportColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableReportTemplates.MutationDateColumn); }
                set { this[this.tableReportTemplates.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableReportTemplates.UserIDColumn); }
                set { this[this.tableReportTemplates.UserIDColumn] = value; }
            }

            public bool IsReportNull() { return this.IsNull(this.tableReportTemplates.ReportColumn); }

            public void SetReportNull() { this[this.tableReportTemplates.ReportColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableReportTemplates.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableReportTemplates.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableReportTemplates.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableReportTemplates.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the Texts table.</summary>
        public partial class TextsRow : DataRow
        {
            private TextsDataTable tableTexts;

            internal TextsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTexts = (TextsDataTable)this.Table;
            }

            public System.DateTime PostingDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableTexts.PostingDateColumn); }
                set { this[this.tableTexts.PostingDateColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableTexts.PeriodColumn); }
                set { this[this.tableTexts.PeriodColumn] = value; }
            }

            public string TextType
            {
                get { return (string)GetTyped(this, this.tableTexts.TextTypeColumn); }
                set { this[this.tableTexts.TextTypeColumn] = value; }
            }

            public string FieldText
            {
                get { return (string)GetTyped(this, this.tableTexts.FieldTextColumn); }
                set { this[this.tableTexts.FieldTextColumn] = value; }
            }

            public string Field1
            {
                get { return (string)GetTyped(this, this.tableTexts.Field1Column); }
                set { this[this.tableTexts.Field1Column] = value; }
            }

            public string Field2
            {
                get { return (string)GetTyped(this, this.tableTexts.Field2Column); }
                set { this[this.tableTexts.Field2Column] = value; }
            }

            public string Field3
            {
                get { return (string)GetTyped(this, this.tableTexts.Field3Column); }
                set { this[this.tableTexts.Field3Column] = value; }
            }

            public string Field4
            {
                get { return (string)GetTyped(this, this.tableTexts.Field4Column); }
                set { this[this.tableTexts.Field4Column] = value; }
            }

            public string Field5
            {
                get { return (string)GetTyped(this, this.tableTexts.Field5Column); }
                set { this[this.tableTexts.Field5Column] = value; }
            }

            public string Field6
            {
                get { return (string)GetTyped(this, this.tableTexts.Field6Column); }
                set { this[this.tableTexts.Field6Column] = value; }
            }

            public string Field7
            {
                get { return (string)GetTyped(this, this.tableTexts.Field7Column); }
                set { this[this.tableTexts.Field7Column] = value; }
            }

            public string Field8
            {
                get { return (string)GetTyped(this, this.tableTexts.Field8Column); }
                set { this[this.tableTexts.Field8Column] = value; }
            }

            public string Field9
            {
                get { return (string)GetTyped(this, this.tableTexts.Field9Column); }
                set { this[this.tableTexts.Field9Column] = value; }
            }

            public string Field10
            {
                get { return (string)GetTyped(this, this.tableTexts.Field10Column); }
                set { this[this.tableTexts.Field10Column] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableTexts.MutationDateColumn); }
                set { this[this.tableTexts.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableTexts.UserIDColumn); }
                set { this[this.tableTexts.UserIDColumn] = value; }
            }

            public bool IsFieldTextNull() { return this.IsNull(this.tableTexts.FieldTextColumn); }

            public void SetFieldTextNull() { this[this.tableTexts.FieldTextColumn] = Convert.DBNull; }

            public bool IsField1Null() { return this.IsNull(this.tableTexts.Field1Column); }

            public void SetField1Null() { this[this.tableTexts.Field1Column] = Convert.DBNull; }

            public bool IsField2Null() { return this.IsNull(this.tableTexts.Field2Column); }

            public void SetField2Null() { this[this.tableTexts.Field2Column] = Convert.DBNull; }

            public bool IsField3Null() { return this.IsNull(this.tableTexts.Field3Column); }

            public void SetField3Null() { this[this.tableTexts.Field3Column] = Convert.DBNull; }

            public bool IsField4Null() { return this.IsNull(this.tableTexts.Field4Column); }

            public void SetField4Null() { this[this.tableTexts.Field4Column] = Convert.DBNull; }

            public bool IsField5Null() { return this.IsNull(this.tableTexts.Field5Column); }

            public void SetField5Null() { this[this.tableTexts.Field5Column] = Convert.DBNull; }

            public bool IsField6Null() { return this.IsNull(this.tableTexts.Field6Column); }

            public void SetField6Null() { this[this.tableTexts.Field6Column] = Convert.DBNull; }

            public bool IsField7Null() { return this.IsNull(this.tableTexts.Field7Column); }

            public void SetField7Null() { this[this.tableTexts.Field7Column] = Convert.DBNull; }

            public bool IsField8Null() { return this.IsNull(this.tableTexts.Field8Column); }

            public void SetField8Null() { this[this.tableTexts.Field8Column] = Convert.DBNull; }

            public bool IsField9Null() { return this.IsNull(this.tableTexts.Field9Column); }

            public void SetField9Null() { this[this.tableTexts.Field9Column] = Convert.DBNull; }

            public bool IsField10Null() { return this.IsNull(this.tableTexts.Field10Column); }

            public void SetField10Null() { this[this.tableTexts.Field10Column] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableTexts.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableTexts.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableTexts.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableTexts.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the WageTypeCumulations table.</summary>
        public partial class WageTypeCumulationsRow : DataRow
        {
            private WageTypeCumulationsDataTable tableWageTypeCumulations;

            internal WageTypeCumulationsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableWageTypeCumulations = (WageTypeCumulationsDataTable)this.Table;
            }

            public int WageTypeID
            {
                get { return (int)GetTyped(this, this.tableWageTypeCumulations.WageTypeIDColumn); }
                set { this[this.tableWageTypeCumulations.WageTypeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableWageTypeCumulations.PeriodColumn); }
                set { this[this.tableWageTypeCumulations.PeriodColumn] = value; }
            }

            public int Cumulative
            {
                get { return (int)GetTyped(this, this.tableWageTypeCumulations.CumulativeColumn); }
                set { this[this.tableWageTypeCumulations.CumulativeColumn] = value; }
            }

            public string WageTypeNumber
            {
                get { return (string)GetTyped(this, this.tableWageTypeCumulations.WageTypeNumberColumn); }
                set { this[this.tableWageTypeCumulations.WageTypeNumberColumn] = value; }
            }

            public string Description
            {
                get { return (string)GetTyped(this, this.tableWageTypeCumulations.DescriptionColumn); }
                set { this[this.tableWageTypeCumulations.DescriptionColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableWageTypeCumulations.MutationDateColumn); }
                set { this[this.tableWageTypeCumulations.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableWageTypeCumulations.UserIDColumn); }
                set { this[this.tableWageTypeCumulations.UserIDColumn] = value; }
            }

            public bool IsWageTypeNumberNull() { return this.IsNull(this.tableWageTypeCumulations.WageTypeNumberColumn); }

            public void SetWageTypeNumberNull() { this[this.tableWageTypeCumulations.WageTypeNumberColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return this.IsNull(this.tableWageTypeCumulations.DescriptionColumn); }

            public void SetDescriptionNull() { this[this.tableWageTypeCumulations.DescriptionColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableWageTypeCumulations.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableWageTypeCumulations.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableWageTypeCumulations.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableWageTypeCumulations.UserIDColumn] = Convert.DBNull; }

            public WageTypesRow WageTypesRowParent
            {
                get { return (WageTypesRow)this.GetParentRow(this.Table.ParentRelations["WageTypes_WageTypeCumulations"]); }
                set { this.SetParentRow(value, this.Table.ParentRelations["WageTypes_WageTypeCumulations"]); }
            }

        }

        /// <summary>A row of the WageTypes table.</summary>
        public partial class WageTypesRow : DataRow
        {
            private WageTypesDataTable tableWageTypes;

            internal WageTypesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableWageTypes = (WageTypesDataTable)this.Table;
            }

            public int WageTypeID
            {
                get { return (int)GetTyped(this, this.tableWageTypes.WageTypeIDColumn); }
                set { this[this.tableWageTypes.WageTypeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableWageTypes.PeriodColumn); }
                set { this[this.tableWageTypes.PeriodColumn] = value; }
            }

            public string WageTypeNumber
            {
                get { return (string)GetTyped(this, this.tableWageTypes.WageTypeNumberColumn); }
                set { this[this.tableWageTypes.WageTypeNumberColumn] = value; }
            }

            public string Description
            {
                get { return (string)GetTyped(this, this.tableWageTypes.DescriptionColumn); }
                set { this[this.tableWageTypes.DescriptionColumn] = value; }
            }

            public string ExplanationNote
            {
                get { return (string)GetTyped(this, this.tableWageTypes.ExplanationNoteColumn); }
                set { this[this.tableWageTypes.ExplanationNoteColumn] = value; }
            }

            public string Classification
            {
                get { return (string)GetTyped(this, this.tableWageTypes.ClassificationColumn); }
                set { this[this.tableWageTypes.ClassificationColumn] = value; }
            }

            public string InsuranceCategory
            {
                get { return (string)GetTyped(this, this.tableWageTypes.InsuranceCategoryColumn); }
                set { this[this.tableWageTypes.InsuranceCategoryColumn] = value; }
            }

            public string StatisticCategory
            {
                get { return (string)GetTyped(this, this.tableWageTypes.StatisticCategoryColumn); }
                set { this[this.tableWageTypes.StatisticCategoryColumn] = value; }
            }

            public string WageCertificate
            {
                get { return (string)GetTyped(this, this.tableWageTypes.WageCertificateColumn); }
                set { this[this.tableWageTypes.WageCertificateColumn] = value; }
            }

            public string SignNumber
            {
                get { return (string)GetTyped(this, this.tableWageTypes.SignNumberColumn); }
                set { this[this.tableWageTypes.SignNumberColumn] = value; }
            }

            public string SignBase
            {
                get { return (string)GetTyped(this, this.tableWageTypes.SignBaseColumn); }
                set { this[this.tableWageTypes.SignBaseColumn] = value; }
            }

            public decimal Operator
            {
                get { return (decimal)GetTyped(this, this.tableWageTypes.OperatorColumn); }
                set { this[this.tableWageTypes.OperatorColumn] = value; }
            }

            public decimal Min
            {
                get { return (decimal)GetTyped(this, this.tableWageTypes.MinColumn); }
                set { this[this.tableWageTypes.MinColumn] = value; }
            }

            public decimal Max
            {
                get { return (decimal)GetTyped(this, this.tableWageTypes.MaxColumn); }
                set { this[this.tableWageTypes.MaxColumn] = value; }
            }

            public int BaseWageType
            {
                get { return (int)GetTyped(this, this.tableWageTypes.BaseWageTypeColumn); }
                set { this[this.tableWageTypes.BaseWageTypeColumn] = value; }
            }

            public string Debit
            {
                get { return (string)GetTyped(this, this.tableWageTypes.DebitColumn); }
                set { this[this.tableWageTypes.DebitColumn] = value; }
            }

            public string Credit
            {
                get { return (string)GetTyped(this, this.tableWageTypes.CreditColumn); }
                set { this[this.tableWageTypes.CreditColumn] = value; }
            }

            public int CostCenter
            {
                get { return (int)GetTyped(this, this.tableWageTypes.CostCenterColumn); }
                set { this[this.tableWageTypes.CostCenterColumn] = value; }
            }

            public bool CostDebit
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.CostDebitColumn); }
                set { this[this.tableWageTypes.CostDebitColumn] = value; }
            }

            public bool Round
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.RoundColumn); }
                set { this[this.tableWageTypes.RoundColumn] = value; }
            }

            public bool ProRata
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.ProRataColumn); }
                set { this[this.tableWageTypes.ProRataColumn] = value; }
            }

            public bool ResetWT
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.ResetWTColumn); }
                set { this[this.tableWageTypes.ResetWTColumn] = value; }
            }

            public bool AuxiliaryWT
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.AuxiliaryWTColumn); }
                set { this[this.tableWageTypes.AuxiliaryWTColumn] = value; }
            }

            public int EmptyLines
            {
                get { return (int)GetTyped(this, this.tableWageTypes.EmptyLinesColumn); }
                set { this[this.tableWageTypes.EmptyLinesColumn] = value; }
            }

            public bool PrintWT
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.PrintWTColumn); }
                set { this[this.tableWageTypes.PrintWTColumn] = value; }
            }

            public bool PrintOnReports
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.PrintOnReportsColumn); }
                set { this[this.tableWageTypes.PrintOnReportsColumn] = value; }
            }

            public bool PrintNumber
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.PrintNumberColumn); }
                set { this[this.tableWageTypes.PrintNumberColumn] = value; }
            }

            public bool PrintDescription
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.PrintDescriptionColumn); }
                set { this[this.tableWageTypes.PrintDescriptionColumn] = value; }
            }

            public bool PrintBase
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.PrintBaseColumn); }
                set { this[this.tableWageTypes.PrintBaseColumn] = value; }
            }

            public bool PrintSignNumber
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.PrintSignNumberColumn); }
                set { this[this.tableWageTypes.PrintSignNumberColumn] = value; }
            }

            public bool PrintSignBase
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.PrintSignBaseColumn); }
                set { this[this.tableWageTypes.PrintSignBaseColumn] = value; }
            }

            public bool PrintOperator
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.PrintOperatorColumn); }
                set { this[this.tableWageTypes.PrintOperatorColumn] = value; }
            }

            public bool PrintResult
            {
                get { return (bool)GetTyped(this, this.tableWageTypes.PrintResultColumn); }
                set { this[this.tableWageTypes.PrintResultColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableWageTypes.MutationDateColumn); }
                set { this[this.tableWageTypes.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableWageTypes.UserIDColumn); }
                set { this[this.tableWageTypes.UserIDColumn] = value; }
            }

            public string DisplayValue
            {
                get { return (string)GetTyped(this, this.tableWageTypes.DisplayValueColumn); }
            }

            public bool IsWageTypeNumberNull() { return this.IsNull(this.tableWageTypes.WageTypeNumberColumn); }

            public void SetWageTypeNumberNull() { this[this.tableWageTypes.WageTypeNumberColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return this.IsNull(this.tableWageTypes.DescriptionColumn); }

            public void SetDescriptionNull() { this[this.tableWageTypes.DescriptionColumn] = Convert.DBNull; }

            public bool IsExplanationNoteNull() { return this.IsNull(this.tableWageTypes.ExplanationNoteColumn); }

            public void SetExplanationNoteNull() { this[this.tableWageTypes.ExplanationNoteColumn] = Convert.DBNull; }

            public bool IsClassificationNull() { return this.IsNull(this.tableWageTypes.ClassificationColumn); }

            public void SetClassificationNull() { this[this.tableWageTypes.ClassificationColumn] = Convert.DBNull; }

            public bool IsInsuranceCategoryNull() { return this.IsNull(this.tableWageTypes.InsuranceCategoryColumn); }

            public void SetInsuranceCategoryNull() { this[this.tableWageTypes.InsuranceCategoryColumn] = Convert.DBNull; }

            public bool IsStatisticCategoryNull() { return this.IsNull(this.tableWageTypes.StatisticCategoryColumn); }

            public void SetStatisticCategoryNull() { this[this.tableWageTypes.StatisticCategoryColumn] = Convert.DBNull; }

            public bool IsWageCertificateNull() { return this.IsNull(this.tableWageTypes.WageCertificateColumn); }

            public void SetWageCertificateNull() { this[this.tableWageTypes.WageCertificateColumn] = Convert.DBNull; }

            public bool IsSignNumberNull() { return this.IsNull(this.tableWageTypes.SignNumberColumn); }

            public void SetSignNumberNull() { this[this.tableWageTypes.SignNumberColumn] = Convert.DBNull; }

            public bool IsSignBaseNull() { return this.IsNull(this.tableWageTypes.SignBaseColumn); }

            public void SetSignBaseNull() { this[this.tableWageTypes.SignBaseColumn] = Convert.DBNull; }

            public bool IsOperatorNull() { return this.IsNull(this.tableWageTypes.OperatorColumn); }

            public void SetOperatorNull() { this[this.tableWageTypes.OperatorColumn] = Convert.DBNull; }

            public bool IsMinNull() { return this.IsNull(this.tableWageTypes.MinColumn); }

            public void SetMinNull() { this[this.tableWageTypes.MinColumn] = Convert.DBNull; }

            public bool IsMaxNull() { return this.IsNull(this.tableWageTypes.MaxColumn); }

            public void SetMaxNull() { this[this.tableWageTypes.MaxColumn] = Convert.DBNull; }

            public bool IsBaseWageTypeNull() { return this.IsNull(this.tableWageTypes.BaseWageTypeColumn); }

            public void SetBaseWageTypeNull() { this[this.tableWageTypes.BaseWageTypeColumn] = Convert.DBNull; }

            public bool IsDebitNull() { return this.IsNull(this.tableWageTypes.DebitColumn); }

            public void SetDebitNull() { this[this.tableWageTypes.DebitColumn] = Convert.DBNull; }

            public bool IsCreditNull() { return this.IsNull(this.tableWageTypes.CreditColumn); }

            public void SetCreditNull() { this[this.tableWageTypes.CreditColumn] = Convert.DBNull; }

            public bool IsCostCenterNull() { return this.IsNull(this.tableWageTypes.CostCenterColumn); }

            public void SetCostCenterNull() { this[this.tableWageTypes.CostCenterColumn] = Convert.DBNull; }

            public bool IsCostDebitNull() { return this.IsNull(this.tableWageTypes.CostDebitColumn); }

            public void SetCostDebitNull() { this[this.tableWageTypes.CostDebitColumn] = Convert.DBNull; }

            public bool IsRoundNull() { return this.IsNull(this.tableWageTypes.RoundColumn); }

            public void SetRoundNull() { this[this.tableWageTypes.RoundColumn] = Convert.DBNull; }

            public bool IsProRataNull() { return this.IsNull(this.tableWageTypes.ProRataColumn); }

            public void SetProRataNull() { this[this.tableWageTypes.ProRataColumn] = Convert.DBNull; }

            public bool IsResetWTNull() { return this.IsNull(this.tableWageTypes.ResetWTColumn); }

            public void SetResetWTNull() { this[this.tableWageTypes.ResetWTColumn] = Convert.DBNull; }

            public bool IsAuxiliaryWTNull() { return this.IsNull(this.tableWageTypes.AuxiliaryWTColumn); }

            public void SetAuxiliaryWTNull() { this[this.tableWageTypes.AuxiliaryWTColumn] = Convert.DBNull; }

            public bool IsEmptyLinesNull() { return this.IsNull(this.tableWageTypes.EmptyLinesColumn); }

            public void SetEmptyLinesNull() { this[this.tableWageTypes.EmptyLinesColumn] = Convert.DBNull; }

            public bool IsPrintWTNull() { return this.IsNull(this.tableWageTypes.PrintWTColumn); }

            public void SetPrintWTNull() { this[this.tableWageTypes.PrintWTColumn] = Convert.DBNull; }

            public bool IsPrintOnReportsNull() { return this.IsNull(this.tableWageTypes.PrintOnReportsColumn); }

            public void SetPrintOnReportsNull() { this[this.tableWageTypes.PrintOnReportsColumn] = Convert.DBNull; }

            public bool IsPrintNumberNull() { return this.IsNull(this.tableWageTypes.PrintNumberColumn); }

            public void SetPrintNumberNull() { this[this.tableWageTypes.PrintNumberColumn] = Convert.DBNull; }

            public bool IsPrintDescriptionNull() { return this.IsNull(this.tableWageTypes.PrintDescriptionColumn); }

            public void SetPrintDescriptionNull() { this[this.tableWageTypes.PrintDescriptionColumn] = Convert.DBNull; }

            public bool IsPrintBaseNull() { return this.IsNull(this.tableWageTypes.PrintBaseColumn); }

            public void SetPrintBaseNull() { this[this.tableWageTypes.PrintBaseColumn] = Convert.DBNull; }

            public bool IsPrintSignNumberNull() { return this.IsNull(this.tableWageTypes.PrintSignNumberColumn); }

            public void SetPrintSignNumberNull() { this[this.tableWageTypes.PrintSignNumberColumn] = Convert.DBNull; }

            public bool IsPrintSignBaseNull() { return this.IsNull(this.tableWageTypes.PrintSignBaseColumn); }

            public void SetPrintSignBaseNull() { this[this.tableWageTypes.PrintSignBaseColumn] = Convert.DBNull; }

            public bool IsPrintOperatorNull() { return this.IsNull(this.tableWageTypes.PrintOperatorColumn); }

            public void SetPrintOperatorNull() { this[this.tableWageTypes.PrintOperatorColumn] = Convert.DBNull; }

            public bool IsPrintResultNull() { return this.IsNull(this.tableWageTypes.PrintResultColumn); }

            public void SetPrintResultNull() { this[this.tableWageTypes.PrintResultColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableWageTypes.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableWageTypes.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableWageTypes.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableWageTypes.UserIDColumn] = Convert.DBNull; }

            public bool IsDisplayValueNull() { return this.IsNull(this.tableWageTypes.DisplayValueColumn); }

            public WageTypeCumulationsRow[] GetWageTypeCumulationsRows()
            {
                return (WageTypeCumulationsRow[])base.GetChildRows(this.Table.ChildRelations["WageTypes_WageTypeCumulations"]);
            }

            public EmployeesWageTypesRow[] GetEmployeesWageTypesRows()
            {
                return (EmployeesWageTypesRow[])base.GetChildRows(this.Table.ChildRelations["WageTypes_EmployeesWageTypes"]);
            }

        }

        /// <summary>A row of the WithHoldTaxes table.</summary>
        public partial class WithHoldTaxesRow : DataRow
        {
            private WithHoldTaxesDataTable tableWithHoldTaxes;

            internal WithHoldTaxesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableWithHoldTaxes = (WithHoldTaxesDataTable)this.Table;
            }

            public string TaxCode
            {
                get { return (string)GetTyped(this, this.tableWithHoldTaxes.TaxCodeColumn); }
                set { this[this.tableWithHoldTaxes.TaxCodeColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableWithHoldTaxes.PeriodColumn); }
                set { this[this.tableWithHoldTaxes.PeriodColumn] = value; }
            }

            public decimal MonthlyLimit
            {
                get { return (decimal)GetTyped(this, this.tableWithHoldTaxes.MonthlyLimitColumn); }
                set { this[this.tableWithHoldTaxes.MonthlyLimitColumn] = value; }
            }

            public string CantonID
            {
                get { return (string)GetTyped(this, this.tableWithHoldTaxes.CantonIDColumn); }
                set { this[this.tableWithHoldTaxes.CantonIDColumn] = value; }
            }

            public decimal TaxPercentage
            {
                get { return (decimal)GetTyped(this, this.tableWithHoldTaxes.TaxPercentageColumn); }
                set { this[this.tableWithHoldTaxes.TaxPercentageColumn] = value; }
            }

            public bool IsCantonIDNull() { return this.IsNull(this.tableWithHoldTaxes.CantonIDColumn); }

            public void SetCantonIDNull() { this[this.tableWithHoldTaxes.CantonIDColumn] = Convert.DBNull; }

            public bool IsTaxPercentageNull() { return this.IsNull(this.tableWithHoldTaxes.TaxPercentageColumn); }

            public void SetTaxPercentageNull() { this[this.tableWithHoldTaxes.TaxPercentageColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the WithholdStatus table.</summary>
        public partial class WithholdStatusRow : DataRow
        {
            private WithholdStatusDataTable tableWithholdStatus;

            internal WithholdStatusRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableWithholdStatus = (WithholdStatusDataTable)this.Table;
            }

            public string CantonID
            {
                get { return (string)GetTyped(this, this.tableWithholdStatus.CantonIDColumn); }
                set { this[this.tableWithholdStatus.CantonIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableWithholdStatus.PeriodColumn); }
                set { this[this.tableWithholdStatus.PeriodColumn] = value; }
            }

            public string CantonName
            {
                get { return (string)GetTyped(this, this.tableWithholdStatus.CantonNameColumn); }
                set { this[this.tableWithholdStatus.CantonNameColumn] = value; }
            }

            public System.DateTime IssueDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableWithholdStatus.IssueDateColumn); }
                set { this[this.tableWithholdStatus.IssueDateColumn] = value; }
            }

            public decimal Commission1
            {
                get { return (decimal)GetTyped(this, this.tableWithholdStatus.Commission1Column); }
                set { this[this.tableWithholdStatus.Commission1Column] = value; }
            }

            public decimal Commission2
            {
                get { return (decimal)GetTyped(this, this.tableWithholdStatus.Commission2Column); }
                set { this[this.tableWithholdStatus.Commission2Column] = value; }
            }

            public decimal MinValue1
            {
                get { return (decimal)GetTyped(this, this.tableWithholdStatus.MinValue1Column); }
                set { this[this.tableWithholdStatus.MinValue1Column] = value; }
            }

            public decimal MinValue2
            {
                get { return (decimal)GetTyped(this, this.tableWithholdStatus.MinValue2Column); }
                set { this[this.tableWithholdStatus.MinValue2Column] = value; }
            }

            public decimal MaxValue1
            {
                get { return (decimal)GetTyped(this, this.tableWithholdStatus.MaxValue1Column); }
                set { this[this.tableWithholdStatus.MaxValue1Column] = value; }
            }

            public decimal MaxValue2
            {
                get { return (decimal)GetTyped(this, this.tableWithholdStatus.MaxValue2Column); }
                set { this[this.tableWithholdStatus.MaxValue2Column] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableWithholdStatus.MutationDateColumn); }
                set { this[this.tableWithholdStatus.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableWithholdStatus.UserIDColumn); }
                set { this[this.tableWithholdStatus.UserIDColumn] = value; }
            }

            public bool IsCantonNameNull() { return this.IsNull(this.tableWithholdStatus.CantonNameColumn); }

            public void SetCantonNameNull() { this[this.tableWithholdStatus.CantonNameColumn] = Convert.DBNull; }

            public bool IsIssueDateNull() { return this.IsNull(this.tableWithholdStatus.IssueDateColumn); }

            public void SetIssueDateNull() { this[this.tableWithholdStatus.IssueDateColumn] = Convert.DBNull; }

            public bool IsCommission1Null() { return this.IsNull(this.tableWithholdStatus.Commission1Column); }

            public void SetCommission1Null() { this[this.tableWithholdStatus.Commission1Column] = Convert.DBNull; }

            public bool IsCommission2Null() { return this.IsNull(this.tableWithholdStatus.Commission2Column); }

            public void SetCommission2Null() { this[this.tableWithholdStatus.Commission2Column] = Convert.DBNull; }

            public bool IsMinValue1Null() { return this.IsNull(this.tableWithholdStatus.MinValue1Column); }

            public void SetMinValue1Null() { this[this.tableWithholdStatus.MinValue1Column] = Convert.DBNull; }

            public bool IsMinValue2Null() { return this.IsNull(this.tableWithholdStatus.MinValue2Column); }

            public void SetMinValue2Null() { this[this.tableWithholdStatus.MinValue2Column] = Convert.DBNull; }

            public bool IsMaxValue1Null() { return this.IsNull(this.tableWithholdStatus.MaxValue1Column); }

            public void SetMaxValue1Null() { this[this.tableWithholdStatus.MaxValue1Column] = Convert.DBNull; }

            public bool IsMaxValue2Null() { return this.IsNull(this.tableWithholdStatus.MaxValue2Column); }

            public void SetMaxValue2Null() { this[this.tableWithholdStatus.MaxValue2Column] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableWithholdStatus.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableWithholdStatus.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableWithholdStatus.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableWithholdStatus.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the WorkingTable table.</summary>
        public partial class WorkingTableRow : DataRow
        {
            private WorkingTableDataTable tableWorkingTable;

            internal WorkingTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableWorkingTable = (WorkingTableDataTable)this.Table;
            }

            public string Description
            {
                get { return (string)GetTyped(this, this.tableWorkingTable.DescriptionColumn); }
                set { this[this.tableWorkingTable.DescriptionColumn] = value; }
            }

            public string Value
            {
                get { return (string)GetTyped(this, this.tableWorkingTable.ValueColumn); }
                set { this[this.tableWorkingTable.ValueColumn] = value; }
            }

            public bool IsValueNull() { return this.IsNull(this.tableWorkingTable.ValueColumn); }

            public void SetValueNull() { this[this.tableWorkingTable.ValueColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the Creation table.</summary>
        public partial class CreationRow : DataRow
        {
            private CreationDataTable tableCreation;

            internal CreationRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCreation = (CreationDataTable)this.Table;
            }

            public int EmployeeId
            {
                get { return (int)GetTyped(this, this.tableCreation.EmployeeIdColumn); }
                set { this[this.tableCreation.EmployeeIdColumn] = value; }
            }

            public int WageTypeID
            {
                get { return (int)GetTyped(this, this.tableCreation.WageTypeIDColumn); }
                set { this[this.tableCreation.WageTypeIDColumn] = value; }
            }

            public string Period
            {
                get { return (string)GetTyped(this, this.tableCreation.PeriodColumn); }
                set { this[this.tableCreation.PeriodColumn] = value; }
            }

            public int Suffix
            {
                get { return (int)GetTyped(this, this.tableCreation.SuffixColumn); }
                set { this[this.tableCreation.SuffixColumn] = value; }
            }

            public System.DateTime Valuta
            {
                get { return (System.DateTime)GetTyped(this, this.tableCreation.ValutaColumn); }
                set { this[this.tableCreation.ValutaColumn] = value; }
            }

            public System.DateTime BookingDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableCreation.BookingDateColumn); }
                set { this[this.tableCreation.BookingDateColumn] = value; }
            }

            public string WageTypeNumber
            {
                get { return (string)GetTyped(this, this.tableCreation.WageTypeNumberColumn); }
                set { this[this.tableCreation.WageTypeNumberColumn] = value; }
            }

            public string Description
            {
                get { return (string)GetTyped(this, this.tableCreation.DescriptionColumn); }
                set { this[this.tableCreation.DescriptionColumn] = value; }
            }

            public string ExplanationNote
            {
                get { return (string)GetTyped(this, this.tableCreation.ExplanationNoteColumn); }
                set { this[this.tableCreation.ExplanationNoteColumn] = value; }
            }

            public string Classification
            {
                get { return (string)GetTyped(this, this.tableCreation.ClassificationColumn); }
                set { this[this.tableCreation.ClassificationColumn] = value; }
            }

            public string InsuranceCategory
            {
                get { return (string)GetTyped(this, this.tableCreation.InsuranceCategoryColumn); }
                set { this[this.tableCreation.InsuranceCategoryColumn] = value; }
            }

            public string StatisticCategory
            {
                get { return (string)GetTyped(this, this.tableCreation.StatisticCategoryColumn); }
                set { this[this.tableCreation.StatisticCategoryColumn] = value; }
            }

            public string WageCertificate
            {
                get { return (string)GetTyped(this, this.tableCreation.WageCertificateColumn); }
                set { this[this.tableCreation.WageCertificateColumn] = value; }
            }

            public string SignNumber
            {
                get { return (string)GetTyped(this, this.tableCreation.SignNumberColumn); }
                set { this[this.tableCreation.SignNumberColumn] = value; }
            }

            public string SignBase
            {
                get { return (string)GetTyped(this, this.tableCreation.SignBaseColumn); }
                set { this[this.tableCreation.SignBaseColumn] = value; }
            }

            public int BaseWageType
            {
                get { return (int)GetTyped(this, this.tableCreation.BaseWageTypeColumn); }
                set { this[this.tableCreation.BaseWageTypeColumn] = value; }
            }

            public string Debit
            {
                get { return (string)GetTyped(this, this.tableCreation.DebitColumn); }
                set { this[this.tableCreation.DebitColumn] = value; }
            }

            public string Credit
            {
                get { return (string)GetTyped(this, this.tableCreation.CreditColumn); }
                set { this[this.tableCreation.CreditColumn] = value; }
            }

            public int CostCenter
            {
                get { return (int)GetTyped(this, this.tableCreation.CostCenterColumn); }
                set { this[this.tableCreation.CostCenterColumn] = value; }
            }

            public bool CostDebit
            {
                get { return (bool)GetTyped(this, this.tableCreation.CostDebitColumn); }
                set { this[this.tableCreation.CostDebitColumn] = value; }
            }

            public bool Round
            {
                get { return (bool)GetTyped(this, this.tableCreation.RoundColumn); }
                set { this[this.tableCreation.RoundColumn] = value; }
            }

            public bool ProRata
            {
                get { return (bool)GetTyped(this, this.tableCreation.ProRataColumn); }
                set { this[this.tableCreation.ProRataColumn] = value; }
            }

            public bool ResetWT
            {
                get { return (bool)GetTyped(this, this.tableCreation.ResetWTColumn); }
                set { this[this.tableCreation.ResetWTColumn] = value; }
            }

            public bool AuxiliaryWT
            {
                get { return (bool)GetTyped(this, this.tableCreation.AuxiliaryWTColumn); }
                set { this[this.tableCreation.AuxiliaryWTColumn] = value; }
            }

            public bool PrintWT
            {
                get { return (bool)GetTyped(this, this.tableCreation.PrintWTColumn); }
                set { this[this.tableCreation.PrintWTColumn] = value; }
            }

            public bool PrintOnReports
            {
                get { return (bool)GetTyped(this, this.tableCreation.PrintOnReportsColumn); }
                set { this[this.tableCreation.PrintOnReportsColumn] = value; }
            }

            public bool PrintDescription
            {
                get { return (bool)GetTyped(this, this.tableCreation.PrintDescriptionColumn); }
                set { this[this.tableCreation.PrintDescriptionColumn] = value; }
            }

            public decimal Quantity
            {
                get { return (decimal)GetTyped(this, this.tableCreation.QuantityColumn); }
                set { this[this.tableCreation.QuantityColumn] = value; }
            }

            public decimal Base
            {
                get { return (decimal)GetTyped(this, this.tableCreation.BaseColumn); }
                set { this[this.tableCreation.BaseColumn] = value; }
            }

            public decimal Operator
            {
                get { return (decimal)GetTyped(this, this.tableCreation.OperatorColumn); }
                set { this[this.tableCreation.OperatorColumn] = value; }
            }

            public decimal Result
            {
                get { return (decimal)GetTyped(this, this.tableCreation.ResultColumn); }
                set { this[this.tableCreation.ResultColumn] = value; }
            }

            public decimal MinMax
            {
                get { return (decimal)GetTyped(this, this.tableCreation.MinMaxColumn); }
                set { this[this.tableCreation.MinMaxColumn] = value; }
            }

            public decimal Min
            {
                get { return (decimal)GetTyped(this, this.tableCreation.MinColumn); }
                set { this[this.tableCreation.MinColumn] = value; }
            }

            public decimal Max
            {
                get { return (decimal)GetTyped(this, this.tableCreation.MaxColumn); }
                set { this[this.tableCreation.MaxColumn] = value; }
            }

            public System.DateTime MutationDate
            {
                get { return (System.DateTime)GetTyped(this, this.tableCreation.MutationDateColumn); }
                set { this[this.tableCreation.MutationDateColumn] = value; }
            }

            public string UserID
            {
                get { return (string)GetTyped(this, this.tableCreation.UserIDColumn); }
                set { this[this.tableCreation.UserIDColumn] = value; }
            }

            public bool IsPeriodNull() { return this.IsNull(this.tableCreation.PeriodColumn); }

            public void SetPeriodNull() { this[this.tableCreation.PeriodColumn] = Convert.DBNull; }

            public bool IsSuffixNull() { return this.IsNull(this.tableCreation.SuffixColumn); }

            public void SetSuffixNull() { this[this.tableCreation.SuffixColumn] = Convert.DBNull; }

            public bool IsValutaNull() { return this.IsNull(this.tableCreation.ValutaColumn); }

            public void SetValutaNull() { this[this.tableCreation.ValutaColumn] = Convert.DBNull; }

            public bool IsBookingDateNull() { return this.IsNull(this.tableCreation.BookingDateColumn); }

            public void SetBookingDateNull() { this[this.tableCreation.BookingDateColumn] = Convert.DBNull; }

            public bool IsWageTypeNumberNull() { return this.IsNull(this.tableCreation.WageTypeNumberColumn); }

            public void SetWageTypeNumberNull() { this[this.tableCreation.WageTypeNumberColumn] = Convert.DBNull; }

            public bool IsDescriptionNull() { return this.IsNull(this.tableCreation.DescriptionColumn); }

            public void SetDescriptionNull() { this[this.tableCreation.DescriptionColumn] = Convert.DBNull; }

            public bool IsExplanationNoteNull() { return this.IsNull(this.tableCreation.ExplanationNoteColumn); }

            public void SetExplanationNoteNull() { this[this.tableCreation.ExplanationNoteColumn] = Convert.DBNull; }

            public bool IsClassificationNull() { return this.IsNull(this.tableCreation.ClassificationColumn); }

            public void SetClassificationNull() { this[this.tableCreation.ClassificationColumn] = Convert.DBNull; }

            public bool IsInsuranceCategoryNull() { return this.IsNull(this.tableCreation.InsuranceCategoryColumn); }

            public void SetInsuranceCategoryNull() { this[this.tableCreation.InsuranceCategoryColumn] = Convert.DBNull; }

            public bool IsStatisticCategoryNull() { return this.IsNull(this.tableCreation.StatisticCategoryColumn); }

            public void SetStatisticCategoryNull() { this[this.tableCreation.StatisticCategoryColumn] = Convert.DBNull; }

            public bool IsWageCertificateNull() { return this.IsNull(this.tableCreation.WageCertificateColumn); }

            public void SetWageCertificateNull() { this[this.tableCreation.WageCertificateColumn] = Convert.DBNull; }

            public bool IsSignNumberNull() { return this.IsNull(this.tableCreation.SignNumberColumn); }

            public void SetSignNumberNull() { this[this.tableCreation.SignNumberColumn] = Convert.DBNull; }

            public bool IsSignBaseNull() { return this.IsNull(this.tableCreation.SignBaseColumn); }

            public void SetSignBaseNull() { this[this.tableCreation.SignBaseColumn] = Convert.DBNull; }

            public bool IsBaseWageTypeNull() { return this.IsNull(this.tableCreation.BaseWageTypeColumn); }

            public void SetBaseWageTypeNull() { this[this.tableCreation.BaseWageTypeColumn] = Convert.DBNull; }

            public bool IsDebitNull() { return this.IsNull(this.tableCreation.DebitColumn); }

            public void SetDebitNull() { this[this.tableCreation.DebitColumn] = Convert.DBNull; }

            public bool IsCreditNull() { return this.IsNull(this.tableCreation.CreditColumn); }

            public void SetCreditNull() { this[this.tableCreation.CreditColumn] = Convert.DBNull; }

            public bool IsCostCenterNull() { return this.IsNull(this.tableCreation.CostCenterColumn); }

            public void SetCostCenterNull() { this[this.tableCreation.CostCenterColumn] = Convert.DBNull; }

            public bool IsCostDebitNull() { return this.IsNull(this.tableCreation.CostDebitColumn); }

            public void SetCostDebitNull() { this[this.tableCreation.CostDebitColumn] = Convert.DBNull; }

            public bool IsRoundNull() { return this.IsNull(this.tableCreation.RoundColumn); }

            public void SetRoundNull() { this[this.tableCreation.RoundColumn] = Convert.DBNull; }

            public bool IsProRataNull() { return this.IsNull(this.tableCreation.ProRataColumn); }

            public void SetProRataNull() { this[this.tableCreation.ProRataColumn] = Convert.DBNull; }

            public bool IsResetWTNull() { return this.IsNull(this.tableCreation.ResetWTColumn); }

            public void SetResetWTNull() { this[this.tableCreation.ResetWTColumn] = Convert.DBNull; }

            public bool IsAuxiliaryWTNull() { return this.IsNull(this.tableCreation.AuxiliaryWTColumn); }

            public void SetAuxiliaryWTNull() { this[this.tableCreation.AuxiliaryWTColumn] = Convert.DBNull; }

            public bool IsPrintWTNull() { return this.IsNull(this.tableCreation.PrintWTColumn); }

            public void SetPrintWTNull() { this[this.tableCreation.PrintWTColumn] = Convert.DBNull; }

            public bool IsPrintOnReportsNull() { return this.IsNull(this.tableCreation.PrintOnReportsColumn); }

            public void SetPrintOnReportsNull() { this[this.tableCreation.PrintOnReportsColumn] = Convert.DBNull; }

            public bool IsPrintDescriptionNull() { return this.IsNull(this.tableCreation.PrintDescriptionColumn); }

            public void SetPrintDescriptionNull() { this[this.tableCreation.PrintDescriptionColumn] = Convert.DBNull; }

            public bool IsQuantityNull() { return this.IsNull(this.tableCreation.QuantityColumn); }

            public void SetQuantityNull() { this[this.tableCreation.QuantityColumn] = Convert.DBNull; }

            public bool IsBaseNull() { return this.IsNull(this.tableCreation.BaseColumn); }

            public void SetBaseNull() { this[this.tableCreation.BaseColumn] = Convert.DBNull; }

            public bool IsOperatorNull() { return this.IsNull(this.tableCreation.OperatorColumn); }

            public void SetOperatorNull() { this[this.tableCreation.OperatorColumn] = Convert.DBNull; }

            public bool IsResultNull() { return this.IsNull(this.tableCreation.ResultColumn); }

            public void SetResultNull() { this[this.tableCreation.ResultColumn] = Convert.DBNull; }

            public bool IsMinMaxNull() { return this.IsNull(this.tableCreation.MinMaxColumn); }

            public void SetMinMaxNull() { this[this.tableCreation.MinMaxColumn] = Convert.DBNull; }

            public bool IsMinNull() { return this.IsNull(this.tableCreation.MinColumn); }

            public void SetMinNull() { this[this.tableCreation.MinColumn] = Convert.DBNull; }

            public bool IsMaxNull() { return this.IsNull(this.tableCreation.MaxColumn); }

            public void SetMaxNull() { this[this.tableCreation.MaxColumn] = Convert.DBNull; }

            public bool IsMutationDateNull() { return this.IsNull(this.tableCreation.MutationDateColumn); }

            public void SetMutationDateNull() { this[this.tableCreation.MutationDateColumn] = Convert.DBNull; }

            public bool IsUserIDNull() { return this.IsNull(this.tableCreation.UserIDColumn); }

            public void SetUserIDNull() { this[this.tableCreation.UserIDColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the EntriesToSend table.</summary>
        public partial class EntriesToSendRow : DataRow
        {
            private EntriesToSendDataTable tableEntriesToSend;

            internal EntriesToSendRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEntriesToSend = (EntriesToSendDataTable)this.Table;
            }

            public string Credit
            {
                get { return (string)GetTyped(this, this.tableEntriesToSend.CreditColumn); }
                set { this[this.tableEntriesToSend.CreditColumn] = value; }
            }

            public string Debit
            {
                get { return (string)GetTyped(this, this.tableEntriesToSend.DebitColumn); }
                set { this[this.tableEntriesToSend.DebitColumn] = value; }
            }

            public string CostCenterCredit
            {
                get { return (string)GetTyped(this, this.tableEntriesToSend.CostCenterCreditColumn); }
                set { this[this.tableEntriesToSend.CostCenterCreditColumn] = value; }
            }

            public string CostCenterDebit
            {
                get { return (string)GetTyped(this, this.tableEntriesToSend.CostCenterDebitColumn); }
                set { this[this.tableEntriesToSend.CostCenterDebitColumn] = value; }
            }

            public decimal Amount
            {
                get { return (decimal)GetTyped(this, this.tableEntriesToSend.AmountColumn); }
                set { this[this.tableEntriesToSend.AmountColumn] = value; }
            }

            public decimal Balance
            {
                get { return (decimal)GetTyped(this, this.tableEntriesToSend.BalanceColumn); }
                set { this[this.tableEntriesToSend.BalanceColumn] = value; }
            }

            public string BookingText
            {
                get { return (string)GetTyped(this, this.tableEntriesToSend.BookingTextColumn); }
                set { this[this.tableEntriesToSend.BookingTextColumn] = value; }
            }

            public bool LineVirtualyAdded
            {
                get { return (bool)GetTyped(this, this.tableEntriesToSend.LineVirtualyAddedColumn); }
                set { this[this.tableEntriesToSend.LineVirtualyAddedColumn] = value; }
            }

            public bool IsAmountNull() { return this.IsNull(this.tableEntriesToSend.AmountColumn); }

            public void SetAmountNull() { this[this.tableEntriesToSend.AmountColumn] = Convert.DBNull; }

            public bool IsBalanceNull() { return this.IsNull(this.tableEntriesToSend.BalanceColumn); }

            public void SetBalanceNull() { this[this.tableEntriesToSend.BalanceColumn] = Convert.DBNull; }

            public bool IsBookingTextNull() { return this.IsNull(this.tableEntriesToSend.BookingTextColumn); }

            public void SetBookingTextNull() { this[this.tableEntriesToSend.BookingTextColumn] = Convert.DBNull; }

            public bool IsLineVirtualyAddedNull() { return this.IsNull(this.tableEntriesToSend.LineVirtualyAddedColumn); }

            public void SetLineVirtualyAddedNull() { this[this.tableEntriesToSend.LineVirtualyAddedColumn] = Convert.DBNull; }

        }

        /// <summary>A row of the ReportTranslations table.</summary>
        public partial class ReportTranslationsRow : DataRow
        {
            private ReportTranslationsDataTable tableReportTranslations;

            internal ReportTranslationsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReportTranslations = (ReportTranslationsDataTable)this.Table;
            }

            public string FieldText
            {
                get { return (string)GetTyped(this, this.tableReportTranslations.FieldTextColumn); }
                set { this[this.tableReportTranslations.FieldTextColumn] = value; }
            }

            public string EN
            {
                get { return (string)GetTyped(this, this.tableReportTranslations.ENColumn); }
                set { this[this.tableReportTranslations.ENColumn] = value; }
            }

            public string DE
            {
                get { return (string)GetTyped(this, this.tableReportTranslations.DEColumn); }
                set { this[this.tableReportTranslations.DEColumn] = value; }
            }

            public string IT
            {
                get { return (string)GetTyped(this, this.tableReportTranslations.ITColumn); }
                set { this[this.tableReportTranslations.ITColumn] = value; }
            }

            public string FR
            {
                get { return (string)GetTyped(this, this.tableReportTranslations.FRColumn); }
                set { this[this.tableReportTranslations.FRColumn] = value; }
            }

            public bool IsENNull() { return this.IsNull(this.tableReportTranslations.ENColumn); }

            public void SetENNull() { this[this.tableReportTranslations.ENColumn] = Convert.DBNull; }

            public bool IsDENull() { return this.IsNull(this.tableReportTranslations.DEColumn); }

            public void SetDENull() { this[this.tableReportTranslations.DEColumn] = Convert.DBNull; }

            public bool IsITNull() { return this.IsNull(this.tableReportTranslations.ITColumn); }

            public void SetITNull() { this[this.tableReportTranslations.ITColumn] = Convert.DBNull; }

            public bool IsFRNull() { return this.IsNull(this.tableReportTranslations.FRColumn); }

            public void SetFRNull() { this[this.tableReportTranslations.FRColumn] = Convert.DBNull; }

        }

    }
}
