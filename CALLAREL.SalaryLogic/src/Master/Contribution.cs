/*
 * Holds one contribution setting as an immutable value: a type code, a description, two rate
 * values and a wage band given by Min and Max. The fields are set only by a constructor and are
 * exposed through read-only properties.
 */
namespace CALLAREL.SalaryLogic.Master
{
    public class Contribution
    {
        private string strContributionType;
        private string strDescription;
        private decimal nMax;
        private decimal nMin;
        private decimal nValue;
        private decimal nValueSecond;

        /// <summary>
        /// Gives zero amounts and an empty description. BindingList.AddNew needs a parameterless
        /// constructor, and Contributions.GetList returns a list with AllowNew set.
        /// </summary>
        public Contribution()
        {
            nMin = 0;
            nMax = 0;
            nValue = 0;
            nValueSecond = 0;
            strDescription = string.Empty;
            strContributionType = "123";
        }

        public Contribution(string pContributionType, string pDescription, decimal pValue, decimal pValueSecond, decimal pMin, decimal pMax)
        {
            nMin = pMin;
            nMax = pMax;
            nValue = pValue;
            nValueSecond = pValueSecond;
            strDescription = pDescription;
            strContributionType = pContributionType;
        }

        public string ContributionType
        {
            get { return strContributionType; }
        }


        public string Description
        {
            get { return strDescription; }
        }


        public decimal Max
        {
            get { return nMax; }
        }


        public decimal Min
        {
            get { return nMin; }
        }


        public decimal Value
        {
            get { return nValue; }
        }

        public decimal ValueSecond
        {
            get { return nValueSecond; }
        }
    }
}
