/*
 * Checks each SOAP envelope against the shared schema set by reading it through a validating
 * reader, then lets the message continue unchanged.
 */
using System.Web.Services;
using System.Xml;
using Microsoft.Web.Services3;
using System.Xml.Schema;
using Microsoft.Web.Services3.Design;

namespace CALLAREL.Brirelio
{
    /// <summary>
    /// This class validates the raw SOAP message against the schemas.
    /// </summary>
    internal class ValidationFilter : SoapFilter
    {
        private readonly XmlSchemaSet schemas;

        public ValidationFilter(XmlSchemaSet schemas)
        {
            this.schemas = schemas;
        }

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.Schemas = schemas;
            settings.ValidationType = ValidationType.Schema;

            // With no validation event handler set, the first schema error throws out of
            // ProcessMessage instead of returning.
            using (XmlReader reader = XmlReader.Create(new XmlNodeReader(envelope), settings))
            {
                // Reading to the end is what drives validation of every node.
                while (reader.Read()) { ; }
            }

            return SoapFilterResult.Continue;
        }
    }
}
