/*
 * Serves the salary program's code lists and a few single labels as TranslatedItem objects. Every
 * public getter hands a node name and its built-in entries to GetList or GetItem. These look under
 * the document element, then SalaryConstants, then the node, in General.TranslationDocument when
 * one is loaded, and otherwise return the built-in values. The choice is made again on every call,
 * so loading or replacing the translation document changes what the next call returns. The
 * built-in arrays and items are constructed anew on each call as well. A few string constants
 * mirror codes of these lists for comparisons in code.
 */
using System.Collections;
using System.Xml;

namespace CALLAREL.Constants
{
    /// <summary>
    /// The salary program's code lists (codes of the employees' change records, wage type classifications and
    /// insurance categories, statistics codes ...) as TranslatedItem entries: read from the translation document
    /// (Constants/SalaryConstants/...) when one is loaded, else the built-in lists below.
    /// </summary>
    public class SalaryConstants
    {
        /// <summary>
        /// Middle step of every lookup path, so all entries must sit in an element named
        /// SalaryConstants directly under the translation document's root element. Renaming it
        /// changes the lookup of every list and item in this class at once.
        /// </summary>
        private const string _SalaryConstants = "SalaryConstants";

        /// <summary>EmployeesBancs.Method of the rest of the pay.</summary>
        public const string methodRest = "3";
        /// <summary>EmployeesBancs.Method of a percentage of the pay.</summary>
        public const string methodPercent = "2";
        /// <summary>Key of getColumnsToPrint: the quantity of a wage type.</summary>
        public const string wageTypeQuantity = "1";
        /// <summary>Key of getColumnsToPrint: the amount (result) of a wage type.</summary>
        public const string wageTypeResult = "3";

        /// <summary>
        /// Each get builds its built-in TranslatedItem before GetItem decides, and that object is
        /// returned only when no document is loaded or the Salary node is missing. Callers
        /// therefore get a new object per access and cannot share state through it.
        /// </summary>
        public static TranslatedItem SalaryTranslated
        {
            get { return GetItem("Salary", new TranslatedItem("Salary", "Salary", "Lohn", "Salario", "")); }
        }

        /// <summary>
        /// Reads its own node KTG. The same text also appears in the KTG entry of
        /// getInsuranceCategories, which comes from the InsuranceCategories node, so a translation
        /// document has to carry both to keep them alike.
        /// </summary>
        public static TranslatedItem KTGTranslated
        {
            get { return GetItem("KTG", new TranslatedItem("KTG", "Daily sickness allowance", "Krankentaggeld", "Indennità giornaliera di malattia", "")); }
        }

        /// <summary>
        /// Node UVGZ. The insurance categories split this into UVGZ1 and UVGZ2 under a different
        /// node, so this single label stays independent of those two entries.
        /// </summary>
        public static TranslatedItem UVGZTranslated
        {
            get { return GetItem("UVGZ", new TranslatedItem("UVGZ", "Supplementary accident insurance", "Unfallzusatzversicherung", "Assicurazione complementare infortuni", "")); }
        }

        /// <summary>The AHV/IV/EO codes of an employee's change record.</summary>
        public static ArrayList getAHVCode()
        {
            // The codes are strings ("0", "1", "2"), so callers compare with these strings and not
            // with numbers. Code 2 covers pensioners, for whom a free amount applies.
            return GetList("AHVCode", new TranslatedItem[] {
                new TranslatedItem("0", "Not liable", "Nicht beitragspflichtig", "Non soggetto", ""),
                new TranslatedItem("1", "Liable", "Beitragspflichtig", "Soggetto", ""),
                new TranslatedItem("2", "Pensioner (with free amount)", "Rentner (mit Freibetrag)", "Pensionato (con franchigia)", "") });
        }

        /// <summary>The ALV codes.</summary>
        public static ArrayList getALVCode()
        {
            // Same 0 and 1 as the AHV codes, but code 2 here means liable while nothing is
            // deducted from the employee.
            return GetList("ALVCode", new TranslatedItem[] {
                new TranslatedItem("0", "Not liable", "Nicht beitragspflichtig", "Non soggetto", ""),
                new TranslatedItem("1", "Liable", "Beitragspflichtig", "Soggetto", ""),
                new TranslatedItem("2", "Liable, no deduction from the employee", "Beitragspflichtig, kein Abzug beim Arbeitnehmer", "Soggetto, nessuna trattenuta al dipendente", "") });
        }

