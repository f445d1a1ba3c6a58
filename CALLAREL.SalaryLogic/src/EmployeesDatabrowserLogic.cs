/*
 * Gives an employee data browser the column names of the Employees and WageTypes tables in a
 * shared SalaryDataset, plus the lists and display/value members for its department, cost-centre
 * and base-wage-type lookups. Every property reads the dataset at call time, and nothing is cached
 * here. The constructor loads the code list once when it is empty, and the lookups bind to its
 * columns.
 */
using CALLAREL.Data.Salary;

namespace CALLAREL.SalaryLogic
{
    public class EmployeesDatabrowserLogic
    {
        #region private members

        /// <summary>
        /// This is the caller's dataset, kept by reference, so fills done elsewhere show up in
        /// every property.
        /// </summary>
        SalaryDataset dsSalary;

        #endregion

        #region constructors

        /// <summary>
        /// CodeList is filled only when it has no rows, so a dataset that already holds codes is
        /// not reloaded. If the fill returns nothing, the next instance tries again.
        /// </summary>
        public EmployeesDatabrowserLogic(SalaryDataset pDsSalary)
        {
            this.dsSalary = pDsSalary;
            if (this.dsSalary.CodeList.Count == 0)
            {
                this.dsSalary.FillCodeList();
            }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Returns the dataset's own array without making a copy.
        /// </summary>
        public string[] ColumnsToshow
        {
            get { return this.dsSalary.EmployeesColumnsToShow; }
        }

        /// <summary>
        /// Typed as object so it can be assigned straight to a DataSource. GetDepartments runs on
        /// every read.
        /// </summary>
        public object DepartmentList
        {
            get { return this.dsSalary.GetDepartments(); }
        }

        /// <summary>
        /// The department and cost-centre lookups both bind CodeList's Description as the displayed
        /// text and CodeId as the stored value.
        /// </summary>
        public string DepartmentDisplayMember
        {
            get { return this.dsSalary.CodeList.DescriptionColumn.ColumnName; }
        }

        public string DepartmentValueMember
        {
            get { return this.dsSalary.CodeList.CodeIdColumn.ColumnName; }
        }

        /// <summary>
        /// The properties from here on return live column names from the Employees table for
        /// binding grid columns and lookups, so a renamed column follows automatically.
        /// </summary>
        public string EmployeesDepartment
        {
            get { return this.dsSalary.Employees.DepartmentColumn.ColumnName; }
        }

        public string EmployeesCivilState
        {
            get { return this.dsSalary.Employees.CivilStateColumn.ColumnName; }
        }

        public string EmployeesLanguage
        {
            get { return this.dsSalary.Employees.LanguageColumn.ColumnName; }
        }

        public string EmployeesNationality
        {
            get { return this.dsSalary.Employees.NationalityColumn.ColumnName; }
        }

        public string EmployeesSex
        {
            get { return this.dsSalary.Employees.SexColumn.ColumnName; }
        }

        public string EmployeesId
        {
            get { return this.dsSalary.Employees.EmployeeIDColumn.ColumnName; }
        }

        public string EmployeesAHVnumber
        {
            get { return this.dsSalary.Employees.AHVNumberColumn.ColumnName; }
        }

        public string EmployeesSVnumber
        {
            get { return this.dsSalary.Employees.SVNumberColumn.ColumnName; }
        }

        public string EmployeesTrainee
        {
            get { return this.dsSalary.Employees.TraineeColumn.ColumnName; }
        }

        public string EmployeesActivity
        {
            get { return this.dsSalary.Employees.ActivityColumn.ColumnName; }
        }

        public string EmployeesRequiredCapabilities
        {
            get { return this.dsSalary.Employees.RequiredCapabilitiesColumn.ColumnName; }
        }

        public string EmployeesResidencePermit
        {
            get { return this.dsSalary.Employees.ResidencePermitColumn.ColumnName; }
        }

        public string EmployeesProfessionalPosition
        {
            get { return this.dsSalary.Employees.ProfessionalPositionColumn.ColumnName; }
        }

        public string EmployeesEducationLevel
        {
            get { return this.dsSalary.Employees.EducationLevelColumn.ColumnName; }
        }

        public string EmployeesWageForm
        {
            get { return this.dsSalary.Employees.WageFormColumn.ColumnName; }
        }

        public string EmployeesFirstName
        {
            get { return this.dsSalary.Employees.FirstNameColumn.ColumnName; }
        }

        public string EmployeesLastName
        {
            get { return this.dsSalary.Employees.LastNameColumn.ColumnName; }
        }

        public string EmployeesAdressLine1
        {
            get { return this.dsSalary.Employees.AdressLine1Column.ColumnName; }
        }

        public string EmployeesAdressLine2
        {
            get { return this.dsSalary.Employees.AdressLine2Column.ColumnName; }
        }

        public string EmployeesPostalCode
        {
            get { return this.dsSalary.Employees.PostalCodeColumn.ColumnName; }
        }

        public string EmployeesCity
        {
            get { return this.dsSalary.Employees.CityColumn.ColumnName; }
        }

        /// <summary>
        /// Returns the dataset's own array of the wage-type columns to show.
        /// </summary>
        public string[] WTColumnsToShow
        {
            get { return this.dsSalary.WageTypesColumnsToShow; }
        }

        /// <summary>
        /// GetCostCenters runs on every read, so the list reflects the dataset's current contents.
        /// </summary>
        public object CostCenterList
        {
            get { return this.dsSalary.GetCostCenters(); }
        }

        public string CostCenterDisplayMember
        {
            get { return this.dsSalary.CodeList.DescriptionColumn.ColumnName; }
        }

        public string CostCenterValueMember
        {
            get { return this.dsSalary.CodeList.CodeIdColumn.ColumnName; }
        }

        /// <summary>
        /// These return column names from the WageTypes table, read live just like the employee
        /// columns.
        /// </summary>
        public string WageTypesNumber
        {
            get { return this.dsSalary.WageTypes.WageTypeNumberColumn.ColumnName; }
        }

        public string WageTypesDescription
        {
            get { return this.dsSalary.WageTypes.DescriptionColumn.ColumnName; }
        }

        public string WagetypeExplanationNote
        {
            get { return this.dsSalary.WageTypes.ExplanationNoteColumn.ColumnName; }
        }

        public string WageTypesDebit
        {
            get { return this.dsSalary.WageTypes.DebitColumn.ColumnName; }
        }

        public string WageTypesCredit
        {
            get { return this.dsSalary.WageTypes.CreditColumn.ColumnName; }
        }

        public string WageTypesCostCenter
        {
            get { return this.dsSalary.WageTypes.CostCenterColumn.ColumnName; }
        }

        public string WageTypesInsuranceCategory
        {
            get { return this.dsSalary.WageTypes.InsuranceCategoryColumn.ColumnName; }
        }

        public string WageTypesClassification
        {
            get { return this.dsSalary.WageTypes.ClassificationColumn.ColumnName; }
        }

        public string WageTypesWageCertificate
        {
            get { return this.dsSalary.WageTypes.WageCertificateColumn.ColumnName; }
        }

        public string WageTypesOperator
        {
            get { return this.dsSalary.WageTypes.OperatorColumn.ColumnName; }
        }

        public string WageTypesStatistics
        {
            get { return this.dsSalary.WageTypes.StatisticCategoryColumn.ColumnName; }
        }

        public string WageTypesMutationDate
        {
            get { return this.dsSalary.WageTypes.MutationDateColumn.ColumnName; }
        }

        public string WageTypesUserId
        {
            get { return this.dsSalary.WageTypes.UserIDColumn.ColumnName; }
        }

        public string WageTypesBaseWT
        {
            get { return this.dsSalary.WageTypes.BaseWageTypeColumn.ColumnName; }
        }

        /// <summary>
        /// Returns the WageTypes table itself. Binding it with WTBaseDisplayMember and
        /// WTBaseValueMember to the WageTypesBaseWT column picks a base wage type by WageTypeID
        /// from the same table.
        /// </summary>
        public object WTBaseWTList
        {
            get { return this.dsSalary.WageTypes; }
        }

        public string WTBaseDisplayMember
        {
            get { return this.dsSalary.WageTypes.DisplayValueColumn.ColumnName; }
        }

        public string WTBaseValueMember
        {
            get { return this.dsSalary.WageTypes.WageTypeIDColumn.ColumnName; }
        }

        #endregion
    }
}
