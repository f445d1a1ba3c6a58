/*
 * Builds the list of canton entries as TranslatedItem objects, either read from
 * General.TranslationDocument when it is loaded or taken from a hard-coded table otherwise. The
 * parameterless overload delegates with expatriates included. In both branches an extra expatriate
 * entry can be appended at the end of the list. It comes from the document's Expatriate node in
 * the first branch and from GetExpatriate in the second. The fallback branch builds a new
 * ArrayList on each call, so callers may modify what they receive there.
 */
using System;
using System.Collections;
using System.Resources;

namespace CALLAREL.Constants
{
    public class Cantons
    {
        private const string _Cantons = "Cantons";


        /// <summary>
        /// Equivalent to getCantons(true), so the expatriate entry is appended to the result.
        /// </summary>
        public static ArrayList getCantons()
        {
            return getCantons(true);
        }

        /// <summary>
        /// pIncludeExpatriates affects only the final extra entry; the regular entries come
        /// unchanged from whichever source is active.
        /// </summary>
        public static ArrayList getCantons(bool pIncludeExpatriates)
        {
            ArrayList items;
            // A loaded document takes precedence, and the literal table below is used only when it
            // is null; entries are never merged from both sources.
            if( General.TranslationDocument != null )
            {
                System.Xml.XmlNode aNode = General.TranslationDocument.SelectSingleNode("Constants/Cantons/CantonsList");
                items = TranslatedItemIO.GetListFromXml(aNode);
                // The expatriate entry is read from its own node and added after the list, so when
                // requested it is the last item.
                if( pIncludeExpatriates )
                {
                    aNode = General.TranslationDocument.SelectSingleNode("Constants/Cantons/Expatriate");
                    items.Add( new TranslatedItem( aNode ));
                }
                return items;
            }
            else
            {
                // Each entry is a two-letter code followed by three localized names and an empty
                // fifth value, the same shape GetExpatriate uses; the order here is the order
                // callers receive.
                items = new ArrayList ();
                items.Add(new TranslatedItem("AG", "Aargau",             "Aargau",                  "Argovia", ""));
                items.Add(new TranslatedItem("AR", "Appenzell Ausserrhoden",  "Appenzell Ausserrhoden", "Appenzello Esterno", ""));
                items.Add(new TranslatedItem("AI", "Appenzell Innerrhoden",   "Appenzell Innerrhoden",  "Appenzello Interno", ""));
                items.Add(new TranslatedItem("BS", "Basel-Stadt",             "Basel-Stadt",             "Basilea Città", ""));
                items.Add(new TranslatedItem("BL", "Basel-Landschaft",        "Basel-Landschaft",        "Basilea Campagna", ""));
                items.Add(new TranslatedItem("BE", "Bern",                    "Bern",                    "Berna", ""));
                items.Add(new TranslatedItem("FR", "Fribourg",                "Freiburg",                "Friborgo", ""));
                items.Add(new TranslatedItem("GE", "Geneva",                  "Genf",                    "Ginevra", ""));
                items.Add(new TranslatedItem("GL", "Glarus",                  "Glarus",                  "Glarona", ""));
                items.Add(new TranslatedItem("GR", "Graubünden",              "Graubünden",              "Grigioni", ""));
                items.Add(new TranslatedItem("JU", "Jura",                    "Jura",                    "Jura", ""));
                items.Add(new TranslatedItem("LU", "Lucerne",                 "Luzern",                  "Lucerna", ""));
                items.Add(new TranslatedItem("NE", "Neuchâtel",               "Neuenburg",               "Neuchâtel", ""));
                items.Add(new TranslatedItem("NW", "Nidwalden",               "Nidwalden",               "Nidwaldo", ""));
                items.Add(new TranslatedItem("OW", "Obwalden",                "Obwalden",                "Obwaldo", ""));
                items.Add(new TranslatedItem("SH", "Schaffhausen",            "Schaffhausen",            "Sciaffusa", ""));
                items.Add(new TranslatedItem("SZ", "Schwyz",                  "Schwyz",                  "Svitto", ""));
                items.Add(new TranslatedItem("SO", "Solothurn",               "Solothurn",               "Soletta", ""));
                items.Add(new TranslatedItem("SG", "St. Gallen",              "St. Gallen",              "San Gallo", ""));
                items.Add(new TranslatedItem("TG", "Thurgau",                 "Thurgau",                 "Turgovia", ""));
                items.Add(new TranslatedItem("TI", "Ticino",                  "Tessin",                  "Ticino", ""));
                items.Add(new TranslatedItem("UR", "Uri",                     "Uri",                     "Uri", ""));
                items.Add(new TranslatedItem("VS", "Valais",                  "Wallis",                  "Vallese", ""));
                items.Add(new TranslatedItem("VD", "Vaud",                    "Waadt",                   "Vaud", ""));
                items.Add(new TranslatedItem("ZG", "Zug",                     "Zug",                     "Zugo", ""));
                items.Add(new TranslatedItem("ZH", "Zurich",                  "Zürich",                  "Zurigo", ""));
                // FL is part of the base table, so it is returned even when pIncludeExpatriates is
                // false.
                items.Add(new TranslatedItem("FL", "Liechtenstein",           "Liechtenstein",           "Liechtenstein", ""));
                if( pIncludeExpatriates )
                {
                    // Appended last, mirroring the document branch so both sources give the same
                    // list layout.
                    items.Add( GetExpatriate() );
                }
            }
            return items;
        }
        /// <summary>
        /// Builds a new instance with code EX on every call; only the fallback branch uses it,
        /// while the document branch reads its own Expatriate node instead.
        /// </summary>
        public static TranslatedItem GetExpatriate()
        {
            return new TranslatedItem("EX", "Frontaliers/Expatriate", "Grenzgänger/Im Ausland", "Frontaliere/Espatriato", "");
        }
    }
}