        /// <summary>The UVG codes.</summary>
        public static ArrayList getUVGCode()
        {
            // Codes 1 and 2 both insure BU and NBU and differ only in who carries NBU: the
            // employee with code 1, the employer with code 2. Code 3 insures BU alone, and 0 means
            // no insurance.
            return GetList("UVGCode", new TranslatedItem[] {
                new TranslatedItem("0", "Not insured", "Nicht versichert", "Non assicurato", ""),
                new TranslatedItem("1", "BU and NBU insured, NBU paid by the employee", "BU und NBU versichert, NBU zu Lasten Arbeitnehmer", "Assicurato INP e INFP, INFP a carico del dipendente", ""),
                new TranslatedItem("2", "BU and NBU insured, NBU paid by the employer", "BU und NBU versichert, NBU zu Lasten Arbeitgeber", "Assicurato INP e INFP, INFP a carico del datore di lavoro", ""),
                new TranslatedItem("3", "Only BU insured", "Nur BU versichert", "Assicurato solo INP", "") });
        }

        /// <summary>The withholding tax categories.</summary>
        public static ArrayList getWithholdingCat()
        {
            // Two codes only: 0 for not subject and 1 for subject to withholding tax.
            return GetList("WithholdingCat", new TranslatedItem[] {
                new TranslatedItem("0", "Not subject to withholding tax", "Nicht quellensteuerpflichtig", "Non soggetto all'imposta alla fonte", ""),
                new TranslatedItem("1", "Subject to withholding tax", "Quellensteuerpflichtig", "Soggetto all'imposta alla fonte", "") });
        }

        /// <summary>The insurance categories of the wage types (contribution codes).</summary>
        public static ArrayList getInsuranceCategories()
        {
            // Letter codes. The EE and ER suffixes pair the employee and employer share of one
            // contribution (AHVEE and AHVER, ALV1EE and ALV1ER, ALV2EE and ALV2ER). ALV1 and ALV2
            // as well as UVGZ1 and UVGZ2 are two separate categories of the same insurance. Codes
            // are matched as whole strings, so AHV and AHVEE are different categories.
            return GetList("InsuranceCategories", new TranslatedItem[] {
                new TranslatedItem("AHV", "AHV/IV/EO", "AHV/IV/EO", "AVS/AI/IPG", ""),
                new TranslatedItem("AHVEE", "AHV/IV/EO employee", "AHV/IV/EO Arbeitnehmer", "AVS/AI/IPG dipendente", ""),
                new TranslatedItem("AHVER", "AHV/IV/EO employer", "AHV/IV/EO Arbeitgeber", "AVS/AI/IPG datore di lavoro", ""),
                new TranslatedItem("ALV1EE", "ALV employee", "ALV Arbeitnehmer", "AD dipendente", ""),
                new TranslatedItem("ALV1ER", "ALV employer", "ALV Arbeitgeber", "AD datore di lavoro", ""),
                new TranslatedItem("ALV2EE", "ALV 2 employee", "ALV 2 Arbeitnehmer", "AD 2 dipendente", ""),
                new TranslatedItem("ALV2ER", "ALV 2 employer", "ALV 2 Arbeitgeber", "AD 2 datore di lavoro", ""),
                new TranslatedItem("ALVFREE", "ALV free amount", "ALV Freibetrag", "AD franchigia", ""),
                new TranslatedItem("BUV", "Occupational accident", "Berufsunfall", "Infortunio professionale", ""),
                new TranslatedItem("NBUV", "Non-occupational accident", "Nichtberufsunfall", "Infortunio non professionale", ""),
                new TranslatedItem("UVGZ1", "Supplementary accident insurance 1", "Unfallzusatzversicherung 1", "Assicurazione complementare infortuni 1", ""),
                new TranslatedItem("UVGZ2", "Supplementary accident insurance 2", "Unfallzusatzversicherung 2", "Assicurazione complementare infortuni 2", ""),
                new TranslatedItem("KTG", "Daily sickness allowance", "Krankentaggeld", "Indennità giornaliera di malattia", ""),
                new TranslatedItem("BVG", "Pension fund", "Pensionskasse", "Cassa pensione", ""),
                new TranslatedItem("FAK", "Family allowance fund", "Familienausgleichskasse", "Cassa assegni familiari", "") });
        }

