/*
 * Wraps one period's contribution rows from a typed dataset table and exposes the AHV and ALV
 * rates, ages and wage limits as properties. The constructor reads each setting once through
 * GetByCode into private fields, so the getters return those cached values rather than reading the
 * table again. Each setter writes the new value to its field and to the matching row, found by
 * period and code, then stamps that row through updateRow. The table and period passed in are
 * shared by all later lookups, so rows for every code the constructor reads must exist for that
 * period before construction.
 */
using System;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using System.ComponentModel;
using System.Data;

namespace CALLAREL.SalaryLogic.Master
{
    public class Contributions
    {
        /// <summary>
        /// Cached copies of the table values, filled in the constructor and kept in step by the
        /// setters. nAHVFreeAmount comes from the AHVER row's MinWage, and the two max-wage fields
        /// come from the employer rows' MaxWage.
        /// </summary>
        private int nAHVDutyAge;
        private decimal nAHVEmployee;
        private decimal nAHVEmployer;
        private decimal nAHVFreeAmount;
        private decimal nAHVPensionAgeMan;
        private decimal nAHVPensionAgeWoman;
        private decimal nALV1Employee;
        private decimal nALV1Employer;
        private decimal nALV1MaxWage;
        private decimal nALV2Employee;
        private decimal nALV2Employer;
        private decimal nALV2MaxWage;
        private SalaryDataset.ContributionsDataTable dtContributions;
        /// <summary>
        /// Period key, paired with a contribution type in every FindByPeriodContributionType
        /// lookup.
        /// </summary>
        private string strPeriod;

        /// <summary>
        /// Looks a setting up by its contribution code for the stored period. Each call builds a
        /// new Contribution from the current row, so it shows values the setters have written.
        /// </summary>
        public Contribution this[string pInsuranceType]
        {
            get { return GetByCode(pInsuranceType); }
        }

        public Contributions(SalaryDataset.ContributionsDataTable pContributions, string pPeriod)
        {
            dtContributions = pContributions;
            strPeriod = pPeriod;

            // GetByCode dereferences the row it finds. A code with no row for this period
            // therefore raises NullReferenceException, which is rethrown here as a general
            // Exception, and the fields after the failing code stay unset.
            try
            {
                Contribution oContribution = GetByCode("AHVDUTY");
                // The cast truncates toward zero, so a stored 17.9 gives 17.
                nAHVDutyAge = (int)oContribution.Value;

                oContribution = GetByCode("AHVEE");
                nAHVEmployee = oContribution.Value;

                oContribution = GetByCode("AHVER");
                nAHVEmployer = oContribution.Value;
                // The free amount has no code of its own. It lives in the MinWage column of the
                // AHVER row, and the AHVFreeAmount setter writes back there.
                nAHVFreeAmount = oContribution.Min;

                oContribution = GetByCode("AHVM");
                nAHVPensionAgeMan = oContribution.Value;

                oContribution = GetByCode("AHVF");
                nAHVPensionAgeWoman = oContribution.Value;

                oContribution = GetByCode("ALV1EE");
                nALV1Employee = oContribution.Value;

                oContribution = GetByCode("ALV1ER");
                nALV1Employer = oContribution.Value;
                // The ALV1 wage ceiling is read only from the employer row, but the setter writes
                // it to both ALV1 rows.
                nALV1MaxWage = oContribution.Max;

                oContribution = GetByCode("ALV2EE");
                nALV2Employee = oContribution.Value;

                oContribution = GetByCode("ALV2ER");
                nALV2Employer = oContribution.Value;
                nALV2MaxWage = oContribution.Max;
            }
            catch (NullReferenceException excNullReferenceException)
            {
                throw new Exception("Contribution code not found", excNullReferenceException);
            }
        }

        public int AHVDutyAge
        {
            get { return nAHVDutyAge; }
            set 
            {
                nAHVDutyAge = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "AHVDUTY");
                // The age is stored as decimal in the same Value column that the rate settings
                // use.
                pRow.Value = (decimal)value;
                updateRow(pRow);
            }
        }

