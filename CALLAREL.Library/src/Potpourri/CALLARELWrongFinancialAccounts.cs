/*
 * Exception that carries the lists of rejected account identifiers (strings) and cost centre
 * numbers (ints), so a catcher can report exactly which entries failed.
 */
namespace CALLAREL.Library.Potpourri
{
    using System;
    using System.Collections.Generic;

    public class CALLARELWrongFinancialAccounts : Exception
    {
        private List<string> listWrongAccounts;
        private List<int> listWrongCostCentres;

        /// <summary>
        /// Both lists are stored by reference exactly as passed, so null stays null and later
        /// changes by the caller show through the properties.
        /// </summary>
        public CALLARELWrongFinancialAccounts(List<string> pWrongAccounts, List<int> pWrongCostCentres)
        {
            this.listWrongAccounts = pWrongAccounts; 
            this.listWrongCostCentres = pWrongCostCentres; 
        }

        public List<string> WrongAccounts
        {
            get
            {
                return this.listWrongAccounts;
            }
        }

        public List<int> WrongCostCentres
        {
            get
            {
                return this.listWrongCostCentres;
            }
        }
    }
}