        /// <summary>The classifications of the wage types.</summary>
        public static ArrayList getClassification()
        {
            // Two kinds of code. Two-digit numeric strings keep their leading zero ("01", "05",
            // "09"), so they only match as strings. The two-letter codes combine a source in the
            // first letter with a value in the second. The sources are N or B (from the base wage
            // type's quantity or base), C (sum of the year), S (sum of the change record), L (last
            // month) and P (previous year). The values are N quantity, B base, F factor and R
            // result. For example, LR is the result of last month and CB the sum of the bases of
            // the year.
            return GetList("Classification", new TranslatedItem[] {
                new TranslatedItem("01", "Withholding tax", "Quellensteuer", "Imposta alla fonte", ""),
                new TranslatedItem("05", "AHV/IV/EO contribution", "AHV/IV/EO-Beitrag", "Contributo AVS/AI/IPG", ""),
                new TranslatedItem("09", "Not shown in the preview", "In der Vorschau nicht angezeigt", "Non visualizzato nell'anteprima", ""),
                new TranslatedItem("32", "ALV contribution", "ALV-Beitrag", "Contributo AD", ""),
                new TranslatedItem("33", "UVG contribution", "UVG-Beitrag", "Contributo LAINF", ""),
                new TranslatedItem("34", "Contribution with wage limits (UVGZ, KTG, BVG)", "Beitrag mit Lohngrenzen (UVGZ, KTG, BVG)", "Contributo con limiti salariali (LAINF compl., IGM, LPP)", ""),
                new TranslatedItem("40", "Gross wage", "Bruttolohn", "Salario lordo", ""),
                new TranslatedItem("45", "Withholding tax income", "Quellensteuerpflichtiges Einkommen", "Reddito soggetto all'imposta alla fonte", ""),
                new TranslatedItem("46", "Withholding tax rate change", "Quellensteuer Satzänderung", "Imposta alla fonte cambiamento aliquota", ""),
                new TranslatedItem("47", "Withholding tax days", "Quellensteuer Tage", "Imposta alla fonte giorni", ""),
                new TranslatedItem("48", "Withholding tax yearly adjustment", "Quellensteuer Jahresausgleich", "Imposta alla fonte conguaglio annuale", ""),
                new TranslatedItem("61", "Amount within minimum and maximum", "Betrag zwischen Minimum und Maximum", "Importo tra minimo e massimo", ""),
                new TranslatedItem("63", "Pensioner free amount", "Rentnerfreibetrag", "Franchigia pensionati", ""),
                new TranslatedItem("64", "Pensioner base", "Rentnerbasis", "Base pensionati", ""),
                new TranslatedItem("66", "Amount limited to minimum and maximum", "Betrag auf Minimum und Maximum begrenzt", "Importo limitato a minimo e massimo", ""),
                new TranslatedItem("71", "Base of the AHV contribution", "Basis des AHV-Beitrags", "Base del contributo AVS", ""),
                new TranslatedItem("73", "Payout of time credit", "Auszahlung Zeitguthaben", "Pagamento saldo ore", ""),
                new TranslatedItem("75", "Base of the UVG contribution", "Basis des UVG-Beitrags", "Base del contributo LAINF", ""),
                new TranslatedItem("76", "Quantity from the base of the base wage type", "Menge aus der Basis der Basislohnart", "Quantità dalla base del genere salario di base", ""),
                new TranslatedItem("77", "Base for holidays", "Basis für Ferien", "Base per vacanze", ""),
                new TranslatedItem("78", "Holidays to be taken", "Abzugebende Feiertage", "Giorni festivi da dedurre", ""),
                new TranslatedItem("NN", "Quantity from the quantity of the base wage type", "Menge aus Menge der Basislohnart", "Quantità dalla quantità del genere salario di base", ""),
                new TranslatedItem("NB", "Quantity from the base of the base wage type", "Menge aus Basis der Basislohnart", "Quantità dalla base del genere salario di base", ""),
                new TranslatedItem("NF", "Quantity from the factor of the base wage type", "Menge aus Faktor der Basislohnart", "Quantità dal fattore del genere salario di base", ""),
                new TranslatedItem("NR", "Quantity from the result of the base wage type", "Menge aus Betrag der Basislohnart", "Quantità dall'importo del genere salario di base", ""),
                new TranslatedItem("BN", "Base from the quantity of the base wage type", "Basis aus Menge der Basislohnart", "Base dalla quantità del genere salario di base", ""),
                new TranslatedItem("BB", "Base from the base of the base wage type", "Basis aus Basis der Basislohnart", "Base dalla base del genere salario di base", ""),
                new TranslatedItem("BF", "Base from the factor of the base wage type", "Basis aus Faktor der Basislohnart", "Base dal fattore del genere salario di base", ""),
                new TranslatedItem("BR", "Base from the result of the base wage type", "Basis aus Betrag der Basislohnart", "Base dall'importo del genere salario di base", ""),
                new TranslatedItem("CN", "Sum of the quantities of the year", "Summe der Mengen des Jahres", "Somma delle quantità dell'anno", ""),
                new TranslatedItem("CB", "Sum of the bases of the year", "Summe der Basen des Jahres", "Somma delle basi dell'anno", ""),
                new TranslatedItem("CF", "Sum of the factors of the year", "Summe der Faktoren des Jahres", "Somma dei fattori dell'anno", ""),
                new TranslatedItem("CR", "Sum of the results of the year", "Summe der Beträge des Jahres", "Somma degli importi dell'anno", ""),
                new TranslatedItem("SN", "Sum of the quantities of the change record", "Summe der Mengen der Mutation", "Somma delle quantità della mutazione", ""),
                new TranslatedItem("SB", "Sum of the bases of the change record", "Summe der Basen der Mutation", "Somma delle basi della mutazione", ""),
                new TranslatedItem("SF", "Sum of the factors of the change record", "Summe der Faktoren der Mutation", "Somma dei fattori della mutazione", ""),
                new TranslatedItem("SR", "Sum of the results of the change record", "Summe der Beträge der Mutation", "Somma degli importi della mutazione", ""),
                new TranslatedItem("LN", "Quantity of last month", "Menge des Vormonats", "Quantità del mese precedente", ""),
                new TranslatedItem("LB", "Base of last month", "Basis des Vormonats", "Base del mese precedente", ""),
                new TranslatedItem("LF", "Factor of last month", "Faktor des Vormonats", "Fattore del mese precedente", ""),
                new TranslatedItem("LR", "Result of last month", "Betrag des Vormonats", "Importo del mese precedente", ""),
                new TranslatedItem("PN", "Quantity of the previous year", "Menge des Vorjahres", "Quantità dell'anno precedente", ""),
                new TranslatedItem("PB", "Base of the previous year", "Basis des Vorjahres", "Base dell'anno precedente", ""),
                new TranslatedItem("PF", "Factor of the previous year", "Faktor des Vorjahres", "Fattore dell'anno precedente", ""),
                new TranslatedItem("PR", "Result of the previous year", "Betrag des Vorjahres", "Importo dell'anno precedente", "") });
        }

