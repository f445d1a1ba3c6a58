/*
 * Supplies the list of selectable currencies as TranslatedItem objects. They are read from the
 * Constants/Currencies node of General.TranslationDocument when a document is loaded, and
 * otherwise built from a flat literal array. SwissFrancs holds the code that matches the chf row
 * of that array.
 */
using System.Collections;
using System.Resources;

namespace CALLAREL.Constants
{
	public static class Currencies
	{
        public const string SwissFrancs = "chf";

		public static ArrayList getCurrencies()
		{
            // A loaded document wins and the literal table is skipped entirely, so no entries are
            // merged from both sources.
            if( General.TranslationDocument != null )
            {
                return TranslatedItemIO.GetListFromXml(General.TranslationDocument.SelectSingleNode("Constants/Currencies"));
            }
            // Flat table with five strings per currency: lowercase code, three localized names and
            // an empty last value; its length must stay a multiple of five or the loop reads past
            // the end.
            string [] data = 
            {
                "aud", "Australia - Dollar",  "Australien - Dollar",  "Australia - Dollaro",      "",
                "cad", "Canada - Dollar",     "Kanada - Dollar",      "Canada - Dollaro",         "",
                "chf", "Switzerland - Franc", "Schweiz - Franken",    "Svizzera - Franco",        "",
                "czk", "Czech Republic - Koruna", "Tschech Republik - Krone",  "Rep. Ceca - Corona", "",
                "dkk", "Denmark - Krona",     "Dänemark - Krone",     "Danimarca - Corona",       "",
                "egp", "Egypt - Pound",       "Ägypten - Lira",       "Egitto - Lira",            "",
                "eur", "Euro",                "Euro",                 "Euro",                     "",
                "gbp", "United Kingdom - Sterling", "Grossbritannien - Pfund", "Gran Bretagna - Sterlina", "",
                "hrk", "Croatia - Kuna",      "Kroatien - Kuna",      "Croazia - Kuna",           "",
                "huf", "Hungary - Forint",    "Ungarn - Florin",      "Ungheria - Fiorino",       "",
                "inr", "India - Rupiah",      "Indien - Rupie",       "India - Rupia",            "",
                "jpy", "Japan - Yen",         "Japan - Yen",          "Giappone - Yen",           "",
                "nok", "Norway - Krone",      "Norwegen - Krone",     "Norvegia - Corona",        "",
                "nzd", "New Zealand - Dollar", "Neuseeland - Dollar", "Nuova Zelanda - Dollaro",  "",
                "pln", "Poland - Zloty",      "Polen - Zloty",        "Polonia - Zloty",          "",
                "rub", "Russia - Ruble",      "Russland - Rubel",     "Russia - Rublo",           "",
                "sek", "Sweden - Krona",      "Schweden - Krone",     "Svezia - Corona",          "",
                "usd", "U.S.A. - Dollar",     "USA - Dollar",         "USA - Dollaro",            ""
            };

            int i=0;
            // Presizes the list: 90 strings divided by 5 gives 18 currencies, so adding a row
            // needs no other change here.
            int numItems = data.Length/5;
            ArrayList items = new ArrayList(numItems);
            // Each pass consumes one row, and because i steps by 5 it always indexes a code. For
            // example, i = 10 reads chf and its names from data[10] to data[14].
            while( i < data.Length )
            {
                items.Add( new TranslatedItem( data[i],
                    data[i+1],
                    data[i+2],
                    data[i+3],
                    data[i+4]));
                i += 5;
            }
            return items;
		}
	}
}
