/*
 * Loads every .xsd in a given directory into one schema set at construction and hands that set to
 * validation filters. Only the client side gets filters, for both outgoing requests and incoming
 * responses; the service-side factory methods return null.
 */
using System;
using System.IO;
using System.Web.Services;
using Microsoft.Web.Services3.Design;
using System.Xml.Schema;

namespace CALLAREL.Brirelio
{
    /// <summary>
    /// Validate messages against schemas.
    /// </summary>
    public class ValidationAssertion : PolicyAssertion
    {
        private XmlSchemaSet schemas;

        public ValidationAssertion(String schemaLocation)
        {
            // Schemas load eagerly, so a missing directory or unreadable schema fails here rather
            // than on a later message.
            LoadSchemas(schemaLocation);
        }

        private void LoadSchemas(String schemaLocation)
        {
            schemas = new XmlSchemaSet();

            // Only .xsd files directly in the directory match, and an empty directory yields an
            // empty set. The null handler passed to Read makes schema read errors throw.
            foreach (String file in Directory.GetFiles(schemaLocation, "*.xsd"))
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                    schemas.Add(XmlSchema.Read(stream,null));
        }


        public override Microsoft.Web.Services3.SoapFilter CreateServiceInputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
        {
            return null;
        }

        public override Microsoft.Web.Services3.SoapFilter CreateClientInputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
        {
            return new ValidationFilter(this.schemas);
        }

        public override Microsoft.Web.Services3.SoapFilter CreateClientOutputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
        {
            return new ValidationFilter(this.schemas);
        }

        public override Microsoft.Web.Services3.SoapFilter CreateServiceOutputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
        {
            return null;
        }
    }
}