        /// <summary>The operators of a wage type's calculation.</summary>
        public static ArrayList getCalculationSigns()
        {
            // The code of each entry is the operator character itself, so a calculation can
            // compare a stored sign directly with "+", "-", "*", "/" or "%".
            return GetList("CalculationSigns", new TranslatedItem[] {
                new TranslatedItem("+", "+ (add)", "+ (addieren)", "+ (sommare)", ""),
                new TranslatedItem("-", "- (subtract)", "- (subtrahieren)", "- (sottrarre)", ""),
                new TranslatedItem("*", "* (multiply)", "* (multiplizieren)", "* (moltiplicare)", ""),
                new TranslatedItem("/", "/ (divide)", "/ (dividieren)", "/ (dividere)", ""),
                new TranslatedItem("%", "% (percent)", "% (Prozent)", "% (percento)", "") });
        }

        /// <summary>The civil states.</summary>
        public static ArrayList getCivilState()
        {
            // Numeric string codes "1" to "7". Codes 6 and 7 are the registered and the dissolved
            // partnership.
            return GetList("CivilState", new TranslatedItem[] {
                new TranslatedItem("1", "Single", "Ledig", "Celibe/nubile", ""),
                new TranslatedItem("2", "Married", "Verheiratet", "Coniugato", ""),
                new TranslatedItem("3", "Widowed", "Verwitwet", "Vedovo", ""),
                new TranslatedItem("4", "Divorced", "Geschieden", "Divorziato", ""),
                new TranslatedItem("5", "Separated", "Getrennt", "Separato", ""),
                new TranslatedItem("6", "Registered partnership", "Eingetragene Partnerschaft", "Unione domestica registrata", ""),
                new TranslatedItem("7", "Dissolved partnership", "Aufgelöste Partnerschaft", "Unione domestica sciolta", "") });
        }

