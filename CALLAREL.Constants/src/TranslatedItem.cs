using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Web;

namespace CALLAREL.Constants
{
    /// <summary>
    /// Information about a translated item
    /// </summary>
    public class TranslatedItem
    {
        private string id;
        private string de;
        private string en;
        private string it;
        private string fr;

        /// <summary>
        /// Constructor from separate strings
        /// </summary>
        /// <param name="pId">ID of the translation</param>
        /// <param name="pEn">English text</param>
        /// <param name="pDe">German text</param>
        /// <param name="pIt">Italian text</param>
        /// <param name="pFr">French text</param>
        public TranslatedItem(string pId, string pEn, string pDe, string pIt, string pFr)
        {
            this.id = pId;
            this.de = pDe;
            this.en = pEn;
            this.it = pIt;
            this.fr = pFr;
        }

        /// <summary>
        /// Constructor, that will read in comma separated ID, English, German, Italian, French
        /// </summary>
        public TranslatedItem(string pCommaDelimitedValues)
        {
            // Splits on every comma with no quoting, so a comma inside a text shifts the later
            // fields; a line with fewer than five fields throws IndexOutOfRangeException, and
            // fields past the fifth are ignored.
            string[] myValues = pCommaDelimitedValues.Split(',');
            this.id = myValues[0];
            this.en = myValues[1];
            this.de = myValues[2];
            this.it = myValues[3];
            this.fr = myValues[4];
        }

        /// <summary>
        /// Constructor, that will read in XmlNode
        /// </summary>
        public TranslatedItem(XmlNode pXmlNode)
        {
            // The key is read as raw text while the language texts are HTML-decoded, matching
            // XmlSerialize, which encodes only the texts; each of Key, DE, EN, FR and IT must
            // exist or this throws NullReferenceException.
            this.id = pXmlNode.SelectSingleNode("Key").InnerText;
            this.de = HttpUtility.HtmlDecode(pXmlNode.SelectSingleNode("DE").InnerText);
            this.en = HttpUtility.HtmlDecode(pXmlNode.SelectSingleNode("EN").InnerText);
            this.fr = HttpUtility.HtmlDecode(pXmlNode.SelectSingleNode("FR").InnerText);
            this.it = HttpUtility.HtmlDecode(pXmlNode.SelectSingleNode("IT").InnerText);
        }

        /// <summary>
        /// Access Item to translated Item in desired language
        /// </summary>
        /// <param name="pIndex">String of the requested language (EN,DE,IT,FR)</param>
        /// <returns>Translated String in desired language</returns>
        public string this[string pIndex]
        {
            get
            {
                // The language code is matched exactly and case-sensitively, so "en" throws; a
                // null code throws NullReferenceException rather than InvalidCastException.
                if (pIndex.Equals("EN"))
                    return EN;
                else if (pIndex.Equals("DE"))
                    return DE;
                else if (pIndex.Equals("IT"))
                    return IT;
                else if (pIndex.Equals("FR"))
                    return FR;
                else
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// English version of translated item
        /// </summary>
        public string EN
        {
            get
            {
                // Only an empty string falls back to the key; a null text is returned as null.
                if (this.en == "")
                    return this.id;
                else
                    return this.en;
            }
        }

        /// <summary>
        /// German version of translated item
        /// </summary>
        public string DE
        {
            get
            {
                if (this.de == "")
                    return this.id;
                else
                    return this.de;
            }
        }

        /// <summary>
        /// Italian version of translated item
        /// </summary>
        public string IT
        {
            get
            {
                if (this.it == "")
                    return this.id;
                else
                    return this.it;
            }
        }

        /// <summary>
        /// French version of translated item
        /// </summary>
        public string FR
        {
            get
            {
                if (this.fr == "")
                    return this.id;
                else
                    return this.fr;
            }
        }

        /// <summary>
        /// ID of the translated item
        /// </summary>
        public string Key
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Return XML encoded with invariant language code
        /// </summary>
        public string XmlSerialize()
        {
            // The key is written without encoding, so a key containing "<" or "&" gives XML that
            // the XmlNode constructor cannot read back. The raw fields are written, not the
            // EN/DE/IT/FR properties, so blank texts stay blank instead of becoming the key.
            return new StringBuilder("<Key>" + this.id + "</Key>").
                Append("<DE>" + HttpUtility.HtmlEncode(this.de) + "</DE>").
                Append("<EN>" + HttpUtility.HtmlEncode(this.en) + "</EN>").
                Append("<FR>" + HttpUtility.HtmlEncode(this.fr) + "</FR>").
                Append("<IT>" + HttpUtility.HtmlEncode(this.it) + "</IT>").
                ToString();
        }

    }
}
