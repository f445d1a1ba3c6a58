/*
 * Gives month names as translated items, taken from the shared translation document's Months node
 * when General.TranslationDocument is loaded and otherwise from a fixed twelve-entry list. Callers
 * reach one month by its one-based number through the indexer.
 */
using System.Collections;
using System.Xml;

namespace CALLAREL.Constants
{
	/// <summary>
	/// Summary description for Months.
	/// </summary>
	public class Months
	{
		/// <summary>
		/// The index is one-based: month 1 reads list position 0 and month 12 reads position 11.
		/// With 0 or 13, the ArrayList indexer throws on the twelve fallback entries. Each read
		/// rebuilds the whole list.
		/// </summary>
		public TranslatedItem this[int pIndex]
		{
			get
			{
                return (TranslatedItem)GetMonthList()[pIndex - 1];
			}
		}

        /// <summary>
        /// The fallback codes run from "1" to "12" in calendar order, so a list position plus one
        /// equals the number the indexer is given.
        /// </summary>
        public static ArrayList GetMonthList()
        {
            if (General.TranslationDocument != null)
            {
                XmlNode tempNode = General.TranslationDocument.SelectSingleNode(General._TranslationDocumentElement + "/Months");
                return TranslatedItemIO.GetListFromXml(tempNode);
            }
            else
                return new ArrayList() {new TranslatedItem("1", "January", "Januar", "Gennaio", "Janvier"),
                                     new TranslatedItem("2", "Febraury", "Februar", "Febbraio", "Février"),
                                     new TranslatedItem("3", "March", "März", "Marzo", "Mars"),
                                     new TranslatedItem("4", "April", "April", "Aprile", "Avril"),
                                     new TranslatedItem("5", "May", "Mai", "Maggio", "Mai"),
                                     new TranslatedItem("6", "June", "Juni", "Giugno", "Juin"),
                                     new TranslatedItem("7", "July", "Juli", "Luglio", "Juillet"),
                                     new TranslatedItem("8", "August", "August", "Agosto", "Aout"),
                                     new TranslatedItem("9", "September", "September", "Settembre", "Septembre"),
                                     new TranslatedItem("10", "October", "Oktober", "Ottobre", "Octobre"),
                                     new TranslatedItem("11", "November", "November", "Novembre", "Novembre"),
                                     new TranslatedItem("12", "December", "Dezember", "Dicembre", "Décembre")};
        }
	}
}