        /// <summary>The sexes.</summary>
        public static ArrayList getSex()
        {
            // Letter codes M and F rather than numbers.
            return GetList("Sex", new TranslatedItem[] {
                new TranslatedItem("M", "Male", "Männlich", "Maschile", ""),
                new TranslatedItem("F", "Female", "Weiblich", "Femminile", "") });
        }

        /// <summary>The methods of splitting the pay among an employee's bank accounts (EmployeesBancs.Method).</summary>
        public static ArrayList getRepartitionMethods()
        {
            // Code "2" is the value of methodPercent and code "3" that of methodRest, and code "1"
            // is a fixed amount. Changing a code here without changing those constants would make
            // comparisons against EmployeesBancs.Method stop matching.
            return GetList("RepartitionMethods", new TranslatedItem[] {
                new TranslatedItem("1", "Fixed amount", "Fester Betrag", "Importo fisso", ""),
                new TranslatedItem("2", "Percentage", "Prozent", "Percentuale", ""),
                new TranslatedItem("3", "Rest", "Rest", "Resto", "") });
        }

        /// <summary>The activities (wage statistics).</summary>
        public static ArrayList getStatisticsActivity()
        {
            // Codes run from "1" to "15" as strings, so comparing or sorting them as strings puts
            // "10" to "15" between "1" and "2".
            return GetList("StatisticsActivity", new TranslatedItem[] {
                new TranslatedItem("1", "Management", "Unternehmensführung", "Direzione", ""),
                new TranslatedItem("2", "Administration", "Administration", "Amministrazione", ""),
                new TranslatedItem("3", "Finance and accounting", "Finanz- und Rechnungswesen", "Finanze e contabilità", ""),
                new TranslatedItem("4", "Human resources", "Personalwesen", "Personale", ""),
                new TranslatedItem("5", "Sales and marketing", "Verkauf und Marketing", "Vendita e marketing", ""),
                new TranslatedItem("6", "Production", "Produktion", "Produzione", ""),
                new TranslatedItem("7", "Construction", "Bau", "Costruzione", ""),
                new TranslatedItem("8", "Logistics and transport", "Logistik und Transport", "Logistica e trasporti", ""),
                new TranslatedItem("9", "Information technology", "Informatik", "Informatica", ""),
                new TranslatedItem("10", "Research and development", "Forschung und Entwicklung", "Ricerca e sviluppo", ""),
                new TranslatedItem("11", "Health and social care", "Gesundheit und Soziales", "Sanità e sociale", ""),
                new TranslatedItem("12", "Education", "Bildung", "Formazione", ""),
                new TranslatedItem("13", "Hotel and catering", "Gastgewerbe", "Settore alberghiero e ristorazione", ""),
                new TranslatedItem("14", "Cleaning and maintenance", "Reinigung und Unterhalt", "Pulizia e manutenzione", ""),
                new TranslatedItem("15", "Other activities", "Andere Tätigkeiten", "Altre attività", "") });
        }

        /// <summary>The education levels (wage statistics).</summary>
        public static ArrayList getStatisticsEducationLevel()
        {
            // Codes "1" to "8", in the order the entries are listed, from university down to
            // compulsory schooling only.
            return GetList("StatisticsEducationLevel", new TranslatedItem[] {
                new TranslatedItem("1", "University", "Universität, Hochschule", "Università", ""),
                new TranslatedItem("2", "University of applied sciences", "Fachhochschule", "Scuola universitaria professionale", ""),
                new TranslatedItem("3", "Higher vocational education", "Höhere Berufsbildung", "Formazione professionale superiore", ""),
                new TranslatedItem("4", "Teacher's certificate", "Lehrerpatent", "Patente di insegnamento", ""),
                new TranslatedItem("5", "Baccalaureate", "Matura", "Maturità", ""),
                new TranslatedItem("6", "Completed apprenticeship", "Abgeschlossene Berufsausbildung", "Tirocinio completo", ""),
                new TranslatedItem("7", "In-company training only", "Ausschliesslich unternehmensinterne Ausbildung", "Solo formazione interna all'azienda", ""),
                new TranslatedItem("8", "Compulsory schooling only", "Obligatorische Schule ohne Berufsausbildung", "Scuola dell'obbligo senza formazione professionale", "") });
        }

