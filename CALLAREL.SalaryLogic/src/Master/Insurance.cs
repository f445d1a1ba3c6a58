/*
 * Holds one insurer's contact and contract identifiers detached from the data table. Insurances
 * fills it from a row and writes it back. A new instance starts with every text field empty rather
 * than null, so callers need no null checks.
 */
namespace CALLAREL.SalaryLogic.Master
{
    /// <summary>
    /// Copy of one insurer row (AHV, SUVA, UVG, UVGZ, BVG, KTG ...). Changes reach the table only through
    /// Insurances.SetInsurance.
    /// </summary>
    public class Insurance
    {
        private string strInsuranceType;

        public Insurance(string pInsuranceType)
        {
            // Fixed at construction; together with the period it is the key Insurances uses to
            // find the row.
            strInsuranceType = pInsuranceType;
            CompanyName = string.Empty;
            AddressLine1 = string.Empty;
            AddressLine2 = string.Empty;
            PostalCode = string.Empty;
            City = string.Empty;
            CustomerID = string.Empty;
            ContractID = string.Empty;
            InsuranceID = string.Empty;
        }

        public string InsuranceType
        {
            get { return strInsuranceType; }
        }

        public string CompanyName { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string CustomerID { get; set; }
        public string ContractID { get; set; }
        public string InsuranceID { get; set; }
    }
}