        public decimal AHVEmployee
        {
            get { return nAHVEmployee; }
            set 
            {
                nAHVEmployee = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "AHVEE");
                pRow.Value = value;
                updateRow(pRow);
            }
        }

        public decimal AHVEmployer
        {
            get { return nAHVEmployer; }
            set 
            { 
                nAHVEmployer = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "AHVER");
                pRow.Value = value;
                updateRow(pRow);
            }
        }

        public decimal AHVFreeAmount
        {
            get { return nAHVFreeAmount; }
            set 
            { 
                nAHVFreeAmount = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "AHVER");
                pRow.MinWage = value;
                updateRow(pRow);
            }
        }

        public decimal AHVPensionAgeMan
        {
            get { return nAHVPensionAgeMan; }
            set 
            {
                nAHVPensionAgeMan = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "AHVM");
                pRow.Value = value;
                updateRow(pRow);
            }
        }

        public decimal AHVPensionAgeWoman
        {
            get { return nAHVPensionAgeWoman; }
            set 
            {
                nAHVPensionAgeWoman = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "AHVF");
                pRow.Value = value;
                updateRow(pRow);
            }
        }

        public decimal ALV1Employee
        {
            get { return nALV1Employee; }
            set 
            {
                nALV1Employee = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "ALV1EE");
                pRow.Value = value;
                updateRow(pRow);
            }
        }

        public decimal ALV1Employer
        {
            get { return nALV1Employer; }
            set 
            {
                nALV1Employer = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "ALV1ER");
                pRow.Value = value;
                updateRow(pRow);
            }
        }

        public decimal ALV1MaxWage
        {
            get { return nALV1MaxWage; }
            // Moves the boundary between the two ALV bands. The new value becomes the MaxWage of
            // both ALV1 rows and the MinWage of both ALV2 rows, so with 148200 the ALV1 band ends
            // and the ALV2 band starts at 148200. No field caches the ALV2 minimum, so only the
            // table holds it.
            set 
            {
                nALV1MaxWage = value;
                SalaryDataset.ContributionsRow pRow1 = dtContributions.FindByPeriodContributionType(strPeriod, "ALV1ER");
                SalaryDataset.ContributionsRow pRow2 = dtContributions.FindByPeriodContributionType(strPeriod, "ALV2ER");
                pRow1.MaxWage = value;
                pRow2.MinWage = value;
                updateRow(pRow1);
                updateRow(pRow2);

                pRow1 = dtContributions.FindByPeriodContributionType(strPeriod, "ALV1EE");
                pRow2 = dtContributions.FindByPeriodContributionType(strPeriod, "ALV2EE");
                pRow1.MaxWage = value;
                pRow2.MinWage = value;
                updateRow(pRow1);
                updateRow(pRow2);
            }
        }

        public decimal ALV2Employee
        {
            get { return nALV2Employee; }
            set 
            {
                nALV2Employee = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "ALV2EE");
                pRow.Value = value;
                updateRow(pRow);
            }
        }

        public decimal ALV2Employer
        {
            get { return nALV2Employer; }
            set 
            {
                nALV2Employer = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "ALV2ER");
                pRow.Value = value;
                updateRow(pRow);
            }
        }

        public decimal ALV2MaxWage
        {
            get { return nALV2MaxWage; }
            // Only the ALV2 ceiling changes here, on both ALV2 rows. The ALV2 lower bound stays as
            // ALV1MaxWage last wrote it.
            set 
            {
                nALV2MaxWage = value;
                SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, "ALV2ER");
                pRow.MaxWage = value;
                updateRow(pRow);
                
                pRow = dtContributions.FindByPeriodContributionType(strPeriod, "ALV2EE");
                pRow.MaxWage = value;
                updateRow(pRow);
            }
        }

        /// <summary>
        /// Marks a changed row with today's date and the user ID of the current global mandate.
        /// Every setter calls it after editing a row.
        /// </summary>
        private void updateRow(SalaryDataset.ContributionsRow pRow)
        {
            pRow.MutationDate = DateTime.Today;
            pRow.UserID = Globals.Mandate.User.UserID;
        }

        /// <summary>
        /// Returns the row's values for the stored period and code. A null ValueSecond becomes
        /// zero, so callers always get a decimal.
        /// </summary>
        public Contribution GetByCode(string pCode)
        {
            SalaryDataset.ContributionsRow pRow = dtContributions.FindByPeriodContributionType(strPeriod, pCode);
            if (pRow.IsValueSecondNull())
            {
                return new Contribution(pRow.ContributionType, pRow.Description, pRow.Value, decimal.Zero, pRow.MinWage, pRow.MaxWage);
            }
            else
            {
                return new Contribution(pRow.ContributionType, pRow.Description, pRow.Value, pRow.ValueSecond, pRow.MinWage, pRow.MaxWage);
            } 
        }

        /// <summary>
        /// Builds an editable list of every row whose code starts with pCode, taken from the whole
        /// table rather than only the stored period, with pCode removed from each code.
        /// </summary>
        private BindingList<Contribution> GetList(string pCode)
        {
            BindingList<Contribution> aryContributions = new BindingList<Contribution>();

            // Single quotes are doubled so the code can sit inside the quoted LIKE literal that
            // DataTable.Select parses. The trailing % makes the filter a prefix match.
            string strFilterCode = pCode == null ? null : pCode.Replace("'", "''");
            DataRow[] aryRows = dtContributions.Select(dtContributions.ContributionTypeColumn.ColumnName + " Like '" + strFilterCode + "%'");
            foreach (SalaryDataset.ContributionsRow pRow in aryRows)
            {
                if (pRow.IsValueSecondNull())
                {
                    // Replace removes every occurrence of pCode, not just the prefix. With pCode
                    // "ALV", the type "ALV1EE" becomes "1EE".
                    aryContributions.Add(new Contribution(pRow.ContributionType.Replace(pCode, string.Empty), pRow.Description, pRow.Value, decimal.Zero, pRow.MinWage, pRow.MaxWage));
                }
                else
                {
                    aryContributions.Add(new Contribution(pRow.ContributionType.Replace(pCode, string.Empty), pRow.Description, pRow.Value, pRow.ValueSecond, pRow.MinWage, pRow.MaxWage));
                }
            }

            // These flags let a bound control add, edit and remove entries. Those changes affect
            // only the list of new Contribution objects; nothing here copies them back to the
            // table.
            aryContributions.AllowNew = true;
            aryContributions.AllowEdit = true;
            aryContributions.AllowRemove = true;

            return aryContributions;
        }
    }
}