        /// <summary>The wage forms (wage statistics).</summary>
        public static ArrayList getStatisticsWageForm()
        {
            // Four wage forms, "1" to "4". The three time-wage variants differ only by premium or
            // commission.
            return GetList("StatisticsWageForm", new TranslatedItem[] {
                new TranslatedItem("1", "Time wage", "Zeitlohn", "Salario a tempo", ""),
                new TranslatedItem("2", "Time wage with premium", "Zeitlohn mit Prämie", "Salario a tempo con premio", ""),
                new TranslatedItem("3", "Time wage with commission", "Zeitlohn mit Provision", "Salario a tempo con provvigione", ""),
                new TranslatedItem("4", "Piece wage", "Akkordlohn", "Salario a cottimo", "") });
        }

        /// <summary>The professional positions (wage statistics).</summary>
        public static ArrayList getStatisticsPosition()
        {
            // Codes "1" to "5", from senior management down to no management function.
            return GetList("StatisticsPosition", new TranslatedItem[] {
                new TranslatedItem("1", "Senior management", "Oberstes Kader", "Quadro superiore", ""),
                new TranslatedItem("2", "Middle management", "Mittleres Kader", "Quadro medio", ""),
                new TranslatedItem("3", "Lower management", "Unteres Kader", "Quadro inferiore", ""),
                new TranslatedItem("4", "Supervisor", "Unterstes Kader", "Responsabile dell'esecuzione dei lavori", ""),
                new TranslatedItem("5", "No management function", "Ohne Kaderfunktion", "Senza funzione di quadro", "") });
        }

        /// <summary>The required skill levels (wage statistics).</summary>
        public static ArrayList getStatisticsRequiredCapabilities()
        {
            // Codes "1" to "4", from the most demanding work down to simple and repetitive
            // activities.
            return GetList("StatisticsRequiredCapabilities", new TranslatedItem[] {
                new TranslatedItem("1", "Most demanding and difficult work", "Höchst anspruchsvolle und schwierigste Arbeiten", "Lavori molto esigenti e difficili", ""),
                new TranslatedItem("2", "Independent and qualified work", "Selbständige und qualifizierte Arbeiten", "Lavori indipendenti e qualificati", ""),
                new TranslatedItem("3", "Professional and specialised knowledge", "Berufs- und Fachkenntnisse vorausgesetzt", "Conoscenze professionali e specializzate", ""),
                new TranslatedItem("4", "Simple and repetitive activities", "Einfache und repetitive Tätigkeiten", "Attività semplici e ripetitive", "") });
        }

        /// <summary>The residence permits.</summary>
        public static ArrayList getStatisticsResidencePermit()
        {
            // The codes are numbers "1" to "7"; the permit letter (L, B, C, G, N, F) appears only
            // in the text. Code 7 collects the other foreigners.
            return GetList("StatisticsResidencePermit", new TranslatedItem[] {
                new TranslatedItem("1", "Short-term residence permit (L)", "Kurzaufenthalter (L)", "Dimorante temporaneo (L)", ""),
                new TranslatedItem("2", "Residence permit (B)", "Aufenthalter (B)", "Dimorante (B)", ""),
                new TranslatedItem("3", "Settlement permit (C)", "Niedergelassene (C)", "Domiciliato (C)", ""),
                new TranslatedItem("4", "Cross-border commuter (G)", "Grenzgänger (G)", "Frontaliere (G)", ""),
                new TranslatedItem("5", "Asylum seeker (N)", "Asylsuchende (N)", "Richiedente l'asilo (N)", ""),
                new TranslatedItem("6", "Provisionally admitted (F)", "Vorläufig Aufgenommene (F)", "Ammesso provvisoriamente (F)", ""),
                new TranslatedItem("7", "Other foreigners", "Andere Ausländer", "Altri stranieri", "") });
        }

        /// <summary>The kinds of wage agreement of the mandate (wage statistics).</summary>
        public static ArrayList getStatisticsContractType()
        {
            // Four kinds of agreement, codes "1" to "4".
            return GetList("StatisticsContractType", new TranslatedItem[] {
                new TranslatedItem("1", "Collective labour agreement", "Gesamtarbeitsvertrag", "Contratto collettivo di lavoro", ""),
                new TranslatedItem("2", "Company agreement", "Firmenvertrag", "Contratto aziendale", ""),
                new TranslatedItem("3", "Public-law contract", "Öffentlich-rechtlicher Vertrag", "Contratto di diritto pubblico", ""),
                new TranslatedItem("4", "Individual employment contract", "Einzelarbeitsvertrag", "Contratto individuale di lavoro", "") });
        }

