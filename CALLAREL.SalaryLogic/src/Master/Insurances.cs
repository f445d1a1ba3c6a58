/*
 * Maps the Insurances table rows of one period to Insurance objects and back, looking rows up by
 * the pair insurance type and period. Reading copies each text column into a fresh Insurance,
 * turning database nulls into empty strings. Writing overwrites every field of the matching row,
 * or creates that row, and stamps it with today's date and the current mandate user. The objects
 * are detached copies, so edits reach the table only through SetInsurance.
 */
using System;
using System.Data;
using CALLAREL.Data.Salary;
using CALLAREL.Library;

namespace CALLAREL.SalaryLogic.Master
{
    /// <summary>
    /// The insurers of one period, read from the Insurances table by insurance type. An insurer without a row is
    /// returned empty; SetInsurance writes an insurer back into the table, adding its row when it has none.
    /// </summary>
    public class Insurances
    {
        private SalaryDataset.InsurancesDataTable dtInsurances;
        /// <summary>
        /// Fixed per instance; every lookup and every new row uses this period, so one instance
        /// never touches another period's rows.
        /// </summary>
        private string strPeriod;

        public Insurances(SalaryDataset.InsurancesDataTable pInsurances, string pPeriod)
        {
            dtInsurances = pInsurances;
            strPeriod = pPeriod;
        }

        public Insurance UVG
        {
            get { return GetInsuranceByType("UVG"); }
        }

        public Insurance UVGZ
        {
            get { return GetInsuranceByType("UVGZ"); }
        }

        public Insurance KTG
        {
            get { return GetInsuranceByType("KTG"); }
        }

        public Insurance BVG
        {
            get { return GetInsuranceByType("BVG"); }
        }

        public Insurance GetInsuranceByType(string pInsuranceType)
        {
            // Created before the lookup, so a missing row still yields an object with the
            // requested type and all fields empty.
            Insurance oInsurance = new Insurance(pInsuranceType);
            SalaryDataset.InsurancesRow row = dtInsurances.FindByInsuranceTypePeriod(pInsuranceType, strPeriod);
            if (row != null)
            {
                oInsurance.CompanyName = Text(row, dtInsurances.CompanyNameColumn);
                oInsurance.AddressLine1 = Text(row, dtInsurances.AddressLine1Column);
                oInsurance.AddressLine2 = Text(row, dtInsurances.AddressLine2Column);
                oInsurance.PostalCode = Text(row, dtInsurances.PostalCodeColumn);
                oInsurance.City = Text(row, dtInsurances.CityColumn);
                oInsurance.CustomerID = Text(row, dtInsurances.CustomerIDColumn);
                oInsurance.ContractID = Text(row, dtInsurances.ContractIDColumn);
                oInsurance.InsuranceID = Text(row, dtInsurances.InsuranceIDColumn);
            }
            return oInsurance;
        }

        public void SetInsurance(Insurance pInsurance)
        {
            SalaryDataset.InsurancesRow row = dtInsurances.FindByInsuranceTypePeriod(pInsurance.InsuranceType, strPeriod);
            // Kept because a new row is added to the table only after all its columns are filled;
            // a found row is already in the table and is updated in place.
            bool lNew = row == null;
            if (lNew)
            {
                row = dtInsurances.NewInsurancesRow();
                row.InsuranceType = pInsurance.InsuranceType;
                row.Period = strPeriod;
            }
            row.CompanyName = pInsurance.CompanyName;
            row.AddressLine1 = pInsurance.AddressLine1;
            row.AddressLine2 = pInsurance.AddressLine2;
            row.PostalCode = pInsurance.PostalCode;
            row.City = pInsurance.City;
            row.CustomerID = pInsurance.CustomerID;
            row.ContractID = pInsurance.ContractID;
            row.InsuranceID = pInsurance.InsuranceID;
            // Stamped on every write, even when no field value changed.
            row.MutationDate = DateTime.Today;
            row.UserID = Globals.Mandate.User.UserID;
            if (lNew)
            {
                dtInsurances.AddInsurancesRow(row);
            }
        }

        private static string Text(DataRow pRow, DataColumn pColumn)
        {
            // DBNull becomes an empty string, matching the defaults of a new Insurance, so a null
            // column reads the same as a missing row.
            return pRow.IsNull(pColumn) ? string.Empty : pRow[pColumn].ToString();
        }
    }
}
