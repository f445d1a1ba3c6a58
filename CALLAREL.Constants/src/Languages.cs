/*
 * Supplies three language lists as ArrayLists of translated items: the languages the application
 * itself offers, the ones a user may pick, and a longer list of language codes. Every getter works
 * the same way. When General.TranslationDocument has been loaded, it selects a node below the
 * document's Constants root and lets TranslatedItemIO.GetListFromXml build the list. Otherwise it
 * returns a fixed list built in code. Because the check on that shared static document decides the
 * source, loading it before these calls changes what they return.
 */
using System.Collections;
using System.Xml;

namespace CALLAREL.Constants
{
	/// <summary>
	/// Summary description for Languages.
	/// </summary>
	public class Languages
	{
		private const string _Languages = "Languages";

		#region Get lists

		/// <summary>
		/// The fallback offers three entries, DE, EN and IT, each carrying English, German and
		/// Italian names with the last text left empty.
		/// </summary>
		public static ArrayList getApplicationLanguages()
		{
			if( General.TranslationDocument != null )
			{
				// The path joins the Constants root with Languages/ApplicationLanguages; the other
				// two getters use the same pattern with a different last step.
				XmlNode tempNode = General.TranslationDocument.SelectSingleNode(General._TranslationDocumentElement + "/Languages/ApplicationLanguages");
				// Nothing from the fallback is merged in here: with a document loaded, the list
				// comes from the XML alone.
				return TranslatedItemIO.GetListFromXml(tempNode);
			}
			else
				return new ArrayList(){ new TranslatedItem("DE", "German", "Deutsch", "Tedesco", ""), 
									  new TranslatedItem("EN", "English", "Englisch", "Inglese", ""), 
									  new TranslatedItem("IT", "Italian", "Italienisch", "Italiano", "")};
		}

		/// <summary>
		/// Unlike the application list, this one starts with MM, the same code as
		/// General.MandateLanguage, so a user can follow the mandate's language instead of a fixed
		/// one; DE, IT and EN follow in that order.
		/// </summary>
		public static ArrayList getApplicationLanguagesForUsers()
		{
			if( General.TranslationDocument != null )
			{
				XmlNode tempNode = General.TranslationDocument.SelectSingleNode(General._TranslationDocumentElement + "/Languages/ApplicationLanguagesForUsers");
				return TranslatedItemIO.GetListFromXml(tempNode);
			}
			else
				return new ArrayList() { new TranslatedItem("MM", "Language mandate", "Mandantssprache", "Lingua mandato", ""), 
                                       new TranslatedItem("DE", "German", "Deutsch", "Tedesco", ""), 
                                       new TranslatedItem("IT", "Italian", "Italienisch", "Italiano", ""), 
                                       new TranslatedItem("EN", "English", "Englisch", "Inglese", "")};
		}

		/// <summary>
		/// The fallback holds 41 entries keyed by two-letter codes and ends with XX for a language
		/// not listed. It is built anew on every call, so a caller may change it without affecting
		/// later calls.
		/// </summary>
		public static ArrayList getLanguages()
		{
			if( General.TranslationDocument != null )
			{
				XmlNode tempNode = General.TranslationDocument.SelectSingleNode(General._TranslationDocumentElement + "/Languages/LanguagesList");
				return TranslatedItemIO.GetListFromXml(tempNode);
			}
			else
				return new ArrayList() {new TranslatedItem("AR", "Arabic", "Arabisch", "Arabo", ""), 
                                        new TranslatedItem("BG", "Bulgarian", "Bulgarisch", "Bulgaro", ""),
										new TranslatedItem("CA", "Catalan", "Katalanisch", "Catalano", ""), 
										new TranslatedItem("CO", "Corsican", "Korsisch", "Corsicano", ""), 
										new TranslatedItem("CS", "Czech", "Tschechisch", "Ceco", ""), 
										new TranslatedItem("DA", "Danish", "Dänisch", "Danese", ""), 
										new TranslatedItem("DE", "German", "Deutsch", "Tedesco", ""), 
										new TranslatedItem("EL", "Greek", "Griechisch", "Greco", ""), 
										new TranslatedItem("EN", "English", "Englisch", "Inglese", ""), 
										new TranslatedItem("ES", "Spanish", "Spanisch", "Spagnolo", ""), 
										new TranslatedItem("ET", "Estonian", "Estnisch", "Estone", ""), 
										new TranslatedItem("EU", "Basque", "Baskisch", "Basco", ""), 
										new TranslatedItem("FI", "Finnish", "Finnisch", "Finlandese", ""), 
										new TranslatedItem("FR", "French", "Französisch", "Francese", ""), 
										new TranslatedItem("GA", "Irish", "Irisch", "Irlandese", ""), 
										new TranslatedItem("HI", "Hindi", "Hindi", "Hindi", ""),
										new TranslatedItem("HE", "Hebrew", "Hebräisch", "Ebraico", ""), 
										new TranslatedItem("HR", "Croatian", "Kroatisch", "Croato", ""), 
										new TranslatedItem("HU", "Hungarian", "Ungarisch", "Ungherese", ""), 
										new TranslatedItem("HY", "Armenian", "Armenisch", "Armeno", ""), 
										new TranslatedItem("IT", "Italian", "Italienisch", "Italiano", ""), 
										new TranslatedItem("JA", "Japanese", "Japanisch", "Giapponese", ""), 
										new TranslatedItem("KO", "Korean", "Koreanisch", "Coreano", ""), 
                                        new TranslatedItem("KU", "Kurdish", "Kurdisch", "Curdo", ""),
										new TranslatedItem("LT", "Lithuanian", "Litauisch", "Lituano", ""), 
										new TranslatedItem("NL", "Dutch", "Holländisch", "Olandese", ""), 
										new TranslatedItem("NO", "Norwegian", "Norwegisch ", "Norvegese", ""), 
										new TranslatedItem("PL", "Polish", "Polnisch", "Polacco", ""), 
										new TranslatedItem("PT", "Portuguese", "Portugiesisch", "Portoghese", ""), 
										new TranslatedItem("RM", "Rhaeto-Romanic", "Rätoromanisch", "Reto romancio", ""), 
										new TranslatedItem("RO", "Romanian", "Rumänisch", "Rumeno", ""), 
										new TranslatedItem("RU", "Russian", "Russisch", "Russo", ""), 
										new TranslatedItem("SK", "Slovak", "Slowakisch", "Slovacco", ""), 
										new TranslatedItem("SL", "Slovenian", "Slowenisch", "Sloveno", ""), 
										new TranslatedItem("SQ", "Albanian", "Albanisch", "Albanese", ""), 
										new TranslatedItem("SR", "Serbian", "Serbisch", "Serbo", ""), 
										new TranslatedItem("SU", "Sudanese", "Sudanesisch", "Sudanese", ""), 
										new TranslatedItem("SV", "Swedish", "Schwedisch", "Svedese", ""), 
										new TranslatedItem("TA", "Tamil", "Tamilisch", "Tamil", ""), 
										new TranslatedItem("ZH", "Chinese", "Chinesisch", "Cinese", ""), 
										new TranslatedItem("XX", "Other", "Andere", "Altro", "")};
		}

		#endregion
	} 
}