        /// <summary>The statistics categories of the wage types.</summary>
        public static ArrayList getStatistcsWageTypeCategory()
        {
            // The node read is spelled StatisticsWageTypeCategory, so a translation document must
            // use that spelling, whatever the method is called. The codes are two-letter strings
            // such as BL for gross wage or ST for hours worked.
            return GetList("StatisticsWageTypeCategory", new TranslatedItem[] {
                new TranslatedItem("BL", "Gross wage", "Bruttolohn", "Salario lordo", ""),
                new TranslatedItem("ML", "13th month wage", "13. Monatslohn", "13a mensilità", ""),
                new TranslatedItem("SO", "Special payments", "Sonderzahlungen", "Pagamenti speciali", ""),
                new TranslatedItem("ZU", "Allowances", "Zulagen", "Indennità", ""),
                new TranslatedItem("US", "Overtime", "Überstunden", "Ore supplementari", ""),
                new TranslatedItem("DL", "Payments by third parties", "Leistungen Dritter", "Prestazioni di terzi", ""),
                new TranslatedItem("ZL", "Extended benefits", "Zusatzleistungen", "Prestazioni supplementari", ""),
                new TranslatedItem("SA", "Social contributions", "Sozialbeiträge", "Contributi sociali", ""),
                new TranslatedItem("AK", "Labour costs", "Arbeitskosten", "Costi del lavoro", ""),
                new TranslatedItem("ST", "Hours worked", "Arbeitsstunden", "Ore di lavoro", ""),
                new TranslatedItem("LE", "Lessons taught", "Lektionen", "Lezioni", "") });
        }

        /// <summary>The values of a wage type the statistic report prints.</summary>
        public static ArrayList getColumnsToPrint()
        {
            // Code "1" equals wageTypeQuantity and code "3" equals wageTypeResult, and "2" is the
            // base. These codes and the constants have to change together.
            return GetList("ColumnsToPrint", new TranslatedItem[] {
                new TranslatedItem("1", "Quantity", "Menge", "Quantità", ""),
                new TranslatedItem("2", "Base", "Basis", "Base", ""),
                new TranslatedItem("3", "Amount", "Betrag", "Importo", "") });
        }

        /// <summary>
        /// Returns one code list as an ArrayList of TranslatedItem. With a translation document
        /// loaded, the list comes entirely from the XML node. Otherwise a new ArrayList is filled
        /// from the built-in array, so callers may add or remove entries without affecting later
        /// calls.
        /// </summary>
        private static ArrayList GetList(string pNode, TranslatedItem[] pBuiltIn)
        {
            if (General.TranslationDocument != null)
            {
                // For example, pNode "AHVCode" yields the path root
                // element/SalaryConstants/AHVCode. SelectSingleNode returns the first match, or
                // null when none exists.
                XmlNode tempNode = General.TranslationDocument.SelectSingleNode(General._TranslationDocumentElement + "/" + _SalaryConstants + "/" + pNode);
                // Unlike GetItem, there is no fallback to the built-in list once a document is
                // loaded. What comes back for a missing node (tempNode null) is up to
                // TranslatedItemIO.GetListFromXml.
                return TranslatedItemIO.GetListFromXml(tempNode);
            }
            // Reached only when no translation document is loaded.
            return new ArrayList(pBuiltIn);
        }

        /// <summary>
        /// Returns one label. It falls back to pBuiltIn both when no document is loaded and when
        /// the document lacks the node.
        /// </summary>
        private static TranslatedItem GetItem(string pNode, TranslatedItem pBuiltIn)
        {
            if (General.TranslationDocument != null)
            {
                XmlNode tempNode = General.TranslationDocument.SelectSingleNode(General._TranslationDocumentElement + "/" + _SalaryConstants + "/" + pNode);
                // This null check lets a translation document leave out single labels without
                // breaking the getters.
                if (tempNode != null)
                {
                    // A new TranslatedItem is built from the node on every call, so nothing is
                    // cached between calls.
                    return new TranslatedItem(tempNode);
                }
            }
            // Reached when no document is loaded or the node is missing.
            return pBuiltIn;
        }
    }
}
